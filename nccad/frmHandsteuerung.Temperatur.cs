/*
 * Turns the manual-control form's heater setpoint inputs, actual-temperature requests,
 * spindle-speed evaluation and several buttons into NC command strings, which are run through
 * frmMaster.myNcDI.NcSatzAusfuehren. Heater setpoints come from text boxes on Enter or from on/off
 * check boxes. They are range-checked by CheckTemperatur, sent as a command and, on success,
 * mirrored into DAT.A.HzStatus1 or HzStatus2 and the check boxes. The shared
 * DAT.A.ChangedInternally flag is set around programmatic changes of a check box or speed box, so
 * the matching change handler skips sending a second command. Invalid input releases the cursor
 * clip, shows a message, refocuses the box and clips the mouse again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.IO;
using Microsoft.VisualBasic;
using MISC;




namespace nccad
{
	public partial class frmHandsteuerung : System.Windows.Forms.Form
	{
		#region  Event Handling
		/// <summary>
		/// Advances the tool sequence to its next entry and swaps the continue button for the
		/// output start button. In DokuMode it does nothing.
		/// </summary>
		private void btnFortsetzen_Click(System.Object sender, System.EventArgs e)
		{
			if (DAT.A.DokuMode)
			{
				return;
			}
			btnFortsetzen.Visible = btnFortsetzen.Enabled = false;
			btnAUSGABE_Start.Visible = true;
			// The index is raised before WzV_SetzeAnzeigenWzAbfolge runs, so the refreshed display
			// works from the new index.
			DAT.A.WzV_WzAbfolgeIndexAktuell++;
			// The target-tool label takes the colors of the active-tool display.
			lblWzV_WzSoll.BackColor = lblWzV_WzAktivAnzeige2.BackColor;
			lblWzV_WzSoll.ForeColor = lblWzV_WzAktivAnzeige2.ForeColor;
			lblWzV_WzWechselnAuf.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_9");
			frmMaster.myHSF.WzV_SetzeAnzeigenWzAbfolge();
			COB_Direkteingabe.Text = "";
			// When intHandBetrieb is nonzero, the Ctrl+F key is fed into the same HandleEingabe
			// path used for keyboard input.
			if (DAT.A.intHandBetrieb != 0)
			{
				frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.F | Keys.Control));
			}
			// Focus returns to the direct-input box only when it is visible and enabled.
			if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
			{
				COB_Direkteingabe.Focus();
			}
		}

		// Die Methode tbxSollTemperatur_KeyDown wird aufgerufen, wenn eine Taste in der Textbox tbxSollTemperatur1alt gedrückt wird.
		private void tbxSollTemperatur_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Handles Enter in tbxSollTemperatur1alt. A checked value of 0 switches heater 1 off,
			// 1 to 400 is sent as the target temperature, and anything else shows a message. Other
			// keys only pass through NurZahl and clear the direct-input box. Nothing happens in
			// DokuMode, and Enter is ignored while intKosyPerBefehl is set.
			int localFehler = 0;
			int localSollTemp = 0;
			if (DAT.A.DokuMode)
			{
				return;
			}
			KOSY_UTILS.KeyboardUtils.NurZahl(e);
            COB_Direkteingabe.Text = "";
			
			if (!DAT.A.intKosyPerBefehl)
			{
				if (e.KeyCode == Keys.Return)
				{
					//----------- Benutzerinput -----------
					localSollTemp = mySU.StringToInt32(tbxSollTemperatur1alt.Text);

					//-------------------------------------
					
					if (CheckTemperatur(localSollTemp))
					{
						//Soll-Temperatur liegt im zulässigen Bereich
						if (localSollTemp == 0)
						{// Kaltstart Einschalten?
							//----------- Steuerung der Heizung 1 (altes Design)-----------
							DAT.A.TeachFlag = true;
							// The box text is forced to "0" before it is appended, so the command
							// is always "M25 K1 D0", whatever text parsed to zero.
							DAT.A.Teach = "M25 K1";
							tbxSollTemperatur1alt.Text = "0";			
							DAT.A.Teach =  DAT.A.Teach + " D" + tbxSollTemperatur1alt.Text;
							frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
					
							if (localFehler == 0)
							{
								// The flag keeps cbxHeizungEinAus_CheckedChanged from sending its
								// own off command when the box is unchecked here.
								DAT.A.ChangedInternally = true;
								DAT.A.HzStatus1.HzSollTempNccad = localSollTemp;
								cbxHeizungEinAus1alt.Checked = false;
								DAT.A.ChangedInternally = false;
							}					
						}
						else
						{// Nein, also Temperatur regeln
							// HandleStepError(39) runs only when ManualOpMode is 0 and intRichtung
							// is nonzero. The setpoint command below is built and sent in both
							// cases.
							if (DAT.A.ManualOpMode == 0 & DAT.A.intRichtung != 0)
							{
								myOutCOM.HandleStepError(39, ref localFehler);
							}
							DAT.A.TeachFlag = true;
							DAT.A.Teach = "M25 K1";
							// The raw box text is appended, not the parsed number; for example
							// "150" gives "M25 K1 T150".
							DAT.A.Teach = DAT.A.Teach + " T" + tbxSollTemperatur1alt.Text;
							frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
							if (localFehler == 0)
							{
								DAT.A.ChangedInternally = true;
								cbxHeizungEinAus1alt.Checked = true;
								DAT.A.ChangedInternally = false;
								// HzSollTempNccad wird in Procedure CNC_Hz_Querverweis gesetzt (nach neuem Design)

								if (cbxWarteAufHeizung1alt.Checked)
								{
									// "M15 T1.1" is sent only when the wait box is checked and the
									// setpoint command reported no error.
									DAT.A.TeachFlag = true;
									DAT.A.Teach = "M15 T1.1";
									frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
								}
							}
						}
					}
					else
					{
						//----- Invalid Schwanktemperatur -----
						ClipCursorClear();
						// The cursor clip was released just above so the dialog can be reached.
						// Afterwards the whole text is selected for retyping and the mouse is
						// clipped again.
						MessageBox.Show("Temperaturwert unzulässig!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.Focus();
						tbxSollTemperatur1alt.Focus();
						tbxSollTemperatur1alt.Select(0, tbxSollTemperatur1alt.Text.Length);
						SetAndClipMouse();
						this.BringToFront();
					}
				}
			}
		}
		private void tbxSollTemperatur1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Same flow as tbxSollTemperatur_KeyDown, but for tbxSollTemperatur1,
			// cbxHeizungEinAus1 and cbxWarteAufHeizung1, with the error message taken from the
			// language texts instead of a fixed string.
			int localFehler = 0;
			int localSollTemp = 0;

			if (DAT.A.DokuMode)
			{
				return;
			}
			KOSY_UTILS.KeyboardUtils.NurZahl(e);
            COB_Direkteingabe.Text = "";
			if (!DAT.A.intKosyPerBefehl)
			{
				if (e.KeyCode == Keys.Return)
				{
					//----------- Benutzerinput -----------
					localSollTemp = mySU.StringToInt32(tbxSollTemperatur1.Text);
					//-------------------------------------

					if (CheckTemperatur(localSollTemp))
					{
						//----- Soll-Temperatur liegt im zulässigen Bereich -----
						if (localSollTemp == 0)
						{ //Kaltstart Einschalten?

							//----------- Steuerung der Heizung 1 (neues Design)-----------
							DAT.A.TeachFlag = true;
							DAT.A.Teach = "M25 K1";
							tbxSollTemperatur1.Text = "0";
							DAT.A.Teach = DAT.A.Teach + " D" + tbxSollTemperatur1.Text;
							frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
							if (localFehler == 0)
							{
								// The setpoint 0 is stored here directly. Unchecking the box under
								// the flag leaves cbxHeizungEinAus1_CheckedChanged silent.
								DAT.A.ChangedInternally = true;
								DAT.A.HzStatus1.HzSollTempNccad = localSollTemp;
								cbxHeizungEinAus1.Checked = false;
								DAT.A.ChangedInternally = false;
							}



						}
						else
						{ // Nein, also Temperatur regeln
							//----------- Steuerung der Heizung 1 (neues Design)-----------
							if (DAT.A.ManualOpMode == 0 & DAT.A.intRichtung != 0)
							{
								myOutCOM.HandleStepError(39, ref localFehler);
							}
							DAT.A.TeachFlag = true;
							DAT.A.Teach = "M25 K1";
							DAT.A.Teach = DAT.A.Teach + " T" + tbxSollTemperatur1.Text;
							frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
							if (localFehler == 0)
							{
								DAT.A.ChangedInternally = true;
								cbxHeizungEinAus1.Checked = true;
								DAT.A.ChangedInternally = false;
								// HzSollTempNccad wird in Procedure CNC_Hz_Querverweis gesetzt (nach neuem Design)
								if (cbxWarteAufHeizung1.Checked)
								{
									DAT.A.TeachFlag = true;
									DAT.A.Teach = "M15 T1.1";
									frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
								}
							}
						}
					}
					else
					{
						//----- Invalid Schwanktemperatur -----
						ClipCursorClear();
						MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10180), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.Focus();
						tbxSollTemperatur1.Focus();
						tbxSollTemperatur1.Select(0, tbxSollTemperatur1.Text.Length);
						SetAndClipMouse();
						this.BringToFront();
					}
				}
			}

		}
		
		
		/// <summary>
		/// Accepts setpoints from 0 to 400 inclusive: 0 and 400 pass, -1 and 401 fail. The
		/// non-short-circuit &amp; gives the same result as &amp;&amp; here, since both sides are
		/// plain comparisons.
		/// </summary>
		private bool CheckTemperatur(int localvalue)
		{
			bool localCheckTemperatur = false;
			if (0 <= localvalue & localvalue <= 400)
			{
				localCheckTemperatur = true;
			}
			return localCheckTemperatur;
		}
		private void tbxSollTemperatur_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//tbxSollTemperatur_MouseClick() wird aufgerufen, wenn der Benutzer
			// in die tbxSollTemperatur1alt klickt

			// Den Inhalt der tbxSollTemperatur1alt(base Temperatur) zu markieren
			tbxSollTemperatur1alt.Select(0, tbxSollTemperatur1alt.Text.Length);
		}
		private void tbxSollTemperatur1_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//tbxSollTemperatur1_MouseClick() wird aufgerufen, wenn der Benutzer
			// in die tbxSollTemperatur1 klickt

			// Den Inhalt der tbxSollTemperatur1(Heizung 1) zu markieren
			tbxSollTemperatur1.Select(0, tbxSollTemperatur1.Text.Length);
		}

		// Die Methode cbxHeizungEinAus_CheckedChanged() wird aufgerufen, wenn der Benutzer das base Temp Checkbox gecheckt
		private void cbxHeizungEinAus_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Reacts to the user toggling cbxHeizungEinAus1alt. Unchecking sends "M25 K1 D0"
			// without updating HzSollTempNccad. Checking validates the setpoint box and sends it
			// as "M25 K1 T<text>", so a valid 0 goes out as "M25 K1 T0" and the box stays checked.
			// Changes made while DAT.A.ChangedInternally is set are ignored.
			int localSollTemp = -1;
			if (!DAT.A.ChangedInternally)
			{
				if (!cbxHeizungEinAus1alt.Checked)
				{
					//---- Kaltstart(cold Start) -----
					DAT.A.TeachFlag = true;
					DAT.A.Teach = "M25 K1 D0";
					// The result goes into the form-wide ErrorCode field, not into a local
					// variable.
					frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
				}
				else
				{
					//---- Heizung-Temperaturregelung (Heater-temperature control) -----
					localSollTemp = mySU.StringToInt32(tbxSollTemperatur1alt.Text);
					if (CheckTemperatur(localSollTemp))
					{
						DAT.A.TeachFlag = true;
						DAT.A.Teach = "M25 K1";
						DAT.A.Teach = DAT.A.Teach + " T" + tbxSollTemperatur1alt.Text;
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
						if (ErrorCode == 0)
						{
							DAT.A.ChangedInternally = true;
							cbxHeizungEinAus1alt.Checked = true;
							DAT.A.HzStatus1.HzSollTempNccad = localSollTemp;
							DAT.A.ChangedInternally = false;
							// "M15 T1.1" follows only after the setpoint command succeeded and
							// while the wait box is checked.
							if (cbxWarteAufHeizung1alt.Checked)
							{
								DAT.A.TeachFlag = true;
								DAT.A.Teach = "M15 T1.1";
								frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
							}
											
						}
					}
					else
					{
						//---- invalid Temperature-----
						ClipCursorClear();
	
						// A rejected value unchecks the box under the flag, so the user's tick is
						// undone without triggering the off command.
						DAT.A.ChangedInternally = true;
						cbxHeizungEinAus1alt.Checked = false;
						DAT.A.ChangedInternally = false;



						MessageBox.Show("Temperaturwert unzulässig!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.Focus();
						tbxSollTemperatur1alt.Focus();
						tbxSollTemperatur1alt.Select(0, tbxSollTemperatur1alt.Text.Length);
						SetAndClipMouse();
						this.BringToFront();
					}
				}
			}
			// Clears the shared flag on every exit, also when this handler ran only as the echo of
			// a programmatic change. The code that set the flag clears it right after, so the flag
			// ends false either way.
			DAT.A.ChangedInternally = false;
		}
		private void cbxHeizungEinAus1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Like cbxHeizungEinAus_CheckedChanged, but a valid setpoint of 0 ends with the box
			// unchecked and no wait command. Example: ticked with text "0", it sends "M25 K1 T0",
			// unchecks the box silently and stores 0. With text "200", it sends "M25 K1 T200",
			// keeps the box checked and, if cbxWarteAufHeizung1 is checked, sends "M15 T1.1".
			int localSollTemp = -1;
			if (!DAT.A.ChangedInternally)
			{
				if (!cbxHeizungEinAus1.Checked)
				{
					//---- Kaltstart(cold Start) -----
					DAT.A.TeachFlag = true;
					DAT.A.Teach = "M25 K1 D0";
					frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
				}
				else
				{
					//---- Heizung-Temperaturregelung (Heater-temperature control) -----
					localSollTemp = mySU.StringToInt32(tbxSollTemperatur1.Text);
					if (CheckTemperatur(localSollTemp))
					{
						DAT.A.TeachFlag = true;
						DAT.A.Teach = "M25 K1";
						DAT.A.Teach = DAT.A.Teach + " T" + tbxSollTemperatur1.Text;
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
						if (ErrorCode == 0)
						{
							// Checked is set from the value under the guard flag, so unchecking
							// for 0 does not send a second, off command through this handler.
							DAT.A.ChangedInternally = true;
							// Regler Heizung Apparat 1 cbxHeizungEinAus1
							if (localSollTemp == 0)
							{
								cbxHeizungEinAus1.Checked = false;
							}
							else
							{
								cbxHeizungEinAus1.Checked = true;
							}
							DAT.A.HzStatus1.HzSollTempNccad = localSollTemp;
							DAT.A.ChangedInternally = false;
							if (cbxWarteAufHeizung1.Checked)
							{
								if (localSollTemp > 0)
								{
									DAT.A.TeachFlag = true;
									DAT.A.Teach = "M15 T1.1";
									frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
								}
							}
						}
					}
					else
					{
						//---- invalid Temperature-----
						ClipCursorClear();
						
						DAT.A.ChangedInternally = true;
						cbxHeizungEinAus1.Checked = false;
						DAT.A.ChangedInternally = false;



						MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10180), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.Focus();
						tbxSollTemperatur1.Focus();
						tbxSollTemperatur1.Select(0, tbxSollTemperatur1.Text.Length);
						SetAndClipMouse();
						this.BringToFront();
					}
				}
			}
			DAT.A.ChangedInternally = false;

		}
		private void btnTest_Click(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Creates a new top-most webcam window on each call and places it left of this form, with
		/// a gap of HSFPosHeightDefault. Example: working width 1920, form width 400, webcam width
		/// 320 and default 10 give left 1920-400-320-10 = 1190 and top 10.
		/// </summary>
		private void ShowAndHideWebcam()
		{
			int localWorkingAreaHeight = Screen.PrimaryScreen.WorkingArea.Height;
			int localWorkingAreaWidth = Screen.PrimaryScreen.WorkingArea.Width;
			// Sets bit 0 of DevFlag and keeps all other bits.
			DAT.A.CustSet.DevFlag = (DAT.A.CustSet.DevFlag | 1);
			ClipCursorClear();
			myWebCamBild = new frmWebCamBild();
			int localLEFT = localWorkingAreaWidth - this.Width - myWebCamBild.Width - HSFPosHeightDefault;
			int localTOP = HSFPosHeightDefault;
			myWebCamBild.Location = new System.Drawing.Point(localLEFT, localTOP);
			myWebCamBild.TopMost = true;
			myWebCamBild.Show();
		}
		/// <summary>
		/// Sets up a 2 by 2 copy run with reference offsets 12.5 and 7.5, then loops until
		/// HSF.CheckAndSetCopyParameter returns false.
		/// </summary>
		private void Test_Copy()
		{
			ClipCursorClear();
			DAT.A.AnzahlCopyX = 2;
			DAT.A.AnzahlCopyY = 2;
			DAT.A.XRefOffset = 12.5;
			DAT.A.YRefOffset = 7.5;
			DAT.A.CopyCounterX = 0;
			DAT.A.CopyCounterY = 0;

			// With 2 copies in X and 2 in Y this gives 2*2+2+2 = 8.
			DAT.A.CopyCounterXY = DAT.A.AnzahlCopyX * DAT.A.AnzahlCopyY + DAT.A.AnzahlCopyX + DAT.A.AnzahlCopyY;
			DAT.A.TempPosRefX = DAT.A.TempPosRefY = 0;
			do
			{
				// Each pass beeps at 1000 Hz for 500 ms, then calls myOutCOM.delay(500) before the
				// parameters are checked. The body runs at least once.
				System.Console.Beep(1000, 500);
				myOutCOM.delay(500);
			} while (HSF.CheckAndSetCopyParameter());
		}



		// Die Methode cbxHeizungEinAus2_CheckedChanged() wird aufgerufen, wenn der Benutzer das Heizung 2 Checkbox gecheckt
		private void cbxHeizungEinAus2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Heater-2 version of cbxHeizungEinAus1_CheckedChanged, using channel K2 and wait
			// command "M15 T2.1". Unchecking sends "M25 K2 D0". A valid tick sends the text as the
			// target, stores it in HzStatus2 and unchecks the box again for 0. Example: "0" ticked
			// gives "M25 K2 T0" and an unchecked box. "401" is rejected, the box is unchecked
			// silently and the message is shown.
			int localmyString = -1;
		
			// Prüfen, ob heizung 2 nicht intern verändert worden ist
			if (!DAT.A.ChangedInternally)
			{
				if (!cbxHeizungEinAus2.Checked)
				{
					//---- Kaltstart(cold Start) -----
					DAT.A.TeachFlag = true;
					DAT.A.Teach = "M25 K2 D0";
					frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
				}
				else
				{
					//---- Heizung-Temperaturregelung (Heater-temperature control) -----
					localmyString = mySU.StringToInt32(tbxSollTemperatur2.Text);
					// EditBox auslesen und einen mathematischen Wert konvertieren
					if (CheckTemperatur(localmyString))
					{
						//EditBox liegt innerhalb der definierten Werte
						DAT.A.TeachFlag = true;
						DAT.A.Teach = "M25 K2";
						DAT.A.Teach = DAT.A.Teach + " T" + tbxSollTemperatur2.Text;
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
						if (ErrorCode == 0)
						{// Fehlerfrei?

							DAT.A.ChangedInternally = true;
							// Prüfen ob HzSollTempNccad = 0 ist
							if (localmyString == 0)
							{
								cbxHeizungEinAus2.Checked = false;
							}
							else
							{
								cbxHeizungEinAus2.Checked = true;
							}
							DAT.A.HzStatus2.HzSollTempNccad = localmyString;
							DAT.A.ChangedInternally = false;
							if (cbxWarteAufHeizung2.Checked)
							{
								if (localmyString > 0)
								{
									DAT.A.TeachFlag = true;
									DAT.A.Teach = "M15 T2.1";
									frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
								}
							}

						}
					}
					else
					{
						//---- invalid Temperature-----
						ClipCursorClear();
					
						DAT.A.ChangedInternally = true;
						cbxHeizungEinAus2.Checked = false;
						DAT.A.ChangedInternally = false;



						MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10180), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.Focus();
                        tbxSollTemperatur2.Focus();
                        tbxSollTemperatur2.Select(0, tbxSollTemperatur2.Text.Length);
                        SetAndClipMouse();
                        this.BringToFront();
					}
				}
			}
			DAT.A.ChangedInternally = false;
		}
		private void tbxSollTemperatur2_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//tbxSollTemperatur2_MouseClick() wird aufgerufen, wenn der Benutzer
			// in die tbxSollTemperatur2 klickt

			// Den Inhalt der tbxSollTemperatur2(Heizung 2) zu markieren
			tbxSollTemperatur2.Select(0, tbxSollTemperatur2.Text.Length);

		}
		private void tbxSollTemperatur2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Heater-2 version of tbxSollTemperatur1_KeyDown. Enter with 0 sends "M25 K2 D0" and
			// unchecks cbxHeizungEinAus2. Enter with 1 to 400 sends "M25 K2 T<text>", checks the
			// box and, if cbxWarteAufHeizung2 is checked, sends "M15 T2.1".
			int localFehler = 0;
			int localSollTemp = 0;
			if (DAT.A.DokuMode)
			{
				return;
			}
			KOSY_UTILS.KeyboardUtils.NurZahl(e);
            COB_Direkteingabe.Text = "";

            if (!DAT.A.intKosyPerBefehl)
			{
                if (e.KeyCode == Keys.Return)
                {
                    localSollTemp = mySU.StringToInt32(tbxSollTemperatur2.Text);

                    if (CheckTemperatur(localSollTemp))
                    {
                        //----- Soll-Temperatur liegt im zulässigen Bereich -----
                        if (localSollTemp == 0)
                        { //Kaltstart Einschalten?

                            //----------- Steuerung der Heizung 2 (neues Design)-----------
                            DAT.A.TeachFlag = true;
                            DAT.A.Teach = "M25 K2";
                            tbxSollTemperatur2.Text = "0";
                            DAT.A.Teach = DAT.A.Teach + " D" + tbxSollTemperatur2.Text;
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
                            if (localFehler == 0)
                            {
                                DAT.A.ChangedInternally = true;
                                DAT.A.HzStatus2.HzSollTempNccad = localSollTemp;
                                cbxHeizungEinAus2.Checked = false;
                                DAT.A.ChangedInternally = false;
                            }
                        }
                        else
                        { // Nein, also Temperatur regeln
                            //----------- Steuerung der Heizung 2 (neues Design)-----------
                            if (DAT.A.ManualOpMode == 0 && DAT.A.intRichtung != 0)
                            {
                                myOutCOM.HandleStepError(39, ref localFehler);
                            }
                            DAT.A.TeachFlag = true;
                            DAT.A.Teach = "M25 K2";
                            DAT.A.Teach = DAT.A.Teach + " T" + tbxSollTemperatur2.Text;
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
                            if (localFehler == 0)
                            {
                                DAT.A.ChangedInternally = true;
                                cbxHeizungEinAus2.Checked = true;
                                DAT.A.ChangedInternally = false;
                                // HzSollTempNccad wird in Procedure CNC_Hz_Querverweis gesetzt (nach neuem Design)
                                if (cbxWarteAufHeizung2.Checked)
                                {
                                    DAT.A.TeachFlag = true;
                                    DAT.A.Teach = "M15 T2.1";
                                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref localFehler);
                                }
                            }
                        }
                    }
                    else
                    {
                        //----- Invalid Schwanktemperatur -----
                        ClipCursorClear();
                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10180), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.Focus();
                        tbxSollTemperatur2.Focus();
                        tbxSollTemperatur2.Select(0, tbxSollTemperatur2.Text.Length);
                        SetAndClipMouse();
                        this.BringToFront();
                    }
                }
			}
		}
		private void tbxIstTemperatur1_Click(System.Object sender, System.EventArgs e)
		{
			//tbxIstTemperatur1_Click() die Methode wird aufgerufen, wenn
			// der Benutzer die aktuelle Temperatur von der Heizung 1(Heater1) anfordert

			//Die Funktion(methode) tbxIstTemperatur1_Click() fordert
			// die reele Temperatur der Heizung 1 von der SPS ab und zeigt
			// sie auf das tbxIstTemperatur1 Display.

			if ((DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12))
			{
				// Anything is requested only when IndexBAE is 7 or 12, this bit of ControlProps is
				// set, intRichtung is 0 and intKosyPerBefehl is false. Otherwise the click does
				// nothing.
				if (((DAT.COMD.ControlProps & 131072u) == 131072u))
				{
					if (DAT.A.intRichtung == 0)
					{
						if (!DAT.A.intKosyPerBefehl)
						{
							myOutCOM.ReceiveTemperature(1, ref ErrorCode);
							// Heater 2 is read as well when its own ControlProps bit is set and
							// HzStatus2.HzAktiv is true. One click can thus refresh both values
							// before ShowCurrentValues(8) redraws them.
							if (((DAT.COMD.ControlProps & 262144u) == 262144u))
							{
								if (DAT.A.HzStatus2.HzAktiv)
								{
									myOutCOM.ReceiveTemperature(2, ref ErrorCode);
								}
							}
							frmMaster.myHSF.ShowCurrentValues(8);
						}
					}
				}
			}
		}
		private void tbxIstTemperatur2_Click(System.Object sender, System.EventArgs e)
		{
			//tbxIstTemperatur2_Click() die Methode wird aufgerufen, wenn
			// der Benutzer die aktuelle Temperatur von der Heizung 2(Heater2) anfordert

			//Die Funktion(methode) tbxIstTemperatur2_Click() fordert
			// die reele Temperatur der Heizung 2 von der SPS ab und zeigt
			// sie auf das tbxIstTemperatur2 Display.

			if ((DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12))
			{
				// Only the heater-2 bit is tested here. If HzAktiv is false nothing is read, but
				// ShowCurrentValues(8) still runs.
				if (((DAT.COMD.ControlProps & 262144u) == 262144u))
				{
					if (DAT.A.intRichtung == 0)
					{
						if (!DAT.A.intKosyPerBefehl)
						{
							if (DAT.A.HzStatus2.HzAktiv)
							{
								myOutCOM.ReceiveTemperature(2, ref ErrorCode);
							}
							frmMaster.myHSF.ShowCurrentValues(8);
						}
					}
				}
			}
		}


        #region HSP CCachse

        private void btnStromlosHPCAchse_Click(System.Object sender, System.EventArgs e)
		{
			// Switches the C-axis servo off only when CheckCAchse is nonzero and
			// CodeCAchse_ServoCAchse is 0. ServoIstAus is set to -1 in every case, and focus
			// returns to the direct-input box.
			int Cnt = 0;
			if (DAT.A.CheckCAchse != 0)
			{
				if (DAT.A.CodeCAchse_ServoCAchse == 0)
				{
					// der Servo für die C-Achse existiert
					myOutCOM.SendServoAnAus(0, ref Cnt); // Aus
				}
			}
			DAT.A.ServoIstAus = -1; // neue Zuordnung noch nicht erfolgt
			// Fokus zurücksetzen
			COB_Direkteingabe.Text = "";
			if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
            {
				COB_Direkteingabe.Focus();
			}
		}
#endregion

		private System.Drawing.Image LoadPicture(int paramNumber)
		{


			// Uses the "*.jpg" search pattern by default.
			return LoadPicture(paramNumber, "*.jpg");
		}
		// Extension als weiterer Parameter
		private System.Drawing.Image LoadPicture(int paramNumber, string extension)
		{


			// Loads the first file matching the pattern in
			// StartupPath/NCwizardFolder/<paramNumber> and copies it into a Bitmap; for example,
			// paramNumber 3 searches the subfolder "3". On any exception it shows the message with
			// the file name and returns a blank 25 by 25 bitmap.
			System.Drawing.Image localLoadPicture = new System.Drawing.Bitmap(25, 25);
			string localPicture = System.IO.Path.Combine(Application.StartupPath, DAT.A.NCwizardFolder);
			string localFilename = "";
			try
			{

				localPicture = System.IO.Path.Combine(localPicture, paramNumber.ToString());
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(localPicture);
				// Only the first file that GetFiles returns is used. If none matches,
				// localFilename stays empty, and opening it throws into the catch below.
				foreach (System.IO.FileInfo fi in di.GetFiles(extension))
				{
					localFilename = System.IO.Path.Combine(localPicture, fi.Name);
					break;
				}
				// Picture einlesen
				System.IO.FileStream localFileStream = new System.IO.FileStream(localFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				// Image.FromStream needs its stream for the image's lifetime, so a copy is kept.
				using (System.Drawing.Image tmp = System.Drawing.Image.FromStream(localFileStream)) localLoadPicture = new System.Drawing.Bitmap(tmp);
				localFileStream.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n" + localFilename, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			return localLoadPicture;
		}



        private void btnWeiter_Click(System.Object sender, System.EventArgs e)
		{

			// Feeds the F9 key into the HSF input handling, as if it were pressed on the keyboard.
			frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.F9));
		}

		private void btnAbbrechen_Click(System.Object sender, System.EventArgs e)
		{
			// Stops through Nothalt before the NC wizard is hidden with AppearanceMode 0.
			frmMaster.myHSF.Nothalt();
			DAT.A.M10000status.AppearanceMode = 0;
			ShowAndHideNCwizard(DAT.A.M10000status);
		}

		private void btnBeenden_Click(System.Object sender, System.EventArgs e)
		{
			// Hides the NC wizard without a stop, then closes the manual control.
			DAT.A.M10000status.AppearanceMode = 0;
			ShowAndHideNCwizard(DAT.A.M10000status);
			HandsteuerungSchliessen();

		}


		private void COB_Direkteingabe_ClientSizeChanged(System.Object sender, System.EventArgs e)
		{

		}

		private void COB_Direkteingabe_DropDown(System.Object sender, System.EventArgs e)
		{
			// The cursor clip is released while the drop-down list is open and restored in
			// DropDownClosed.
			ClipCursorClear();
		}

		private void COB_Direkteingabe_DropDownClosed(System.Object sender, System.EventArgs e)
		{
			SetAndClipMouse();
		}

		private void COB_Direkteingabe_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{

		}

		private void COB_Direkteingabe_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{


		}

		#endregion

		#region Miscellaneous Functions


		public System.Windows.Forms.Control GetControlByName(System.Windows.Forms.Control container, string name)
		{

			// Depth-first search: each child's name is checked before its own children, so a match
			// deep inside an earlier child wins over a later sibling. The container itself is not
			// compared, and null means no match.
			foreach (System.Windows.Forms.Control c in container.Controls)
			{
				if ((c.Name == name))
				{
					return c;
				}
				else if (c.HasChildren)
				{
					System.Windows.Forms.Control found = GetControlByName(c, name);
					if ((found != null))
					{
						return found;
					}
				}
			}

			return null;

		}

		private void SetControlColors(System.Windows.Forms.Control container, System.Drawing.Color backColor)
		{
			// Recolors every descendant control, but not the container itself.
			foreach (System.Windows.Forms.Control c in container.Controls)
			{
				c.BackColor = backColor;
				if (c.HasChildren)
				{ //look for more children
					SetControlColors(c, backColor);
				}
			}
			return;
		}

		private void SetSpecialControlColors()
		{
			// The loop runs pnlKoordinaten.Length times and indexes lblKoordWerte and
			// lblKoordNamen by the same counter. Each pair of labels gets Lime.
			int Counter = 0;
			// KOSY_Punkte
			for (Counter = 0; Counter < (pnlKoordinaten.Length); Counter++)
			{
				System.Drawing.Color mycolor = Color.Lime;
				lblKoordWerte[Counter].BackColor = lblKoordNamen[Counter].BackColor = mycolor;
			}
			// Textboxen

			tbxSollTemperatur2.BackColor = SystemColors.Window;// standardcolor
			tbxSollTemperatur1.BackColor = SystemColors.Window;
			COB_Direkteingabe.BackColor = SystemColors.Window;
			TBO_Voltage0.BackColor = SystemColors.Window;
			TBO_SpindleRPM.BackColor = SystemColors.Window;
			TBO_SpindlePos.BackColor = SystemColors.Window;
			TBO_Rueckzug.BackColor = SystemColors.Window;
			TBO_AntastDurchmesser.BackColor = SystemColors.Window;


			// Letzte Meldungen
			System.Windows.Forms.GroupBox mygroup = GBO_Meldung;
			// The labels are listed in reverse order, but all three labels and the group box
			// become red.
			System.Windows.Forms.Label[] lblLAB_CNC = {LAB_CNC2, LAB_CNC1, LAB_CNC0};
			lblLAB_CNC[0].BackColor = Color.Red;
			lblLAB_CNC[1].BackColor = Color.Red;
			lblLAB_CNC[2].BackColor = Color.Red;
			mygroup.BackColor = Color.Red;
		}




        #endregion
        #region  SpindelDrehzahlAuswerten

        // Procedure SpindelDrehzahlAuswerten wird aufgerufen, wenn die Spindel Drehzahl geändert wird
        private void SpindelDrehzahlAuswerten(int Drehzahl)
		{
			// Sends the spindle command for the speed Drehzahl, choosing the command by IndexBAE.
			// For 0 or 1 it uses M03, M04 or M02 with C0. For 3, 4, 5 or 10 it converts the speed
			// to a voltage, sends "M25 U<voltage>" and switches a relay. Other values send
			// nothing. A speed that fails CheckDrehzahl only shows a message and refocuses
			// TBO_SpindleRPM.
			if (DAT.A.ChangedInternally)
			{
				return;
			}
			// ChangedInternally stays set for the whole run, so a nested call while the speed or
			// voltage boxes are written here returns at once.
			DAT.A.ChangedInternally = true;
			float SpannungBAE = 0f;
			float ProzentWert = 0f;

			if (CheckDrehzahl(Drehzahl))
			{
				if (!(Drehzahl > 0))
				{
					if ((DAT.A.IndexBAE == 0 || DAT.A.IndexBAE == 1))
					{
						TBO_SpindleRPM.Text = "0";
						// Standard
						DAT.A.Teach = "M02 C0";
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
					}
					else if ((DAT.A.IndexBAE == 3 || DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5 || DAT.A.IndexBAE == 10))
					{
						DAT.A.Teach = "M25";
						TBO_Voltage0.Text = "0";
						DAT.A.Teach = DAT.A.Teach + " U0";
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
						DAT.A.AnzSpannung = "0";
						DAT.A.AnzSpannungK = "0";
						DAT.A.AnzSpindleRPM = "0";
						// The relay argument is 6 when OEMmajNccad is 1 or 2 and IndexBAE is not
						// 10, and 2 otherwise.
						if((DAT.A.OEMmajNccad == 2 || DAT.A.OEMmajNccad == 1) && 10 != DAT.A.IndexBAE)
						DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(6, false, out ErrorCode);
                        
						else DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(2, false, out ErrorCode);
						// A failure while building the relay string is dropped by resetting
						// ErrorCode, and nothing is sent.
						if (ErrorCode != 0)
						{
							ErrorCode = 0;
						}
						else
						{
							frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
						}
					}
				}
				else
				{
					if (DAT.A.ManualOpMode == 0 & DAT.A.intRichtung != 0)
					{
						myOutCOM.HandleStepError(39, ref ErrorCode);
					}
					DAT.A.MainSpindleState = true;


					DAT.A.TeachFlag = true;
					if ((DAT.A.IndexBAE == 0 || DAT.A.IndexBAE == 1))
					{
						if (rbtnAUSGABECAchseRight.Checked)
						{
							DAT.A.Teach = "M03";
						}
						else
						{
							DAT.A.Teach = "M04";
						}
						// The speed is read again from TBO_SpindleRPM, not taken from Drehzahl.
						// For example, the right direction checked with text "1200" gives "M03 C0
						// S1200".
						DAT.A.Teach = DAT.A.Teach + " C0 S" + System.Convert.ToInt32(TBO_SpindleRPM.Text);
						DAT.A.LastSpindleRPM = System.Convert.ToInt32(TBO_SpindleRPM.Text);
						TBO_SpindlePos.Enabled = false;
						DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text;
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode); // Drehzahl Hauptspindel Start
					}
					else if ((DAT.A.IndexBAE == 3 || DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5 || DAT.A.IndexBAE == 10))
					{
						DAT.A.Teach = "M25";
						SpannungBAE = MISC.BAE.SpannungAusDrehzahl(Drehzahl, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
						// F2 with the invariant culture always writes a point as the decimal
						// separator. For example, 5.5 becomes "5.50", so the command reads "M25
						// U5.50".
						TBO_Voltage0.Text = SpannungBAE.ToString("F2", CultureInfo.InvariantCulture);

						DAT.A.Teach = DAT.A.Teach + " U" + TBO_Voltage0.Text;
						frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode); // Drehzahl Hauptspindel Start

						ProzentWert = (SpannungBAE * 100) / 255;
						DAT.A.AnzSpannung = TBO_Voltage0.Text;
						// The voltage is divided by 2.5; for example, 5.00 gives "2.00".
						DAT.A.AnzSpannungK = ((double) SpannungBAE / 2.5).ToString("F2", CultureInfo.InvariantCulture);

						
						// Nicht mit SPINDELLAUF ! Das funktioniert nicht, wenn die Sollwerte zu schnell beschrieben werden!

						if ((!cboAUSGABECAchse.Checked))
						{
							if((DAT.A.OEMmajNccad == 2 ||DAT.A.OEMmajNccad ==1 )&& 10 != DAT.A.IndexBAE)
							DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(6, true, out ErrorCode);
                            else
							DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(2, true, out ErrorCode);
							// 3.5.17: Reale Fehlerbehandlung
							if (ErrorCode != 0)
							{
								ErrorCode = 0;
							}
							else
							{
								frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
							}
						}
						DAT.A.AnzSpindleRPM = Drehzahl.ToString();


					}

				}
				// Spindel Drehzahl geändert - Kreisprozess vermeiden
				if ((DAT.A.IndexBAE == 3 || DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5 || DAT.A.IndexBAE == 10))
				{
					// Without error, the speed box is rewritten with the speed computed back from
					// the voltage, rounded with F0, so it shows the value that belongs to the sent
					// voltage. A zero voltage or zero speed leaves the box unchanged.
					if (ErrorCode == 0)
					{
						DAT.A.ChangedInternally = true;
						if (SpannungBAE != 0 && Drehzahl != 0)
						{
							TBO_SpindleRPM.Text = (MISC.BAE.DrehzahlAusSpannung(SpannungBAE, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax)).ToString("F0", CultureInfo.InvariantCulture);
							DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text;
						}
						DAT.A.ChangedInternally = false;
					}
				}
			}
			else
			{
				ClipCursorClear();
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS130109_1"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Focus();
				TBO_SpindleRPM.Focus();
				TBO_SpindleRPM.Select(0, TBO_SpindleRPM.Text.Length);
				SetAndClipMouse();
				this.BringToFront();
			}

			// Clears the guard on every path, including after the invalid-speed message.
			DAT.A.ChangedInternally = false;
		}
		#endregion
	}
}
