/*
 * Drives the manual-control form myHDSTRG from the shared machine state in DAT.A: it enables or
 * disables the form's controls per operating mode, shows feed and speed, loads start-up defaults,
 * and handles emergency-stop and other events from OutCOM, MoveKosy and NcDI. ButtonsAn,
 * ButtonsAus, ShowSpeed and the RelaisAnAus event handler marshal onto the form's thread through
 * Invoke, while ShowVorschub, ShowError and ActivateHandsteuerung use the form directly. Both
 * emergency-stop paths save relay and voltage state, zero speeds and outputs, then refresh the
 * display through ShowSpeed, ShowVorschub(0) and ButtonsAn(1). The NcDI wait handlers report
 * through the class-level ErrorCode field, which ChangeTool_orig reads.
 */
using KOSY_MOVE;
using KOSY_UTILS;
using OUTM;
using INTERPRETER;

using System;

using System.Threading;
using System.Media;


using System.Windows.Forms;



namespace nccad
{
	public partial class HSF
	{
		#region "ButtonsAn"

		/// <summary>
		/// Enables the manual-control widgets for operating mode Art (1 automatic, 2 single block,
		/// 3 hand program, per the branch comments below); any other value enables only the
		/// controls common to all modes. Which controls are touched also depends on DAT.A: lathe or
		/// mill, OEM minor numbers 3, 31 and 33, the hand-wheel option and the spindle state.
		/// </summary>
		public void ButtonsAn(int Art)
		{
			// Invoke blocks until the UI thread has run this same method with the same Art, so the
			// caller can come from any thread and sees the controls enabled on return; only the
			// else branch touches controls.
			if (this.myHDSTRG.InvokeRequired) {
				ButtonsAnCallback d = new ButtonsAnCallback(ButtonsAn);
				myHDSTRG.Invoke(d, new object[] { Art });
			} else {
				myHDSTRG.cboAUSGABECAchse.Enabled = true;
				myHDSTRG.rbtnAUSGABECAchseLeft.Enabled = true;
				myHDSTRG.rbtnAUSGABECAchseRight.Enabled = true;
				myHDSTRG.TBO_SpindleRPM.Enabled = true;
				// The spindle position entry is shown and enabled only when IndexBAE is 0 or 1 and
				// the main spindle is on; otherwise its visibility and state are left as they
				// were.
				if ((DAT.A.IndexBAE == 0) | (DAT.A.IndexBAE == 1)) {
					if (DAT.A.MainSpindleState) {
						myHDSTRG.TBO_SpindlePos.Visible = true;
						myHDSTRG.LAB_Position.Enabled = true;
						myHDSTRG.TBO_SpindlePos.Enabled = true;
					}
				}
				myHDSTRG.TBO_AntastDurchmesser.Enabled = true;
				myHDSTRG.TBO_Rueckzug.Enabled = true;
				myHDSTRG.TBO_Voltage0.Enabled = true;
				// The hand-wheel checkbox follows CheckHandrad both ways, so it can end up
				// disabled here even though the rest of this method only enables.
				if (DAT.A.CheckHandrad) {
					myHDSTRG.CBO_Handrad.Enabled = true;
				} else {
					myHDSTRG.CBO_Handrad.Enabled = false;
				}
				// For OEM minor numbers 3, 31 and 33 the C-axis jog buttons are left untouched;
				// for every other value they are enabled.
				if (DAT.A.OEMminNccad != 3 & DAT.A.OEMminNccad != 31 & DAT.A.OEMminNccad != 33) {
					myHDSTRG.btnAUSGABECMinus.Enabled = true;
					myHDSTRG.btnAUSGABECPlus.Enabled = true;
				}
				myHDSTRG.btnAntastXMinus.Enabled = true;
				myHDSTRG.btnAntastXPlus.Enabled = true;
				myHDSTRG.btnAntastYMinus.Enabled = true;
				myHDSTRG.btnAntastYPlus.Enabled = true;
				myHDSTRG.btnAntastZMinus.Enabled = true;
				// Lathe setups get the three turning step widths; all others get the four milling
				// step widths plus the probing-choice and retract buttons.
				if (DAT.A.IsDrehBank) {
					myHDSTRG.RBU_SchrittWeite_kurz_Drehen.Enabled = true;
					myHDSTRG.RBU_SchrittWeite_mittel_Drehen.Enabled = true;
					myHDSTRG.RBU_SchrittWeite_lang_Drehen.Enabled = true;
				} else {
					myHDSTRG.btnAUSGABEAntastWahl.Enabled = true;
					myHDSTRG.btnAUSGABERueckZug.Enabled = true;
					myHDSTRG.RBU_SchrittWeite_sehrkurz.Enabled = true;
					myHDSTRG.RBU_SchrittWeite_kurz.Enabled = true;
					myHDSTRG.RBU_SchrittWeite_mittel.Enabled = true;
					myHDSTRG.RBU_SchrittWeite_lang.Enabled = true;
				}
				myHDSTRG.btnWNPminus.Enabled = true;
				myHDSTRG.btnWNPplus.Enabled = true;
				if (DAT.A.OEMminNccad != 3 & DAT.A.OEMminNccad != 31 & DAT.A.OEMminNccad != 33) {
					myHDSTRG.btnStromlosHPCAchse.Enabled = true;
				}
				// With OEM major 1 and minor 3, 31 or 33 only relay combos 2, 3 and 5 are enabled;
				// every other combination enables indices 0 to 7, so cboRelais must hold at least
				// eight entries.
				if (DAT.A.OEMmajNccad == 1 & (DAT.A.OEMminNccad == 3 | DAT.A.OEMminNccad == 31 | DAT.A.OEMminNccad == 33)) {
					frmHandsteuerung.cboRelais[2].Enabled = true;
					frmHandsteuerung.cboRelais[3].Enabled = true;
					frmHandsteuerung.cboRelais[5].Enabled = true;
				} else {
					for (short i = 0; i <= 7; i++) {
						frmHandsteuerung.cboRelais[i].Enabled = true;
					}
				}
				//im Automatikbetrieb oder Einzelsatzbetrieb wird BAE noch negiert. Alle Aktionen starten ungewollt den Stop!
				myHDSTRG.btnAUSGABEMNP.Enabled = true;
				myHDSTRG.btnNullpunkttabelle.Enabled = true;
				myHDSTRG.btnAusgabeDirektDelete.Enabled = true;
				myHDSTRG.btnAUSGABEWNP.Enabled = true;
				myHDSTRG.btnAUSGABETeach.Enabled = true;
				myHDSTRG.btnAUSGABE_Start.Enabled = true;
				myHDSTRG.btnAUSGABEAusspann.Enabled = true;
				myHDSTRG.COB_Direkteingabe.Enabled = true;
				myHDSTRG.btnAusgabeDirektOK.Enabled = true;
				myHDSTRG.btnAUSGABE3.Enabled = true;
				myHDSTRG.btnToolMeasure.Enabled = true;
				myHDSTRG.btnAUSGABEStop.Enabled = true;
				myHDSTRG.btnAUSGABEStopDrehen.Enabled = true;
				// Art 1 adds only the end button; Art 2 and 3 add the jog buttons for the machine
				// type plus the U-axis buttons, and Art 3 also the end button. The stop buttons
				// set again inside these branches were already enabled above.
				if (Art == 1) {
					//AUTOMATIK-Betrieb
					myHDSTRG.btnAUSGABEEnde.Enabled = true;
				} else if (Art == 2) {
					//EINZELSATZ-Betrieb
					if (DAT.A.IsDrehBank) {
						myHDSTRG.btnAUSGABEStopDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEZPlusDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEZMinusDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEXMinusDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEXPlusDrehen.Enabled = true;
					} else {
						myHDSTRG.btnAUSGABEStop.Enabled = true;
						myHDSTRG.btnAUSGABEYMinus.Enabled = true;
						myHDSTRG.btnAUSGABEYPlus.Enabled = true;
						myHDSTRG.btnAUSGABEZPlus.Enabled = true;
						myHDSTRG.btnAUSGABEZMinus.Enabled = true;
						myHDSTRG.btnAUSGABEXMinus.Enabled = true;
						myHDSTRG.btnAUSGABEXPlus.Enabled = true;
					}
					myHDSTRG.btnAUSGABEUPlus.Enabled = true;
					myHDSTRG.btnAUSGABEUMinus.Enabled = true;
				} else if (Art == 3) {
					//HANDPROGRAMM-Betrieb
					if (DAT.A.IsDrehBank) {
						myHDSTRG.btnAUSGABEStopDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEZPlusDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEZMinusDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEXMinusDrehen.Enabled = true;
						myHDSTRG.btnAUSGABEXPlusDrehen.Enabled = true;
					} else {
						myHDSTRG.btnAUSGABEStop.Enabled = true;
						myHDSTRG.btnAUSGABEYMinus.Enabled = true;
						myHDSTRG.btnAUSGABEYPlus.Enabled = true;
						myHDSTRG.btnAUSGABEZPlus.Enabled = true;
						myHDSTRG.btnAUSGABEZMinus.Enabled = true;
						myHDSTRG.btnAUSGABEXMinus.Enabled = true;
						myHDSTRG.btnAUSGABEXPlus.Enabled = true;
					}
					myHDSTRG.btnAUSGABEEnde.Enabled = true;
					myHDSTRG.btnAUSGABEUPlus.Enabled = true;
					myHDSTRG.btnAUSGABEUMinus.Enabled = true;
				}

				//Cursor in COB_Direkteingabe setzen, falls möglich, da Tastatursteuerung version>=  4.258 nur aktiv ist, wenn
				// Fokus in Textbox ist
				if (myHDSTRG.COB_Direkteingabe.Visible & myHDSTRG.COB_Direkteingabe.Enabled) {
					myHDSTRG.COB_Direkteingabe.Focus();
				}
			}
		}

		#endregion "ButtonsAn"

		#region "ButtonsAus"

		/// <summary>
		/// Counterpart to ButtonsAn that disables the manual-control widgets for mode Art, reusing
		/// the ButtonsAnCallback delegate type since both methods take one int. Here the relay loop
		/// disables all eight combos whatever the OEM numbers, and the spindle-position box is
		/// disabled without changing its visibility.
		/// </summary>
		public void ButtonsAus(int Art)
		{
			if (this.myHDSTRG.InvokeRequired) {
				ButtonsAnCallback d = new ButtonsAnCallback(ButtonsAus);
				myHDSTRG.Invoke(d, new object[] { Art });
			} else {
				myHDSTRG.cboAUSGABECAchse.Enabled = false;
				myHDSTRG.rbtnAUSGABECAchseLeft.Enabled = false;
				myHDSTRG.rbtnAUSGABECAchseRight.Enabled = false;
				myHDSTRG.TBO_SpindlePos.Enabled = false;
				myHDSTRG.TBO_SpindleRPM.Enabled = false;
				myHDSTRG.TBO_AntastDurchmesser.Enabled = false;
				myHDSTRG.TBO_Voltage0.Enabled = false;
				myHDSTRG.TBO_Voltage1.Enabled = false;
				myHDSTRG.CBO_Handrad.Enabled = false;
				myHDSTRG.btnAUSGABECMinus.Enabled = false;
				myHDSTRG.btnAUSGABECPlus.Enabled = false;
				myHDSTRG.btnAntastXMinus.Enabled = false;
				myHDSTRG.btnAntastXPlus.Enabled = false;
				myHDSTRG.btnAntastYMinus.Enabled = false;
				myHDSTRG.btnAntastYPlus.Enabled = false;
				myHDSTRG.btnAntastZMinus.Enabled = false;
				if (DAT.A.IsDrehBank) {
					myHDSTRG.RBU_SchrittWeite_kurz_Drehen.Enabled = false;
					myHDSTRG.RBU_SchrittWeite_mittel_Drehen.Enabled = false;
					myHDSTRG.RBU_SchrittWeite_lang_Drehen.Enabled = false;
				} else {
					myHDSTRG.TBO_Rueckzug.Enabled = false;
					myHDSTRG.btnAUSGABEAntastWahl.Enabled = false;
					myHDSTRG.btnAUSGABERueckZug.Enabled = false;
					myHDSTRG.RBU_SchrittWeite_sehrkurz.Enabled = false;
					myHDSTRG.RBU_SchrittWeite_kurz.Enabled = false;
					myHDSTRG.RBU_SchrittWeite_mittel.Enabled = false;
					myHDSTRG.RBU_SchrittWeite_lang.Enabled = false;
				}
				myHDSTRG.btnWNPminus.Enabled = false;
				myHDSTRG.btnWNPplus.Enabled = false;
				if (DAT.A.OEMminNccad != 3 & DAT.A.OEMminNccad != 31 & DAT.A.OEMminNccad != 33) {
					myHDSTRG.btnStromlosHPCAchse.Enabled = false;
				}
				for (short i = 0; i <= 7; i++) {
					frmHandsteuerung.cboRelais[i].Enabled = false;
				}
				//im Automatikbetrieb oder Einzelsatzbetrieb wird BAE noch negiert. Alle Aktionen starten ungewollt den Stop!
				myHDSTRG.btnAUSGABEMNP.Enabled = false;
				myHDSTRG.btnNullpunkttabelle.Enabled = false;
				myHDSTRG.btnAusgabeDirektDelete.Enabled = false;
				myHDSTRG.btnAUSGABEWNP.Enabled = false;
				myHDSTRG.btnAUSGABETeach.Enabled = false;
				myHDSTRG.btnAUSGABE_Start.Enabled = false;
				myHDSTRG.btnAUSGABEAusspann.Enabled = false;
				myHDSTRG.COB_Direkteingabe.Enabled = false;
				myHDSTRG.btnAusgabeDirektOK.Enabled = false;
				myHDSTRG.btnAUSGABE3.Enabled = false;
				myHDSTRG.btnToolMeasure.Enabled = false;
				myHDSTRG.btnAUSGABEStop.Enabled = false;
				myHDSTRG.btnAUSGABEStopDrehen.Enabled = false;

				// In single-block mode (Art 2) the end button is set enabled while the jog and U
				// buttons are disabled; in Art 1 and 3 it is disabled. Art values other than 1 to
				// 3 leave the mode-specific buttons as they were.
				if (Art == 1) {
					//AUTOMATIK-Betrieb
					myHDSTRG.btnAUSGABEEnde.Enabled = false;
				} else if (Art == 2) {
					//EINZELSATZ-Betrieb
					if (DAT.A.IsDrehBank) {
						myHDSTRG.btnAUSGABEStopDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEZPlusDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEZMinusDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEXMinusDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEXPlusDrehen.Enabled = false;
					} else {
						myHDSTRG.btnAUSGABEStop.Enabled = false;
						myHDSTRG.btnAUSGABEYMinus.Enabled = false;
						myHDSTRG.btnAUSGABEYPlus.Enabled = false;
						myHDSTRG.btnAUSGABEZPlus.Enabled = false;
						myHDSTRG.btnAUSGABEZMinus.Enabled = false;
						myHDSTRG.btnAUSGABEXMinus.Enabled = false;
						myHDSTRG.btnAUSGABEXPlus.Enabled = false;
					}
					myHDSTRG.btnAUSGABEEnde.Enabled = true;
					myHDSTRG.btnAUSGABEUPlus.Enabled = false;
					myHDSTRG.btnAUSGABEUMinus.Enabled = false;
				} else if (Art == 3) {
					//HANDPROGRAMM-Betrieb
					if (DAT.A.IsDrehBank) {
						myHDSTRG.btnAUSGABEZPlusDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEZMinusDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEXMinusDrehen.Enabled = false;
						myHDSTRG.btnAUSGABEXPlusDrehen.Enabled = false;
					} else {
						myHDSTRG.btnAUSGABEYMinus.Enabled = false;
						myHDSTRG.btnAUSGABEYPlus.Enabled = false;
						myHDSTRG.btnAUSGABEZPlus.Enabled = false;
						myHDSTRG.btnAUSGABEZMinus.Enabled = false;
						myHDSTRG.btnAUSGABEXMinus.Enabled = false;
						myHDSTRG.btnAUSGABEXPlus.Enabled = false;
					}
					myHDSTRG.btnAUSGABEUPlus.Enabled = false;
					myHDSTRG.btnAUSGABEUMinus.Enabled = false;
					myHDSTRG.btnAUSGABEEnde.Enabled = false;
				}
			}
		}

		#endregion

		#region "Anzeigen"

		/// <summary>
		/// Writes the feed to the direct-input labels without marshalling, so it has to run on the
		/// UI thread. The arithmetic is integer: 50 shows 500 and 50*6/10 = 30, while 7 shows 70
		/// and 42/10 = 4, the fraction being dropped before formatting.
		/// </summary>
		public void ShowVorschub(int intVorschub)
		{
			//Anzeige Direkteingabe
			myHDSTRG.lblVorschubAktiv.Text = StringUtils.DoubleInString2(intVorschub * 10);
			//Entspricht 100%
			myHDSTRG.lblVorschubAktivmmin.Text = StringUtils.DoubleInString2(intVorschub * 6 / 10);
			//übliche Einheit mm/min
		}
		/// <summary>
		/// Float overload of the same display; the mm/min value keeps its fraction, so 7 shows 70
		/// and 4.2. A call with an int literal, such as ShowVorschub(0), picks the int overload.
		/// </summary>
		public void ShowVorschub(float Vorschub)
		{
			//Anzeige Direkteingabe
			myHDSTRG.lblVorschubAktiv.Text = StringUtils.DoubleInString2(Vorschub * 10);
			//Entspricht 100%
			myHDSTRG.lblVorschubAktivmmin.Text = StringUtils.DoubleInString2(Vorschub * 6 / 10);
			//übliche Einheit mm/min
		}

		/// <summary>
		/// Shows DAT.A.LowSpeed and its mm/min equivalent LowSpeed*6/1000, marshalling to the UI
		/// thread first. Bit 64 of ControlProps picks the branch: when it is clear both values are
		/// floored at 1, so LowSpeed 5 shows 5 and 1 instead of 0.03; when it is set the raw values
		/// 5 and 0.03 are shown.
		/// </summary>
		public void ShowSpeed()
		{
			// Prüfen, ob der Aufruf aus einem anderen Thread kommt:
			if (this.myHDSTRG.InvokeRequired) {
				ShowSpeedCallback d = new ShowSpeedCallback(ShowSpeed);
				myHDSTRG.Invoke(d, new object[] { });
			} else {
				if ((DAT.COMD.ControlProps & 64) == 0) {
					//KEIN IBS
					myHDSTRG.lblFaktiv.Text = StringUtils.DoubleInString2(Math.Max(1.0, DAT.A.LowSpeed));
					myHDSTRG.lblFaktivmmin.Text = StringUtils.DoubleInString2(Math.Max(1.0, DAT.A.LowSpeed * 6.0 / 1000.0));
				} else {
					//IBS
					myHDSTRG.lblFaktiv.Text = StringUtils.DoubleInString2(DAT.A.LowSpeed);
					myHDSTRG.lblFaktivmmin.Text = StringUtils.DoubleInString2(DAT.A.LowSpeed * 6.0 / 1000.0);
				}
			}
		}
		#endregion

		#region "LoadKosyDefaults"
		/// <summary>
		/// Resets DAT.A to its start-up state: hand ramp table, speeds, direction and voltage,
		/// relay flags, output words, run flags and the spindle's current and last state. InitFlags
		/// is called midway, so it sees LowSpeed already at 5 and copies the current actual
		/// positions into the Old fields.
		/// </summary>
		public void LoadKosyDefaults()
		{
			DAT.A.HandRampe[0] = 0;
			DAT.A.HandRampe[1] = 2;
			DAT.A.HandRampe[2] = 4;
			DAT.A.HandRampe[3] = 16;
			DAT.A.HandRampe[4] = 64;
			DAT.A.HandRampe[5] = 125;
			// When bit 16384 of ControlProps is set, the fixed ramp 0, 2, 4, 16, 64, 125 above is
			// replaced by one scaled from KosyRampeStart.
			if ((DAT.COMD.ControlProps & 16384) == 16384)
				SetzeHandRampe(DAT.A.KosyRampeStart);
			DAT.A.HighSpeed = 500;
			DAT.A.HRStufe = 0;
			DAT.A.intHauptschleifeAn = true;
			DAT.A.intKosyPerBefehl = false;
			DAT.A.intNothalt = false;
			DAT.A.intRichtung = 0;
			DAT.A.intSpannung = 0;
			DAT.A.LowSpeed = 5;
			DAT.A.DrehSpeedU = 5;
			DAT.A.LastDrehSpeedU = 0;
			DAT.A.ToolTeachin = false;
			DAT.A.LetzterBefehl = "";
			DAT.A.nichtjetzt = 0;
			InitFlags();
			DAT.A.Quit = false;
			//Ausgangsrelais init.
			DAT.A.RelaisF[0] = false;
			DAT.A.RelaisF[1] = false;
			DAT.A.RelaisF[2] = false;
			//Magnetringschieber
			DAT.A.RelaisF[3] = false;
			//Vakuum
			DAT.A.RelaisF[4] = false;
			//Wirbelstromgeber
			DAT.A.RelaisF[5] = false;
			//Lüfter
			DAT.A.RelaisF[6] = false;
			//Schwingbandpusher
			DAT.A.RelaisF[7] = false;
			//GG Lager reinigung
			//Ausgangsworte init.
			DAT.A.RelaisWort = 255;
			// The output words start at 255, all eight low bits set, the same value both
			// emergency-stop handlers write back.
			DAT.A.DoutWort = 255;
			DAT.A.DoutWortAchsen = 255;
			DAT.A.Relais7Status = 0;
			//Flags init.
			DAT.A.RunFlag = 0;
			//  0-> HANST
			// 18-> HANDBETRIEB (Schlüssel)
			//100-> LAUFENDES PROGRAMM
			//200-> PROGRAMM PAUSE (Start)
			DAT.A.StopFlag = false;
			DAT.A.SchleifeFlag = true;
			DAT.A.SchrittFaktor = 100;
			DAT.A.Steigung = 1;
			// Standard = 1
			DAT.A.MainSpindleMinRPM = 21;
			//Minimale RPM-Zahl beim READ aus CPD, limitiert bei 21 hier zum Start
			DAT.A.MainSpindleStartStopRPM = 55;
			//kleiner als dieser Wert gilt als Start/Stop ansonsten muss Spindel mit RHT Geschwindigkeit fahren
			//Letzter Stand
			DAT.A.MainSpindleState = false;
			DAT.A.MainSpindleRPM = 0;
			DAT.A.MainSpindlePos = 0;
			DAT.A.MainSpindleDir = 0;
			DAT.A.MainSpindleLastState = false;
			DAT.A.MainSpindleLastRPM = 0;
			DAT.A.MainSpindleLastDir = 0;
		}
		/// <summary>
		/// Builds the six-step hand ramp from StartStopp. Step 5 is StartStopp itself. Steps 4 down
		/// to 1 are StartStopp divided by 2, 4, 8 and 16 with integer division, with floors of 4,
		/// 3, 2 and 1. Step 0 is 0. For example, 100 gives 0, 6, 12, 25, 50, 100 and 10 gives 0, 1,
		/// 2, 3, 5, 10.
		/// </summary>
		private void SetzeHandRampe(int StartStopp)
		{
			int maxNochUebrig = 0;
			DAT.A.HandRampe[5] = StartStopp;
			maxNochUebrig = StartStopp / 2;
			if (maxNochUebrig > 4) {
				DAT.A.HandRampe[4] = maxNochUebrig;
			} else {
				DAT.A.HandRampe[4] = 4;
			}
			maxNochUebrig = StartStopp / 4;
			if (maxNochUebrig > 3) {
				DAT.A.HandRampe[3] = maxNochUebrig;
			} else {
				DAT.A.HandRampe[3] = 3;
			}
			maxNochUebrig = StartStopp / 8;
			if (maxNochUebrig > 2) {
				DAT.A.HandRampe[2] = maxNochUebrig;
			} else {
				DAT.A.HandRampe[2] = 2;
			}
			maxNochUebrig = StartStopp / 16;
			if (maxNochUebrig > 1) {
				DAT.A.HandRampe[1] = maxNochUebrig;
			} else {
				DAT.A.HandRampe[1] = 1;
			}
			DAT.A.HandRampe[0] = 0;
			// falls der Start zu klein gewählt wurde
			for (int i = 5; i > 0; i += -1) {
				DAT.A.HandRampe[i] = Math.Min(DAT.A.HandRampe[i], StartStopp);
			}
		}
		#endregion

		#region "InitFlags"
		/// <summary>
		/// Resets the processing flags to their normal values and overrides LowSpeed with 5. It
		/// copies each actual position PosIst into the matching Old field for all nine axes, so Old
		/// and actual positions are equal afterwards.
		/// </summary>
		public void InitFlags()
		{
			//BEARBEITUNGSFLAGS
			DAT.A.MassMerk = 0;
			//Winkelrechte mit Z-Ach. 0=normal,kopierfrasen    4=teachen,setzen
			//5:=Erzwingen auf Kreise
			//7:=Teachen Kreise 1.Punkt
			DAT.A.TeachMass = 0;
			//XYefZ-Achsen% z. Nullachse   0=keine  1=x  2=y  3=z
			//4=fü xyefz-Masse Nullpunkt
			//10=Nullpunkt in allen Koordinaten unabhängig von Winkeln
			DAT.A.MitZAchse = true;
			DAT.A.TeachFlag = false;
			DAT.A.LowSpeed = 5;
			//Standardwert überschreiben
			DAT.A.Zyklus = 0;
			DAT.A.OldX = DAT.A.PosIstX;
			DAT.A.OldY = DAT.A.PosIstY;
			DAT.A.OldZ = DAT.A.PosIstZ;
			DAT.A.OldU = DAT.A.PosIstU;
			DAT.A.OldA = DAT.A.PosIstA;
			DAT.A.OldB = DAT.A.PosIstB;
			DAT.A.OldC = DAT.A.PosIstC;
			DAT.A.OldV = DAT.A.PosIstV;
			DAT.A.OldW = DAT.A.PosIstW;
		}
		#endregion

		#region "AbgleichAchsfaktoren"
		/// <summary>
		/// Derives the scaled _100 factors from the axis factors; for X, a factor of 2.5 becomes
		/// 250. These fields are copies and do not follow later changes to the base factors until
		/// this runs again.
		/// </summary>
		public void AbgleichAchsfaktoren_verlegtNachMiscUtils()
		{
			DAT.A.AchsFaktorA_100 = DAT.A.AchsFaktorA * 100;
			DAT.A.AchsFaktorB_100 = DAT.A.AchsFaktorB * 100;
			DAT.A.AchsFaktorC_100 = DAT.A.AchsFaktorC / 100;
			DAT.A.AchsFaktorU_100 = DAT.A.AchsFaktorU * 100;
			DAT.A.AchsFaktorV_100 = DAT.A.AchsFaktorV * 100;
			DAT.A.AchsFaktorW_100 = DAT.A.AchsFaktorW * 100;
			DAT.A.AchsFaktorX_100 = DAT.A.AchsFaktorX * 100;
			DAT.A.AchsFaktorY_100 = DAT.A.AchsFaktorY * 100;
			DAT.A.AchsFaktorZ_100 = DAT.A.AchsFaktorZ * 100;
		}
		#endregion



		#region "Ereignisse"

		#region "Nothalt"
		//OutCOM
		public void Nothalt(object sender, OutCOM_NothaltEventArgs e)
		{
			// Event adapter; the arguments are ignored and the shared parameterless handler does
			// all the work, as in the three adapters below.
			Nothalt();
		}
		//Klasse OutCOM wertet Welle99 aus
		public void NothaltError(object sender, OutCOM_NothaltErrorEventArgs e)
		{
			NothaltError();
		}
		//Kosy move
		public void Nothalt(object sender, MoveKosy_NothaltEventArgs e)
		{
			Nothalt();
		}
		//Klasse Move_Kosy wertet Code 97 aus
		public void NothaltError(object sender, MoveKosy_NothaltErrorEventArgs e)
		{
			NothaltError();
		}
		/// <summary>
		/// Acts only while something is moving or the spindle is on and the loop flag SchleifeFlag
		/// is set. Moving or spindle on here means a direction is set, a Kosy command is active,
		/// the U axis is turning, or the spindle's current or last state is on; otherwise nothing
		/// changes. While it runs nichtjetzt is 1, and it is set back to 0 at the end.
		/// </summary>
		public void Nothalt()
		{
			//Direkte Rückmeldung von Ausgangsbaugruppe
			//erfolgt in Listen-Abschnitt
			//(Dispatch-Callback-Procedure)
			//mehr als 1 Event kann nicht gleichzeitig abgearbeitet werden
			int ErrorCode = 0;

			if (DAT.A.intRichtung != 0 | DAT.A.intKosyPerBefehl | DAT.A.DrehFlagU | DAT.A.MainSpindleLastState | DAT.A.MainSpindleState) {
				if (DAT.A.SchleifeFlag) {
					DAT.A.nichtjetzt = 1;
					myKBU.ClearKeys();
					DAT.A.DrehFlagU = false;
					// Sends ESC through HandleStepError; if that reports code 35, the output
					// buffer is cleared and ESC sent once more, and the second result is not
					// checked.
					myOutCOM.HandleStepError(ASCII_ESC, ref ErrorCode);
					if (ErrorCode == 35)
                    {
						myOutCOM.ClearBuf();
						myOutCOM.HandleStepError(ASCII_ESC, ref ErrorCode);
					}
					// The relay word and the set voltage are saved before being overwritten below,
					// so RWSave and SUSave hold the values from before the stop.
					DAT.A.RWSave = DAT.A.RelaisWort;
					//Stand RELAIS-Ausgang sichern
					DAT.A.SUSave = DAT.A.SollSpannung;
					//Stand Spannung sichern
					//Sollspannung löschen
					DAT.A.SollSpannung = 0;
					DAT.A.intSpannung = 0;
					// SollSpannung is already 0 at this point, so both display strings become the
					// text of 0.
					DAT.A.AnzSpannung = Convert.ToString(DAT.A.SollSpannung * 25 / 255);
					DAT.A.AnzSpannungK = Convert.ToString(DAT.A.SollSpannung * 25 / 255);
					// The speed is saved on every call here, whereas NothaltError keeps the
					// earlier saved value when LowSpeed is already 5.
					DAT.A.LowSpeedBeforeNothalt = DAT.A.LowSpeed;
					DAT.A.LowSpeed = 5;
					// 5 ist Minimum
					//jetzt auch auf Mindestwerte setzen
					DAT.A.SpeedMode = 0;
					// 0: stop, 1: CLW, 2: CCLW
					DAT.A.DrehSpeedU = 5;
					DAT.A.LastDrehSpeedU = 0;
					//Setze HaSt und Schleife ab
					DAT.A.StopFlag = true;
					DAT.A.RunFlag = 0;
					DAT.A.intKosyPerBefehl = false;
					//im Kosy-Fahrwinkel-Modus wurde aber auch am Anfang Schlossrichtung gewählt
					//wenn mit Handrad gefahren wurde. Bei Nothalt ist der Schalter aus.
					//Beim abstellen dieses DIRECT-Flags steht der Schalter aber noch in Handradposition
					//und der Servotimer setzt den Achsservo wieder auf Kosy.
					DAT.A.intRichtung = 0;
					//Setze HaSt Maschine-Zeichenausgabe
					DAT.A.HRStufe = 0;
					//Setze alle Relais auf 1
					DAT.A.RelaisWort = 255;
					//Setze alle Achsausgänge auf 1
					DAT.A.DoutWort = 255;
					//Setze alle Achsausgänge auf 1
					DAT.A.DoutWortAchsen = 255;
					DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
					//alle  übrigen Relais-Flags
					DAT.A.Relais7Status = 0;
					// Clears only the DOSE_AN and DOSE_DO bits and keeps any other dosing flags.
					DAT.A.DosierFlag &= ~(Measure.MeasFlg.DOSE_AN | Measure.MeasFlg.DOSE_DO);
					DAT.A.DosierenEin = 0;
					//keine Sperren mehr in NIB, das ist Services überlassen, die über BUS Eintastung versorgt werden
					DAT.A.intNothalt = false;

					// The display refresh runs after the state reset, so ShowSpeed shows the new
					// LowSpeed of 5 and ButtonsAn(1) re-enables the automatic-mode controls.
					// ShowSpeed and ButtonsAn marshal to the UI thread themselves; ShowVorschub
					// does not.
					ShowSpeed();
					ShowVorschub(0);
					ButtonsAn(1);
					MeldungAus();
					RelaisAlleAus();
					CAchseAus();
					myOutCOM.delay(1);
					// The spindle fields are reset after CAchseAus and the one-unit delay;
					// MainSpindleDir and MainSpindleLastDir keep their values.
					DAT.A.MainSpindleState = false;
					DAT.A.MainSpindleLastState = false;
					DAT.A.MainSpindleRPM = 0;
					DAT.A.MainSpindlePos = 0;
					DAT.A.MainSpindleLastRPM = 0;
					//also werden alle main Spindle Flags vor dem nächsten An-Schalten gelöscht

					DAT.A.ServoIstAus = 1;
					DAT.A.ServoAusUAchse = 1;

					DAT.A.nichtjetzt = 0;
				}
			}
		}

		/// <summary>
		/// Same reset as Nothalt but without the moving-or-spindle and SchleifeFlag checks, so it
		/// always runs. It also unchecks the hand-wheel box and sends ESC once without looking at
		/// the returned code. It skips the delay and leaves the spindle fields as they are.
		/// </summary>
		public void NothaltError()
		{
			int ErrorCode = 0;
			//Direkte Rückmeldung von Ausgangsbaugruppe
			//erfolgt in Listen-Abschnitt
			//(Dispatch-Callback-Procedure)
			DAT.A.nichtjetzt = 1;
			//mehr als 1 Event kann nicht gleichzeitig abgearbeitet werden
			myKBU.ClearKeys();
			DAT.A.DrehFlagU = false;
			if (myHDSTRG.CBO_Handrad.Checked) {
				myHDSTRG.CBO_Handrad.Checked = false;
			}

			myOutCOM.HandleStepError(ASCII_ESC, ref ErrorCode);
			//Stand RELAIS-Ausgang sichern
			DAT.A.RWSave = DAT.A.RelaisWort;
			//Stand Spannung sichern
			DAT.A.SUSave = DAT.A.SollSpannung;
			//Sollspannung löschen
			DAT.A.SollSpannung = 0;
			DAT.A.intSpannung = 0;
			//jetzt auch auf Mindestwerte setzen
			if (DAT.A.LowSpeed != 5) {
				DAT.A.LowSpeedBeforeNothalt = DAT.A.LowSpeed;
			}
			DAT.A.LowSpeed = 5;
			// 5 ist Minimum
			DAT.A.SpeedMode = 0;
			// 0: stop, 1: CLW, 2: CCLW
			DAT.A.DrehSpeedU = 5;
			DAT.A.LastDrehSpeedU = 0;
			//Setze HaSt und Schleife ab
			DAT.A.StopFlag = true;
			DAT.A.RunFlag = 0;
			DAT.A.intKosyPerBefehl = false;
			//im Kosy-Fahrwinkel-Modus wurde aber auch am Anfang Schlossrichtung gewählt
			//wenn mit Handrad gefahren wurde. Bei Nothalt ist der Schalter aus.
			//Beim abstellen dieses DIRECT-Flags steht der Schalter aber noch in Handradposition
			//und der Servotimer setzt den Achsservo wieder auf Kosy.
			DAT.A.intRichtung = 0;
			//Setze HaSt Maschine-Zeichenausgabe
			DAT.A.HRStufe = 0;
			//Setze alle Relais auf 1
			DAT.A.RelaisWort = 255;
			//Setze alle Achsausgänge auf 1
			DAT.A.DoutWort = 255;
			//Setze alle Achsausgänge auf 1
			DAT.A.DoutWortAchsen = 255;
			DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
			//alle  übrigen Relais-Flags
			DAT.A.Relais7Status = 0;
			DAT.A.DosierFlag &= ~(Measure.MeasFlg.DOSE_AN | Measure.MeasFlg.DOSE_DO);
			DAT.A.DosierenEin = 0;
			//keine Sperren mehr in NIB, das ist Services überlassen, die über BUS Eintastung versorgt werden
			DAT.A.intNothalt = false;

			ShowSpeed();
			ShowVorschub(0);
			ButtonsAn(1);
			MeldungAus();
			RelaisAlleAus();
			CAchseAus();
			DAT.A.ServoIstAus = 1;
			DAT.A.ServoAusUAchse = 1;
			DAT.A.nichtjetzt = 0;
			// The buffer is cleared only when the master version is above major 47, or is major 47
			// with minor 15 or more: 47.15 and 48.0 clear it, while 47.14 does not.
			if (DAT.A.VerMajorMaster > 47 | (DAT.A.VerMajorMaster == 47 & DAT.A.VerMinorMaster >= 15))
				myOutCOM.ClearBuf();
		}
		#endregion

		#region "ActivateHandsteuerung"
		public void ActivateHandsteuerung(object sender, NcDI_ActivateEventArgs e)
		{
			myHDSTRG.Activate();
		}
		#endregion

		#region "ShowCurrentValues"
		//NcDI_Typ
		public void ShowCurrentValues(object sender, NcDI_ValueChangedEventArgs e)
		{
			// Each adapter passes only e.Sections on to the one ShowCurrentValues overload that
			// takes it, so the sender and the rest of the arguments are dropped.
			ShowCurrentValues(e.Sections);
		}
		//OutCOM_Typ
		public void ShowCurrentValues(object sender, OutCOM_ValueChangedEventArgs e)
		{
			ShowCurrentValues(e.Sections);
		}
		//MoveKosy_Typ
		public void ShowCurrentValues(object sender, MoveKosy_ValueChangedEventArgs e)
		{
			ShowCurrentValues(e.Sections);
		}
		#endregion

		#region "ShowError"
		/// <summary>
		/// Forwards only the error to the form's ShowError, with no thread check in this method.
		/// </summary>
		public void ShowError(object sender, MoveKosy_ShowErrorEventArgs e)
		{
			myHDSTRG.ShowError(e.Error);
		}

		public void ShowError(object sender, NcDI_ShowErrorEventArgs e)
		{
			myHDSTRG.ShowError(e.Error);
		}
		#endregion

		#region "RelaisAnAus"
		/// <summary>
		/// Marshals the whole event call, sender and arguments, onto the form's thread and
		/// re-enters; on that thread it switches the relay RelaisNr on or off through the
		/// two-argument overload.
		/// </summary>
		public void RelaisAnAus(object sender, OutCOM_RelaisAnAusEventArgs e)
		{
			if (this.myHDSTRG.InvokeRequired) {
				RelaisAnAusCallback d = new RelaisAnAusCallback(RelaisAnAus);
				myHDSTRG.Invoke(d, new object[] { sender, e });
			} else {
				RelaisAnAus(e.RelaisNr, e.AnAus);
			}
		}
		#endregion

		#region "RelaisAlleAus"
		//NcDI_Typ
		public void RelaisAlleAus(object sender, NcDI_RelaisAlleAusEventArgs e)
		{
			RelaisAlleAus();
		}
		//OutCOM_Typ
		public void RelaisAlleAus(object sender, OutCOM_RelaisAlleAusEventArgs e)
		{
			RelaisAlleAus();
		}
		#endregion

		#region "WaitReturn"
		public void WaitReturn(object sender, NcDI_WaitReturnEventArgs e)
		{
			// The result lands in the class-level ErrorCode field rather than going back to the
			// event source; the wait handlers below do the same, and ChangeTool_orig reads that
			// field.
			WaitReturn(out ErrorCode);
		}
		#endregion

		#region "WarteAufSchalter"
		public void WarteAufSchalter(object sender, NcDI_WaitForDINEventArgs e)
		{
			WarteAufSchalter(e.DIN, e.ON, out ErrorCode);
		}
		#endregion

		#region "WarteAufParameter"
		public void WarteAufParameter(object sender, NcDI_WaitForParameterEventArgs e)
		{
			WarteAufParameter(e.PARAMETERNUMMER, e.ZERO, out ErrorCode);
		}
		#endregion

		#region "WarteAufTemperature"
		public void WarteAufTemperature(object sender, NcDI_WaitForTemperatureEventArgs e)
		{
			WarteAufTemperature(e.HZKREISNUMMER, e.ZERO, out ErrorCode);
		}
		#endregion

		#region "WarteAufTemperature_Typ2"
		public void WarteAufTemperature_Typ2(object sender, NcDI_WaitForTemperature_Typ2EventArgs e)
		{
			WarteAufTemperature_Typ2(e.ZERO, out ErrorCode);
		}
		#endregion

		#region "CountDown"
		public void CountDown(object sender, NcDI_CountDownEventArgs e)
		{
			CountDown(e.CountDown);
		}
		#endregion

		#region "Werkzeugwechsel"
		/// <summary>
		/// Runs the tool change for the machine type. Mills use WerkzeugWechseln with the tool as
		/// given. Lathes call MoveKosy with the tool converted to int, taking the bar-feed variant
		/// when StangenVorschubAktiv is set. The out parameter ErrorCode hides the class field of
		/// the same name and starts at 0.
		/// </summary>
		public void ChangeTool(object sender, NcDI_ChangeToolEventArgs e, out int ErrorCode)
		{
			ErrorCode = 0;
			if (!DAT.A.IsDrehBank) {
				WerkzeugWechseln(e.Tool, out ErrorCode);
			} else {
				if (DAT.A.CustSet.StangenVorschubAktiv) {
					myMoveKosy.WerkzeugWechselnDrehbankStange(Convert.ToInt32(e.Tool), ref ErrorCode);
				} else {
					myMoveKosy.WerkzeugWechselnDrehbank(Convert.ToInt32(e.Tool), ref ErrorCode);
				}
			}
		}
		/// <summary>
		/// Uses the class-level ErrorCode field and does nothing when it is already non-zero, so an
		/// error left by an earlier wait handler skips the tool change.
		/// </summary>
		public void ChangeTool_orig(object sender, NcDI_ChangeToolEventArgs e)
		{
			if (ErrorCode == 0) {
				//Einstieg in Werkzeugwechsel
				if (!DAT.A.IsDrehBank) {
					WerkzeugWechseln(e.Tool, out ErrorCode);
				} else {
					if (DAT.A.CustSet.StangenVorschubAktiv) {
						myMoveKosy.WerkzeugWechselnDrehbankStange(Convert.ToInt32(e.Tool), ref ErrorCode);
					} else {
						myMoveKosy.WerkzeugWechselnDrehbank(Convert.ToInt32(e.Tool), ref ErrorCode);
					}
				}
			}
		}
		#endregion

		#endregion
    }
}
