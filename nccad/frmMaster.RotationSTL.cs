/*
 * Event handlers and helpers of the main form. The CAD mode buttons (approximation curve, ellipse,
 * 3D polygon) first clear any pending edit and selection, then set up slot 0 of the current file's
 * CAD data as the object being drawn. NC editor key and mouse events share the TextWurdeGeaendert
 * flag: KeyDown sets it, and KeyUp and MouseClick check it to decide whether to convert the code
 * to upper case and rerun the simulation. STLRotLaden loads an STL model for rotational machining,
 * moves it to a fixed origin and starts the wizard, whose panels ZeigePanelRotationSTL and
 * SetzePanelRotationSTL swap in. BAEDrehzahlPruefen checks the entered spindle speed against the
 * active unit's limits.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
//
using CmodSTL;
using Sprache_nccad;
using KOSY_UTILS;
using STRUDAT.Strukturen;
using STRUDAT;

namespace nccad
{ 
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Starts approximation curve input. Pending edits, active CAD functions and selections are
        /// closed first. Then the working record is marked as type 15, the point counters and
        /// buffer are cleared, the status and input fields are prepared, and the new drawing part
        /// gets a suggested name.
        /// </summary>
        private void btnKurveApproximation_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            this.btnKurveApproximation.Checked = true;
            // Slot 0 of CAD_Daten for the current file is the working record for the object being
            // built; Eingabehilfe_Polygon below reads this Typ back, so it must be set first.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 15; // Kennzeichnung der Approximation
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
            // Both counters restart at zero so the new curve does not count points from an earlier
            // construction.
            TempKonstruktionsPunkteNr = 0; // ...Anzahl doppelt angeklickter Punkte wird für die Konstruktion benötigt ...!
            AnzahlStuetzpunkte = 0;
            // ...Puffer/Stützpunkte löschen ...!
            int iMax = Stuetzpunkte_Polygon.Length;
            // Zeroes every element of the support point buffer over its whole length but keeps the
            // array size, so old coordinates cannot show up in the new curve.
            Array.Clear(Stuetzpunkte_Polygon, 0, iMax);

            // The drawing part text box is emptied, and the two line indices below are reset with
            // it so they do not refer to lines that are gone.
            DialogZeichnungsteil.rtbZTeil.Clear(); 
            IndexZeilennummer = 0;
            LastIndexZeilennummer = 0;
            labStatus0.Text = TexteNccad.GetText(1281); // ...reines Code-Polygon ... 
            labStatus1.Text = TexteNccad.GetText("WH57");
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            RotatePanReset();
            // ...prüfen, wie der Cursor nach der Funktion und je nach Einstellung sein soll ...!
            EingestellterFangFlagSetzen();
            // ...Eingabehilfe auf "nichts", falls Graph. Eingabe, für "P1" und "P2" falls Tab-Numerik-Eingabe ...!
            DialogZeichnungsteil.Eingabehilfe_Polygon(DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ);
            // ...Eingabefelder Polygon anzeigen und "Länge" und "Winkel" verbergen ...!
            ObjektdatenFelderAnzeigen_zusammen(15);
            // ...eigenen Treeview auf "Ohne Anzeige" der Normale Anzeigen setzen und entsprechend auffüllen ...!
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            // ...Gruppe Zeichnungsteil anlegen ...!
            GruppePruefen_Anlegen();
            // ...Dialogfeld Zeichnungsteile Name ändern ...!
            int iCadTeilNr = Zeichnungsteile_Count.Approximation + 1;
            // The counter is only read here, not incremented; with
            // Zeichnungsteile_Count.Approximation = 2 the suggested name is text 3317 followed by
            // " 3".
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(3317) + " " + iCadTeilNr;
            // ...im Dialogfeld Technologie Zeichnungsteil Name ändern ...!
            DialogfeldTechnologie_NameAendern(); 
        } // btnKurveApproximation_MouseDown //
        
        /// <summary>
        /// Shows info image 10 and text 10362 while the pointer rests on the button; if loading
        /// either resource throws, a warning box appears instead and the info controls keep their
        /// previous state.
        /// </summary>
        private void btnSTARTEasyRunSTL_MouseHover(object sender, EventArgs e)
        {
            // ...Anzeige Picture- und Richtextbox dauerhaft ...
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(10);
                rtbInfo.Text = Sprache_nccad.TexteNccad.GetText(10362);
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }//btnSTARTEasyRunSTL_MouseHover
        /// <summary>
        /// Same pattern as the hover handler above, with image 11 and text 103631.
        /// </summary>
        private void btnSTARTNeuDrehenFraesen_MouseHover(object sender, EventArgs e)
        {
            // ...Anzeige Picture- und Richtextbox dauerhaft ...
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(11);
                rtbInfo.Text = Sprache_nccad.TexteNccad.GetText(103631);
                picInfo.Visible = true;
                rtbInfo.Visible = true; 
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }//btnSTARTNeuDrehenFraesen_MouseHover
        /// <summary>
        /// Reads the file at Pfad into lines and hands them to
        /// DatumBenutzerWerkstueckabmessungenEinlesen_neu, which fills the ref parameters; gelesen
        /// is changed only by that call. Any exception, such as a missing file, ends in a message
        /// box, and the ref values then keep what they held on entry.
        /// </summary>
        void WerkstueckabmessungenEinlesen(
            ref bool gelesen,
            string Pfad,
            ref STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen,
            ref STRUDAT.Strukturen.FILE_DATA FileData,
            int maxSuchZeilen)
        // ...Einlesen der Werkstückabmessungen im Header (190.xxx) ...
        {
            StringBuilder wkzeuge = new StringBuilder();
            int sucheZeilen = 0;
            bool habenGrenzeGesucht = true;
            if (!(maxSuchZeilen > 0)) habenGrenzeGesucht = false;//Endlos-Modus
            try
            {
                // Encoding.Default depends on the runtime and system settings, so non-ASCII header
                // text is decoded according to that setting.
                using (StreamReader sr = new StreamReader(Pfad, System.Text.Encoding.Default))
                {
                    wkzeuge = new StringBuilder();
                    while (!sr.EndOfStream)
                    {
                        wkzeuge.AppendLine(sr.ReadLine());
                        if (habenGrenzeGesucht)
                        {
                            sucheZeilen++;
                            // The counter goes up after the line is appended, so the break comes
                            // right after the maxSuchZeilen-th line has been stored.
                            if (sucheZeilen >= maxSuchZeilen)
                            {
                                break; // aus der Schleife heraus
                            }
                        }
                    }
                }
                string[] wkzMD;
                string stringzeichnungsDaten = StringUtils.TrimLines(wkzeuge.ToString());
                // Splitting on both CRLF and LF accepts either line ending;
                // StringSplitOptions.None keeps empty lines as empty entries, and the newline
                // added by AppendLine leaves an empty last entry.
                string[] splitter = { "\r\n", "\n" };
                wkzMD = stringzeichnungsDaten.ToString().Split(splitter, StringSplitOptions.None);
                // ...Einlesen der Meta-Daten der aktuell geladenen NC-Datei ...! 
                myNcEditorFunkt.DatumBenutzerWerkstueckabmessungenEinlesen_neu(wkzMD, ref Werkstueckabmessungen, ref gelesen, ref FileData, maxSuchZeilen);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//WerkstueckabmessungenEinlesen
        /// <summary>
        /// Enters 3D polygon selection. After the usual resets, the button is checked, the tree is
        /// adjusted, the status texts ask for an object and for the polygon points used to find the
        /// surface normal, and the search cursor is set.
        /// </summary>
        private void btnD3DPolygon_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            btnD3DPolygon.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

            labStatus0.Text = TexteNccad.GetText(5407); // ...Objekt auswählen ...!
            labStatus1.Text = TexteNccad.GetText(10372); // ...Punkte des Polygons zur Ermittlung der Of.-Norm. auswählen' ...!

            RotatePanReset();
            SuchCursorSetzen();
        }//btnD3DPolygon_MouseDown
        private void btnSTART_DXF_MouseHover(object sender, EventArgs e)
        {
            // ...Anzeige Picture- und Richtextbox dauerhaft ...
            try
            {
                // The lathe flag picks the image (13 for lathe, 12 otherwise); the text is the
                // same for both machine types.
                if (DAT.A.IsDrehBank) picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(13);
                else picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(12);
                rtbInfo.Text = Sprache_nccad.TexteNccad.GetText(10371);
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }//void btnSTART_DXF_MouseHover
        /// <summary>
        /// Hides the info image and text that the hover handler set visible.
        /// </summary>
        private void btnSTART_DXF_MouseLeave(object sender, EventArgs e)
        {
                picInfo.Visible = false;
                rtbInfo.Visible = false;

        }//btnSTART_DXF_MouseLeave
        /// <summary>
        /// Copies the menu item's Checked state into MarkierungspunkteAnzeigen; Refresh repaints
        /// the OpenGL panel so markers appear or vanish at once.
        /// </summary>
        private void mnuMarker_Click(object sender, EventArgs e)
        {
            if (mnuMarker.Checked)
            {
                MarkierungspunkteAnzeigen = true;
            }
            else
            {
                MarkierungspunkteAnzeigen = false;
            }
            OpenGLPanel.Refresh();
        }//mnuMarker_Click //28.11.08...
        /// <summary>
        /// The technology tree is closed and the NC editor docked before the modal dialog opens;
        /// the tree is reopened only after ShowDialog returns.
        /// </summary>
        private void mnuCADEinstellungen_Click(object sender, EventArgs e)
        {
            frmCADEinstellungen CADEinstellungen = new frmCADEinstellungen();
            TechnologieDialogBaum_schliessen();
            NCEditorAndocken_nurSim();
            CADEinstellungen.ShowDialog();
            TechnologieDialogBaum_oeffnen();
        }//mnuCADEinstellungen_Click
        /// <summary>
        /// Only Up and Down leave the flag alone. Every other key, including Left, Right or Home,
        /// marks the text as changed for KeyUp and MouseClick to act on.
        /// </summary>
        private void rtbSIMULATIONNCData_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                return;
            else
                TextWurdeGeaendert = true;
        }
        /// <summary>
        /// Return converts the code to upper case, reruns the simulation with false as first
        /// argument and marks the file as needing a save. Tab is handled here with spaces, and
        /// focus goes back to the editor for every key.
        /// </summary>
        private void rtbSIMULATIONNCData_KeyPress(object sender, KeyPressEventArgs e)//28.01.09
        {
            bool PosZurPtpPosition = false;
            if (e.KeyChar == '\r') //Return
            {
                NCCodeToUpper(Keys.Return);
                // PosZurPtpPosition is a local passed by ref; its value after the call is not used
                // here.
                SimluationAktualisieren(false, ref PosZurPtpPosition, SyntaxPruefen);
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            }
            else if (e.KeyChar == '\t') //Tab
            {//Tabulator
                // ...Tabulatorsprung selber herstellen und Übergang an Windows beenden ...!
                e.Handled = true;
                // e.Handled stops the default tab character; DAT.A.TabulatorBreite spaces replace
                // any selected text, so a width of 4 inserts four spaces.
                rtbSIMULATIONNCData.SelectedText = new String(' ', DAT.A.TabulatorBreite);
            }
            rtbSIMULATIONNCData.Focus();

        }//void rtbSIMULATIONNCData_KeyPress
        /// <summary>
        /// The line and column position is refreshed on every key release; only Up and Down go on
        /// to the upper-case conversion and the optional simulation.
        /// </summary>
        private void rtbSIMULATIONNCData_KeyUp(object sender, KeyEventArgs e)//28.01.09
        {
            bool PosZurPtpPosition = false;
            GetZeilenSpaltennummer();

            if (e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down)
            {
                NCCodeToUpper(e.KeyCode);
                // With syntax checking on, the file is marked as needing a save on every arrow
                // move, but the simulation reruns only if an edit came first.
                if (SyntaxPruefen)
                {
                    if (TextWurdeGeaendert == true)
                        SimluationAktualisieren(false, ref PosZurPtpPosition, SyntaxPruefen);
                    DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                }
                // The flag is cleared after each arrow move even when SyntaxPruefen is false, so
                // that earlier edit no longer triggers a simulation later.
                TextWurdeGeaendert = false;
            }
        }//rtbSIMULATIONNCData_KeyUp
        /// <summary>
        /// Acts only on a left click after an edit. If SyntaxPruefen is false, the text is still
        /// converted but TextWurdeGeaendert stays true, so a later click or arrow move can still
        /// run the simulation.
        /// </summary>
        private void rtbSIMULATIONNCData_MouseClick(object sender, MouseEventArgs e)//28.01.09
        {
            bool PosZurPtpPosition = false;
            GetZeilenSpaltennummer();
            if (e.Button == MouseButtons.Left)
            {
                if (TextWurdeGeaendert == true)//30.05.09
                {
                    NCCodeToUpper_Mouse();
                    if (SyntaxPruefen)
                    {
                        // Unlike the keyboard paths, the click passes true as the first argument
                        // of SimluationAktualisieren.
                        SimluationAktualisieren(true, ref PosZurPtpPosition, SyntaxPruefen);
                        DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                    }
                }
            }

        }//Click //28.11.08... rtbSIMULATIONNCData_MouseClick
        /// <summary>
        /// Fires for any change, including text set by code such as the spaces inserted for Tab, so
        /// both flags are set after those changes too.
        /// </summary>
        private void rtbSIMULATIONNCData_TextChanged(object sender, EventArgs e)// //28.11.08...
        {
            Flag_NC_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
        }//rtbSIMULATIONNCData_TextChanged 
        /// <summary>
        /// Clears highlighting in the NC editor by selecting all text and applying the box's
        /// default colours and a font made from its family, size and style. It then puts the caret
        /// back at its old position.
        /// </summary>
        private void DeselectTextInNcEditor()//14.01.09
        {
            // The box's ForeColor and BackColor are read before the selection changes; they serve
            // as the plain colours to restore.
            Color ForeColor = rtbSIMULATIONNCData.ForeColor;
            Color BackColor = rtbSIMULATIONNCData.BackColor;

            int position = rtbSIMULATIONNCData.SelectionStart;
            int CursorLine = rtbSIMULATIONNCData.GetLineFromCharIndex(position);

            rtbSIMULATIONNCData.Focus();
            rtbSIMULATIONNCData.SelectionStart = 0;
            rtbSIMULATIONNCData.SelectionLength = rtbSIMULATIONNCData.Text.Length;
            rtbSIMULATIONNCData.SelectionColor = ForeColor;
            rtbSIMULATIONNCData.SelectionBackColor = BackColor;
            rtbSIMULATIONNCData.SelectionFont = new Font(rtbSIMULATIONNCData.Font.FontFamily, rtbSIMULATIONNCData.Font.Size, rtbSIMULATIONNCData.Font.Style);
            // DeselectAll followed by setting SelectionStart leaves an empty selection at the
            // saved position, so the user's caret does not jump to the start.
            rtbSIMULATIONNCData.DeselectAll();
            rtbSIMULATIONNCData.SelectionStart = position;
            rtbSIMULATIONNCData.Focus();
        }//DeselectTextInNcEditor
        /// <summary>
        /// Starts ellipse input with the same reset order as the approximation handler. It sets
        /// working type 18, preselects reference point 1 and removes it from the tab order, and
        /// names the part from the ellipse counter.
        /// </summary>
        private void btnCADEllipse_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            this.btnCADEllipse.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 18; // Kennzeichnung der Ellipse
            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            DialogZeichnungsteil.rbtnBezugspunkt1.TabStop = false;
            this.labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1313); // ...Ellipse ...!
            this.labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH58"); // ...Mittelpunkt ...!
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            this.RotatePanReset();
            this.EingestellterFangFlagSetzen();
            DialogZeichnungsteil.Eingabehilfe_Ellipse();
            this.ObjektdatenFelderAnzeigen_zusammen(18);
            this.Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            // ...Gruppe Zeichnungsteil anlegen ...!
            GruppePruefen_Anlegen();
            int iCadTeilNr = Zeichnungsteile_Count.Ellipse + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1313) + " " + iCadTeilNr;
            // ...im Dialogfeld Technologie Zeichnungsteil Name ändern ...!
            DialogfeldTechnologie_NameAendern();
        }//btnCADEllipse_MouseDown
        private void OberflaechenDatei_Click(object sender, EventArgs e)
        {
            // Surface files cannot be loaded while batch processing runs; the user only gets a
            // notice.
            if (DAT.A.BatchActive)
            {
                MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
            }
            else LadeOberflaechenDatei();
        }//OberflaechenDatei_Click
        /// <summary>
        /// All ofdImport settings are assigned on every call because the dialog object is shared
        /// with other imports. The dialog starts in the scan path and offers .txt files first.
        /// </summary>
        private void LadeOberflaechenDatei()
        {
            string datei = "";
            ofdImport.CheckFileExists = true;
            ofdImport.CheckPathExists = true;
            ofdImport.DefaultExt = "txt";
            ofdImport.FileName = "*.txt";
            ofdImport.Filter = "Oberflächen-Datei (*.txt)|*.txt" + "|Alle Dateien (*.*)|*.*";
            ofdImport.FilterIndex = 1;
            ofdImport.InitialDirectory = DAT.A.Pfade.pABTASTPfad;
            ofdImport.Multiselect = false;
            ofdImport.Title = "Bitte wählen Sie die Oberflächen-Datei ...";
            if (ofdImport.ShowDialog() == DialogResult.OK)
            {
                datei = ofdImport.FileName;
                // Checked again after the dialog, so a file removed between selection and
                // confirmation is reported and not imported.
                if (File.Exists(datei))
                {
                    myModSurface.ImportSurface(datei);
                }
                else
                {
                    MessageBox.Show("Die gewählte Oberflächen-Datei\r\n"
                        + datei + "\r\n"
                        + "konte nicht gefunden werden!",
                        "Oberflächen-Datei nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }//LadeOberflaechenDatei 
        // ..korrigiert, get und methode statisch ... und verschiebt nach class MISC als Referenz...
        public static string GetPathHelpFile_bis160321_verlegtNachMISC(string HelpDirectory)
        {
            string Pfad = "";
            string Datei = "";
            return Datei;
        }//GetPathHelpFile
        // ..korrigiert, get und methode statisch ...
        public static void ZeigeHilfe_bis160321_verlegtNachMISC(Control locParent, string locURL)
        {

        }//ZeigeHilfe
        public static void ZeigeHilfe_bis160321_verlegtNachMISC(Control locParent, string locURL, HelpNavigator locHelpNavigator, string parameter)
        {

        }//ZeigeHilfe
        /// <summary>
        /// Opens a .knc or .cad file from the service folder. The extension is compared in lower
        /// case, so ".KNC" also matches; any other extension does nothing, as does cancelling the
        /// dialog.
        /// </summary>
        private void btnSTARTOeffnenLernprog_Click(object sender, EventArgs e)
        {
            string dateiname = "";
            OpenFileDialog.InitialDirectory = DAT.A.Pfade.pSERVICE_DATEIEN;
            OpenFileDialog.Filter = "CNC Datei (*.knc)|*.knc|CAD-/CAM-Zeichnungen (*.cad)|*.cad";
            OpenFileDialog.FileName = "noname";
            OpenFileDialog.FilterIndex = 1;
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                dateiname = OpenFileDialog.FileName;//Name der zu Öffnenden Datei...
            else return;
            //...der Editor muss aufgerufen befüllt und angedockt werden für KNC- und CAD-Ladekommandos
            if (File.Exists(dateiname))
            {
                // The NC editor is docked before either load call, since both load commands fill
                // the editor.
                if (Path.GetExtension(dateiname).ToLowerInvariant().Equals(".knc"))
                {
                    NCEditorPruefenAndocken();
                    mnuDINImport(true, dateiname, false);
                }
                else if (Path.GetExtension(dateiname).ToLowerInvariant().Equals(".cad"))
                {
                    NCEditorPruefenAndocken();
                    FileOpenCAD(true, dateiname);
                }
            }
        }//btnSTARTOeffnenLernprog_Click

        /// <summary>
        /// Passes false so a new STL file is added, not swapped into the current one.
        /// </summary>
        private void btnSTARTRotSTL_Click(object sender, EventArgs e)
        {
            STLRotLaden(false);
        }   //btnSTARTRotSTL_Click
        //
        public void STLRotLaden(bool DateiErsetzen)
        {
            // STLRotLaden loads an STL model for the rotation workflow. It either adds a new file
            // or, with DateiErsetzen, overwrites the current one. The model is moved to a fixed
            // origin, workpiece sizes are set from its extents, and the wizard opens at its first
            // panel.
            string[] dateinamen;
            string dateiname = "";
            float xmin = 0f, xmax = 0f,
                  ymin = 0f, ymax = 0f,
                  zmin = 0f, zmax = 0f;
            string pfad = "";
            int STLTyp = 0;//unknown
            string stringzeichnungsDaten = "";
            string PathFile = "";
            int stlAnzAlt = 0;
            //
            if (!DAT.A.CheckWzKorrErw &&
                !DAT.A.CheckWzWechsel)
            {
                // At least one of CheckWzKorrErw and CheckWzWechsel must be set; otherwise text
                // 10000 is shown and nothing in the file state is touched.
                MessageBox.Show(TexteNccad.GetText(10000));
                return;
            }
            // The wizard panel counter is reset before the dialog opens, so it is also zero if the
            // user cancels.
            panelCounterRotationSTL = 0;
            if (!DateiErsetzen)
            {
                // For a new load, CADCAMSTL_Neu(16) must succeed or the method ends before any
                // dialog appears; 16 is also written to Betriebsmode below.
                if (!CADCAMSTL_Neu(16)) // ...STL-Datei einlesen ...!
                    return;
            }
            ResetEingaben();
            // Status 0 marks the rotation load as in progress; it is set to 1 only at the end of a
            // successful load.
            DAT.A.File_Data[DAT.A.FileNr].RotationSTLStatus = 0;

            OpenFileDialog.InitialDirectory = DAT.A.Pfade.pSTLpfad;
            OpenFileDialog.Filter = TexteNccad.GetText(4440);
            OpenFileDialog.FileName = "noname";
            OpenFileDialog.FilterIndex = 1;
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)//Dateiname holen
            {
                PathFile = OpenFileDialog.FileName;
                //
                if (DateiErsetzen)
                {
                    // When replacing, the counts drop to zero so new triangles overwrite the old
                    // ones from index 0. The STL drawing part counter goes down here and up again
                    // later, so it ends unchanged: 3 becomes 2, then 3.
                    DAT.A.STL_Count[DAT.A.FileNr] = 0;
                    DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count = 0;
                    DAT.A.CAD_Daten[DAT.A.FileNr][1].Technologie.Group = 0;
                    Zeichnungsteile_Count.STL--;
                    panelCounterRotationSTL = 0;
                    DAT.A.File_Data[DAT.A.FileNr].RotationSTLStatus = 0;
                }
                else
                {
                    DialogTechnologie.InitBAE();
                }

                // stlAnzAlt is the first index of the new triangles: 0 when replacing, otherwise
                // the previous total.
                stlAnzAlt = DAT.A.STL_Count[DAT.A.FileNr];//Anzahl gesamt
                //
                try
                {
                    stringzeichnungsDaten = File.ReadAllText(PathFile);
                }
                catch
                {
                }
                //
                pfad = PathFile;
                // The file name is the last segment after a backslash.
                dateinamen = PathFile.Split('\\');
                dateiname = dateinamen[dateinamen.Length - 1];
                //
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 16;
                DAT.A.File_Data[DAT.A.FileNr].PathFileName = PathFile;
                DAT.A.File_Data[DAT.A.FileNr].FileName = dateiname;
                // Types 1 (ASCII) and 2 (binary) are loaded; for any other value nothing is
                // loaded, STL_Count stays at stlAnzAlt and the new range is empty.
                STLTyp = CmodSTL.STL.GetSTLTyp(pfad);
                if (STLTyp == 1)//ASCII
                {
                    CmodSTL.STL.LoadSTL_ASCII_Datei(pfad, DAT.A.FileNr);
                }
                else if (STLTyp == 2)//BINAER
                {
                    CmodSTL.STL.LoadSTL_Binaer_Datei(pfad, DAT.A.FileNr);
                }
                // Makes every triangle of the file visible, from index 0, not just the new range.
                for (int i = 0; i < DAT.A.STL_Count[DAT.A.FileNr]; i++)
                {
                    DAT.A.STL[DAT.A.FileNr][i].Visible = true;
                }
                // Fills the six extent values for the triangles from stlAnzAlt to STL_Count; these
                // first values serve only to compute the shift.
                CmodSTL.STL.STLInfo(stlAnzAlt,
                    DAT.A.STL_Count[DAT.A.FileNr],
                    ref xmin, ref xmax, ref ymin, ref ymax, ref zmin, ref zmax,
                    DAT.A.FileNr);
                //
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.Startindex = stlAnzAlt;
                // The range of the new triangles is stored in the working record, and the running
                // rotation, shift and scale are reset to 0, 0 and 1.
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.Endindex = DAT.A.STL_Count[DAT.A.FileNr];
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Rotieren_IST_X = 0f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Rotieren_IST_Y = 0f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Rotieren_IST_Z = 0f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Verschieben_IST_X = 0f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Verschieben_IST_Y = 0f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Verschieben_IST_Z = 0f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Skalieren_IST_X = 1f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Skalieren_IST_Y = 1f;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].STL.STL_Skalieren_IST_Z = 1f;
                // ...STL in X auf Null, in Y und Z mittig verschieben ...
                CmodSTL.STL.STL_Daten_Verschieben(DAT.A.CAD_Daten[DAT.A.FileNr][0].STL,
                    -((float)xmin),
                    -((float)(ymin + ymax) / 2f),
                    -((float)(zmin + zmax) / 2f),
                    DAT.A.FileNr);
                // After the shift, x starts at zero and y and z are centred: with x from 10, y
                // from -4 to 20 and z from 0 to 8, the shift is (-10, -8, -4), giving y from -12
                // to 12 and z from -4 to 4. STLInfo runs again because the extents changed.
                CmodSTL.STL.STLInfo(stlAnzAlt,
                    DAT.A.STL_Count[DAT.A.FileNr],
                    ref xmin, ref xmax, ref ymin, ref ymax, ref zmin, ref zmax,
                    DAT.A.FileNr);
                //Anzeige Boxen
                STLInfoAnzeigen(stlAnzAlt,
                    DAT.A.STL_Count[DAT.A.FileNr],
                    ref xmin, ref xmax, ref ymin, ref ymax, ref zmin, ref zmax,
                    DAT.A.FileNr);
                EasyInfoAnzeigen(EasyRunSTL[DAT.A.FileNr]);
                // Workpiece sizes come from the second STLInfo call, so they describe the shifted
                // model.
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = xmin; // in STL-Wert brutto ...! 
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = xmax; // in STL-Wert brutto ...! 
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = ymin; // in STL-Wert brutto ...! 
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = ymax; // in STL-Wert brutto ...! 
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = zmin; // in STL-Wert brutto ...! 
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = zmax; // in STL-Wert brutto ...! 
                //
                btnCADSTL.Checked = true;
                Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
                // ...EasyRun (vormals RotEasy) ...!
                InitEasyRunSTL(ref EasyRunSTL[DAT.A.FileNr]);
                // ...momentan pro NC-Datei nur 1 Schruppen und 1 Schlichten ...!
                AnzahlSchruppen = 1;
                // Only index 0 of MWSchruppen and MWSchlichten is initialised, since both counts
                // are fixed at 1.
                AnzahlSchlichten = 1;
                for (int i = 0; i < AnzahlSchruppen; i++)
                    MWFunktionen.MWInitSchruppenRotation(ref MWSchruppen[i]);
                for (int i = 0; i < AnzahlSchlichten; i++)
                    MWFunktionen.MWInitSchlichtenRotation(ref MWSchlichten[i]);
                Gruppennamen_anzeigen();
                GruppePruefen_Anlegen();
                // The counter is incremented after the group is checked or created; when
                // replacing, this undoes the decrement above.
                Zeichnungsteile_Count.STL++;  //neue Anzahl
                //
                CADObjektSave(-1);
                // btnCADSTL stays checked only from before the tree adjustment until after
                // CADObjektSave and is cleared here.
                btnCADSTL.Checked = false;
                expandoCADSTL.Visible = true;
                //bei Neuladen Rohteil speichern
                AnsichtWerkstueckUnbearbeitet();
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
                if (!DateiErsetzen)
                {
                // Only a new load sets up the OpenGL panel and adds a tab; replacing just renames
                // the existing tab.
                OpenGLPanel_Load();
                OpenGLPanelResize();
                //...neuer Tab
                    tabctrlFiles.TabPages.Add(dateiname);
                }
                else
                {
                    // Tab pages start at 0 while file numbers start at 1, so FileNr 2 belongs to
                    // tab page 1.
                    tabctrlFiles.TabPages[DAT.A.FileNr - 1].Text = DAT.A.File_Data[DAT.A.FileNr].FileName;
                }
                tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                // The single OpenGL panel is moved into the selected tab and docked to fill it.
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                OpenGLPanel.Dock = DockStyle.Fill;

                // The file is flagged as new and needing a save.
                DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
                OpenGLPanel.Refresh();

                myTreeFunk.CADTreeFill(1);
                // Status 1 and counter 0 mark a finished load, with the wizard at its first panel
                // and both navigation buttons enabled.
                DAT.A.File_Data[DAT.A.FileNr].RotationSTLStatus = 1;
                panelCounterRotationSTL = 0;
                btnWeiterAssistent.Enabled = true;
                btnZurueckAssistent.Enabled = true;

                // ...Panelauswahl Quick and Simple ...!
                Load_AssistenEasyRunSTL();
                SetzeVorgabewerte();
                BerechneRohkoerperSetzeAnzeige();
            }
            else
            {
                // On cancel, DateiErsetzen tells the cleanup whether a new file or a replacement
                // was aborted.
                STLLadenAbgebrochen(DateiErsetzen);
            }
        }//STLRotLaden
        /// <summary>
        /// Shows wizard step pnlCnt. For every index below the last one, all three buttons are
        /// enabled. For the last one, Weiter keeps its state. An index outside the array throws in
        /// the panel lookup, and the error is shown in the message box.
        /// </summary>
        private void ZeigePanelRotationSTL(int pnlCnt)
        {
            // ...außen Buttons Zurück- und Abbrechen ausblenden ...
            if (0 <= pnlCnt && pnlCnt < (myPanelRotationSTL.Length - 1))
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
                // Save mode and the save button are reset on every step; only step 3 turns them
                // back on.
                btnImSpeicherModus = false;
                btnQuickNSimpleSpeichern.Visible = false;
                // ...ermöglicht aus dem Beschleunigungspanel Auskunft zu geben ...
                gbxAssistent.Text = TexteNccad.GetText(10170); // ...Rohkörper drehen ...
                //
                if (pnlCnt == 1)
                {
                    // ...für Panel S (Start) wird auch die Rohteil-Anzeige
                    //    im Feld unten links benötigt ...
                    lblInfoBearbeitungsart.Visible = true;
                    // Step 1 moves the part-type pictures, radio buttons and labels to fixed pixel
                    // positions in the lower left area.
                    lblInfoBearbeitungsart.Location = new Point(3, 1);
                    picFreiformteteil.Size = new Size(94, 70);
                    rbtnFreiformteil.Location = new Point(5, 54);
                    picFreiformteteil.Location = new Point(37, 26);
                    lblFreiformteil.Location = new Point(60, 88);
                    picMaschinenbauteil.Size = new Size(94, 70);
                    rbtnMaschinenbauteil.Location = new Point(5, 138);
                    picMaschinenbauteil.Location = new Point(37, 106);
                    lblMaschinenbauteil.Location = new Point(60, 164);
                    // Beschriftungen anpassen...
                    lblFreiformteil.Text = TexteNccad.GetText("Entlang der Rotationsachse");
                    lblMaschinenbauteil.Text = TexteNccad.GetText("Rundum ??");
                }//if();
                else if (pnlCnt == 3)// Panel D Drucken ...!
                {
                    // Step 3 runs after the button setup above, so disabling Weiter here wins:
                    // with five panels, pnlCnt 3 first enables Weiter (3 < 4) and then disables
                    // it.
                    gbxAssistent.Text = TexteNccad.GetText(10043);
                    btnImSpeicherModus = true;
                    btnQuickNSimpleSpeichern.Visible = true;
                    btnQuickNSimpleSpeichern.Focus();
                    btnWeiterAssistent.Enabled = false;
                }//if();
                //
                SetzePanelRotationSTL(myPanelRotationSTL[pnlCnt]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR\r\n" + ex.Message);
            }
        }//ZeigePanelRotationSTL
        /// <summary>
        /// Puts all panels of the quick, print and rotation groups back on their storage tab pages
        /// and hides them. The requested panel then goes into gbxAssistent at (5, 15). Panel i of
        /// each group goes to tab page i of the matching array.
        /// </summary>
        private void SetzePanelRotationSTL(Panel panel)
        {
            // ...unsichtbar ...
            for (int i = 0; i < myPanelQuickNSimple.Length; i++)
            {
                myPanelQuickNSimple[i].Visible = false;
                myPanelQuickNSimple[i].Parent = myTabpagesQuickNSimple[i];
            }
            for (int i = 0; i < myPanelDrucken.Length; i++)
            {
                myPanelDrucken[i].Visible = false;
                myPanelDrucken[i].Parent = myTabpagesDrucken[i];
            }
            for (int i = 0; i < myPanelRotationSTL.Length; i++)
            {
                myPanelRotationSTL[i].Visible = false;
                myPanelRotationSTL[i].Parent = myTabpagesRotationSTL[i];
            }
            // ...nicht angepasst nur zum Sichtbarmachen reagieren  ...!
            panel.Parent = gbxAssistent;
            panel.Location = new Point(5, 15);
            panel.Visible = true;
            // The info text is loaded from assistant resource 1; hiding the storage tab control
            // keeps the parked panels off screen.
            rtbMoWoSTLLaden.Rtf = ResNccad.Texte.GetTextAssistent(1);//Lineale Infopanel
            tabctrlAblageSTLMoWo.Visible = false;
        }//SetzePanelRotationSTL
        /// <summary>
        /// Returns true when the file limit is not reached. Otherwise it saves an undo state,
        /// enables Undo and returns the result of File_Close. Millturn and Router versions pass
        /// false as the second argument, all others true.
        /// </summary>
        private bool PruefeDateiAnzahl_SchliesseLetzteDatei()
        {
            bool datNeuLaden = false;
            bool closeSuccess = false;
            if (PruefeDateiAnzahlErreicht())
            {
                Undo_Save(); //Undo sichern...!
                btnUndo.Enabled = true;
                if (DAT.A.NCCADVERSION == (int)NccadVersion.Millturn || DAT.A.NCCADVERSION == (int)NccadVersion.Router)
                    closeSuccess = File_Close(true, false);
                else closeSuccess = File_Close(true, true);//NC-CAD-Milling-Datei...
                OpenGLPanel.Refresh();
            }
            else
            {
                closeSuccess = true;
            }
            return closeSuccess;
        }//PruefeDateiAnzahl_SchliesseLetzteDatei
        /// <summary>
        /// Acts only while the editor button is checked: it unchecks the button and docks the
        /// editor with false.
        /// </summary>
        public void NCEditorPruefenAndocken()
        {
            if (btnNC_Editor_oeffnen.Checked)
            {
                btnNC_Editor_oeffnen.Checked = false;
                NCEditorAndocken(false);
            }
        }//NCEditorPruefenAndocken()
        /// <summary>
        /// Reads the spindle speed text and handles it by processing unit and machine type. Only
        /// the range check branch can return false. It then resets the speed to the minimum,
        /// updates the voltage and selects the field for correction.
        /// </summary>
        private bool BAEDrehzahlPruefen()
        {
            float Spannung = 0;
            int zDrehzahl;
            bool zRueckgabe = true;
            // IndexZuBae turns the combo box position into a processing unit number; the later
            // check for an invalid text uses the raw SelectedIndex instead.
            int zBearbeitungsEinheitNr = DialogTechnologie.IndexZuBae(DialogTechnologie.cboBearbeitungseinheit.SelectedIndex);

            if (KOSY_UTILS.StringUtils.Pruefe_String(DialogTechnologie.txtBAE_Drehzahl.Text))
            {
                // On a non-lathe, units 0 and 1 store the speed without a range check, unit 11 is
                // skipped, unit 2 matches no branch, and units 3 and up except 11 are checked. On
                // a lathe only unit 5 is checked.
                if (!DAT.A.IsDrehBank && (zBearbeitungsEinheitNr == 0 ||
                    zBearbeitungsEinheitNr == 1))//BAEFraesenLinks_MECDT...!
                {
                    // The cast truncates, so "1234.9" is stored as 1234.
                    DAT.A.BAEDrehzahl = (int)myStrUtls.StringToDouble(DialogTechnologie.txtBAE_Drehzahl.Text);
                }
                else if (!DAT.A.IsDrehBank && zBearbeitungsEinheitNr == 11) //BAEFraesenLinks_Modell...!
                {
                    // ...wird nicht genutzt ...
                }
                else if ((!DAT.A.IsDrehBank && zBearbeitungsEinheitNr >= 3) ||
                       (DAT.A.IsDrehBank && (zBearbeitungsEinheitNr == 5)))
                // ...per Technologie für die Drehbank immer BAE 5 ...!
                {
                    DAT.A.BAEDrehzahl = (int)myStrUtls.StringToDouble(DialogTechnologie.txtBAE_Drehzahl.Text);
                    zDrehzahl = DAT.A.BAEDrehzahl;
                    // With limits 1000 and 5000, an entry of 6000 is replaced by 1000, the field
                    // shows "1000.000", the voltage is recalculated for 1000 and the method
                    // returns false.
                    if (DAT.A.BAEDrehzahl < DAT.A.BaeValuesActive.DrehzahlMin ||
                      DAT.A.BAEDrehzahl > DAT.A.BaeValuesActive.DrehzahlMax)
                    {
                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText(4375) +
                            Sprache_nccad.TexteNccad.GetText(10480), //Wert außerhalb des Bereichs...
                            Sprache_nccad.TexteNccad.GetText(4261).ToUpper()); //Achtung
                        DAT.A.BAEDrehzahl = DAT.A.BaeValuesActive.DrehzahlMin;
                        DialogTechnologie.txtBAE_Drehzahl.Text = String.Format(
                            CultureInfo.InvariantCulture, "{0:F3}", DAT.A.BAEDrehzahl);
                        // The voltage is derived from the corrected speed and the unit's speed,
                        // voltage and control voltage limits.
                        Spannung = MISC.BAE.SpannungAusDrehzahl(
                            DAT.A.BAEDrehzahl,
                            DAT.A.BaeValuesActive.DrehzahlMax,
                            DAT.A.BaeValuesActive.DrehzahlMin,
                            DAT.A.BaeValuesActive.SpannungMax,
                            DAT.A.BaeValuesActive.SpannungMin,
                            DAT.A.BaeValuesActive.kSteuerspannungMax);
                        DialogTechnologie.txtSpannung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F2}", Spannung);
                        DialogTechnologie.txtBAE_Drehzahl.Focus(); // ...aktuelles Feld fokusieren ,
                        DialogTechnologie.txtBAE_Drehzahl.SelectAll(); // ...markieren ...!
                        zRueckgabe = false;
                    }//if
                    else
                    {
                        // For a speed within range, the voltage shown is computed from the entered
                        // value, formatted with two decimals.
                        Spannung = MISC.BAE.SpannungAusDrehzahl(
                            DAT.A.BAEDrehzahl,
                            DAT.A.BaeValuesActive.DrehzahlMax,
                            DAT.A.BaeValuesActive.DrehzahlMin,
                            DAT.A.BaeValuesActive.SpannungMax,
                            DAT.A.BaeValuesActive.SpannungMin,
                            DAT.A.BaeValuesActive.kSteuerspannungMax);
                        DialogTechnologie.txtSpannung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F2}", Spannung);
                        if (zDrehzahl != DAT.A.BAEDrehzahl)//'Rundung auf ganz Zahlen ...
                        {   // ...ändert sich die Zahl durch Konvertierung, wird das ganze Statement zweimal durchlaufen !
                            DialogTechnologie.txtBAE_Drehzahl.Text = String.Format(
                                CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);
                        }
                    }//else
                }//else if ((!DAT.A.IsDrehBank...
            }//if pruefeString
            //
            else if (DialogTechnologie.cboBearbeitungseinheit.SelectedIndex > 2)//1 Spindelhbs
            {
                // When the text fails Pruefe_String and the combo index is above 2, the voltage
                // field shows "*" and the method still returns true.
                DialogTechnologie.txtSpannung.Text = "*";
            }//else if spindelbohrwerk
            //
            return zRueckgabe;
        }//BAEDrehzahlPruefen
    }
}
