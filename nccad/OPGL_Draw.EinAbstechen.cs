/*
 * Draws a machining rectangle, stored as four corner points with a depth, and a plot window
 * outline into the current OpenGL scene. The parting draw reads corners, depth, group and layer
 * either from the current file's CAD data or from the form's temporary array. It picks which three
 * of the four edges to draw from whether P1 lies above P2 in Y and from the 2D view button. Each
 * segment is colored through OPGL_Objektcolor_Set before it goes to the line helpers. For stored
 * objects it then appends the four corners to the current file's snap point list, advancing the
 * shared FangPunkteNr counter; the plot window draw reads only stored data and outputs one closed
 * loop.
 */
using DAT;
using INTERPRETER;
using STRUDAT;

namespace nccad
{
    public partial class OPGL_Draw
    {

        /// <summary>
        /// All geometry and attributes come from one source chosen by TempFlag: false reads
        /// DAT.A.CAD_Daten for the file at DAT.A.FileNr, and true reads frmMaster.CAD_Daten_Temp,
        /// so Objektnummer must index that array. Alpha is passed unchanged to every color call.
        /// Only the non-temp path with Objektnummer above zero registers snap points.
        /// </summary>
        private void OPGL_EinAbstechenDraw(int Objektnummer, float Alpha, bool TempFlag)
        {
            float Tiefe;

            int Gruppe;

            int EbeneNr;

            // These defaults are replaced by the corner values read below before any use.
            STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();

            STRUDAT.Strukturen.PUNKT P2 = new STRUDAT.Strukturen.PUNKT();

            STRUDAT.Strukturen.PUNKT P3 = new STRUDAT.Strukturen.PUNKT();

            STRUDAT.Strukturen.PUNKT P4 = new STRUDAT.Strukturen.PUNKT();

            // Tiefe holen
            if ((TempFlag == false))
            {
                Tiefe = ((float)(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe));
            }
            else
            {
                Tiefe = ((float)(frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe));
            }

            // The corner reads repeat the TempFlag choice made for Tiefe, so depth, corners, group
            // and layer always come from the same record.
            if ((TempFlag == false))
            {
                P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                P3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                P4 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                Gruppe = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group;
                EbeneNr = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].EbeneNr;
            }
            else
            {
                P1 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P1;
                P2 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P2;
                P3 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P3;
                P4 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P4;
                Gruppe = frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Group;
                EbeneNr = frmMaster.CAD_Daten_Temp[Objektnummer].EbeneNr;
            }

            // The Y order of P1 and P2 picks the edge set. When P1.Y is greater the path is P1-P4,
            // P4-P2, P2-P3; otherwise it is P3-P1, P2-P3, P4-P1. For example, P1.Y = 5 and P2.Y =
            // 2 takes this branch, while P1.Y = 2 and P2.Y = 5, or equal values, take the other.
            if ((P1.Y > P2.Y))
            {
                // The extra segments appear only outside the 2D view and only when both group
                // tests pass. Object 0 needs an active group above zero, and a positive object
                // number needs a nonzero group. Negative object numbers pass both tests.
                if (((myMaster.btnView2D.Checked == false) 
                            && (Gruppe != 0 || Objektnummer <= 0) 
                            && (frmMaster.Gruppe_aktiv > 0 || Objektnummer != 0)))
                {
                    // If P1 or P2 has Y at or below zero, the three edges are emitted directly as
                    // plain GL_LINES in whatever color is already current in the GL state.
                    // Otherwise only the P4-P2 edge goes through OPGL_GeradeDraw, after its own
                    // color call.
                    if (((P1.Y <= 0) 
                                || (P2.Y <= 0)))
                    {
                        // Mode 1 is GL_LINES, so each Begin/End pair here draws exactly one
                        // segment between its two vertices.
                        OpenGLSharp.SceneGraph.OpenGL.glBegin(1);

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P1.X)), ((float)(P1.Y)), ((float)(P1.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P4.X)), ((float)(P4.Y)), ((float)(P4.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glEnd();

                        OpenGLSharp.SceneGraph.OpenGL.glBegin(1);

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P4.X)), ((float)(P4.Y)), ((float)(P4.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P2.X)), ((float)(P2.Y)), ((float)(P2.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glEnd();

                        OpenGLSharp.SceneGraph.OpenGL.glBegin(1);

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P2.X)), ((float)(P2.Y)), ((float)(P2.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P3.X)), ((float)(P3.Y)), ((float)(P3.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glEnd();
                    }

                    else
                    {
                        // These calls take the layer from the local EbeneNr, like the else branch.
                        OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                        OPGL_GeradeDraw(P4, P2, Tiefe, Objektnummer, false, true);
                    }

                    // Whichever case ran above, the same three edges are then drawn again through
                    // OPGL_GeradeDraw_Fraesen with depth Tiefe, each after its own color call.
                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P4, P2, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P1, P4, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P2, P3, Tiefe);
                }
                else
                {
                    // In the 2D view, or when the group tests fail, only the three milling
                    // segments are drawn. There are no plain lines and no OPGL_GeradeDraw call.
                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P4, P2, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P1, P4, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P2, P3, Tiefe);
                }
            }
            else
                if ((myMaster.btnView2D.Checked == true))
                {
                    // With P1.Y not above P2.Y, the 2D view gets only the milling segments P3-P1,
                    // P2-P3 and P4-P1. The group tests used in the other Y branch are not applied
                    // on this side.
                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P3, P1, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P2, P3, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P4, P1, Tiefe);
                }
                else
                {
                    // Outside the 2D view, the same zero test on P1.Y and P2.Y chooses between
                    // direct GL_LINES for P2-P3, P3-P1 and P4-P1, and a single OPGL_GeradeDraw of
                    // P3-P1.
                    if (((P1.Y <= 0) 
                                || (P2.Y <= 0)))
                    {
                        OpenGLSharp.SceneGraph.OpenGL.glBegin(1);

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P2.X)), ((float)(P2.Y)), ((float)(P2.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P3.X)), ((float)(P3.Y)), ((float)(P3.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glEnd();

                        OpenGLSharp.SceneGraph.OpenGL.glBegin(1);

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P3.X)), ((float)(P3.Y)), ((float)(P3.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P1.X)), ((float)(P1.Y)), ((float)(P1.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glEnd();

                        OpenGLSharp.SceneGraph.OpenGL.glBegin(1);

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P4.X)), ((float)(P4.Y)), ((float)(P4.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P1.X)), ((float)(P1.Y)), ((float)(P1.Z)));

                        OpenGLSharp.SceneGraph.OpenGL.glEnd();
                    }
                    else
                    {
                        OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                        OPGL_GeradeDraw(P3, P1, Tiefe, Objektnummer, false, true);
                    }

                    // As in the other branch, the three milling segments follow no matter which
                    // case above ran.
                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P3, P1, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P2, P3, Tiefe);

                    OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);

                    OPGL_GeradeDraw_Fraesen(P4, P1, Tiefe);
                }

            // Snap points are recorded only for stored objects with a positive number, so
            // temporary previews and object 0 add none.
            if (((Objektnummer > 0) 
                        && (TempFlag == false)))
            {
                // While any trim or extend button is checked, this object contributes no corner
                // snap points.
                if (((((myMaster.btnTrimmen.Checked == false) 
                                    && (myMaster.btnTrimmen2Zeichnungsteile.Checked == false)) 
                                    && (myMaster.btnTrimmenVerlaengern.Checked == false)) 
                                    && ((myMaster.btnVerlaengern.Checked == false) 
                                    && (myMaster.btnVerlaengern2Zeichnungsteile.Checked == false))))
                {
                    // Each corner goes through the same steps. IncFang_Punkte receives the list by
                    // reference with the current count, the slot at index FangPunkteNr is filled,
                    // and then the count goes up by one. Starting from FangPunkteNr = 10, corners
                    // P1 to P4 land in slots 10, 11, 12 and 13, and the count ends at 14.
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                    // The snap coordinates are read again from CAD_Daten rather than from the
                    // local P1 to P4; these hold the same record here because TempFlag is false.
                    // Typ_Punkt is 0 for every corner, and Visible copies the object's flag.
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;

                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1);

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;

                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1);

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;

                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1);

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;

                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;

                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1);

                    // After the fourth increment, IncFang_Punkte is called once more with the
                    // final count, matching the call made before each slot is written.
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                }
            }
        }

        /// <summary>
        /// Draws a stored object's four corners as one outline in the current GL color, with no
        /// depth, layer color or snap points involved. Objektnummer indexes the current file's
        /// CAD_Daten.
        /// </summary>
        public void OPGL_PlotfensterDraw(int Objektnummer)
        {
            STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();

            STRUDAT.Strukturen.PUNKT P2 = new STRUDAT.Strukturen.PUNKT();

            STRUDAT.Strukturen.PUNKT P3 = new STRUDAT.Strukturen.PUNKT();

            STRUDAT.Strukturen.PUNKT P4 = new STRUDAT.Strukturen.PUNKT();

            P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;

            P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;

            P3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;

            P4 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;

            // Mode 2 is GL_LINE_LOOP, which closes the last vertex back to the first. The order
            // P1, P3, P2, P4 gives the edges P1-P3, P3-P2, P2-P4 and P4-P1, so P1 and P2 are
            // treated as opposite corners and never joined directly.
            OpenGLSharp.SceneGraph.OpenGL.glBegin(2);

            OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P1.X)), ((float)(P1.Y)), ((float)(P1.Z)));

            OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P3.X)), ((float)(P3.Y)), ((float)(P3.Z)));

            OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P2.X)), ((float)(P2.Y)), ((float)(P2.Z)));

            OpenGLSharp.SceneGraph.OpenGL.glVertex3f(((float)(P4.X)), ((float)(P4.Y)), ((float)(P4.Z)));

            OpenGLSharp.SceneGraph.OpenGL.glEnd();
        }
    }
}
