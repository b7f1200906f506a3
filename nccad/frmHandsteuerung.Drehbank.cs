namespace nccad
{
    partial class frmHandsteuerung
    {
        /// <summary>
        /// Switches the manual-control page between the lathe and milling layouts. Only a lathe
        /// without the dynamic coordinate display gets the two-panel lathe layout. Every other case
        /// gets the milling layout, including a lathe with DevFlagKoordAnzeigeDynamisch set.
        /// </summary>
        public void DrehbankAnzeigen_fehlerhaft(bool IsDrehbank)
        {
            System.Drawing.Font schriftKoordGross = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold);
            System.Drawing.Font schriftKoordKlein = new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold);
            int PanelBreiteKlein = 190;

            int PanelHoeheKlein = 75;

            if (IsDrehbank & !DAT.A.DevFlagKoordAnzeigeDynamisch)
            {
                pnlKoord1.Visible = false;
                pnlKoord3.Visible = false;
                pnlKoord4.Visible = false;
                pnlKoord5.Visible = false;

                pnlKoord0.Location = new System.Drawing.Point(5, 25);
                pnlKoord0.Size = new System.Drawing.Size(PanelBreiteKlein, PanelHoeheKlein);
                lblKoordName0.Location = new System.Drawing.Point(2, 0);
                lblKoordName0.Size = new System.Drawing.Size(40, 70);
                lblKoordName0.Font = schriftKoordGross;
                // The name label spans x 2..42 and the value label 45..185, so both fit inside the
                // 190 px panel.
                lblKoordWert0.Location = new System.Drawing.Point(45, 0);
                lblKoordWert0.Size = new System.Drawing.Size(140, 70);
                lblKoordWert0.Font = schriftKoordKlein;

                // pnlKoord0 spans x 5..195, so 5 + 190 + 10 = 205 places pnlKoord2 right of it
                // with a 10 px gap.
                pnlKoord2.Location = new System.Drawing.Point(5 + PanelBreiteKlein + 10, 25);
                pnlKoord2.Size = new System.Drawing.Size(PanelBreiteKlein, PanelHoeheKlein);
                lblKoordName2.Location = new System.Drawing.Point(2, 0);
                lblKoordName2.Size = new System.Drawing.Size(40, 70);
                lblKoordName2.Font = schriftKoordGross;
                lblKoordWert2.Location = new System.Drawing.Point(45, 0);
                lblKoordWert2.Size = new System.Drawing.Size(140, 70);
                lblKoordWert2.Font = schriftKoordKlein;

                btnAUSGABEAntastWahl.Visible = false;
                btnAUSGABERueckZug.Visible = false;
                pboFraesen.Visible = true;
                lblAntast.Visible = false;
                TBO_AntastDurchmesser.Visible = false;
                lblAntastUnit.Visible = false;
                lblRueckzug.Visible = false;
                TBO_Rueckzug.Visible = false;
                lblRueckzugUnit.Visible = false;
                gbxAUSGABEHandbedienung.Visible = false;
                gbxAUSGABEHandbedDrehen.Visible = true;
                gbxAUSGABEHandbedDrehen.Top = 10;
                gbxAUSGABEHandbedDrehen.Left = 10;
                btnAUSGABEXMinusDrehen.Location = new System.Drawing.Point(146, 26);
                btnAUSGABEZMinusDrehen.Location = new System.Drawing.Point(70, 44);
                btnAUSGABEXPlusDrehen.Location = new System.Drawing.Point(90, 84);
                btnAUSGABEZPlusDrehen.Location = new System.Drawing.Point(156, 76);
                CBO_Handrad.Location = new System.Drawing.Point(231, 174);
                btnAUSGABEXMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEXPlusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZPlusDrehen.BackColor = System.Drawing.Color.Gold;

                cboAUSGABECAchse.Location = new System.Drawing.Point(25, 25);

                // In the lathe layout all relay option controls are hidden, whatever the customer
                // feature flags say.
                lblRelais.Visible = lblDoutRelais.Visible = lblDoutAchsen.Visible = false;
                rbtnRelais.Visible = rbtnDoutRelais.Visible = rbtnDoutAchsen.Visible = false;
                gbxRelais.Location = new System.Drawing.Point(5, HSFPosHeightDefault);
                gbxAusgabe.Height = 205;
                lblAktiveEbene.Visible = lblAktiveEbeneAnzeige.Visible = false;
                lblTMRaWert.Visible = lblTMRaWertIst.Visible = false;
            }
            else
            {
                gbxAUSGABEHandbedienung.Visible = true;
                gbxAUSGABEHandbedDrehen.Visible = false;
                btnAUSGABEXMinus.Location = new System.Drawing.Point(0, 66);
                btnAUSGABEYMinus.Location = new System.Drawing.Point(24, 90);
                btnAUSGABEZMinus.Location = new System.Drawing.Point(100, 112);
                btnAUSGABEXPlus.Location = new System.Drawing.Point(160, 58);
                btnAUSGABEYPlus.Location = new System.Drawing.Point(138, 36);
                btnAUSGABEZPlus.Location = new System.Drawing.Point(100, 2);

                btnAntastXPlus.Location = new System.Drawing.Point(120, 116);
                btnAntastYPlus.Location = new System.Drawing.Point(112, 92);
                btnAntastXMinus.Location = new System.Drawing.Point(18, 108);
                btnAntastYMinus.Location = new System.Drawing.Point(42, 122);
                btnAntastZMinus.Location = new System.Drawing.Point(62, 94);

                CBO_Handrad.Location = new System.Drawing.Point(11, 126);

                cboAUSGABECAchse.Location = new System.Drawing.Point(16, 19);

                // Only the milling layout shows relay controls, and only as the customer feature
                // flags allow.
                if (0 != (DAT.A.CustSet.FeatureFlag & (int)CustomerSettings.FeatureFlagDef.RelaisboardDoutAkitv0_Rel1inv))
                {
                    lblRelais.Visible = lblDoutRelais.Visible = true;
                    rbtnRelais.Visible = rbtnDoutRelais.Visible = true;
                }
                else
                {
                    lblRelais.Visible = lblDoutRelais.Visible = lblDoutAchsen.Visible = false;
                    rbtnRelais.Visible = rbtnDoutRelais.Visible = rbtnDoutAchsen.Visible = false;
                }

                if (0 != (DAT.A.CustSet.FeatureFlag & (int)CustomerSettings.FeatureFlagDef.Dout_Achsfreigabe))
                {
                    lblRelais.Visible = lblDoutAchsen.Visible = true;
                    rbtnRelais.Visible = rbtnDoutAchsen.Visible = true;
                }
                else
                {
                    lblRelais.Visible = lblDoutRelais.Visible = lblDoutAchsen.Visible = false;
                    rbtnRelais.Visible = rbtnDoutRelais.Visible = rbtnDoutAchsen.Visible = false;
                }
            }
        }

        /// <summary>
        /// Switches the manual-control page between the lathe, lathe-automat and milling layouts.
        /// Branch order matters. The first branch takes every lathe without the dynamic coordinate
        /// display, so the automat branch below is reached only when that flag is also on.
        /// </summary>
        public void DrehbankAnzeigen(bool IsDrehbank)
        {
            System.Drawing.Font schriftKoordGross = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold);
            System.Drawing.Font schriftKoordKlein = new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold);
            int PanelBreiteKlein = 190;

            int PanelHoeheKlein = 75;

            if (IsDrehbank & !DAT.A.DevFlagKoordAnzeigeDynamisch)
            {
                pnlKoord1.Visible = false;
                pnlKoord3.Visible = false;
                pnlKoord4.Visible = false;
                pnlKoord5.Visible = false;

                pnlKoord0.Location = new System.Drawing.Point(5, 25);
                pnlKoord0.Size = new System.Drawing.Size(PanelBreiteKlein, PanelHoeheKlein);
                lblKoordName0.Location = new System.Drawing.Point(2, 0);
                lblKoordName0.Size = new System.Drawing.Size(40, 70);
                lblKoordName0.Font = schriftKoordGross;
                // The name label spans x 2..42 and the value label 45..185, inside the 190 px
                // panel.
                lblKoordWert0.Location = new System.Drawing.Point(45 , 0);
                lblKoordWert0.Size = new System.Drawing.Size(140, 70);
                lblKoordWert0.Font = schriftKoordKlein;

                // pnlKoord0 spans x 5..195, so 5 + 190 + 10 = 205 leaves a 10 px gap before
                // pnlKoord2.
                pnlKoord2.Location = new System.Drawing.Point(5 + PanelBreiteKlein + 10, 25);
                pnlKoord2.Size = new System.Drawing.Size(PanelBreiteKlein, PanelHoeheKlein);
                lblKoordName2.Location = new System.Drawing.Point(2, 0);
                lblKoordName2.Size = new System.Drawing.Size(40, 70);
                lblKoordName2.Font = schriftKoordGross;
                lblKoordWert2.Location = new System.Drawing.Point(45, 0);
                lblKoordWert2.Size = new System.Drawing.Size(140, 70);
                lblKoordWert2.Font = schriftKoordKlein;

                btnAUSGABEAntastWahl.Visible = false;
                btnAUSGABERueckZug.Visible = false;
                pboFraesen.Visible = true;
                lblAntast.Visible = false;
                TBO_AntastDurchmesser.Visible = false;
                lblAntastUnit.Visible = false;
                lblRueckzug.Visible = false;
                TBO_Rueckzug.Visible = false;
                lblRueckzugUnit.Visible = false;
                gbxAUSGABEHandbedienung.Visible = false;
                gbxAUSGABEHandbedDrehen.Visible = true;
                gbxAUSGABEHandbedDrehen.Top = 10;
                gbxAUSGABEHandbedDrehen.Left = 10;
                btnAUSGABEXMinusDrehen.Location = new System.Drawing.Point(146, 26);
                btnAUSGABEZMinusDrehen.Location = new System.Drawing.Point(70, 44);
                btnAUSGABEXPlusDrehen.Location = new System.Drawing.Point(90, 84);
                btnAUSGABEZPlusDrehen.Location = new System.Drawing.Point(156, 76);
                CBO_Handrad.Location = new System.Drawing.Point(231, 174);
                btnAUSGABEXMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEXPlusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZPlusDrehen.BackColor = System.Drawing.Color.Gold;

                cboAUSGABECAchse.Location = new System.Drawing.Point(25, 25);

                lblRelais.Visible = lblDoutRelais.Visible = lblDoutAchsen.Visible = false;
                rbtnRelais.Visible = rbtnDoutRelais.Visible = rbtnDoutAchsen.Visible = false;
                gbxRelais.Location = new System.Drawing.Point(5, HSFPosHeightDefault);
                gbxAusgabe.Height = 205;
                lblAktiveEbene.Visible = lblAktiveEbeneAnzeige.Visible = false;
                lblTMRaWert.Visible = lblTMRaWertIst.Visible = false;
            }
            else if (IsDrehbank & DAT.A.DevFlagDrehbankAutomat)
            {
                // Reached only for a lathe with both DevFlagKoordAnzeigeDynamisch and
                // DevFlagDrehbankAutomat set. The coordinate panels, relay controls, gbxRelais and
                // gbxAusgabe are left as they were.
                btnAUSGABEAntastWahl.Visible = false;
                btnAUSGABERueckZug.Visible = false;
                pboFraesen.Visible = true;
                lblAntast.Visible = false;
                TBO_AntastDurchmesser.Visible = false;
                lblAntastUnit.Visible = false;
                lblRueckzug.Visible = false;
                TBO_Rueckzug.Visible = false;
                lblRueckzugUnit.Visible = false;
                gbxAUSGABEHandbedienung.Visible = false;
                gbxAUSGABEHandbedDrehen.Visible = true;
                gbxAUSGABEHandbedDrehen.Top = 10;
                gbxAUSGABEHandbedDrehen.Left = 10;
                btnAUSGABEXMinusDrehen.Location = new System.Drawing.Point(146, 26);
                btnAUSGABEZMinusDrehen.Location = new System.Drawing.Point(70, 44);
                btnAUSGABEXPlusDrehen.Location = new System.Drawing.Point(90, 84);
                btnAUSGABEZPlusDrehen.Location = new System.Drawing.Point(156, 76);
                CBO_Handrad.Location = new System.Drawing.Point(231, 174);
                btnAUSGABEXMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEXPlusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZPlusDrehen.BackColor = System.Drawing.Color.Gold;

                cboAUSGABECAchse.Location = new System.Drawing.Point(25, 25);

                lblAktiveEbene.Visible = lblAktiveEbeneAnzeige.Visible = false;
                lblTMRaWert.Visible = lblTMRaWertIst.Visible = false;
            }
            else if (IsDrehbank & DAT.A.DevFlagKoordAnzeigeDynamisch)
            {
                // Reached only for a lathe with the dynamic coordinate display and without the
                // automat flag. It builds the same layout as the first branch.
                pnlKoord1.Visible = false;
                pnlKoord3.Visible = false;
                pnlKoord4.Visible = false;
                pnlKoord5.Visible = false;

                pnlKoord0.Location = new System.Drawing.Point(5, 25);
                pnlKoord0.Size = new System.Drawing.Size(PanelBreiteKlein, PanelHoeheKlein);
                lblKoordName0.Location = new System.Drawing.Point(2, 0);
                lblKoordName0.Size = new System.Drawing.Size(40, 70);
                lblKoordName0.Font = schriftKoordGross;
                lblKoordWert0.Location = new System.Drawing.Point(45, 0);
                lblKoordWert0.Size = new System.Drawing.Size(140, 70);
                lblKoordWert0.Font = schriftKoordKlein;

                pnlKoord2.Location = new System.Drawing.Point(5 + PanelBreiteKlein + 10, 25);
                pnlKoord2.Size = new System.Drawing.Size(PanelBreiteKlein, PanelHoeheKlein);
                lblKoordName2.Location = new System.Drawing.Point(2, 0);
                lblKoordName2.Size = new System.Drawing.Size(40, 70);
                lblKoordName2.Font = schriftKoordGross;
                lblKoordWert2.Location = new System.Drawing.Point(45, 0);
                lblKoordWert2.Size = new System.Drawing.Size(140, 70);
                lblKoordWert2.Font = schriftKoordKlein;

                btnAUSGABEAntastWahl.Visible = false;
                btnAUSGABERueckZug.Visible = false;
                pboFraesen.Visible = true;
                lblAntast.Visible = false;
                TBO_AntastDurchmesser.Visible = false;
                lblAntastUnit.Visible = false;
                lblRueckzug.Visible = false;
                TBO_Rueckzug.Visible = false;
                lblRueckzugUnit.Visible = false;
                gbxAUSGABEHandbedienung.Visible = false;
                gbxAUSGABEHandbedDrehen.Visible = true;
                gbxAUSGABEHandbedDrehen.Top = 10;
                gbxAUSGABEHandbedDrehen.Left = 10;
                btnAUSGABEXMinusDrehen.Location = new System.Drawing.Point(146, 26);
                btnAUSGABEZMinusDrehen.Location = new System.Drawing.Point(70, 44);
                btnAUSGABEXPlusDrehen.Location = new System.Drawing.Point(90, 84);
                btnAUSGABEZPlusDrehen.Location = new System.Drawing.Point(156, 76);
                CBO_Handrad.Location = new System.Drawing.Point(231, 174);
                btnAUSGABEXMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZMinusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEXPlusDrehen.BackColor = System.Drawing.Color.Gold;
                btnAUSGABEZPlusDrehen.BackColor = System.Drawing.Color.Gold;

                cboAUSGABECAchse.Location = new System.Drawing.Point(25, 25);

                lblRelais.Visible = lblDoutRelais.Visible = lblDoutAchsen.Visible = false;
                rbtnRelais.Visible = rbtnDoutRelais.Visible = rbtnDoutAchsen.Visible = false;
                gbxRelais.Location = new System.Drawing.Point(5, HSFPosHeightDefault);
                gbxAusgabe.Height = 205;
                lblAktiveEbene.Visible = lblAktiveEbeneAnzeige.Visible = false;
                lblTMRaWert.Visible = lblTMRaWertIst.Visible = false;
            }
            else
            {
                gbxAUSGABEHandbedienung.Visible = true;
                gbxAUSGABEHandbedDrehen.Visible = false;
                btnAUSGABEXMinus.Location = new System.Drawing.Point(0, 66);
                btnAUSGABEYMinus.Location = new System.Drawing.Point(24, 90);
                btnAUSGABEZMinus.Location = new System.Drawing.Point(100, 112);
                btnAUSGABEXPlus.Location = new System.Drawing.Point(160, 58);
                btnAUSGABEYPlus.Location = new System.Drawing.Point(138, 36);
                btnAUSGABEZPlus.Location = new System.Drawing.Point(100, 2);

                btnAntastXPlus.Location = new System.Drawing.Point(120, 116);
                btnAntastYPlus.Location = new System.Drawing.Point(112, 92);
                btnAntastXMinus.Location = new System.Drawing.Point(18, 108);
                btnAntastYMinus.Location = new System.Drawing.Point(42, 122);
                btnAntastZMinus.Location = new System.Drawing.Point(62, 94);

                CBO_Handrad.Location = new System.Drawing.Point(11, 126);

                cboAUSGABECAchse.Location = new System.Drawing.Point(16, 19);

                // lblRelais and rbtnRelais end up visible if either flag is set. The
                // Dout_Achsfreigabe check below hides only the axis controls. So lblDoutRelais
                // follows RelaisboardDoutAkitv0_Rel1inv alone, and lblDoutAchsen follows
                // Dout_Achsfreigabe alone.
                if (0 != (DAT.A.CustSet.FeatureFlag & (int)(CustomerSettings.FeatureFlagDef.RelaisboardDoutAkitv0_Rel1inv)))
                {
                    lblRelais.Visible = lblDoutRelais.Visible = true;
                    rbtnRelais.Visible = rbtnDoutRelais.Visible = true;
                }
                else
                {
                    lblRelais.Visible = lblDoutRelais.Visible = lblDoutAchsen.Visible = false;
                    rbtnRelais.Visible = rbtnDoutRelais.Visible = rbtnDoutAchsen.Visible = false;
                }

                if (0 != (DAT.A.CustSet.FeatureFlag & (int)CustomerSettings.FeatureFlagDef.Dout_Achsfreigabe))
                {
                    lblRelais.Visible = lblDoutAchsen.Visible= true;
                    rbtnRelais.Visible = rbtnDoutAchsen.Visible = true;
                }
                else
                {
                    lblDoutAchsen.Visible = false;
                    rbtnDoutAchsen.Visible = false;
                }
            }
        }

        /// <summary>
        /// Executes the command typed into the direct-input box and records it in the box's history
        /// list. Focus then returns to the box.
        /// </summary>
        private void btnAusgabeDirektOK_Click(object sender, System.EventArgs e)
        {
            int iHandlingFehler = 0;
            bool schonvorhanden = false;
            int found = 0;
            string sBefehlFiltered = string.Empty;


            // This runs before the busy check below, so pending relay outputs are cleared even
            // when the command is then refused. 0xFF is the value this block writes back to the
            // relay and output words, so any other value counts as still set.
            if (DAT.A.DrehFlagU || DAT.A.RelaisWort != 0xFF) //Neuer Befehl per HS, aber Relais sind noch gesetzt (wegen Programmstopp + Hubproblem)
            {
                myOutCOM.HandleStepError((byte)MasterError.MasterRelaisHandbedBefehl, ref iHandlingFehler);
                DAT.A.RelaisWort = 0xFF;                       //Drehung löschen
                DAT.A.DoutWort = 0xFF;
                DAT.A.DoutWortAchsen = 0xFF;
                DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                DAT.A.Relais7Status = 0;
                
                frmMaster.myHSF.RelaisAlleAus();
            }


            // While intRichtung is not intKeineRichtung, or intKosyPerBefehl is set, nothing is
            // executed and the box only gets focus back.
            if (DAT.A.intRichtung != DAT.C.intKeineRichtung || DAT.A.intKosyPerBefehl == true)
            {// Direkteingabe nur wenn nicht gerade noch ein Simu ausgeführt wird
                if (COB_Direkteingabe.Visible & COB_Direkteingabe.Enabled) COB_Direkteingabe.Focus();
            }
            else
            {
                // Empty input, or input starting with a space, is not executed. Instead the last
                // successful command is recalled.
                if (!(COB_Direkteingabe.Text.Length == 0 | COB_Direkteingabe.Text.StartsWith(" ")))
                {
                    //hier neuen Befehl ausführen

                    //Filtern da ACCP nicht erlaubt ist!
                    if (DAT.A.DevFlagCncBefehlFilter == true)
                    {
                        // Strings are immutable, so the filter cannot alter the text. Teach
                        // therefore equals the box text that NcSatzAusfuehren executes below.
                        sBefehlFiltered = COB_Direkteingabe.Text;
                        if (FiltereCncBefehle(sBefehlFiltered) == true)
                        {
                        DAT.A.Teach = sBefehlFiltered;
                        }
                        else
                        {
                            // A rejected command is cleared and the method returns without
                            // executing anything. The relay reset above has already taken place.
                            System.Windows.Forms.MessageBox.Show("Unzulässiger Befehl!");
                            COB_Direkteingabe.Text = string.Empty;
                            return;
                            
                        }
                    }
                    else
                    {
                         DAT.A.Teach = COB_Direkteingabe.Text;
                    }
                    schonvorhanden = false;
                    frmMaster.myHSF.MeldungAn(1); // zu Anzeige von Masterdialog-Meldungen
                    frmMaster.myNcDI.NcSatzAusfuehren(COB_Direkteingabe.Text, ref iHandlingFehler);
                    frmMaster.myHSF.MeldungAus(); // zu Anzeige von Masterdialog-Meldungen

                    // TeachFlag is only ever set here, never cleared. The prefix test is
                    // case-sensitive, so "g01" does not set it.
                    if (DAT.A.Teach.StartsWith("G") || DAT.A.Teach.StartsWith("M")) DAT.A.TeachFlag = true;

                    // A command that reports an error neither becomes LetzterBefehl nor enters the
                    // history.
                    if (iHandlingFehler != 0)
                        schonvorhanden = true;
                    else
                        DAT.A.LetzterBefehl = DAT.A.Teach;

                    // FindString matches the start of an entry and ignores case. For example, "G0"
                    // counts as present when "G01 X5" is already listed, so it is not added.
                    found = COB_Direkteingabe.FindString(DAT.A.Teach);
                    if (found != -1)
                        schonvorhanden = true;

                    if (!schonvorhanden)
                    {
                        // The newest command goes to index 0. Once the count exceeds
                        // HSFPosHeightDefault, the entry at that index, the oldest, is dropped.
                        // The list therefore holds at most HSFPosHeightDefault entries.
                        COB_Direkteingabe.Items.Insert(0, DAT.A.Teach);
                        if (COB_Direkteingabe.Items.Count > HSFPosHeightDefault)  //NC-Liste begrenzen
                            COB_Direkteingabe.Items.RemoveAt(HSFPosHeightDefault);
                    }
                    frmMaster.myHSF.AktiviereDirekteingabe();
                }
                else
                {
                    //Letzten Befehl in der Combobox anzeigen und den ganzen Text markieren (verkürzte Bedienung!)
                    COB_Direkteingabe.Text = DAT.A.LetzterBefehl;
                    // The selection starts at the text length, so the caret lands after the
                    // recalled command.
                    COB_Direkteingabe.Select(COB_Direkteingabe.Text.Length, 1);
                }
                if (COB_Direkteingabe.Visible & COB_Direkteingabe.Enabled) COB_Direkteingabe.Focus();
            }
        }

        /// <summary>
        /// Removes the selected history entry from the direct-input box.
        /// </summary>
        private void btnAusgabeDirektDelete_Click(object sender, System.EventArgs e)
        {
            int iHandlingFehler = 0;
            // As in the OK handler, this runs before the busy check, so a delete click also clears
            // pending relay outputs.
            if (DAT.A.DrehFlagU || DAT.A.RelaisWort != 0xFF)      //Neuer Befehl per HS, aber Relais sind noch gesetzt (wegen Programmstopp + Hubproblem)
            {
                myOutCOM.HandleStepError((byte)MasterError.MasterRelaisHandbedBefehl, ref iHandlingFehler);// SPS-Relais wegnehmen
                frmMaster.myHSF.RelaisAlleAus();
                DAT.A.RelaisWort = 0xFF;                       //Drehung löschen
                DAT.A.DoutWort = 0xFF;
                DAT.A.DoutWortAchsen = 0xFF;
                DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                DAT.A.Relais7Status = 0;
            }
            // While motion or a command-driven coordinate setting is pending, no entry is removed.
            if (DAT.A.intRichtung != DAT.C.intKeineRichtung || DAT.A.intKosyPerBefehl == true)
            {   // Direkteingabe nur wenn nicht gerade noch ein Simu ausgeführt wird
                if (COB_Direkteingabe.Visible & COB_Direkteingabe.Enabled)
                {
                    COB_Direkteingabe.Focus();
                }
            }
            else
            {
                if (COB_Direkteingabe.SelectedIndex != -1) //nur wenn ein Befehl ausgewählt ist, wird er gelöscht
                {
                    COB_Direkteingabe.Items.RemoveAt(COB_Direkteingabe.SelectedIndex);
                    frmMaster.myHSF.AktiviereDirekteingabe();
                }
            }
        }

    }
}
