/*
 * Deletes the most recently added drawing part, or every part of the symbol it belongs to, and
 * renders the workpiece in the 3D view. Index 0 of the current file's CAD_Daten holds the part
 * currently being drawn or edited; stored parts sit at 1..CAD_Daten_Count. Deleting saves an undo
 * state and clears the slots, then refreshes the tree, the view and the control panel. Rendering
 * either subtracts the part in slot 0 from the blank through CSG_SUB or draws only the blank as a
 * coloured box. The file also holds the start-page hover handlers that show a preview picture and
 * text.
 */
using System;
using System.Windows.Forms;
using OpenGLSharp.SceneGraph;
using STRUDAT;
using STRUDAT.Strukturen;
using Sprache_nccad;
using CmodSTL;
using DAT;
using System.Drawing.Printing;
using DRATAVAN;
using OpenGLSharp;
using System.Drawing;
using MISC;


namespace nccad
{
    public partial class frmMaster : Form
    {
#region "CAD_DELETE"

        /// <summary>
        /// Order matters here: the dialog visibility flags are read before
        /// Abfrage_Bearbeitung_sichern and the first Bedienpanel_CAD_CAM_Tree_anpassen call,
        /// because those steps can clear them. The panel is then rebuilt from the saved values at
        /// the end. The last part is the entry at index CAD_Daten_Count. A plain part is cleared
        /// and the count drops by one. A symbol, or a part that belongs to one, has all of its
        /// parts deleted through the marked-object list.
        /// </summary>
        private void DeleteLast()
        {
            bool NeuesObjektErzeugen = false;
            bool erneuten_Start = false;
            // Captured now so that the last call can restore the technology dialog as it was
            // before the panel was hidden.
            bool Diese_Dialog_Sichtbar_war = Fensterstatus.DialogTechnologie_Sichtbar;

            // Picks the dialog to reopen after the delete, either from the active tool button or
            // from the type code of the part loaded for editing. Type codes 30 and 33 reuse the
            // same visibility flags as 7 and 8. When nothing matches, the general drawing-part
            // dialog is used.
            if (btnCADGravurtextmaxez.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7))
            {//Prüfung auf Fenster welches vorher sichtbar war. Rücknahme vom Button löscht Flag!
                erneuten_Start = Fensterstatus.DialogGravur_max_ez_Sichtbar;
            }
            else if (btnCADGravurtextmaxmz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8))
            {
                erneuten_Start = Fensterstatus.DialogGravur_max_mz_Sichtbar;
            }
            else if (btnCADGravurtext.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9))
            {
                erneuten_Start = Fensterstatus.DialogGravur_Sichtbar;
            }
            else if (btnCADGravurtextBogen.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10))
            {
                erneuten_Start = Fensterstatus.DialogGravurBogen_Sichtbar;
            }
            else if (btnCADGravurtextBogenMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 11))
            {
                erneuten_Start = Fensterstatus.DialogGravurBogenMaxEz_Sichtbar;
            }
            else if (btnCadBeschriftugMaxEz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 30))
            {
                erneuten_Start = Fensterstatus.DialogGravur_max_ez_Sichtbar;
            }
            else if (btnCADBeschriftungMaxMz.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 33))
            {
                erneuten_Start = Fensterstatus.DialogGravur_max_mz_Sichtbar;
            }
            else if (btnCAD_NCpunkt.Checked || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 200))
            {
                erneuten_Start = Fensterstatus.DialogNcPunkt_Sichtbar;
            }

            else
            {
                erneuten_Start = Fensterstatus.DialogZeichnungsteil_Sichtbar;
            }

            // Hides the panel while the data changes; the restore call after the branch uses
            // erneuten_Start to decide whether the dialog comes back.
            Abfrage_Bearbeitung_sichern();
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
            {
                // Undo_Save runs before anything is removed, so the undo state holds the deleted
                // part. Undo is enabled only when the call reports that a new undo object was
                // made.
                NeuesObjektErzeugen = Undo_Save();
                if (NeuesObjektErzeugen) btnUndo.Enabled = true;
                // A type-31 entry or one flagged IstSymbol belongs to a symbol and goes to the
                // else branch, so no single part of a symbol is ever deleted on its own.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ != 31 && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].IstSymbol == false)
                {
                    CAD_Objekt_loeschen(DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count);
                    DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count--;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 31 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].IstSymbol == true)
                {
                    // Finds the symbol's anchor index. For a type-31 entry it is taken from
                    // SymbolArray[0]; for an IstSymbol entry it is the last index itself. Example:
                    // with Count = 5 and SymbolArray[0] = 3, GetZTeileVomSymbol is called with 3
                    // and 5.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ == 31)
                    {
                        DAT.A.Marked_Objects[1] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.SymbolArray[0];
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].IstSymbol == true)
                    {
                        DAT.A.Marked_Objects[1] = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                    }

                    Symbol.GetZTeileVomSymbol(DAT.A.Marked_Objects[1], DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count, DAT.A.CAD_Daten[DAT.A.FileNr], ref Marked_ObjectsSymbol);

                    // Marked_ObjectsSymbol is used from index 1, so its element count is Length -
                    // 1. With a length of 4, three indices (1..3) are copied into Marked_Objects.
                    Marked_Objects_Count = Marked_ObjectsSymbol.Length - 1;

                    for (int i = 1; i <= Marked_ObjectsSymbol.Length - 1; i++)
                    {
                        DAT.A.Marked_Objects[i] = Marked_ObjectsSymbol[i];
                    }

                    for (int i = 1; i <= Marked_Objects_Count; i++)
                    {
                        // Skips index 0, which is the working slot, and any index above the
                        // current count, so only stored parts are passed to Objekt_loeschen. This
                        // branch does not change CAD_Daten_Count itself.
                        if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                        {
                            Objekt_loeschen(DAT.A.Marked_Objects[i]);
                        }
                    }
                }

                // Runs after either branch. The CAM and save flags are set so the change is
                // noticed by CAM and when saving.
                CAD_Objekte_array_loeschen();
                CADArbeitswerteDelete();
                Flag_CAM_Changed = true;
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                Flag_CAD_Changed = true;
                myTreeFunk.CADTreeFill(1);
                OpenGLPanel.Refresh();

            }
            else
            {
                // Shown when the file has no stored parts; nothing is deleted and no undo state is
                // saved.
                MessageBox.Show(TexteNccad.GetText("WH266"));
            }
            Bedienpanel_CAD_CAM_Tree_anpassen(erneuten_Start, Diese_Dialog_Sichtbar_war, true);
            CADAusspannpositionSetzen();
        }

        /// <summary>
        /// Clears one stored part and undoes the side effects that some type codes carry. Slot 0 is
        /// reset as well, so no working copy of the part is left behind. The tree refill and redraw
        /// here run again in DeleteLast, so a caller that deletes a single part still gets an
        /// updated view.
        /// </summary>
        private void CAD_Objekt_loeschen(int Objektnummer)
        {
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 25)
            {
                // Clears bit 0 of the active plane's AusBezRefFlag and keeps every other bit, then
                // enables the button so the position can be set again.
                DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].AusBezRefFlag &= ~1;
                btnCADAusspannposition.Enabled = true;
            }

            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 48)
            {
                // Keeps the bitmap counter in step when a type-48 part is removed.
                DAT.A.BitmapNrCount--;
            }
            DAT.A.CAD_Daten[DAT.A.FileNr][0] = new STRUDAT.Strukturen.CAD_DATEN();
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer] = new STRUDAT.Strukturen.CAD_DATEN();
            myTreeFunk.CADTreeFill(1);
            OpenGLPanel.Refresh();
        }
#endregion CAD_DELETE

#region mnu_Ansicht_irgendwas
        /// <summary>
        /// These view-menu handlers only trigger a redraw of the OpenGL panel.
        /// </summary>
        private void mnuAnsichtWerkzeug_Click(object sender, EventArgs e)
        {
            OpenGLPanel.Refresh();
        }

        private void mnuAnsichtDrehfutter_Click(object sender, EventArgs e)
        {
            OpenGLPanel.Refresh();
        }

        private void mnuAnsichtWerkzeughalter_Click(object sender, EventArgs e)
        {
            OpenGLPanel.Refresh();
        }
#endregion mnu_Ansicht_irgendwas

#region "ANWENDERBEISPIELE"

        /// <summary>
        /// Each start-page hover handler shows a numbered application picture and its text. If
        /// loading fails, the exception is caught and an error message is shown instead. The
        /// matching MouseLeave handler hides both controls again.
        /// </summary>
        private void btnSTARTNeuFraesen_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(1);
                rtbInfo.Text = TexteNccad.GetText("WH107");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void btnSTARTNeuFraesen_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void btnSTARTNeuDrehen_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(6);
                rtbInfo.Text = TexteNccad.GetText("WH112");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void btnSTARTNeuDrehen_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void labSTARTNeuNC_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(2);
                rtbInfo.Text = TexteNccad.GetText("WH113");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void labSTARTNeuNC_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void btnSTARTNeuZeichnung_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(3);
                rtbInfo.Text = TexteNccad.GetText("WH114");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void btnSTARTNeuZeichnung_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void btnSTARTOeffnenFraesen_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(4);
                rtbInfo.Text = TexteNccad.GetText("WH115");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void btnSTARTOeffnenFraesen_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void btnSTARTOeffnenDrehen_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(8);
                rtbInfo.Text = TexteNccad.GetText("WH116");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }

        }

        private void btnSTARTOeffnenDrehen_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void labSTARTOeffnenNC_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(5);
                rtbInfo.Text = TexteNccad.GetText("WH111");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void labSTARTOeffnenNC_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void btnSTART_STL_MouseHover(object sender, EventArgs e)
        {
            try
            {
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(7);
                rtbInfo.Text = TexteNccad.GetText("WH117");
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH108"), TexteNccad.GetText(4261));
            }
        }

        private void btnSTART_STL_MouseLeave(object sender, EventArgs e)
        {
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }

        private void btnCADSchnittBearbeiten_Click(object sender, EventArgs e)
        {

        }

#endregion ANWENDERBEISPIELE

        /// <summary>
        /// Draws the raw workpiece as a solid box in the material colour, with no cut. The min
        /// corner is shifted by +0.02 on each axis and each size is reduced by 0.02. Example: X
        /// from 0 to 100 gives origin 0.02 and length 99.98, so the box ends exactly at X_max; only
        /// the min side is inset.
        /// </summary>
        public void CSG_Werkstueck_rendern()
        {
            PUNKT Punkt = new PUNKT();

            Punkt.X = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min + .02f;
            Punkt.Y = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min + .02f;
            Punkt.Z = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min + .02f;

            float Length = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min - .02f;
            float Breite = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min - .02f;
            float Hoehe = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min - .02f;
            bool AnsichtVorne = true;
            bool AnsichtRechts = true;

            float r = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R;
            float g = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G;
            float b = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B;
            // Both flags are false, so the box is drawn as a normal solid rather than with the
            // options these flags select.
            Boolean wfrm = false, mode = false;
            Basics.OPGL_Cube_zeichnen(Punkt, Length, Breite,
            Hoehe, AnsichtVorne, AnsichtRechts,
        r, g, b, 1, wfrm, mode);
        }

        /// <summary>
        /// Sets counter-clockwise front faces (2305 = GL_CCW) and turns on depth testing (2929) and
        /// face culling (2884). The scene is then rendered, and the end of the method resets these
        /// states.
        /// </summary>
        public void CSG_Scene_rendern()
        {
            OpenGL.glFrontFace(2305u);
            OpenGL.glEnable(2929u);
            OpenGL.glEnable(2884u);

            // Only active with the developer-test button checked. It draws two CSG_SUB
            // combinations at fixed offsets, and each translation is undone right after it, so the
            // model matrix is left unchanged for the rest of the scene.
            if (btnEntwicklerTests.Checked)
            {
                // 1280 is the depth bit (256) plus the stencil bit (1024). Clearing those buffers
                // gives each CSG_SUB call fresh buffers, while the colour buffer is kept.
                OpenGLSharp.SceneGraph.OpenGL.glClear(1280u);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(10, 150, 40);
                CSG_SUB(1, 2);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-10, -150, -40);
            }
            if (btnEntwicklerTests.Checked)

            {
                OpenGLSharp.SceneGraph.OpenGL.glClear(1280u);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(60, 150, 40);
                CSG_SUB(2, 1);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-60, -150, -40);
            }




            // DefinitionLow true means only the plain blank is drawn. A part loaded for editing (>
            // 0) always gives false. When nothing is loaded and LastObjektnummer is 0, the result
            // is false only while one of the listed drawing tools is active. The node tool counts
            // only once a marking is ready, and the NC-point tool only with DevFlagNcPunkt set.
            // Every other case, such as a negative index or a nonzero LastObjektnummer, gives
            // true.
            Boolean DefinitionLow;
            if (Zeichnungsteil_geladen_f_Bearbeitung <= 0)
                if (Zeichnungsteil_geladen_f_Bearbeitung == 0 && LastObjektnummer == 0)
                    if (!(btnCADRechteck2P.Checked || btnCADKreis.Checked ||
                         btnCADBogen.Checked || btnCADGerade.Checked ||
                         btnCADPolygon.Checked || btnCADPunkt.Checked ||
                         btnCADPunkteListe.Checked || (btnCADKnotenwerkzeug.Checked && CADValTemp.MarkiertReady)) &&
                         !(btnCAD_NCpunkt.Checked && DAT.A.DevFlagNcPunkt))
                        DefinitionLow = true;
                    else
                        DefinitionLow = false;
                else
                    DefinitionLow = true;
            else
                DefinitionLow = false;

            if (DefinitionLow == false)
            {
                // A zero tool diameter in slot 0 means no cut can be simulated, so only the blank
                // is drawn.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Werkzeugdurchmesser != 0)
                {
                    CSG_NR = 0;
                    // Chooses the CSG_SUB variant from slot 0's type code. The branch needs a
                    // positive depth and a visible part, except for type 200, where only
                    // visibility is checked. Types 4 and 3 also need BearbeitungsTyp 2. Types 12
                    // and 200 use the same variant, 21.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 4 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp == 2)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 17);
                        // Clears depth and stencil again after the subtraction, so whatever
                        // CSG_SUB left in those buffers does not affect later drawing.
                        OpenGL.glClear(1280u);
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 3 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.BearbeitungsTyp == 2)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 18);
                        OpenGL.glClear(1280u);
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 2 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 20);
                        OpenGL.glClear(1280u);
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 5 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 19);
                        OpenGL.glClear(1280u);
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 12 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 21);
                        OpenGL.glClear(1280u);
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 6 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 22);
                        OpenGL.glClear(1280u);
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 200 && DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible == true)
                    {

                        OpenGL.glClear(1280u);
                        CSG_SUB(0, 21);
                        OpenGL.glClear(1280u);
                    }
                    else CSG_Werkstueck_rendern();
                }
                else
                {
                    CSG_Werkstueck_rendern();
                }
            }
            else
            {
                CSG_Werkstueck_rendern();
            }

            // Leaves culling off, front faces counter-clockwise and depth testing off for the code
            // that draws after this scene.
            OpenGL.glDisable(2884u);
            OpenGL.glFrontFace(2304u);
            OpenGL.glEnable(2929u);

            OpenGL.glFrontFace(2305u);
            OpenGL.glDisable(2929u);
        }
    }
}
