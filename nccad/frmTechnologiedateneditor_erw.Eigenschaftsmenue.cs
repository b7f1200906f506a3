/*
 * Adds behaviour to the technology data editor form: it keeps the partial infeed within the total
 * depth, switches the tool row between thread-milling and normal layout, and wires key filtering
 * and tooltip handling for the reduction and dwell-time fields. It also toggles between the tool
 * combo box and the diameter label from the correction-memory menu item, maps list indices to and
 * from a Bae code, and loads default values from TechnoDefault.ini. State is shared through DAT.A
 * flags and CAD arrays, frmMaster's fields and myMaster's tooltip window. KorrekturspKontextMenue
 * sets the menu item's check state when the menu is built, and the click handler toggles it and
 * writes it back to DAT.A before it reads the flags.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DAT;
using System.Globalization;

using INI_FILE_HANDLING;
using Sprache_nccad;
using System.Drawing.Printing;
using KOSY_UTILS;
using nccad;


namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
    {



        #region "Eigenschaftsmenüpunktaktionen"

        /// <summary>
        /// Writes the total depth, formatted with three decimals and a '.' separator, into the
        /// partial infeed box in two cases: the depth is nonzero and the infeed is not positive, or
        /// the infeed exceeds the depth. Example: Tiefe 2, Zustellung 3 gives "2.000". Tiefe 2,
        /// Zustellung 0.5 leaves the box unchanged. Only the text box is changed; the arguments are
        /// not.
        /// </summary>
        void ZustellungSetzen(double Tiefe, double Zustellung)
        {
            if (Tiefe != 0 && Zustellung <= 0)
            {
                txtToolZustellung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Tiefe);
            }

            if (Zustellung > Tiefe)
            {
                txtToolZustellung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Tiefe);
            }
        }


        /// <summary>
        /// With Anzeigen true and Fraesen false, nothing is changed. With Anzeigen false, every
        /// control that the thread-milling branch shows is hidden again and the narrowed diameter
        /// row gets its wide positions back. Fraesen then only decides whether the depth label text
        /// is reset. Any control added to one branch needs its counterpart in the other.
        /// </summary>
        internal void GewindeEingabefelderAnzeigen(bool Anzeigen, bool Fraesen)
        {
            if (Anzeigen == true)
            {
                if (Fraesen == true)
                {
                    lblDurchmWerkzeugFase.Visible = true;
                    txtDurchmGewWerkzFase.Visible = true;
                    lblDurchm.Visible = true;

                    // Narrows the diameter label and box and moves the unit label to x 170, which
                    // leaves room in the row for the chamfer-tool diameter controls made visible
                    // above.
                    labToolDurchmesser.Location = new System.Drawing.Point(22, 36);
                    labToolDurchmesser.Size = new System.Drawing.Size(35, 13);
                    txtToolDurchmesser.Location = new System.Drawing.Point(63, 36);
                    txtToolDurchmesser.Size = new System.Drawing.Size(28, 13);
                    lblUnit2.Location = new System.Drawing.Point(170, 36);
                    lblUnit2.Size = new System.Drawing.Size(29, 13);

                    labToolDurchmesser.Text = TexteNccad.GetText(10186); //"Gewindedg.|"

                    txtSchlichhoehe.Visible = true;
                    UeFaktWinkel.Visible = true;
                    UeFaktWinkel.Text = TexteNccad.GetText(10189);//"Überh. Wi |"
                    // Depth label text for the thread case comes from text resource 10192; the
                    // else branch sets resource 8260 back, but only when Fraesen is true.
                    labToolTiefe.Text = TexteNccad.GetText(10192);
                    lblWinkelFase.Visible = true;
                    cboWinkelFase.Visible = true;
                    lblUnit4.Visible = true;
                }
            }
            else
            {
                lblDurchmWerkzeugFase.Visible = false;
                txtDurchmGewWerkzFase.Visible = false;
                lblDurchm.Visible = false;

                // These coordinates are the normal layout; they must match what the thread branch
                // replaces, or the row stays narrowed after leaving thread mode.
                labToolDurchmesser.Location = new System.Drawing.Point(3, 36);
                labToolDurchmesser.Size = new System.Drawing.Size(72, 13);
                txtToolDurchmesser.Location = new System.Drawing.Point(84, 36);
                txtToolDurchmesser.Size = new System.Drawing.Size(48, 13);
                lblUnit2.Location = new System.Drawing.Point(132, 36);
                lblUnit2.Size = new System.Drawing.Size(29, 13);

                txtSchlichhoehe.Visible = false;
                UeFaktWinkel.Visible = false;
                if (Fraesen == true)
                {
                    labToolTiefe.Text = TexteNccad.GetText(8260);
                }
                lblWinkelFase.Visible = false;
                cboWinkelFase.Visible = false;
                lblUnit4.Visible = false;
            }
        }

        


        // ' Reduzierwert
        private void txtReduzierwert_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key filtering is delegated to KeyboardUtils.IgnoriereAusserZahl, the same call the
            // dwell-time field uses.
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e);
        }
		private void txtReduzierwert_MouseDown(object sender, MouseEventArgs e)
		{
            // A click in the field closes any open tooltip dialog on the master form.
            myMaster.DialogToolTipSchliessen();
        }
        private void txtReduzierwert_MouseEnter(object sender, System.EventArgs e)
        {
                        // Returns early when the tooltip window is switched off, or when a
                        // MouseLeave locked it while text was selected in a focused field.
                        if (!myMaster.Use_ToolTipWindow)
                return;

            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

                myMaster.TooltipDialogAnzeigen(37, 37, 37, 37);
            }

        private void txtReduzierwert_MouseLeave(object sender, System.EventArgs e)
        {
            // The lock is changed only while the field has focus: selected text sets it, and it is
            // released only when nothing is selected and the dialog is already hidden. An
            // unfocused field leaves the lock as it was.
            if (txtReduzierwert.Focused == true)
            {
                if (txtReduzierwert.SelectionLength > 0)
                    myMaster.ToolTipWindow_gesperrt = true;
                else
                {
                    if (txtReduzierwert.SelectionLength <= 0 &&
                        (myMaster.ToolTip_Dialog.Visible == false))
                        myMaster.ToolTipWindow_gesperrt = false;
                }
            }
                // Runs on every leave, whatever the lock branch did: the dialog is hidden and the
                // show timer stopped. This comes after the lock check, so that check still sees
                // the dialog's visibility from before leaving.
                myMaster.ToolTip_Dialog.Visible = false;
                myMaster.tmrToolTipShow.Enabled = false;
            }



        // Verweilzeit
        private void txtVerweilzeit_KeyDown(object sender, KeyEventArgs e)
        {
            // Same numeric key filtering as the reduction field.
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e);
        }
		private void txtVerweilzeit_MouseDown(object sender, MouseEventArgs e)
		{
            myMaster.DialogToolTipSchliessen();
        }
        private void txtVerweilzeit_MouseEnter(object sender, EventArgs e)
        {
                        // Same early-return rules as txtReduzierwert_MouseEnter: tooltips switched
                        // off, or locked by a selection.
                        if (!myMaster.Use_ToolTipWindow)
                return;

            if (myMaster.ToolTipWindow_gesperrt == true)
                return;

                myMaster.TooltipDialogAnzeigen(37, 37, 37, 37);
            
		}
        private void txtVerweilzeit_MouseLeave(object sender, EventArgs e)
        {
            // Same lock rules as txtReduzierwert_MouseLeave, applied to the dwell-time field.
            if (txtVerweilzeit.Focused == true)
            {
                if (txtVerweilzeit.SelectionLength > 0)
                    myMaster.ToolTipWindow_gesperrt = true;
                else
                {
                    if (txtVerweilzeit.SelectionLength <= 0 &&
                        (myMaster.ToolTip_Dialog.Visible == false))
                        myMaster.ToolTipWindow_gesperrt = false;
                }
            }
            // The dialog is hidden and the show timer stopped on every leave, whether or not the
            // field had focus.
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;
        }




		/// <summary>
		/// Compares reduction and infeed as parsed by StringToDouble. A reduction equal to the
		/// infeed passes. A larger one is replaced by half the infeed, and focus goes back into the
		/// field.
		/// </summary>
		private void txtReduzierwert_Leave(object sender, System.EventArgs e)
		{
			double Reduzier = 0;
			double Zustellung = 0;

			Reduzier = frmMaster.myStrUtls.StringToDouble(txtReduzierwert.Text);
			Zustellung = frmMaster.myStrUtls.StringToDouble(txtToolZustellung.Text);

			if (Reduzier > Zustellung)
			{
				// muss kleiner als Zustellung sein
				MessageBox.Show("Reduzierwert muss < als die Zustellung sein");
				// Example: reduction 1.5 and infeed 1 gives "0.500". Because focus is set back,
				// Leave runs again with the new value when the user next leaves.
				txtReduzierwert.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", Zustellung / 2);
				txtReduzierwert.Focus();
			}
		}

        // ' Überschriebene/Korrekturspeicher
        private void cmnuKorrekturspeicher_Click(object sender, System.EventArgs e)
        {
            // Group index read from the loaded drawing part; it is used only in the part branch.
            int Index = 0;
           

            // The check mark is flipped here by hand, and the new value is then read back from
            // Checked.
            if (cmnuKorrekturspeicher.CheckState == CheckState.Checked)
            {
                cmnuKorrekturspeicher.Checked = false;
            }
            else
            {
                cmnuKorrekturspeicher.Checked = true;
            }

            // Stored before the tests below, because they read DAT.A.CheckWzKorrErw_aktiv and not
            // the menu item.
            DAT.A.CheckWzKorrErw_aktiv = cmnuKorrekturspeicher.Checked;           

            // Equivalent to Gruppe_geladen_f_Bearbeitung >= 0, so group 0 counts as loaded. In the
            // else branch, a drawing part must be above 0.
            if (!(frmMaster.Gruppe_geladen_f_Bearbeitung < 0))
            {
                // While any of the three flags (extended correction, tool change, inserted
                // correction) is set, the tool combo replaces the diameter label and the diameter
                // box is locked. With all three clear, the label and an editable box return.
                if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                {
                    cboTool.Enabled = true;
                    cboTool.Visible = true;
                    labDurchmesser.Visible = false;
                }
                else
                {
                    cboTool.Enabled = false;
                    cboTool.Visible = false;
                    labDurchmesser.Visible = true;
                }

                if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                {
                    txtToolDurchmesser.Enabled = false;
                }
                else
                {
                    txtToolDurchmesser.Enabled = true;
                }
            }
            else
            {
                // With no group and no part loaded, only the flag and the check mark change; no
                // control is touched.
                if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
                {
                    // Group settings are looked up in CAD_Groups by this group index and the
                    // file's active plane.
                    Index = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group;

                    // Technologie_Def.Werkzeugnummer marks the tool number as fixed by the group:
                    // the combo is disabled but still shown or hidden according to the flags.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Index, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugnummer)
                    {
                        cboTool.Enabled = false;

                        if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                        {
                            cboTool.Visible = true;
                            labDurchmesser.Visible = false;
                        }
						else
						{
                            cboTool.Visible = false;
                            labDurchmesser.Visible = true;
                        }

                        // On a machine that is not a lathe, with DevFlagMagPos set, a correction
                        // flag set and tool change on, the group's tool number is mapped through
                        // GetListIndexFromWzIndex. Otherwise it is used directly as the combo
                        // index.
                        if (!DAT.A.IsDrehBank == true && DAT.A.DevFlagMagPos == true && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv == true) && DAT.A.CheckWzWechsel == true)
                            cboTool.SelectedIndex = GetListIndexFromWzIndex(DAT.A.CAD_Groups[DAT.A.FileNr][Index, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer);
                        else
                            cboTool.SelectedIndex = DAT.A.CAD_Groups[DAT.A.FileNr][Index, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer;
                    }
                    else
                    {
                        // Tool number not fixed by the group: the combo is enabled and shown only
                        // while a flag is set, and it is reset to its first entry.
                        if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                        {
                            cboTool.Enabled = true;
                            cboTool.Visible = true;
                            labDurchmesser.Visible = false;
                        }
                        else
                        {
                            cboTool.Enabled = false;
                            cboTool.Visible = false;
                            labDurchmesser.Visible = true;
                        }
                        cboTool.SelectedIndex = 0;
                    }

                    // A diameter fixed by the group locks the box and fills it with the group's
                    // value to three decimals. Otherwise the box is editable only when none of the
                    // three flags is set.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Index, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugdurchmesser)
                    {
                        txtToolDurchmesser.Enabled = false;
                        txtToolDurchmesser.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Groups[DAT.A.FileNr][Index, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugdurchmesser);
                    }
                    else
                    {
                        if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                            txtToolDurchmesser.Enabled = false;
                        else
                            txtToolDurchmesser.Enabled = true;
                    }
                }
            }
        }



        // Überschriebene/Korrekturspeicher
        internal void KorrekturspKontextMenue(bool CheckWzWechsel)
        {
            // beim neuen Kontext-Menü aufbau, prüfen, ob "Werkzeugkorr. erw." gecheckt ist
            cmnuKorrekturspeicher.Checked = DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv;
       
           // A tool change greys the item out, so the click handler cannot toggle it. The check
           // state set above is still shown.
           if (CheckWzWechsel)
                cmnuKorrekturspeicher.Enabled = false;
            else
                cmnuKorrekturspeicher.Enabled = true;
        }





        #endregion



        /// <summary>
        /// A double click with Ctrl held, while DAT.A.EwigUpdate is set, shows a notice and then
        /// passes the form to MISC.Developer.LogControlsToFile. ModifierKeys is read at the moment
        /// of the click.
        /// </summary>
        private void frmTechnologiedateneditor_erw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) && (DAT.A.EwigUpdate))
            {
                System.Windows.Forms.MessageBox.Show("Schreibe Controls in Datei");
                MISC.Developer.LogControlsToFile(this);
            }
        }


        #region "notused"
        /// <summary>
        /// Checkzahl is 2^Index, meant for Index 0..7. True clears that bit, and the 0xFF mask also
        /// drops every bit above 7. False sets the bit. Example Index 3, DinMuster 0x0F: true gives
        /// 0x07, false gives 0x0F.
        /// </summary>
        public void HandleDin(int Index, bool Value, ref int DinMuster)
        {
            int Checkzahl = (int)System.Math.Pow(2, Index);
            if (Value)
                DinMuster = DinMuster & (0xFF - Checkzahl);
            else
                DinMuster = DinMuster | Checkzahl;
        }
        /// <summary>
        /// Rebuilds the whole pattern from all eight check boxes, so the result does not depend on
        /// which box was clicked. A checked box clears its bit. The three handlers below do the
        /// same for their own box array and pattern field.
        /// </summary>
        private void cbxDinVorherOffen_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= 7; i++)
            {
                if (frmMaster.cbxDinVorOffen[i].Checked)
                    HandleDin(i, true, ref frmMaster.DinVorOffen);
                else
                    HandleDin(i, false, ref frmMaster.DinVorOffen);
            }
        }

        /// <summary>
        /// Same rebuild for the "before, closed" boxes into frmMaster.DinVorGeschl.
        /// </summary>
        private void cbxDinVorherGeschl_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= 7; i++)
            {
                if (frmMaster.cbxDinVorGeschl[i].Checked)
                    HandleDin(i, true, ref frmMaster.DinVorGeschl);
                else
                    HandleDin(i, false, ref frmMaster.DinVorGeschl);
            }
        }

        /// <summary>
        /// Same rebuild for the "after, open" boxes into frmMaster.DinNachOffen.
        /// </summary>
        private void cbxDinNachherOffen_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= 7; i++)
            {
                if (frmMaster.cbxDinNachOffen[i].Checked)
                    HandleDin(i, true, ref frmMaster.DinNachOffen);
                else
                    HandleDin(i, false, ref frmMaster.DinNachOffen);
            }
        }

        /// <summary>
        /// Same rebuild for the "after, closed" boxes into frmMaster.DinNachGeschl.
        /// </summary>
        private void cbxDinNachherGeschl_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= 7; i++)
            {
                if (frmMaster.cbxDinNachGeschl[i].Checked)
                    HandleDin(i, true, ref frmMaster.DinNachGeschl);
                else
                    HandleDin(i, false, ref frmMaster.DinNachGeschl);
            }
        }

        /// <summary>
        /// Converts a list index to a Bae code; -1 means no mapping. Lathe: 0→2, 1→5. NCCADVERSION
        /// 2 with OEMmajNccad 1: 0→2, and 1→10 with BLDCerlaubt, otherwise 2. Other cases: 0..5 map
        /// to themselves; 6→10 with BLDCerlaubt, otherwise 2 on version 2 and 11 elsewhere.
        /// </summary>
        public int IndexZuBae(int SelectedIndex)
        {
            int Bae = -1;

            if (DAT.A.IsDrehBank == true)
            {
                if (SelectedIndex == 0)
                    Bae = 2;
                else if (SelectedIndex == 1)
                    Bae = 5;
                else
                    MessageBox.Show("Der gewählte Index ist nicht zulässig" + "\r\n" + SelectedIndex);
            }
            else
            {
                if (DAT.A.NCCADVERSION == 2 && DAT.A.OEMmajNccad == 1)
                {
                    if (SelectedIndex == 0)
                        Bae = 2;
                    else if (SelectedIndex == 1)
                    {
                        if (DAT.A.CustSet.BLDCerlaubt)
                            Bae = 10;
                        else
                            Bae = 2;
                    }
                    else
                        MessageBox.Show("Der gewählte Index ist nicht zulässig" + "\r\n" + SelectedIndex);
                }
                else
                {
                    // Example, not a lathe, version not 2, BLDCerlaubt off: index 6 gives Bae 11,
                    // and BaeZuIndex(11) gives 6 back.
                    if (SelectedIndex == 6)
                    {
                        if (DAT.A.CustSet.BLDCerlaubt)
                            //' BLD-Syntax
                            Bae = 10;

                        else
                        {
                            //' Nesting
                            if (DAT.A.NCCADVERSION == 2)
                                // NCCAD = nichts machen
                                Bae = 2;
                            else
                                // alles andere Nesting
                                Bae = 11;
                        }
                    }
                    else if (SelectedIndex == 7)
                    {
                        // Index 7 gets a code only with BLDCerlaubt (2 on version 2, otherwise
                        // 11). Without it, Bae stays -1 and no message appears, unlike the indices
                        // outside 0..7.
                        if (DAT.A.CustSet.BLDCerlaubt)
                        {
                            if (DAT.A.NCCADVERSION == 2)
                                // NCCAD = nichts machen
                                Bae = 2;
                            else
                                // alles andere Nesting
                                Bae = 11;
                        }                        
                    }
                    else if (0 <= SelectedIndex && SelectedIndex <= 5)
                        Bae = SelectedIndex;
                    else
                        MessageBox.Show("Der gewählte Index ist nicht zulässig" + "\r\n" + SelectedIndex);
                }
            }

            return Bae;
        }

        /// <summary>
        /// Reverse of IndexZuBae. A lathe maps 5→1 and every other code to 0. Outside version 2,
        /// codes 6, 7, 8, 9 and 12 collapse to 2, and unlisted codes pass through unchanged.
        /// Example with BLDCerlaubt on: 10→6 and 11→7, matching IndexZuBae's 6→10 and 7→11.
        /// </summary>
        public int BaeZuIndex(int IndexBae)
        {
            int SelectedIndex = -1;
            try
            {
                if (DAT.A.IsDrehBank == true)
                {
                    if (IndexBae == 2)
                        SelectedIndex = 0;
                    else if (IndexBae == 5)
                        SelectedIndex = 1;
                    else
                        SelectedIndex = 0;
                }
                else
                {
                    if (!(DAT.A.NCCADVERSION == 2))
                    {
                        switch (IndexBae)
                        {
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 12:
                                SelectedIndex = 2;
                                break;
                            case 10:
                                if (DAT.A.CustSet.BLDCerlaubt)
                                    //' BLD-Syntax
                                    SelectedIndex = 6;
                                else
                                    SelectedIndex = 2;
                                break;
                            case 11:
                                if (DAT.A.CustSet.BLDCerlaubt)
                                    //' BLD-Syntax
                                    SelectedIndex = 7;
                                else
                                {
                                    //' Nesting
                                    SelectedIndex = 6;
                                }
                                break;
                            default:
                                SelectedIndex = IndexBae;
                                break;
                        }
                    }
                    else
                    {
                        // View variant: only code 10 with BLDCerlaubt gives index 1; every other
                        // code gives 0, matching the two-entry list of IndexZuBae.
                        if (DAT.A.OEMmajNccad == 1)
                        {
                            // for view Version
                            if (IndexBae == 10)
                            {
                                if (DAT.A.CustSet.BLDCerlaubt)
                                    SelectedIndex = 1;
                                else
                                    SelectedIndex = 0;
                            }
                            else
                                SelectedIndex = 0;

                        }
                        else
                        {
                            switch (IndexBae)
                            {
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 12:
                                    SelectedIndex = 2;
                                    break;
                                case 10:
                                    if (DAT.A.CustSet.BLDCerlaubt)
                                        SelectedIndex = 6;
                                    else
                                        SelectedIndex = 2;
                                    break;
                                case 11:
                                    if (DAT.A.CustSet.BLDCerlaubt)
                                        SelectedIndex = 7;
                                    else
                                        SelectedIndex = 6;
                                    break;
                                default:
                                    SelectedIndex = IndexBae;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                // Any exception falls back to index 2. The message is shown only when
                // DAT.A.Develop is set.
                SelectedIndex = 2;
                if (DAT.A.Develop)
                    MessageBox.Show("Problem in BaeZuIndex() mit IndexBae = " + IndexBae + "\r\n" + Exc.Message);
            }
            return SelectedIndex;
        }
        #endregion


        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // buttontooltip holds the text stored by the last Draw call, so the popup is sized
            // from that text measured in toolTipFont.
            e.ToolTipSize = TextRenderer.MeasureText(buttontooltip, toolTipFont);
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The owner-drawn tooltip paints its background and border first, then the text in
            // green at offset (2,2) in the same font used for measuring.
            e.DrawBackground();
            e.DrawBorder();
            // Saved here for the next Popup, which sizes the box before drawing.
            buttontooltip = e.ToolTipText;
            e.Graphics.DrawString(e.ToolTipText, toolTipFont, Brushes.Green, new PointF(2, 2));
        }

        private void frmTechnologiedateneditor_erw_Paint(object sender, PaintEventArgs e)
        {
            bool Welle = false;
            try
            {
                // Welle is set when the active group's machining type is 2, 4, 5 or 6. Otherwise
                // the first marked object's type is checked against the same values.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4
                    || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2
                    || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6
                    || DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    Welle = true;
                }
                else
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 4
                        || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 2
                        || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 6
                        || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 5)
                    {
                        Welle = true;
                    }
                }

                // Feature flag bit 256 enables the Welle layout; without it, SetzeFenster always
                // gets false. This runs on every repaint.
                if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
                    SetzeFenster(Welle);
                else
                    SetzeFenster(false);
            }
            catch (Exception)
            {
            }

        }

		private void btnStandTechno_Click(object sender, EventArgs e)
		{
			// The button only starts the default-technology load below.
			StandardTechnologieEinlesen();
		}

		/// <summary>
		/// Reads TechnoDefault.ini from the application's start folder. DevFlagStandTechnoLevel
		/// controls how much is loaded: 1 or more loads the MachiningData section, and more than 10
		/// also loads Conditions. Level 0 with the file present loads nothing and shows no message.
		/// Each value is checked on its own; a rejected value shows an error and puts a fixed
		/// fallback into its control.
		/// </summary>
		private void StandardTechnologieEinlesen()
		{
			int iIntWert = 0;
			String iKey = "";
			String iValue = "0";
			String iFilename = System.IO.Path.Combine(Application.StartupPath, "TechnoDefault.ini");
			Double iDoubleWert = 0;
			int iEnumWert = 0;
			String iFehlerText = String.Empty;

			if (File.Exists(iFilename))
			{
				if (DAT.A.DevFlagStandTechnoLevel >=1)
				{
                    iKey = "MachiningData";

                    // While a correction flag is set, the tool comes from ToolNr (0..20) as the
                    // combo index. Otherwise the diameter comes from Diameter, which must be
                    // greater than 0.
                    if (DAT.A.CheckWzKorrEinf_aktiv || DAT.A.CheckWzKorrErw_aktiv)
                    {
                        iValue = IFH.IniReadValue(iFilename, iKey, "ToolNr");
                        if (KOSY_UTILS.StringUtils.IsIntegerMinMax(iValue, 0, 20, out iIntWert))
                        {
                            // The ini value is used directly as the combo index, so the combo
                            // needs at least 21 entries for 20 to be valid.
                            cboTool.SelectedIndex = iIntWert;
                        }
                        else
                        {
                            iFehlerText = "Ungültige Tool-Nummer in Standardtechnologie!\r\n" + "Wert: " + iValue;

                            if (iIntWert < 0)
                                iFehlerText = iFehlerText + "\r\n" + "Der Wert ist zu klein.";
                            else if (iIntWert > 0)
                                iFehlerText = iFehlerText + "\r\n" + "Der Wert ist zu groß.";
                            else
                                iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"ToolNr\" ist keine Zahl.";

                            MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Fallback after a rejected ToolNr: the first tool and diameter "0".
                            cboTool.SelectedIndex = 0;
                            txtToolDurchmesser.Text = "0";
                        }
                        
                    }
                    else
                    {
                        iValue = IFH.IniReadValue(iFilename, iKey, "Diameter");
                        if (KOSY_UTILS.StringUtils.IsDoubleGreaterThan(iValue, 0, out iDoubleWert))
                            txtToolDurchmesser.Text = iValue;
                        else
                        {
                            iFehlerText = "Ungültige Tool-Durchmesser in Standardtechnologie!\r\n" + "Wert: " + iValue;

                            if (iDoubleWert < 0)
                                iFehlerText = iFehlerText + "\r\n" + "Der Wert ist zu klein.";
                            else
                                iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Diameter\" ist keine Zahl.";

                            MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtToolDurchmesser.Text = "0";
                        }
                    }

                    // Feeds Fxy and Fz must be greater than 0; each falls back to "5" when
                    // rejected.
                    iValue = IFH.IniReadValue(iFilename, iKey, "Fxy");
					if (KOSY_UTILS.StringUtils.IsDoubleGreaterThan(iValue, 0, out iDoubleWert))
						txtToolVorschub.Text = iValue;
					else
					{
						iFehlerText = "Ungültige Vorschubwerte Fxy in Standardtechnologie!\r\n" + "Wert: " + iValue;

						if (iDoubleWert < 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist negativ.";
						else
							iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Fxy\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						txtToolVorschub.Text = "5";
					}

					iValue = IFH.IniReadValue(iFilename, iKey, "Fz");
					if (KOSY_UTILS.StringUtils.IsDoubleGreaterThan(iValue, 0, out iDoubleWert))
						txtToolVorschubZ.Text = iValue;
					else
					{
						iFehlerText = "Ungültige Vorschubwerte Fz in Standardtechnologie!\r\n" + "Wert: " + iValue;

						if (iDoubleWert < 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist negativ.";
						else
							iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Fz\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						txtToolVorschubZ.Text = "5";
					}

					// Total and partial depth accept 0, unlike the feeds, and fall back to "0"
					// when rejected.
					iValue = IFH.IniReadValue(iFilename, iKey, "DepthTotal");
					if (KOSY_UTILS.StringUtils.IsDoubleGreaterEqual(iValue, 0, out iDoubleWert))
						txtToolTiefe.Text = iValue;
					else
					{
						iFehlerText = "Ungültige Tiefe-Gesamtwerte in Standardtechnologie!\r\n" + "Wert: " + iValue;

						if (iDoubleWert < 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist negativ.";
						else
							iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Tiefe gesamt\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						txtToolTiefe.Text = "0";
					}

					iValue = IFH.IniReadValue(iFilename, iKey, "DepthPartial");
					if (KOSY_UTILS.StringUtils.IsDoubleGreaterEqual(iValue, 0, out iDoubleWert))
						txtToolZustellung.Text = iValue;
					else
					{
						iFehlerText = "Ungültige Tiefe-Teilzustellungswerte in Standardtechnologie!\r\n" + "Wert: " + iValue;

						if (iDoubleWert < 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist negativ.";
						else
							iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Tiefe teil.\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						txtToolZustellung.Text = "0";
					}
				}

				// A level above 10 implies the block above has already run, so Conditions is
				// loaded only together with MachiningData.
				if(DAT.A.DevFlagStandTechnoLevel > 10)
				{
					iKey = "Conditions";
					iValue = IFH.IniReadValue(iFilename, iKey, "Direction");
					// Direction must be 0 or 1 and is used directly as the machining-direction
					// index; index 0 is the fallback.
					if (KOSY_UTILS.StringUtils.IsIntegerMinMax(iValue, 0, 1, out iEnumWert))
					{
						cboBearbeitungsrichtung.SelectedIndex = iEnumWert;
					}
					else
					{
						iFehlerText = "Ungültige Richtung in Standardtechnologie!\r\n" + "Wert: " + iValue;

						if (iEnumWert < 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist zu klein.";
						else if (iEnumWert > 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist zu groß.";
						else
							iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Richtung\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						cboBearbeitungsrichtung.SelectedIndex = 0;
					}

					iValue = IFH.IniReadValue(iFilename, iKey, "SafetyDistance");
					// Safety distance must be greater than 0 and falls back to "5".
					if (KOSY_UTILS.StringUtils.IsDoubleGreaterThan(iValue, 0, out iDoubleWert))
						txtSicherheitsabstand.Text = iValue;
					else
					{
						iFehlerText = "Ungültige Sicherheitsabstand in Standardtechnologie!\r\n" + "Wert: " + iValue;

						if (iDoubleWert < 0)
							iFehlerText = iFehlerText + "\r\n" + "Der Wert ist nicht positiv.";
						else
							iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Sicherheitsabstand\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						txtSicherheitsabstand.Text = "5";
					}

					iValue = IFH.IniReadValue(iFilename, iKey, "StartingHeight");
					// Starting height is checked only with Pruefe_String, with no range, so
					// negative values are allowed here. It falls back to "0".
					if (KOSY_UTILS.StringUtils.Pruefe_String(iValue))
						txtZNullpunktVersch.Text = iValue;
					else
					{
						iFehlerText = "Ungültige Starthöhe in Standardtechnologie!\r\n" + "Wert: " + iValue;
						iFehlerText = iFehlerText + "\r\n" + "Der Wert für \"Starthöhe\" ist keine Zahl.";

						MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						txtZNullpunktVersch.Text = "0";
					}


				}

					}
			else
			{
				// A missing file gives only this warning; no control is changed.
				iFehlerText = "Fehler beim Laden der Standardtechnologie!\r\n" + "Die Datei\r\n" + iFilename + "\r\nwurde nicht gefunden.";
				MessageBox.Show(iFehlerText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
