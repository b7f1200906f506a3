/*
 * Event handlers and helpers of the main form. They load symbol files into a temporary CAD buffer
 * and build symbol entries from them, switch the CAD panel into symbol, resolve and edit modes,
 * and keep the group combo boxes in step with the active group. They also prepare and normalise
 * text in the NC editor, switch the active machine, and lay out the UI for turning and milling.
 * Most CAD handlers first call Abfrage_Bearbeitung_sichern, then CADFunktionenZuruecksetzen, then
 * SelektierteObjekte_zuruecksetzen, and only then set their own button and status texts. The
 * shared state is CAD_Daten_TempSymbol with ObjektNrTemp, the bounding box sk_sy_gr, the global
 * DAT.A data and rtbSIMULATIONNCData.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using XPExplorerBar;
using DAT;
using INTERPRETER;
using INI_FILE_HANDLING;
using KOSY_MOVE;
using KOSY_UTILS;
using MISC;
using ResNccad;
using Sprache_nccad;
using STRUDAT;


namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {

     	#region CAD_Daten_bearbeiten

      	#region STANDARD_Functions

		#region (EVENTS)

        /// <summary>
        /// Starts symbol loading. It resets the temporary buffers and the bounding box, lets the
        /// user pick a .sy8 or .sym file and loads it into CAD_Daten_TempSymbol. A .sy8 file gets
        /// its groups built by the Symbol helpers. A .sym file gets one symbol entry per loaded
        /// object appended by hand. Every failure or cancel unchecks the button and falls back to
        /// edit mode.
        /// </summary>
        private void btnCADSymbolLaden_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            string FileNameLoaded = "";
            string FullLoadPfade = "";
            bool FileopenOk = true;
            int FileLength = 0;
            int[] groupAr = new int[2];
            int GroupCount = 0;
            int i = 0, k = 0;
            int[] GroupAnzahlAr = new int[2];

            // Any pending edit is saved or dropped and the selection is cleared before the button
            // is checked, so no earlier CAD function stays active during loading.
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            //def Button
            btnCADSymbolLaden.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false,false,true);

            //Statuszeile anpassen
            labStatus0.Text = TexteNccad.GetText(1341);
            labStatus1.Text = TexteNccad.GetText(3173);


            //init-sk_sy_gr
            sk_sy_gr.ScaleX = 1;
            sk_sy_gr.ScaleY = 1;
            sk_sy_gr.Left = sk_sy_gr.SLeft = 0;
            sk_sy_gr.Top = sk_sy_gr.STop = 0;
            sk_sy_gr.Right = sk_sy_gr.SRight = 0;
            sk_sy_gr.Bottom = sk_sy_gr.SBottom = 0;

            //1.Tempspeicher löschen
            Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);
            Array.Clear(CAD_Daten_TempSymbol, 0, ObjektNrTemp + 1);
            // The clears above use ObjektNrTemp + 1 as their length, so the count is set to zero
            // only after they run.
            ObjektNrTemp = 0;

            //2.ZF-Datei auswählen
            OpenFileDialog.InitialDirectory = DAT.A.Pfade.pSYMBOLEpfad;
            // The filter offers both formats in one entry; the branch taken below depends only on
            // the extension of the chosen file.
            OpenFileDialog.Filter = "Symbol-Datei |*.sy8;*.sym";
            OpenFileDialog.FileName = "noname";
            OpenFileDialog.FilterIndex = 1; //'*.sy8
            if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FullLoadPfade = OpenFileDialog.FileName;
                // The chosen folder becomes the start folder of the next symbol dialog.
                DAT.A.Pfade.pSYMBOLEpfad = Path.GetDirectoryName(FullLoadPfade);
                // The extension is lower-cased, so ".SY8" or ".SYM" takes the same branch as
                // ".sy8" or ".sym".
                FileNameLoaded = Path.GetExtension(FullLoadPfade).ToLowerInvariant();

                //'******File.SY8 (Symbol-File)
                if (FileNameLoaded.Equals(".sy8") == true)
                {
                    //3.ZF-Datei in Tempspeicher laden
                    FileopenOk = FileImportExport.LoadSymbol(FullLoadPfade, ref ObjektNrTemp, ref CAD_Daten_TempSymbol, ref sk_sy_gr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

                    // On a failed .sy8 load the form goes back to edit mode before the message is
                    // shown, so no half-loaded symbol stays active.
                    if (FileopenOk == false)
                    {
                        //Button
                        btnCADSymbolLaden.Checked = false;

                        Abfrage_Bearbeitung_sichern();
                        CADFunktionenZuruecksetzen();
                        SelektierteObjekte_zuruecksetzen();
                        EditierenSetzen();
                        OpenGLPanel.Refresh();

                        MessageBox.Show("Die " + Path.GetFileName(FullLoadPfade) + " Datei ist keine Symbol Datei!");
                    }
                    else
                    {
                        // The loaded bounding box is shown and copied into the panel limits; the
                        // panel's Y minimum comes from Bottom and its Y maximum from Top.
                        sk_sy_gr.Anzeigen = true;
                        OPGL_Panel_X_min_sk_gr = (float)sk_sy_gr.Left;
                        OPGL_Panel_X_max_sk_gr = (float)sk_sy_gr.Right; 
                        OPGL_Panel_Y_min_sk_gr = (float)sk_sy_gr.Bottom;
                        OPGL_Panel_Y_max_sk_gr = (float)sk_sy_gr.Top;
                        // The development flag only chooses which group builder runs; both get the
                        // same buffer, file number and active plane.
                        if(DAT.A.DevFlagSymbolLadenOhneLoeschen)
                            Symbol.GruppenFuerSymbolGenerierenOhneLoeschen(CAD_Daten_TempSymbol, DAT.A.FileNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                        else
                            Symbol.GruppenFuerSymbolGenerieren(CAD_Daten_TempSymbol, DAT.A.FileNr, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    }
                }
                else if (FileNameLoaded.Equals(".sym") == true)
                {
                    //3.ZF-Datei in Tempspeicher laden

                    // LoadOldSymbolFile itself always returns true; a file it cannot read throws instead.
                    try
                    {
                        // The old format is read without ObjektNrTemp; the object count is taken
                        // from the array length further down.
                        FileopenOk = FileImportExport.LoadOldSymbolFile(FullLoadPfade, Zeichnungsteile_Count, ref CAD_Daten_TempSymbol, ref sk_sy_gr);
                    }
                    catch (Exception)
                    {
                        FileopenOk = false;
                    }
                    if (FileopenOk == false)
                    {
                        //Button
                        btnCADSymbolLaden.Checked = false;

                        Abfrage_Bearbeitung_sichern();
                        CADFunktionenZuruecksetzen();
                        SelektierteObjekte_zuruecksetzen();
                        EditierenSetzen();
                        OpenGLPanel.Refresh();

                        MessageBox.Show("Die " + Path.GetFileName(FullLoadPfade) + " Datei ist keine Symbol Datei!");
                        return;
                    }
                    // Same bounding-box hand-over to the panel as in the .sy8 branch.
                    sk_sy_gr.Anzeigen = true;
                    OPGL_Panel_X_min_sk_gr = (float)sk_sy_gr.Left;
                    OPGL_Panel_X_max_sk_gr = (float)sk_sy_gr.Right;
                    OPGL_Panel_Y_min_sk_gr = (float)sk_sy_gr.Bottom;
                    OPGL_Panel_Y_max_sk_gr = (float)sk_sy_gr.Top;

                    //ArrayCount
                    GroupCount = CAD_Daten_TempSymbol.Length - 1;

                    // A failed LoadOldSymbolFile returns above; after a successful load only an
                    // array of length 1 or less (GroupCount <= 0) leads to the warning branch.
                    if (GroupCount > 0)
                    {
                        // Both helper arrays get one slot per loaded object; e.g. an array of
                        // length 4 gives GroupCount 3 and two arrays of length 3.
                        Array.Resize(ref groupAr, GroupCount);
                        Array.Resize(ref GroupAnzahlAr, GroupCount);

                        //'Groupenarray init
                        for (i = 1; i <= GroupCount; i++)
                        {
                            // The inner loop advances i on its own, so the outer loop runs once
                            // and fills groupAr with 1..GroupCount; e.g. GroupCount 3 gives {1, 2,
                            // 3}, after which i is 5 and the outer loop ends.
                            for (k = 0; k < groupAr.Length; k++)
                            {
                                groupAr[k] = i;
                                i += 1;
                            }
                        }

                        //Objekt speichern
                        Symbol.GetAnzahlGruppenBeteiligt(groupAr, ref GroupAnzahlAr, CAD_Daten_TempSymbol);

                        // One symbol entry is appended after the loaded data for each slot of
                        // GroupAnzahlAr. GroupCount is reused as the write index, so the first
                        // entry goes to the old array length.
                        for (i = 0; i < GroupAnzahlAr.Length; i++)
                        {
                            GroupCount+=1;

                            // The buffer grows by 200 whenever the write index comes within 5 of
                            // the end. On the first pass this always happens, because the index
                            // equals the old length. E.g. an old length of 4 grows to 204, and
                            // entries are written at 4, 5 and 6.
                            if (GroupCount > CAD_Daten_TempSymbol.Length - 5)
                            {
                                //Tempspeicher erweitern
                                Array.Resize(ref CAD_Daten_TempSymbol, CAD_Daten_TempSymbol.Length + 200);
                            }

                            //Parameter
                            CAD_Daten_TempSymbol[GroupCount].Typ = 31;
                                // The four bounds of sk_sy_gr are stored as X1 = Left, Y1 = Right,
                                // X2 = Top and Y2 = Bottom; any code that reads them back must use
                                // the same mapping.
                                CAD_Daten_TempSymbol[GroupCount].Symbol.X1 = sk_sy_gr.Left;
                                CAD_Daten_TempSymbol[GroupCount].Symbol.Y1 = sk_sy_gr.Right;
                                CAD_Daten_TempSymbol[GroupCount].Symbol.X2 = sk_sy_gr.Top;
                                CAD_Daten_TempSymbol[GroupCount].Symbol.Y2 = sk_sy_gr.Bottom;
                                // The symbol id comes from the data of the active file, and
                                // LastIndex is the upper bound of groupAr, so SymbolArray holds
                                // exactly one slot per listed object number.
                                CAD_Daten_TempSymbol[GroupCount].Symbol.Index = DAT.A.File_Data[DAT.A.FileNr].SymbolId;
                                CAD_Daten_TempSymbol[GroupCount].Symbol.LastIndex = groupAr.GetUpperBound(0);
                                CAD_Daten_TempSymbol[GroupCount].Symbol.SymbolArray.S = new int[CAD_Daten_TempSymbol[GroupCount].Symbol.LastIndex + 1];

                                // Each entry lists every object number of groupAr, so all appended
                                // entries carry the same member list.
                                for (k = 0; k <= groupAr.GetUpperBound(0); k++)
                                {
                                    CAD_Daten_TempSymbol[GroupCount].Symbol.SymbolArray[k] = groupAr[k] ;
                                }

                            // The file name without its folder becomes the name shown in the tree.
                            CAD_Daten_TempSymbol[GroupCount].TreeName = Path.GetFileName(FullLoadPfade);

                            //Hilfsvariable zuweisen
                            int tmp_group = GroupAnzahlAr[i];
                            // The layer is taken from the loaded object that groupAr[i] points to;
                            // e.g. for i = 0 that is object 1.
                            int tmp_layerNr = Convert.ToInt32(CAD_Daten_TempSymbol[groupAr[i]].EbeneNr);

                            //Übergabe der Daten vom Temp-Array auf Ausgabe
                            //     Gruppenanzahl (bei SY8-Symbolen nicht benötigt)

                                CAD_Daten_TempSymbol[GroupCount].Technologie.Group = tmp_group;
                                //     Ebenennumer
                                    CAD_Daten_TempSymbol[GroupCount].EbeneNr = tmp_layerNr;
                                //     Neue Nummer
                                    CAD_Daten_TempSymbol[GroupCount].Visible = true;
                                    // The new entry takes the current technology number, line
                                    // style and line width, and it is marked visible.
                                    CAD_Daten_TempSymbol[GroupCount].Technologie.TechnologieNr = ObjektNrTemp;
                                    CAD_Daten_TempSymbol[GroupCount].CAD_Linienart = CAD_Linienart;
                                    CAD_Daten_TempSymbol[GroupCount].CAD_Linienbreite = CAD_Linienbreite;
                                    // Collapsed makes the tree show the symbol as one folded node
                                    // instead of its members.
                                    CAD_Daten_TempSymbol[GroupCount].Collapsed = true; //Flag -> Gruppe wird als reduziert angezeigt (Symbol!)
                        }
                        //'Tempspeicher-Array anpassen
                        Array.Resize(ref CAD_Daten_TempSymbol, GroupCount + 1);

                        //Statuszeile anpassen
                        labStatus0.Text = TexteNccad.GetText(1341);
                        // After the loop the buffer was trimmed to GroupCount + 1, so the last
                        // appended entry is the last element; the status line then asks for the
                        // placement step and the cursor is set for it.
                        labStatus1.Text = TexteNccad.GetText(3201);

                        EingestellterMauszeigerSetzen();
                    }
                    else
                    {
                        // With no loaded objects (an array length of 1 or less) the temporary
                        // data, the space-key state and the scale are reset and edit mode is
                        // restored.
                        CADFunktionenZuruecksetzen();
                        SelektierteObjekte_zuruecksetzen();
                        EditierenSetzen();
                        Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp + 1);
                        SpaceKeyOn = false;
                        sk_sy_gr.ScaleX = 1;
                        sk_sy_gr.ScaleY = 1;
                        ObjektNrTemp = 0;
                        OpenGLPanel.Refresh();

                        // The warning inserts the per-layer group limit
                        // DAT.A.MaxAnzahlGruppenProEbene into text 10459.
                        MessageBox.Show(TexteNccad.GetTextVar1(10459, DAT.A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                //Button Back
                btnCADSymbolLaden.Checked = false;

                // A cancelled dialog unchecks the button and restores edit mode, as the failure
                // paths do.
                Abfrage_Bearbeitung_sichern();
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                EditierenSetzen();
                OpenGLPanel.Refresh();
            }
        }

        /// <summary>
        /// Only switches the UI into symbol-resolve mode: it saves or drops pending edits, checks
        /// the button, turns off undo, sets the search cursor and sets the status texts. No CAD
        /// data is changed here.
        /// </summary>
        private void btnCADSymbolAufloesen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();

            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            //def Button
            btnCADSymbolAufloesen.Checked = true;
            // Undo is disabled while resolve mode is active.
            btnUndo.Enabled = false;
            SuchCursorSetzen();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

            //Statuszeile anpassen
            labStatus0.Text = TexteNccad.GetText(1349);
            labStatus1.Text = TexteNccad.GetText(3174);
        }

        /// <summary>
        /// Restores the default edit mode. Operating modes 11 and 16 only get the STL label; every
        /// other mode checks the edit button, sets the search cursor and shows the edit hints.
        /// </summary>
        public  void EditierenSetzen()
        {
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16)
            {
                btnCADZeichnungsteilEditieren.Checked = true;

                //'Cursor
                SuchCursorSetzen();
                //'Statuszeile anpassen
                labStatus0.Text = TexteNccad.GetText("WH49");
                labStatus1.Text = TexteNccad.GetText("WH83");
            }
            else
            {
                labStatus0.Text = "QUICK 'n' SIMPLE STL";
                labStatus1.Text = "Quick 'n' Simple STL";
            }
        }

        /// <summary>
        /// Syncs the group combo of the drawing-part dialog with Gruppe_aktiv; here the combo index
        /// equals the group number. If the active group has no number on the active plane, a new
        /// group is created and group 1 is selected. E.g. an active group 3 with Nr &gt; 0 selects
        /// index 3.
        /// </summary>
        public void GruppePruefen_Anlegen()
        {

            //FWert in Gruppelist_index
            if (Gruppe_aktiv > 0)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = Gruppe_aktiv;
                }
                else
                {
                    //sonst String 'la06-Gruppe gesperrt' in Status-Label anpassen
                    MessageBox.Show(TexteNccad.GetText("WH237"));
                    //'Gruppe anlegen + nummer setzen (Liste wird dann auch aufgeruescht)
                    CreateNewGroup();
                    Gruppe_aktiv = 1;
                    DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = Gruppe_aktiv;

                }
            }
            else
            {
                DialogZeichnungsteil.cboGruppenauswahl.SelectedIndex = Gruppe_aktiv;
            }
        }


        /// <summary>
        /// Same check as GruppePruefen_Anlegen, but for the NC-point dialog, whose combo has no
        /// slot for group 0. The index is therefore Gruppe_aktiv - 1: group 3 selects index 2, and
        /// Gruppe_aktiv 0 sets -1, which leaves the ComboBox with no selection.
        /// </summary>
        public void GruppePruefen_Anlegen_CNCpunkt()
        {

            //FWert in Gruppelist_index
            if (Gruppe_aktiv > 0)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr > 0)
                {
                    DialogNCpunkt.cboGruppenauswahl.SelectedIndex = Gruppe_aktiv - 1;
                }
                else
                {
                    //sonst String 'la06-Gruppe gesperrt' in Status-Label anpassen
                    MessageBox.Show(TexteNccad.GetText("WH237"));
                    //'Gruppe anlegen + nummer setzen (Liste wird dann auch aufgeruescht)
                    CreateNewGroup();
                    Gruppe_aktiv = 1;
                    DialogNCpunkt.cboGruppenauswahl.SelectedIndex = Gruppe_aktiv - 1;

                }
            }
            else
            {
                DialogNCpunkt.cboGruppenauswahl.SelectedIndex = Gruppe_aktiv - 1;
            }
        }

        /////<summary>
        /////Wird im Event 'btnSIMULATION_OPGL_Click' und 'frmMaster_TabIndexChanged'
        /////ausgewertet
        /////</summary>
        /////<remarks></remarks>
        private void RotatePanReset()
        {
                // Rotate and pan are set again only while the CAD tab is selected, and each only
                // if its button is checked.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD)
                {
                    if (SB_OPGL_Rotate.Checked)
                    {
                        SB_OPGL_Rotate_Setzen();
                    }

                    if (SB_OPGL_Pan.Checked)
                    {
                        SB_OPGL_Pan_Setzen();
                    }
                }
        }

        #endregion

        #endregion

        #region NC-Editor_Stl_STL

        /// <summary>
        /// Writes two header lines into the NC editor and replaces its whole content. The
        /// ;WORKPIECE line holds the minimum corner, the extents, Da, Di, Length, Einspannlaenge
        /// and Aussenspannung. The ;MATERIAL line holds the RGBA colour and the material number.
        /// Three prompt comment lines follow.
        /// </summary>
        private void NCEditor_vorbereiten(STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen)
        {
            string NccadHeaderZeile1  = "";
            string X_Min_Cords = "";
            string Y_min_Cords = "";
            string Z_min_Cords = "";
            string X_Ma_Min_min_Cords = "";
            string Y_Ma_Min_min_Cords = "";
            string Z_Ma_Min_min_Cords = "";
            string Raw_Wp_X_Max = "";
            string Raw_Wp_X_Min = "";
            string Length_Wp = "";
            string ImspLength_Wp = "";
            string OutsClamp_Wp = "";
            // Invariant culture keeps the decimal point independent of the user's locale; with F3,
            // X_min 0 and X_max 100 become "0.000" and extent "100.000".
            IFormatProvider formater = System.Globalization.CultureInfo.InvariantCulture;

            X_Min_Cords = string.Format(formater, "{0:F3}", Werkstueckabmessungen.X_min);
            Y_min_Cords = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Y_min);
            Z_min_Cords = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Z_min);
            // The extents are the max minus the min on each axis, e.g. Y_min -10 and Y_max 40 give
            // "50.000".
            X_Ma_Min_min_Cords = string.Format(formater, "{0:F3}", Werkstueckabmessungen.X_max - Werkstueckabmessungen.X_min);
            Y_Ma_Min_min_Cords = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Y_max - Werkstueckabmessungen.Y_min);
            Z_Ma_Min_min_Cords = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Z_max - Werkstueckabmessungen.Z_min);
            Raw_Wp_X_Max = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Da);
            Raw_Wp_X_Min = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Di);
            Length_Wp = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Length);
            ImspLength_Wp = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Einspannlaenge);
            OutsClamp_Wp = string.Format(formater, "{0:F3}", Werkstueckabmessungen.Aussenspannung);

            // Header for Workpieces
            NccadHeaderZeile1 = ";WORKPIECE " + X_Min_Cords + " " + Y_min_Cords + " " + Z_min_Cords + " " + X_Ma_Min_min_Cords
                + " " + Y_Ma_Min_min_Cords + " " + Z_Ma_Min_min_Cords + " " + Raw_Wp_X_Max + " " + Raw_Wp_X_Min + " "
                + Length_Wp + " " + ImspLength_Wp + " " + OutsClamp_Wp + "\n";

            // Header for Material
            NccadHeaderZeile1 = NccadHeaderZeile1 + ";MATERIAL " +
                string.Format(formater, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_R) + " " +
                string.Format(formater, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_G) + " " +
                string.Format(formater, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_B) + " " +
                string.Format(formater, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_A) + " " +
                string.Format(formater, "{0:F3}", Werkstueckabmessungen.Werkstoff.Werkstoffnummer) + "\n";

            rtbSIMULATIONNCData.Clear();
            // Every header line ends with "\n", so the prompt text starts on its own line.
            rtbSIMULATIONNCData.Text = NccadHeaderZeile1 + ";Geben Sie\n;nachfolgend bitte Ihren\n;NC-Code ein\n";
        }

        /// <summary>
        /// Reads a workpiece file as text in the OEM code page of the current culture and splits it
        /// into lines with a temporary RichTextBox. It lets
        /// DatumBenutzerWerkstueckabmessungenEinlesen_neu fill the dimensions and FileData, then
        /// fills in Length and Di where they are still 0.
        /// </summary>
        private void WerkstueckabmessungenEinlesen_old(ref bool gelesen, String Pfad, ref STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen, ref STRUDAT.Strukturen.FILE_DATA FileData)
        {
            RichTextBox rtbDaten = new RichTextBox();

            rtbDaten.Clear();

            int codeindifEncoding = CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
            Encoding ascii = Encoding.GetEncoding(codeindifEncoding);
            Decoder d = ascii.GetDecoder();
            var ByteArray = System.IO.File.ReadAllBytes(Pfad);
            char[] charArr = new char[ByteArray.GetLength(0)];
            // The final true flushes the decoder so that no bytes stay buffered at the end of the
            // file.
            int charLen = d.GetChars(ByteArray, 0, ByteArray.GetLength(0), charArr, 0, true);
            string xstr = "";
            xstr = new String(charArr);
            rtbDaten.Text = xstr;

            string[] filelines;

            // Lines of the RichTextBox does the line splitting of the decoded text.
            filelines = rtbDaten.Lines;

            myNcEditorFunkt.DatumBenutzerWerkstueckabmessungenEinlesen_neu(filelines, ref Werkstueckabmessungen, ref gelesen, ref FileData, 100);

            // Missing values are derived only after parsing: e.g. WorkpieceLength 100 and
            // Einspannlaenge 20 give Length 120.
            if (Werkstueckabmessungen.Length == 0) Werkstueckabmessungen.Length = FileData.WorkpieceLength + Werkstueckabmessungen.Einspannlaenge;
            // An inner diameter of 0 takes the chuck diameter FutterD.
            if (Werkstueckabmessungen.Di == 0) Werkstueckabmessungen.Di = Werkstueckabmessungen.FutterD;
            rtbDaten.Dispose();
        }
        /// <summary>
        /// Removes whitespace at the start and end of each line; Multiline makes ^ and $ match at
        /// every line boundary, so "  G01 X1  " becomes "G01 X1".
        /// </summary>
        public static string TrimLines_(string lines)
        {
            return Regex.Replace(lines, @"(^\s+|\s+$)", string.Empty, RegexOptions.Multiline);
        }
        private void btnSimWerkstueck_Click(object sender, EventArgs e)
        {
            bool WsOk = true;
            // The workpiece dialog gets the file's NEbene; the editor is changed only if the
            // dialog reports success.
            WsOk = WerkstuckdialogPapier_anzeigen(DAT.A.File_Data[DAT.A.FileNr].NEbene);

            if (WsOk)
            {
                string[] myRtbLines = rtbSIMULATIONNCData.Lines;
                // The current editor lines and the file's workpiece dimensions go to
                // WerkstueckErgaenzen, which gets the editor by ref to write the result back.
                myNcEditorFunkt.WerkstueckErgaenzen(myRtbLines, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], ref rtbSIMULATIONNCData);
            }
        }
        #endregion

        #region Geometrie für STL-Viewer anzeigen
        private void btnCAD_STL_Info_MouseDown(object sender, MouseEventArgs e)
        {
            // The STL info dialog opens modally, and only while a drawing part is loaded for
            // editing.
            if (Zeichnungsteil_geladen_f_Bearbeitung > 0)
            { 
                frmSTLInfo frm = new frmSTLInfo();
                frm.ShowDialog();
            }
        }

        #endregion

        #region Subs für NCZeilenverarbeitung

        /// <summary>
        /// Upper-cases an NC line from its first G, M or L command onward and leaves any text
        /// before that command unchanged. A line that starts with a coordinate letter followed by a
        /// digit gets "G01 " in front, and GBefehl is set to true. Blank lines and ';' comments
        /// stay as they are. Any exception, such as a Substring past the end of a short line,
        /// restores the original line.
        /// </summary>
        private void ZeileToUpper(ref String Zeile, ref bool GBefehl)
        {
            String Zeichen = "";
            int ZeichenX = 0;
            String Rest = "";
            bool Ok;
            String Ouput = "";
            String ZeileTemp = Zeile;
            String CharZiffer = "";
            String CharZahl = "";
            String CharZahl2 = "";

            GBefehl = false;

            try
            {
                if (Zeile.Trim() != "")
                {
                    Zeichen = Zeile;

                    //'Tabs entfernen
                    Zeichen = Zeichen.Replace(Convert.ToChar(9), ' ');
                    //ersten Leerzeichen am Anfang entfernen
                    Zeichen = Zeichen.TrimStart();
                    // The comment check runs on a copy with tabs turned into spaces and leading
                    // blanks removed, so an indented ';' line also counts as a comment.
                    if (Zeichen.IndexOf(";") == 0)
                    {
                        Zeile = ZeileTemp;
                        return;
                    }
                    // Each of these takes one character at index 0, 1 or 2 of the trimmed copy; a
                    // line shorter than three characters throws here and ends in the catch
                    // unchanged.
                    CharZiffer = Zeichen.Substring(0, Math.Min(Zeile.Length, 1));
                    CharZahl = Zeichen.Substring(1, Math.Min(Zeile.Length, 1));
                    CharZahl2 = Zeichen.Substring(2, Math.Min(Zeile.Length, 1));

                    Zeichen = Zeichen.Substring(0, Math.Min(Zeile.Length, 1));
                    Zeichen = Zeichen.ToUpper();

                    Ouput = Zeichen;

                    //'1.Zeichen ist Koord.-Element?
                    if ((Ouput.Equals("X") || Ouput.Equals("Y") || Ouput.Equals("Z") || Ouput.Equals("U") || Ouput.Equals("C") || Ouput.Equals("B") || Ouput.Equals("A") || Ouput.Equals("V") || Ouput.Equals("W")))
                    {

                        // The digit test reads index 1 of the untrimmed line. E.g. for "x10 y5",
                        // once that digit is accepted, the line becomes "G01 x10 y5"; the G branch
                        // below then makes it "G01 X10 Y5".
                        if (StringUtils.IsNumericInteger(Zeile.Substring(1, Math.Min(Zeile.Length, 1))))
                        {
                            Zeile = "G01 " + Zeile;
                            Zeichen = "G";
                            GBefehl = true;
                        }
                    }

                    Ouput = "";

                    // For any other first character, the first G, M or L in the line marks where
                    // upper-casing starts; e.g. "n10 g01 x5" becomes "n10 G01 X5". If none is
                    // found, ZeichenX stays 0 and the whole line is upper-cased.
                    if ((Zeichen != "G" && Zeichen != "M" && Zeichen != "L"))
                    {
                        //'1.Zeichen nicht G, M, L
                        Zeichen = Zeile;
                        //'findet sich in der Zeile ein gültiges NC-Kommando?
                        //'Indesweis (Laufvariable) für das gefundene Zeichen Initialisieren
                        for (int i = 0; i < Zeile.Length; i++)
                        {
                            Zeichen = Zeile.Substring(i, Math.Min(Zeile.Length, 1));
                            Zeichen = Zeichen.ToUpper();
                            //'ein G,M,L vorhanden?"
                            if (Zeichen == "G" || Zeichen == "M" || Zeichen == "L")
                            {
                                //'Initialisieren Indexzahl
                                ZeichenX = i;
                                break;
                            }
                        }

                        Zeichen = Zeile.Substring(0, Math.Min(Zeile.Length, ZeichenX));
                        Rest = Zeile.Substring(ZeichenX, Zeile.Length - ZeichenX);
                        Zeile = Zeichen + Rest.ToUpper();
                    }
                    else // '1.Zeichen ist G,M,L
                    {

                        // The first three characters decide the case. A digit at index 1 means the
                        // line starts with a command number.
                        Zeichen = Zeile.Substring(0, Math.Min(Zeile.Length, 3));
                        CharZahl = Zeile.Substring(1, Math.Min(Zeile.Length, 1));
                        Ok = StringUtils.IsNumericInteger(CharZahl);

                        if (Ok == true)
                        {
                            Zeichen = Zeichen.ToUpper();
                            //'ersten 2 Stellen eine nummerische Zahl!!!
                            if (Zeichen != "G61" && Zeichen != "M1 " && Zeichen != "M01" && Zeichen != "G22")
                                //'alles ok
                                Zeile = Zeile.ToUpper();
                            else
                            {
                                Zeichen = Zeichen.ToUpper();
                                Rest = Zeile.Substring(3, Zeile.Length - 3);
                                Zeile = Zeichen + Rest;
                            }
                        }
                        else
                        {
                            //'wenn ABER nicht -> gültiges NC-Kommando in der Zeile suchen
                            //'Indesweis (Laufvariable) für das gefundene Zeichen Initialisieren
                            Zeichen = Zeile;

                            // If the leading G, M or L has no digit, the search goes on to the
                            // first G, M or L that is followed by a digit. A G, M or L as the last
                            // character throws on the look-ahead and ends in the catch.
                            for (int i = 0; i < Zeile.Length; i++)
                            {
                                Zeichen = Zeile.Substring(i, Math.Min(Zeile.Length, 1));
                                Zeichen = Zeichen.ToUpper();
                                //'ein G,M,L vorhanden?"
                                if (Zeichen == "G" || Zeichen == "M" || Zeichen == "L")
                                {
                                    CharZahl = Zeile.Substring(i + 1, Math.Min(Zeile.Length, 1));

                                    Ok = StringUtils.IsNumericInteger(CharZahl);

                                    if (Ok == true)
                                    {
                                        ZeichenX = i;
                                        break;
                                    }
                                }
                            }
                            Zeichen = Zeile.Substring(0, Math.Min(Zeile.Length, ZeichenX));
                            Rest = Zeile.Substring(ZeichenX, Zeile.Length - ZeichenX);

                            Zeile = (Zeichen + Rest.ToUpper());


                        }
                    }
                }
            }
            catch
            {
                Zeile = ZeileTemp;
            }
        }

        private void GetZeilenSpaltennummer()
        {
            int start = 0;
            int linienposi = 0;

            //'Erste Zeichenposition in Controll tBoxCode
            start = rtbSIMULATIONNCData.GetFirstCharIndexOfCurrentLine();
            //'Zeichen ON LINE
            linienposi = rtbSIMULATIONNCData.SelectionStart - start;
            //'Zeile
            IndexZeilennummer = rtbSIMULATIONNCData.GetLineFromCharIndex(rtbSIMULATIONNCData.GetFirstCharIndexOfCurrentLine());
            // GetLineFromCharIndex is 0-based, so 1 is added for the display and for
            // IndexZeilennummer.
            IndexZeilennummer = IndexZeilennummer + 1;

            linienposi = linienposi + 1;

            labZeileSpalteNr.Text = TexteNccad.GetTextVar1(4093, IndexZeilennummer.ToString()) + " " + TexteNccad.GetTextVar1(4094, linienposi.ToString());

        }

        #endregion

        /// <summary>
        /// Switches to machine 1 to 5 by the button's name; any other name gives index 0. It loads
        /// the machine file when it fits the application version, then applies the machine, reloads
        /// the tools and rebuilds the UI and the operating-mode environment.
        /// </summary>
        private void btnMaschine_Click(object sender, EventArgs e)
        {
            ToolStripButton o = sender as ToolStripButton;
            bool ok = false;
            int FileCount = 0;
            int Nr = 0;

            switch (o.Name)
            {
                case "btnMaschine1":
                    Nr = 1;
                    break;
                case "btnMaschine2":
                    Nr = 2;
                    break;
                case "btnMaschine3":
                    Nr = 3;
                    break;
                case "btnMaschine4":
                    Nr = 4;
                    break;
                case "btnMaschine5":
                    Nr = 5;
                    break;
                default:
                    Nr = 0;
                    break;
            }


            // Open files are closed or saved only when the machine really changes; pressing the
            // active machine again skips this.
            if (DAT.A.ActiveMachineIndex != Nr)
            {
                DateienSchliessenSpeichern();
            }
            mySTLViewer.Visible = false;

            if (File.Exists(DAT.A.ListedMachineFiles[Nr]))
            {
                // CheckIniFileType picks the loader: a result greater than 0 uses the XML loader,
                // anything else the classic INI loader. Both set DAT.A.TempIsDrehbank, which the
                // next check reads.
                if (FileImportExport.CheckIniFileType(DAT.A.ListedMachineFiles[Nr], ref FileCount) > 0)
                {
                    FileImportExport.Load_IsDrehbank_Maschine_IniXMLFile(DAT.A.ListedMachineFiles[Nr]);
                }
                else
                {
                    IFH.Load_IsDrehbank_IniFile(DAT.A.ListedMachineFiles[Nr], 65535, ref FileCount, ref DAT.A.Maschine.TempMaschinentyp);
                }
                // Application version 3 accepts only files with TempIsDrehbank true, and versions
                // 2 and 4 only files with it false; any other combination is left to
                // MessageBox_FalscherParameter, whose result decides ok.
                if ((DAT.A.AnwendungVers == 3 && DAT.A.TempIsDrehbank == true) || ((DAT.A.AnwendungVers == 2 || DAT.A.AnwendungVers == 4) && DAT.A.TempIsDrehbank == false))
                {
                    FileImportExport.LadenParameterMitPfad(DAT.A.ListedMachineFiles[Nr], ref FileCount);
                    ok = true;
                }
                else
                {
                    ok = ProgParamVerw.MessageBox_FalscherParameter(DAT.A.ListedMachineFiles[Nr]);
                }
            }
            if (ok == true)
            {
                // Only an accepted file becomes active: the index is saved to the application
                // parameters, and IniPathFileName follows when the listed path is not empty.
                DAT.A.ActiveMachineIndex = Nr;
                myProgParamVerw.SaveAppParamFile();
                if (DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex].Length > 0)
                {
                    DAT.A.IniPathFileName = DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex];
                }
            }
            else
            {
                // A missing or rejected file is removed from the list, and ActiveMachineIndex
                // keeps its previous value.
                DAT.A.ListedMachineFiles[Nr] = "";
            }

            if (DAT.A.ActiveMachineIndex == 0)
            {
                // With no active machine (index 0) the machine selection dialog opens modally
                // before the machine is applied.
                frmMaschinenAuswahl frm = new frmMaschinenAuswahl();
                frm.ShowDialog();
            }

            Maschinen.Maschine_Einstellen(this);

            //Tools laden Core
            FileImportExport.LoadTools();
            
            //Menüroller und bs aktivieren
            ProgrammoberflaecheEinstellen();

            Betriebsmodusumgebung_umstellen(DAT.A.FileNr, false);

            MISC.Lizenzierung.ErmittelnAnwendungsversionString();

            // The info file is skipped only when machine 1 is active and the CAD tab is selected.
            if(DAT.A.ActiveMachineIndex !=1 || 
                this.tabctrlProzesskette.SelectedTab.Name != "tabpageCAD" )
                InfoDateiAnzeigen(false);
        }

        /// <summary>
        /// Sets the UI for combined turning and milling: it shows the 2D view and hides the 3D and
        /// workpiece views, shows the chuck menu when an A, B or C axis exists, switches to the top
        /// 2D view and enables the NC editor. With RegisterkartenSetzen it also rebuilds the
        /// process-chain tabs.
        /// </summary>
        private void BetriebsmodusDrehenUndFraesen_umstellen(bool RegisterkartenSetzen)
        {
            MenueIconsAnpassenEasyRunSTL(false);
            MenueIconsAnpassenDrehkontur(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, true);
            GrafikEinblenden(false);
            btnView2D.Visible = true;
            btnView3D.Visible = false;
            sbtnWerkstueckansicht.Visible = false;
            Separator_15.Visible = false;
            Separator_14.Visible = false;

            if (DAT.A.Maschine.Drehachsen.A_vorhanden || DAT.A.Maschine.Drehachsen.B_vorhanden || DAT.A.Maschine.Drehachsen.C_vorhanden)
                mnuAnsichtDrehfutter.Visible = true;
            else
                mnuAnsichtDrehfutter.Visible = false;

            mnuParameterMaschineBesonderes.Visible = false;

            mnuTrenner1.Visible = false;
            mnuParameterBearbeitungseinheiten.Visible = true;

            SetTopView();
            View2D();


            rtbSIMULATIONNCData.Enabled = true;
            btnSIMULATION_OPGL.Visible = false;


            if (RegisterkartenSetzen)
            {
                this.SuspendLayout();
                // All tabs are first moved into the storage control tabctrlAblage and then
                // re-added; the order of re-adding sets the tab order CAD, SIMULATION, AUSGABE,
                // while Assistent and Continue stay in storage.
                tabpageAssistent.Parent = tabctrlAblage;
                tabpageContinue.Parent = tabctrlAblage;
                tabpageCAD.Parent = tabctrlAblage;
                tabpageSIMULATION.Parent = tabctrlAblage;
                tabpageAUSGABE.Parent = tabctrlAblage;

                tabpageCAD.Parent = tabctrlProzesskette;
                tabpageSIMULATION.Parent = tabctrlProzesskette;

                // The output tab is left out only for the combination OEMmajNccad 9 with
                // LeistungsVers 5.
                if (!(DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 5))
                {
                    tabpageAUSGABE.Parent = tabctrlProzesskette;
                }

                this.ResumeLayout();
            }
            // The images are set on every call, including calls where the tabs were not rebuilt;
            // index 2 of the list is not used here.
            tabctrlProzesskette.ImageList = this.imlProzesskette;
            tabpageSTART.ImageIndex = 0;
            tabpageCAD.ImageIndex = 1;
            tabpageSIMULATION.ImageIndex = 3;
            tabpageAUSGABE.ImageIndex = 4;


            ExpandoCADCAMSetzen(true);

            btnProzessCAD.Text = TexteNccad.GetText(8047);
            DialogTechnologie.lblZNullpunktVersch.Text = TexteNccad.GetText("WH481");
        }
		
			
		#endregion

    }
}
