/*
 * Runs byte-level handshakes with a controller over a serial line. HandleCancel answers an
 * interruption by sending XON and branching on the reply. SendBef sends one command byte and
 * checks the reply against an expected code. Both call ClearBuf first, then use SendByte, WaitByte
 * and WaitCode with timeouts, and report through ErrorCode, where 118 marks an unexpected byte.
 * Bits of DAT.COMD.ControlProps switch extra steps on or off, and the methods reset shared fields
 * such as DAT.A.intRichtung and DAT.A.StopFlag.
 */
using System;
using STRUDAT;
using System.Windows.Forms;
using MessBox = System.Windows.Forms.MessageBox;

namespace OUTM
{
	public partial class OutCOM 
	{

		/// <summary>
		/// An ACK reply only waits for ENQ. ESC reads a subcode byte, waits for ENQ, then resends
		/// coordinates and limits. CAN answers with ENQ and branches on the next byte. Any other
		/// reply gives 118.
		/// </summary>
		public void HandleCancel(out int ErrorCode)
		{
			byte bt;
			byte bt1;
			ErrorCode = 0;//zun(ceil(L))chst kein Fehler
			ClearBuf();
			SendByte(XON, out  ErrorCode);
			WaitByte(out bt1, out ErrorCode, NormTOut);
			switch (bt1)
				//falls einer der m(ceil(L))glichen Taster gedr(ceil(L))ckt wurde
			{
				case ACK:
					WaitCode(ENQ, out ErrorCode);
					break;
				case ESC:
					WaitByte(out bt, out ErrorCode, NormTOut);
					if (ErrorCode == 0)
					{
						WaitCode(ENQ, out ErrorCode);
						if (ErrorCode == 0)
						{
							switch (bt)
							{
								// Subcode 0x01 and subcodes 0x03, 0x05 and 0x07 run the same
								// steps. Any other subcode is reported as 118.
								case ((byte)(0x01)):
								{
										SendKoordinaten(out ErrorCode);
										if (ErrorCode == 0)
										{
											SendLimiten(out ErrorCode);
											// The ramps are sent only when ControlProps bit 0x4 is
											// set. Otherwise only coordinates and limits go out.
											if ((DAT.COMD.ControlProps & 0x4) == 0x4)
											{
												if (ErrorCode == 0)
												{
														SetDrehRampe(ref DAT.A.URampe, out  ErrorCode);
												}
												if (ErrorCode == 0)
												{
														SetKosyRampe(ref DAT.A.KosyRampe, out  ErrorCode);
														return;
												}
											}
										}
									};
									break;
								case ((byte)(0x03)):
								case ((byte)(0x05)):
								case ((byte)(0x07)):
								{
										SendKoordinaten(out ErrorCode);
										if (ErrorCode == 0)
										{
											SendLimiten(out ErrorCode);
											if ((DAT.COMD.ControlProps & 0x4) == 0x4)
											{
												if (ErrorCode == 0)
												{
													SetDrehRampe(ref DAT.A.URampe, out ErrorCode);
												}
												if (ErrorCode == 0)
												{
													SetKosyRampe(ref DAT.A.KosyRampe, out ErrorCode);
													return;
												}
											}
										}
									};
									break;
								default:
									ErrorCode = 118;
									if (DAT.A.DevFlagRS232Messages)
										MessBox.Show("Fehler in  HandleCancel(out int ErrorCode)!");
									break;
							}
						}
					}
					break;
				case CAN:
					SendByte(ENQ);
					WaitByte(out bt1, out ErrorCode, NormTOut);
					if (ErrorCode == 0)
					{
						// A reply of 0x06 or 0xa5 runs HandleNothalt, then discards its result by
						// forcing ErrorCode to 0.
						if ((bt1 == (byte)(0x06)) || (bt1 == 0xa5))
						{
							HandleNothalt(out ErrorCode);
							ErrorCode = 0;
							return;
						}
						else if (bt1 == 0x18)
						{
							// After a 0x18 reply, only a following 0x20 leads to reading
							// coordinates. Anything else gives 118.
							WaitByte(out bt1, out ErrorCode, NormTOut);
							if (ErrorCode == 0)
							{
								if (bt1 == 0x20)
								{
									ReceiveKoordinaten(out ErrorCode);
									return;
								}
								else
								{
									ErrorCode = 118;
									if (DAT.A.DevFlagRS232Messages)
										MessBox.Show("Fehler in  HandleCancel(out int ErrorCode)!");
								}
							}
						}
						else
						{
							ErrorCode = 118;
							if (DAT.A.DevFlagRS232Messages)
								MessBox.Show("Fehler in  HandleCancel(out int ErrorCode)!");
						}
					}
					break;
				default:
					ErrorCode = 118;
					if (DAT.A.DevFlagRS232Messages)
						MessBox.Show("Fehler in  HandleCancel(out int ErrorCode)!");
					break;
			}
		}//ende HandleCancel

		/// <summary>
		/// ErrorCode stays 0 only when the first reply equals SollCode. Replies 0x20, NAK and CAN
		/// finish their exchange, clear intRichtung and then always set 118.
		/// </summary>
		public void SendBef(byte Befehl,byte SollCode,out int ErrorCode,int TimeOut)
		{
			byte bt1;
			byte bt2 ;
			bt2=0;//bt2 selten initialisierter Wert
			ErrorCode = 0;
			ClearBuf();
			SendByte(Befehl,out ErrorCode);
			WaitByte(out bt1,out ErrorCode,TimeOut);
			if (ErrorCode==0)
			{
				if (bt1==SollCode)
				{
					return;
				}
				else
				{
					int i;
					switch(bt1)
					{
						case((byte)0x20):
							DAT.A.intRichtung=0;
							// Failures of these follow-up reads stay in the local i. ErrorCode
							// becomes 118 either way.
							ReceiveKoordinaten(out i);
							if (i==0)
							{
								WaitCode(ENQ,out i);
							}
							ErrorCode=118;
							if (DAT.A.DevFlagRS232Messages)MessBox.Show("Fehler in  SendBef(byte Befehl, byte SollCode, out int ErrorCode, int TimeOut)!");				
						break;
						case NAK:
							DAT.A.intRichtung=0;
							WaitCode(ENQ,out i);
							ErrorCode=118;
							if (DAT.A.DevFlagRS232Messages)MessBox.Show("Fehler in  SendBef(byte Befehl, byte SollCode, out int ErrorCode, int TimeOut)!");				
						break;
						case CAN:
							DAT.A.intRichtung=0;
							// SendBef calls itself here, sending ENQ and expecting ENQ back. The
							// nested call's result is ignored.
							SendBef(ENQ,ENQ,out i,OutCOM.NormTOut);//es gibt eine Unterscheidung zwischen NZ=3 und UrSt=9 beim Cancel
							ErrorCode=118;
							if (DAT.A.DevFlagRS232Messages)MessBox.Show("Fehler in  SendBef(byte Befehl, byte SollCode, out int ErrorCode, int TimeOut)!");				
						break;
						case ESC:			
							// ControlProps bit 0x2000 hands the error report to ReceiveErrorBytes.
							// Otherwise bt2 holds the error kind, and bit 0x8 adds a detail byte
							// that overwrites bt1.
							if ((DAT.COMD.ControlProps&0x2000)!=0)
							{
								ReceiveErrorBytes(out ErrorCode);
							}
							else
							{
								WaitByte(out bt2,out ErrorCode,OutCOM.NormTOut);//Fehlerart: NZ oder SW
								if (((DAT.COMD.ControlProps&0x8)!=0) && (ErrorCode==0)) WaitByte(out bt1,out ErrorCode,OutCOM.NormTOut);//Bei NZ-sec wird das zweite Byte f(floor(\))r eine n(floor(\))here Bestimmung der Fehlerart geliefert
								if (ErrorCode==0)
								{
									WaitCode((byte)SCANCODES.SCANCODE_COORDINATES,out ErrorCode);
									if (ErrorCode==0)
									{
										ReceiveKoordinaten(out ErrorCode);
										if (ErrorCode==0)
										{
											if ((DAT.COMD.ControlProps&0x8)==0)
											{
												if ((bt2&0x08)==(byte)0x08)
												{
													WaitCode(ENQ,out ErrorCode);
													if (ErrorCode==0) 
													{
														// When bt2 has bit 0x08 set, the low three bits are
														// inverted and offset by 7, which gives 7..14.
														// Example: bt2=0x0A gives 0x0A^7=0x0D, then &7 gives
														// 5, then +7 gives 12.
														ErrorCode=(((bt2^7)&7)+7);
													}//SW-Fehler
												}
												else 
												{
													// When bt2 has bit 0x08 clear, the code handles an
													// emergency stop. It raises the event, then clears
													// ErrorCode and StopFlag so the caller carries on.
													HandleNothalt(out ErrorCode);
													OnOutCOM_NothaltError();
													ErrorCode = 0;//weitermachen als ob nichts los w(floor(\))re soll 
													DAT.A.StopFlag=false;
												}	
											}
											else
											{
												// 0x0F marks a detailed code built from the detail
												// byte read into bt1. Example: bt1=3 gives 143.
												if (bt2==(byte)0x0f)
												{
													WaitCode(ENQ,out ErrorCode);
													if (ErrorCode==0)
														{
														ErrorCode=(140+bt1);
														}//Es handelt sich um die mit genauerer Nummerierung codierten NZ-Fehler
												}
												else
												{
													if ((bt2&0x08)==(byte)0x08)
													{
														WaitCode(ENQ,out ErrorCode);
														if (ErrorCode==0) 
														{
															ErrorCode=(((bt2^7)&7)+7);
														}//SW-Fehler
													}
													else 
													{
														HandleNothalt(out ErrorCode);
														OnOutCOM_NothaltError();
														ErrorCode = 0;//weitermachen als ob nichts los w(floor(\))re soll 
														DAT.A.StopFlag=false;
													}				
												}
											}
										}
									}
								}
							}
						break;
						default:
							ErrorCode=118;						
							if ( DAT.A.DevFlagRS232Messages)MessBox.Show("Fehler in  SendBef(byte Befehl, byte SollCode, out int ErrorCode, int TimeOut)!");	
					
						break;
					}
				}
			}
			else
			{
				// Error 35 from the first wait is handled as an emergency stop, then cleared like
				// the other stop paths. Any other nonzero error is returned as it is.
				if (ErrorCode==35)
				{
					HandleNothalt(out ErrorCode);
					ErrorCode = 0;//weitermachen als ob nichts los w(floor(\))re soll 
					DAT.A.StopFlag=false;
				}
			}
		}

	}
}
