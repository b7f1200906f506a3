/*
 * Event handlers for the input fields of the technology-data editor check entered values, store
 * them and drive a tooltip window that is shared with myMaster. Leaving the infeed box takes one
 * of two branches, chosen from the file's Betriebsmode and ActivePlane. In the milling branch the
 * infeed is written to CAD object 0 and saved. In the turning branch the finishing height is kept
 * at no more than a tenth of the infeed. The mouse handlers share ToolTipWindow_gesperrt,
 * ToolTip_Dialog and tmrToolTipShow, and the relay checkboxes are folded into the bit patterns
 * frmMaster.RelaisVor and frmMaster.RelaisNach.
 */
using System;
using System.Windows.Forms;
using static KOSY_UTILS.KeyboardUtils;
using static KOSY_UTILS.StringUtils;
using static Sprache_nccad.TexteNccad;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{

		/// <summary>
		/// Runs when focus leaves the infeed box, reading the current file's settings through
		/// DAT.A.File_Data[DAT.A.FileNr].
		/// </summary>
		private void txtToolZustellung_Leave(System.Object sender, System.EventArgs e)
		{
			double value = 0.0;
			double value2 = 0.0;
			double dRuecksGew = 0.0;
            // If the text fails Pruefe_String, value2 stays 0.0 and that zero is what the milling
            // branch stores.
            if (Pruefe_String(txtToolZustellung.Text))
                value2 = frmMaster.myStrUtls.StringToDouble(txtToolZustellung.Text);
            // Because && binds tighter than ||, mode 3 counts as milling only when ActivePlane is
            // not 1. Modes 1, 4, 6 and 15 always count as milling. Any mode not named in either
            // condition leaves the method without doing anything.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6
				|| DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane != 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                // Fräsen
                if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
				{
                    // If the depth text fails Pruefe_String, ZustellungSetzen is skipped and the
                    // infeed is stored exactly as typed.
                    if (Pruefe_String(txtToolTiefe.Text))
                    {
                        value = frmMaster.myStrUtls.StringToDouble( txtToolTiefe.Text);
                        // ZustellungSetzen is called when the thread button is off and object 0 is
                        // not type 49, or when a loaded drawing part above 0 is not type 49. This
                        // block runs only when the group index is below zero, so the last term
                        // never decides here.
                        if ((myMaster.btnCADGewinde.Checked == false 
                            && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ != 49)
                            || (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                            && DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 49)
                            || frmMaster.Gruppe_geladen_f_Bearbeitung > 0)
                        {
                            ZustellungSetzen(value, value2);
                            value2 = frmMaster.myStrUtls.StringToDouble(txtToolZustellung.Text);
                        }

                    }
                    // The infeed is stored as the box shows it, after ZustellungSetzen may have
                    // limited it to the depth.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Zustellung = value2;
                    // The save comes after the value is written into record 0, so the saved object
                    // already carries the new infeed.
                    myMaster.CADObjektSave(0);
				}
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1
				|| DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
            {
                // Drehen
                // Schlichthöhe bestimmen
                if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
                {
					// Outside a group, the finishing height is checked only for plain turning.
					// That means no thread or parting button is active, the loaded part is not
					// type 104, 103 or 51, and the selected machining index is at most 2.
					// Zeichnungsteil_geladen_f_Bearbeitung is used directly as an index here, so
					// it must point to an existing CAD object.
					if (myMaster.btnCADGewindeAussen.Checked == false && myMaster.btnCADGewindeInnen.Checked == false 
						&& myMaster.btnCADAbstechen.Checked == false && DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 104
						&& DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 103
						&& DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 51
						&& cboBearbeitung.SelectedIndex <= 2)
					{
						SchlichthoeheSetzen();
					}
				}
                else
                {
                    // With a group loaded, only machining indices 1, 2 and 5 trigger the check,
                    // whatever the buttons and object types are.
                    if (cboBearbeitung.SelectedIndex == 1 || cboBearbeitung.SelectedIndex == 2 || cboBearbeitung.SelectedIndex == 5)
                    {
                        SchlichthoeheSetzen();
                    }
                }
			}
		}

		/// <summary>
		/// Limits the finishing height to one tenth of the infeed and rewrites the box when it is
		/// out of range. Example: infeed 2.0 with height 0.5 is above 0.2, so the box becomes
		/// "0.200" and message 10355 is shown. Height 0 gives "0.200" and message 10354. Infeed 0
		/// or below shows warning 10356 and leaves the box unchanged.
		/// </summary>
		private void SchlichthoeheSetzen()
		{
			double dZustTief = 0.0;
			double dSchlHoeh = 0.0;
			// Both boxes are parsed without a Pruefe_String check, so the result for an empty or
			// odd text depends on StringToDouble.
			dZustTief = frmMaster.myStrUtls.StringToDouble(txtToolZustellung.Text);
			dSchlHoeh = frmMaster.myStrUtls.StringToDouble(txtSchlichhoehe.Text);
			// kontrolle für Schlichhöhe
			if ((dSchlHoeh <= 0.0 || dSchlHoeh > dZustTief / 10.0) && dZustTief > 0.0)
			{
				// InvariantCulture with F3 always writes a dot as the decimal separator and three
				// decimals, whatever the system culture is.
				txtSchlichhoehe.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", dZustTief / 10.0);
				if (dSchlHoeh <= 0.0)
					MessageBox.Show(GetText(10354), GetText(4261), MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
					// Abfrage ob Schlichthöhe muss kleiner als Zustelltiefe / 10
					MessageBox.Show(GetText(10355), GetText(4261), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Nullproblem
            else if (dZustTief <= 0.0)
            {
	          MessageBox.Show(GetText(10356), GetText(4261), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

		/// <summary>
		/// Clicking into the field closes any open tooltip dialog.
		/// </summary>
		private void txtToolZustellung_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}


		private void txtToolSchlichtenUebermass_KeyDown(System.Object sender, KeyEventArgs e)
		{
			// Every key press in this box is passed to IgnoriereAusserZahl with false. The other
			// KeyDown handlers below follow the same pattern.
			IgnoriereAusserZahl(e, false);
		}

		private void txtToolSchlichtenUebermass_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		/// <summary>
		/// Shows the tooltip only when tooltips are enabled and not locked. The four numbers are
		/// passed unchanged to TooltipDialogAnzeigen.
		/// </summary>
		private void txtToolSchlichtenUebermass_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(13, 13, 13, 13);
		}

		/// <summary>
		/// If the box has focus and text selected, the tooltip is locked so that MouseEnter
		/// handlers stop reopening it. If it has focus with no selection and the dialog is hidden,
		/// the lock is released. In every case the dialog is hidden and the show timer is stopped.
		/// </summary>
		private void txtToolSchlichtenUebermass_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtToolSchlichtenUebermass.Focused)
			{
				if (txtToolSchlichtenUebermass.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtToolSchlichtenUebermass.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			// Hiding the dialog and stopping the timer happen even when the box is not focused, so
			// the lock state is left as it was.
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtToolSchlichtenAufmass_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtToolSchlichtenAufmass_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtRueckstellmass_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtRueckstellmass_Leave(System.Object sender, System.EventArgs e)
		{
		}

		private void txtRueckstellmass_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtRueckstellmass_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(37, 37, 37, 37);
		}

		private void txtRueckstellmass_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtRueckstellmass.Focused)
			{
				if (txtRueckstellmass.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtRueckstellmass.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtWinkel_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtWinkel_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		private void txtWinkel_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(74, 74, 37, 37);
		}

		private void txtWinkel_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtWinkel.Focused)
			{
				if (txtWinkel.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtWinkel.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}


		private void txtSchlichhoehe_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtSchlichhoehe.Focused)
			{
				if (txtSchlichhoehe.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtSchlichhoehe.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtSchlichhoehe_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		/// <summary>
		/// Only mode 2, or mode 3 on plane 1, is checked here; mode 5 is not. Unlike
		/// SchlichthoeheSetzen, this handler only warns and does not change the box. Example:
		/// infeed 1.5 and height 0.2 is above 0.15, so message 10355 appears.
		/// </summary>
		private void txtSchlichhoehe_Leave(System.Object sender, System.EventArgs e)
		{
			double value = 0.0;
			double value2 = 0.0;
            if (Pruefe_String(txtSchlichhoehe.Text))
                value2 = frmMaster.myStrUtls.StringToDouble(txtSchlichhoehe.Text);
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
            {
                value = frmMaster.myStrUtls.StringToDouble(txtToolZustellung.Text);
                // value2 is parsed again without Pruefe_String, replacing the value read above.
                value2 = frmMaster.myStrUtls.StringToDouble(txtSchlichhoehe.Text);
                if (value2 > value / 10.0)
                {
                    // This uses the two-argument MessageBox overload with an upper-cased title, so
                    // there is no icon.
                    MessageBox.Show( GetText(10355),    GetText(4261).ToUpper());
                }
            }
		}

		private void txtSchlichhoehe_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtSchlichhoehe_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(77, 77, 59, 51);
		}

		private void txtUeberlFaktor_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(75, 75, 37, 37);
		}

		private void txtUeberlFaktor_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (txtUeberlFaktor.Focused)
			{
				if (txtUeberlFaktor.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtUeberlFaktor.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtUeberlFaktor_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtUeberlFaktor_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		/// <summary>
		/// Every click rewrites all eight bits from all eight checkboxes, so the pattern matches
		/// the boxes as a whole, not only the one that was clicked.
		/// </summary>
		private void chkRelaisVorher_Click(System.Object sender, System.EventArgs e)
		{
			for (int i = 0; i <= 7; i++)
			{
				if (frmMaster.cboRelaisVor[i].Checked)
				{
					// frmMaster.RelaisVor is passed by ref, so HandleRelais updates the shared
					// field in place.
					HandleRelais(i, true, ref frmMaster.RelaisVor);
				}
				else
				{
					HandleRelais(i, false, ref frmMaster.RelaisVor);
				}
			}
		}

		/// <summary>
		/// Works the same way as chkRelaisVorher_Click, but for the after-checkboxes and
		/// frmMaster.RelaisNach.
		/// </summary>
		private void chkRelaisNacher_Click(System.Object sender, System.EventArgs e)
		{
			for (int i = 0; i <= 7; i++)
			{
				if (frmMaster.cboRelaisNach[i].Checked)
				{
					HandleRelais(i, true, ref frmMaster.RelaisNach);
				}
				else
				{
					HandleRelais(i, false, ref frmMaster.RelaisNach);
				}
			}
		}

        /// <summary>
        /// A true Value clears bit Index and a false Value sets it. Index is expected to be from 0
        /// to 7.
        /// </summary>
        public void HandleRelais(int Index, bool Value, ref int RelaisMuster)
		{
			// For indices 0 to 7, Math.Pow gives exact powers from 1 to 128, so the cast to int
			// loses nothing.
			int zweihochi = (int)Math.Pow(2, Index);
			if (Value)
			{
				// Example: Index 3 gives 8 and a mask of 247. A pattern of 255 becomes 247 (bit 3
				// cleared), and any bits above bit 7 are dropped as well.
				RelaisMuster = RelaisMuster & (255 - zweihochi);
			}
			else
			{
				// Example: Index 3 on a pattern of 0 gives 8. A bit that is already set stays
				// unchanged.
				RelaisMuster = RelaisMuster | (zweihochi);
			}
		}

		private void txtPulsabstand_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtPulsabstand.Focused)
			{
				if (txtPulsabstand.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtPulsabstand.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtPulsabstand_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtPulsabstand_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtPulsabstand_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(37, 37, 37, 37);
		}


		private void cboBearbeitungsrichtung_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void cboBearbeitungsrichtung_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            // This combo box places the tooltip itself instead of calling TooltipDialogAnzeigen.
            // It does so only while ToolTip_Dialog_geoeffnet is false.
            if (frmMaster.ToolTip_Dialog_geoeffnet == false)
			{
				// The dialog is first placed at the mouse position plus the shared offset.
				myMaster.ToolTip_Dialog.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
				myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;

				int ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
				int ScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;

				// If the dialog would reach past the bottom of the primary screen's working area,
				// it is moved above the cursor. Example: height 1040, dialog 200, mouse Y 900,
				// offset 20 gives 920, which is above 840, so Top becomes 900 - 20 - 200 = 680.
				if (myMaster.ToolTip_Dialog.Top > ScreenHeight - myMaster.ToolTip_Dialog.Height)
					myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myMaster.ToolTip_Dialog.Height;
				// The same flip is applied horizontally, so the dialog moves to the left of the
				// cursor.
				if (myMaster.ToolTip_Dialog.Left > ScreenWidth - myMaster.ToolTip_Dialog.Width)
					myMaster.ToolTip_Dialog.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myMaster.ToolTip_Dialog.Width;

                int marked = 0;
                marked = DAT.A.Marked_Objects[1];
                // A value of -1 in Marked_Objects[1] is replaced by 0 before the hint is built.
                if (DAT.A.Marked_Objects[1] == -1)
                    marked = 0;


                Hinweisfenster_Bearbeitungsrichtung(marked);
                // The show timer is started only after the hint content has been set.
                myMaster.tmrToolTipShow.Enabled = true;

			}

		}

		private void cboBearbeitungsrichtung_MouseLeave(System.Object sender, System.EventArgs e)
		{
			// Unlike the text-box handlers, this always releases the lock, whatever the focus or
			// selection.
			myMaster.ToolTipWindow_gesperrt = false;
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtSicherheitsabstand_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtSicherheitsabstand_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

            myMaster.TooltipDialogAnzeigen(72, 72, 37, 37);
		}

		private void txtSicherheitsabstand_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtSicherheitsabstand.Focused)
			{
				if (txtSicherheitsabstand.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtSicherheitsabstand.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtSicherheitsabstand_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtSichAbstZ_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (txtSichAbstZ.Focused)
			{
				if (txtSichAbstZ.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtSichAbstZ.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtSichAbstZ_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtSichAbstZ_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;
            myMaster.TooltipDialogAnzeigen(37, 37, 37, 37);
		}

		private void txtSichAbstZ_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}

		private void txtVersatz_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void txtVersatz_MouseEnter(System.Object sender, System.EventArgs e)
		{
            if (myMaster.Use_ToolTipWindow == false)
                return;
            if (myMaster.ToolTipWindow_gesperrt == true)
                return;
            // This handler also checks ToolTip_Dialog_geoeffnet, so an already open dialog is not
            // shown again.
            if (frmMaster.ToolTip_Dialog_geoeffnet == false)
			{
				myMaster.TooltipDialogAnzeigen(37, 37, 37, 37);
			}
		}

		private void txtVersatz_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (txtVersatz.Focused)
			{
				if (txtVersatz.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtVersatz.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
					myMaster.ToolTipWindow_gesperrt = false;
			}
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		private void txtVersatz_KeyDown(System.Object sender, KeyEventArgs e)
		{
			IgnoriereAusserZahl(e, false);
		}
	}
}
