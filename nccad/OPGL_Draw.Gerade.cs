/*
 * Draws CAD lines and STL triangle meshes for the OPGL_Draw class with immediate-mode OpenGL
 * calls, reading the shared per-file data in DAT.A and the temporary data and point lists on
 * frmMaster. The STL methods walk an object's index range in the file's triangle array. The line
 * methods choose a drawing style from the current file's Betriebsmode: the milling-type modes draw
 * flat segments through OPGL_GeradeDraw_Fraesen, while the turning and laser modes may instead
 * draw cylinders through GeradeDrawDrehen or DRATAVAN primitives. The overload that takes an
 * object number also wraps its drawing in Transformation_Setzen and Transformation_Zuruecksetzen
 * for the plane and appends entries to the Fang_Punkte lists, advancing the counters stored in
 * File_Data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MAGL;
using STRUDAT;
using DAT;
using DRATAVAN;
using XPExplorerBar;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using KOSY_MOVE;
using PUNKT = STRUDAT.Strukturen.PUNKT;
using GERADE = STRUDAT.Strukturen.GERADE;
using FILE_DATA = STRUDAT.Strukturen.FILE_DATA;

namespace nccad
{
    /// <summary>
    /// This Class is used to manage the OpenGL-Drawing in Use with the NCCAD Software
    /// </summary>
    public partial class OPGL_Draw
    {

        //=============================================================
        public void STL_Dreiecke_rendern(int Objektnummer, float[] OPGL_ColorSTL, int FileNr)
        {
            // i is only a short alias for Objektnummer, used to index the object's record in
            // CAD_Daten.
            int i = Objektnummer;
            // All triangles of the object go into one GL_TRIANGLES batch, so only color, normal
            // and vertex calls may be issued before the glEnd below closes it.
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGLConstants.GL_TRIANGLES);
            // The range is half-open, [Startindex, Endindex): for example Startindex 10 and
            // Endindex 13 draws triangles 10, 11 and 12. If Endindex is not greater than
            // Startindex the loop does nothing, but an empty glBegin/glEnd pair is still issued.
            int START_INDEX = DAT.A.CAD_Daten[FileNr][i].STL.Startindex;
            int END_INDEX = DAT.A.CAD_Daten[FileNr][i].STL.Endindex;

            for (int j = START_INDEX; j < END_INDEX; j++)
            {
                // Triangles with Visible false are skipped completely, so they emit neither color
                // nor vertices.
                if (!DAT.A.STL[FileNr][j].Visible) continue;

                // Farbe der Bauteile abfragen bzw. festlegen
                OpenGLSharp.SceneGraph.OpenGL.glColor4f(OPGL_ColorSTL[0], OPGL_ColorSTL[1], OPGL_ColorSTL[2], OPGL_ColorSTL[3]);
                // The base color is set again for every triangle because GL color state persists;
                // without the reset, one marked triangle would leave its red tint on every
                // following triangle in the batch. The marked color is set after the base color,
                // so it overrides it.
                if (DAT.A.STL[FileNr][j].Marked)
                    OpenGLSharp.SceneGraph.OpenGL.glColor4f(0.65f, 0.2f, 0.2f, 1.0F);

                // One normal per triangle gives flat shading. It is set before the three vertices
                // because OpenGL attaches the current normal to each vertex that follows.
                OpenGLSharp.SceneGraph.OpenGL.glNormal3f(DAT.A.STL[FileNr][j].NV.x, DAT.A.STL[FileNr][j].NV.y, DAT.A.STL[FileNr][j].NV.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STL[FileNr][j].P1.x, DAT.A.STL[FileNr][j].P1.y, DAT.A.STL[FileNr][j].P1.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STL[FileNr][j].P2.x, DAT.A.STL[FileNr][j].P2.y, DAT.A.STL[FileNr][j].P2.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STL[FileNr][j].P3.x, DAT.A.STL[FileNr][j].P3.y, DAT.A.STL[FileNr][j].P3.z);
            }
            OpenGLSharp.SceneGraph.OpenGL.glEnd();
        }


        /// <summary>
        /// This Functions is used to draw Triangles of STL-Objects
        /// </summary>
        /// <param name="Objektnummer">Number of the Part</param>
        /// <param name="FileNr">Filenumber of the Teach-file</param>
        //=============================================================
        public void STL_Dreiecke_rendern(int Objektnummer, int FileNr)
        {
            // Unlike the overload above, this version ignores Visible and Marked and sets no
            // color, so every triangle in the range is drawn in whatever GL color is current when
            // it is called.
            int i = Objektnummer;
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGLConstants.GL_TRIANGLES);
            // The index range and the triangles are both read from file FileNr, so the range
            // always matches the triangles it selects.
            int START_INDEX = DAT.A.CAD_Daten[FileNr][i].STL.Startindex;
            int END_INDEX = DAT.A.CAD_Daten[FileNr][i].STL.Endindex;

            for (int j = START_INDEX; j < END_INDEX; j++)
            {
                OpenGLSharp.SceneGraph.OpenGL.glNormal3f(DAT.A.STL[FileNr][j].NV.x, DAT.A.STL[FileNr][j].NV.y, DAT.A.STL[FileNr][j].NV.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STL[FileNr][j].P1.x, DAT.A.STL[FileNr][j].P1.y, DAT.A.STL[FileNr][j].P1.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STL[FileNr][j].P2.x, DAT.A.STL[FileNr][j].P2.y, DAT.A.STL[FileNr][j].P2.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STL[FileNr][j].P3.x, DAT.A.STL[FileNr][j].P3.y, DAT.A.STL[FileNr][j].P3.z);
            }
            OpenGLSharp.SceneGraph.OpenGL.glEnd();

        }
        //*****************************************************************************

        //*****************************************************************************
        /// <summary>
        /// this function is used to draw a cylinder in the renderspace which represents a line in the CAD-Model
        /// properties of the line can be defined with the attributes in that function.
        /// </summary>
        /// <param name="Objektnummer">number of the curent line</param>
        /// <param name="EbeneNr">near/far/middle/special plane</param>
        /// <param name="TempFlag">true - temp/false -normal graphic output</param>
        /// <param name="Rotation">true if the line is as a rotation function</param>
        //**********************************************************************************************
        public void OPGL_GeradeDraw(int Objektnummer, int EbeneNr, bool TempFlag, bool Rotation)
        {
            double Verbinder_Offset = 0.0;
            float Bearbeitungstiefe;
            PUNKT P1 = new PUNKT(), P2 = new PUNKT();
            GERADE G = new GERADE();

            int Type;

            double GrundVorschub;

            bool Verbinder;
            // richType stays true and is handed to GeradeDrawDrehen as its last argument.
            bool richType = true;

            // Eventuelle verformung des Raumes mit Einfluss auf OpenGL
            Transformation_Setzen(EbeneNr);

            // TempFlag selects the data source: false reads the object from the current file's
            // CAD_Daten, true reads it from frmMaster.CAD_Daten_Temp. Objektnummer indexes
            // whichever array is chosen.
            if (!TempFlag)
            {
                P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1;
                P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2;
                Bearbeitungstiefe = (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
                Type = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp;
                // GrundVorschub receives the tool diameter (Werkzeugdurchmesser) and is passed on
                // to GeradeDrawDrehen.
                GrundVorschub = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Werkzeugdurchmesser;
                G = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade; // Werte sollen in Gerade G rein
            }
            else
            {
                P1 = frmMaster.CAD_Daten_Temp[Objektnummer].Gerade.P1;
                P2 = frmMaster.CAD_Daten_Temp[Objektnummer].Gerade.P2;
                Bearbeitungstiefe = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
                Type = frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.BearbeitungsTyp;
                GrundVorschub = frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Werkzeugdurchmesser;
                G = frmMaster.CAD_Daten_Temp[Objektnummer].Gerade;  // Werte sollen in Gerade G rein
            }
            // OpenGL zeichnet ab hier nur noch in der Z=0 Ebene
            P1.Z = 0.0;
            // With both Z values at 0, OPGL_GeradeDraw_Fraesen puts the top segment at z=0 and the
            // depth segment at z=-Bearbeitungstiefe; a depth of 2.5 places the second segment at
            // z=-2.5.
            P2.Z = 0.0;

            // Five milling-type modes always take the flat-line path. A mode that matches neither
            // branch draws nothing, but Fang_Punkte entries are still written and the
            // transformation is still reset below.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.fraesen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.autofraesen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.kombimaschine || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.Exchange || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.stanzen_biegen)
            {
                OPGL_GeradeDraw_Fraesen(P1, P2, Bearbeitungstiefe);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.drehen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.autodrehen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.robo_laserschneiden)
            {
                // Verbinder is false for Typ 14 or 15 and true for any other Typ, and it is used
                // only as an argument to GeradeDrawDrehen.
                if (!TempFlag)
                {
                    // Wenn es sich um eine Verbindungslinie bzw. Konturübergang handelt, soll diese schwarz gezeichnet werden
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15)
                        Verbinder = false;
                    else
                        Verbinder = true;
                }
                else
                {
                    // Wenn es sich um eine Verbindungslinie bzw. Konturübergang handelt, soll diese schwarz gezeichnet werden
                    if (frmMaster.CAD_Daten_Temp[Objektnummer].Typ == 14 || frmMaster.CAD_Daten_Temp[Objektnummer].Typ == 15)
                        Verbinder = false;
                    else
                        Verbinder = true;
                }

                // Bei 3D-Ansicht ist die 2. Dimension (X/Y,X/Z) nicht vorhanden deshalb gibt es hier auch keinen Unterschied
                if (!myMaster.btnView2D.Checked && !Rotation)
                {
                    // Wenn es sich nicht um eine Volksdrehen, sondern um eine 2.5D Bearbeitung handelt
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Group != 0 && Objektnummer > 0) || frmMaster.Gruppe_aktiv > 0 && Objektnummer == 0)
                    {
                        if (Objektnummer == 0)
                            Verbinder_Offset = 0.04;

                        // The second argument is the fixed value 0.04, and Type and GrundVorschub
                        // come from the object's Technologie record.
                        GeradeDrawDrehen(G, 0.04, Type, GrundVorschub, Verbinder, richType);
                        // Zeichenbefehl für die Erzeugung von Zylindern um die Richtige Gerade zu generieren
                    }
                    else // IGS oder DXF
                    {
                        // In the turning modes with the 3D view and no rotation, objects whose
                        // Technologie.Group is 0 (when the object number is above 0), or object 0
                        // while no group is active, are still drawn as flat milling lines.
                        OPGL_GeradeDraw_Fraesen(P1, P2, Bearbeitungstiefe);
                    }
                }
                else
                {
                    // Zeichnung für XY,XZ-Ebene (Seite 0)
                    OPGL_GeradeDraw_Fraesen(P1, P2, Bearbeitungstiefe);
                }
            }

            // Stored objects above 0 add up to three entries to Fang_Punkte: P1, P2, and the
            // object's Origin when Gerade.Flag_BP is 3. IncFang_Punkte is called with the current
            // counter before each write. For example, with FangPunkteNr at 7, entries 7 and 8 are
            // written and the counter ends at 9, or at 10 with Flag_BP 3. TempFlag true adds no
            // entries at all.
            if (Objektnummer > 0 && !TempFlag) // Fangpunkte für die Rotation/2.5D-Geraden
            {
                // Fangpunkte markieren
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                // Visible is copied from the object, so hiding a line also hides its entries here.
                // The Fang_PunkteTemp entries below are always set visible.
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                // The third IncFang_Punkte call comes before this check, so it runs even when
                // Flag_BP is not 3 and no third entry is written. Only the write and the counter
                // increment depend on the flag.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP == 3)
                {
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                }
            }
            else if (Objektnummer == 0 && !TempFlag)
            {
                // Fangpunkte markieren
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                // Object 0 of the stored data writes to the separate Fang_PunkteTemp list and its
                // FangPunkteNrTemp counter, keeping it apart from the entries of the numbered
                // objects.
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P1;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.P2;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade.Flag_BP == 3)
                {
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
                }
            }

            // This call pairs with Transformation_Setzen at the start. The method has no early
            // return, so every path reaches it and the plane transformation does not leak into
            // later drawing.
            Transformation_Zuruecksetzen(EbeneNr);
        }
        /// <summary>
        /// Builds four points: the segment P1–P2 and a copy lowered by Bearbeitungstiefe along Z.
        /// The upper segment is always drawn. The lower one is drawn only while both
        /// mnuAnsichtWerkstueckBearbeitet menu entries are unchecked. With the default depth of 0,
        /// the two segments coincide.
        /// </summary>
        public void OPGL_GeradeDraw_Fraesen(PUNKT P1, PUNKT P2, float Bearbeitungstiefe = 0)
        {
            // Zeichnung der Linien für 3D-Ansicht

            float[][] coords;
            float[] normalvec;

            // coords is a jagged 4×3 array. Rows 0 and 1 are the upper endpoints and rows 2 and 3
            // the lowered endpoints; glVertex3fv reads one row per call.
            coords = new float[4][] { new float[3], new float[3], new float[3], new float[3] };
            normalvec = new float[3];

            coords[0][0] = (float)P1.X;
            coords[0][1] = (float)P1.Y;
            coords[0][2] = (float)P1.Z;
            coords[1][0] = (float)P2.X;
            coords[1][1] = (float)P2.Y;
            coords[1][2] = (float)P2.Z;
            coords[2][0] = (float)P1.X;
            coords[2][1] = (float)P1.Y;
            coords[2][2] = (float)P1.Z - Bearbeitungstiefe;
            coords[3][0] = (float)P2.X;
            coords[3][1] = (float)P2.Y;
            coords[3][2] = (float)P2.Z - Bearbeitungstiefe;
            DRATAVAN.Basics.OPGL_calcNormal(coords, normalvec);

            // Each segment gets its own GL_LINES glBegin/glEnd pair, so the lower segment can be
            // left out without touching the upper one.
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGLConstants.GL_LINES);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(coords[0]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(coords[1]);
            OpenGLSharp.SceneGraph.OpenGL.glEnd();


            if (this.myMaster.mnuAnsichtWerkstueckBearbeitet.Checked == false && this.myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked == false)
            {
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGLConstants.GL_LINES);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(coords[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(coords[3]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();
            }

        }


        //*****************************************************************************
        /// <summary>
        /// this function is used to draw a cylinder in the renderspace which represents a line in the CAD-Model
        /// properties of the line can be defined with the attributes in that function.
        /// </summary>
        /// <param name="P1">Line-Coordinates in Point 1 3D</param>
        /// <param name="P2">Line-Coordinates in Point 2 3D</param>
        /// <param name="Bearbeitungstiefe">Depth of Drilling or Cutting for cylinder</param>
        /// <param name="ObjNummer">Objektnummer des Elementes welches gezeichnet werden soll</param>
        /// <param name="DrehkonturSchliessen">DrehkonturSchliessen</param>
        /// <param name="KreisringZeichnen">Circleringdrawing</param>
        //**********************************************************************************************
        public void OPGL_GeradeDraw(PUNKT P1, PUNKT P2, float Bearbeitungstiefe, int ObjNummer, bool DrehkonturSchliessen, bool KreisringZeichnen)
        {
            // This overload takes its endpoints directly and does not set Z to 0, so the caller's
            // Z values are used. It sets no transformation and writes no Fang_Punkte entries. Type
            // and GrundVorschub stay 0 when they are passed to GeradeDrawDrehen.
            double Verbinder_Offset = 0.0;
            GERADE G = new GERADE();

            int Type = 0;
            double GrundVorschub = 0.0;
            bool Verbinder;

            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.fraesen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.autofraesen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.kombimaschine || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.Exchange || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.stanzen_biegen)
            {
                OPGL_GeradeDraw_Fraesen(P1, P2, Bearbeitungstiefe);
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.drehen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.autodrehen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == FILE_DATA.BetriebsModus.robo_laserschneiden)
            {
                // Verbinder is taken from the current file's CAD_Daten at ObjNummer, even though
                // the drawn coordinates come from P1 and P2. ObjNummer must therefore be a valid
                // index there in the turning modes.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][ObjNummer].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][ObjNummer].Typ == 15)
                    Verbinder = false;
                else
                    Verbinder = true;

                // Bei 3D-Ansicht ist die 2. Dimension (X/Y,X/Z) nicht vorhanden deshalb gibt es hier auch keinen Unterschied
                if (!myMaster.btnView2D.Checked)
                {
                    // Wenn es sich nicht um eine Volksdrehen, sondern um eine 2.5D Bearbeitung handelt
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][ObjNummer].Technologie.Group != 0 && ObjNummer > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][ObjNummer].Typ != 25) || frmMaster.Gruppe_aktiv > 0 && ObjNummer == 0 && DAT.A.CAD_Daten[DAT.A.FileNr][ObjNummer].Typ != 25)
                    {
                        // The enclosing condition parses as (Group != 0 and ObjNummer > 0 and Typ
                        // != 25) or (Gruppe_aktiv > 0 and ObjNummer == 0 and Typ != 25), because
                        // && binds tighter than ||. Typ 25 never takes this path. Object 0 gets an
                        // offset of 0.04, which is subtracted from the Y-based values in the ring
                        // branch below.
                        if (ObjNummer == 0)
                            Verbinder_Offset = 0.04;

                        // Example with P1=(10,5), P2=(30,8) and ObjNummer 0: translate by 10, call
                        // OPGLDrawCylinder with 20, 4.96 and 7.96, draw a ring with 4.98 there,
                        // then draw a ring with 7.98 after translating to x=30. Each glTranslatef
                        // is undone by its negative, so the modelview matrix ends where it started
                        // without a push or pop.
                        if (DrehkonturSchliessen && KreisringZeichnen)
                        {
                            OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)P1.X, 0.0f, 0.0f);
                                    DRATAVAN.Basics.OPGLDrawCylinder((float)(P2.X - P1.X), (float)P1.Y - (float)Verbinder_Offset, (float)P2.Y - (float)Verbinder_Offset, 0, 0, 360);

                                    // The black color set here is not restored, so it stays
                                    // current for whatever is drawn after this method returns.
                                    OpenGLSharp.SceneGraph.OpenGL.glColor3f(0.0f, 0.0f, 0.0f);
                                    DRATAVAN.Basics.OPGL_Kreisring_zeichnen((double)(((float)P1.Y + 0.02f - (float)Verbinder_Offset)));
                                    OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)-P1.X, 0.0f, 0.0f);

                                    OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)P2.X, 0.0f, 0.0f);
                                    DRATAVAN.Basics.OPGL_Kreisring_zeichnen((double)(((float)P2.Y + 0.02f - (float)Verbinder_Offset)));
                                    OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)-P2.X, 0.0f, 0.0f);
                        }
                        else
                        {
                            // Otherwise a GERADE is built from the points. M is the midpoint, so
                            // P1=(0,0) and P2=(10,4) give M=(5,2). GradWinkel is DrehWink's result
                            // converted from radians to degrees, so π/2 becomes 90.
                            G.P1 = P1;
                            G.P2 = P2;
                            G.M.X = (G.P2.X + G.P1.X) / 2.0;
                            G.M.Y = (G.P2.Y + G.P1.Y) / 2.0;
                            // GradWinkel in Radianten und konvertieren in  Grad
                            G.GradWinkel = TrigonometrieGeometrie.DrehWink((G.P2.X - G.P1.X), (G.P2.Y - G.P1.Y)) * 180.0 / Math.PI;

                            // KreisringZeichnen goes into the slot that the object-number overload
                            // fills with richType, and Type and GrundVorschub are both still 0
                            // here.
                            GeradeDrawDrehen(G, 0.04, Type, GrundVorschub, Verbinder, KreisringZeichnen);
                        }
                    }
                    else // IGS oder DXF
                    {
                        // This else is also taken for Typ 25 and for ungrouped objects, which are
                        // drawn as flat lines at the points' own Z.
                        OPGL_GeradeDraw_Fraesen(P1, P2, Bearbeitungstiefe);
                    }
                }
                else
                {
                    // Zeichnung für XY,XZ-Ebene (Seite 0)
                    OPGL_GeradeDraw_Fraesen(P1, P2, Bearbeitungstiefe);
                }
            }
        }
    }

}
