/*
 * Finds the baud rate at which the controller answers on the serial link and reads its identity
 * once a rate is found. It tries 9600, then 28800, then 38400. The other methods use the same byte
 * exchange: a command sent through SendBef with SYN, then the parameter bytes, then waits for ACK
 * and ENQ. They check that the controller is present, drive the spindle voltage PWM (sent at once
 * or spooled), and start, change or stop the C-axis spindle. All shared state lives in DAT.A and
 * DAT.COMD, which serve both as configuration and as the display strings and status flags the UI
 * reads.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using Sprache_nccad;

namespace OUTM
{
	public partial class OutCOM
	{		
		//----------------------------------------------------------------
		//Bitrate 9600
		public bool CheckBaudRate(bool stealth, out int ErrorCode)
		{
			// Res is a sentinel: -1 means the handshake at the current rate succeeded, and any
			// other value lets probing go on or report failure. IsKosy becomes true only when a
			// first reply byte is ESC.
			int RxByte=0;
			int RxByte2=0;
			int Res=10;
			bool IsKosy=false;

			ErrorCode=0;
			// Sercos 3 send/receive is paused during probing. It is turned back on after a
			// successful probe and on the path that falls through every rate.
			DAT.A.TCPdoSendReceive=false;  //fuer Sercos 3

			DAT.A.RamDamage=0; //vor dem prüfen der Bitrate Zähler auf 0
			// Timeout is the pause used before and after hiding the progress form on success.
			int Timeout=NormTOut;

			DAT.A.RamDamage=0; //wg. NCexpert in der Spezifikation von RS232 gefordert
			DAT.A.KosyBaudRate=9600;//Baudrate zuweisen

			// At 9600 a failure to open the port returns false at once with ErrorCode set, before
			// any byte is sent.
			InitSerKosy( DAT.A.KosyBaudRate, out ErrorCode);	//COM oeffnen

			if(ErrorCode != 0)
			{
				return IsKosy;
			}

			// XON is the probe byte. The reply decides the branch: ACK, ESC followed by a status
			// byte, CAN, or anything else, which marks this rate as not matching.
			SendByte(XON);
			WaitByte(out RxByte, out ErrorCode, NormTOut);

			if(ErrorCode == 0)
			{
				switch(RxByte)
				{
					case ACK:
					{
						// The reply must end with ENQ before the progress form is shown and the
						// version and master type are queried.
						WaitCode(ENQ,out ErrorCode);
						if(ErrorCode == 0)
						{							
							myFormInit=VerlaufInitAnzeigen(stealth);
							myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
							myFormInit.Update();
							SetVersionFunctions(out ErrorCode);
							GetMasterTypeAndFeatureFlag(out ErrorCode);
							Res=-1;
						}
						GetMasterTypeAndFeatureFlag(out ErrorCode);
						break;
					}
					case ESC:
					{
						// The byte after ESC is a status code whose low three bits pick the case.
						// For example, 0x0A & 0x07 = 2 selects the error path, where another ESC
						// must arrive before ReceiveErrorBytes runs.
						WaitByte(out RxByte2, out ErrorCode, NormTOut);
						IsKosy=true;

						if(ErrorCode == 0)
						{
							WaitCode(ENQ,out ErrorCode);
							if(ErrorCode == 0)
							{								
								// Status values 3, 5 and 7 accept the link without reading the
								// master type. Masked values 0, 4 and 6 leave Res at 10, so
								// probing moves on to 28800.
								switch(RxByte2 & 0x07)
								{
									case 1:										
										myFormInit=VerlaufInitAnzeigen(stealth);
										myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
										myFormInit.Update();
										
										SetVersionFunctions(out ErrorCode);
										GetMasterTypeAndFeatureFlag(out ErrorCode);
										Res=-1;
										break;
									case 2:
										WaitByte(out RxByte, out ErrorCode, NormTOut);
										if(ErrorCode == 0&& RxByte==ESC)
										{
											ReceiveErrorBytes(out ErrorCode);
											Res=-1;
										}										
										break;
									case 3:
									case 5:  
									case 7:
										myFormInit=VerlaufInitAnzeigen(stealth);
										myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
										myFormInit.Update();									
										
										SetVersionFunctions(out ErrorCode);
										Res=-1;
										break;
								}
							}
						}
						break;
					}
					case CAN:
					{
						myFormInit=VerlaufInitAnzeigen(stealth);
						myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
						myFormInit.Update();
						SetVersionFunctions(out ErrorCode);
						GetMasterTypeAndFeatureFlag(out ErrorCode);
						Res=-1;
						break;
					}
					default:
					{
						// Res holds the rate that got an unknown reply. It is not -1, so the next
						// rate is tried.
						Res=9600;
						break;
					}
				}
				
				if (Res==-1)
				{
					// CAN closes the handshake. The status text then shows text resource 10619
					// filled with the rate, and the form is hidden between two delays.
					SendByte(CAN);
					myFormInit.LAB_StatusText.Text=	
						TexteNccad.GetTextVar1(10619,DAT.A.KosyBaudRate.ToString());
					delay(Timeout);
					myFormInit.Visible=false;
					delay(Timeout);
					DAT.A.TCPdoSendReceive=true;  //fuer Sercos 3
					return IsKosy;
				}
			}
			
			// Clears the error from the first attempt, so a timeout at 9600 does not stop the next
			// probe. Res=9 is the default for this rate.
			ErrorCode=0;
			Res=9;
			
			DAT.A.RamDamage=0; //wg. NCexpert in der Spezifikation von RS232 gefordert
			DAT.A.KosyBaudRate=28800;//Baudrate zuweisen

			// The open result is not tested here. ErrorCode is overwritten by WaitByte, so a port
			// failure shows up as a failed wait.
			InitSerKosy( DAT.A.KosyBaudRate, out ErrorCode);	//COM oeffnen
            
			SendByte(XON);
			WaitByte(out RxByte, out ErrorCode, NormTOut);

			if(ErrorCode == 0)
			{
				switch(RxByte)
				{
					case ACK:
					{
						WaitCode(ENQ,out ErrorCode);
						if(ErrorCode == 0)
						{							
							myFormInit=VerlaufInitAnzeigen(stealth);
							myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
							myFormInit.Update();
							SetVersionFunctions(out ErrorCode);
							// At this rate each query must succeed before Res becomes -1. A
							// failing query lets probing continue at 38400.
							if(ErrorCode == 0)
							{
								GetMasterTypeAndFeatureFlag(out ErrorCode);
								if(ErrorCode == 0)
								{
									Res=-1;
								}								
							}
						}
						GetMasterTypeAndFeatureFlag(out ErrorCode);
						break;
					}
					case ESC:
					{
						WaitByte(out RxByte2, out ErrorCode, NormTOut);
						IsKosy=true;

						if(ErrorCode != 0)
						{
							break;
						}
						WaitCode(ENQ,out ErrorCode);
						if(ErrorCode != 0)
						{
							break;
						}

						// Only status values 1 and 2 are handled at this rate. Values 3, 5 and 7,
						// which 9600 accepted, leave Res at 9.
						switch(RxByte2 & 0x07)
						{
							case 1:
								myFormInit=VerlaufInitAnzeigen(stealth);
								myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
								myFormInit.Update();
								SetVersionFunctions(out ErrorCode);
								if(ErrorCode != 0)
								{
									break;
								}
								GetMasterTypeAndFeatureFlag(out ErrorCode);
								if(ErrorCode != 0)
								{
									break;
								}
								Res=-1;										
								break;
							case 2:
								WaitByte(out RxByte, out ErrorCode, NormTOut);
								if(ErrorCode!=0 || RxByte!=ESC)
								{
									break;
								}
								ReceiveErrorBytes(out ErrorCode);
								Res=-1;										
								break;
						}
						break;
					}
					case CAN:
					{
						myFormInit=VerlaufInitAnzeigen(stealth);
						myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
						myFormInit.Update();

						SetVersionFunctions(out ErrorCode);
						if(ErrorCode != 0)
						{
							break;
						}
						GetMasterTypeAndFeatureFlag(out ErrorCode);
						if(ErrorCode != 0)
						{
							break;
						}
						Res=-1;
						break;
					}
					default:
					{
						Res=28800;
						break;
					}
				}
			}
			
			if (Res==-1)
			{
				SendByte(CAN);
				myFormInit.LAB_StatusText.Text=	
					TexteNccad.GetTextVar1(10619,DAT.A.KosyBaudRate.ToString());
				delay(Timeout);
				myFormInit.Visible=false;
				delay(Timeout);
				DAT.A.TCPdoSendReceive=true;  //fuer Sercos 3
				return IsKosy;
			}

			
			// Res=8 is the default for the last rate. It stays non-negative when the probe byte
			// gets no answer.
			ErrorCode=0;
			Res=8;
			
			DAT.A.RamDamage=0; //wg. NCexpert in der Spezifikation von RS232 gefordert
			DAT.A.KosyBaudRate=38400;//Baudrate zuweisen

			InitSerKosy( DAT.A.KosyBaudRate, out ErrorCode);	//COM oeffnen
            
			SendByte(XON);
			WaitByte(out RxByte, out ErrorCode, NormTOut);

			if(ErrorCode == 0)
			{
				switch(RxByte)
				{
					case ACK:
					{
						WaitCode(ENQ,out ErrorCode);
						if(ErrorCode == 0)
						{							
							myFormInit=VerlaufInitAnzeigen(stealth);
							myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
							myFormInit.Update();

							SetVersionFunctions(out ErrorCode);
							CheckErrorCode(ErrorCode);

							GetMasterTypeAndFeatureFlag(out ErrorCode);
							CheckErrorCode(ErrorCode);

							// At 38400 the operating time is also read, after the master type and
							// feature flag.
							ReceiveOpTime(out ErrorCode);
							CheckErrorCode(ErrorCode);
							
							Res=-1;
						}
						GetMasterTypeAndFeatureFlag(out ErrorCode);
						CheckErrorCode(ErrorCode);

						break;
					}
					case ESC:
					{
						WaitByte(out RxByte2, out ErrorCode, NormTOut);
						IsKosy=true;

						if(ErrorCode != 0)
						{
							break;
						}
						WaitCode(ENQ,out ErrorCode);
						if(ErrorCode != 0)
						{
							break;
						}
						// This rate masks four bits instead of three. For example, status 0x09
						// gives 1 under 0x07 but 9 here, and 9 is not handled. Status 0x0F ends
						// the handshake without any queries.
						switch(RxByte2 & 0x0F)
						{
							case 1:
								myFormInit=VerlaufInitAnzeigen(stealth);
								myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
								myFormInit.Update();

								SetVersionFunctions(out ErrorCode);
								CheckErrorCode(ErrorCode);

								GetMasterTypeAndFeatureFlag(out ErrorCode);
								CheckErrorCode(ErrorCode);

								ReceiveOpTime(out ErrorCode);
								CheckErrorCode(ErrorCode);

								Res=-1;
								break;
							case 2:
								WaitByte(out RxByte, out ErrorCode, NormTOut);
								if(ErrorCode!=0 || RxByte!=ESC)
								{
									break;
								}
								ReceiveErrorBytes(out ErrorCode);
								CheckErrorCode(ErrorCode);
								Res=-1;
								break;
							case 0x0F:
								Res=-1;
								break;

						}
						break;
					}
					case CAN:
					{
						myFormInit=VerlaufInitAnzeigen(stealth);
						myFormInit.LAB_StatusText.Text=	"Baudrate: "+DAT.A.KosyBaudRate.ToString();
						myFormInit.Update();
						SetVersionFunctions(out ErrorCode);
						CheckErrorCode(ErrorCode);
						GetMasterTypeAndFeatureFlag(out ErrorCode);
						CheckErrorCode(ErrorCode);
						Res=-1;
						break;
					}
					default:
					{
						Res=38800;
						break;
					}
				}
			}
			else if(ErrorCode == 35)
			{
				SendByte(SYN);
				Thread.Sleep(NormTOut);
				SendByte(CAN);
			}
				
			if (Res==-1)
			{
				SendByte(CAN);
				myFormInit.LAB_StatusText.Text=	TexteNccad.GetTextVar1(10619,DAT.A.KosyBaudRate.ToString());
				delay(Timeout);
			}
			// The progress form is hidden whether or not the last rate succeeded.
			myFormInit.Visible=false;

			// A non-negative Res means no rate completed the handshake. Pending serial data is
			// thrown away and the user is warned.
			if (Res>=0)
			{
				// Without threaded reception the port's own buffers are flushed. With the RS232 or
				// threading flag, the shared receive buffer is cleared under its lock instead, and
				// any exception there is ignored.
				if (!DAT.A.DevFlagComThreading)
				{
					serKosy.DiscardInBuffer();
					serKosy.DiscardOutBuffer(); 
				}

				if(DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
				{
					try {lock (DAT.A.SerReceiveBuffer) DAT.A.SerReceiveBuffer.Clear();}
					catch{}
				}

				// The warning is suppressed in stealth mode, whether set by the argument or by the
				// customer setting, and for two specific touch-screen mode values.
				if(!DAT.A.CustSet.StealthMode && !stealth && DAT.A.CustSet.TouchScreenMode != 0x63C0 && DAT.A.CustSet.TouchScreenMode != 0x6592)
				MessageBox.Show(TexteNccad.GetText("WH229_1"),
					TexteNccad.GetText("WH230"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}

			DAT.A.TCPdoSendReceive=true;  //fuer Sercos 3

			return IsKosy;

		}

		private void CheckErrorCode(int ErrorCode)
		{
		}

		

		/// <summary>
		/// Reads the master type, then writes the feature flag to EEPROM when SetzeFeatureFlag is
		/// zero or more (a negative value skips the write). It then reads the flag back when
		/// FeatureFlag is positive. Each step runs only if the previous one left ErrorCode at 0.
		/// </summary>
		public void GetMasterTypeAndFeatureFlag(out int ErrorCode)
		{
			GetMasterType(out ErrorCode);

			if (ErrorCode == 0)
			{
				//Falls laut Schalter das FeatureFlag gesetzt werden soll dann hier setzen
				if (DAT.A.SetzeFeatureFlag >= 0)
				{
					SetEEPromFeatureFlag((byte)DAT.A.SetzeFeatureFlag,out ErrorCode);
				}
				
				// Feature Flag vom EEProm abholen
				if (ErrorCode == 0 && DAT.A.CustSet.FeatureFlag>0)
				{
					GetEEPromFeatureFlag(out ErrorCode);
				}
			}
			
		}
		
		/// <summary>
		/// Does nothing unless ControlProps bit 0x2000 is set, and then returns ErrorCode 0 with
		/// MasterType unchanged. Otherwise it sends 0xdf and expects ACK. It answers with SYN,
		/// reads four bytes, sends ACK and waits for ENQ. A NAK reply only waits for ENQ, and
		/// MasterType stays 0.
		/// </summary>
		public void GetMasterType(out int ErrorCode)
		{
			int ByteCode;
			int Timeout=NormTOut;
			int k=0;
			int Anz=4;
			int[] MaTy=new int[Anz];

			ErrorCode=0;
			
			if((DAT.COMD.ControlProps & 0x2000) == 0x2000)
			{
				DAT.A.MasterType=0;
				SendByte((byte)0xdf);
				WaitByte(out ByteCode, out ErrorCode, Timeout);
				if(ErrorCode == 0)
				{
					if(ByteCode == ACK)
					{
						SendByte(SYN);

						for(k=0; k<Anz; k++)
						{
							WaitByte(out MaTy[k], out ErrorCode, Timeout);
							if(ErrorCode != 0)
							{
								break;
							}
						}
						// ACK and the ENQ wait happen even after a read timed out. The k == Anz
						// test then keeps partial bytes from being combined.
						SendByte(ACK);

						WaitCode(ENQ,out ErrorCode);
						if(ErrorCode == 0 && k == Anz)
						{
							ErrorCode=0;
							// The four bytes are combined most significant first. For example,
							// 0x12, 0x34, 0x56, 0x78 give 0x12345678.
							DAT.A.MasterType |= MaTy[0] << 24;
							DAT.A.MasterType |= MaTy[1] << 16;
							DAT.A.MasterType |= MaTy[2] << 8;
							DAT.A.MasterType |= MaTy[3];
							
							if (DAT.A.DevFlagChipIDtoName)
							{
								// Each known full ID is replaced by the number in its case, and a
								// readable name is stored. An unknown ID keeps its raw combined
								// value and gets the fallback name.
								switch(DAT.A.MasterType)
								{
									case 0x27050240: // 654639680
										DAT.A.Master_ChipID_Name  ="AT91SAM7S16 Rev A";
										DAT.A.MasterType          = 16;
										break;
						
									case 0x27050241: // 654639681
										DAT.A.Master_ChipID_Name  ="AT91SAM7S161 Rev A";
										DAT.A.MasterType          = 16;
										break;
						
									case 0x27080340: // 654836544
										DAT.A.Master_ChipID_Name  ="AT91SAM7S32 Rev A";
										DAT.A.MasterType          = 32;
										break;
						
									case 0x27080341: // 654836545
										DAT.A.Master_ChipID_Name  ="AT91SAM7S32 Rev B";
										DAT.A.MasterType          = 32;
										break;
						
									case 0x27080342: // 654836546
										DAT.A.Master_ChipID_Name  ="AT91SAM7S321 Rev A";
										DAT.A.MasterType          = 32;
										break;

									case 0x27090540: // 654902592
										DAT.A.Master_ChipID_Name  ="AT91SAM7S64 Rev A";
										DAT.A.MasterType = 64;
										break;
										
									case 0x27090543: //  654902595
										DAT.A.Master_ChipID_Name  ="AT91SAM7S64 Rev B";
										DAT.A.MasterType = 64;
										break;

									case 0x27090544: //  654902596
										DAT.A.Master_ChipID_Name  ="AT91SAM7S64 Rev C";
										DAT.A.MasterType = 64;
										break;

									case 0x270C0740: // 655099712
										DAT.A.Master_ChipID_Name  ="AT91SAM7S128 Rev A";
										DAT.A.MasterType = 128;
										break;
										
									case 0x270D0940: // 655165760
										DAT.A.Master_ChipID_Name  ="AT91SAM7S256 Rev A";
										DAT.A.MasterType = 256;
										break;

									case 0x270B0941: //655034689
										DAT.A.Master_ChipID_Name  ="AT91SAM7S256 Rev B";
										DAT.A.MasterType = 256;
										break;

									case 0x270B0942: //655034690
										DAT.A.Master_ChipID_Name  ="AT91SAM7S256 Rev C";
										DAT.A.MasterType = 256;
										break;

									case 0x270B0943: //655034691
										DAT.A.Master_ChipID_Name  ="AT91SAM7S256 Rev D";
										DAT.A.MasterType = 256;
										break;
										
									case 0x270B0A40: //655034944
										DAT.A.Master_ChipID_Name="AT91SAM7S512 Rev A";
										DAT.A.MasterType = 512;
										break;

									case 0x270B0A4F: //655034959
										DAT.A.Master_ChipID_Name="AT91SAM7S512 Rev B";
										DAT.A.MasterType = 512;											
										break;

									case 0x270A0741: //654968641
										DAT.A.Master_ChipID_Name="AT91SAM7S128 Rev B";
										DAT.A.MasterType = 128;											
										break;

									case 0x270A0742: //654968642
										DAT.A.Master_ChipID_Name="AT91SAM7S128 Rev C";
										DAT.A.MasterType = 128;											
										break;

									case 0x270A0743: //654968643
										DAT.A.Master_ChipID_Name="AT91SAM7S128 Rev D";
										DAT.A.MasterType = 128;											
										break;

									default:
                                        DAT.A.Master_ChipID_Name ="Master-Chip-ID unbekannt";
										break;
								}
							}
							else
							{
								// Without the name lookup only the low 12 bits are compared. For
								// example, 0x27090540 & 0x0FFF = 0x540 gives 64. Anything other
								// than 0x540 or 0x740 becomes 0.
								DAT.A.MasterType &= 0x0FFF;

								if(DAT.A.MasterType == 0x0540)  // 512byte EEProm - 64k RAM
								{
									DAT.A.MasterType = 64;	
								}
								else if(DAT.A.MasterType == 0x740) // 512byte EEProm - 128k RAM
								{
									DAT.A.MasterType = 128;	
								}
								else // Unbekannt
								{
									DAT.A.MasterType = 0;	
								}
							}
						}
					}
					else if(ByteCode == NAK)
					{
						WaitCode(ENQ,out ErrorCode);
					}
				}
			}
		}
		
		/// <summary>
		/// Derives C-axis step parameters from the motor steps per revolution and the
		/// motor-to-spindle ratio. AchsFaktorC is 360 divided by that same ratio, before
		/// truncation. For example, 7200 steps per axis revolution gives MaxSchrittzaehler 600,
		/// KSchritte 200 + 100 = 300 (capped to 255) and MSchritte 100 + 150 = 250.
		/// MaxSchrittzaehler is then reset to half a revolution, 3600.
		/// </summary>
		public void CalcParameterCAchse()
		{
			DAT.A.SchritteProUmdrehungCAchse = (int)(DAT.A.SchritteProUmdrehungCAchsenMotor*DAT.A.CAxisMotor/DAT.A.CAxisSpindel);
			DAT.A.AchsFaktorC=360.0*DAT.A.CAxisSpindel/(DAT.A.SchritteProUmdrehungCAchsenMotor*DAT.A.CAxisMotor);
			MaxSchrittzaehler=DAT.A.SchritteProUmdrehungCAchse/12;
			KSchritte=(int)(MaxSchrittzaehler/3+0.5);
			MSchritte=(int)(MaxSchrittzaehler/6+0.5);
			KSchritte+=(KSchritte/2);
			MSchritte+=(int)(1.5*(double)MSchritte);
			MSchritte=Math.Min(255 , MSchritte);
			KSchritte=Math.Min(255 , KSchritte);
			MaxSchrittzaehler=DAT.A.SchritteProUmdrehungCAchse/2;

			// CheckCAchse is 0 when neither C-axis activation is set and -1 when either one is.
			if(DAT.A.ServoCAxisActivated == 0 && DAT.A.CAxisActivated == 0)
			{
				DAT.A.CheckCAchse=0;
			}
			else if(DAT.A.ServoCAxisActivated != 0 || DAT.A.CAxisActivated != 0)
			{
				DAT.A.CheckCAchse=-1;
			}

		}

		/// <summary>
		/// Sends byte 39 and polls for up to 1000 ms. Bytes come from the shared receive buffer
		/// when the RS232 or threading flag is set, and from the port otherwise. ENQ or CAN marks
		/// success, byte 32 reads coordinates, and any other byte sets ErrorCode 118.
		/// </summary>
		public bool KosyIsThere()
		{
			byte RxByte;
			DateTime dt;
			bool ret = false;
			int ErrorCode;
			bool WaitForENQ;
			
			ErrorCode=0;
			WaitForENQ=false;
			dt=DateTime.Now.AddMilliseconds(1000);
					
			SendByte((byte)39);
			do
			{
				if(WievielEmpfangenVonMaschine(out ErrorCode)>0)
				{              
					if(DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
					{
						RxByte=ReadAndRemove(ref DAT.A.SerReceiveBuffer);
					}
					else
					{
						RxByte=(byte)serKosy.ReadByte();
					}
					if (DAT.A.DevFlagLogging &&DAT.A.LogSettings.LogType==1 && (DAT.A.LogSettings.LogMode&(int)MISC.LogFlags.logSerial)==(int)MISC.LogFlags.logSerial)
						MISC.LogFunctions.LogData(RxByte,false);

					switch(RxByte)
					{
						case ENQ:
							WaitForENQ=true;
							break;
						case CAN:									
							WaitForENQ=true;
							break;
						case 32:									
							ReceiveKoordinaten (out ErrorCode);
							break;
						default:						
							ErrorCode=118;
							break;
					}
				}				
			}while (DateTime.Now<=dt && (ErrorCode!=0 || !WaitForENQ));

			if (WaitForENQ)
			{
				//alles Ok
				ret=true;
			}
			else
			{
				// On a timeout the controller is marked absent and the main loop flag is cleared.
				DAT.A.intKosyIstDa=0;
				DAT.A.intHauptschleifeAn=false;
			}
			return ret;
		}
		
		
		public void KosyFehler(int Art,int FehlerNr,string Fehlerstr)
		{
			// Shows the fixed text-resource warning with a hand icon.
			MessageBox.Show(TexteNccad.GetText("WH283"),TexteNccad.GetText(1040),MessageBoxButtons.OK,MessageBoxIcon.Hand);
		}


		//----------------------------------------------------------------
		//Spindel-Spannung
		public void SendSpannung(int SollSpannung, out int ErrorCode)
		{
			ErrorCode=0;
			// The PWM is set only when ControlProps bit 0x0020 is clear. intKosyPerBefehl is
			// forced true during the send and restored afterwards. The value-changed event fires
			// in both cases.
			if((DAT.COMD.ControlProps & 0x0020) == 0)  // Normale PWM1 Ausgabe
			{
				bool IntKosyTemp;                
				IntKosyTemp=DAT.A.intKosyPerBefehl;
				DAT.A.intKosyPerBefehl=true;
                
				//Hier sollte die SollSpannung maximal dem vollem Bereich der Elektronik enstprechen, falls versucht wird max. zu überschreiten
				//dann wird das der bedeutet
				//ACHTUNG: Die Übergabe in set PWM erwartet ggf die Spannungen 1-255, das unterscheidet sich aktuell noch!
				if(DAT.A.IndexBAE > 2 && DAT.A.IndexBAE < 7) //DAT.A.IndexBAE  3,4,5,6
				{
					// For example, SpannungMax 10 and kSteuerspannungMax 10 give 255, so nothing
					// is clipped. A smaller SpannungMax lowers the ceiling proportionally.
					int MaxVleNccad= (int)(DAT.A.BaeValuesActive.SpannungMax*255/DAT.A.BaeValuesActive.kSteuerspannungMax); //255 * min (10v/25v) = 255* 0.4 = 102
					if(MaxVleNccad > 255)
						MaxVleNccad=255;
					if(SollSpannung > MaxVleNccad )
						SollSpannung=MaxVleNccad;
				}

				// The value is inverted, so SollSpannung 100 is sent as 155.
				SetPWM(1, 255-SollSpannung, out ErrorCode);  //(SollSpannung er 1-255 angegeben (30V=255) und invertiert)					

				// Continuing the example, 100 * 25 / 255 displays "9.80". percent is 39.2, so
				// kSteuerspannung is 39.2% of the electronics' maximum control voltage.
				DAT.A.AnzSpannung=String.Format(CultureInfo.InvariantCulture, "{0:F2}", ((float)SollSpannung*25f/255f));  //hier ist das echte Maß 25V ausgegeben
				float percent = (float)SollSpannung*100/255f;
				
				DAT.A.kSteuerspannung = percent * DAT.A.BaeValuesActive.kSteuerspannungMax / 100f;

				DAT.A.AnzSpannungK=String.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.kSteuerspannung);  //hier sind die Elektronik-abhängigen slrpu ausgegeben , und falls max 25V anliegen dann 10v

				if(DAT.A.IndexBAE > 2 && ErrorCode == 0)
				{
					if((DAT.A.IndexBAE == 3 || DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5))
					{
						if(DAT.A.OEMmajNccad == 2 || DAT.A.OEMmajNccad == 1)
						{
							// The relay bit that forces the displayed RPM to 0 is 0x20 for OEM
							// major versions 1 and 2, and 0x02 otherwise.
							if((DAT.A.RelaisWort & 0x20) == 0x20)  
							{
								DAT.A.AnzSpindleRPM="0";
							}
							else
							{
								DAT.A.AnzSpindleRPM=String.Format(CultureInfo.InvariantCulture, "{0:F0}",
									MISC.BAE.DrehzahlAusSpannung((double)(SollSpannung*25f/255f), DAT.A.BaeValuesActive.DrehzahlMax,DAT.A.BaeValuesActive.DrehzahlMin,DAT.A.BaeValuesActive.SpannungMax,DAT.A.BaeValuesActive.SpannungMin,DAT.A.BaeValuesActive.kSteuerspannungMax));
							}
						}
						else
						{
							if((DAT.A.RelaisWort & 0x02) == 0x02)  
							{
								DAT.A.AnzSpindleRPM="0";
							}
							else
							{
								DAT.A.AnzSpindleRPM=String.Format(CultureInfo.InvariantCulture, "{0:F0}",
									MISC.BAE.DrehzahlAusSpannung((double)(SollSpannung*25f/255f), DAT.A.BaeValuesActive.DrehzahlMax,DAT.A.BaeValuesActive.DrehzahlMin,DAT.A.BaeValuesActive.SpannungMax,DAT.A.BaeValuesActive.SpannungMin,DAT.A.BaeValuesActive.kSteuerspannungMax));
							}
						}
					}
				}
				
				DAT.A.intKosyPerBefehl=IntKosyTemp;
                
			}
            
			OnOutCOM_ValueChanged(16);
		}

		public void SendSpannungDelta(int PwmNr, double SollSpannung, out int ErrorCode) //PwmNr Werte: "1" - PWM1 bzw "2" - PWM2 //SollSpannung im Bereich von 0-25V; ACHTUNG: auf PWM1 soll das ueber SendSpannung uebergeben werden!
        {
            bool tmp;
			int At = 0;
            ErrorCode = 0;

			// The voltage is sent only when ControlProps bit 0x4000 and FeatureFlag bit 0x20 are
			// both set. Otherwise nothing is sent and ErrorCode stays 0.
			if ((DAT.COMD.ControlProps & 0x4000) == 0x4000 && (DAT.A.CustSet.FeatureFlag & 0x20) == 0x20)
            {
                At = BerechnePwmTimerWert(SollSpannung);

                tmp = DAT.A.intKosyPerBefehl;
                DAT.A.intKosyPerBefehl = true; //hiermit wird definiert, dass es eine seltene Aktion ist - im Sinne von SPOOL										

                SetPWMmulti(PwmNr, At, out ErrorCode);

                DAT.A.intKosyPerBefehl = tmp;//hiermit wird definiert, dass es eine häufige Aktion ist - im Sinne von SPOOL							

            }
			
        }

		/// <summary>
		/// Maps 0–25 V linearly onto 0–period. For example, 12.5 V gives 0.5 * 47924 = 23962.
		/// Inputs above 25 V yield values above the period.
		/// </summary>
		public int BerechnePwmTimerWert(double SollSpannung)
		{
			int period = 47924;// entspricht 50Hz 
			int result = 0;

			result = (int)((SollSpannung / 25)* period);

			return result;
		}

		/// <summary>
		/// Queues the PWM1 voltage instead of sending it, using the same command code 0x31 as
		/// SetPWM.
		/// </summary>
		public void SpoolSendSpannung(int SollSpannung, out int ErrorCode)
		{
			ErrorCode = 0;
			SpoolByte(0x31, ref ErrorCode);  //Code für SendSpannung
			if(ErrorCode == 0)
			{                
				// Unlike SendSpannung, the ceiling applies to every IndexBAE above 2, not only
				// 3–6.
				if(DAT.A.IndexBAE > 2) //INFO: BAE==2 hat keine PWM1
				{
					//Hier sollte die SollSpannung maximal dem vollem Bereich der Elektronik enstprechen, falls versucht wird max. zu überschreiten
					//dann wird das der bedeuten
					//ACHTUNG: Die Übergabe in set PWM erwartet ggf die Spannungen 1-255, das unterscheidet sich aktuell noch!
					int MaxVleNccad= (int)(DAT.A.BaeValuesActive.SpannungMax*255/DAT.A.BaeValuesActive.kSteuerspannungMax); //255 * min (10v/25v) = 255* 0.4 = 102
					if(MaxVleNccad > 255)
						MaxVleNccad=255;
					if(SollSpannung > MaxVleNccad )
						SollSpannung=MaxVleNccad;
				}               
								

				// The inverted value is never below 2. SollSpannung 255 gives 0, which is raised
				// to 2.
				SpoolByte(Math.Max(2,255-SollSpannung), ref ErrorCode);  //255 wird nicht verwendet. SollSpannung er1-255 angegeben (30V=255) und invertiert
			}
		}


		/// <summary>
		/// Command 0x31 sets PWM1 and any other PwmNr uses 0x32. After the value byte, both ACK and
		/// ENQ must arrive.
		/// </summary>
		private void SetPWM(int PwmNr, int Wert, out int ErrorCode)
		{
			ErrorCode=0;
			
			if(PwmNr == 1)
			{
				SendBef(0x31, SYN, out ErrorCode, NormTOut);
			}
			else
			{
				SendBef(0x32, SYN, out ErrorCode, NormTOut);
			}
			
			if(ErrorCode == 0)
			{
				if((DAT.COMD.ControlProps & 0x2000) != 0x2000)
				{
					SendByte(Wert);
				}
				else
				{
					// With ControlProps bit 0x2000 the value is at least 1, so an inverted full
					// voltage of 0 is sent as 1.
					SendByte(Math.Max(1,Wert));
				}
				
				WaitCode(ACK, out ErrorCode);
				if(ErrorCode == 0)
				{
					WaitCode(ENQ, out ErrorCode);
				}
			}
		}

		public void SetPWMmulti(int PwmNr, int PwmTimerWert, out int ErrorCode)
		{
			int LowByte = 0;
			int HighByte = 0;
			ErrorCode = 0;

			// Only the low 16 bits are sent, high byte first. For example, 23962 = 0x5D9A gives
			// 0x5D then 0x9A.
			HighByte = (PwmTimerWert & 0xFF00) >> 8;
			LowByte = PwmTimerWert & 0x00FF;

			SendBef(0x6A, SYN, out ErrorCode, NormTOut);
			if (ErrorCode == 0)
			{
				SendByte(PwmNr, out ErrorCode);
				if (ErrorCode == 0)
				{
					SendByte(HighByte, out ErrorCode);
					if (ErrorCode == 0)
					{
						SendByte(LowByte, out ErrorCode);

						if (ErrorCode == 0)
						{

							WaitCode(ACK, out ErrorCode);
							if (ErrorCode == 0)
							{
								WaitCode(ENQ, out ErrorCode);
							}
						}
					}
				}
			}

			Application.DoEvents();

			// The 500 ms pause runs even when the exchange failed.
			Thread.Sleep(500); //100ms reichten nicht.  
			
		}
		
		//----------------------------------------------------------------
		//Spindle
		//----------------------------------------------------------------
		public void HandleCAxis(bool NewSpindleState, int NewSpindleDir, int NewSpindleRPM, ref int ErrorCode)
		{
			ErrorCode=0;
			DAT.A.AnzSpindlePos="---.--";
			int SlaveFreq;
			int FrequencyStart;
			int FrequencyEnd;

			if(NewSpindleState != DAT.A.MainSpindleLastState)
			{
				if(NewSpindleState==false)//STOP
				{
					StopCAxis(out ErrorCode);
					DAT.A.MainSpindleState=false;
					DAT.A.AnzSpindleRPM="0";
				}
				else//GO
				{
					//RPM-Wert bestimmen
					if(NewSpindleRPM <= DAT.A.MainSpindleStartStopRPM)
					{
						SlaveFreq=CalcSlaveFreq(NewSpindleRPM);
						FrequencyEnd=SlaveFreq;
						FrequencyStart=FrequencyEnd;
					}
					else
					{
						FrequencyStart=CalcSlaveFreq(DAT.A.MainSpindleStartStopRPM);
						FrequencyEnd=CalcSlaveFreq(NewSpindleRPM);
					}					
					DAT.A.MainSpindleLastRPM=NewSpindleRPM;
					DAT.A.MainSpindleDir=NewSpindleDir;
					StartChangeCAxis(NewSpindleDir,FrequencyStart,FrequencyEnd,out ErrorCode);
					if(!DAT.A.StopFlag)
					{
						DAT.A.AnzSpindleRPM=NewSpindleRPM.ToString();
					}
				}//Go
			}
			else if(NewSpindleState==true)
			{
				if(NewSpindleDir != DAT.A.MainSpindleDir)
				{
					StopCAxis(out ErrorCode);    
					DAT.A.AnzSpindleRPM="0";
					// The restart in the new direction is skipped when the stop failed or StopFlag
					// is set.
					if(ErrorCode==0 && !DAT.A.StopFlag)
					{
						if(NewSpindleRPM <= DAT.A.MainSpindleStartStopRPM)
						{
							SlaveFreq=CalcSlaveFreq(NewSpindleRPM);
							FrequencyEnd=SlaveFreq;
							FrequencyStart=FrequencyEnd;
						}
						else
						{
							FrequencyStart=CalcSlaveFreq(DAT.A.MainSpindleStartStopRPM);
							FrequencyEnd=CalcSlaveFreq(NewSpindleRPM);
						}					
						DAT.A.MainSpindleLastRPM=NewSpindleRPM;
						DAT.A.MainSpindleDir=NewSpindleDir;
						StartChangeCAxis(NewSpindleDir,FrequencyStart,FrequencyEnd,out ErrorCode);
						if(!DAT.A.StopFlag)
						{
							DAT.A.AnzSpindleRPM=NewSpindleRPM.ToString(); 
						}
					}
				}
				else
				{
					if(DAT.A.MainSpindleLastRPM != NewSpindleRPM)
					{
						SlaveFreq=CalcSlaveFreq(NewSpindleRPM);
						DAT.A.MainSpindleLastRPM=NewSpindleRPM;
						DAT.A.MainSpindleDir=NewSpindleDir;
						ChangeCAxis(SlaveFreq,out ErrorCode);
						if(!DAT.A.AnzSpindleOn) DAT.A.AnzSpindleOn=true;
						if(NewSpindleDir == 0) DAT.A.AnzSpindleDirCW=true;
						else DAT.A.AnzSpindleDirCW=false;
						if(!DAT.A.StopFlag)
						{
							DAT.A.AnzSpindleRPM=NewSpindleRPM.ToString();
						}
					}
				}
			}
			// The last state is stored only after an error-free exchange without StopFlag. Any
			// error marks the spindle as stopped, so the next call starts it again.
			if(ErrorCode == 0)
			{
				if(!DAT.A.StopFlag)
				{
					DAT.A.MainSpindleLastState=NewSpindleState; 
				}
				else
				{
					DAT.A.MainSpindleLastState=false; 
				}
			}
			else
			{
				DAT.A.MainSpindleLastState=false;
				DAT.A.MainSpindleState=false;  
			}
			OnOutCOM_ValueChanged(16);
			
			Application.DoEvents();
			//Ist die Hauptschleife da?
			if(DAT.A.intNothalt)
			{
				OnOutCOM_Nothalt();
			}
		}



		public void StartChangeCAxis(int SDir, int SFreq, int EFreq, out int ErrorCode)
		{
			ErrorCode=0;

			// When the servo C-axis is active but switched off, it is switched on first and given
			// time to settle. ServoIstAus is cleared even if that command failed, and the error
			// skips the start command.
			if(DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.ServoCAxisActivated != 0 && DAT.A.ServoIstAus != 0)
			{
			  SendServoAnAus(1, ref ErrorCode); 
			  DAT.A.ServoIstAus = 0; 
			  WarteNachServoAn();
			}
			
			if(ErrorCode == 0)
			{
				DAT.A.FraesBohrBetriebFlag = 1;


				SendBef(0x61, SYN, out ErrorCode, NormTOut);
				if(ErrorCode == 0)
				{
					// With ControlProps bit 0x4000, code 0 and CheckRichtungHPC 1, the direction
					// bit is flipped. For example, SDir 0 is sent as 1.
					if((DAT.COMD.ControlProps & 0x4000) == 0x4000)
					{
						if(DAT.A.CodeCAchse_ServoCAchse == 0 && DAT.A.CheckRichtungHPC == 1)
						{
							SendByte(SDir ^ 1);
						}
						else
						{
							SendByte(SDir);
						}
					}
					else
					{
						SendByte(SDir);
					}
					// Start and end frequencies follow the direction byte as long integers. ACK
					// then leads to HandleDrehen.
					SendLongInt(SFreq, ref ErrorCode);
					if(ErrorCode == 0)
					{
						SendLongInt(EFreq, ref ErrorCode);
						if(ErrorCode == 0)
						{
							WaitCode(ACK, out ErrorCode);
							if(ErrorCode == 0)
							{
								HandleDrehen(out ErrorCode); 
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Same exchange as StartChangeCAxis with command 0x63, but it sends only the new end
		/// frequency and no direction.
		/// </summary>
		public void ChangeCAxis(int EFreq, out int ErrorCode)
		{
			SendBef(0x63, SYN, out ErrorCode, NormTOut);
			if(ErrorCode == 0)
			{
				SendLongInt(EFreq, ref ErrorCode);
				if(ErrorCode == 0)
				{
					WaitCode(ACK, out ErrorCode);
					if(ErrorCode == 0)
					{
						HandleDrehen(out ErrorCode); 
					}
				}
			}
		}


		/// <summary>
		/// Command 0x62 with no parameters. After ACK, HandleDrehen completes the exchange as it
		/// does for start and change.
		/// </summary>
		public void StopCAxis(out int ErrorCode)
		{
			SendBef(0x62, SYN, out ErrorCode, NormTOut);
			if(ErrorCode == 0)
			{
				WaitCode(ACK, out ErrorCode);
				if(ErrorCode == 0)
				{
					HandleDrehen(out ErrorCode); 
				}
			}
		}
	}
}
