/*
 * Draws three kinds of CAD objects with OpenGL immediate mode: polygons, horizontal dimensions,
 * and text in a stroke font built from FontHandling tables. Each drawing step runs between
 * Transformation_Setzen and Transformation_Zuruecksetzen for the given plane. Object data comes
 * from DAT.A.CAD_Daten of the current file, or from frmMaster.CAD_Daten_Temp when TempFlag is set.
 * After drawing, snap points are appended to frmMaster.Fang_Punkte or Fang_PunkteTemp, and the
 * counters FangPunkteNr or FangPunkteNrTemp in DAT.A.File_Data are advanced. OPGL_BemassungHor
 * writes the text and its anchor rectangle back into the object before it calls
 * OPGL_OldGravurTextDraw, because that method reads them from there.
 */
using System;
using System.Text;
using STRUDAT;
using OpenGLSharp.SceneGraph;
using KOSY_UTILS;
using MISC;
using MWBridge;

namespace nccad
{
    public partial class OPGL_Draw
    {

        /// <summary>
        /// Draws either a stored polygon (Objektnummer &gt; 0) or the polygon being entered
        /// (Objektnummer &lt;= 0). The polygon being entered is taken from
        /// frmMaster.Stuetzpunkte_Polygon, with a rubber-band segment to the cursor point
        /// CADValTemp.P2. In the five CAM/IGES modes the polygon is filled as a GL_POLYGON at z =
        /// 0. In every other mode its edges go to OPGL_GeradeDraw with the depth tief. Afterwards,
        /// its vertices are recorded as snap points.
        /// </summary>
        public void OPGL_PolygonDraw(int Objektnummer, int EbeneNr, float Alpha, bool TempFlag , bool Istpolygon, bool KreisringZeichnen)
        {
            float tief = 0;
            int i = 0;    // Zähler
            STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT P2 = new STRUDAT.Strukturen.PUNKT();

            // This is paired with Transformation_Zuruecksetzen. Each of the three exits (the two
            // early returns and the normal end) calls the reset, so the plane transformation never
            // stays active.
            Transformation_Setzen(EbeneNr);
            // The depth is read before the Objektnummer test, so the data array is indexed with
            // Objektnummer even when it is 0. The depth is only used for the edge drawing through
            // OPGL_GeradeDraw.
            if (!TempFlag)
            {
                tief = (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
            }
            else
            {
                tief = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
            }

            if (Objektnummer > 0)
            {
                // In these five modes the outline becomes one filled face. In any other mode it is
                // drawn segment by segment, so that depth and KreisringZeichnen apply.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM2D_BOHREN ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM3D_BOHREN  ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM_STRICHGRAVUR ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.IGES_Zeichnung_Create)
                {
                    if (!TempFlag)
                    {
                        if (Istpolygon)
                        {
                            // The colour is set once for the whole face, using the caller's plane
                            // and alpha.
                            OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);
                        }
                        OpenGL.glBegin(OpenGL.GL_POLYGON);
                        // The bound is inclusive, so LastIndex + 1 vertices are sent. For example,
                        // LastIndex 3 gives four vertices. GL_POLYGON closes the outline itself.
                        for (i = 0; (i <= (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex)); i++)
                        {
                            OpenGL.glVertex3f((float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i].Y, 0);
                        } // next i
                        OpenGL.glEnd();
                    }
                    else
                    { // Temporär
                        if (Istpolygon)
                        {
                            // Temporary objects are coloured for the active plane with alpha 1,
                            // whatever EbeneNr and Alpha were passed in.
                            OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1);
                        }
                        OpenGL.glBegin(OpenGL.GL_POLYGON);
                        for (i = 0; (i <= (frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.LastIndex)); i++)
                        {
                            OpenGL.glVertex3f((float)frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[i].X, (float)frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[i].Y, 0);
                        } // next i
                        OpenGL.glEnd();
                    }

                }
                else
                {
                    if (!TempFlag)
                    {
                        // Each pass joins point i to point i + 1, so the bound is strictly below
                        // LastIndex. For example, LastIndex 3 gives segments 0-1, 1-2 and 2-3. No
                        // segment from the last point back to the first is drawn here.
                        for (i = 0; (i < (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex)); i++)
                        {
                            // PUNKT is a struct, so P1 and P2 are copies. Setting Z to 0 flattens
                            // only the drawn segment, not the stored point.
                            P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i];
                            P1.Z = 0;
                            P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i + 1];
                            P2.Z = 0;
                            if (Istpolygon)
                            {
                                // The colour is applied again before every segment, not once for
                                // the whole polygon.
                                OPGL_Objektcolor_Set(Objektnummer, EbeneNr, Alpha);
                            }
                            OPGL_GeradeDraw(P1, P2, tief, Objektnummer, false, KreisringZeichnen);
                        } // next i
                    }
                    else
                    { // Temporäre Daten der aktiven Ebene werden gezeichnet
                        for (i = 0; (i < (frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.LastIndex)); i++)
                        {
                            P1 = frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[i];
                            P1.Z = 0;
                            P2 = frmMaster.CAD_Daten_Temp[Objektnummer].Polygon.Points[i + 1];
                            P2.Z = 0;
                            if (Istpolygon)
                            {
                                OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1);
                            }
                            OPGL_GeradeDraw(P1, P2, tief, Objektnummer, false, KreisringZeichnen);
                        } // next i
                    }
                } // Mode CAD/KL oder 3D
            } // Objektnummer = für Temp-Objekt
            else
            {
                // The polygon is being entered. With two or more support points, the fixed part is
                // drawn first, then the rubber band from the last point to the cursor. With fewer
                // points, only the rubber band from the first point is drawn.
                if (frmMaster.AnzahlStuetzpunkte > 1)
                {  // Zeichnung des Polygons auf der aktiven Ebene
                    if (Istpolygon)
                    {
                        OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1);
                    }
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM2D_BOHREN || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM3D_BOHREN || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.CAD_CAM_STRICHGRAVUR || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == Betriebsmodi.IGES_Zeichnung_Create)
                    {
                        OpenGL.glBegin(OpenGL.GL_POLYGON);
                        // The filled preview uses all AnzahlStuetzpunkte support points. It does
                        // not include the cursor point.
                        for (i = 0; (i < frmMaster.AnzahlStuetzpunkte); i++)
                        {
                            OpenGL.glVertex3f((float)frmMaster.Stuetzpunkte_Polygon[i].X, (float)frmMaster.Stuetzpunkte_Polygon[i].Y, 0);
                        } // next i
                        OpenGL.glEnd();
                        // The loop leaves i equal to AnzahlStuetzpunkte. Stepping back makes i the
                        // index of the last support point, which the rubber band below starts
                        // from. For example, 4 points give i = 4, then 3. The edge branch ends
                        // with the same i on its own.
                        i--;
                    }
                    else
                    {
                        // This gives AnzahlStuetzpunkte - 1 segments between consecutive support
                        // points.
                        for (i = 0; (i < frmMaster.AnzahlStuetzpunkte - 1); i++)
                        {
                            P1 = frmMaster.Stuetzpunkte_Polygon[i];
                            P1.Z = 0;
                            P2 = frmMaster.Stuetzpunkte_Polygon[i + 1];
                            P2.Z = 0;
                            if (Istpolygon)
                            {
                                OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1);
                            }
                            OPGL_GeradeDraw(P1, P2, tief, Objektnummer, false, KreisringZeichnen);
                        } // next i
                    }
                    // Once P2Ready is set, every support point goes into the temporary snap list
                    // and the method returns. No rubber band is drawn, and the temporary snap
                    // block at the end of the method is not reached on this path.
                    if (frmMaster.CADValTemp.P2Ready)
                    { // Letzter erfasster Punkt wird erst später angezeigt.
                        for (i = 0; (i < frmMaster.AnzahlStuetzpunkte); i++)
                        { // Alle bis auf den letzten wurden schon gezeichnet
                            // Speichern des erfassten Eckpunkt des Polygons
                            if ((frmMaster.Fang_PunkteTemp[DAT.A.FileNr].Length) <= DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp)
                            {
                                // The array grows to the counter plus 1000 whenever the counter
                                // reaches its length, so the write at index FangPunkteNrTemp stays
                                // in bounds. For example, length 1000 and counter 1000 resize it
                                // to 2000.
                                Array.Resize<Strukturen.FANGPUNKT>(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1000));
                            }
                            // Stored snap points have type 0 and are always visible. They carry
                            // the caller's Objektnummer.
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = frmMaster.Stuetzpunkte_Polygon[i];
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
                        } // next
                        Transformation_Zuruecksetzen(EbeneNr);  // Koordinatesystem auf Weltkoordinaten
                        return; // Keine weiteren Zeichnungen nach Schlussabzeichnen des Polygons
                    }

                    // Zeichnen der temporären Funktionen
                    P1 = frmMaster.Stuetzpunkte_Polygon[i];
                    // At this point i is the last support point's index, from either branch above.
                    // The rubber band runs from there to the current cursor position.
                    P1.Z = 0;
                    P2 = frmMaster.CADValTemp.P2;
                    P2.Z = 0;
                    if (Istpolygon)
                    {
                        OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1);
                    }
                    OPGL_GeradeDraw(P1, P2, tief, Objektnummer, false, KreisringZeichnen);
                }
                else
                {
                    // This is an exact floating-point comparison of all three coordinates, so a
                    // cursor only slightly off the first point still draws a segment. The
                    // transformation is reset before the early return to keep the pairing.
                    if (frmMaster.Stuetzpunkte_Polygon[0].X == frmMaster.CADValTemp.P2.X &&
                        frmMaster.Stuetzpunkte_Polygon[0].Y == frmMaster.CADValTemp.P2.Y &&
                        frmMaster.Stuetzpunkte_Polygon[0].Z == frmMaster.CADValTemp.P2.Z)
                    {
                        Transformation_Zuruecksetzen(EbeneNr);     // Koordinatesystem auf Weltkoordinaten
                        return; // Wenn der erste und der letzte Punkt identisch ist,
                    }        // wird nichts gezeichnet, um Absturz beim LU-Zerlegung zu vermeiden.
                    // Only the first support point exists as a start here, whatever i held before.
                    i = 0;

                    // Zeichnen der temporären Funktionen
                    P1 = frmMaster.Stuetzpunkte_Polygon[i];
                    P1.Z = 0;
                    P2 = frmMaster.CADValTemp.P2;
                    P2.Z = 0;
                    if (Istpolygon)
                    {
                        OPGL_TempObjektcolor_Set(Objektnummer, EbeneNr, 1);
                    }
                    OPGL_GeradeDraw(P1, P2, tief, Objektnummer, false, KreisringZeichnen);
                }
            }
            // Schreiben der Verbindungsstellen in Fang_Punkte
            if ((Objektnummer > 0) && (!TempFlag))
            {
                // Stored polygons add no snap points while any trim or extend button is checked.
                // Otherwise every vertex, including the last, is added with the object's own
                // Visible flag.
                if (!myMaster.btnTrimmen.Checked && !myMaster.btnTrimmen2Zeichnungsteile.Checked && !myMaster.btnTrimmenVerlaengern.Checked &&
                   !myMaster.btnVerlaengern.Checked && !myMaster.btnVerlaengern2Zeichnungsteile.Checked)
                {
                    for (i = 0; (i <= (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex)); i++)
                    {
                        // IncFang_Punkte gets the current counter before each write. The array is
                        // passed by ref so that the call can replace it; this loop does no length
                        // check of its own.
                        frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i];
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                        DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;
                    } // next i
                }
            }
            else
            { // Temporär
                // This runs for the polygon being entered and also for any call with TempFlag set.
                // In both cases the points come from frmMaster.Stuetzpunkte_Polygon, not from the
                // object's polygon, and each is marked visible.
                for (i = 0; (i < frmMaster.AnzahlStuetzpunkte); i++)
                {
                    if ((frmMaster.Fang_PunkteTemp[DAT.A.FileNr].Length) <= DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp)
                    {
                        Array.Resize<Strukturen.FANGPUNKT>(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], (DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1000));
                    }
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = frmMaster.Stuetzpunkte_Polygon[i];
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;
                } // next i
            }
            // This restores world coordinates after all drawing and snap-point updates.
            Transformation_Zuruecksetzen(EbeneNr);     // Koordinatesystem auf Weltkoordinaten
        }
        
        /// <summary>
        /// Draws a horizontal dimension: a line at height y1 between x1 and x2, arrows at both
        /// ends, two extension lines toward y2, and the measured value as stroke text. The text and
        /// its anchor are written back into the object, then drawn through OPGL_OldGravurTextDraw.
        /// Only stored dimensions add a snap point.
        /// </summary>
        public void OPGL_BemassungHor(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            double MassLaenge, TextLaenge;
            double Zahl, y2, y1, x2, x1, ZahlenBreite, StandardSchriftHoehe, HalbeSchriftHoehe;
            string Zeichen;
            STRUDAT.Strukturen.PUNKT P1, P2;
            STRUDAT.Strukturen.BEMASSUNG Bemassung = new STRUDAT.Strukturen.BEMASSUNG();
            STRUDAT.Strukturen.KOSYTEXT KOSYText = new STRUDAT.Strukturen.KOSYTEXT();
            STRUDAT.Strukturen.RECHTECK Rect = new STRUDAT.Strukturen.RECHTECK();

            // All fields are assigned because P1 is a struct declared without new. It must be
            // fully assigned before it is copied into P2.
            P1.A = 0;
            P1.B = 0;
            P1.C = 0;
            P1.X = 0;
            P1.Y = 0;
            P1.Z = 0;
            P1.U = 0;
            P1.V = 0;
            P1.W = 0;
            P2 = P1;



            // Bemassung, KOSYText and Rect are struct copies. Changes to the text and rectangle
            // only reach the object through the write-backs further down.
            if (!TempFlag)
            {
                Bemassung = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung;
                KOSYText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
                Rect = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
            }
            else
            {
                Bemassung = frmMaster.CAD_Daten_Temp[ObjektNummer].Bemassung;
                KOSYText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                Rect = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
            }

            x1 = Bemassung.x1;
            y1 = Bemassung.y1;
            x2 = Bemassung.x2;
            y2 = Bemassung.y2;
            // This is taken before the swap below, so the order of x1 and x2 does not matter. For
            // example, x1 = 50, x2 = 10 and Masstab 2 give 80.
            Zahl = Math.Abs((x2 - x1) * DAT.A.Masstab);
            StandardSchriftHoehe = KOSYText.FontHeight;
            // This fixed offset of 2 sets the gap and overshoot of the extension lines. It does
            // not depend on the font height, and it is negated below when y2 lies above y1.
            HalbeSchriftHoehe = 2.0d;
            // After the swap x1 is the left end. The arrow directions and the text positions
            // assume x1 <= x2.
            if (x1 > x2)
            {
                double temp = x1;
                x1 = x2;
                x2 = temp; //Vertauschen
            }
            // A zero length gives an empty text instead of a formatted zero.
            if (Zahl != 0.0D)
            {
                Zeichen = StringUtils.GetMassZahl(Zahl);
            }
            else
            {
                Zeichen = "";
            }
            // With extended parameters, only out-of-range values are replaced by defaults: a
            // FontNo outside 1..OldFontCount, an angle outside -45..45, or a spacing outside
            // 1..63. Otherwise the old font, angle 0 and spacing 20 are always forced.
            if (DAT.A.DevFlagSchriftParameterErweitert)
            {
                if ((KOSYText.FontNo <= 0) || (FontHandling.OldFontCount < KOSYText.FontNo)) KOSYText.FontNo = DAT.A.StandardBemassKosyFontNo;
                if ((KOSYText.FontAngle < -45.0) || (45.0 < KOSYText.FontAngle)) KOSYText.FontAngle = 0.0;
                if ((KOSYText.HSpacing < 1) || (63 < KOSYText.HSpacing)) KOSYText.HSpacing = DAT.A.StandardBemassHSpacing;
            }
            else
            {
                KOSYText.FontNo = FontHandling.OldKosyFontNo;
                KOSYText.FontAngle = 0.0;
                KOSYText.HSpacing = 20;
            }
            // A stored text wins over the computed value. The computed value is stored when the
            // text was empty, and it is written back below. Later calls then keep showing that
            // text until Text is cleared.
            if (KOSYText.Text == "") KOSYText.Text = Zeichen; else Zeichen = KOSYText.Text;
            ZahlenBreite = FontHandling.GetOldGravurTextLen(Zeichen, KOSYText.FontNo, KOSYText.FontAngle, StandardSchriftHoehe, KOSYText.HSpacing);
            MassLaenge = Math.Abs(x2 - x1);
            // The text width is padded by 6 to decide whether the text fits between the ends.
            TextLaenge = ZahlenBreite + 6.0;
            // When the span is not longer than the padded text, the text goes to the right of x2
            // and the arrows sit outside. For example, x1 = 0, x2 = 10 and text width 8 give
            // TextLaenge 14, so the line runs from -6 to 24 and the text starts at 13.
            if (MassLaenge <= TextLaenge)
            { // Bemassungslinie und Pfeile außerhalb der Bemassungsbasis -> 2 Linien
                P1.X = x1 - Math.Min(6.0, TextLaenge);
                P1.Y = y1;
                P1.Z = 0;
                P2.X = x2 + TextLaenge;
                P2.Y = y1;
                P2.Z = 0;
                // Each drawing step has its own Setzen/Zuruecksetzen pair. The pair is closed
                // before OPGL_OldGravurTextDraw, which sets the transformation itself.
                Transformation_Setzen(EbeneNr);
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
                Transformation_Zuruecksetzen(EbeneNr);

                // The text anchor lies 3 units right of x2 and 1 unit above the line, with
                // rotation 0.
                Rect.P1.X = x2 + 3.0;
                Rect.P1.Y = y1 + 1.0;
                Rect.P1.Z = 0;
                Rect.Winkel1 = 0;
                // This write-back is required because OPGL_OldGravurTextDraw reads GravurText and
                // Rechteck from the object, not from parameters.
                if (!TempFlag)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = KOSYText;
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rect;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = KOSYText;
                    frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rect;
                }
                OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);
                Transformation_Setzen(EbeneNr);

                // In the outside layout the arrows get angle 180 at x1 and 0 at x2. The inside
                // layout uses the opposite angles.
                DrawArrow(x1, y1, LaengePfeil, PfeilWinkel, 180.0, ObjektNummer);
                DrawArrow(x2, y1, LaengePfeil, PfeilWinkel, 0.0, ObjektNummer);
                Transformation_Zuruecksetzen(EbeneNr);
            }
            else
            {
                P1.X = x1; P1.Y = y1; P1.Z = 0; P2.X = x2; P2.Y = y1; P2.Z = 0;
                Transformation_Setzen(EbeneNr);
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
                Transformation_Zuruecksetzen(EbeneNr);

                // This centres the text on the span. For example, x1 = 0, x2 = 40 and width 10
                // give an anchor at 15, so the text covers 15 to 25.
                Rect.P1.X = (x2 + x1 - ZahlenBreite) / 2.0;
                Rect.P1.Y = y1 + 1.0;
                Rect.P1.Z = 0;
                Rect.Winkel1 = 0;
                Rect.Winkel1 = 0;
                if (!TempFlag)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = KOSYText;
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rect;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = KOSYText;
                    frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rect;
                }
                OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);
                Transformation_Setzen(EbeneNr);

                // In the inside layout the arrow angles are 0 at x1 and 180 at x2.
                DrawArrow(x1, y1, LaengePfeil, PfeilWinkel, 0.0, ObjektNummer);
                DrawArrow(x2, y1, LaengePfeil, PfeilWinkel, 180.0, ObjektNummer);
                Transformation_Zuruecksetzen(EbeneNr);
            }

            // Hilfslinien
            Transformation_Setzen(EbeneNr);
            // Both extension lines are shifted toward the measured points when y2 lies below y1,
            // and away from them when y2 lies above. Each line therefore ends 2 units short of its
            // measured point and runs 2 units past the dimension line. For example, y1 = 10 and y2
            // = 0 give a line from 2 to 12.
            if (y2 > y1) HalbeSchriftHoehe = -HalbeSchriftHoehe;
            P1.X = x1; P1.Y = y2 + HalbeSchriftHoehe; P1.Z = 0; P2.X = x1; P2.Y = y1 + HalbeSchriftHoehe; P2.Z = 0;
            OPGL_GeradeDraw_Fraesen(P1, P2, 0);
            P1.X = x2; P1.Y = y2 + HalbeSchriftHoehe; P1.Z = 0; P2.X = x2; P2.Y = y1 + HalbeSchriftHoehe; P2.Z = 0;
            OPGL_GeradeDraw_Fraesen(P1, P2, 0);
            Transformation_Zuruecksetzen(EbeneNr);


            // The snap point uses the object's unswapped Bemassung.x1 and y1, so it may be either
            // end of the dimension.
            if (!TempFlag)
            {
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.x1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.y1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Z = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;
            }
        }
        /// <summary>
        /// Draws an object's text using the stroke-font tables in FontHandling. The text, the
        /// anchor rectangle and the depth all come from the object. Each glyph is a run of coded
        /// point pairs that either move the pen or draw a segment through OPGL_GeradeDraw_Fraesen.
        /// The points are scaled, slanted, rotated and optionally mirrored before drawing.
        /// </summary>
        public void OPGL_OldGravurTextDraw(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            byte[] Zeichen;
            short Index, Ascii, CodeX, CodeY, ArrayPtr, ArrayEnd;
            double Size, Hub, x, y, Entferung, Abw;
            string Text = string.Empty;
            STRUDAT.Strukturen.PUNKT P1, P2;
            STRUDAT.Strukturen.KOSYTEXT KOSYText = new STRUDAT.Strukturen.KOSYTEXT();
            STRUDAT.Strukturen.RECHTECK Rect = new STRUDAT.Strukturen.RECHTECK();

            // This exits before the transformation is set, so no reset is needed here. After the
            // try begins, the finally block always resets it.
            if (!(FontHandling.OldFontCount > 0)) return;
            try
            {
                Transformation_Setzen(EbeneNr);

                float tief;
                if (!TempFlag)
                {
                    KOSYText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
                    Rect = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
                    tief = (float)DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Technologie.Tiefe;
                }
                else
                {
                    KOSYText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                    Rect = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
                    tief = (float)frmMaster.CAD_Daten_Temp[ObjektNummer].Technologie.Tiefe;
                }
                Text = KOSYText.Text;
                // For counter texts, the number inserted is Sonderzahl for special engraving,
                // FolgeNumSim during simulation, or otherwise Zaehlerstand + Schrittweite. For
                // example, 7 and 1 give 8. KOSYText is a local copy, so the stored counter is not
                // changed here.
                if (KOSYText.GravurtextMitZaehler && KOSYText.ZahlenfolgeAktiv)
                {
                    string ezt = Text;
                    if (KOSYText.Sondergravur)
                        Text = ConvertText(ezt, KOSYText.Sonderzahl);
                    else
                    {
                        if (DAT.A.SimulationRun)
                            Text = ConvertText(ezt, KOSYText.FolgeNumSim);
                        else
                            Text = ConvertText(ezt, KOSYText.Zaehlerstand + KOSYText.Schrittweite);  // Erhöhen des Zählerstandes
                    }
                }

                // The pen start is zeroed for definite assignment, because P1 is a struct declared
                // without new.
                P1.A = 0;
                P1.B = 0;
                P1.C = 0;
                P1.X = 0;
                P1.Y = 0;
                P1.Z = 0;
                P1.U = 0;
                P1.V = 0;
                P1.W = 0;
                P2 = P1;
                Index = KOSYText.FontNo;
                // An empty text or a negative font number draws nothing and adds no snap point.
                if ((Text.Length > 0) && (0 <= Index))
                {
                    // The text is encoded with the current culture's OEM code page. Each resulting
                    // byte then selects a glyph from the font tables.
                    Int32 OEMCD = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                    System.Text.Encoding Enc = System.Text.Encoding.GetEncoding(OEMCD);
                    Zeichen = Enc.GetBytes(Text);

                    Size = 0;
                    y = 0;
                    x = 0;
                    // Font coordinates are in hundredths, scaled so that BaseLine maps to
                    // FontHeight. For example, FontHeight 5 and BaseLine 200 give Hub 2.5, so a
                    // code of 100 becomes 2.5 units.
                    Hub = KOSYText.FontHeight / (FontHandling.OldFont[Index].BaseLine / 100.0);   // Faktor für Schriftskalierung

                    // The rotation Winkel1 and the slant FontAngle are passed straight to
                    // Math.Cos, Math.Sin and Math.Tan. The slant shifts each point sideways in
                    // proportion to its height.
                    double cosphi = Math.Cos(Rect.Winkel1);
                    double sinphi = Math.Sin(Rect.Winkel1);
                    double tan = Math.Tan(KOSYText.FontAngle);

                    for (int Buchstabe = 0; Buchstabe < Zeichen.GetLength(0); Buchstabe++)
                    {
                        // The byte minus 32 gives the glyph index, clamped to 0..223. For example,
                        // byte 20 gives -12, clamped to 0, and byte 255 gives 223. After each
                        // glyph, Size advances by the glyph's Size plus HSpacing, scaled by Hub.
                        Ascii = (short)(Zeichen[Buchstabe] - 32);
                        if (Ascii < 0) Ascii = 0;
                        if (223 < Ascii) Ascii = 223;

                        //Größe bestimmen
                        if (FontHandling.OldFontInfo[Index, Ascii].Length >= 3)
                        {
                            // Glyphs with a table length below 3 draw nothing, but they still
                            // advance Size. Starting CodeX at 0 makes the loop run at least once.
                            CodeX = 0;
                            // Codes are read in pairs (CodeX, CodeY). The loop goes on while CodeX
                            // is below 64 or between 128 and 191 and data remains. Any other CodeX
                            // ends the glyph.
                            ArrayPtr = (short)(FontHandling.OldFontInfo[Index, Ascii].Offset + 2);
                            ArrayEnd = (short)(ArrayPtr + FontHandling.OldFontInfo[Index, Ascii].Length - 3);
                            while (((CodeX < 64) || ((127 < CodeX) && (CodeX < 192))) && (ArrayPtr < ArrayEnd))
                            {
                                CodeX = FontHandling.OldFontData[Index, ArrayPtr];
                                ArrayPtr = (short)(ArrayPtr + 1);
                                CodeY = FontHandling.OldFontData[Index, ArrayPtr];
                                ArrayPtr = (short)(ArrayPtr + 1);

                                // A pair in the 128..191 range moves the pen without drawing a
                                // line. Both codes are reduced by 128 first.
                                if ((127 < CodeX) && (CodeX < 192))
                                {  // Punkt im Text
                                    CodeX = (short)(CodeX - 128);
                                    CodeY = (short)(CodeY - 128);
                                    // Entferung is the height above the anchor, counted from
                                    // BaseLine down to CodeY. Abw is the position along the text,
                                    // including the advance and the slant. For example, BaseLine
                                    // 100, CodeY 40 and Hub 1 give Entferung 0.6. The pair is then
                                    // rotated by Winkel1. MirrorFlag bit 1 mirrors x and bit 2
                                    // mirrors y about the anchor.
                                    Entferung = (FontHandling.OldFont[Index].BaseLine - CodeY) / 100.0 * Hub;
                                    Abw = Size + CodeX / 100.0 * Hub + Entferung * tan;
                                    if ((KOSYText.MirrorFlag & 0x1) == 0x1)
                                        x = Rect.P1.X - (Abw * cosphi - Entferung * sinphi);
                                    else
                                        x = Rect.P1.X + (Abw * cosphi - Entferung * sinphi);
                                    if ((KOSYText.MirrorFlag & 0x2) == 0x2)
                                        y = Rect.P1.Y - (Abw * sinphi + Entferung * cosphi);
                                    else
                                        y = Rect.P1.Y + (Abw * sinphi + Entferung * cosphi);

                                    P2.X = x;
                                    P2.Y = y;
                                    P2.Z = 0;
                                }
                                else if (CodeX < 64)
                                {  // Verbindungslinie im Text
                                    // A code below 64 draws a segment from the previous pen point
                                    // to this point, at the object's depth.
                                    Entferung = (FontHandling.OldFont[Index].BaseLine - CodeY) / 100.0 * Hub;
                                    Abw = Size + CodeX / 100.0 * Hub + Entferung * tan;
                                    if ((KOSYText.MirrorFlag & 0x1) == 0x1)
                                        x = Rect.P1.X - (Abw * cosphi - Entferung * sinphi);
                                    else
                                        x = Rect.P1.X + (Abw * cosphi - Entferung * sinphi);
                                    if ((KOSYText.MirrorFlag & 0x2) == 0x2)
                                        y = Rect.P1.Y - (Abw * sinphi + Entferung * cosphi);
                                    else
                                        y = Rect.P1.Y + (Abw * sinphi + Entferung * cosphi);

                                    P2.X = x;
                                    P2.Y = y;
                                    P2.Z = 0;
                                    OPGL_GeradeDraw_Fraesen(P1, P2, tief);
                                }
                                // The end point becomes the next start, after both a move and a
                                // drawn segment.
                                P1 = P2;
                            }
                        }

                        // Position des nächstens Zeichens bestimmen
                        Size += (FontHandling.OldFontInfo[Index, Ascii].Size + KOSYText.HSpacing) / 100.0 * Hub;
                    }
                    // Schreiben der Verbindungsstellen in Fang_Punkte
                    if (!myMaster.btnCADSkalieren.Checked)
                    {
                        // While the scaling button is checked, no snap point is added. Otherwise
                        // one snap point is added at the anchor Rechteck.P1.
                        if ((ObjektNummer > 0) && (!TempFlag))
                        {
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck.P1;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;
                        }
                        else if ((ObjektNummer == 0) && (!TempFlag))
                        { // Temporär
                            // Object number 0 without TempFlag goes to the temporary snap list,
                            // marked visible.
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck.P1;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            finally
            {
                // This resets the plane transformation on every exit from the try, including after
                // an exception.
                Transformation_Zuruecksetzen(EbeneNr);
            }
        }
    }
}
