using System;
using System.Text;
using STRUDAT;
using System.Windows.Forms;
using DEV_UTILS;
using KOSY_UTILS;

namespace nccad
{
    public partial class OPGL_Draw
    {

        /// <summary>
        /// A positive Objektnummer draws that polygon's points as one line strip. Otherwise it
        /// draws the polygon being entered: the fixed strip through frmMaster.Stuetzpunkte_Polygon
        /// plus a rubber-band segment from the last support point to CADValTemp.P2. Istpolygon only
        /// controls whether the colour is set here; if it is false, the colour already current in
        /// GL is used.
        /// </summary>
        public void OPGL_D3DPolygonDraw(int Objektnummer, int EbeneNr, float Alpha, bool TempFlag, bool Istpolygon)
        {
            float T;
            // n is shared between branches. In the temp case it still holds the index of the last
            // support point when the rubber-band start is picked. With at most one support point,
            // or if the strip was not drawn, it is still 0.
            int n = 0;
            STRUDAT.Strukturen.PUNKT P1 = new Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT P2 = new Strukturen.PUNKT();

            // Every exit below, including both early returns, ends with
            // Transformation_Zuruecksetzen(EbeneNr). Any new return must do the same, or the plane
            // transformation leaks into later draws.
            Transformation_Setzen(EbeneNr);

            // set Tiefe of Polygon
            if (!TempFlag)
            {
                // The depth is read before Objektnummer is checked, so entry Objektnummer must
                // exist in the chosen list even for the in-progress case (usually 0). It is only
                // used by the rubber-band segment.
                T = (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
            }
            else
            {
                T = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
            }


            // zeichne Polygon
            if (Objektnummer > 0)
            {
                // Only modes 1, 3, 4 and 7 draw the stored or temp polygon. In other modes nothing
                // is drawn, but the snap points below are still registered.
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7))
                {
                    if (!TempFlag)
                    {// Draw it with its color
                        if (Istpolygon)
                        {
                            OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);
                        }

                        // GL_LINE_STRIP does not close the outline, so a closed polygon must
                        // repeat its first point. LastIndex is inclusive: LastIndex 3 gives 4
                        // vertices and 3 segments.
                        OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_LINE_STRIP);
                        for (n = 0; n <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; n++)
                        {
                            OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[n].X,
                                                                     (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[n].Y,
                                                                     (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[n].Z);
                        }
                        OpenGLSharp.SceneGraph.OpenGL.glEnd();
                    }
                    else
                    {// Draw it with the temporary color
                        if (Istpolygon)
                        {
                            // The temporary colour is taken for object 0 on the active plane at
                            // full alpha, not for Objektnummer and EbeneNr.
                            OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1.0f);// hier klappt subnr nicht
                        }

                        OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_LINE_STRIP);
                        for (n = 0; n <= frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.LastIndex; n++)
                        {
                            OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[n].X,
                                                             (float)frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[n].Y,
                                                             (float)frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[n].Z);
                        }
                        OpenGLSharp.SceneGraph.OpenGL.glEnd();
                    }
                }
            }

            else // Temp draw mode
            {
                // With two or more support points, the fixed part is drawn. Then the points are
                // either registered as snap points (P2Ready) or a rubber-band segment is drawn to
                // P2.
                if (frmMaster.AnzahlStuetzpunkte > 1)
                {
                    if (Istpolygon)
                    {
                        OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1.0f);
                    }

                    // Now we draw the polygon at the beginning and draw all distinct Lines! instead of GL_POLYGON use GL_LINE_STRIP
                    if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
                        || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4)
                        || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7))
                    {
                        OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_LINE_STRIP);
                        // The loop bound is the count AnzahlStuetzpunkte, exclusive, unlike the
                        // inclusive LastIndex used for stored polygons.
                        for (n = 0; n < frmMaster.AnzahlStuetzpunkte; n++)// draw the polygon at the beginning
                        {
                            OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)frmMaster.Stuetzpunkte_Polygon[n].X,
                                                                (float)frmMaster.Stuetzpunkte_Polygon[n].Y,
                                                                (float)frmMaster.Stuetzpunkte_Polygon[n].Z);
                        }
                        OpenGLSharp.SceneGraph.OpenGL.glEnd();
                        // The loop leaves n equal to the count, so the decrement turns it into the
                        // last index. For example, 3 support points end the loop at n = 3, and n
                        // becomes 2.
                        n--;
                    }

                    // When P2 is ready, every support point goes into Fang_PunkteTemp and the
                    // method returns early. This skips the common snap-point section at the end,
                    // which would otherwise add the same points a second time.
                    if (frmMaster.CADValTemp.P2Ready)
                    {
                        // Code change for trimmen
                        for (n = 0; n < frmMaster.AnzahlStuetzpunkte; n++)
                        {
                            // dynamische Erhoehung des Arrays Fang_PunkteTemp
                            if (frmMaster.Fang_PunkteTemp[DAT.A.FileNr].Length <= (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp))
                            {
                                // FangPunkteNrTemp is the next free index. When it reaches the
                                // array length, the array grows by 1000 entries, so the write
                                // below stays in range.
                                Array.Resize(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1000);
                            }
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = frmMaster.Stuetzpunkte_Polygon[n];
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;
                        }

                        Transformation_Zuruecksetzen(EbeneNr);
                        return;
                    }
                    // The rubber-band runs from support point n to the current P2. Both ends are
                    // flattened to Z = 0 before OPGL_GeradeDraw receives them with depth T.
                    P1 = frmMaster.Stuetzpunkte_Polygon[n];
                    P1.Z = 0.0;
                    P2 = frmMaster.CADValTemp.P2;
                    P2.Z = 0.0;
                    if (Istpolygon)
                    {
                        OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1.0f);
                    }
                    OPGL_GeradeDraw(P1, P2, T, Objektnummer, false, false);

                }
                else
                {
                    // Code change for trimmen
                    if (frmMaster.Stuetzpunkte_Polygon[n].X == frmMaster.CADValTemp.P2.X &&
                       frmMaster.Stuetzpunkte_Polygon[n].Y == frmMaster.CADValTemp.P2.Y &&
                      frmMaster.Stuetzpunkte_Polygon[n].Z == frmMaster.CADValTemp.P2.Z)
                    {
                        // This is reached when P2 equals the single support point exactly in X, Y
                        // and Z (n is 0 here). The zero-length segment and the snap-point
                        // registration are skipped, and the transformation is restored before
                        // leaving.
                        Transformation_Zuruecksetzen(EbeneNr);
                        return;
                    }
                    // With one support point, or none, the segment always starts at support point
                    // 0, whatever n holds.
                    P1 = frmMaster.Stuetzpunkte_Polygon[0];
                    P1.Z = 0.0;
                    P2 = frmMaster.CADValTemp.P2;
                    P2.Z = 0.0;

                    if (Istpolygon)
                    {
                        OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1.0f);
                    }
                    OPGL_GeradeDraw(P1, P2, T, Objektnummer, false, false);
                }
            }


            // in Fangpunktestruktur einsprechen, es wird immer der historisch erste Punkt des Polygons in die Fangpunktestruktur geschrieben
            if ((Objektnummer > 0) && (TempFlag == false))   // Normal Draw Mode
            {
                // While any trim or extend tool is checked, the stored polygon's points are not
                // registered. The else branch below is not taken either, so no snap points are
                // added at all.
                if (!myMaster.btnTrimmen.Checked && !myMaster.btnTrimmen2Zeichnungsteile.Checked && !myMaster.btnTrimmenVerlaengern.Checked &&
                    !myMaster.btnVerlaengern.Checked && !myMaster.btnVerlaengern2Zeichnungsteile.Checked)
                {
                    for (n = 0; n <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; n++)   // only draw points of polylines. if point of polyline is no Fangpunkt, ignore
                    {
                        // IncFang_Punkte receives the array by ref with the current counter before
                        // each write, so it can replace the array. The counter is advanced only
                        // after all fields of the entry are set.
                        frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[n];
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                        // Stored entries copy the object's Visible flag, whereas temp entries are
                        // always marked visible.
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                        DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr += 1;
                    }
                }
            }
            else
            {
                // schreibe Stuetzpunkte in FangpunkteTemp

                for (n = 0; n < frmMaster.AnzahlStuetzpunkte; n++)// alle gehen rein
                {
                    // dynamische Erhoehung des Arrays Fang_PunkteTemp
                    if (frmMaster.Fang_PunkteTemp[DAT.A.FileNr].Length <= (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp))
                    {
                        // As in the P2Ready branch, the array grows by 1000 once FangPunkteNrTemp
                        // reaches its length.
                        Array.Resize(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1000);
                    }
                    // This branch runs whenever the object is not a stored one drawn normally,
                    // including a positive Objektnummer with TempFlag set. In every such case the
                    // support points are registered, not the object's own polygon points.
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = frmMaster.Stuetzpunkte_Polygon[n];
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer; // CAD Daten may be used in fang_stuetzpunkte
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;
                }
            }
            Transformation_Zuruecksetzen(EbeneNr);
        }

        /// <summary>
        /// Draws an axis-parallel ellipse as a closed 360-vertex loop around the centre M, with
        /// semi-axes taken from point P. It then registers two snap points: (P.X, M.Y) and the
        /// centre. Stored objects register into Fang_Punkte, and stored entry 0 registers into
        /// Fang_PunkteTemp. Nothing is registered when TempFlag is set.
        /// </summary>
        private void OPGL_EllipseDraw(int Objektnummer, int EbeneNr, bool TempFlag)
        {
            STRUDAT.Strukturen.PUNKT M = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT P2 = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.ELLIPSE E = new STRUDAT.Strukturen.ELLIPSE();
            float T;
            int u;
            double ax;
            double ay = 0;

            Transformation_Setzen(EbeneNr);

            if (!TempFlag)
            {
                // M is the ellipse centre and E the whole ellipse record. Both are copies, so
                // flattening M.Z below does not touch the stored object.
                M = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M;
                E = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse;
                T = (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
            }
            else
            {
                M = frmMaster.CAD_Daten_Temp[Objektnummer].Ellipse.M;
                E = frmMaster.CAD_Daten_Temp[Objektnummer].Ellipse;
                T = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
            }

            M.Z = 0.0;
            P1.Z = 0.0;
            P2.Z = 0.0;

            // The accepted modes are those of the polygon draw plus mode 15.
            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7)
                    || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
            {
                // The semi-axes are the per-axis distances between the centre and P, and no
                // rotation is applied. For example, M = (10,5) and P = (14,7) give ax = 4 and ay =
                // 2. The loop then starts at (14,5), and u = 90 gives (10,7).
                ax = Math.Abs(E.M.X - E.P.X);
                ay =  Math.Abs(E.M.Y - E.P.Y);  ;
                
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_LINE_LOOP);
                // One vertex per whole degree, 0 to 359. GL_LINE_LOOP adds the closing segment
                // back to the vertex at u = 0.
                for (u = 0; u < 360; u++)
                {
                    P1.Y = Math.Sin((double)u * Math.PI / 180) * ay + M.Y;
                    P1.X = Math.Cos((double)u * Math.PI / 180) * ax + M.X;
                    P1.Z = M.Z;
                    OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z);
                }
                OpenGLSharp.SceneGraph.OpenGL.glEnd();
            }

            // in Fangpunktestruktur einsprechen
            if ((Objektnummer > 0) && (TempFlag == false))   // Normal Draw Mode
            {
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                // Only X and Y are assigned for this point: X comes from P and Y from the centre,
                // i.e. the end of the horizontal semi-axis. KP.Z is not set here.
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;    // lassen wir das hier, objektfang_punkte wird dann ggf. zusaetzlich in Fangpunkte_Sortieren eingtsprechen
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr += 1;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                // The second snap point is the full centre record, Z included.
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr += 1;
            }
            else if ((Objektnummer == 0) && (TempFlag == false))
            {
                //Drawing Temp-Ellipse
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                // This is reached for Objektnummer 0 without TempFlag. It reads stored entry 0 but
                // writes to the temporary snap list, with both points marked visible.
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y; //lassen wir das, objekte fangpunkte werden hier nicht um tasterextremstellen zu generieren
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;
            }
            Transformation_Zuruecksetzen(EbeneNr);
        }




        /// <summary>
        /// Draws an NC point as a single GL point at Z = 0 and registers it as a snap point. It
        /// then fills the record's GravurText and Rechteck with an "NC" label anchored at the point
        /// and hands off to OPGL_OldGravurTextDraw.
        /// </summary>
        private void OPGL_CNCpunktDraw(int n, int EbeneNr, bool TempFlag)
        {
            STRUDAT.Strukturen.PUNKT Punkt_Start = new STRUDAT.Strukturen.PUNKT();

            Transformation_Setzen(EbeneNr);

            if (!TempFlag)
                Punkt_Start = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
            else Punkt_Start = frmMaster.CAD_Daten_Temp[n].Punkt;

            // On RunsWin10 the point is 2.5 pixels without smoothing. Otherwise it is 5 pixels
            // with GL_POINT_SMOOTH.
            if (DAT.A.RunsWin10)
            {
                OpenGLSharp.SceneGraph.OpenGL.glPointSize(2.5F);
            }
            else
            {
                OpenGLSharp.SceneGraph.OpenGL.glPointSize(5.0F);
                OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_POINT_SMOOTH);
            }

            // Blending uses source alpha, so the smoothed point edges fade into the background.
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND);
            OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA);
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_POINTS);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)Punkt_Start.X, (float)Punkt_Start.Y, 0.0f);
            OpenGLSharp.SceneGraph.OpenGL.glEnd();
            // Smoothing is disabled only in the case where it was enabled, so the GL state matches
            // the entry state for both branches.
            if (!DAT.A.RunsWin10) OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_POINT_SMOOTH);
            OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND);

            // in Fangpunktestruktur einsprechen
            if ((n > 0) && (TempFlag == false))   // Normal Draw Mode
            {
                // As with polygons, no snap point is registered while a trim or extend tool is
                // checked.
                if (!myMaster.btnTrimmen.Checked && !myMaster.btnTrimmen2Zeichnungsteile.Checked && !myMaster.btnTrimmenVerlaengern.Checked &&
                    !myMaster.btnVerlaengern.Checked && !myMaster.btnVerlaengern2Zeichnungsteile.Checked)
                {
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = n;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][n].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr += 1;
                }
            }
            else if ((n == 0) && (TempFlag == false))
            {
                //Drawing Temp-Punkt
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                // Index 0 drawn without TempFlag reads stored entry 0 but goes into the temporary
                // snap list.
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = n;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp += 1;
            }
            // The plane transformation is restored before the label is prepared, so
            // OPGL_OldGravurTextDraw starts from the untransformed state.
            Transformation_Zuruecksetzen(EbeneNr);

            STRUDAT.Strukturen.KOSYTEXT GravurText = new STRUDAT.Strukturen.KOSYTEXT();
            STRUDAT.Strukturen.RECHTECK Gravur_R = new STRUDAT.Strukturen.RECHTECK();

            // The label height shrinks in drawing units as the view scale grows. For example,
            // Scalefactor 4 gives a height of 0.5.
            GravurText.FontHeight = 2.0F / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            GravurText.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GravurText.FontAngle = 0.0;
            GravurText.HSpacing = 20;
            GravurText.Text = "NC";

            // The label is anchored exactly at the point, with no rotation.
            Gravur_R.P1.X = Punkt_Start.X;
            Gravur_R.P1.Y = Punkt_Start.Y;
            Gravur_R.P1.Z = 0.0;
            Gravur_R.Winkel1 = 0;

            if (!TempFlag)
            {
                // OPGL_OldGravurTextDraw only receives the index, plane and flag. The label must
                // therefore be stored in the record here, in the list matching TempFlag, before
                // that call.
                DAT.A.CAD_Daten[DAT.A.FileNr][n].GravurText = GravurText;
                DAT.A.CAD_Daten[DAT.A.FileNr][n].Rechteck = Gravur_R;
            }
            else
            {
                frmMaster.CAD_Daten_Temp[n].GravurText = GravurText;
                frmMaster.CAD_Daten_Temp[n].Rechteck = Gravur_R;
            }

            OPGL_OldGravurTextDraw(n, EbeneNr, TempFlag);
        }


        /// <summary>
        /// Strokes Text as milled line segments in old font FontNo, starting at (X, Y). The text is
        /// rotated by Angle, slanted by Neigung and mirrored per SpiegelFlag. Each glyph is a
        /// sequence of (Footer, Stroke) byte pairs: a Footer of 128..191 is a pen-up move and a
        /// Footer below 64 draws a line. Empty text draws nothing.
        /// </summary>
        public void OldGravurText(double X, double Y, string Text, short FontNo, double Angle, double Neigung, double FontHeight, int HSpacing, int SpiegelFlag, float Bearbeitungstiefe, int Objektnummer)
        {
            byte[] MyByte;
            short Footer, Stroke, XI, XE, CNr;
            double PosX, Zx, Wcos, Wsin, LaengeX, Luecke, Raum, XY, YY;
            STRUDAT.Strukturen.PUNKT P = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT Pnew = new STRUDAT.Strukturen.PUNKT();
            P.X = 0;
            P.Y = 0;
            P.Z = 0;
            if (Text.Length > 0)
            {
                

                // Each character becomes one byte in the current culture's OEM code page, and that
                // byte value selects the glyph below.
                int oemCP = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;   // 850 for my system(Windows and RTF)
                                                                                                    // http://msdn.microsoft.com/de-de/library/system.text.encoding.aspx
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding(oemCP);
                MyByte = enc.GetBytes(Text);
                // Initialisierung der Textvariablen
                PosX = 0.0;
                XY = 0.0;
                YY = 0.0;
                // Raum scales font units, which are hundredths, so that the font's BaseLine value
                // maps to FontHeight. For example, BaseLine 80 and FontHeight 4 give Raum 5, and
                // 80 / 100 * 5 = 4.
                Raum = FontHeight / (((Double)KOSY_UTILS.FontHandling.OldFont[FontNo].BaseLine) / 100.0);
                // Ausgabe der vorgegebenen(/generierten) Textes
                Zx = Math.Tan(Neigung);
                Wcos = Math.Cos(Angle);
                Wsin = Math.Sin(Angle);
                for (int i = 0; i < MyByte.GetLength(0); i++)
                {
                    // Glyph indices are the byte value minus 32, clamped to 0..223. Bytes below 32
                    // therefore use glyph 0, and 'A' (65) uses glyph 33.
                    CNr = (short)(MyByte[i] - 32);
                    if (CNr < 0) CNr = 0;
                    if (CNr > 223) CNr = 223;
                    // A glyph entry shorter than 3 draws nothing, but PosX still advances below.
                    if (KOSY_UTILS.FontHandling.OldFontInfo[FontNo, CNr].Length >= 3)
                    {
                        // Ausgabe eines einzelnen Zeichens
                        Footer = 0;
                        // The stroke pairs run from Offset + 2 up to, but excluding, XE = Offset +
                        // Length - 1. Each iteration consumes the two bytes at XI and XI + 1.
                        XI = (short)(KOSY_UTILS.FontHandling.OldFontInfo[FontNo, CNr].Offset + 2);
                        XE = (short)(XI + KOSY_UTILS.FontHandling.OldFontInfo[FontNo, CNr].Length - 3);
                        // Footer starts at 0, so the loop is always entered. It stops at XE or
                        // after a pair whose Footer is 64..127 or 192 and above. That last pair
                        // neither moves nor draws.
                        while (((Footer < 64) || ((Footer > 127) && (Footer < 192))) && (XI < XE))
                        {
                            Footer = KOSY_UTILS.FontHandling.OldFontData[FontNo, XI];
                            XI++;
                            Stroke = KOSY_UTILS.FontHandling.OldFontData[FontNo, XI];
                            XI++;
                            // A Footer of 128..191 is a move: the 128 offset is removed from both
                            // bytes and the new position is computed, but no segment is milled.
                            if ((Footer > 127) && (Footer < 192))
                            {   // text copied from KOSY
                                Footer -= 128;
                                Stroke -= 128;
                                // Stroke is measured downward from the baseline value. For
                                // example, with BaseLine 80 and Raum 5, a Stroke of 80 lies on
                                // height 0 and a Stroke of 0 lies 4 units up.
                                LaengeX = ((Double)(KOSY_UTILS.FontHandling.OldFont[FontNo].BaseLine - Stroke)) / 100.0 * Raum;
                                // Luecke is the distance along the text line: the pen position,
                                // plus the glyph's Footer, plus the slant shift of height times
                                // tan(Neigung).
                                Luecke = PosX + Footer / 100.0 * Raum + LaengeX * Zx;
                                // The local point (Luecke, LaengeX) is rotated by Angle and added
                                // to (X, Y). Bit 1 of SpiegelFlag negates the X offset and bit 2
                                // negates the Y offset.
                                if ((SpiegelFlag & 1) == 1)   // x-Achse gespiegelt
                                    XY = X - (Luecke * Wcos - LaengeX * Wsin);
                                else
                                    XY = X + (Luecke * Wcos - LaengeX * Wsin);
                                if ((SpiegelFlag & 2) == 2)   // y-Achse gespiegelt
                                    YY = Y - (Luecke * Wsin + LaengeX * Wcos);
                                else
                                    YY = Y + (Luecke * Wsin + LaengeX * Wcos);
                                Pnew.X = XY;
                                Pnew.Y = YY;
                                Pnew.Z = 0;
                            }
                            else if (Footer < 64)
                            {
                                LaengeX = ((Double)(KOSY_UTILS.FontHandling.OldFont[FontNo].BaseLine - Stroke)) / 100.0 * Raum;
                                Luecke = PosX + Footer / 100.0 * Raum + LaengeX * Zx;
                                if ((SpiegelFlag & 1) == 1)   // x-Achse gespiegelt
                                    XY = X - (Luecke * Wcos - LaengeX * Wsin);
                                else
                                    XY = X + (Luecke * Wcos - LaengeX * Wsin);
                                if ((SpiegelFlag & 2) == 2)   // y-Achse gespiegelt
                                    YY = Y - (Luecke * Wsin + LaengeX * Wcos);
                                else
                                    YY = Y + (Luecke * Wsin + LaengeX * Wcos);

                                Pnew.X = XY;
                                Pnew.Y = YY;
                                Pnew.Z = 0;

                                // Each drawn pair becomes one milled segment at Bearbeitungstiefe,
                                // from the previous pen position to the new one.
                                OPGL_GeradeDraw_Fraesen(P, Pnew, Bearbeitungstiefe);
                            }

                            // P carries the pen position across pairs and characters and starts at
                            // (0,0,0). A glyph's first drawn segment therefore begins wherever the
                            // previous pair left the pen.
                            P = Pnew;
                        }
                    }
                    // The advance is the glyph Size plus HSpacing, in hundredths of Raum. For
                    // example, Size 60, HSpacing 20 and Raum 5 give 4.
                    PosX = PosX + (KOSY_UTILS.FontHandling.OldFontInfo[FontNo, CNr].Size + HSpacing) / 100.0 * Raum;
                }
            }
        }







        /// <summary>
        /// Rounds through float first, then truncates toward zero. For example, 2.7 gives 2 and
        /// -2.7 gives -2. Because float has a 24-bit mantissa, 16777217.0 becomes 16777216.
        /// </summary>
        public static long DoubleToLong(double D)
        {
            double VonDouble = D;
            double ZwischenFloat = (float)VonDouble;
            long ZuLong = (long)ZwischenFloat;

            return ZuLong;
        }
        
        public static string GravurtextPruefen(string Text) // Ueberprueft, ob der Text mit dem Codewoert *//* beginnt bzw. endet
        {
            string Start = "";
            string Stop = "";
            string Zwischen = "";
            string Antwort = "";
            Int32 IStart = 0;
            Int32 IStop = 0;
            StringUtils MyUtilString = new StringUtils();

            if (Text.Length > 0)
            {
                IStart = Text.IndexOf('*', 0);
                if (IStart >= 0 && IStart + 1 < Text.Length)
                    Start = Text.Substring(IStart, 2);
                if (Start == "*/")
                    IStop = Text.IndexOf("/", IStart + 2);
                // IStop stays 0 when the opening marker is missing, and is -1 when no '/' follows
                // it. Both fail this check, so Stop stays empty.
                if (IStop >= (IStart + 2))
                    Stop = Text.Substring(IStop, 2);
                if (Stop == "/*")
                    Zwischen = Text.Substring(IStart, IStop - IStart + 2);

                if (Zwischen.Length >= 4)
                    Antwort = Zwischen.Substring(2, Zwischen.Length - 4);
                string[] Splitt = MyUtilString.SplitString(Antwort);
            }
            return Antwort;
        }

        public static string ConvertText(string Text, Int32 NumToWrite)
        {
            Int32 POS_Start, POST_Stop;
            string ZW_Text = Text;
            POS_Start = ZW_Text.IndexOf("*/", 0);
            if (POS_Start >= 0)
            {
                if (ZW_Text.Length > 3)
                {
                    POST_Stop = ZW_Text.IndexOf("/*", POS_Start + 2);
                    string writetemp = "";
                    // A closing marker that is not found gives -1, which matches neither branch.
                    // writetemp then stays empty and the text is left as it is.
                    if (POST_Stop > (POS_Start + 2))
                    {
                        String Template = Text.Substring(POS_Start + 2, POST_Stop - POS_Start - 2);
                        writetemp = ConvertNumToStingByTemplate(Template, NumToWrite);
                    }
                    else if (POST_Stop == (POS_Start + 2))
                    {
                        writetemp = NumToWrite.ToString().Trim();
                    }

                    if (writetemp.Length > 0)
                    {
                        if (POS_Start > 0)
                        {
                            if (ZW_Text.Length > (POST_Stop + 1))
                                ZW_Text = ZW_Text.Substring(0, POS_Start) + writetemp + ZW_Text.Substring(POST_Stop + 2);
                            else
                                ZW_Text = ZW_Text.Substring(0, POS_Start) + writetemp;
                        }
                        else
                        {
                            if (ZW_Text.Length > (POST_Stop + 1))
                                ZW_Text = writetemp + ZW_Text.Substring(POST_Stop + 2);
                            else
                                ZW_Text = writetemp;
                        }
                    }
                }
            }
            return ZW_Text;
        }

        public static string AddLeadZero(string Zahl)
        {
            // result -.999 = -0.999
            Zahl = Zahl.Trim();

            // Only a leading point, with or without a sign, gets the zero: ".5" becomes "0.5" and
            // "+.5" becomes "+0.5". Any other string is only trimmed.
            if (Zahl.StartsWith(".", StringComparison.Ordinal))
                Zahl = "0" + Zahl.Trim();
            else if (Zahl.StartsWith("+.", StringComparison.Ordinal) || Zahl.StartsWith("-.", StringComparison.Ordinal))
                Zahl = Zahl.Trim().Substring(0, 1) + "0" + Zahl.Substring(1);
            return Zahl;
        }

        /// <summary>
        /// Replaces only the first comma with a point. For example, "1,5" gives "1.5", ",5" gives
        /// ".5", and "1,2,3" gives "1.2,3". Text without a comma is returned unchanged.
        /// </summary>
        public static string CommaToPoint(string Text)
        {
            string ret = "";
            Int32 IStart = Text.IndexOf(",", 0);
            if (IStart >= 0)
            {
                if (IStart < Text.Length)
                {
                    if (IStart == 0)
                        ret = "." + Text.Substring(IStart + 1);
                    else
                        ret = Text.Substring(0, IStart) + "." + Text.Substring(IStart + 1);
                }
                else
                    ret = Text.Substring(0, IStart - 1) + ".";

            }
            else
                ret = Text;
            return ret;

        }

        public static bool CheckNumInGravur(string Text) //check if there is a number in the gravurstring
        {
            // CHECK IF THERE IS A NUMBER!
            Int32 POS_Start = 0, POST_Stop = 0;
            string ZW_Text, HelpText1 = "", HelpText2 = "", writetext = "";
            bool ret = false;
            ZW_Text = Text;
            POS_Start = ZW_Text.IndexOf("*/", 0);
            if (POS_Start >= 0)
                HelpText1 = ZW_Text.Substring(POS_Start, 2);

            if (POS_Start >= 0)
            {
                if (ZW_Text.Length > 3)
                {
                    POST_Stop = ZW_Text.IndexOf("/*", POS_Start + 2);
                    if (POST_Stop >= 0)
                        HelpText2 = ZW_Text.Substring(POST_Stop, 2);
                    if (POST_Stop > (POS_Start + 2))
                    {
                        writetext = Text.Substring(POS_Start + 2, POST_Stop - POS_Start - 2);
                    }
                }
            }


            if (ZW_Text.Contains("*//*") || (HelpText1 == "*/" && HelpText2 == "/*" && POST_Stop > (POS_Start + 2)))
            {
                if (POST_Stop > (POS_Start + 1))
                    ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Fills the template's '0' characters with the number's digits from right to left and
        /// keeps every other character. For example, "000" with 42 gives "042", and "A-00" with 7
        /// gives "A-07". Surplus leading digits are dropped ("00" with 123 gives "23"), and a minus
        /// sign fills a slot like a digit ("000" with -5 gives "0-5").
        /// </summary>
        public static string ConvertNumToStingByTemplate(string Text, Int32 zahl)
        {
            char[] array = Text.ToCharArray();
            string zahlstring = zahl.ToString();
            char[] zahlarray = zahlstring.ToCharArray();
            char replace = '0';
            Int32 arrayadressind = array.Length - 1;// index oben - 1
            Int32 arrayadresszah = zahlarray.Length - 1;
            Int32 j;
            for (; arrayadresszah >= 0; arrayadresszah--)
            {
                for (j = arrayadressind; j >= 0; j--)
                {
                    if (array[j] == replace)
                    {
                        array[j] = zahlarray[arrayadresszah];
                        // The search for the next slot restarts left of the slot just filled, so a
                        // written '0' digit is never taken as a placeholder again.
                        arrayadressind = j - 1;
                        break;
                    }
                }
            }

            string convertedstring = new string(array, 0, array.Length);

            return convertedstring;
        }

        /// <summary>
        /// Loads the RTF into a temporary RichTextBox and returns its plain text. The using block
        /// disposes the control after Text has been read.
        /// </summary>
        public static string ConvertToText(string rtf)
        {
            using (RichTextBox rtb = new RichTextBox())
            {
                rtb.Rtf = rtf;
                return rtb.Text;
            }
        }
    }
}
