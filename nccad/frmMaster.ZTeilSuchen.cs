/*
 * Handles picking drawing elements under the mouse, cancelling a running CAD/CAM function, setting
 * the OpenGL view pan, creating a new milling work plane, building the window title and opening
 * the tool geometry dialog. ZTeilSuchen keeps its position in the field DurchsuchteZTeile between
 * calls, so repeated picks at the same spot step through overlapping elements. The new-plane
 * handler sets the operating mode before it calls VerschiebungSetzen, and VerschiebungSetzen picks
 * its view extents from that mode. All methods work on the active file through DAT.A indexed by
 * DAT.A.FileNr.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using System.IO;
using MISC;
using Sprache_nccad;
using OpenGLSharp.SceneGraph;
using OpenGLSharp;

namespace nccad
{
    partial class frmMaster
    {
        /// <summary>
        /// Returns the index of the next element that lies on the active plane, is visible, sits in
        /// an unlocked group and is within FangDistanz of the mouse. It returns 0 when none
        /// qualifies. The search starts just after the previous hit stored in DurchsuchteZTeile,
        /// and each accepted hit stores its index there. With elements 3 and 7 both under the
        /// cursor and the last hit at 3, the next call returns 7 and the call after that wraps
        /// round to 3. With SymbolSuchen true, only elements flagged IstSymbol are accepted.
        /// </summary>
        private int ZTeilSuchen(bool SymbolSuchen)
        {
            // Holds the outcome of the most recent hit test only, and the wrap-around pass reads
            // it to decide whether to run.
            bool call_sucheZeichnungsteil = false;
            int sucheZeichnungsteilSelection_Temp = 0;
            int ZTeil_Count = 0;

            // Element indices run from 1 to CAD_Daten_Count inclusive, so the loop bound uses <=
            // and index 0 is never tested.
            ZTeil_Count = DurchsuchteZTeile + 1;
            while (ZTeil_Count <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
            {
                try
                {
                    // The plane, visibility and lock checks come before the hit test, so elements
                    // that fail them never reach SucheZeichnungsteil.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil_Count].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                    {
                        // The lock flag is looked up in CAD_Groups by the element's
                        // Technologie.Group and the active plane, so a group can be locked on one
                        // plane and free on another.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil_Count].Visible && DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil_Count].Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt == false)
                        {
                            // After a true result the code takes the accepted element from
                            // Marked_Objects[0], not from ZTeil_Count.
                            call_sucheZeichnungsteil = SucheZeichnungsteil(ZTeil_Count, FangDistanz, MouseData.Pos_X, MouseData.Pos_Y);
                            if ((call_sucheZeichnungsteil == true) && (SymbolSuchen == false))
                            {
                                // While one of these four tools is active, a hit counts only when
                                // the marked element's Typ is 4 or 5. Any other hit is skipped and
                                // the scan goes on.
                                if ((btnCADBemassungRadius.Checked == true) || (btnCADTangente.Checked == true) || (btnCADTangente_Aussen.Checked == true) || (btnCADTangente_Innen.Checked == true)) // Geometrie suchen nur Kreis oder Gerade
                                {
                                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 5 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 4))
                                    {
                                        sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                        DurchsuchteZTeile = ZTeil_Count;
                                        break;
                                    }
                                    else
                                        sucheZeichnungsteilSelection_Temp = 0;
                                }
                                else if (btnD3DPolygon.Checked == true)
                                {
                                    // While the polygon tool is active, only a hit with Typ 6 is
                                    // accepted. Other hits are skipped.
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 6)
                                    {
                                        sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                        DurchsuchteZTeile = ZTeil_Count;
                                        break;
                                    }
                                    else
                                        sucheZeichnungsteilSelection_Temp = 0;
                                }
                                else
                                {
                                    // With no filtering tool active, the first hit is accepted as
                                    // it is.
                                    sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                    DurchsuchteZTeile = ZTeil_Count;
                                    break;
                                }
                            }
                            else if ((call_sucheZeichnungsteil == true) && (SymbolSuchen == true))
                            {
                                // In symbol mode a hit on a non-symbol element sets
                                // Marked_Objects[0] to -1 and the scan continues with the next
                                // index.
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].IstSymbol == false)
                                {
                                    DAT.A.Marked_Objects[0] = -1;
                                    sucheZeichnungsteilSelection_Temp = 0;
                                }
                                else
                                {
                                    sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                    DurchsuchteZTeile = ZTeil_Count;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch { }
                // This line is also reached after the empty catch swallows an exception for one
                // element, so a failing element is skipped rather than ending the search.
                ZTeil_Count = ZTeil_Count + 1;
            }

            // The second pass wraps around from element 1 up to the last hit, e.g. with 10
            // elements and a previous hit at 7, a miss over 8..10 goes on to test 1..7. It runs
            // only if the last test of the first pass found nothing, and unlike the first pass it
            // has no exception guard.
            if (call_sucheZeichnungsteil == false)
            {
                // The wrap-around includes the previous hit itself, so a lone element under the
                // cursor is found again on every call.
                ZTeil_Count = 1;
                while (ZTeil_Count <= DurchsuchteZTeile)
                {
                    // This one condition joins the plane, visibility and lock checks that the
                    // first pass nests.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil_Count].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil_Count].Visible && DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil_Count].Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt == false)
                    {
                        call_sucheZeichnungsteil = SucheZeichnungsteil(ZTeil_Count, FangDistanz, MouseData.Pos_X, MouseData.Pos_Y);
                        if ((call_sucheZeichnungsteil == true) && (SymbolSuchen == false))
                        {
                            if ((btnCADBemassungRadius.Checked == true) || (btnCADTangente.Checked == true) || (btnCADTangente_Aussen.Checked == true) || (btnCADTangente_Innen.Checked == true)) // Geometrie suchen nur Kreis oder Gerade
                            {
                                if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 5 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 4))
                                {
                                    sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                    DurchsuchteZTeile = ZTeil_Count;
                                    break;
                                }
                                else
                                    sucheZeichnungsteilSelection_Temp = 0;
                            }
                            else if (btnD3DPolygon.Checked == true)
                            {
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 6)
                                {
                                    sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                    DurchsuchteZTeile = ZTeil_Count;
                                    break;
                                }
                                else
                                    sucheZeichnungsteilSelection_Temp = 0;
                            }
                            else
                            {
                                sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                DurchsuchteZTeile = ZTeil_Count;
                                break;
                            }
                        }
                        else if ((call_sucheZeichnungsteil == true) && (SymbolSuchen == true))
                        {
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].IstSymbol == false)
                            {
                                DAT.A.Marked_Objects[0] = -1;
                                sucheZeichnungsteilSelection_Temp = 0;
                            }
                            else
                            {
                                sucheZeichnungsteilSelection_Temp = DAT.A.Marked_Objects[0];
                                DurchsuchteZTeile = ZTeil_Count;
                                break;
                            }
                        }
                    }
                    ZTeil_Count = ZTeil_Count + 1;
                }
            }
            // 0 means no hit, since valid element indices start at 1. After a rejected symbol-mode
            // hit, Marked_Objects[0] is left at -1.
            return sucheZeichnungsteilSelection_Temp;
        }

        /// <summary>
        /// Leaves the current CAD/CAM function. It clears the working data, the marking and
        /// construction state and the group and plane settings. Then it either resets the active
        /// tool or restores the dialogs that were visible before. With fensterschliessen true the
        /// visibility is not captured, so both dialog flags stay false.
        /// </summary>
        public void CADCAMAbbrechen(bool fensterschliessen)
        {
            bool DialogZeichnungsteil_SichtbarTemp = false;
            bool DialogTechnologie_SichtbarTemp = false;
            int Zeichnungsteil_geladen_f_Bearbeitung_Temp = 0;

            // The later Typ == 52 check reads this copy, so it sees the element index as it was on
            // entry even if the calls in between change the field.
            Zeichnungsteil_geladen_f_Bearbeitung_Temp = Zeichnungsteil_geladen_f_Bearbeitung;

            // The first matching condition picks which dialog's visibility to keep. Each
            // element-type check first needs a loaded element index above 0.
            if (fensterschliessen == false)
            {
                if (btnCADGravurtextmaxez.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravur_max_ez_Sichtbar;
                else if (btnCADGravurtextmaxmz.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravur_max_mz_Sichtbar;
                else if (btnCADGravurtextmaxez.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 30))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravur_max_ez_Sichtbar;
                else if (btnCADGravurtextmaxmz.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 33))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravur_max_mz_Sichtbar;
                else if (btnCADGravurtext.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravur_Sichtbar;
                else if (btnCADGravurtextBogen.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravurBogen_Sichtbar;
                else if (btnCADGravurtextBogenMaxEz.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 11))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogGravurBogenMaxEz_Sichtbar;
                else if (btnCAD_NCpunkt.Checked == true || (Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 200))
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogNcPunkt_Sichtbar;
                else
                    DialogZeichnungsteil_SichtbarTemp = Fensterstatus.DialogZeichnungsteil_Sichtbar;

                DialogTechnologie_SichtbarTemp = Fensterstatus.DialogTechnologie_Sichtbar;
            }

            // Hides both dialogs before the working data are reset.
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

            Dirtflag_CAD = false;
            CAD_Eingabefelder_leeren();
            CADArbeitswerteDelete();
            // Slot 0 of the element array is the working element. Replacing it drops any
            // unfinished input, and its two engraving text fields are then set to empty strings.
            DAT.A.CAD_Daten[DAT.A.FileNr][0] = new Strukturen.CAD_DATEN();
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Text = "";
            
            // Clears indices 0 through ObjektNrTemp of the temporary element buffer. For example,
            // ObjektNrTemp 4 clears five entries.
            Array.Clear(CAD_Daten_Temp, 0, ObjektNrTemp+1);
            Marked_Objects_Count = 0;
            TempKonstruktionsPunkteNr = 0;

            ZTeilGruppeEbene_Zuruecksetzen();

            // Puts the two reference-point radio buttons back onto the help picture. When the
            // dialog name, compared in upper case, starts with the arc-engraving text, dialog
            // image 52 is shown.
            DialogZeichnungsteil.rbtnBezugspunkt1.Parent = DialogZeichnungsteil.picHilfe;
            DialogZeichnungsteil.rbtnBezugspunkt2.Parent = DialogZeichnungsteil.picHilfe;
            string sDialogNameText = DialogZeichnungsteil.txtZeichnungsteilName.Text.ToUpper();
            if (sDialogNameText.StartsWith("GRAVURTEXT AM BOGEN"))
                DialogZeichnungsteil.picHilfe.Image = ResNccad.Allgemein.GetImageDialogbilder(52);

            // Cancelling the reference-point tool unchecks it, restores Gruppe_aktiv from
            // LastGruppe_aktiv and switches back to editing.
            if (btnCADBezugspunkt.Checked == true)
            {
                btnCADBezugspunkt.Checked = false;
                Gruppe_aktiv = LastGruppe_aktiv;
                EditierenSetzen();
            }

            // For these tools the function is fully reset instead of restoring dialogs. The
            // scaling tool belongs to this group only when DevFlagSkalierenAnders is set.
            if (btnCADKnotenwerkzeug.Checked == true || btnCADVerschieben.Checked == true || btnCADKopieren.Checked == true
                    || btnSpiegelnHoriz.Checked == true || btnSpiegelnHorizKopie.Checked == true || btnSpiegelnVerti.Checked == true
                    || btnSpiegelnVertiKopie.Checked == true || btnKreisfoermigAnordnen.Checked == true || btnCADRotieren.Checked == true
                    || btnCADZahnradAussenverzahnt.Checked == true || btnCADZahnradInnenverzahnt.Checked == true || btnCADZahnstange.Checked == true
                    || btnCADTangente.Checked == true || btnCADTangente_Aussen.Checked == true || btnCADTangente_Innen.Checked == true || btnD3DPolygon.Checked == true
                    || (DAT.A.DevFlagSkalierenAnders == true && btnCADSkalieren.Checked == true))
            {
                if (btnCADZahnradAussenverzahnt.Checked == true || btnCADZahnradInnenverzahnt.Checked == true || btnCADZahnstange.Checked == true)
                {
                    // Cancelling a gear or rack tool lowers the file's SymbolId by one.
                    DAT.A.File_Data[DAT.A.FileNr].SymbolId -= 1;
                }
               
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                CAD_Eingabefelder_leeren();
                EditierenSetzen();
                Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

                // btnD3DPolygon is checked again after the resets, and the polygon status texts
                // are shown only if it is still checked.
                if (btnD3DPolygon.Checked == true)
                {
                    labStatus0.Text = TexteNccad.GetText(5407); // Polygon kann nur mit Rechter Maustaste abgeschlossen werden.
                    labStatus1.Text = TexteNccad.GetText(10372); // Wechseln zur Technologietabelle mit STRG+Rechte Maustaste      
                }

            }
            else
            {
                if (fensterschliessen == false)
                {
                    // Reads the element saved on entry. A Typ of 52 keeps both dialogs hidden, and
                    // any other type restores the visibility captured above.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung_Temp].Typ == 52)
                        Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                    else
                        Bedienpanel_CAD_CAM_Tree_anpassen(DialogZeichnungsteil_SichtbarTemp, DialogTechnologie_SichtbarTemp, true);
                }
                else
                {
                    // When the window is closing, the function, marking and editing state are
                    // reset instead of restoring dialogs.
                    CADFunktionenZuruecksetzen();
                    SelektierteObjekte_zuruecksetzen();
                    EditierenSetzen();
                }
            }
            // If the ellipse tool is still checked after the resets, a fresh ellipse input is
            // prepared. It is named with the next number after Zeichnungsteile_Count.Ellipse, so 3
            // existing ellipses give the suffix 4.
            if (btnCADEllipse.Checked == true)
            {
                CADArbeitswerteDelete();
                ObjektIOausblenden();
                DialogZeichnungsteil.Eingabehilfe_Ellipse();
                this.ObjektdatenFelderAnzeigen_zusammen(18); // Ellipse
                this.GruppePruefen_Anlegen();
                int lastEllipse = Zeichnungsteile_Count.Ellipse + 1;
                DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1313) + " " + lastEllipse; // ELLIPSE                
                DialogfeldTechnologie_NameAendern();
            }
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Computes the pan offsets OPGL_Verschieben_X and OPGL_Verschieben_Y from the extents
        /// chosen for the current mode or zoom window. The view's mapped lower-left corner is
        /// shifted by the minimum extents, and the panel is then redrawn.
        /// </summary>
        public void VerschiebungSetzen()
        {
            float Panel_X_min_EXT = 0;
            float Panel_X_max_EXT = 0;
            float Panel_Y_min_EXT = 0;
            float Panel_Y_max_EXT = 0;
            // A pending zoom window is used only once. Its stored extents replace the mode-based
            // ones, and the flag is cleared for the next call.
            if (!OPGL_ZOOMFenster_setzen)
            {
                // Modes 2, 8 and 3: X runs from minus the workpiece length less 20 up to +20, and
                // Y runs from -Da to +Da.
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3))
                {
                    Panel_X_min_EXT = -(float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length - 20;
                    Panel_X_max_EXT = +20;
                    Panel_Y_min_EXT = -(float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da;
                    Panel_Y_max_EXT = +(float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da;
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 10)
                       || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
                {
                    // These modes use the workpiece bounds widened by 2 on each side.
                    Panel_X_min_EXT = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min - 2;
                    Panel_X_max_EXT = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max + 2;
                    Panel_Y_min_EXT = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min - 2;
                    Panel_Y_max_EXT = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + 2;
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                {
                    // Modes 5, 4 and 15 use the paper size, starting at -2 and widened by 2 at the
                    // far edge.
                    Panel_X_min_EXT = -2;
                    Panel_X_max_EXT = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Breite + 2;
                    Panel_Y_min_EXT = -2;
                    Panel_Y_max_EXT = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Hoehe + 2;
                }
                else
                {
                    // Any other mode falls back to a fixed range from -20 to 300 on both axes.
                    Panel_X_min_EXT = -20;
                    Panel_X_max_EXT = 300;
                    Panel_Y_min_EXT = -20;
                    Panel_Y_max_EXT = 300;
                }
            }
            else
            {
                OPGL_ZOOMFenster_setzen = false;
                Panel_X_min_EXT = OPGL_Panel_X_min_EXT;
                Panel_X_max_EXT = OPGL_Panel_X_max_EXT;
                Panel_Y_min_EXT = OPGL_Panel_Y_min_EXT;
                Panel_Y_max_EXT = OPGL_Panel_Y_max_EXT;
            }

            Strukturen.PUNKT A = new Strukturen.PUNKT();
            double[] obj_xTemp = new double[1];
            double[] obj_yTemp = new double[1];
            double[] obj_ZTemp = new double[1];

            // The panel's context is made current so that the matrices and viewport read next
            // belong to this panel.
            OpenGLPanel.OpenGL.MakeCurrent();

            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];

            OpenGL.glGetDoublev(OpenGL.GL_MODELVIEW_MATRIX, modelview);
            OpenGL.glGetDoublev(OpenGL.GL_PROJECTION_MATRIX, projection);
            OpenGL.glGetIntegerv((uint)OpenGL.GL_VIEWPORT, viewport);

            // Unprojects the viewport origin corner, at window coordinates viewport[0] and
            // viewport[1] and depth 0.5, into object space.
            OpenGL.gluUnProject(viewport[0], viewport[1], 0.5, modelview, projection, viewport, obj_xTemp, obj_yTemp, obj_ZTemp);

            // Worked example: in paper mode Panel_X_min_EXT is -2. If the unprojected X is -30,
            // A.X = 30 + (-2) = 28, and OPGL_Verschieben_X becomes -28.
            A.X = System.Math.Abs(obj_xTemp[0]) + Panel_X_min_EXT;
            A.Y = System.Math.Abs(obj_yTemp[0]) + Panel_Y_min_EXT;

            OPGL_Verschieben_X = (float)-A.X;
            OPGL_Verschieben_Y = (float)-A.Y;

            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Creates a new milling work plane. The handler continues only when Fraesen_Neu returns
        /// true and returns at once otherwise.
        /// </summary>
        private void btnSTARTNeuNEbeneFraesen_Click(object sender, EventArgs e)
        {
            bool BlankFehlt = Fraesen_Neu(true, true);
            if (!BlankFehlt) return;

            DialogTechnologie.InitBAE();

            // Runs only when at least one file exists, since FileNr is used below to pick the tab.
            if (DAT.A.FileNrCount > 0)
            {
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 1; // für speichern notwendig!
                // Adds a tab for the new file. Tab indices start at 0, so FileNr 2 selects tab 1,
                // and the shared OpenGL panel is moved into that tab to fill it.
                tabctrlFiles.TabPages.Add(TexteNccad.GetText("WH418")); // Arbeitsebene
                tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                OpenGLPanel.Dock = DockStyle.Fill;

                // Technologiedaten der Arbeitsebene ermöglichen
                DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();

                // Marks the file as new, flags it for saving and flags it as a work plane.
                DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                DAT.A.File_Data[DAT.A.FileNr].NEbene = true;
                btnSIMULATION_OPGL.Visible = false;
                KeineFunktionAktiv_Einstellen();
                // Called after Betriebsmode is set to 1, so VerschiebungSetzen takes its extents
                // from the workpiece bounds branch.
                VerschiebungSetzen();
            }
        }

        /// <summary>
        /// Builds the window title from the active machine file name, the lower-cased product name
        /// and the level string. When DateiName is true, the file path and the info tag are added.
        /// The result is stored in DAT.A.Anwendungsname and set as the form text.
        /// </summary>
        private void InfoDateiAnzeigen(bool DateiName)
        {
            string DInfo = "";
            string WZInfo = "";
            if (DAT.A.File_Data[DAT.A.FileNr].WithToolChange)
            {
                DInfo = " [" + TexteNccad.GetText(4101) + "] - "; // Mehrere Bearbeitungen mit mehreren Werkzeugen.
            }
            // If both flags are set, this tag replaces the tool-change tag, since DInfo is
            // assigned and not appended to.
            if (DAT.A.File_Data[DAT.A.FileNr].WithToolCorrectionMemory)
            {
                DInfo = " [" + TexteNccad.GetText("WH412") + "] - "; //Werkzeugkorrektur im Speicher
            }
            if (DAT.A.IsDrehBank)
            {
                // The lathe title appends "turn" to the product name and has no version string,
                // giving "machine - productturn - level".
                WZInfo = System.IO.Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]) + " - "
                        + Application.ProductName.ToLower() + "turn - " + DAT.A.LeistungsstufeString;
                if (DateiName)
                    DAT.A.Anwendungsname = WZInfo + " - " + DAT.A.File_Data[DAT.A.FileNr].PathFileName + DInfo;
                else
                    DAT.A.Anwendungsname = WZInfo;
            }
            else
            {
                // The milling title separates product and level with a space and adds the version
                // string at the end.
                WZInfo = System.IO.Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]) + " - "
                        + Application.ProductName.ToLower() + " " + DAT.A.LeistungsstufeString + " - " + DAT.A.AnwendungsversionString;
                if (DateiName) { DAT.A.Anwendungsname = WZInfo + " - " + DAT.A.File_Data[DAT.A.FileNr].PathFileName + DInfo; }
                else { DAT.A.Anwendungsname = WZInfo; }
            }
            this.Text = DAT.A.Anwendungsname;
        }

        /// <summary>
        /// Opens the tool geometry dialog modally. A lathe edits DAT.A.myLatheToolTemp and any
        /// other machine edits DAT.A.myMillToolTemp, after the same tool is handed to Geometrie.
        /// </summary>
        private void mnuParameterCAMWerkzeugbeschreibung_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();

            // SpeichernUebernehmen is cleared before either dialog opens.
            Geometrie.SpeichernUebernehmen = false;
            if (DAT.A.IsDrehBank)
            {
                Geometrie.SetTempTurningTool(DAT.A.myLatheToolTemp);
                frmLatheGeo frmgeo = new frmLatheGeo(DAT.A.myLatheToolTemp);
                frmgeo.ShowDialog();
            }
            else
            {
                Geometrie.SetTempMillingTool(DAT.A.myMillToolTemp);
                Geometrie.SetTempBearbeitung(DAT.A.myMillToolTemp);

                frmMillGeoMoWo frmgeo = new frmMillGeoMoWo(DAT.A.myMillToolTemp);
                // A button whose DialogResult is None does not close a modal form when clicked, so
                // the save button by itself does not end ShowDialog.
                frmgeo.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.None;
                frmgeo.ShowDialog();
            }
        }
    }
}
