/*
 * Event handlers for the manual-control form that turn mouse clicks, key presses and text edits
 * into machine actions, mostly by passing synthesized keys or NC blocks to frmMaster.myHSF and
 * frmMaster.myNcDI. Shared machine state lives in DAT.A: intRichtung, intKosyPerBefehl and
 * DrehFlagU tell whether motion is running, and intNothalt is a flag the handlers set for an
 * emergency stop. MousePreview decides which clicks stop running motion and which are let through
 * to the jog buttons. Most handlers end by clearing COB_Direkteingabe and giving it focus again
 * when it is visible and enabled, so keyboard input keeps landing in the direct-entry box. Dialog
 * handlers release the mouse clip before showing a window and restore it afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DEV_UTILS;
using INI_FILE_HANDLING;
using INTERPRETER;
using KOSY_MOVE;
using KOSY_UTILS;
using MAGL;
using MISC;
using OUTM;
using Sprache_nccad;
using STRUDAT;
using System.Linq;
using ResNccad;

namespace nccad
{
	public partial class frmHandsteuerung : System.Windows.Forms.Form
	{

		#region Events

		#region HandsteuerungLead

		/// <summary>
		/// Decides whether a mouse press should stop the machine. Motion counts as running when
		/// intRichtung is non-zero, intKosyPerBefehl is set or DrehFlagU is set. Depending on the
		/// mode, the stop either calls Nothalt() directly or only sets DAT.A.intNothalt.
		/// </summary>
		private void frmHandsteuerung_MousePreview(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.Control myControl = (Control)sender;
			// Reached only while something is moving or turning. The else branch further down
			// handles the state where none of the three conditions holds.
			if (!((DAT.A.intRichtung == 0) & (!DAT.A.intKosyPerBefehl) & (!DAT.A.DrehFlagU))) {
				// Command-driven motion: which presses stop it depends on TestFlag, RunFlag and
				// the wait flags.
				if (DAT.A.intKosyPerBefehl) {
					if (DAT.A.TestFlag != 0) {
						// While RunFlag is set, the F7 and F8 buttons are exempt, so they can
						// still act on the running program. Every other control stops motion on a
						// left click.
						if (DAT.A.RunFlag != 0) {
							if (!(myControl.Name == "BUT_KosyF7" | myControl.Name == "BUT_KosyF8")) {
								// Nothalt ist Handsteuerung
								if (e.Button == MouseButtons.Left) {
									// When a function key is awaited, the stop runs at once.
									// Otherwise it is only flagged in intNothalt.
									if (DAT.A.intWaitFunktKey != 0) {
										frmMaster.myHSF.Nothalt();
									} else {
										DAT.A.intNothalt = true;
									}
								}
							}
						} else {
							// With RunFlag clear, F5 through F8 are exempt instead of only F7 and
							// F8.
							if (!(myControl.Name == "BUT_KosyF5" | myControl.Name == "BUT_KosyF6" | myControl.Name == "BUT_KosyF7" | myControl.Name == "BUT_KosyF8")) {
								// Nothalt ist Handsteuerung
								if (e.Button == MouseButtons.Left) {
									if (DAT.A.intWaitFunktKey != 0) {
										frmMaster.myHSF.Nothalt();
									} else {
										DAT.A.intNothalt = true;
									}
								}
							}
						}
					} else if (DAT.A.intWaitReturn) {
						if (e.Button == MouseButtons.Left) {
							frmMaster.myHSF.Nothalt();
						}
					} else {
						// In plain command mode, any of the three main mouse buttons flags a stop,
						// not only the left one.
						if (e.Button == MouseButtons.Left) {
							DAT.A.intNothalt = true;
						} else if (e.Button == MouseButtons.Right) {
							DAT.A.intNothalt = true;
						} else if (e.Button == MouseButtons.Middle) {
							DAT.A.intNothalt = true;
						}  else { } //Wenn eine andere Taste
					}

				} else {
					// Manual jog motion: a left click stops motion unless it lands on one of the
					// fifteen stop or axis jog buttons. Those clicks are let through so the
					// button's own handler can act.
					if (myControl.Name != "btnAUSGABEStop") {
						if (myControl.Name != "btnAUSGABEAPlus") {
							if (myControl.Name != "btnAUSGABEAMinus") {
								if (myControl.Name != "btnAUSGABEBPlus") {
									if (myControl.Name != "btnAUSGABEBMinus") {
										if (myControl.Name != "btnAUSGABECPlus") {
											if (myControl.Name != "btnAUSGABECMinus") {
												if (myControl.Name != "btnAUSGABEUPlus") {
													if (myControl.Name != "btnAUSGABEUMinus") {
														if (myControl.Name != "btnAUSGABEXPlus") {
															if (myControl.Name != "btnAUSGABEXMinus") {
																if (myControl.Name != "btnAUSGABEYPlus") {
																	if (myControl.Name != "btnAUSGABEYMinus") {
																		if (myControl.Name != "btnAUSGABEZPlus") {
																			if (myControl.Name != "btnAUSGABEZMinus") {
																				if (e.Button == MouseButtons.Left) {
																					frmMaster.myHSF.Nothalt();
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// Middle and right clicks stop jog motion on every control, the jog buttons
					// included.
					if (e.Button == MouseButtons.Middle | e.Button == MouseButtons.Right) {
						frmMaster.myHSF.Nothalt();
					}
				}
			} else {
				// anscheinend nicht im Fahrmodus
				if (e.Button == MouseButtons.Left | e.Button == MouseButtons.Middle | e.Button == MouseButtons.Right) {
					// This branch runs only when intKosyPerBefehl is false, so a left, middle or
					// right press here calls Nothalt().
					if (!(DAT.A.intKosyPerBefehl)) {
						frmMaster.myHSF.Nothalt();
					} else {
						DAT.A.intNothalt = true;
					}
				} else if (DAT.A.LineMode != DAT.enumLineMode.linemode_off) {
					// A left click on the direct-entry combo leaves line mode, hides the box,
					// resets the click counter and re-enables the buttons with ButtonsAn(3).
					if (myControl.Name == "CBO_DirektEingabe" & (e.Button == MouseButtons.Left)) {
						this.COB_Direkteingabe.Visible = false;
						DAT.A.LineMode = DAT.enumLineMode.linemode_off;
						DAT.A.ClickCount = 0;
						frmMaster.myHSF.ButtonsAn((byte)3);
						if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
							this.COB_Direkteingabe.Focus();
						}
					}
				}

			}
		}


		private void pnlHandsteuerung_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void frmHandsteuerung_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// The jog buttons send the same key a keyboard user would press (Left, Right, Up, Down,
		/// PageUp, PageDown) through HandleEingabe. Mouse jogging therefore follows exactly the
		/// keyboard path.
		/// </summary>
		private void btnAUSGABEXMinus_Click(System.Object sender, System.EventArgs e)
		{
			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Left));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		private void btnAUSGABEXPlus_Click(System.Object sender, System.EventArgs e)
		{
			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Right));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		private void btnAUSGABEYPlus_Click(System.Object sender, System.EventArgs e)
		{
			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Up));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		private void btnAUSGABEYMinus_Click(System.Object sender, System.EventArgs e)
		{
			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Down));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		private void btnAUSGABEZPlus_Click(System.Object sender, System.EventArgs e)
		{
			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.PageUp));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		private void btnAUSGABEZMinus_Click(System.Object sender, System.EventArgs e)
		{
			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.PageDown));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		/// <summary>
		/// Steps to the next workpiece zero point and copies it into the reference position. First,
		/// it switches off any active relays or spindle rotation.
		/// </summary>
		private void btnWNPplus_Click(System.Object sender, System.EventArgs e)
		{
			int erg = 0;
			// Before changing reference points, step error 27 is reported and all relays are
			// switched off when the spindle turns or RelaisWort differs from 255. After that, the
			// relay and output words are set back to 255, the value this check treats as all off.
			if (DAT.A.DrehFlagU | DAT.A.RelaisWort != 255) {
				myOutCOM.HandleStepError(27, ref erg);
				frmMaster.myHSF.RelaisAlleAus();
				DAT.A.RelaisWort = 255;
				DAT.A.DoutWort = 255;
				DAT.A.DoutWortAchsen = 255;
				// Also resets the tool-change sequence to its start index and clears the relay 7
				// status.
				DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
				DAT.A.Relais7Status = 0;
			}

			// The zero point changes only at standstill outside command mode. Otherwise the
			// handler just refocuses the direct-entry box and returns.
			if (!((DAT.A.intRichtung == 0) & (!DAT.A.intKosyPerBefehl))) {
				if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
					this.COB_Direkteingabe.Focus();
				}
				return;
			}
			DAT.A.intAktRefPunkt += 1;
			// Wraps around: stepping past HSFPosHeightDefault starts again at point 1.
			if (DAT.A.intAktRefPunkt > HSFPosHeightDefault)
				DAT.A.intAktRefPunkt = 1;
			// Point 1 is used as an absolute position, while every other point is an offset added
			// to point 1. For example, RefListe[1].X = 100 and RefListe[3].X = 20 give PosRefX =
			// 120 for point 3.
			if (DAT.A.intAktRefPunkt == 1) {
				DAT.A.PosRefX = DAT.A.RefListe[1].X;
				DAT.A.PosRefY = DAT.A.RefListe[1].Y;
				DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
				DAT.A.PosRefU = DAT.A.RefListe[1].U;
				DAT.A.PosRefC = DAT.A.RefListe[1].C;
				DAT.A.PosRefA = DAT.A.RefListe[1].A;
				DAT.A.PosRefB = DAT.A.RefListe[1].B;
				DAT.A.PosRefV = DAT.A.RefListe[1].V;
				DAT.A.PosRefW = DAT.A.RefListe[1].W;
			} else {
				DAT.A.PosRefX = DAT.A.RefListe[1].X + DAT.A.RefListe[DAT.A.intAktRefPunkt].X;
				DAT.A.PosRefY = DAT.A.RefListe[1].Y + DAT.A.RefListe[DAT.A.intAktRefPunkt].Y;
				DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
				DAT.A.PosRefU = DAT.A.RefListe[1].U + DAT.A.RefListe[DAT.A.intAktRefPunkt].U;
				DAT.A.PosRefC = DAT.A.RefListe[1].C + DAT.A.RefListe[DAT.A.intAktRefPunkt].C;
				DAT.A.PosRefA = DAT.A.RefListe[1].A + DAT.A.RefListe[DAT.A.intAktRefPunkt].A;
				DAT.A.PosRefB = DAT.A.RefListe[1].B + DAT.A.RefListe[DAT.A.intAktRefPunkt].B;
				DAT.A.PosRefV = DAT.A.RefListe[1].V + DAT.A.RefListe[DAT.A.intAktRefPunkt].V;
				DAT.A.PosRefW = DAT.A.RefListe[1].W + DAT.A.RefListe[DAT.A.intAktRefPunkt].W;
			}
			// The Old* values are set to the new reference so the next position comparison starts
			// from it. The Temp* offsets are zeroed so no leftover temporary shift is carried into
			// the new point.
			DAT.A.OldX = DAT.A.PosRefX;
			DAT.A.OldY = DAT.A.PosRefY;
			DAT.A.OldZ = DAT.A.PosRefZ;
			DAT.A.OldU = DAT.A.PosRefU;
			DAT.A.OldC = DAT.A.PosRefC;
			DAT.A.OldA = DAT.A.PosRefA;
			DAT.A.OldB = DAT.A.PosRefB;
			DAT.A.OldV = DAT.A.PosRefV;
			DAT.A.OldW = DAT.A.PosRefW;
			DAT.A.TempPosRefX = 0;
			DAT.A.TempPosRefY = 0;
			DAT.A.TempPosRefZ = 0;
			DAT.A.TempPosRefU = 0;
			DAT.A.TempPosRefA = 0;
			DAT.A.TempPosRefB = 0;
			DAT.A.TempPosRefC = 0;
			DAT.A.TempPosRefV = 0;
			DAT.A.TempPosRefW = 0;
			lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
			lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
			// Redraws the position display for the new reference with ShowCurrentValues(4).
			frmMaster.myHSF.ShowCurrentValues(4);
			COB_Direkteingabe.Text = "";
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled)
				this.COB_Direkteingabe.Focus();

			if (DAT.A.ManualOpMode == 0 && DAT.A.intRichtung != 0) {
				myOutCOM.HandleStepError(39, ref erg);
			}

		}

		/// <summary>
		/// Mirror of btnWNPplus that steps to the previous zero point. Below 1 it wraps to
		/// HSFPosHeightDefault.
		/// </summary>
		private void btnWNPminus_Click(System.Object sender, System.EventArgs e)
		{
			int erg = 0;
			if (DAT.A.DrehFlagU | DAT.A.RelaisWort != 255) {
				myOutCOM.HandleStepError(27, ref erg);
				frmMaster.myHSF.RelaisAlleAus();
				DAT.A.RelaisWort = 255;
				DAT.A.DoutWort = 255;
				DAT.A.DoutWortAchsen = 255;
				DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
				DAT.A.Relais7Status = 0;
			}

			// Same standstill guard as in btnWNPplus, written as an OR of the opposite conditions.
			if (DAT.A.intRichtung != 0 | DAT.A.intKosyPerBefehl) {
				if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
					this.COB_Direkteingabe.Focus();
				}
				return;
			}
			DAT.A.intAktRefPunkt -= 1;
			if (DAT.A.intAktRefPunkt < 1)
				DAT.A.intAktRefPunkt = HSFPosHeightDefault;
			if (DAT.A.intAktRefPunkt == 1) {
				DAT.A.PosRefX = DAT.A.RefListe[1].X;
				DAT.A.PosRefY = DAT.A.RefListe[1].Y;
				DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
				DAT.A.PosRefU = DAT.A.RefListe[1].U;
				DAT.A.PosRefC = DAT.A.RefListe[1].C;
				DAT.A.PosRefA = DAT.A.RefListe[1].A;
				DAT.A.PosRefB = DAT.A.RefListe[1].B;
				DAT.A.PosRefV = DAT.A.RefListe[1].V;
				DAT.A.PosRefW = DAT.A.RefListe[1].W;
			} else {
				DAT.A.PosRefX = DAT.A.RefListe[1].X + DAT.A.RefListe[DAT.A.intAktRefPunkt].X;
				DAT.A.PosRefY = DAT.A.RefListe[1].Y + DAT.A.RefListe[DAT.A.intAktRefPunkt].Y;
				DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
				DAT.A.PosRefU = DAT.A.RefListe[1].U + DAT.A.RefListe[DAT.A.intAktRefPunkt].U;
				DAT.A.PosRefC = DAT.A.RefListe[1].C + DAT.A.RefListe[DAT.A.intAktRefPunkt].C;
				DAT.A.PosRefA = DAT.A.RefListe[1].A + DAT.A.RefListe[DAT.A.intAktRefPunkt].A;
				DAT.A.PosRefB = DAT.A.RefListe[1].B + DAT.A.RefListe[DAT.A.intAktRefPunkt].B;
				DAT.A.PosRefV = DAT.A.RefListe[1].V + DAT.A.RefListe[DAT.A.intAktRefPunkt].V;
				DAT.A.PosRefW = DAT.A.RefListe[1].W + DAT.A.RefListe[DAT.A.intAktRefPunkt].W;
			}
			DAT.A.OldX = DAT.A.PosRefX;
			DAT.A.OldY = DAT.A.PosRefY;
			DAT.A.OldZ = DAT.A.PosRefZ;
			DAT.A.OldU = DAT.A.PosRefU;
			DAT.A.OldC = DAT.A.PosRefC;
			DAT.A.OldA = DAT.A.PosRefA;
			DAT.A.OldB = DAT.A.PosRefB;
			DAT.A.OldV = DAT.A.PosRefV;
			DAT.A.OldW = DAT.A.PosRefW;
			lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
			lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
			DAT.A.TempPosRefX = 0;
			DAT.A.TempPosRefY = 0;
			DAT.A.TempPosRefZ = 0;
			DAT.A.TempPosRefU = 0;
			DAT.A.TempPosRefA = 0;
			DAT.A.TempPosRefB = 0;
			DAT.A.TempPosRefC = 0;
			DAT.A.TempPosRefV = 0;
			DAT.A.TempPosRefW = 0;
			frmMaster.myHSF.ShowCurrentValues(4);
			COB_Direkteingabe.Text = "";
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}

			if (DAT.A.ManualOpMode == 0 && DAT.A.intRichtung != 0) {
				myOutCOM.HandleStepError(39, ref erg);
			}
		}

		/// <summary>
		/// Sends the End key through the normal input path. Only rotation (DrehFlagU) triggers the
		/// relay shutdown here; RelaisWort is not checked as it is for the zero-point buttons.
		/// </summary>
		private void btnAUSGABEMNP_Click(System.Object sender, System.EventArgs e)
		{
			int erg = 0;
			if (DAT.A.DrehFlagU) {
				myOutCOM.HandleStepError(27, ref erg);
				frmMaster.myHSF.RelaisAlleAus();
				DAT.A.RelaisWort = 255;
				DAT.A.DoutWort = 255;
				DAT.A.DoutWortAchsen = 255;
				DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
				DAT.A.Relais7Status = 0;
			}

			COB_Direkteingabe.Text = "";
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.End));
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		/// <summary>
		/// Releases the cursor clip so the mouse can reach the modal zero-point table. The display
		/// is refreshed afterwards because the table may have changed the reference values, and
		/// then the clip is set again.
		/// </summary>
		private void btnNullpunkttabelle_Click(object sender, EventArgs e)
		{
			frmWerkstück_NullpunktTabelle f = new frmWerkstück_NullpunktTabelle();
			ClipCursorClear();
			f.ShowDialog();
			frmMaster.myHSF.ShowCurrentValues(4);
			SetAndClipMouse();
		}

		private void btnAUSGABEUMinus_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// ChangedInternally suppresses the update when the radio button is switched by code rather
		/// than by the user. The same applies to the left-rotation button below.
		/// </summary>
		private void rbtnAUSGABECAchseRight_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!DAT.A.ChangedInternally) {
				DAT.A.AnzSpindleDirCW = true;
			}
		}

		private void rbtnAUSGABECAchseLeft_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!DAT.A.ChangedInternally) {
				DAT.A.AnzSpindleDirCW = false;
			}
		}

		/// <summary>
		/// In DokuMode every key is ignored. Otherwise NurZahl filters the key first, and Return
		/// parses the text and passes the speed to SpindelDrehzahlAuswerten. During command-driven
		/// motion, any key press flags an emergency stop instead.
		/// </summary>
		private void TBO_SpindleRPM_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int n = 0;

			if (DAT.A.DokuMode) {
				return;
			} else {
				KeyboardUtils.NurZahl(eventArgs);
				COB_Direkteingabe.Text = "";
				if (!(DAT.A.intKosyPerBefehl)) {
					if (eventArgs.KeyCode == Keys.Return) {
						n = this.mySU.StringToInt32(this.TBO_SpindleRPM.Text);
						SpindelDrehzahlAuswerten(n);
					}
				} else if (DAT.A.intKosyPerBefehl) {
					DAT.A.intNothalt = true;
				}
			}
		}
		/// <summary>
		/// Checks a spindle speed against the limits of the current BaeValues entry. Indexes 0 and
		/// 1 accept 0 up to DrehzahlMax. Indexes 3, 4, 5 and 10 accept DrehzahlMin to DrehzahlMax,
		/// plus exactly 0. Every other index returns false. Example: with Min 1000 and Max 20000 on
		/// index 3, 0 and 15000 pass and 500 fails.
		/// </summary>
		private bool CheckDrehzahl(int drehzahl)
		{
			bool ret = false;
			switch (DAT.A.IndexBAE) {
				case 0:
				case 1:
					if (0 <= drehzahl && drehzahl <= DAT.A.BaeValues[DAT.A.IndexBAE].DrehzahlMax) ret = true;
					break;
				case 3:
				case 4:
				case 5:
				case 10:
					if ((DAT.A.BaeValues[DAT.A.IndexBAE].DrehzahlMin <= drehzahl && drehzahl <= DAT.A.BaeValues[DAT.A.IndexBAE].DrehzahlMax) || drehzahl == 0) ret = true;
					break;
			}
			return ret;

		}

		/// <summary>
		/// After the modal dialog for editing input and output labels closes, SetzeTexte reloads
		/// the texts shown on the form.
		/// </summary>
		private void lblRelais_DoubleClick(object sender, EventArgs e)
		{
			var vBezRE = new frmBezeichnungEinAusgaenge();
			vBezRE.ShowDialog();
			SetzeTexte();
		}

		/// <summary>
		/// Selects the whole entry on click, so typing replaces the old speed.
		/// </summary>
		private void TBO_SpindleRPM_MouseClick(object sender, MouseEventArgs e)
		{
			TBO_SpindleRPM.Select(0, TBO_SpindleRPM.Text.Length);
		}
		
		private void btnAUSGABEStop_Click(object sender, System.EventArgs e)
		{
			AusgabeStop();
		}
		/// <summary>
		/// Toggles probe mode. The probe buttons, the diameter field and its labels are shown, and
		/// the arrow jog buttons are disabled, so only one of the two button sets is usable at a
		/// time.
		/// </summary>
		private void btnAUSGABEAntastWahl_Click(System.Object sender, System.EventArgs e)
		{
			DAT.A.AntastMode = !DAT.A.AntastMode;
			btnAntastXPlus.Visible = DAT.A.AntastMode;
			btnAntastXMinus.Visible = DAT.A.AntastMode;
			btnAntastYPlus.Visible = DAT.A.AntastMode;
			btnAntastYMinus.Visible = DAT.A.AntastMode;
			btnAntastZMinus.Visible = DAT.A.AntastMode;
			lblAntast.Visible = DAT.A.AntastMode;
			TBO_AntastDurchmesser.Visible = DAT.A.AntastMode;
			// The diameter is reset to 3.00 on each toggle. This text change also runs through
			// TBO_AntastDurchmesser_TextChanged.
			TBO_AntastDurchmesser.Text = "3.00";
			lblAntastUnit.Visible = DAT.A.AntastMode;

			bool Pfeiltasten = !DAT.A.AntastMode;
			this.btnAUSGABEXMinus.Enabled = Pfeiltasten;
			this.btnAUSGABEXPlus.Enabled = Pfeiltasten;
			this.btnAUSGABEYMinus.Enabled = Pfeiltasten;
			this.btnAUSGABEYPlus.Enabled = Pfeiltasten;
			this.btnAUSGABEZMinus.Enabled = Pfeiltasten;
			this.btnAUSGABEZPlus.Enabled = Pfeiltasten;

			COB_Direkteingabe.Text = "";
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}
		/// <summary>
		/// Sets a work zero on one axis from a probe contact. First "G1054 &lt;axis&gt;0" is
		/// executed. Only if that returns ErrorCode 0 is the axis shifted by half the probe
		/// diameter with a G54 block, and negativ flips the sign. Example: diameter 3.00 with
		/// negativ true gives a shift of -1.5.
		/// </summary>
		private void SetzeAntastNullpunkt(string achse, bool negativ)
		{
			float durchmesser = 0;
			float radius = 0;
			DAT.A.TeachFlag = false;
			DAT.A.Teach = "G1054 " + achse.ToUpper() + "0";
			frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
			if (ErrorCode == 0) {
				durchmesser = mySU.StringToFloat(TBO_AntastDurchmesser.Text);
				radius = durchmesser / 2;
				if (negativ) { radius = -(radius); }
				DAT.A.Teach = "G54 " + achse.ToUpper() + KOSY_UTILS.StringUtils.DoubleInString2(radius);
				frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
			}
			// The settings file is saved even when an NC block set ErrorCode.
			FileImportExport.SavePrivateIniFile();
			COB_Direkteingabe.Text = "";
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		/// <summary>
		/// The plus buttons pass negativ = true and the minus buttons pass false, so the radius is
		/// subtracted for a probe in the plus direction.
		/// </summary>
		private void btnAntastXPlus_Click(System.Object sender, System.EventArgs e)
		{
			SetzeAntastNullpunkt("X", true);
		}

		private void btnAntastXMinus_Click(System.Object sender, System.EventArgs e)
		{
			SetzeAntastNullpunkt("X", false);
		}
		private void btnAntastYPlus_Click(System.Object sender, System.EventArgs e)
		{
			SetzeAntastNullpunkt("Y", true);
		}
		private void btnAntastYMinus_Click(System.Object sender, System.EventArgs e)
		{
			SetzeAntastNullpunkt("Y", false);
		}

		/// <summary>
		/// Z has only a minus probe. It sets Z0 with no radius shift, because the tool tip touches
		/// the surface directly.
		/// </summary>
		private void btnAntastZMinus_Click(System.Object sender, System.EventArgs e)
		{
			DAT.A.TeachFlag = false;
			DAT.A.Teach = "G1054 Z0";
			frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
			FileImportExport.SavePrivateIniFile();
			COB_Direkteingabe.Text = "";
			if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
				this.COB_Direkteingabe.Focus();
			}
		}

		/// <summary>
		/// Only at standstill and outside command mode does this build a rapid move (G00) to the Z
		/// value typed in TBO_Rueckzug and execute it.
		/// </summary>
		private void btnAUSGABERueckZug_Click(System.Object sender, System.EventArgs e)
		{
			if (DAT.A.intRichtung == 0 && !DAT.A.intKosyPerBefehl) {
				DAT.A.TeachFlag = false;
				DAT.A.Teach = "G00 Z" + TBO_Rueckzug.Text;
				frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
				COB_Direkteingabe.Text = "";
				if (this.COB_Direkteingabe.Visible & this.COB_Direkteingabe.Enabled) {
					this.COB_Direkteingabe.Focus();
				}
			}
		}

		/// <summary>
		/// Checks the probe diameter as it is typed. ChangedInternally stops the text assignments
		/// inside this handler from being checked again when they fire TextChanged once more.
		/// </summary>
		private void TBO_AntastDurchmesser_TextChanged(object sender, System.EventArgs e)
		{
			if (!DAT.A.ChangedInternally) {
				// An empty field becomes 0.00 rather than staying blank.
				if (TBO_AntastDurchmesser.Text == "") {
					DAT.A.ChangedInternally = true;
					TBO_AntastDurchmesser.Text = "0.00";
				} else {
					TBO_AntastDurchmesser.Text.Replace(",", ".");
					var A2 = TBO_AntastDurchmesser.Text;
					for (int i = 0; i < A2.Length; i++) {
						char x = A2[i];
						// Any character other than a digit or '.' shows message WH242, resets the
						// field to 0.00 with everything selected, and stops the scan at that
						// character.
						if (!Char.IsDigit(x) && !x.Equals(Convert.ToChar("."))) {
							// eingegebener Wert nicht ins allgemeine Raster passend
							ClipCursorClear();
							MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH242"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							this.Focus();
							//eingegebener Wert nicht passend, setzen auf Null, markieren ganzen Eintrag
							DAT.A.ChangedInternally = true;
							TBO_AntastDurchmesser.Text = "0.00";
							TBO_AntastDurchmesser.Focus();
							TBO_AntastDurchmesser.Select(0, TBO_AntastDurchmesser.Text.Length);
							SetAndClipMouse();
							this.BringToFront();
							break;
						} else {
							// While the characters are valid, the caret is kept at the end of the
							// text.
							TBO_AntastDurchmesser.Select(TBO_AntastDurchmesser.Text.Length, 1);
						}
					}
				}
			}
			// Always cleared at the end, so the next user edit is checked again.
			DAT.A.ChangedInternally = false;
		}

		private void TBO_AntastDurchmesser_Leave(object sender, System.EventArgs e)
		{
		}

		private void TBO_AntastDurchmesser_MouseClick(object sender, MouseEventArgs e)
		{
			TBO_AntastDurchmesser.Select(0, TBO_AntastDurchmesser.Text.Length);
		}

		/// <summary>
		/// Updates the elapsed processing time since StartZeit on every tick.
		/// </summary>
		private void tmrOpTimer_Tick(object sender, EventArgs e)
		{
			DAT.A.BearbeitungsZeitAnzeige = DateTime.Now - DAT.A.StartZeit;
			lblZeitAktiv.Text = KOSY_UTILS.StringUtils.FormatTimeSpan(DAT.A.BearbeitungsZeitAnzeige, false);

			//Abtastung
			if (DAT.A.IndexBAE == 9) {
				lblAbtastZeitAnz.Text = KOSY_UTILS.StringUtils.FormatTimeSpan(DAT.A.BearbeitungsZeitAnzeige, false);
				if (DAT.A.AbtastRechteck.AbtastpunkteErfasst > 0) {
					// The estimate is shown only once captured points reach about a tenth of the
					// total, and the check above keeps it from dividing by zero. Example: 60 s for
					// 200 of 1000 points gives 0.3 s per point, 300 s expected in total and 240 s
					// remaining.
					if (DAT.A.AbtastRechteck.AbtastpunkteGesamt / DAT.A.AbtastRechteck.AbtastpunkteErfasst < 10) {
						long ticksProPunkt = DAT.A.BearbeitungsZeitAnzeige.Ticks / DAT.A.AbtastRechteck.AbtastpunkteErfasst;
						long ticksDurAbtastung = ticksProPunkt * DAT.A.AbtastRechteck.AbtastpunkteGesamt;
						long ticksBisher = ticksProPunkt * DAT.A.AbtastRechteck.AbtastpunkteErfasst;
						long ticksDauerRest = ticksDurAbtastung - ticksBisher;
						System.TimeSpan geschaetztZeit = new System.TimeSpan(ticksDurAbtastung);
						System.TimeSpan verbleibend = new System.TimeSpan(ticksDauerRest);
						lblAbtastZeitErwartetAnz.Text = KOSY_UTILS.StringUtils.FormatTimeSpan(geschaetztZeit, false);
						lblVerbleibendAnz.Text = KOSY_UTILS.StringUtils.FormatTimeSpan(verbleibend, false);
					}
				}
			}
		}

		private void TBO_SpindlePos_MouseClick(object sender, MouseEventArgs e)
		{
			TBO_SpindlePos.Select(0, TBO_SpindlePos.Text.Length);
		}
		/// <summary>
		/// Allows digits, '.' and '-' in the spindle position. At the first other character it
		/// shows WH242, resets the field to a formatted zero with everything selected, and returns.
		/// </summary>
		private void TBO_SpindlePos_TextChanged(object sender, System.EventArgs e)
		{
			foreach (char x in TBO_SpindlePos.Text) {
				if (!(Char.IsDigit(x)
							| x.Equals(Convert.ToChar(".")) 
							| x.Equals(Convert.ToChar("-")))) {
					// eingegebener Wert nicht ins allgemeine Raster passend
					ClipCursorClear();
					MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH242"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Focus();
					TBO_SpindlePos.Text = KOSY_UTILS.StringUtils.DoubleInString2(0);
					TBO_SpindlePos.Focus();
					TBO_SpindlePos.Select(0, TBO_SpindlePos.Text.Length);
					SetAndClipMouse();
					this.BringToFront();
					return;
				} else {
					TBO_SpindlePos.Select(TBO_SpindlePos.Text.Length, 1);
				}
			}
		}
		/// <summary>
		/// IgnoriereAusserZahl filters the key before the DokuMode check, so the filter applies in
		/// DokuMode too. Return passes the raw text to SpindelPosAuswerten. During command-driven
		/// motion the key is swallowed and an emergency stop is flagged.
		/// </summary>
		private void TBO_SpindlePos_KeyDown(object sender, KeyEventArgs e)
		{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, blnUmgekehrt: false);
			if (DAT.A.DokuMode) {
				return;
			} else {
				COB_Direkteingabe.Text = "";
				if (!DAT.A.intKosyPerBefehl) {
					if (e.KeyCode == Keys.Return) {
						SpindelPosAuswerten(TBO_SpindlePos.Text);
					}
				} else if (DAT.A.intKosyPerBefehl) {
					e.Handled = true;
					DAT.A.intNothalt = true;
				}
			}
		}
		private void btnMakro_Click(System.Object sender, System.EventArgs e)
		{
			// The ref local writes the OR straight into DAT.A.CustSet rather than into a copy of
			// the struct, setting bit 0 of DevFlag.
			ref STRUDAT.Strukturen.CUSTOMSETTINGS custSet = ref DAT.A.CustSet;
			custSet.DevFlag = (byte)(custSet.DevFlag | 1);
			// TopMost is cleared so the non-modal EEPROM manager can appear above this form.
			// Disabling the button blocks a second press from opening another manager window.
			TopMost = false;
			btnMakro.Enabled = false;
			frmEEPROMmanager fEEPmgr = new frmEEPROMmanager();
			fEEPmgr.Show();
		}

		/// <summary>
		/// Sends Insert through the normal input path, then activates the direct-entry box so the
		/// user can type right away.
		/// </summary>
		private void btnAUSGABETeach_Click(System.Object sender, System.EventArgs e)
		{
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Insert));
			frmMaster.myHSF.AktiviereDirekteingabe();
		}


		#endregion

		#endregion


	}
}
