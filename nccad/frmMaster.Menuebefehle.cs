/*
 * Menu, button and helper handlers of the main form, all working on the shared DAT.A state. In
 * that state FileNr selects the active open file, counted from 1, and File_Data, CAD_Daten and
 * CAD_Groups are indexed by it. Most handlers open a dialog, show or hide view menu items
 * according to the active file's Betriebsmode, or fill slot 0 of the active file's CAD data before
 * a label is drawn. DateienSchliessenSpeichern steps through the open files, saving, loading and
 * closing each in turn. BAEDrehzahlPruefen_bis160628 checks a speed typed into the technology
 * dialog and derives a voltage from it. Other helpers rewrite a text file without each line's last
 * character, generate a test program file, and export the simulation NC text for LANRABEX.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using KOSY_UTILS;
using System.Globalization;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using AForge.Video;
using AForge.Video.DirectShow;

#endregion

namespace nccad
{
    public partial class frmMaster : Form
    {











        /// <summary>
        /// Reads the speed from the technology dialog into DAT.A.BAEDrehzahl and returns false only
        /// when a range-checked speed lies outside DrehzahlMin..DrehzahlMax. Which branch runs
        /// depends on the selected processing unit index and on IsDrehBank. Index 2, and index 0 on
        /// a lathe, fall through both branches, so the stored speed is left unchanged.
        /// </summary>
        private bool BAEDrehzahlPruefen_bis160628()
        {
            float kumulativeSpannung;
            int drehzahl_old;
            bool o_K = true;

            // If the text fails Pruefe_String, no speed is stored; the else branch only marks the
            // voltage field with "*" for unit indexes above 2.
            if (StringUtils.Pruefe_String(DialogTechnologie.txtBAE_Drehzahl.Text))
            {
                // For indexes 0 and 1 on a machine that is not a lathe, the speed is stored
                // without a range check and no voltage is computed.
                if ((DialogTechnologie.cboBearbeitungseinheit.SelectedIndex == 0 ||
                     DialogTechnologie.cboBearbeitungseinheit.SelectedIndex == 1) &&
                    !DAT.A.IsDrehBank)
                {
                    // The cast truncates toward zero, so "1500.9" is stored as 1500.
                    DAT.A.BAEDrehzahl = (int)myStrUtls.StringToDouble(DialogTechnologie.txtBAE_Drehzahl.Text);
                }
                else if (DialogTechnologie.cboBearbeitungseinheit.SelectedIndex > 2 && !DAT.A.IsDrehBank ||
                         DialogTechnologie.cboBearbeitungseinheit.SelectedIndex == 1 && DAT.A.IsDrehBank)
                {
                    DAT.A.BAEDrehzahl = (int)myStrUtls.StringToDouble(DialogTechnologie.txtBAE_Drehzahl.Text);
                    // Keeps the truncated value so the field is only reformatted when the stored
                    // speed differs from it.
                    drehzahl_old = DAT.A.BAEDrehzahl;

                    // Both bounds count as valid; with DrehzahlMin 1000 and DrehzahlMax 24000,
                    // entries of 1000 and 24000 pass and 999 fails.
                    if (DAT.A.BAEDrehzahl < DAT.A.BaeValuesActive.DrehzahlMin ||
                        DAT.A.BAEDrehzahl > DAT.A.BaeValuesActive.DrehzahlMax)
                    {
                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText("DO004") + Sprache_nccad.TexteNccad.GetText("OL299"),
                                        Sprache_nccad.TexteNccad.GetText("OL221").ToUpper());
                        // An out-of-range entry is replaced by the minimum, and the voltage field
                        // below is recomputed from that minimum so both fields stay consistent.
                        DAT.A.BAEDrehzahl = DAT.A.BaeValuesActive.DrehzahlMin;
                        // F3 with the invariant culture writes a minimum of 1000 as "1000.000",
                        // with a dot separator whatever the UI culture is.
                        DialogTechnologie.txtBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}",
                                                                               DAT.A.BAEDrehzahl);
                        kumulativeSpannung =
                            MISC.BAE.SpannungAusDrehzahl(DAT.A.BAEDrehzahl, DAT.A.BaeValuesActive.DrehzahlMax,
                                                         DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax,
                                                         DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                        DialogTechnologie.txtSpannung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F2}",
                                                                           kumulativeSpannung);

                        // Focusing and selecting the field lets the user type over the rejected
                        // value right away; the caller sees false through o_K.
                        DialogTechnologie.txtBAE_Drehzahl.Focus();
                        DialogTechnologie.txtBAE_Drehzahl.SelectAll();
                        o_K = false;
                    }
                    else
                    {
                        // A valid speed is converted to the control voltage using the active
                        // unit's speed and voltage limits plus kSteuerspannungMax, and shown with
                        // two decimals.
                        kumulativeSpannung =
                            MISC.BAE.SpannungAusDrehzahl(DAT.A.BAEDrehzahl, DAT.A.BaeValuesActive.DrehzahlMax,
                                                         DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax,
                                                         DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                        DialogTechnologie.txtSpannung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F2}",
                                                                           kumulativeSpannung);

                        if (drehzahl_old != DAT.A.BAEDrehzahl)
                            DialogTechnologie.txtBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}",
                                                                                   DAT.A.BAEDrehzahl);
                    }
                }
            }
            else
            {
                if (DialogTechnologie.cboBearbeitungseinheit.SelectedIndex > 2)
                {
                    DialogTechnologie.txtSpannung.Text = "*";
                }
            }

            return o_K;
        }


        private void mnuAnsichtWNP_Click(object sender, System.EventArgs e)
        {
            OpenGLPanel.Refresh();
        }


        /// <summary>
        /// Rebuilds the View menu: every optional entry is hidden, and Arbeitsplatte is also
        /// unchecked, before the entries that fit the active file are shown again. With
        /// nurWNP_Werkstueck_anzeigen true, only btnGrafik is made visible; mnuAnsichtWerkstueck is
        /// never hidden here.
        /// </summary>
        private void GrafikEinblenden(bool nurWNP_Werkstueck_anzeigen)
        {
            btnGrafik.Visible = true;
            mnuAnsichtArbeitsplatte.Visible = false;
            mnuAnsichtArbeitsplatte.Checked = false;
            mnuAnsichtWerkzeug.Visible = false;
            tosSplitter20.Visible = false;
            mnuAnsichtWerkzeugwege.Visible = false;
            mnuAnsichtDrehfutter.Visible = false;
            toolStripSeparator4.Visible = false;

            if (!nurWNP_Werkstueck_anzeigen)
            {
                // The work surface entry is offered only for Betriebsmode 1, 7, 3 or 11. It stays
                // unchecked even when it becomes visible.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11)
                {
                    mnuAnsichtArbeitsplatte.Visible = true;
                }

                mnuAnsichtWerkzeug.Visible = true;
                tosSplitter20.Visible = true;
                mnuAnsichtWerkstueck.Visible = true;
                mnuAnsichtWerkzeugwege.Visible = true;

                // The chuck entry is offered only for Betriebsmode 2, 5, 8 or 3, so mode 3 gets
                // both the work surface and the chuck entries.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                {
                    mnuAnsichtDrehfutter.Visible = true;
                }

                toolStripSeparator4.Visible = true;
            }
        }


        private void mnuComPortSuchen_Click(object sender, System.EventArgs e)
        {
            // The search dialog receives the form's myOutCOM object and is modal, so the form
            // waits until it closes.
            frmSearchCOM suchCOM = new frmSearchCOM(myOutCOM);
            suchCOM.ShowDialog();
        }


        /// <summary>
        /// Closes every open file, one by one. Before each close, the current file is saved
        /// together with its OpenGL view, then the next file is loaded. The process-chain tab
        /// matching its Betriebsmode is selected so that File_Close acts on a fully shown file.
        /// </summary>
        private void DateienSchliessenSpeichern()
        {
            for (int i = 1; i <= DAT.A.FileNrCount; i++)
            {
                if (DAT.A.FileNrCount > 0)
                {
                    // The file active before the switch is saved first, so edits in it are kept
                    // before FileNr changes.
                    Sichere_aktive_NC_Datei(DAT.A.FileNr);
                    OPGL_Ansicht_speichern();
                    DAT.A.FileNr = i;
                    Lade_aktive_NC_File(DAT.A.FileNr);
                    OPGL_Ansicht_laden();

                    // Modes 7, 8, 9 and 13 open the simulation tab, and 12, 11 and 16 open the
                    // assistant tab, which also runs Assistent_Enter. Mode 14 leaves the selected
                    // tab as it is, and every other mode opens the CAD tab.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13)
                    {
                        tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                        tabpageSIMULATION.Show();
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 ||
                             DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 ||
                             DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                    {
                        tabctrlProzesskette.SelectedTab = tabpageAssistent;
                        tabpageAssistent.Show();
                        Assistent_Enter();
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 14)
                    {
                        tabctrlProzesskette.SelectedTab = tabpageCAD;
                        tabpageCAD.Show();
                    }

                    // File tabs are 0-based while FileNr starts at 1, so file 2 is tab index 1.
                    tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                    File_Close(true);

                    // After i++ the next pass starts again at file 1. The loop ends once
                    // FileNrCount is below 1 when the loop condition is checked.
                    i = 0;
                }
            }
        }


        private void btnSTARTEasyRunSTL_MouseLeave(object sender, System.EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }


        private void btnSTARTNeuDrehenFraesen_MouseLeave(object sender, System.EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }


        private void zurRegistrierungToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            RegistrationLink();
        }


        private void registrierungEingebenAnzeigenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            myRegCodeInsert = new frmRegCodeInsert();
            myRegCodeInsert.ShowDialog();
        }


        /// <summary>
        /// Copies a group's visibility on the active plane to the group's objects on that plane,
        /// for objects 1 through CAD_Daten_Count. Slot 0 is skipped; the label handlers in this
        /// form fill it before drawing.
        /// </summary>
        private void Sichtbarkeit_Gruppe_zu_Gruppenelementen(int Gruppennummer)
        {
            int i;

            for (i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group == Gruppennummer && 
                    DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                {
                    // Objects flagged nichtImBaumAnzeigen are forced invisible whatever the group
                    // setting is. Objects on other planes keep their current visibility.
                    if (!DAT.A.CAD_Daten[DAT.A.FileNr][i].nichtImBaumAnzeigen)
                    {
                        // CAD_Groups is indexed by group number and plane, so this reads the
                        // group's flag for the active plane only.
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Visible = 
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Visible;
                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Visible = false;
                    }
                }
            }
        }


        /// <summary>
        /// This menu item runs the last-character removal tool on a file the user picks.
        /// </summary>
        private void testNCWizardToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LoescheLetztesKomma();
        }


        /// <summary>
        /// The taskbar is hidden for the wizard. ShowDialog blocks until the full-screen wizard
        /// closes, and only then is the taskbar shown again.
        /// </summary>
        private void ShowNcWizardFullScreen()
        {
            Taskbar.Hide();

            frmNCwizardFullScreen frmNCwizardFullScreen = new frmNCwizardFullScreen();
            frmNCwizardFullScreen.ShowDialog();
            Taskbar.Show();
        }


        private void mnuExportDXF_Click(object sender, System.EventArgs e)
        {
            // DXF export runs only while the CAD tab is selected; on other tabs the menu item does
            // nothing.
            if (tabctrlProzesskette.SelectedTab == tabpageCAD)
            {
                DXFSpeichern_AusEbene();
            }
        }


        private void frmMaster_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Needs the Control key held during the double-click and DAT.A.EwigUpdate set;
            // otherwise the double-click has no effect.
            if ((ModifierKeys & Keys.Control) == Keys.Control && DAT.A.EwigUpdate)
            {
                MessageBox.Show("Schreibe Controls in Datei");
                MISC.Developer.LogControlsToFile(this);
            }
        }


        private void makroEinstellungenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            frmMakroEinstellungen frmMakro = new frmMakroEinstellungen(myMakro);
            frmMakro.ShowDialog();
        }


        /// <summary>
        /// Writes a program file into the application start folder: a G24 N10 line, then 251 pairs
        /// of an "M25 S" line and "M30 P18", then G98. Any existing file with that name is
        /// overwritten.
        /// </summary>
        private void CreateTestFile()
        {
            string sLine0 = string.Empty;
            string sLine1 = "M30 P18";
            string tgt = Path.Combine(Application.StartupPath, "151001_Test_M25_S0-25000.knc");
            double dblSpannung = 0;
            StreamWriter sw = new StreamWriter(tgt);


            sw.WriteLine("G24 N10");

            for (int i = 0; i <= 250; i++)
            {
                // S rises in steps of 100 from 0 to 25000; for example, i = 37 gives "M25 S"
                // followed by the formatted value 3700.
                dblSpannung = i * 100;
                sLine0 = "M25 S" + StringUtils.DoubleInString1(dblSpannung);
                sw.WriteLine(sLine0);
                sw.WriteLine(sLine1);
            }

            sw.WriteLine("G98");
            sw.Close();
        }


        private void infoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Console.Beep();
        }


        private void batchVerarbeitungToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Batch processing opens only when no file is open. FileNrCount is checked, not the
            // tabs.
            if (DAT.A.FileNrCount == 0)
            {
                frmBatchVerarbeitung frmBatchVerarbeitung = new frmBatchVerarbeitung();
                frmBatchVerarbeitung.ShowDialog();
            }
            else
            {
                MessageBox.Show("Die Batch-Verarbeitung kann nur genutzt werden,"+ Environment.NewLine+
                    "wenn keine andere Datei geöffnet ist!","Info Batch-verarbeitung",
                    MessageBoxButtons.OK,MessageBoxIcon.Information);
            
            }
        }


        private void btnCADAktuellesDatum_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void btnCADBearbeiter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void btnCADBearbeiterLetzteAenderung_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// Prepares a single-line label: pending edits are offered for saving, CAD functions and
        /// the selection are reset, and slot 0 of the active file is set up as the object to be
        /// drawn.
        /// </summary>
        private void btnCadBeschriftugMaxEz_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            // The resets above have already run when this check returns early, so with no fonts
            // loaded the user is left with no CAD function active.
            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();
            btnCadBeschriftugMaxEz.Checked = true;
            // Type 30 is written into slot 0 and also passed to ObjektdatenFelderAnzeigen_zusammen
            // below; the two have to match.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 30;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = string.Empty;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation = true;
            // Group 0, together with Gruppe_aktiv = 0 and GruppePruefen_Anlegen, places the new
            // label in the default group.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 0;
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText("X6E06");
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("MD055");
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DAT.A.TextEditMode = 0;
            DialogZeichnungsteil.Eingabehilfe_MAX_Beschriftung_einzeilig();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            ObjektdatenFelderAnzeigen_zusammen(30);
            Gruppe_aktiv = 0;
            GruppePruefen_Anlegen();
            // Suggests the next number after the labels counted so far; with OldBeschriftung at 4,
            // the name ends in " 5".
            int Nr = Zeichnungsteile_Count.OldBeschriftung + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("OL002") + " " + Nr;
            DialogfeldTechnologie_NameAendern();

            // Line style controls appear only when the extended font parameter flag is set.
            if (DAT.A.DevFlagSchriftParameterErweitert)
              Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
        }


        /// <summary>
        /// Multi-line version of the label setup above. It uses type 33, the multi-line input
        /// helper and the OldBeschriftungMultiLine counter; the order of steps and the early return
        /// without fonts are the same.
        /// </summary>
        private void btnCADBeschriftungMaxMz_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();
            btnCADBeschriftungMaxMz.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 33;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = string.Empty;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 0;
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText("X6E07");
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH64");
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DAT.A.TextEditMode = 0;
            DialogZeichnungsteil.Eingabehilfe_MAX_Gravurtext_mehrzeilig();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            ObjektdatenFelderAnzeigen_zusammen(33);
            Gruppe_aktiv = 0;
            GruppePruefen_Anlegen();
            // With OldBeschriftungMultiLine at 2, the suggested name ends in " 3".
            int Nr = Zeichnungsteile_Count.OldBeschriftungMultiLine + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("OL003") + " " + Nr;
            DialogfeldTechnologie_NameAendern();

            if (DAT.A.DevFlagSchriftParameterErweitert)
              Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);
 
        }


        private void btnCADDateiname_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void btnCADDatumAusdruck_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void btnCADDatumErstellt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void btnCADDatumLetzteAenderung_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("Funktion in Arbeit!", "HINWEIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void StartAbtasten()
        {
            frmAbtastArt fAbtastArt = new frmAbtastArt();
            // Show keeps the dialog non-modal, so this method returns while the dialog stays open.
            fAbtastArt.Show();
        }


        private void btnAbtasten_Click(object sender, System.EventArgs e)
        {
            Abtast_Vorbereiten();
        }


        /// <summary>
        /// Opens a new drawing area for scanning and then shows the scan type dialog without
        /// blocking. The dialog is shown even when no new drawing area was created, and the CAD
        /// view is then marked dirty and redrawn.
        /// </summary>
        private void Abtast_Vorbereiten()
        {
            Abtast_ZeichenflaecheOeffnen();
            frmAbtastArt dlg = new frmAbtastArt();
            dlg.Show();

            Dirtflag_CAD = true;
            OpenGLPanel.Refresh();
        }


        /// <summary>
        /// Creates a new milling file through Fraesen_Neu. If that succeeds and a file exists, the
        /// method sets the file up in Betriebsmode 1, gives it a tab and moves the OpenGL panel
        /// into that tab.
        /// </summary>
        private void Abtast_ZeichenflaecheOeffnen()
        {
            if (Fraesen_Neu(false, false))
            {
                if (DAT.A.FileNrCount > 0)
                {
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 1;
                    tabctrlFiles.TabPages.Add(Sprache_nccad.TexteNccad.GetText("WH199"));
                    // The new tab is assumed to sit at index FileNr - 1; for FileNr 3 that is tab
                    // index 2, which both the selection and the panel parent use.
                    tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                    OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                    OpenGLPanel.Dock = DockStyle.Fill;
                    DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();
                    // These flags mark the file as new and unsaved and turn off NEbene before the
                    // UI is reset to no active function.
                    DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                    DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                    DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
                    KeineFunktionAktiv_Einstellen();
                    AnzeigeOpenGLSetzen();
                }
            }
        }


        /// <summary>
        /// Lets the user pick a text file, reads all its lines, passes them through
        /// StringUtils.TrimLines, and writes them back to the same file with the last character of
        /// each line removed. For example, "X10,Y5," becomes "X10,Y5".
        /// </summary>
        private void LoescheLetztesKomma()
        {
            OpenFileDialog dlgO = new OpenFileDialog();
            StringBuilder strBld;
            string sNCfile;
            int z = 0;
            bool flag = true;
            string[] textInside;
            // Environment.NewLine comes first so CRLF pairs split as one break, and lone "\n"
            // breaks are split too.
            string[] strLineDelimiter = new string[] { Environment.NewLine, "\n" };
            string trimChar = string.Empty;

            dlgO.CheckFileExists = true;
            dlgO.CheckPathExists = true;
            dlgO.DefaultExt = "txt";
            dlgO.FileName = "*.txt";
            dlgO.Filter = "Oberflächendatei (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            dlgO.FilterIndex = 1;
            dlgO.InitialDirectory = @"D:\01_SoftwareProduktion\05_Test-Dateien";
            dlgO.Multiselect = false;
            dlgO.Title = "Bitte wählen Sie die Oberflächendatei ...";

            if (dlgO.ShowDialog() == DialogResult.OK)
            {
                sNCfile = dlgO.FileName;
                textInside = new string[1];

                try
                {
                    // The file is read with the system's default ANSI code page rather than a
                    // detected encoding.
                    using (StreamReader sr = new StreamReader(sNCfile, System.Text.Encoding.Default))
                    {
                        strBld = new StringBuilder();

                        while (!sr.EndOfStream)
                        {
                            strBld.AppendLine(sr.ReadLine());
                            if (flag) z++;
                        }
                    }

                    trimChar = StringUtils.TrimLines(strBld.ToString());
                    textInside = trimChar.ToString().Split(strLineDelimiter, StringSplitOptions.None);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                // Each of the three stages has its own try block, so a failure in one stage shows
                // a message and the next stage still runs.
                try
                {
                    for (int j = 0; j < textInside.Length; j++)
                    {
                        // Removes the last character of every line. A line of length 0 is left
                        // as it is.
                        if (textInside[j].Length > 0)
                            textInside[j] = textInside[j].Remove(textInside[j].Length - 1, 1);
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                try
                {
                    // The StreamWriter overwrites the chosen file in place; no copy of the
                    // original is kept.
                    using (StreamWriter sw = new StreamWriter(sNCfile))
                    {
                        for (int i = 0; i < textInside.Length; i++)
                        {
                            sw.WriteLine(textInside[i]);
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }


        /// <summary>
        /// Sets up the shared save dialog for LANRABEX export. The dialog offers .txt and all
        /// files, starts in the configured CNC folder, and asks before overwriting.
        /// </summary>
        private void Init_SaveFileDialog_LANRABEX(SaveFileDialog sfd)
        {
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "txt";
            sfd.Filter = "LANRABEX-CNC-Datei (*.txt)|*.txt";
            sfd.Filter += "|Alle Dateien (*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.InitialDirectory = Path.GetFullPath(DAT.A.Pfade.pCNCpfad);
            sfd.OverwritePrompt = true;
            sfd.Title = Sprache_nccad.TexteNccad.GetText("AP055");
            sfd.FileName = "*.txt";
        }


        /// <summary>
        /// Writes the simulation tab's NC text to a file the user picks, converted through
        /// MISC.LANRABEX_Functions.SaveCncForLanrabex.
        /// </summary>
        private void btnNC_SaveLanrabex_Click(object sender, System.EventArgs e)
        {
            string saveFileName = string.Empty;
            Init_SaveFileDialog_LANRABEX(SaveFileDialog);

            // When the active file has a name, it is offered with a .txt extension in that file's
            // own folder; "part.knc" becomes "part.txt".
            if (DAT.A.File_Data[DAT.A.FileNr].FileName != null && DAT.A.File_Data[DAT.A.FileNr].FileName.Length > 0)
            {
                SaveFileDialog.FileName = Path.ChangeExtension(DAT.A.File_Data[DAT.A.FileNr].FileName, "txt");
                SaveFileDialog.InitialDirectory = Path.GetDirectoryName(DAT.A.File_Data[DAT.A.FileNr].PathFileName);
            }

            bool isEditorVisible = false;

            // TopMost is turned off on a visible NC editor while the dialog is open, so the editor
            // cannot cover the dialog. It is turned back on afterward whether or not the user
            // saved.
            if (DialogNC_Editor.Visible)
            {
                DialogNC_Editor.TopMost = false;
                isEditorVisible = true;
            }

            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                saveFileName = SaveFileDialog.FileName;
                MISC.LANRABEX_Functions lanrabex = new MISC.LANRABEX_Functions();
                lanrabex.SaveCncForLanrabex(rtbSIMULATIONNCData.Text, saveFileName);
            }

            if (isEditorVisible) DialogNC_Editor.TopMost = true;
        }


        private void wzWDatenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            frmWzWdaten wzWdat = new frmWzWdaten();
            wzWdat.Show();
        }


        private void mBHMIToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void updatePrüfenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string VersionsFilePfad = "updates.example/x5d/files/VersionsNccad.ini";
     

        }


    }
}
