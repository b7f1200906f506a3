namespace nccad
{
    using System;
    using System.Windows.Forms;

    public partial class frmTechnologiedateneditor_erw : Form {
      

        internal  void GruppenTechDrehkontur_BearbeitungBahnkorrektur_speichern(int Gruppennummer )
        {
            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = false;
            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = false;
            if (cboBearbeitung.SelectedIndex == 1)
            {
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 10;
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    
                }
                else if (cboBahnkorrektur.SelectedIndex == 1)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
               
            }
            else if (cboBearbeitung.SelectedIndex == 2)
            {
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 13;
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
            }
            else if (cboBearbeitung.SelectedIndex == 3)
            {
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 15;
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }

            }
        }



        private void txtZNullpunktVersch_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtDrehzahlUAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }



        internal void GruppenTechDrehrichtungU_Zuweisen()
        {
            int mySet = DAT.A.CAD_Group_Select;
            // determine CAD-group settings
            // DAT.A.CAD_Group_Select ist der Index auf den ersten Eintrag einer Objektgruppe
           
            if (DAT.A.CAD_Groups[DAT.A.FileNr][mySet, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehrichtungU == 0)
            {
                cboDrehrichtungU.SelectedIndex = 1;
            }
            else if (DAT.A.CAD_Groups[DAT.A.FileNr][mySet, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehrichtungU == 1)
            {
                //DrehrichtungU links
                cboDrehrichtungU.SelectedIndex = 2;
            }
           
        }


        internal   void DrehrichtungUAchseZuweisen(int Objektnummer)
        {
            // schreibe den Wert für die DrehrichtungU im frm
            cboDrehrichtungU.Items.Clear();
            cboDrehrichtungU.Items.Add(Sprache_nccad.TexteNccad.GetText("WH500"));
            cboDrehrichtungU.Items.Add(Sprache_nccad.TexteNccad.GetText("WH499"));


            if (Objektnummer < 0)
            {
                cboDrehrichtungU.SelectedIndex = 0;
            }
            else
            {
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.DrehrichtungU == 0)
                {
                    cboDrehrichtungU.SelectedIndex = 0;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.DrehrichtungU == 1)
                {
                    cboDrehrichtungU.SelectedIndex = 1;
                }
            }
            
        }


        internal void DrehrichtungUAchse_speichern(int Objektnummer)
        {

            if (cboDrehrichtungU.SelectedIndex == 0)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.DrehrichtungU = 0;
            }
            else if (cboDrehrichtungU.SelectedIndex == 1)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.DrehrichtungU = 1;
            }         
        }

        internal void GruppenTechDrehrichtungU_speichern(int Gruppennummer)
        {

            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehrichtungU = false;
            if (cboDrehrichtungU.SelectedIndex == 1)
            {
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehrichtungU = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehrichtungU = true;
            }
            else if (cboDrehrichtungU.SelectedIndex == 2)
            {
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehrichtungU = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehrichtungU = true;
            }
            
        }

        private void txtUeberlappfakEintauchen_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.ZahleingabePositivKeinKomma(e);        
        }

     
        private void frmTechnologiedateneditor_erw_Load(object sender, EventArgs e)
        {
            // Tooltip und Title immer im selben Dialogtemplate setzen wegen Kompatibilität bei älteren ResDateien!!!!
            ttipTechno.SetToolTip(this, buttontooltip);
            ttipTechno.SetToolTip(tabctrlTechno, buttontooltip);
            ttipTechno.OwnerDraw = true;
            // Set up the delegates for the Draw and Popup events. 
            ttipTechno.Draw += new DrawToolTipEventHandler(this.toolTip1_Draw);
            ttipTechno.Popup += new PopupEventHandler(this.toolTip1_Popup);
            bool mitSchlichten = false;
            // Feld für Schlichten
            if ((DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)
                || (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2)
                || (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                || (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                )
                mitSchlichten = true;
            
            this.Width = 218; // neue Dialogbreite ohne Schließen-Button 
           // Flag für Standardansicht, immer mehrseitiges Fenster aufrufen
            
            if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
                 SetzeFenster(mitSchlichten);
            else
                SetzeFenster(false);

            if(chkNullpunkt.Checked)
                txtNullpunkt.Enabled = true;
            else
                txtNullpunkt.Enabled = false;
            if (DAT.A.IndexBAE > 3 & DAT.A.IndexBAE <= 5)
                txtSpannung.Enabled = false;
            else
                txtSpannung.Enabled = true;

            if (DAT.A.NCCADVERSION < 2)      // 2D-Betrieb
            {
                lblUnitDrehzahlUSchlichten.Visible = lblDrehzahlUAchseSchlichten.Visible = txtDrehzahlUAchseSchlichten.Visible = false;
                gboAnAbfahren.Visible = false;
            }
            
            cmnuKorrekturspeicher.Checked = ((DAT.A.CheckWzKorrErw_aktiv) || (DAT.A.CheckWzKorrEinf_aktiv));
            // 2D-Jet-Cutter
            if (DAT.A.NCCADVERSION == 2)
            {
                tabctrlTechno.TabPages.Remove(tabpageTechnoMMDosierung);
                tabctrlTechno.TabPages.Remove(this.tabpagePunktBahnDosieren);
                tabctrlTechno.TabPages.Remove(this.tabPageTechnoEintauchen);
            }
            // setzen der lable unsichtbar als Vorbereitung für den 3D-Betrieb
            lblUeberAufmass.Visible = false;
            txtToolSchlichtenUebermass.Visible = false;
            label52.Visible = false;
            lblUnitZustellung.Visible = false;
            // Übernahmebutton der Plasmadaten für 2D unsichtbar machen.

            if (DAT.A.NCCADVERSION <= 2 && ((DAT.A.OEMmajNccad == 1) || (DAT.A.OEMmajNccad == 2) ))     // 2D-Betriebsart
            {
                btnTechnoBAE.Visible = false;    // Unsichtbar wegen falscher Plasmadaten
            }
            btnStandTechno.Visible = false;       // Standardbutton bei der Technologie nicht sichtbar          
        }

        /// <summary>
        /// mit oder ohne Schlichtendaten Dialog erzeugen
        /// </summary>
        /// <param name="mitSchlichten"></param>
        private void SetzeFenster(bool mitSchlichten)
        {
            gbxSchlichten.Visible = mitSchlichten;
            this.Update();
        }

        private void frmTechnologiedateneditor_erw_Activated(object sender, EventArgs e)
        {
            // Zum Auslesen der CAD-Gruppen-Daten für frm.technologie-Daten frm.CAD_Groups[...] verwenden !!!
            bool mitSchlichten = false;
            try
            {
                // die Schlichtendaten für die Gruppe oder das zuerst selektierte Objekt sind ausschlaggebend
                if ((DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4) || (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) || (DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5))
                {
                    mitSchlichten = true;
                }
                else if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 4) || (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 2) || (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 6) || (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Technologie.BearbeitungsTyp == 5))
                {
                    mitSchlichten = true;
                }

                if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
                    SetzeFenster(mitSchlichten);
                else
                    SetzeFenster(false);

                // bei umschalten der Ansichten  die Daten für die U-Achse sichtbar und aktiv machen
                if (DAT.A.CheckUAchse)
                {
                    lblWinkelU.Enabled = true;
                    txtWinkelU.Enabled = true;
                    lblUnitWinkelU.Enabled = true;
                    lblUnitWinkelB.Enabled = true;
                    txtWinkelB.Enabled = true;
                    lblWinkelB.Enabled = true;
                    lblFb.Enabled = true;
                    txtVorschubB.Enabled = true;
                    lblUnitFb.Enabled = true;
                    lblFu.Enabled = true;
                    txtVorschubU.Enabled = true;
                    lblUnitFu.Enabled = true;
                    if (DAT.A.NCCADVERSION > 2)   // 3D-Betrieb
                    {
                        chkAchsentausch.Enabled = true;
                        chkAchsentausch.Visible = true;
                    }
                    else
                    {
                        chkAchsentausch.Enabled = false;
                        chkAchsentausch.Visible = false;
                    }
                }
                else // U-Achse nicht freigegeben
                {
                    lblWinkelU.Enabled = false;
                    txtWinkelU.Enabled = false;
                    lblUnitWinkelU.Enabled = false;                   
                    lblUnitWinkelB.Enabled = false;                  
                    txtWinkelB.Enabled = false;
                    lblWinkelB.Enabled = false;
                    lblFb.Enabled = false;
                    txtVorschubB.Enabled = false;
                    lblUnitFb.Enabled = false;
                    lblFu.Enabled = false;
                    txtVorschubU.Enabled = false;
                    lblUnitFu.Enabled = false;
                    chkAchsentausch.Enabled = false;
                }
                if (chkNullpunkt.Checked)
                    // U-Achse Nullpunkt
                    txtNullpunkt.Enabled = true;
                else
                    txtNullpunkt.Enabled = false;
            }
            catch
            {
            }
        }

        private void chkNullpunkt_Click(object sender, EventArgs e)
        {
            if(chkNullpunkt.Checked)
                // U-Achse Nullpunkt
                txtNullpunkt.Enabled = true;
            else
                txtNullpunkt.Enabled = false;
        }

        private void txtWinkelU_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtNullpunkt_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtVorschubU_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
           
        }

        private void txtWinkelB_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtVorschubB_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void chkHelix_Click(object sender, EventArgs e)
        {
            int prozent = 0;
           
            // bei Spiraleintauchen Überlappungsfaktor in einen erlaubten Bereich stellen.
            if (chkHelix.Checked)
            {
                prozent = frmMaster.myStrUtls.StringToInt32(txtUeberlappfakEintauchen.Text);
                if (prozent < 10 || prozent > 90)
                    txtUeberlappfakEintauchen.Text = "50";
            }
        }
        /// <summary>
        /// pruefe die eingabe auf zahlimbereich (100 bis  max) für u-Achse max abhängig von der NCparam.ini
        /// wird keine spindelmax angegeben, so wird std max genommen
        /// U-Achse schruppen
        /// </summary>
        private void txtDrehzahlUAchseSchruppen_Leave(object sender, EventArgs e)
        {

            if (KOSY_UTILS.StringUtils.Pruefe_String(txtDrehzahlUAchseSchruppen.Text))
            {

                int drehzahlende = frmMaster.myStrUtls.StringToInt32(txtDrehzahlUAchseSchruppen.Text);
                int drehzahlinterpstart = frmMaster.myStrUtls.StringToInt32(txtDrehzahlUAchseSchlichten.Text);
                if (drehzahlinterpstart <= 0) drehzahlinterpstart = drehzahlende * 2;
                if (drehzahlinterpstart > DAT.A.VGDrehenMaxU)
                {
                    drehzahlinterpstart = DAT.A.VGDrehenMaxU;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10481), Sprache_nccad.TexteNccad.GetText(4261).ToUpper());
                }
                txtDrehzahlUAchseSchlichten.Text = drehzahlinterpstart.ToString();
                return;

            }

        }

        private void txtDrehzahlUAchseSchlichten_Leave(object sender, EventArgs e)
        {

            if (KOSY_UTILS.StringUtils.Pruefe_String(txtDrehzahlUAchseSchlichten.Text))
            {
                int drehzahlende = frmMaster.myStrUtls.StringToInt32(txtDrehzahlUAchseSchruppen.Text);
                int drehzahlinterpstart = frmMaster.myStrUtls.StringToInt32(txtDrehzahlUAchseSchlichten.Text);
                
                if (drehzahlinterpstart <= 0 && drehzahlende > 0)
                {
                    drehzahlinterpstart = drehzahlende * 2;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10482), Sprache_nccad.TexteNccad.GetText(4261).ToUpper());
                }
                if (drehzahlinterpstart > DAT.A.VGDrehenMaxU)
                {
                    drehzahlinterpstart = DAT.A.VGDrehenMaxU;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10481), Sprache_nccad.TexteNccad.GetText(4261).ToUpper());
                }
                txtDrehzahlUAchseSchlichten.Text = drehzahlinterpstart.ToString();

            }

        }
        #region  Tooltipdialog drehzahlU-Achse
        private void txtDrehzahlUAchseSchruppen_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.DialogToolTipSchliessen();
        }


        private void txtDrehzahlUAchseSchlichten_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.DialogToolTipSchliessen();
        }

        private void txtDrehzahlUAchseSchruppen_MouseEnter(object sender, EventArgs e)
        {
            if (!myMaster.Use_ToolTipWindow)
                return;
            if (myMaster.ToolTipWindow_gesperrt)
                return;
            myMaster.TooltipDialogAnzeigen(65, 65, 37, 37);
        }

        private void txtDrehzahlUAchseSchlichten_MouseEnter(object sender, EventArgs e)
        {
            if (!myMaster.Use_ToolTipWindow)
                return;
            if (myMaster.ToolTipWindow_gesperrt)
                return;
            myMaster.TooltipDialogAnzeigen(64, 64, 37, 37);
        }

        private void txtDrehzahlUAchseSchruppen_MouseLeave(object sender, EventArgs e)
        {
            if (txtDrehzahlUAchseSchruppen.Focused == true)
            {
                if (txtDrehzahlUAchseSchruppen.SelectionLength > 0)
                    myMaster.ToolTipWindow_gesperrt = true;
                else
                {
                    if (txtDrehzahlUAchseSchruppen.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
                        myMaster.ToolTipWindow_gesperrt = false;
                }
            }
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;

        }

        private void txtDrehzahlUAchseSchlichten_MouseLeave(object sender, EventArgs e)
        {
            if (txtDrehzahlUAchseSchlichten.Focused == true)
            {
                if (txtDrehzahlUAchseSchlichten.SelectionLength > 0)
                    myMaster.ToolTipWindow_gesperrt = true;
                else
                {
                    if (txtDrehzahlUAchseSchlichten.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
                        myMaster.ToolTipWindow_gesperrt = false;
                }
            }
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;
        }
        #endregion
        #region Überlappungsfaktor

        private void txtUeberlappfakEintauchen_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.DialogToolTipSchliessen();
        }

        private void txtUeberlappfakEintauchen_MouseEnter(object sender, EventArgs e)
        {
            if (!myMaster.Use_ToolTipWindow)
                return;
            if (myMaster.ToolTipWindow_gesperrt)
                return;
            myMaster.TooltipDialogAnzeigen(71, 71, 37, 37);
        }

        private void txtUeberlappfakEintauchen_MouseLeave(object sender, EventArgs e)
        {
            if (txtUeberlappfakEintauchen.Focused == true)
            {
                if (txtUeberlappfakEintauchen.SelectionLength > 0)
                    myMaster.ToolTipWindow_gesperrt = true;
                else
                {
                    if (txtUeberlappfakEintauchen.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
                        myMaster.ToolTipWindow_gesperrt = false;
                }
            }
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;
        }
        #endregion

        #region Drehrichtung der U-Achse
        private void cboDrehrichtungU_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.DialogToolTipSchliessen();
        }

        private void cboDrehrichtungU_MouseEnter(object sender, EventArgs e)
        {
            if (!myMaster.Use_ToolTipWindow)
                return;
            if (myMaster.ToolTipWindow_gesperrt)
                return;
            // Tooltip-Dialog-position 
            if (frmMaster.ToolTip_Dialog_geoeffnet == false)
            {
                myMaster.ToolTip_Dialog.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
                myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
                // Bildschirmkoordinaten
                int nezwidtH = (int)Screen.PrimaryScreen.WorkingArea.Width;
                int nezheigT = (int)Screen.PrimaryScreen.WorkingArea.Height;
                if (myMaster.ToolTip_Dialog.Top > nezheigT - myMaster.ToolTip_Dialog.Height)  // wenn die Nezhöhe überschritten wird, positioniere 30 pixel  über der aktuellen Maus-Position nach oben
                    myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myMaster.ToolTip_Dialog.Height;
                if (myMaster.ToolTip_Dialog.Left > nezwidtH - myMaster.ToolTip_Dialog.Width)  // wenn die Nezbreite überschritten wird, positioniere 30 pixel  links von  der aktuellen Maus-Position 
                    myMaster.ToolTip_Dialog.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myMaster.ToolTip_Dialog.Width;

                if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) && (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6))     // Eine Ebene (Plane)
                {
                    // Richtung U
                    if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0) //Einzelobjekt
                    {
                        if (cboDrehrichtungU.SelectedIndex == 0)       // rechtsdrehend        
                        {
                            frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(62);
                            frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(62);                        
                        }
                        else if (cboDrehrichtungU.SelectedIndex == 1)   // linksherum
                        { 
                            frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(63);
                            frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(63);                    
                        }
                    } // EO Einzelobjekt
                    else //Gruppenmodus
                    {
                        //rechtsdrehend
                        if (cboDrehrichtungU.SelectedIndex == 1)       
                        {
                            frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(62);
                            frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(62);                          
                        }
                        //linksherum
                        else if (cboDrehrichtungU.SelectedIndex == 2)   
                        {
                            frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(63);
                            frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(63);
                        }
                    }// EO Gruppenmodus

                }
                myMaster.tmrToolTipShow.Enabled = true;
            }
            else
            {
                // Ignorieren.
            }
        }

        private void cboDrehrichtungU_MouseLeave(object sender, EventArgs e)
        {
            myMaster.ToolTipWindow_gesperrt = false;
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;
        }

        #endregion

        #region  Nullpunktverschiebung
        private void txtZNullpunktVersch_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.DialogToolTipSchliessen();
        }

        private void txtZNullpunktVersch_MouseEnter(object sender, EventArgs e)
        {
            if (!myMaster.Use_ToolTipWindow)
                return;
            if (myMaster.ToolTipWindow_gesperrt)
                return;
            myMaster.ToolTip_Dialog.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
            myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
            // Bildschirmkoordinaten
            int nezwidtH = (int)Screen.PrimaryScreen.WorkingArea.Width;
            int nezheigT = (int)Screen.PrimaryScreen.WorkingArea.Height;
            // wenn die Nezhöhe überschritten wird, positioniere 30 pixel  über der aktuellen Maus-Position nach oben
            if (myMaster.ToolTip_Dialog.Top > nezheigT - myMaster.ToolTip_Dialog.Height)
                myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myMaster.ToolTip_Dialog.Height;
            // wenn die Nezbreite überschritten wird, positioniere 30 pixel  links von  der aktuellen Maus-Position 
            if (myMaster.ToolTip_Dialog.Left > nezwidtH - myMaster.ToolTip_Dialog.Width)
                myMaster.ToolTip_Dialog.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myMaster.ToolTip_Dialog.Width;
            try
            {
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4))     // Blockbruchcutter oder 2D-Drehenmodus
                {
                    // ZNullpunktverschiebung!
                    frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(73);
                    frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(73);
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)   
                {
                    // Maschinennullpunkt!
                    frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(66);
                    frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(66);
                }

                myMaster.tmrToolTipShow.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        private void txtZNullpunktVersch_MouseLeave(object sender, EventArgs e)
        {
            if (txtZNullpunktVersch.Focused == true)
            {
                if (txtZNullpunktVersch.SelectionLength > 0)
                    myMaster.ToolTipWindow_gesperrt = true;
                else
                {
                    if (txtZNullpunktVersch.SelectionLength <= 0 && myMaster.ToolTip_Dialog.Visible == false)
                        myMaster.ToolTipWindow_gesperrt = false;
                }
            }
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Setze bei Tastenbetätigung für Reservebutton die bearbeitungsrichtung zurück.
        /// </summary>
        /// <param name="Objektnummer"></param>
        private void BearbeitungsrichtungZuruecksetzten(int Objektnummer)
        {
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49)
            {    
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 6;
            }
            else
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 0;
            }
        }

        /// <summary>
        /// Drehkontur: bei Tastenbetätigung für Reservebutton die Bearbeitungsrichtung zurücksetzten
        /// </summary>
        /// <param name="Objektnummer"></param>
        private void BearbeitungsrichtungDrehenZuruecksetzten(int Objektnummer)
        {
            // Drehkontur
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 10
                 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 11
                 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 16
                 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 17
                 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 13
                 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 14)
            {
                //kreuzsupportorientiert
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 2;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 12)
            {
                //Initiator 1
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 4;
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 15)
            {
                // Initiator 2  oder Drehkontur tangential
                DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 6;
            }
        }

       

        /// <summary>
        /// Änderung vom Relofanzeigeparameter (nach Veränderung wieder Initialisiert werden)
        /// vorgeschaltete Relais
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDosRelVorher_Click(object sender, EventArgs e)
        {
            for (int iTemp = 0; iTemp <= 7; iTemp++)
            {
                if (frmMaster.cboDosRelVor[iTemp].Checked)
                {
                    HandleRelais(iTemp, true, ref frmMaster.DosRelVor);
                }
                else
                {
                    HandleRelais(iTemp, false, ref frmMaster.DosRelVor);
                }
            }

        }





        private void txtDosierZeit_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtDWarteZeit_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtDosierZeit_Leave(object sender, EventArgs e)
        {
            double myAuftr = 0;
            short coarseAuftr = 0;
            if (!txtDosierZeit.Text.Equals("*"))
            {
                myAuftr = frmMaster.myStrUtls.StringToDouble(txtDosierZeit.Text);
                coarseAuftr = (short)(myAuftr / 0.055);
                myAuftr = System.Math.Round((coarseAuftr * 0.055), 1);
                txtDosierZeit.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F1}", myAuftr);
            }
        }

        private void txtDWarteZeit_Leave(object sender, EventArgs e)
        {
            double myAuftr = 0;
            short coarseAuftr = 0;
            if (!txtDWarteZeit.Text.Equals("*"))
            {
                myAuftr = frmMaster.myStrUtls.StringToDouble(txtDWarteZeit.Text);
                coarseAuftr = (short)(myAuftr / 0.055);
                myAuftr = System.Math.Round((coarseAuftr * 0.055), 1);
                txtDWarteZeit.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F1}", myAuftr);
            }
        }



    }
}
