/*
 * Supports the integrated manual control: it steps copy-grid counters and offsets, builds a G01
 * teach line from axis moves, switches the eight output relays, ends manual mode and shows or
 * hides the message panel. All state is shared through the global DAT.A object, and the copy,
 * teach and relay methods change it in place. Methods that touch form controls re-invoke
 * themselves on the myHDSTRG thread when called from another thread. TeachIn compares actual
 * positions with the Old* values it stored on its previous call, so each call reports only what
 * changed since then. EndHandBetrieb relies on MeldungAus, RelaisAlleAus and the serial calls
 * running in a set order.
 */
using System;
using System.Windows.Forms;
using Sprache_nccad;
using MISC;
using KOSY_UTILS;
using OUTM;
using INTERPRETER;
using KOSY_MOVE;
using STRUDAT;

namespace nccad
{
	public partial class HSF {                              //Integrierte Handsteuerung

		/// <summary>
		/// Diese Routine überprüft, ob ein Pattern auf Grund der Kopieroperations 
		/// überhaupt noch gefahren werden muss und stellt dazu die entsprechenden 
		/// Versatzmassparameter nach Vers.2688 STatt 263.
		/// Static für Zugriff von Aussen.
		/// </summary>

		public static bool CheckAndSetCopyParameter() {
			// Set to true once below and returned unchanged, so the method yields true whenever it
			// gets past the two early returns.
			bool	elementToBeMachined;

			// Both offsets are cleared first, so an early return never leaves the offset of a
			// previous copy in place.
			DAT.A.TempPosRefX = 0.0;					// Vers.2688 STatt 263
			DAT.A.TempPosRefY = 0.0;

			// && binds tighter than ||, so this reads as (no X and no Y copies) or copying
			// switched off; either case means there is nothing to offset.
			if(DAT.A.AnzahlCopyX <= 0 && DAT.A.AnzahlCopyY <= 0 || DAT.A.CopyActive == false) { 
				return false; 
			}

			// CopyCounterXY is the number of copies still to run; at zero or below no further copy
			// is placed.
			if(DAT.A.CopyCounterXY <= 0) { 
				return false; 
			}

			elementToBeMachined = true;

			// With Y copies, the grid is walked row by row. Example with AnzahlCopyX=2,
			// AnzahlCopyY=1, starting at (0,0): successive calls give (1,0), (2,0), (0,1), (1,1),
			// (2,1), then Y passes 1 and wraps, giving (0,0).
			if(DAT.A.CopyCounterY <= DAT.A.AnzahlCopyY && DAT.A.AnzahlCopyY > 0) {
				if( DAT.A.CopyCounterX < DAT.A.AnzahlCopyX) {
					DAT.A.CopyCounterX++;
				} else {
					DAT.A.CopyCounterX = 0;
					DAT.A.TempPosRefX = 0.0;
					DAT.A.CopyCounterY++;
					if(DAT.A.CopyCounterY > DAT.A.AnzahlCopyY) DAT.A.CopyCounterY = 0;
				}
			} else {
				// Without Y copies, or once CopyCounterY is past AnzahlCopyY, only X cycles from 0
				// to AnzahlCopyX and CopyCounterY is left as it is.
				if( DAT.A.CopyCounterX < DAT.A.AnzahlCopyX) {
					DAT.A.CopyCounterX++;
				} else {
					DAT.A.CopyCounterX = 0;
					DAT.A.TempPosRefX = 0.0;
				}
			}

			// The offset is the counter times the step. Example: CopyCounterX=2 and
			// XRefOffset=15.0 give TempPosRefX=30.0.
			DAT.A.TempPosRefX = (DAT.A.CopyCounterX * DAT.A.XRefOffset);			// Vers.2688 STatt 263
			DAT.A.TempPosRefY = (DAT.A.CopyCounterY * DAT.A.YRefOffset);
			// One copy is used up per call. The decrement comes after the offsets are set, so the
			// call that brings the count to zero still returns true.
			DAT.A.CopyCounterXY--;
			return elementToBeMachined;
		}


		/// <summary>
		/// Holt Hinweistext gemäss Vers.2706
		/// </summary>

		string HoleHinweisText(){

			// Joins six entries from the text table with the line breaks shown and ends with three
			// newlines; no input changes the result.
			string _hinweis = "";
			_hinweis = TexteNccad.GetText(3782);
			_hinweis += "\n\r";
			_hinweis += TexteNccad.GetText(10662);
			_hinweis += "\n\r";
			_hinweis += TexteNccad.GetText(10663);
			_hinweis += "\n\n";
			_hinweis += TexteNccad.GetText(10664);
			_hinweis += "\n";
			_hinweis += TexteNccad.GetText(10665);
			_hinweis += "\n\n";
			_hinweis += TexteNccad.GetText(10666);
			_hinweis += "\n\n\n";
			return _hinweis;

		}


		// *********************************
		// Routine um die aktuelle Position 
		// zu Teachen (G01) 
		//**********************************

		public void TeachIn() {
			// The nine axis values stay 0 unless that axis moved since the last teach.
			double	X, Y, Z, U, A, B, C, W, V;
			string	Teach;
			string	str;

			X = Y = Z = U = A = B = C = W = V = 0;
			Teach = "";
			str = "";

// **************************
// Codes zum Teachen
//***************************

			// NON ROT-Achse
			if (!DAT.A.IsDrehBank) {
				// Non-lathe mode appends " <letter><value>" for each moved axis in the order X Y Z
				// U A B C W V. TeachMass == -1 writes the move since the last teach; any other
				// value writes the position relative to the pattern reference PosRef*. Example:
				// OldX=10, PosIstX=25, TeachMass=-1 gives " X" followed by 15 formatted by
				// DoubleInString.
				if(DAT.A.PosIstX != DAT.A.OldX) {
					if (DAT.A.TeachMass == -1)        // Absolute Master
						X = DAT.A.PosIstX - DAT.A.OldX;
					else						// Pattern X-Versatz
						    X = DAT.A.PosIstX - DAT.A.PosRefX;

					str = StringUtils.DoubleInString(X);
					Teach += " X";
					Teach += str;
				}
	
				if(DAT.A.PosIstY != DAT.A.OldY) {
						if (DAT.A.TeachMass == -1)      // Absolute Master
							Y = DAT.A.PosIstY - DAT.A.OldY;
						else						// Pattern Y-Versatz
							Y = DAT.A.PosIstY - DAT.A.PosRefY;
	
						str = StringUtils.DoubleInString(Y);
					Teach += " Y";
					Teach += str;
				}
	
				// Z is the only axis with its sign inverted (old or reference minus actual).
				// Example: OldZ=5 and PosIstZ=3 give Z=2.
				if(DAT.A.PosIstZ != DAT.A.OldZ) {
						if (DAT.A.TeachMass == -1)        // Absolute Master
							Z = DAT.A.OldZ - DAT.A.PosIstZ;
						else
							Z = DAT.A.PosRefZ - DAT.A.PosIstZ;

					str = StringUtils.DoubleInString(Z);
					Teach += " Z";
					Teach += str;
				}
				if(DAT.A.PosIstU != DAT.A.OldU) {
					if (DAT.A.TeachMass == -1)                      // Absolute Master
						U = DAT.A.PosIstU - DAT.A.OldU;
					else
						U = DAT.A.PosIstU - DAT.A.PosRefU;

					str = StringUtils.DoubleInString(U);
					Teach += " U";
					Teach += str;
				}
				if(DAT.A.PosIstA != DAT.A.OldA) {
					if (DAT.A.TeachMass == -1) {					// Absolute Master
						A = DAT.A.PosIstA - DAT.A.OldA;
					} else {
						A = DAT.A.PosIstA - DAT.A.PosRefA;
					}
					str = StringUtils.DoubleInString(A);
					Teach += " A";
					Teach += str;
				}
				if(DAT.A.PosIstB != DAT.A.OldB) {
					if (DAT.A.TeachMass == -1) {					// Absolute Master
						B = DAT.A.PosIstB - DAT.A.OldB;
					} else {
						B = DAT.A.PosIstB - DAT.A.PosRefB;
					}
					str = StringUtils.DoubleInString(B);
					Teach += " B";
					Teach += str;
				}
				if(DAT.A.PosIstC != DAT.A.OldC) {
					if (DAT.A.TeachMass == -1) {				// Absolute Master
						C = DAT.A.PosIstC - DAT.A.OldC;
					} else {
						C = DAT.A.PosIstC - DAT.A.PosRefC;
					}
					str = StringUtils.DoubleInString(C);
					Teach += " C";
					Teach += str;
				}
				if(DAT.A.PosIstW != DAT.A.OldW) {
					if (DAT.A.TeachMass == -1) {					// Absolute Master
						W = DAT.A.PosIstW - DAT.A.OldW;
					} else {
						W = DAT.A.PosIstW - DAT.A.PosRefW;
					}
					str = StringUtils.DoubleInString(W);
					Teach += " W";
					Teach += str;
				}
				if(DAT.A.PosIstV != DAT.A.OldV) {
					if (DAT.A.TeachMass == -1) {					// Absolute Master
						V = DAT.A.PosIstV - DAT.A.OldV;
					} else {
						V = DAT.A.PosIstV - DAT.A.PosRefV;
					}
					str = StringUtils.DoubleInString(V);
					Teach += " V";
					Teach += str;
				}

				// G01 is prefixed only when at least one axis moved; with no movement Teach stays
				// an empty string.
				if(Teach.Length > 0)
					Teach = "G01" + Teach;
			} else { // Drehbank-Achse

				// Lathe mode writes the machine Z difference under the letter X, sign-inverted and
				// doubled. Example: OldZ=5 and PosIstZ=3.5 give 1.5, written as X3.0 after
				// formatting.
				if(DAT.A.PosIstZ != DAT.A.OldZ) {
					if (DAT.A.TeachMass == -1) {				// Absolute Master
						Z = DAT.A.OldZ - DAT.A.PosIstZ;
					} else {
						Z = DAT.A.PosRefZ - DAT.A.PosIstZ;
					}
					Z = Z + Z;
					str = StringUtils.DoubleInString(Z);
					Teach += " X";
					Teach += str;
				}
				// The machine X axis is written under the letter Z, and it follows the X entry.
				if(DAT.A.PosIstX != DAT.A.OldX) {
					if (DAT.A.TeachMass == -1) {					// Absolute Master
						X = DAT.A.PosIstX - DAT.A.OldX;
					} else {
						X = DAT.A.PosIstX - DAT.A.PosRefX;
					}
					str = StringUtils.DoubleInString(X);
					Teach += " Z";
					Teach += str;
				}
				if(Teach.Length > 0)
					Teach = "G01" + Teach;
			}

			//OLD-Werte aktualisieren
			if (DAT.A.OldX != DAT.A.PosIstX)
				DAT.A.OldX = DAT.A.PosIstX;

			if (DAT.A.OldY != DAT.A.PosIstY)
				DAT.A.OldY = DAT.A.PosIstY;

			if (DAT.A.OldZ != DAT.A.PosIstZ)
				DAT.A.OldZ = DAT.A.PosIstZ;

			if (DAT.A.OldU != DAT.A.PosIstU)
				DAT.A.OldU = DAT.A.PosIstU;

			if (DAT.A.OldA != DAT.A.PosIstA)
				DAT.A.OldA = DAT.A.PosIstA;

			if (DAT.A.OldB != DAT.A.PosIstB)
				DAT.A.OldB = DAT.A.PosIstB;

			if (DAT.A.OldC != DAT.A.PosIstC)
				DAT.A.OldC = DAT.A.PosIstC;

			if (DAT.A.OldW != DAT.A.PosIstW)
				DAT.A.OldW = DAT.A.PosIstW;

			if (DAT.A.OldV != DAT.A.PosIstV)
				DAT.A.OldV = DAT.A.PosIstV;

			// All nine Old* values now equal the actual positions, even in lathe mode, so a lathe
			// move of U, A, B, C, W or V is never reported later. An immediate second call yields
			// an empty Teach. The result is handed over through DAT.A.Teach.
			DAT.A.TeachFlag = false;
			DAT.A.Teach = Teach;
		}
		

		// *******************************************************
		// Subroutine um alle Relais auszuschalten
		// *******************************************************

		public void RelaisAlleAus() {
			// intKosyPerBefehl stays true for all eight calls and is cleared afterwards. Relays
			// are numbered 1 to 8 here; RelaisAnAus maps them to indices 0 to 7.
			DAT.A.intKosyPerBefehl = true;
			RelaisAnAus(1, 0);
			RelaisAnAus(2, 0);
			RelaisAnAus(3, 0);
			RelaisAnAus(4, 0);
			RelaisAnAus(5, 0);
			RelaisAnAus(6, 0);
			RelaisAnAus(7, 0);
			RelaisAnAus(8, 0);
			DAT.A.intKosyPerBefehl = false;
		}

		// *******************************************************
		// Subroutine um ein Relais am Outmodul anzusteuern
		// *******************************************************

		public void RelaisAnAus(int RNr, int AnAus) {
			// From a non-UI thread the method calls itself through Invoke on myHDSTRG, which
			// blocks until the UI thread has finished the checkbox changes.
			if (myHDSTRG.InvokeRequired) {
				RelaisAnAusCallbackRNrAnAus d = new RelaisAnAusCallbackRNrAnAus(RelaisAnAus);
				myHDSTRG.Invoke(d, new object[]{RNr, AnAus});
			} else {
				// ChangedInternally is true while the checkboxes below are changed and is reset at
				// the end of this branch.
				DAT.A.ChangedInternally = true;
				// RNr is 1-based. Values outside 1 to 8 change no relay; only ChangedInternally is
				// set and reset.
				int RNr_ = RNr - 1;
				if((RNr_ >= 0) && (RNr_ <= 7)) {
					// AnAus 0 switches off and any other value switches on. RelaisF holds the
					// state. The checkbox is changed, and RelaisKlickFlag set to 1, only when the
					// box disagrees with the new state.
					if (AnAus == 0) {
						DAT.A.RelaisF[RNr_] = false;
						if (frmHandsteuerung.cboRelais[RNr_].Checked) {
							frmHandsteuerung.cboRelais[RNr_].Checked = false;
							frmHandsteuerung.cboRelais[RNr_].Refresh();
							DAT.A.RelaisKlickFlag = 1;
						}
						// For IndexBAE 3, 4 or 5, switching relay 2 off also unchecks the C-axis
						// box and resets the spindle RPM display to "0". The RPM text is parsed
						// with Convert.ToInt32, so it must hold an integer.
						if ((RNr_==1) && ((DAT.A.IndexBAE == 3) || (DAT.A.IndexBAE == 4) || (DAT.A.IndexBAE == 5))) { // R2->Spindel(Koso) -> muss verriegelt werden!!!
							if (myHDSTRG.cboAUSGABECAchse.Checked) {
								myHDSTRG.cboAUSGABECAchse.Checked = false;
								myHDSTRG.cboAUSGABECAchse.Refresh();
							}
							DAT.A.AnzSpindleRPM = myHDSTRG.TBO_SpindleRPM.Text;
							if (System.Convert.ToInt32(DAT.A.AnzSpindleRPM)>0) {  // DrehzahlAnzeige auch auf 0 setzen
								DAT.A.AnzSpindleRPM = "0";
								myHDSTRG.TBO_SpindleRPM.Text = DAT.A.AnzSpindleRPM;
							}
						}
						// For IndexBAE 2, relay 6 is tied to the C-axis checkbox in both
						// directions; the on-branch below checks the box again.
						if ((RNr_==5) && (DAT.A.IndexBAE == 2)) { // R6-> C-Achse -> muss verriegelt werden!!!
							if (myHDSTRG.cboAUSGABECAchse.Checked) {
								myHDSTRG.cboAUSGABECAchse.Checked = false;
								myHDSTRG.cboAUSGABECAchse.Refresh();
							}
						}

					} else {
						DAT.A.RelaisF[RNr_] = true;
						if (!frmHandsteuerung.cboRelais[RNr_].Checked) {
							frmHandsteuerung.cboRelais[RNr_].Checked = true;
							frmHandsteuerung.cboRelais[RNr_].Refresh();
							DAT.A.RelaisKlickFlag = 1;
						}
						if ((RNr_==5) && (DAT.A.IndexBAE == 2)) { // R6-> C-Achse
							if (!myHDSTRG.cboAUSGABECAchse.Checked) {
								myHDSTRG.cboAUSGABECAchse.Checked = true;
								myHDSTRG.cboAUSGABECAchse.Refresh();
							}
						}
					}
				
				}
				DAT.A.ChangedInternally = false;
			}
		}

		// *************************************************
		// EIN/AUSSCHALTEN HANDEBBERIEBSMODUS
		// *************************************************

		public void EndHandBetrieb(out int ErrorCode) {
			// ErrorCode starts at 0. The serial steps overwrite it, and each later step runs only
			// while it is still 0.
			ErrorCode = 0;
			// With the documentation window open, only the message is hidden. No stop flags are
			// set, nothing is sent and nothing is saved.
			if (DAT.A.DokuMode) { // Doku-Fenster war aufgegangen
				DAT.A.DokuMode = false;
				MeldungAus();
				return;
			}

			// The stop and emergency-stop flags are both raised before either branch runs.
			DAT.A.StopFlag = DAT.A.intNothalt = true;

			// ********************* ENDE MIT NC kpl BEENDEN (Button bzw F6) *************
			if (DAT.A.intHandBetrieb == 0) {                          // Hand- ==> Autobetrieb - Uebergang
				// intHandBetrieb 0 means a full shutdown. The time counters are copied, then byte
				// 0x1B is sent through HandleStepErrorTimeOut, which sets ErrorCode.
				DAT.A.InitMachiningTime = DAT.A.MachiningTime;
				DAT.A.InitMovingTime = DAT.A.MovingTime;
				// Befehl 1B HexEnde (am Ende ist ggf. noch ein OutputBerInt enthalten ==> deshalb erforderlich, um operating und Kumulierte übergeben zu können)
				myOutCOM.HandleStepErrorTimeOut((byte)0x1B, out ErrorCode); 

				// Buttons are re-enabled and the message is cleared only when intKosyIstDa is 0.
				if (DAT.A.intKosyIstDa == 0) {
					ButtonsAn(2);
					
					MeldungAus();
				}
				// Operating und Kumulierte übergeben
				if (ErrorCode == 0) {
					// The operating time is sent first. Relays off, C axis off and the CAN byte
					// follow only if every step before them returned 0.
					myOutCOM.SendOpTime(out ErrorCode);
					if (ErrorCode == 0) {
						RelaisAlleAus();
						CAchseAus();
						myOutCOM.SendByte((byte)SerCode.CAN);      // Get and Save Status - Part
					}
				}
				// The output words go back to 0xff and the tool sequence index to its start value,
				// whatever ErrorCode holds.
				DAT.A.RelaisWort=0xff;
                DAT.A.DoutWort=0xff;
				DAT.A.DoutWortAchsen=0xff;
				DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
				DAT.A.Relais7Status = 0;
				DAT.A.intKosySollInit = 0;

				// ERFORDERLICH, DAMIT BEIM NAECHSTEN MOL KOMSTART ETC. FUNKTIONIERT!!!!!!!!!!!!!!!!!!
				if (DAT.A.LogSettings.logStreamWriter != null)
					DAT.A.LogSettings.logStreamWriter.Close();
				// The serial link is disposed in threaded mode and the port closed otherwise; Quit
				// is set after that.
				if (DAT.A.DevFlagComThreading)
					OUTM.OutCOM.mySerClient.Dispose();
				else
					OutCOM.serKosy.Close();
				DAT.A.Quit=true;

				if(DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading) {	// Vers 2909
					try {
						// The receive buffer is cleared under its own lock, and any exception
						// there is ignored.
						lock (DAT.A.SerReceiveBuffer) DAT.A.SerReceiveBuffer.Clear();
					} catch{}
				}

				myHDSTRG.ClipCursorClear();
				DAT.A.HandsteuerungAn = false;
				DAT.A.ToolTeachin = false;

			// ******************** NOTHAUS/STOP MODUS Killen ************************
			} else {

				// Any other intHandBetrieb value only runs Nothalt and resets the manual and stop
				// state; the serial link stays open.
				Nothalt();
				DAT.A.intHandBetrieb = 0;
				DAT.A.IndexStopHandbed = 0;
				ShowCurrentValues(32);

			}


			// Default: Kein HandRad
			if (myHDSTRG.CBO_Handrad.Checked) {
				// ChangedByControl is true only while the handwheel box is unchecked, then reset.
				frmHandsteuerung.ChangedByControl = true;
				myHDSTRG.CBO_Handrad.Checked = false;
				frmHandsteuerung.ChangedByControl = false;
			}
			
			// Aktuelle Schleife als nicht aktiv erkennen 
			DAT.A.KosySchleifeAktiv =false;
			
			// save sections
			FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.KosySchleife, ref ErrorCode);
			// The save above runs on both branches and gets ErrorCode by ref, so the caller
			// receives whatever value the save leaves there.
			myHDSTRG.ClipCursorClear();
		}

		// *************************************************
		// MELDUNGSFENSTER DEAKTIVIEREN
		// *************************************************

		public void MeldungAus() {
			// Re-invokes itself on the UI thread, as RelaisAnAus does.
			if (myHDSTRG.InvokeRequired) {
				MeldungAusCallback d = new MeldungAusCallback(MeldungAus);
				myHDSTRG.Invoke(d, new object[]{});
			} else {
				// In QuatazaAuto mode the message goes to that window as the placeholder "-----",
				// and this form's panel is left alone.
				if (DAT.A.QuatazaAuto) {      
					frmMaster.myQuatazaAuto.ZeigeQuatazaMeldung("-----", false);
				} else {
					// The panel goes to the back and the manual-control group boxes to the front,
					// the reverse of what MeldungAn does.
					myHDSTRG.GBO_Meldung.SendToBack();

					myHDSTRG.gbxAUSGABEHandbedDrehen.BringToFront();
					myHDSTRG.gbxAUSGABEHandbedienung.BringToFront();
	
					// The F5–F8 buttons and the labels are hidden only during a run-list test.
					// They stay as they are when the spooler handles the program: ControlProps bit
					// 0x400 set, UseSpooler on and ProgIsSpoolable true.
					if ((DAT.A.TestFlag!=0) && (DAT.A.intRunList!=0)) {
						if ((DAT.COMD.ControlProps & 0x00000400)==0x00000400 && DAT.A.UseSpooler && DAT.A.ProgIsSpoolable) {
							// wird vom neuen Spooler gesteuert
						} else {                                    // ein Programm wartet auf Button ...
							myHDSTRG.BUT_KosyF5.Visible = false;
							myHDSTRG.BUT_KosyF6.Visible = false;
							myHDSTRG.BUT_KosyF7.Visible = false;
							myHDSTRG.BUT_KosyF8.Visible = false;
							myHDSTRG.LAB_Einzel.Visible = false;
							myHDSTRG.LAB_Lauf.Visible = false;
						}
					}
	
					myHDSTRG.GBO_Meldung.Visible = false;
	
					myHDSTRG.ClipMouse();
	
					// The direct-input box is cleared and gets focus, and the controls that
					// MeldungAn disabled are enabled again.
					myHDSTRG.COB_Direkteingabe.Text="";
					myHDSTRG.COB_Direkteingabe.Focus();
					myHDSTRG.btnAUSGABEEnde.Enabled = true;
					myHDSTRG.gbxAUSGABECAchse.Enabled = true;
					myHDSTRG.gbxAusgabeHeizung1.Enabled = true;
					myHDSTRG.gbxExtruder.Enabled = true;
					myHDSTRG.gbxAUSGABESpannungen.Enabled = true;
					myHDSTRG.gbxAusgabe.Enabled = true;
					myHDSTRG.btnAusgabeDirektOK.Enabled = true;
					myHDSTRG.btnAusgabeDirektDelete.Enabled = true;
	
					myHDSTRG.btnNCBef.Enabled = true;
					myHDSTRG.btnHilfe.Enabled = true;
				}
				
			}
		}

		// *************************************************
		// MELDUNGSFENSTER AKTIVIEREN
		// ************************************************	
		public void MeldungAn(int Art) {
			if (myHDSTRG.InvokeRequired) {
				MeldungAnCallback d = new MeldungAnCallback(MeldungAn);
				myHDSTRG.Invoke(d, new object[]{Art});
			} else {
				// Art 0 does nothing in documentation mode.
				if (DAT.A.DokuMode && Art == 0) return;
				// Art 8 only hides the message. Art 12 hides it and opens the digital-input
				// window; with ControlProps bit 0x4000 it also sets DevFlag bit 0 and disables the
				// manual-control form. Art 24 shows or hides the NC wizard. Every other value
				// shows the panel.
				if (Art == 8) {
					MeldungAus();
				} else if (Art == 12) {
					MeldungAus();
					ShowDigitalInputs();
					if ((DAT.COMD.ControlProps & 0x00004000) == 0x00004000) {
						DAT.A.CustSet.DevFlag |= 1;
						frmMaster.myHandSteuerung.Enabled = false;
					} else {
						MeldungAus();
					}
				} else if (Art == 24) {
					frmMaster.myHandSteuerung.ShowAndHideNCwizard(DAT.A.M10000status);
				} else {	

					myHDSTRG.GBO_Meldung.Visible = true;

					if ((DAT.A.TestFlag!=0) && (DAT.A.intRunList!=0)) {
						if (((DAT.COMD.ControlProps & 0x00000400)==0x00000400) && DAT.A.UseSpooler && DAT.A.ProgIsSpoolable) {
							// wird vom neuen Spooler gesteuert 
						} else {                                    // ein Programm wartet auf Button ...
							myHDSTRG.BUT_KosyF5.Visible = true;
							myHDSTRG.BUT_KosyF6.Visible = true;
							myHDSTRG.BUT_KosyF7.Visible = true;
							myHDSTRG.BUT_KosyF8.Visible = true;
							myHDSTRG.LAB_Einzel.Visible = true;
							myHDSTRG.LAB_Lauf.Visible = true;
						}
					}
	
					// Art selects the label texts. Values with no case keep the texts of the
					// previous message. Cases 20 to 23 write only LAB_CNC2, and cases 20 and 21
					// write nothing when IndexBAE is not 7, 12 or 13.
					switch(Art) {
	
						case 1:		// Zielposition nicht in Interpolierbarem Bereich (verfahrbarer Winkel)
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(3751);
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("HHS338");
							break;
		
						case 2:		// M-Programmstop
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(3749);
							myHDSTRG.LAB_CNC2.Text =TexteNccad.GetText(3775);
							break;
	
						case 3:		// Vorschubgeschwindigkeit 0
							myHDSTRG.LAB_CNC1.Text =TexteNccad.GetText(3806);
							myHDSTRG.LAB_CNC2.Text = "";
							break;
	
						case 4:		// Tastbefehl: Taster steht bereits dran
							myHDSTRG.LAB_CNC1.Text =TexteNccad.GetText(4322); // "Tastbefehl";
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText(3695); // "Taster steht bereits im Kontakt";
							break;
	
						case 5:		// Tastbefehl: Taster wurde nicht ausgelesen
							myHDSTRG.LAB_CNC1.Text =TexteNccad.GetText(4322); // "Tastbefehl";
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText(3696); //"Taster wurde nicht ausgelesen";
							break;
	
						case 6:		// Startesesbefehl
							myHDSTRG.LAB_CNC1.Text =TexteNccad.GetText(4322); // "Tastbefehl";
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText(3809)+"\r\n"+TexteNccad.GetText("HHS338");
							break;
	
						case 7:		// Programm über Program Preselection
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(3810);
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("HHS338");//"Programmabbruch ueber Programm-Vorwahl";
							break;
	
						case 9:		// Off nur MCS Befehle
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(4322); // "Tastbefehl";
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH444");
							break;
	
						case 10:		// Off nur MCS Befehle
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(4322); // "Tastbefehl";
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH445");
							break;

						case 11:		// Drehbefehl Fehlermeldung
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(3749); // "M-Programmstop";
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("HHS338");
							break;
						case 13: // M01 Stillstand 
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(3749); // "M-Programmstop";
							myHDSTRG.LAB_CNC1.Text += " [RETURN]";
							myHDSTRG.LAB_CNC2.Text = DAT.A.M01message+"\r\n";
							myHDSTRG.LAB_CNC2.Text += TexteNccad.GetText(3805); //"Nach Clearing bitte mit [Return] quittieren + Start/Probelauf(*) fortfahren ...";
							break;
						case 14: // Warm up
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText("WH443");
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH446");
							break;
						case 15: // Read Probe
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText("WH443");
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH447");
							break;
						case 16: // Reference nicht passiert
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText("WH443");
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH448");
							break;
						case 17: // Ausgabe an Extruder erfolgt
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText("WH443");
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH453");
							break;
						case 18: // Extrudervorbereitung
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText("WH443");
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText("WH454");
							break;
						case 19: // TMR-Analog tastet aus
							myHDSTRG.LAB_CNC1.Text = TexteNccad.GetText(4322);
							myHDSTRG.LAB_CNC2.Text = "TMRanalog tastet Oberfläche an!";
							break;
						case 20: // Ofen 2 (analog) HZ Temperaturregler: Ist zu weit vom Sollwert weg
							if ((DAT.A.IndexBAE == 7)||(DAT.A.IndexBAE == 12)) {   // HZ für die Fertigung immer CALE-D (Jumo) oder WLD03   V4181
								myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText(10086);
								// Set value and actual value are converted from AD readings with
								// TemperaturAusADwert2: heater 1 for cases 20 and 21, heater 2 for
								// cases 22 and 23.
								myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10091)+ MISC.BAE.TemperaturAusADwert2(1,DAT.A.HzStatus1.HzSollwertOverriddenMCS).ToString();;
								myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10092)+ MISC.BAE.TemperaturAusADwert2(1,DAT.A.HzStatus1.HzADIstwertMCS).ToString();;
							}	else if ((DAT.A.IndexBAE == 13)) {   // HZ Service über CALE-D (Jumo)
								myHDSTRG.LAB_CNC2.Text = TexteNccad.GetTextVar1(10086,"1");
									}
							break;
						case 21: // Ofen 2 (analog) HZ Temperaturregler: Sollwert wird zu schnell erreicht
							if ((DAT.A.IndexBAE == 7)||(DAT.A.IndexBAE == 12)) {   // HZ für die Fertigung immer CALE-D (Jumo) oder WLD03   V4181
								myHDSTRG.LAB_CNC2.Text = TexteNccad.GetTextVar1(10087,"1");
								myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10091)+ MISC.BAE.TemperaturAusADwert2(1,DAT.A.HzStatus1.HzSollwertOverriddenMCS).ToString();;
								myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10092)+ MISC.BAE.TemperaturAusADwert2(1,DAT.A.HzStatus1.HzADIstwertMCS).ToString();
							}	else if ((DAT.A.IndexBAE == 13)) {   // HZ Service über CALE-D (Jumo)
									myHDSTRG.LAB_CNC2.Text = TexteNccad.GetTextVar1(10087,"1");
							}
							break;
						case 22: // Ofen 3 (analog) HZ Temperaturregler: Ist zu weit vom Sollwert weg
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetText(10086);
							myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10091)+ MISC.BAE.TemperaturAusADwert2(2,DAT.A.HzStatus2.HzSollwertOverriddenMCS).ToString();;
							myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10092)+ MISC.BAE.TemperaturAusADwert2(2,DAT.A.HzStatus2.HzADIstwertMCS).ToString();;
							break;
						case 23: // Ofen 3 (analog) HZ Temperaturregler: Sollwert wird zu schnell erreicht
							myHDSTRG.LAB_CNC2.Text = TexteNccad.GetTextVar1(10087,"2");
							myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10091)+ MISC.BAE.TemperaturAusADwert2(2,DAT.A.HzStatus2.HzSollwertOverriddenMCS).ToString();;
							myHDSTRG.LAB_CNC2.Text += "\r\n"+TexteNccad.GetText(10092)+ MISC.BAE.TemperaturAusADwert2(2,DAT.A.HzStatus2.HzADIstwertMCS).ToString();
							break;
					}
	
					// For OEMmajNccad 2 the header label is hidden. Otherwise SecurityMode picks
					// it: mode 3 needs ControlProps bit 0x4000, modes 1 and 0 need bit 0x2000, and
					// any other combination hides it.
					if (DAT.A.OEMmajNccad == 2) {        // nCCad2
						myHDSTRG.LAB_CNC0.Text = "";
						myHDSTRG.LAB_CNC0.Visible = false;
	
					} else {
						if (((DAT.COMD.ControlProps & 0x00004000)==0x00004000) && DAT.A.SecurityMode == 3) { // Maintenance
							myHDSTRG.LAB_CNC0.Text =  TexteNccad.GetText("HHS130410_3");
							myHDSTRG.LAB_CNC0.Visible = true;
						} else if (((DAT.COMD.ControlProps & 0x00002000)==0x00002000) && DAT.A.SecurityMode == 1) { // SetUp
							myHDSTRG.LAB_CNC0.Text =  TexteNccad.GetText("HHS130410_1");
							myHDSTRG.LAB_CNC0.Visible = true;
						} else if (((DAT.COMD.ControlProps & 0x00002000)==0x00002000) && DAT.A.SecurityMode == 0) { // Normal
							myHDSTRG.LAB_CNC0.Text =  TexteNccad.GetText("HHS130410_0");
							myHDSTRG.LAB_CNC0.Visible = true;
						} else {
							myHDSTRG.LAB_CNC0.Text =  "";
							myHDSTRG.LAB_CNC0.Visible = false;
						}
					}
					
	
					// In QuatazaAuto mode both lines go to that window. Otherwise the panel comes
					// to the front and the controls are disabled, except that the end button stays
					// enabled in documentation mode.
					if (DAT.A.QuatazaAuto) {
						frmMaster.myQuatazaAuto.ZeigeQuatazaMeldung(myHDSTRG.LAB_CNC1.Text+"\r\n"+myHDSTRG.LAB_CNC2.Text, false);
					} else {
						myHDSTRG.gbxAUSGABEHandbedDrehen.SendToBack();
						myHDSTRG.gbxAUSGABEHandbedienung.SendToBack();
						myHDSTRG.GBO_Meldung.BringToFront();
	
						if (!DAT.A.DokuMode) {
							myHDSTRG.btnAUSGABEEnde.Enabled = false;
						}
						myHDSTRG.gbxAUSGABECAchse.Enabled = false;
						myHDSTRG.gbxAusgabeHeizung1.Enabled = false;
						myHDSTRG.gbxExtruder.Enabled = false;
						myHDSTRG.gbxAUSGABESpannungen.Enabled = false;
						myHDSTRG.gbxAusgabe.Enabled = false;
						myHDSTRG.btnAusgabeDirektOK.Enabled = false;
						myHDSTRG.btnAusgabeDirektDelete.Enabled = false;
	
						myHDSTRG.btnNCBef.Enabled = false;
						myHDSTRG.btnHilfe.Enabled = false;
						// Update repaints the form before the mouse is clipped to it.
						myHDSTRG.Update();
	
						myHDSTRG.ClipMouse();
					}
				}
			}
		}


		/// <summary>
		/// Each call creates and shows a new non-modal, topmost frmF8_erw; an existing window is
		/// not reused.
		/// </summary>
		private void ShowDigitalInputs()
		{
			frmF8_erw f8Handsteuerung = new frmF8_erw();
			f8Handsteuerung.TopMost = true;
			f8Handsteuerung.Show();
		}

	}
}
