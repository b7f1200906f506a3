/*
 * Manages slicer configuration selection, file dialogs, lathe-mode UI setup, NC file loading and a
 * few CAD and wizard handlers on the main form, all sharing state through the global DAT.A object.
 * The active slicer configuration is tracked in DAT.A.lastCONFIGpfadAktiv: 1 to 4 for the fixed
 * slots, 0 for an individual file, and -1 after a cancelled or failed file search.
 * SetzeConfiguration selects a slot, calls SetzeConfigPfad for the dialog when no individual file
 * exists yet, and then passes the file's notes from HoleNotesAusConfig to
 * SetzeNotesAlsToolTipText. The file-number fields DAT.A.FileNr and DAT.A.FileNrCount pick both
 * the File_Data entry and, minus one, the tab page, so new-file and import code must update them
 * before touching tabs or per-file arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Globalization;
using System.Security.Permissions;
using IWshRuntimeLibrary;

using AForge.Video;
using AForge.Video.DirectShow;


using System.Collections.Generic;


namespace nccad
{
    // Umwandlung der VB.NET-Anteile drehen und abstechen
    public partial class frmMaster : System.Windows.Forms.Form
    {

        /// <summary>
        /// Makes configuration slot index active. For 1 to 4 it copies that slot's fixed path into
        /// CONFIGpfad, shows the file's notes as a tooltip on the slot's radio button and records
        /// the slot in lastCONFIGpfadAktiv. Passing internally as true also checks the matching
        /// radio button. Any other index, including 0 and negatives, takes the individual-file
        /// branch. Exceptions are swallowed and shown only in Develop mode.
        /// </summary>
        private void SetzeConfiguration(int index, bool internally)
        {
            try
            {
                string notes = "";
                // Hidden first on every call. Only the default branch makes it visible again, at
                // its end.
                btnSlicerKonfigDatei.Visible = false;

                // wenn nichts eingestellt, dann zuletzt aktive suchen
                int staticIndex;
                // staticIndex holds the slot that was active on entry, because the cases below and
                // SetzeConfigPfad overwrite lastCONFIGpfadAktiv. A negative stored value becomes
                // 1. Example: slot 3 was active, the user asks for an individual file, none exists
                // yet and the dialog is cancelled. staticIndex is 3, so slot 3 is restored.
                if (DAT.A.lastCONFIGpfadAktiv < 0)
                {
                    staticIndex = 1;
                }
                else
                {
                    staticIndex = DAT.A.lastCONFIGpfadAktiv;
                }

                switch (index)
                {
                    case 1:
                        DAT.A.ArbSTL3Dslice.CONFIGpfad = DAT.A.ArbSTL3Dslice.CONFIGpfad1;
                        notes = HoleNotesAusConfig(DAT.A.ArbSTL3Dslice.CONFIGpfad);
                        SetzeNotesAlsToolTipText(rbtnKonfig1, notes);
                        DAT.A.lastCONFIGpfadAktiv = 1;
                        if (internally)
                            rbtnKonfig1.Checked = true;
                        break;
                    case 2:
                        DAT.A.ArbSTL3Dslice.CONFIGpfad = DAT.A.ArbSTL3Dslice.CONFIGpfad2;
                        notes = HoleNotesAusConfig(DAT.A.ArbSTL3Dslice.CONFIGpfad);
                        SetzeNotesAlsToolTipText(rbtnKonfig2, notes);
                        DAT.A.lastCONFIGpfadAktiv = 2;
                        if (internally)
                            rbtnKonfig2.Checked = true;
                        break;
                    case 3:
                        DAT.A.ArbSTL3Dslice.CONFIGpfad = DAT.A.ArbSTL3Dslice.CONFIGpfad3;
                        notes = HoleNotesAusConfig(DAT.A.ArbSTL3Dslice.CONFIGpfad);
                        SetzeNotesAlsToolTipText(rbtnKonfig3, notes);
                        DAT.A.lastCONFIGpfadAktiv = 3;
                        if (internally)
                            rbtnKonfig3.Checked = true;
                        break;
                    case 4:
                        DAT.A.ArbSTL3Dslice.CONFIGpfad = DAT.A.ArbSTL3Dslice.CONFIGpfad4;
                        notes = HoleNotesAusConfig(DAT.A.ArbSTL3Dslice.CONFIGpfad);
                        SetzeNotesAlsToolTipText(rbtnKonfig4, notes);
                        DAT.A.lastCONFIGpfadAktiv = 4;
                        if (internally)
                            rbtnKonfig4.Checked = true;
                        break;
                    default:  // require selecting individual Config-file
                        // An individual file remembered from an earlier search is reused directly,
                        // without a dialog, as long as it still exists on disk.
                        if (System.IO.File.Exists(DAT.A.ArbSTL3Dslice.CONFIGpfadIndividual))
                        {
                            DAT.A.ArbSTL3Dslice.CONFIGpfad = DAT.A.ArbSTL3Dslice.CONFIGpfadIndividual;
                            notes = HoleNotesAusConfig(DAT.A.ArbSTL3Dslice.CONFIGpfad);
                            SetzeNotesAlsToolTipText(rbtnKonfigIndividual, notes);
                            DAT.A.lastCONFIGpfadAktiv = 0;
                        }
                        else
                        {
                            Init_CONFIGdateiDialog(ofdSTL3Dprint);
                            // SetzeConfigPfad reports its outcome only through
                            // lastCONFIGpfadAktiv: 0 when an existing file was chosen, -1 on
                            // cancel or exception. The check below reads that value.
                            SetzeConfigPfad();
                            if (DAT.A.lastCONFIGpfadAktiv == 0)
                            {
                                notes = HoleNotesAusConfig(DAT.A.ArbSTL3Dslice.CONFIGpfad);
                                SetzeNotesAlsToolTipText(rbtnKonfigIndividual, notes);
                            }
                            else
                            {
                                // Cancelling the dialog or an error in it leaves
                                // lastCONFIGpfadAktiv at -1, so the slot that was active before
                                // the search is restored and selected again, or slot 1 if that
                                // was not one of slots 1 to 4. This recursive call always takes
                                // one of cases 1 to 4, so it does not loop back into the dialog.
                                DAT.A.lastCONFIGpfadAktiv = (staticIndex >= 1 && staticIndex <= 4) ? staticIndex : 1; // set configuration to the value as before the search for another individual Config-file
                                SetzeConfiguration(DAT.A.lastCONFIGpfadAktiv, true);
                            }
                        }
                        // Reached in every path of the default branch, including after the
                        // recursive fallback call has hidden the button again.
                        btnSlicerKonfigDatei.Visible = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors in selection are silent for normal users; the message box appears only
                // when DAT.A.Develop is set.
                if (DAT.A.Develop)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the configuration open dialog, which starts in the folder of the currently active
        /// CONFIGpfad. On OK with an existing file, that file becomes both the individual path and
        /// the active path, with slot 0. Cancel or any exception sets -1. Unlike
        /// SetzeConfiguration, this method shows the exception message regardless of Develop mode.
        /// </summary>
        private void SetzeConfigPfad()
        {
            Init_CONFIGdateiDialog(ofdSTL3Dprint);
            try
            {
                if (ofdSTL3Dprint.ShowDialog() == DialogResult.OK)
                {
                    // The chosen name is stored before the existence check. A later
                    // SetzeConfiguration call with a non-slot index finds it through File.Exists
                    // and skips the dialog.
                    DAT.A.ArbSTL3Dslice.CONFIGpfadIndividual = ofdSTL3Dprint.FileName;
                    if (System.IO.File.Exists(DAT.A.ArbSTL3Dslice.CONFIGpfadIndividual)) // Datei ausgewählt
                    {
                        DAT.A.ArbSTL3Dslice.CONFIGpfad = DAT.A.ArbSTL3Dslice.CONFIGpfadIndividual;
                        DAT.A.lastCONFIGpfadAktiv = 0;  // individual
                    }
                }
                else // Abbruch geklickt
                {
                    DAT.A.lastCONFIGpfadAktiv = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DAT.A.lastCONFIGpfadAktiv = -1;
            }
        }

        /// <summary>
        /// Shows notes for 1000 ms on the given radio button. Text with a length of 0 or 1 is
        /// replaced by localized text 10144. Example: notes "" or "x" give the fallback text, while
        /// "PLA" is shown as is. The Length access needs a non-null string, which
        /// HoleNotesAusConfig guarantees by returning "" instead of null.
        /// </summary>
        private void SetzeNotesAlsToolTipText(RadioButton rbtnLocal, string notes)
        {
            string txt = Sprache_nccad.TexteNccad.GetText(10144);
            if (notes.Length > 1)
                txt = notes;

            ttSTL3Dprint.Show(txt, rbtnLocal, 1000);
        }

        /// <summary>
        /// Scans the file line by line and returns the text after the first '=' on the first line
        /// that starts with "notes". Example: "notes=PLA fine" gives "PLA fine". If that line has
        /// no '=', IndexOf returns -1 and Substring(0) returns the whole line. A missing file or a
        /// file without such a line gives "". A read error also gives "", with the message shown
        /// only in Develop mode.
        /// </summary>
        private string HoleNotesAusConfig(string pfad)
        {
            int indexOfSTR = 0;
            string line = "";
            if (System.IO.File.Exists(pfad))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(pfad))
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            line.Trim();
                            // The match is a prefix test, so any key that begins with "notes" also
                            // ends the search at its first occurrence.
                            if (line.StartsWith("notes"))
                            {
                                indexOfSTR = line.IndexOf('=');
                                line = line.Substring(indexOfSTR + 1);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    line = "";
                    if (DAT.A.Develop)
                        MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // When the loop reads to the end without a match, line is null here and becomes "".
            return line ?? "";
        }

        /// <summary>
        /// Prepares the dialog for .ini files. The filter comes from localized text 10110, which
        /// must be a valid description|pattern string for the dialog to accept it.
        /// </summary>
        private void Init_CONFIGdateiDialog(OpenFileDialog ofdDialog)
        {
            ofdDialog.CheckFileExists = true;
            ofdDialog.CheckPathExists = true;
            ofdDialog.DefaultExt = "ini";
            ofdDialog.FileName = "*.ini";
            ofdDialog.Filter = Sprache_nccad.TexteNccad.GetText(10110);
            ofdDialog.FilterIndex = 1;
            // GetDirectoryName of the active configuration path makes the dialog open next to the
            // current configuration file.
            ofdDialog.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.ArbSTL3Dslice.CONFIGpfad);
            ofdDialog.Multiselect = false;
            ofdDialog.Title = Sprache_nccad.TexteNccad.GetText(10111);

        }

        /// <summary>
        /// Prepares the open dialog for .pnc files. The filter joins four localized texts with "|",
        /// so each text must itself be a complete description|pattern pair. Otherwise the entries
        /// shift and the Filter value becomes invalid.
        /// </summary>
        private void Init_openPNCdateiDialog(OpenFileDialog ofdDialog, bool service)
        {
            ofdDialog.CheckFileExists = true;
            ofdDialog.CheckPathExists = true;
            ofdDialog.DefaultExt = "pnc";
            ofdDialog.FileName = "*.pnc";
            ofdDialog.Filter = Sprache_nccad.TexteNccad.GetText(10097) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10095) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10096) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10098);
            ofdDialog.FilterIndex = 1;
            // The service flag chooses between the service folder and the normal PNC folder.
            // GetFullPath resolves a relative configured path against the process's current
            // working directory.
            if (service)
                ofdDialog.InitialDirectory = System.IO.Path.GetFullPath(DAT.A.ArbSTL3Dslice.SERVICEpfad);
            else
                ofdDialog.InitialDirectory = System.IO.Path.GetFullPath(DAT.A.ArbSTL3Dslice.PNCpfad);
            ofdDialog.Multiselect = false;
            ofdDialog.Title = Sprache_nccad.TexteNccad.GetText(10131);
        }

        /// <summary>
        /// Prepares a save dialog for .pnc files with the same four filter entries as the open
        /// dialog. It turns on the overwrite prompt and appends the default extension when the user
        /// types none.
        /// </summary>
        private void Init_savePNCdateiDialog(SaveFileDialog sfdDialog)
        {
            sfdDialog.AddExtension = true;
            sfdDialog.CheckPathExists = true;
            sfdDialog.DefaultExt = "pnc";
            sfdDialog.Filter = Sprache_nccad.TexteNccad.GetText(10097) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10095) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10096) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10098);
            sfdDialog.FilterIndex = 1;
            sfdSTL3Dprint.InitialDirectory = System.IO.Path.GetFullPath(DAT.A.ArbSTL3Dslice.PNCpfad);
            sfdDialog.OverwritePrompt = true;
            sfdDialog.Title = Sprache_nccad.TexteNccad.GetText(10136);
        }

        /// <summary>
        /// Prepares the open dialog for .gcode files with two filter texts. GCODEpfad is used as
        /// stored, without GetFullPath, unlike the PNC dialogs.
        /// </summary>
        private void Init_openGCODEdateiDialog(OpenFileDialog ofdDialog)
        {
            ofdDialog.CheckFileExists = true;
            ofdDialog.CheckPathExists = true;
            ofdDialog.DefaultExt = "gcode";
            ofdDialog.FileName = "*.gcode";
            ofdDialog.Filter = Sprache_nccad.TexteNccad.GetText(10137) +
                                "|" +
                                Sprache_nccad.TexteNccad.GetText(10098);
            ofdDialog.FilterIndex = 1;
            ofdDialog.InitialDirectory = DAT.A.ArbSTL3Dslice.GCODEpfad;
            ofdDialog.Multiselect = false;
            ofdDialog.Title = Sprache_nccad.TexteNccad.GetText(10138);
        }

        /// <summary>
        /// Starts internal-gear input. It first asks about saving the current edit and clears CAD
        /// functions and selection, then sets the gear type and checks the button. The panel tree
        /// is then adjusted twice, with (false, false, true) before and (true, false, true) after
        /// the gear input help, around hiding object I/O and showing the edit fields. The status
        /// labels are set once before that sequence and updated to text 3161 at the end.
        /// </summary>
        private void btnCADZahnradInnenverzahnt_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DAT.A.Zahn.Typ = 1;  // Typ = Innenverzahnt
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3171);
            btnCADZahnradInnenverzahnt.Checked = true;
            EingestellterFangFlagSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            ObjektIOausblenden();
            DialogZeichnungsteil.Eingabehilfe_Zahnrad();
            BearbeitungsFelderAnzeigen();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            GruppePruefen_Anlegen();
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Configures the interface for the turning variants. It first hides every start button and
        /// a few panels, then shows a subset depending on DAT.A.LeistungsVers. Value 4 gets the
        /// NC-only turning layout; every other value gets the CAD/CAM turning layout, which also
        /// rearranges the technology dialog. Finally it sizes the two start panels from how many
        /// New and Open buttons were made visible.
        /// </summary>
        private void ProgrammoberflaecheDrehen_Einstellen()
        {
            // Each statement that makes a New or Open start button visible below also increments
            // the matching counter; the panel heights at the end depend on these counts.
            int ctrlNewCnt = 0;
            int ctrlOldCnt = 0;
            // Buttons, die bei allen Leistungsversionen ausgeblendet sind
            btnSTARTEasyRunSTL.Visible = false;
            btnSTARTRotSTL.Visible = false;            
            btnSTARTNeuFraesen.Visible = false;
            btnSTARTNeuNEbeneFraesen.Visible = false;
            btnSTARTNeuDrehen.Visible = false;
            btnSTARTNeuDrehenFraesen.Visible = false;
            btnSTARTNeuNCFraesen.Visible = false;
            btnSTARTNeuNCDrehen.Visible = false;
            btnSTARTNeuZeichnung.Visible = false;
            btnSTARTNeuDrucken.Visible = false;
            btnSTARTNeuCAD2D.Visible = false;
            btnSTARTOeffnenFraesen.Visible = false;
            btnSTARTOeffnenDrehen.Visible = false;
            btnSTARTOeffnenNCFraesen.Visible = false;
            btnSTARTOeffnenNCDrehen.Visible = false;
            btnSTARTOeffnenFertigeDruckdatei.Visible = false;
            btnSTARTOeffnenServicedatei.Visible = false;
            expandoContourAndBody.Visible = false;
            expandoRalraTianing.Visible = false;
            bildToolStripMenuItem.Visible = true;
            mnuCADEinstellungen.Visible = true;
            // Jetzt Unterscheidung der Leistungsversionen
            if (DAT.A.LeistungsVers == 4)      // CAM/NC-drehen
            {
                // Sichtbar
                btnSTARTNeuNCDrehen.Visible = true; ctrlNewCnt++;
                btnSTARTOeffnenNCDrehen.Visible = true; ctrlOldCnt++;
                mnuRecent.Visible = true;
                // Ausgeblendet
                mnuDateiSplitter_3.Visible = false;
                mnuAnsicht.Visible = false;
                mnuParameterCAD.Visible = false;
                mnuParameterCAM.Visible = true;
                // Ausblenden, weil nicht benutzt
                expandoStartSpecial.Visible = false;
            }
            else      //  CAD/CAM-drehen
            {
                // Neue Datei
                btnSTARTNeuDrehen.Visible = true; ctrlNewCnt++;
                btnSTARTNeuNCDrehen.Visible = true; ctrlNewCnt++;
                // Datei öffnen
                btnSTARTOeffnenNCDrehen.Visible = true; ctrlOldCnt++;
                btnSTARTOeffnenDrehen.Visible = true; ctrlOldCnt++;
                // The service-functions menu follows DAT.A.CheckWzWechsel directly, so it is
                // hidden again when that flag is false.
                mnuServiceFunktionen.Visible = DAT.A.CheckWzWechsel;

                // CAD-Elemente
                btnCADPunkt.Visible = false;
                btnCADPunkteListe.Visible = false;
                btnCADRechteck2P.Visible = false;
                btnCADKreis.Visible = false;
                btnD3DPolygon.Visible = false;

                btnUmwandlungPlatzhalter4.Visible = true;
                btnCADLangloch.Visible = false;
                btnCADGravurtext.Visible = false;
                btnCADGravurtextmaxez.Visible = false;
                btnCADGravurtextmaxmz.Visible = false;
                btnKreisfoermigAnordnen.Visible = false;
                btnBearbeitenPlatzhalter1.Visible = true;
                rtbSIMULATIONNCData.Enabled = true;
                btnCADGewindeAussen.Visible = true;
                SetzeOberflaecheFuerInnendurchmesser();

                // Ausblenden
                btnCADAbstechen.Visible = true;
                expandoCADCAM.ExpandedHeight = 52;
                btnSpiegelnHoriz.Visible = false;
                btnSpiegelnHorizKopie.Visible = false;

                expandoCADSTL.Visible = false;
                expandoCAD3D.Visible = false;
                btnCADPadBahnGenerierung.Visible = false;
                btnCADOutlineGenerierung.Visible = false;
                btnCADGravurtextBogen.Visible = false;
                btnCADGravurtextBogenMaxEz.Visible = false;
                btnCADGewinde.Visible = false;
                btnCADZahnradAussenverzahnt.Visible = false;
                btnCADZahnradInnenverzahnt.Visible = false;
                btnCADZahnstange.Visible = false;
                btnCADEllipse.Visible = false;
                btnCADSchraffieren.Visible = false;
                btnCADMathematischeFunktionen.Visible = false;
                // Bereich Besonderes anpassen
                expandoCADBesonderes.ExpandedHeight = 52;
                expandoCADBesonderes.Visible = true;
                DialogTechnologie.gboBAE.Visible = true;
                DialogTechnologie.labToolTiefe.Text = Sprache_nccad.TexteNccad.GetText(8398);
                DialogTechnologie.txtToolVorschub.Visible = true;

                // When any of the three tool flags is set, the tool is picked from the combo box
                // and the diameter text box is disabled. Otherwise the diameter is typed in and
                // the combo box is hidden. The two states are opposite in all four controls.
                if (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv)
                {
                    DialogTechnologie.cboTool.Enabled = true;
                    DialogTechnologie.txtToolDurchmesser.Enabled = false;
                    DialogTechnologie.cboTool.Visible = true;
                    DialogTechnologie.labDurchmesser.Visible = false;
                }
                else
                {
                    DialogTechnologie.cboTool.Enabled = false;
                    DialogTechnologie.txtToolDurchmesser.Enabled = true;
                    DialogTechnologie.cboTool.Visible = false;
                    DialogTechnologie.labDurchmesser.Visible = true;
                }
                // The correction context menu also depends on CheckWzWechsel, independently of the
                // other two flags checked above.
                DialogTechnologie.KorrekturspKontextMenue(DAT.A.CheckWzWechsel);

                DialogTechnologie.txtToolTiefe.Visible = false;
                DialogTechnologie.labTiefeTrenner.Visible = false;
                // With the depth fields hidden, the work-data and tool group boxes are placed at
                // fixed Top positions 115 and 57.
                DialogTechnologie.gboBearbeitungsdaten.Top = 115;
                DialogTechnologie.gboWerkzeug.Top = 57;
                // Parameter-Karteikarte anpassen
                DialogTechnologie.labToolDurchmesser.Text = Sprache_nccad.TexteNccad.GetText(4224);
                sbtnWerkstueckansicht.Visible = false;
                Separator_14.Visible = false;
                DialogTechnologie.tabPageTechnoEintauchen.Visible = false;
                DialogTechnologie.txtSicherheitsabstand.Visible = true;
                DialogTechnologie.txtSichAbstZ.Visible = true;
                DialogTechnologie.txtVersatz.Visible = true;
                DialogTechnologie.txtToolVorschub.Enabled = true;
                DialogTechnologie.label11.Visible = true;
                DialogTechnologie.lblVersatzUnit.Visible = true;
                DialogTechnologie.lblVersatz.Visible = true;
                DialogTechnologie.lblSichAbstDrehenZ.Visible = true;
                DialogTechnologie.lblSicherAbs.Text = Sprache_nccad.TexteNccad.GetText(3905);
                DialogTechnologie.UeFaktWinkel.Visible = false;
                DialogTechnologie.label17.Visible = false;
                DialogTechnologie.txtUeberlFaktor.Visible = false;
                DialogTechnologie.txtWinkel.Visible = false;
                DialogTechnologie.label18.Visible = false;
                DialogTechnologie.lblReduzierwert.Visible = false;
                DialogTechnologie.txtReduzierwert.Visible = false;
                DialogTechnologie.lblReduzierwertUnit.Visible = false;
                DialogTechnologie.lblVerweilzeit.Visible = false;
                DialogTechnologie.txtVerweilzeit.Visible = false;
                DialogTechnologie.lblVerweilzeitUnit.Visible = false;

                AnsichtWerkstueckUnbearbeitet();

                // AB und CB ausblenden;
                expandoContourAndBody.Visible = false;
                expandoRalraTianing.Visible = false;
                // CopyPaste: ausblenden, weil diese Parameter nicht benutzt werden
                DialogTechnologie.tabctrlTechno.TabPages.Remove(DialogTechnologie.tabpagePunktBahnDosieren);
                DialogTechnologie.tabctrlTechno.TabPages.Remove(DialogTechnologie.tabpageMehrseitenBearbeitung);
            }
            // Höhe der Start-Panels an die Anzahl sichtbarer Buttons anpassen
            expandoStartNew.ExpandedHeight = 24 + (DAT.A.ExpandoHeight * ctrlNewCnt);
            expandoStartOld.ExpandedHeight = 24 + (DAT.A.ExpandoHeight * ctrlOldCnt);
        }

        /// <summary>
        /// Loads the file at Pfad as text into the current file's tab and the NC text box, then
        /// switches to the simulation page and refreshes the simulation. sender and e are not read.
        /// The file name and path are stored in File_Data before reading. If reading or decoding
        /// fails, a message is shown and the method returns before the tab switch and the flag
        /// reset.
        /// </summary>
        private void PncImportImAssistent(System.Object sender, System.EventArgs e, string Pfad)
        {
            string strPfad = "";
            STRUDAT.Strukturen.FILE_DATA nullFileData;
            nullFileData = new STRUDAT.Strukturen.FILE_DATA();
            bool flag = false;

            // Resets FirstFileUserInfo to the value found in a newly constructed FILE_DATA.
            DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo = nullFileData.FirstFileUserInfo;
            strPfad = System.IO.Path.GetFileName(Pfad);
            // File_Data is indexed by FileNr while tab pages are indexed by FileNr - 1; file
            // numbers start at 1.
            OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
            OpenGLPanel.Dock = DockStyle.Fill;
            DAT.A.File_Data[DAT.A.FileNr].PathFileName = Pfad;
            DAT.A.File_Data[DAT.A.FileNr].FileName = strPfad;
            try
            {
                OpenGLPanel.Refresh();
                System.Text.Encoding encoding;
                int intCodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                // The whole file is decoded with the OEM code page of the current culture, not
                // UTF-8.
                encoding = System.Text.Encoding.GetEncoding(intCodePage);
                System.Text.Decoder decoder = encoding.GetDecoder();
                byte[] helper = System.IO.File.ReadAllBytes(Pfad);
                // The char buffer is as long as the byte count, and a single-byte OEM code page
                // yields exactly one char per byte. Passing flush as true makes the decoder emit
                // any pending bytes at the end.
                char[] chars = new char[helper.GetLength(0)];
                decoder.GetChars(helper, 0, helper.GetLength(0), chars, 0, true);
                string stringer = "";
                stringer = new string(chars);
                rtbSIMULATIONNCData.Text = stringer;
                string[] helpLines = rtbSIMULATIONNCData.Lines;
                tabctrlFiles.TabPages[DAT.A.FileNr - 1].Text = DAT.A.File_Data[DAT.A.FileNr].FileName;
            }
            catch (Exception ignored)
            {
                MessageBox.Show("Bitte nur DIN-Dateien im ASCII-Format laden!\r\n" + ignored.Message);
                return;
            }
            tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
            tabpageSIMULATION.Show();
            if (DAT.A.FileNr > 0)
            {
                // die tabpage anzeigen
                pnlSIMULATIONSteuerung.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                pnlSIMULATIONSteuerung.Dock = DockStyle.Right;
                pnlSIMULATIONSteuerung.Visible = true;
            }
            // Clears the change flags after loading, so the loaded content starts as unmodified.
            Flag_CAD_Changed = false;
            Flag_CAM_Changed = false;
            Flag_NC_Changed = false;
            SimluationAktualisieren(true, ref flag, true);
            OpenGLPanel.Refresh();
            MenueIconsAnpassenNccadVersion();
        }

        /// <summary>
        /// Opens a new document slot in mode 13 and returns true, or returns false if
        /// PruefeDateiAnzahl_SchliesseLetzteDatei refuses or the workpiece dialog is cancelled. The
        /// current view and the active NC file are saved before the file counters change, so they
        /// are stored under the old file number.
        /// </summary>
        private bool DruckenNC_Neu(bool Werkstueckdialog)
        {
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
            {
                OPGL_Ansicht_speichern();
                Sichere_aktive_NC_Datei(DAT.A.FileNr);
                // The new file number is always the incremented count, so open files are numbered
                // 1 to FileNrCount.
                DAT.A.FileNrCount++;
                DAT.A.FileNr = DAT.A.FileNrCount;
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe;
                if (Werkstueckdialog)
                {
                    frmWerkstueckMill formWerk_Abmessungen = new frmWerkstueckMill(false);
                    labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH66");
                    formWerk_Abmessungen.gbxMehrseitenbetrieb.Visible = false;
                    formWerk_Abmessungen.Height = 344;
                    formWerk_Abmessungen.ShowDialog();
                    // Cancel undoes the increment, but FileNr becomes the new count, not the file
                    // that was active before. Example: count 2 with file 1 active gives new file
                    // 3; cancel gives count 2 and FileNr 2. The tab selection is changed only when
                    // FileNr is above 1.
                    if (formWerk_Abmessungen.DialogResult == DialogResult.Cancel)
                    {
                        DAT.A.FileNrCount--;
                        DAT.A.FileNr = DAT.A.FileNrCount;
                        if (DAT.A.FileNr > 1)
                        {
                            tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                        }
                        OPGL_Ansicht_laden();
                        return false;
                    }

                    labStatus1.Visible = true;
                    labStatus2.Visible = true;
                    labStatusAnweisung.Visible = true;
                }

                BetriebsmodusNC_3DprintInitialisieren();
                Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);
                View3D();
                SetTopView();
                Flag_NC_Changed = false;
                Flag_CAD_Changed = false;
                Flag_CAM_Changed = false;
                DAT.A.NC_Daten_Zaehler = 0;
                OPGL_Panel_Anzeigeflaeche_setzen(false);
                DAT.A.CAD_Group_Select = -1;
                DAT.A.CAD_Plane_Select = -1;
                // Sets the group count of the active plane to 3 and resets the selection values
                // below to -1.
                DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = 3;
                DAT.A.Marked_Objects[1] = -1;
                Marked_Objects_Count = -1;
                ZTeilGruppeEbene_Zuruecksetzen();
                Gruppe_aktiv = 1;
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1;
                OPGL_Ansicht_zuruecksetzen();
                NCEditor_vorbereiten(DAT.A.Werkstueckabmessungen_Vorgabe);

                // Mode 13 is set again here after the environment switch and the view and editor
                // resets, so the slot is in mode 13 when the method returns true.
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 13;

                RasterFangLinealInitialisieren();
                BemassMasstabInitialisieren();
                return true;
            }
            else {
                return false;
            }
        }


        /// <summary>
        /// Resets the mode first, then sets mode 13 on the current file and expands the NC code
        /// panel.
        /// </summary>
        private void BetriebsmodusNC_3DprintInitialisieren()
        {
            Betriebsmodus_zuruecksetzen();
            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 13;
            expandoNC_Code.Collapsed = false;
        }

        /// <summary>
        /// Prepares a save dialog for the given mode: 7 to 9 save .knc into pCNCpfad, 12 and 13
        /// save .pnc into PNCpfad, and every other value saves .cad into pCADpfad. Bit 0 of
        /// CustSet.FeatureFlag adds filter text 10096. Example: mode 13 with FeatureFlag 5 gives
        /// 10097|10095|10096|10098, while mode 8 with FeatureFlag 2 gives 10095|10098.
        /// </summary>
        private void Init_SaveFileDialog(SaveFileDialog sfd, int betriebsmode)
        {
            switch (betriebsmode)
            {
                case 7:  // nc-Drehen odr nc-fräsen
                case 8:
                case 9:
                    sfd.AddExtension = true;
                    sfd.CheckPathExists = true;
                    sfd.DefaultExt = "knc";
                    sfd.Filter = Sprache_nccad.TexteNccad.GetText(10095);
                    if ((DAT.A.CustSet.FeatureFlag & 1) == 1)
                        sfd.Filter = sfd.Filter + "|" + Sprache_nccad.TexteNccad.GetText(10096);
                    sfd.Filter = sfd.Filter + "|" + Sprache_nccad.TexteNccad.GetText(10098);
                    sfd.FilterIndex = 1;
                    sfd.InitialDirectory = System.IO.Path.GetFullPath(DAT.A.Pfade.pCNCpfad);
                    sfd.OverwritePrompt = true;
                    sfd.Title = Sprache_nccad.TexteNccad.GetText(10136);
                    break;
                case 12:  // stl-Datei
                case 13:  // 3D print Datei
                    sfd.AddExtension = true;
                    sfd.CheckPathExists = true;
                    sfd.DefaultExt = "pnc";
                    sfd.Filter = Sprache_nccad.TexteNccad.GetText(10097);
                    sfd.Filter = sfd.Filter + "|" + Sprache_nccad.TexteNccad.GetText(10095);
                    if ((DAT.A.CustSet.FeatureFlag & 1) == 1)
                        sfd.Filter = sfd.Filter + "|" + Sprache_nccad.TexteNccad.GetText(10096);
                    sfd.Filter = sfd.Filter + "|" + Sprache_nccad.TexteNccad.GetText(10098);
                    sfd.FilterIndex = 1;
                    sfd.InitialDirectory = System.IO.Path.GetFullPath(DAT.A.ArbSTL3Dslice.PNCpfad);
                    sfd.OverwritePrompt = true;
                    sfd.Title = Sprache_nccad.TexteNccad.GetText(10136);
                    break;
                case 10:  //  cad-file sichern
                case 11:
                default:
                    sfd.InitialDirectory = DAT.A.Pfade.pCADpfad;
                    sfd.Filter = Sprache_nccad.TexteNccad.GetText(4149);
                    sfd.Title = Sprache_nccad.TexteNccad.GetText("WH381");
                    sfd.FilterIndex = 1;
                    sfd.DefaultExt = "cad";
                    sfd.AddExtension = true;
                    sfd.OverwritePrompt = true;
                    break;
            }
            // The suggested file name is set after the switch, so every mode gets localized text
            // 8412 as its default name.
            sfd.FileName = Sprache_nccad.TexteNccad.GetText(8412);
        }

        /// <summary>
        /// Starts rack input with the same sequence as the internal-gear handler, differing only in
        /// gear type 2 and the button that is checked.
        /// </summary>
        private void btnCADZahnstange_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DAT.A.Zahn.Typ = 2;
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3171);
            btnCADZahnstange.Checked = true;
            EingestellterFangFlagSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            ObjektIOausblenden();
            DialogZeichnungsteil.Eingabehilfe_Zahnrad();
            BearbeitungsFelderAnzeigen();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            GruppePruefen_Anlegen();
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Runs the gear input panel setup without resetting or setting the gear type. The status
        /// text depends on which of the three gear buttons is already checked, tested in the order
        /// external gear, rack, internal gear. If none is checked, the labels keep their old text,
        /// so callers must check a button first.
        /// </summary>
        private void ZahnradZahnstangeVorbereiten()
        {
            EingestellterFangFlagSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            ObjektIOausblenden();
            DialogZeichnungsteil.Eingabehilfe_Zahnrad();
            BearbeitungsFelderAnzeigen();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            GruppePruefen_Anlegen();
            if (btnCADZahnradAussenverzahnt.Checked)
            {
                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1293);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
            }
            else if (btnCADZahnstange.Checked)
            {
                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1297);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
            }
            else if (btnCADZahnradInnenverzahnt.Checked)
            {
                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1297);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);
            }
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Marking the event as handled stops the trackbar's own wheel processing. Every wheel
        /// event then moves the position by exactly one step, whatever the size of Delta, and stops
        /// at Minimum and Maximum. The scroll handler runs on every event, even when the value did
        /// not change or Delta is 0.
        /// </summary>
        private void trbSIMULATIONPosition_MouseWheelHandler(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null)
                h.Handled = true;
            if (e.Delta > 0)
            {
                // Position ganz positiv
                if (!(trbSIMULATIONPosition.Value == trbSIMULATIONPosition.Maximum))
                {
                    trbSIMULATIONPosition.Value += 1;
                }
            }
            else if (e.Delta < 0)
            {
                // Position ganz negativ
                if (!(trbSIMULATIONPosition.Value == trbSIMULATIONPosition.Minimum))
                {
                    trbSIMULATIONPosition.Value -= 1;
                }
            }
            trbSIMULATIONPosition_Scroll();
        }

        /// <summary>
        /// Shows wizard panel pnlCnt from myPanelQuickNSimple. For indices 0 to Length - 2, Next,
        /// Back and Cancel are all enabled. For the last index, Next keeps its previous state.
        /// Example with five panels: index 4 takes the else branch and the pnlCnt == 4 case below
        /// disables Next. An index outside the array fails at the panel lookup and shows the ERROR
        /// message, after the button and save-mode changes have been applied.
        /// </summary>
        private void ZeigePanelQuickNSimple(int pnlCnt)
        {
            if (0 <= pnlCnt && pnlCnt < myPanelQuickNSimple.Length - 1)
            {
                btnWeiterAssistent.Enabled = true;
                btnZurueckAssistent.Enabled = true;
                btnAbbrechenAssistent.Enabled = true;
            }
            else
            {
                btnZurueckAssistent.Enabled = true;
                btnAbbrechenAssistent.Enabled = true;
            }
            try
            {
                // Every call leaves save mode and hides the save button; only the pnlCnt == 4
                // branch turns them back on.
                btnImSpeicherModus = false;
                btnQuickNSimpleSpeichern.Visible = false;
                gbxAssistent.Text = Sprache_nccad.TexteNccad.GetText(10170);
                // Panel 2 hides the machining-type info and rearranges the two part-type choices
                // with fixed sizes and positions. The first radio button's Y position comes from
                // Konstruktionspunktsuchen_gross.
                if (pnlCnt == 2)
                {  // remove ~Bearbeitungsart
                    lblInfoBearbeitungsart.Visible = false;
                    picFreiformteteil.Size = new Size(160, 80); // Bild kleiner machen
                    picMaschinenbauteil.Size = new Size(160, 80);
                    rbtnFreiformteil.Location = new Point(5, Konstruktionspunktsuchen_gross);
                    picFreiformteteil.Location = new Point(37, 4);
                    lblFreiformteil.Location = new Point(79, 61);
                    rbtnMaschinenbauteil.Location = new Point(5, 126);
                    picMaschinenbauteil.Location = new Point(37, 94);
                    lblMaschinenbauteil.Location = new Point(79, 152);

                    lblFreiformteil.Text = Sprache_nccad.TexteNccad.GetText(10032);
                    lblMaschinenbauteil.Text = Sprache_nccad.TexteNccad.GetText(10033);

                }
                else if (pnlCnt == 4)
                {
                    gbxAssistent.Text = Sprache_nccad.TexteNccad.GetText(10043);
                    btnImSpeicherModus = true;
                    btnQuickNSimpleSpeichern.Visible = true;
                    btnQuickNSimpleSpeichern.Focus();
                    btnWeiterAssistent.Enabled = false;
                }
                SetzePanelQuickNSimpleSichtbar(myPanelQuickNSimple[pnlCnt]);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ERROR\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a target path from the file name of quellPfad, the folder zielPfad made absolute
        /// against the current working directory, and a new extension. Example:
        /// "D:\models\part.stl", "out", "pnc" with working directory "D:\work" give
        /// "D:\work\out\part.pnc". ChangeExtension accepts the extension with or without a leading
        /// dot.
        /// </summary>
        public string ChangePathAndExtension(string quellPfad, string zielPfad, string zielExtension)
        {
            string newPathFileName = "";

            newPathFileName = Path.GetFileName(quellPfad);
            zielPfad = Path.GetFullPath(zielPfad);
            newPathFileName = Path.Combine(zielPfad, newPathFileName);
            newPathFileName = Path.ChangeExtension(newPathFileName, zielExtension);

            return newPathFileName;
        }
    }
}
