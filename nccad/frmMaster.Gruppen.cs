using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

// EIGENE USING
using DAT;
using DEV_UTILS;
using STRUDAT;
using INTERPRETER;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.FileIO;
using OpenGLSharp.SceneGraph;
using CM_M;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;

using A = DAT.A;
using System.Drawing.Imaging;
using KOSY_UTILS;
using Sprache_nccad;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {

        #region VOTEILSDATEIEN - Zuweisung von Speicherbereichen usw. nur einmal je Programmaufruf



        #endregion







        #region DEKLARATIONEN d.KOSY_Hauptformmoved to much to be mentioned









        #endregion





        /// <summary>
        /// Combines two objects with CSG_Inside in both directions. CSG_FIXUP runs on Obj_A between
        /// the two passes, so the second pass, with the roles swapped, already sees the repaired
        /// Obj_A. Changing this order changes the result.
        /// </summary>
        private void CSG_SUB(int Obj_A, int Obj_B)
        {
            CSG_Inside(Obj_A, Obj_B, 1028, 517);
            CSG_FIXUP(Obj_A);
            CSG_Inside(Obj_B, Obj_A, 1029, 514);
        }

        #region TreeNode Functions

        /// <summary>
        /// Legt eine neue Gruppe an
        /// </summary>

        public void CreateNewGroup()
        {
            frmGruppeneigenschaften DialogGruppeneigenschaften = new frmGruppeneigenschaften();


            // Group numbers on a plane start at 1. The new group gets the number one past the
            // current count of the active plane. The count itself is only raised once the dialog
            // has been confirmed.
            A.CAD_Group_Select = A.CAD_Planes[A.FileNr][A.File_Data[A.FileNr].ActivePlane].CAD_Groups_Count + 1;

            // Strictly less than the maximum, so the highest usable group number is
            // MaxAnzahlGruppenProEbene - 1. For example, with a maximum of 100 the last group that
            // can be created is 99.
            if (A.CAD_Group_Select < A.MaxAnzahlGruppenProEbene)
            {
                //Neue Gruppe anlegen
                if (A.CAD_Group_Select > A.CAD_Groups[A.FileNr].GetUpperBound(0))
                {
                    // Grows the first dimension (groups) so that CAD_Group_Select becomes a valid
                    // index. The second dimension (planes) keeps its current length.
                    AllgUtils.ResizeMultidArray(ref A.CAD_Groups[A.FileNr], A.CAD_Group_Select + 1, (A.CAD_Groups[A.FileNr].GetUpperBound(1) + 1));
                }

                // The slot is filled in before the dialog opens because the dialog reads and edits
                // this entry. If the dialog is cancelled the values stay in the slot, but the
                // count is not raised, so the next new group overwrites them.
                A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].Visible = true;
                DialogGruppeneigenschaften.GroupColor.BackColor = Color.Blue;
                // Only the blue channel is set here. Red and green keep whatever the slot already
                // held, which is zero for a slot that has never been used.
                A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].Color.B = 1.0f;


                DialogGruppeneigenschaften.TopMost = true;
                Dialog_offen = true;
                DialogGruppeneigenschaften.ShowDialog();
                Dialog_offen = false;

                // Anything other than Cancel counts as confirmation, including closing the dialog
                // in another way that sets a different result.
                if (DialogGruppeneigenschaften.DialogResult != DialogResult.Cancel)
                {
                    // The count is raised only now, so a cancelled dialog leaves the number of
                    // groups on the plane unchanged.
                    A.CAD_Planes[A.FileNr][A.File_Data[A.FileNr].ActivePlane].CAD_Groups_Count++;
                    A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].EbeneNr = A.File_Data[A.FileNr].ActivePlane;

                    // The technology settings of the new group are reset before the tree and the
                    // group names are redrawn, so that both show the new group with its initial
                    // values.
                    Gruppentechnologie_zuruecksetzen(A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane);
                    myTreeFunk.CADTreeFill(1);
                    Gruppennamen_anzeigen();
                }
            }
            else
            {
                MessageBox.Show(TexteNccad.GetTextVar1(10456, A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Legt eine neue Gruppe an
        /// </summary>
        /// <param name="grNr"></param>
        public void CreateNewGroup(int grNr)
        {
            frmGruppeneigenschaften DialogGruppeneigenschaften = new frmGruppeneigenschaften();


            A.CAD_Group_Select = A.CAD_Planes[A.FileNr][A.File_Data[A.FileNr].ActivePlane].CAD_Groups_Count + 1;

            if (A.CAD_Group_Select < A.MaxAnzahlGruppenProEbene)
            {
                //Neue Gruppe anlegen
                if (A.CAD_Group_Select > A.CAD_Groups[A.FileNr].GetUpperBound(0))
                {
                    AllgUtils.ResizeMultidArray(ref A.CAD_Groups[A.FileNr], A.CAD_Group_Select + 1, (A.CAD_Groups[A.FileNr].GetUpperBound(1) + 1));
                }

                A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].Visible = true;
                DialogGruppeneigenschaften.GroupColor.BackColor = Color.Blue;
                A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].Color.B = 1.0f;


                // When pasting CAD data, the group gets a generated name made of the prefix and
                // its number. The dialog is shown and then confirmed in code, and its result is
                // forced to OK, so that the paste always creates the group.
                if (A.PasteCAD_DATA)
                {
                    A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].Name = "Gruppe " + A.CAD_Group_Select;
                    DialogGruppeneigenschaften.ShowDialog();
                    DialogGruppeneigenschaften.GruppenEigenschaftenOK();
                    DialogGruppeneigenschaften.DialogResult = DialogResult.OK;
                }
                else
                {
                    Dialog_offen = true;
                    DialogGruppeneigenschaften.TopMost = true;
                    Dialog_offen = true;
                    DialogGruppeneigenschaften.ShowDialog();
                    Dialog_offen = false;
                }

                if (DialogGruppeneigenschaften.DialogResult != DialogResult.Cancel)
                {
                    A.CAD_Planes[A.FileNr][A.File_Data[A.FileNr].ActivePlane].CAD_Groups_Count++;
                    A.CAD_Groups[A.FileNr][A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane].EbeneNr = A.File_Data[A.FileNr].ActivePlane;

                    Gruppentechnologie_zuruecksetzen(A.CAD_Group_Select, A.File_Data[A.FileNr].ActivePlane);
                    myTreeFunk.CADTreeFill(1);
                    Gruppennamen_anzeigen();
                }
            }
            else
            {
                MessageBox.Show(TexteNccad.GetTextVar1(10456, A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion


        private void btnTreeRedraw_Click(object sender, EventArgs e)
        {
            myTreeFunk.CADTreeFill(1);


        }

        private void frmMaster_MouseLeave(object sender, EventArgs e)
        {

        }

        private void frmMaster_Leave(object sender, EventArgs e)
        {
        }
        private void frmMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            string tmpFilePath_ext = "";
            bool dirtyFlag = false;


            // Ends any running CAD function before closing, so that no half-entered object is left
            // behind when the files are checked and saved.
            TasteESC(true);

            // Den Editor im Falle eines Falles beenden
            NCEditorAndocken_nurSim();

            try
            { if (myfrmOPGL_Sim != null) { myfrmOPGL_Sim.OPGL_Simulation_FormClosing(); } }
            catch { }

            // The INI files are written before any question to the user, so they are saved even if
            // closing is then cancelled.
            IniDateienSpeichern();


            // If ProgrammBeenden is set, the save question, the parameter file and the deletion of
            // temporary files are all skipped, and the form is only disposed.
            if (!ProgrammBeenden)
            {
                if (!A.DemoVersion)
                {
                    // File numbers start at 1 and run up to FileNrCount. Files in NC or OpenGL
                    // modes (7, 8, 9, 12, 13) count as changed even without CAD objects.
                    for (int i = 1; i <= A.FileNrCount; i++)
                    {
                        if (A.File_Data[i].Betriebsmode == 7 || A.File_Data[i].Betriebsmode == 8 || A.File_Data[i].Betriebsmode == 9 || A.File_Data[i].Betriebsmode == 12 || A.File_Data[i].Betriebsmode == 13)
                        {// NC und OPGL Daten
                            dirtyFlag = true;
                            break;
                        }

                        if (A.File_Data[i].CAD_Daten_Count > 0)
                        {
                            dirtyFlag = true;
                            break;
                        }
                    }
                    // Files are open but the flag may be false. In that case AskForSavingFiles
                    // returns true without asking, and closing goes on.
                    if (A.FileNrCount > 0 && !A.CustSet.AutoCloseApplication)
                    {
                        if (!AskForSavingFiles(dirtyFlag))
                        {
                            // When the user cancels, closing is stopped, the windows are switched
                            // back on, and the method leaves before the temporary files are
                            // deleted or the form is disposed.
                            e.Cancel = true;
                            FensterEinAus(true);
                            return;
                        }

                    }

                }
                // If the INI file came from the command line, the application parameter file is
                // not overwritten.
                if (!IniDatei_ausCLA)
                {
                    myProgParamVerw.SaveAppParamFile();
                }
                DeleteTempFile();
            }

            Dispose();
        }


        /// <summary>
        /// Fragt nach,ob die noch offenen CAD-CAM-Dtaien gespeichert werden sollen.
        /// </summary>
        /// <returns></returns>
        private bool AskForSavingFiles(bool _dirtflag)
        {
            bool _result = true;
            string message = string.Empty;

            if (_dirtflag)
            {
                // The text differs for one file and for several open files.
                if (A.FileNrCount < 2) message = TexteNccad.GetText("WH310"); else message = TexteNccad.GetText("WH311");
                string caption = TexteNccad.GetText(4155);//"Daten wurden geändert!";
                MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                // Both Yes and No let closing go on. Only Cancel, or closing the message box,
                // returns false.
                if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.No)
                {
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        for (int i = 1; i <= A.FileNrCount; i++)
                        {
                            if (A.File_Data[i].Saveflag)
                            {
                                // The file's tab is made active and the window is redrawn before
                                // saving, because FileSave and FileSaveAs work on A.FileNr, and
                                // the user should see which file is being saved.
                                tabctrlFiles.SelectedIndex = i - 1;
                                tabctrlFiles.Refresh();
                                Application.DoEvents();
                                this.Refresh();
                                A.FileNr = i;
                                if (A.File_Data[A.FileNr].Betriebsmode == 7 || A.File_Data[A.FileNr].Betriebsmode == 8 || A.File_Data[A.FileNr].Betriebsmode == 9 || A.File_Data[A.FileNr].Betriebsmode == 12 || A.File_Data[A.FileNr].Betriebsmode == 13)
                                {
                                    // A file that does not exist on disk yet is saved with a name
                                    // dialog. Otherwise it is overwritten at its existing path.
                                    if (!File.Exists(A.File_Data[A.FileNr].PathFileName))
                                        FileSaveAs();
                                    else
                                        FileSave();
                                }
                                else
                                {
                                    if (A.File_Data[A.FileNr].CAD_Daten_Count > 0)
                                    {
                                        if (!File.Exists(A.File_Data[A.FileNr].PathFileName))
                                            FileSaveAs();
                                        else
                                            FileSave();
                                    }
                                }
                            }
                        }
                    }
                    // Returns true after Yes even if saving a single file did not succeed.
                    _result = true;
                }
                else
                {
                    _result = false;
                }
            }

            return _result;
        }

        /// <summary>
        /// Löscht die temporären CAD/CAM-Dateien.
        /// </summary>
        private void DeleteTempFile()
        {
            // Deletion stops at the first exception, and the catch swallows it. A failure, for
            // example when a temporary stream was never opened, leaves the remaining temporary
            // files on disk.
            try
            {
                // The streams are closed first because an open stream would keep its file from
                // being deleted.
                fsTempCam.Close();
                fsTempCamRep.Close();

                File.Delete(TempCamFileName);
                File.Delete(TempCamRepFileName);

                File.Delete(TempNCFileName);
                File.Delete(TempNCFileName1);
                File.Delete(TempNCFileName2);
                File.Delete(TempNCFileName3);
                File.Delete(TempNCFileName4);
                File.Delete(TempNCFileName5);

                File.Delete(TempSTLFile);


                File.Delete(tempPfadDatei);
            }
            catch { }

        }


        /// <summary>
        /// Berechnet eine zum jeweiligen RGB-Wert komplementäre Farbe, Rot, Grün
        /// und Blau sind jeweils im Bereich 0..1
        /// </summary>
        /// <param name="r">Ist der Rot-Wert der Farbe, von welcher die Komplementäre berechnet werden soll.</param>
        /// <param name="g">Ist der Grün-Wert der Farbe, von welcher die Komplementäre berechnet werden soll.</param>
        /// <param name="b">Ist der Blau-Wert der Farbe, von welcher die Komplementäre berechnet werden soll.</param>
        /// <returns></returns>
        public STRUDAT.Strukturen.COLOR Komplementaerfarbe_berechnen(float r, float g, float b)
        {
            var t = new STRUDAT.Strukturen.COLOR();
            t.R = 0;
            t.G = 0;
            t.B = 0;

            // Starting at 0 means negative components never become the maximum.
            float maxWert = 0;
            if (r > maxWert) maxWert = r;
            if (g > maxWert) maxWert = g;
            if (b > maxWert) maxWert = b;

            // Each component is reflected against the largest one. For example, (0.8, 0.2, 0.4)
            // gives a maximum of 0.8 and the result (0, 0.6, 0.4).
            t.R = maxWert - r;
            t.G = maxWert - g;
            t.B = maxWert - b;

            //Falls Farbe Schwarz oder Weiss handelt, hierfür eine Standardfarbe definieren
            if (maxWert < r + 0.05 && maxWert > r - 0.05 &&
                maxWert < g + 0.05 && maxWert > g - 0.05 &&
                maxWert < b + 0.05 && maxWert > b - 0.05)
            {
                t.R = 0.75f;
                t.G = 0.0f;
                t.B = 0.0f;
            }
            // Checked after the grey test, so for very dark colours, where all components are
            // below 0.2, dark yellow overrides the dark red.
            if (r < 0.2 && g < 0.2 && b < 0.2)
            {
                t.R = 0.75f;
                t.G = 0.75f;
                t.B = 0f;
            }

            return t;
        }

        /// <summary>
        /// Berechnet eine  zum jeweiligen RGB-Wert komplementäre Farbe, Wertebereich von R,G und B je 0..255
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public STRUDAT.Strukturen.COLOR_INT Komplementaerfarbe_berechnen(int r, int g, int b)
        {
            var t = new STRUDAT.Strukturen.COLOR_INT();
            t.R = 0;
            t.G = 0;
            t.B = 0;

            int maxWert = 0;
            if (r > maxWert) maxWert = r;
            if (g > maxWert) maxWert = g;
            if (b > maxWert) maxWert = b;

            // The same reflection against the maximum, without any special case. Grey, white or
            // black input gives (0, 0, 0).
            t.R = maxWert - r;
            t.G = maxWert - g;
            t.B = maxWert - b;

            return t;
        }

        /// <summary>
        /// Berechnet die Negativfarbe zum jeweiligen RGB-Wert. (Wertebereich für R, G, B je 0..1)
        /// </summary>
        /// <param name="r">Ist der Rot-Wert der Farbe, von welcher die Negativfarbe berechnet werden soll.</param>
        /// <param name="g">Ist der Grün-Wert der Farbe, von welcher die Negativfarbe berechnet werden soll.</param>
        /// <param name="b">Ist der Blau-Wert der Farbe, von welcher die Negativfarbe berechnet werden soll.</param>
        /// <returns></returns>
        public STRUDAT.Strukturen.COLOR Negativfarbe_berechnen(float r, float g, float b)
        {

            // Assumes components between 0 and 1. Outside that range the result falls outside the
            // range too.
            return new STRUDAT.Strukturen.COLOR { R = 1 - r, G = 1 - g, B = 1 - b };
        }


        /// <summary>
        /// Berechnet die Negativfarbe zum jeweiligen RGB-Wert. (Wertebereich für R, G, B je 0..255)
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public STRUDAT.Strukturen.COLOR_INT Negativfarbe_berechnen(int r, int g, int b)
        {

            // Assumes components between 0 and 255. There is no clamping.
            return new STRUDAT.Strukturen.COLOR_INT { R = 255 - r, G = 255 - g, B = 255 - b };
        }
        #region Skalieren - Spieglen - Rotieren

        private void btnCAD_STL_Rotate_Click(object sender, EventArgs e)
        {
        }

        private void btnCAD_STL_Move_Click(object sender, EventArgs e)
        {
        }

        private void btnCAD_STL_Skale_Click(object sender, EventArgs e)
        {
        }


        #endregion

        #region Bedienpanel_CAD_Fangeinstellungen

        private void btnCADFang_einrichten_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Kleine Fangdistanz einstellen
        /// </summary>
        private void btnCADFangdistanz_klein_Click(object sender, EventArgs e)
        {
            btnCADFangdistanz_klein.Checked = true;
            btnCADFangdistanz_mittel.Checked = false;
            btnCADFangdistanz_gross.Checked = false;
            // The snap distances use factors of 2.5, 4.5 and 12 times the conversion factor from
            // FangdistanzPixelInMilimeter, so the snap range follows the current zoom or pixel
            // size.
            FangDistanz = 2.5 * FangdistanzPixelInMilimeter();
        }
        /// <summary>
        /// mittlere Fangdistanz einstellen
        /// </summary>
        private void btnCADFangdistanz_mittel_Click(object sender, EventArgs e)
        {
            btnCADFangdistanz_klein.Checked = false;
            btnCADFangdistanz_mittel.Checked = true;
            btnCADFangdistanz_gross.Checked = false;
            FangDistanz = 4.5 * FangdistanzPixelInMilimeter();
        }
        /// <summary>
        /// grosse Fangdistanz einstellen
        /// </summary>
        private void btnCADFangdistanz_groß_Click(object sender, EventArgs e)
        {
            btnCADFangdistanz_klein.Checked = false;
            btnCADFangdistanz_mittel.Checked = false;
            btnCADFangdistanz_gross.Checked = true;
            FangDistanz = 12 * FangdistanzPixelInMilimeter();
        }
        #endregion

        #region Bemassung

        /// <summary>
        /// Einguven der Daten foer eine Wegmaßbemassung - horizontal
        /// </summary>
        private void btnCADBemassungHorizontal_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            // Dimension text needs fonts. If no fonts are loaded, the dimensioning function is not
            // started.
            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                //Schirftarten müssen initialisiert sein
                MessageBox.Show(TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();

            btnCADBemassungHorizontal.Checked = true;
            // Entry 0 of CAD_Daten serves as the working record for the object that is currently
            // being entered. It gets the dimension type, documentation and group 0.
            A.CAD_Daten[A.FileNr][0].Typ = (int)KOSY_UTILS.Konstanten.KONTUR.BEM_HORIZONT;//19; // Bemassungsbezeichnung in horizontale Richtung auswählen
            A.CAD_Daten[A.FileNr][0].Dokumentation = true;
            A.CAD_Daten[A.FileNr][0].Technologie.Group = 0;


            labStatus0.Text = TexteNccad.GetText(1353);//Wegmaß    Horizontal zeichnen
            labStatus1.Text = TexteNccad.GetText(3163);//den Referenzpunkt eingeben
            DialogZeichnungsteil.Eingabehilfe_MasHor();

            // horizontale Bemassung
            RotatePanReset();
            EingestellterFangFlagSetzen();

            ObjektdatenFelderAnzeigen_zusammen((int)KOSY_UTILS.Konstanten.KONTUR.BEM_HORIZONT);//19);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);

            // Gruppe_aktiv is reset before GruppePruefen_Anlegen is called.
            Gruppe_aktiv = 0;

            GruppePruefen_Anlegen();

            // The name number for the dimension is the number of existing horizontal dimensions
            // plus one.
            int Nr = Bemassung_Count.MasHor + 1;


            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1353) + " " + Nr;
            DialogfeldTechnologie_NameAendern();


            if (A.DevFlagSchriftParameterErweitert)
            {
                // Only the horizontal dimension loads the standard line width. The vertical one
                // uses the current CAD_Linienbreite.
                CAD_Linienbreite = A.StandardBemassLinienBreite;
                Line_Show_Style(CAD_Linienbreite, CAD_Linienart);
            }


        }
        /// <summary>
        /// Eingeben der Daten für eine Bemassung - vertikal.
        /// </summary>
        private void btnCADBemassungVertikal_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();


            if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            {
                //Schirftarten müssen initialisiert sein
                MessageBox.Show(TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();


            btnCADBemassungVertikal.Checked = true;
            A.CAD_Daten[A.FileNr][0].Typ = (int)KOSY_UTILS.Konstanten.KONTUR.BEM_VERTIKAL;//20;
            A.CAD_Daten[A.FileNr][0].Dokumentation = true;
            A.CAD_Daten[A.FileNr][0].Technologie.Group = 0;



            labStatus0.Text = TexteNccad.GetText(1357);//Wegmaß   Vertikal zeichnen
            labStatus1.Text = TexteNccad.GetText(3163);//den Referenzpunkt eingeben
            DialogZeichnungsteil.Eingabehilfe_MasVer();

            // vertikale Bemassung
            RotatePanReset();
            EingestellterFangFlagSetzen();

            ObjektdatenFelderAnzeigen_zusammen((int)KOSY_UTILS.Konstanten.KONTUR.BEM_VERTIKAL);//20);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);

            Gruppe_aktiv = 0;

            GruppePruefen_Anlegen();

            int Nr = Bemassung_Count.MasVer + 1;

            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1357) + " " + Nr;
            DialogfeldTechnologie_NameAendern();


            if (A.DevFlagSchriftParameterErweitert) Line_Show_Style(CAD_Linienbreite, CAD_Linienart);


        }

        #region DIVERSE Objekt und Gruppe löschen

        /// <summary>
        /// Löschen des Objekts.
        /// </summary>
        /// <param name="Objektnummer">Nummer des Objekts im entsprechenden STRUC-Feld CAD_Daten.</param>
        internal void Objekt_loeschen(int Objektnummer)
        {
            if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.BEZUGSPUNKT_AUSSPANNECKE)//25) //Direkt-Aufruf {typ}
            {
                // Clears bit 0 of AusBezRefFlag, so that the unclamp reference point can be placed
                // again. The button is enabled again for the same reason.
                A.CAD_Planes[A.FileNr][A.File_Data[A.FileNr].ActivePlane].AusBezRefFlag &= ~1;
                // bei Löschung Verfügbarkeit wieder herstellen
                btnCADAusspannposition.Enabled = true;
            }
            if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.BEZUGSPUNKT_SONSTIGE)//28) //Direkt-Aufruf {typ}
            {
                ZeichBezugX = 0;
                ZeichBezugY = 0;
            }
            if (A.CAD_Daten[A.FileNr][Objektnummer].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.BITMAP)//48) //Eintrag im Kontur Feld
            {
                // Bitmaps have their own counter, which has to go down together with the object.
                A.BitmapNrCount--;
            }
            // An object is not removed from the array. It is only marked as unused. Because
            // InterGroupOrderNr is set to 0, it sorts to the end.
            A.CAD_Daten[A.FileNr][Objektnummer].Typ = (int)KOSY_UTILS.Konstanten.KONTUR.UNBELEGT;//0;
            A.CAD_Daten[A.FileNr][Objektnummer].Technologie.InterGroupOrderNr = 0;//Objekt bekommt Reihenfolgezahl 0 damit es sich sortiert an letzte Stelle ans Ende
        }
        /// <summary>
        /// Löscht die markierte Gruppe.
        /// </summary>
        /// <param name="Gruppennummer">Index der zu löschenden CAD_Gruppe</param>
        internal void Gruppe_loeschen(int Gruppennummer)
        {
            try
            {
                //Sicherheitsabfrage ja/nein löschen
                string caption;
                System.Globalization.CultureInfo MyCultureInfo = System.Globalization.CultureInfo.InvariantCulture;
                string stn = "WH450";
                string str2 = "{0:F0}";
                object[] objArr = { Gruppennummer };
                string irs =
                   TexteNccad.GetTextVar2(stn, string.Format(MyCultureInfo, str2, objArr), A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Name);
                // Diese Gruppe und all ihre Objekte löschen?
                caption = TexteNccad.GetText(8150);// Gruppe löschen
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;
                result = MessageBox.Show(irs, caption, buttons);

                if (result == DialogResult.Yes)
                {
                    // Setting Nr and GroupOrderNr to 0 marks the group as deleted. Its objects are
                    // deleted one by one in the loop that follows.
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Nr = 0; //löscht einfach ohne die Kontur oder anderes zu vernichten//Gruppe löschen, Objekte anzeigen
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].GroupOrderNr = 0;//Gruppe bekommt Reihenfolgezahl 0 damit es sich sortiert ans Ende blättert
                    for (int i = 1; i <= (A.File_Data[A.FileNr].CAD_Daten_Count); i++)
                    {
                        if (A.CAD_Daten[A.FileNr][i].Technologie.Group == Gruppennummer && A.CAD_Daten[A.FileNr][i].EbeneNr == A.File_Data[A.FileNr].ActivePlane)
                        {
                            // For a symbol, its member objects are deleted first. Then every other
                            // symbol that uses one of these now unused objects is deleted too, and
                            // only after that the symbol itself.
                            if (A.CAD_Daten[A.FileNr][i].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.SYMBOL)//31)
                            {   //Zuerst alle Objekte im Symbol löschen
                                for (int j = 0; j <= ((A.CAD_Daten[A.FileNr][i].Symbol.LastIndex)); j++)
                                {
                                    Objekt_loeschen(A.CAD_Daten[A.FileNr][i].Symbol.SymbolArray[j]);
                                }
                                //Symbol braucht jetzt nur einmal gelöscht werden:
                                //Symbole, die zwar Symbol-Objekte, aber nicht die Gruppe haben, werden nun gelöscht
                                //Wenn sie nicht alle Symbol-Objekte in der Gruppe haben, dann sind sie so wie sie sind nicht gültig
                                for (int j = 1; j <= (A.File_Data[A.FileNr].CAD_Daten_Count); j++)
                                {
                                    if (A.CAD_Daten[A.FileNr][j].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.SYMBOL && j != i) //Beliebige Symbole suchen, die selbst nicht das Current-Symbol sind
                                    {
                                        for (int k = 0; k <= A.CAD_Daten[A.FileNr][j].Symbol.LastIndex; k++)//Prüfen, ob es das Symbol noch gibt
                                        {
                                            // SymbolArray.S[k] holds object numbers. An unused
                                            // object inside another symbol makes that symbol
                                            // invalid.
                                            if ((A.CAD_Daten[A.FileNr][A.CAD_Daten[A.FileNr][j].Symbol.SymbolArray.S[k]]).Typ == (int)KOSY_UTILS.Konstanten.KONTUR.UNBELEGT)//0 i.S.v unbelegt) //Symbol-Objekt wurde hier gelöscht
                                            {
                                                Objekt_loeschen(j);  //Gruppe fehlt im Symbol, Symbol daher löschen!
                                                break;
                                            }
                                        }
                                    }
                                }
                                Objekt_loeschen(i);
                            }
                            else
                            {
                                Objekt_loeschen(i);
                            }
                        }
                    }
                    // The groups are moved together only after all objects are marked, so the
                    // group numbers used in the loop stay valid.
                    CAD_Gruppen_zusammenkopieren(Gruppennummer);
                    CADArbeitswerteDelete();
                    Flag_CAM_Changed = true;
                    A.File_Data[A.FileNr].Saveflag = true;
                    Flag_CAD_Changed = true;
                    ZTeilGruppeEbene_Zuruecksetzen();
                    SelektierteObjekte_zuruecksetzen();
                    myTreeFunk.CADTreeFill(1);
                    OpenGLPanel.Refresh();
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Sucht das markierte Objekt unter Berücksichtigung diverser Bedingungen
        /// </summary>
        /// <param name="SymbolSuchen">Soll die Suche auch das Symbol ggf. auflösen?</param>
        /// <returns></returns>
        private int Objekt_suchen(bool SymbolSuchen)
        {
            int WinkelMitSymbolSuchen = 0;
            // With multiple selection, the marked count is restored after the search, so
            // ZTeilSuchen does not overwrite the selection that is being built up.
            int OldMarked_Objects_Count = Marked_Objects_Count;

            WinkelMitSymbolSuchen = ZTeilSuchen(SymbolSuchen);

            if ((Flag_Mehrere_Selektieren))
            {
                Marked_Objects_Count = OldMarked_Objects_Count;
            }

            return WinkelMitSymbolSuchen;
        }

        /// <summary>
        /// Ermöglicht das Einstellen bzw. Deaktivieren des Konstruktionspunkt-Fangs.
        /// </summary>
        private void btnCADKonstruktionspunktFangen_MouseDown(object sender, MouseEventArgs e)
        {
            // Fangfunktionen Konstruktionspunkt
            KonstruktionsfangAendern();
        }
        /// <summary>
        /// aktiviert bzw.deaktiviert den Konstruktionspunktfang in Abhängigkeit vom momentanen Status (!) und ändert das zugehörige Button-Aussehen
        /// </summary>
        private void KonstruktionsfangAendern()
        {
            // Bit 2 of EingestellterFangFlag means that construction point snapping is selected.
            // Bit 4 of FangFlag blocks the switch in both directions. Turning construction point
            // snapping on switches grid snapping (bit 1) off, and turning it off switches grid
            // snapping back on if it was selected.
            if ((EingestellterFangFlag & 2) == 2)
            {
                if ((FangFlag & 4) == 0)
                {
                    btnCADKonstruktionspunktFangen.Checked = false;
                    btnCADKonstruktionspunktFangen.Image = ResNccad.Allgemein.GetImageIcons(1);
                    EingestellterFangFlag &= ~2;
                    FangFlag &= ~2;
                    if ((EingestellterFangFlag & 1) == 1)
                    {
                        btnCADGitterFangen.Checked = true;
                        FangFlag |= 1;
                    }
                }
            }
            else
            {
                if ((FangFlag & 4) == 0)
                {
                    btnCADKonstruktionspunktFangen.Checked = true;
                    btnCADKonstruktionspunktFangen.Image = ResNccad.Allgemein.GetImageIcons(2);
                    EingestellterFangFlag |= 2;
                    FangFlag |= 2;
                    FangFlag &= ~1;
                    btnCADGitterFangen.Checked = false;
                }
            }
        }

        public void OPGL_Konstruktionspunkt_zeichnen(STRUDAT.Strukturen.PUNKT Punkt)
        {
            OpenGL.glPointSize(5);
            OpenGL.glColor3f(0.6f, 0.6f, 0);
            OpenGL.glBegin(OpenGL.GL_POINTS);
            OpenGL.glVertex3f((float)Punkt.X, (float)Punkt.Y, 0f);
            OpenGL.glEnd();
        }

        private void labStartFirma_Click(object sender, EventArgs e)
        {
            //die Nccad Applikation nach vorne holen
            SetForegroundWindow(this.Handle);
        }

        #region Drehen am Doppelspindel- oder Revolverdrehautomaten - Lasche StartFrmMst

        private void btnStartNeuDrehfraesen_Click(object sender, EventArgs e)
        {
            bool _CADErstellt = CADCAMDrehenUndFraesen_Neu(true);
            // Nothing else happens unless the new CAD/CAM file has been created.
            if (!_CADErstellt) return;

            DialogTechnologie.InitBAE();//Technologieeditor einmalig anlegen

            if (A.FileNrCount > 0)
            {

                A.File_Data[A.FileNr].Betriebsmode = 3; // CAD/CAM Drehen und Fräsen
                tabctrlFiles.TabPages.Add(TexteNccad.GetText("CAD/CAM Drehen & Fräsen"));
                // Tab indices start at 0 and file numbers at 1, hence the offset of one. The
                // shared OpenGL panel is moved onto the new tab.
                tabctrlFiles.SelectedIndex = A.FileNr - 1;//Register wird gewechselt, CAD-Grafik muss hier nicht verschoben werden.
                OpenGLPanel.Parent = tabctrlFiles.TabPages[A.FileNr - 1];
                OpenGLPanel.Dock = System.Windows.Forms.DockStyle.Fill;

                //Hier erst Werkzeuge einlesen, wenn die Ebene  7 (CAD/CAM Drehen und Fräsen) auch da it
                //Vorher hatte die Ebene ja noch gar kein "Bedienpanel"
                DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();

                // A new file is flagged for saving, so that closing the program asks about it.
                A.File_Data[A.FileNr].FlagSpeichern_Neu = 1;
                A.File_Data[A.FileNr].Saveflag = true;
                A.File_Data[A.FileNr].NEbene = false;


                KeineFunktionAktiv_Einstellen();
                myTreeFunk.BezPunktAutomatischSetzen(A.File_Data[A.FileNr].ActivePlane);
                VerschiebungSetzen();
                OpenGLPanel.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Sichert die aktuellen NC-Dateien.
        /// </summary>
        private void Sichere_aktive_NC_Datei(int FileNummer)
        {
            string _pfad;


            try
            {
                // All mode checks index FileNummer, so the result depends only on the file being
                // saved, not on which tab is active.
                if (A.File_Data[FileNummer].Betriebsmode == 7 || A.File_Data[FileNummer].Betriebsmode == 8 || A.File_Data[FileNummer].Betriebsmode == 9 || A.File_Data[FileNummer].Betriebsmode == 12 || A.File_Data[FileNummer].Betriebsmode == 13)
                {
                    // The temporary NC path for each file comes from TempNCFile by file number, so
                    // each open file keeps its own NC backup.
                    _pfad = TempNCFile[FileNummer];
                    rtbSIMULATIONNCData.SaveFile(_pfad, RichTextBoxStreamType.PlainText);

                    //Doppelt notwendig, da sonst Fehler
                    rtbSIMULATIONNCData.SaveFile(_pfad, RichTextBoxStreamType.PlainText);

                }
            }
            catch (System.Exception ex)
            {
                string Fehlerbeschreibung = TexteNccad.GetText("WH267");//"Der Reader wurde unerwartet geschlossen.Irgendwas ist nicht in Ordnung!";
                if (A.Develop) { Fehlerbeschreibung += "\r\n" + ex.Message; }
                MessageBox.Show(Fehlerbeschreibung, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Lädt aus dem NC-Temp-File,die aktuellen NC-Dateien.
        /// </summary>
        /// <param name="FileNummer"></param>
        private void Lade_aktive_NC_File(int FileNummer)
        {
            string _pfad;


            try
            {
                // Same condition as when saving: modes 7, 8, 9, 12 and 13 are tested on
                // FileNummer. Loading only happens when the text box holds NC data for
                // a file in one of these modes.
                if (A.File_Data[FileNummer].Betriebsmode == 7 || A.File_Data[FileNummer].Betriebsmode == 8 || A.File_Data[FileNummer].Betriebsmode == 9 || A.File_Data[FileNummer].Betriebsmode == 12 || A.File_Data[FileNummer].Betriebsmode == 13)
                {
                    // TempNCFile is sized MaxFileNr + 1 and is indexed directly by the file
                    // number, so FileNummer must lie between 1 and MaxFileNr.
                    _pfad = TempNCFile[FileNummer];
                    // The text box is cleared first so that a failed LoadFile leaves it empty
                    // rather than showing the previous file's NC text.
                    rtbSIMULATIONNCData.Clear();
                    rtbSIMULATIONNCData.LoadFile(_pfad, RichTextBoxStreamType.PlainText);
                }
            }
            catch (System.Exception ex)
            {
                if (A.Develop)

                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
