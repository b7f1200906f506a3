/*
 * Scales the marked CAD objects of the current file about an insertion point and leaves the scaled
 * copies in frmMaster.CAD_Daten_Temp, without writing back to A.CAD_Daten. The work runs in fixed
 * order: save an undo state, clear the temporary array and copy each marked object into its slot,
 * then move every copy so the insertion point becomes (0,0). Next it gets the extents through
 * LimitenErmitteln, derives a scale factor from the requested size, and finally scales each copy
 * and moves it back. The temporary array, its count ObjektNrTemp and the bounds record sk_sy_gr
 * are shared state on frmMaster that later code reads.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Printing;
using XPExplorerBar;
using INTERPRETER;
using DEV_UTILS;
using STRUDAT;
using MAGL;
using DAT;
using DRATAVAN;
using nccad;

namespace nccad
{
    partial class Bearbeiten
    {
          /// <summary>
          /// Returns the size of the other axis after scaling when scaleReference is 1 or 2, and 0
          /// in any other mode or when the initial clear fails. Mode 1 fits the X extent to the
          /// target, mode 2 fits the Y extent, and any other value takes the larger of the two
          /// ratios. When ausParameter is true, X2 and Y2 are target sizes; otherwise they are a
          /// second picked point, and the target size is its distance from the insertion point.
          /// </summary>
          public static double CAD_Objekt_skalieren_new(double EinfuegePunktX1, double EinfuegePunktY1, double X2, double Y2,
            frmMaster MyForm, bool ausParameter, int scaleReference
            )
        { 

            // MinX, MinY, MaxX and MaxY start at ±20000000 and are passed by ref to
            // LimitenErmitteln, which returns the extents through them.
            double   MinX , MinY , MaxX;
            double MaxY;
            bool   BearbChange;
            double MaxLen_X   , MaxLen_Y ;
            double TransValue;

            // SKmaxW and SKmaxH are the target-to-current ratios per axis; SKx2 and SKy2 are the
            // target sizes as absolute values.
            double SKmaxW;
            double SKmaxH;
            double SKx2;
            double SKy2;

            // Temp stays 0 unless scaleReference is 1 or 2, so the early return and mode 0 both
            // yield 0.
            double Temp = 0d;

            Strukturen.GERADE Line;
            Strukturen.RECHTECK Rect;
            Strukturen.KREISUNDBOGEN HoleCircle;
            Strukturen.KREISUNDBOGEN Arc;
            Strukturen.POLYLINE tempPolyline;
            Strukturen.PUNKT tempPunkt;
            Strukturen.POLYLINE punkteliste;
            Strukturen.ELLIPSE Elli;
            Strukturen.PUNKT tempPoint = default(Strukturen.PUNKT);

            MinX = 20000000d;
            MinY = 20000000d;
            MaxX = -20000000;
            MaxY = -20000000;
            TransValue = 1;

            // Undo speichern.
            BearbChange = MyForm.Undo_Save();
            // The undo button is enabled only when Undo_Save reports that a state was stored; the
            // undo snapshot is taken before anything is changed.
            if (BearbChange)  
                MyForm.btnUndo.Enabled = true;

            // CAD Daten_Temp löschen. (initialisieren) 
            try
            {
                // Clears ObjektNrTemp + 1 slots, which is the count stored by the previous run
                // plus the unused slot 0. If that range is larger than the array, the exception
                // leads to the early return with 0, and the undo state saved above stays in place.
                Array.Clear(frmMaster.CAD_Daten_Temp, 0, frmMaster.ObjektNrTemp + 1);
            }
            catch (Exception ex)
            {
                if (A.Develop)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return Temp;
            }

            // Temp slots are 1-based like Marked_Objects, so slot 0 is never filled.
            int Temp_ObjektNr = 1;

            // Copies each marked object into the temp slot with the same index. Entries whose
            // object number is 0 or beyond CAD_Daten_Count leave their slot as cleared.
            for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++)
            {
                if (A.Marked_Objects[i] > 0 && A.Marked_Objects[i] <= A.File_Data[A.FileNr].CAD_Daten_Count)
                {
                    if (frmMaster.CAD_Daten_Temp.Length <= Temp_ObjektNr)
                    {
                        Array.Resize(ref frmMaster.CAD_Daten_Temp, Temp_ObjektNr + 200);
                    }

                    // Polygon types 6, 14 and 15 get their own point array of LastIndex + 1
                    // elements, filled point by point. The coordinate writes in the passes below
                    // then go to this array rather than the one it was copied from.
                    if (A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Typ == 6 || A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Typ == 14 || A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Typ == 15)
                    {
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr] = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]];
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr].Polygon.LastIndex = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Polygon.LastIndex;
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr].Polygon.Points.P = new Strukturen.PUNKT[A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Polygon.LastIndex + 1];
                        for (int j = 0; j <= A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Polygon.LastIndex; j++)
                        {
                            frmMaster.CAD_Daten_Temp[Temp_ObjektNr].Polygon.Points[j] = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Polygon.Points[j];
                        }
                    }
                    else if (A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].Typ == 13)
                    {
                        // Type 13 point lists get the same treatment: a fresh array sized
                        // LastIndex + 1 receives a copy of each point.
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr] = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]];
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr].PunkteListe.LastIndex = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].PunkteListe.LastIndex;
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr].PunkteListe.Points.P = new Strukturen.PUNKT[A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].PunkteListe.LastIndex + 1];
                        for (int j = 0; j <= A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].PunkteListe.LastIndex; j++)
                        {
                            frmMaster.CAD_Daten_Temp[Temp_ObjektNr].PunkteListe.Points[j] = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]].PunkteListe.Points[j];
                        }
                    }
                    else
                    {
                        // All other types are copied by plain assignment of the whole entry.
                        frmMaster.CAD_Daten_Temp[Temp_ObjektNr] = A.CAD_Daten[A.FileNr][A.Marked_Objects[i]];
                    }
                }
                // The counter advances even for skipped marks, so temp slot i always belongs to
                // Marked_Objects[i].
                Temp_ObjektNr++;
            }

            // Trims the array to exactly Marked_Objects_Count + 1 entries, and the next line
            // records the count so the clear at the start of the next run covers these slots.
            Array.Resize(ref frmMaster.CAD_Daten_Temp, frmMaster.Marked_Objects_Count + 1);
            frmMaster.ObjektNrTemp = frmMaster.Marked_Objects_Count;

            // Alles erst einmal an den Ursprung verschieben.
            for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++)
            {
                // First pass: subtracting the insertion point makes it the origin, so multiplying
                // by the factor later scales about that point. Example: insertion (10,10) and P1
                // (50,30) give (40,20). For rectangle types 3, 51 and 48, the Origin comes from
                // the centre when Flag_BP is 5 and from P1 otherwise.
                if (frmMaster.CAD_Daten_Temp[i].Typ == 3 || frmMaster.CAD_Daten_Temp[i].Typ == 51 || frmMaster.CAD_Daten_Temp[i].Typ == 48)
                {
                    Rect = frmMaster.CAD_Daten_Temp[i].Rechteck;
                    Rect.P1.X = Rect.P1.X - EinfuegePunktX1;
                    Rect.P1.Y = Rect.P1.Y - EinfuegePunktY1;
                    // so wie beim Objekt Verschieben.

                    if (frmMaster.CAD_Daten_Temp[i].Rechteck.Flag_BP == 5)
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = Rect.Mittelpunkt.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = Rect.Mittelpunkt.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = Rect.Mittelpunkt.Z;
                    }
                    else
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = Rect.P1.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = Rect.P1.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = Rect.P1.Z;
                    }

                    frmMaster.CAD_Daten_Temp[i].Rechteck = Rect;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 2)
                {

                    Line = frmMaster.CAD_Daten_Temp[i].Gerade;

                    Line.P1.X = Line.P1.X - EinfuegePunktX1;
                    Line.P1.Y = Line.P1.Y - EinfuegePunktY1;
                    Line.P2.X = Line.P2.X - EinfuegePunktX1;
                    Line.P2.Y = Line.P2.Y - EinfuegePunktY1;

                    // so wie beim Objekt Verschieben.
                    // ****************************
                    //  aktualisieren Variablen
                    // ****************************
                    Line.M.X = (Line.P2.X + Line.P1.X) / 2;
                    Line.M.Y = (Line.P2.Y + Line.P1.Y) / 2;
                    Line.GradWinkel = TrigonometrieGeometrie.DrehWink(Line.P2.X - Line.P1.X, Line.P2.Y - Line.P1.Y) * 180 / Math.PI;
                    Line.L = Math.Sqrt((Line.P1.X - Line.P2.X) * (Line.P1.X - Line.P2.X) + (Line.P1.Y - Line.P2.Y) * (Line.P1.Y - Line.P2.Y));

                    if (Line.Flag_BP == 3)
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = Line.M.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = Line.M.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = Line.M.Z;
                    }
                    else
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = Line.P1.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = Line.P1.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = Line.P1.Z;
                    }

                    frmMaster.CAD_Daten_Temp[i].Gerade = Line;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 4)
                {

                    // For full circles, the start point and the centre are shifted, and Origin
                    // follows the centre.
                    HoleCircle = frmMaster.CAD_Daten_Temp[i].KreisBogen;

                    HoleCircle.Startpunkt.X = HoleCircle.Startpunkt.X - EinfuegePunktX1;
                    HoleCircle.Startpunkt.Y = HoleCircle.Startpunkt.Y - EinfuegePunktY1;
                    HoleCircle.M.X = HoleCircle.M.X - EinfuegePunktX1;
                    HoleCircle.M.Y = HoleCircle.M.Y - EinfuegePunktY1;

                    frmMaster.CAD_Daten_Temp[i].Origin.X = HoleCircle.M.X;
                    frmMaster.CAD_Daten_Temp[i].Origin.Y = HoleCircle.M.Y;
                    frmMaster.CAD_Daten_Temp[i].Origin.Z = HoleCircle.M.Z;

                    frmMaster.CAD_Daten_Temp[i].KreisBogen = HoleCircle;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 5)
                {

                    // Arcs are handled like circles here: the start point and the centre move, and
                    // the end point is rebuilt only in the scaling pass.
                    Arc = frmMaster.CAD_Daten_Temp[i].KreisBogen;

                    Arc.Startpunkt.X = Arc.Startpunkt.X - EinfuegePunktX1;
                    Arc.Startpunkt.Y = Arc.Startpunkt.Y - EinfuegePunktY1;
                    Arc.M.X = Arc.M.X - EinfuegePunktX1;
                    Arc.M.Y = Arc.M.Y - EinfuegePunktY1;


                    frmMaster.CAD_Daten_Temp[i].Origin.X = Arc.M.X;
                    frmMaster.CAD_Daten_Temp[i].Origin.Y = Arc.M.Y;
                    frmMaster.CAD_Daten_Temp[i].Origin.Z = Arc.M.Z;

                    frmMaster.CAD_Daten_Temp[i].KreisBogen = Arc;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 6 || frmMaster.CAD_Daten_Temp[i].Typ == 14 || frmMaster.CAD_Daten_Temp[i].Typ == 15)
                {

                    // Each polygon point is rewritten through tempPoint, which only sets X and Y.
                    // Any other fields of tempPoint carry over from earlier iterations.
                    tempPolyline = frmMaster.CAD_Daten_Temp[i].Polygon;
                    for (int j = 0; j <= tempPolyline.LastIndex; j++)
                    {
                        tempPoint.X = tempPolyline.Points[j].X - EinfuegePunktX1;
                        tempPoint.Y = tempPolyline.Points[j].Y - EinfuegePunktY1;
                        frmMaster.CAD_Daten_Temp[i].Polygon.Points[j] = tempPoint;
                    }
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 12)
                {
                    // A single point (type 12) is shifted, and no Origin is set for it.
                    tempPunkt = frmMaster.CAD_Daten_Temp[i].Punkt;
                    tempPunkt.X = tempPunkt.X - EinfuegePunktX1;
                    tempPunkt.Y = tempPunkt.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Punkt = tempPunkt;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 13)
                {
                    punkteliste = frmMaster.CAD_Daten_Temp[i].PunkteListe;
                    for (int j = 0; j <= punkteliste.LastIndex; j++)
                    {
                        tempPoint.X = punkteliste.Points[j].X - EinfuegePunktX1;
                        tempPoint.Y = punkteliste.Points[j].Y - EinfuegePunktY1;
                        frmMaster.CAD_Daten_Temp[i].PunkteListe.Points[j] = tempPoint;
                    }
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == 17)
                {
                    // For type 17, P1 is shifted in place. The corner coordinates are recomputed
                    // from it, and the Langloch data is then derived from the updated rectangle.
                    frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X = frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X - EinfuegePunktX1;
                    frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y = frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[i].Rechteck);
                    frmMaster.CAD_Daten_Temp[i].Langloch = TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[i].Rechteck);
                }

                else if (frmMaster.CAD_Daten_Temp[i].Typ == 18)
                {

                    // Ellipses shift both P and the centre M, and Origin follows the centre.
                    Elli =  frmMaster.CAD_Daten_Temp[i].Ellipse;
                    Elli.P.X = Elli.P.X - EinfuegePunktX1;
                    Elli.P.Y = Elli.P.Y - EinfuegePunktY1;
                    Elli.M.X = Elli.M.X - EinfuegePunktX1;
                    Elli.M.Y = Elli.M.Y - EinfuegePunktY1;

                    frmMaster.CAD_Daten_Temp[i].Origin.X = Elli.M.X;
                    frmMaster.CAD_Daten_Temp[i].Origin.Y = Elli.M.Y;
                    frmMaster.CAD_Daten_Temp[i].Origin.Z = Elli.M.Z;

                    frmMaster.CAD_Daten_Temp[i].Ellipse = Elli;
                }
            }

            // Returns through the four refs the extents that the scale factors below are measured
            // against.
            LimitenErmitteln(frmMaster.Marked_Objects_Count, ref MinX, ref MinY, ref MaxX, ref MaxY);
            //Automatische Ermittlung des Bezugspunkts entsprechend des Einfügepunkts
            MaxLen_X = Math.Max(Math.Abs(MinX), Math.Abs(MaxX));
            MaxLen_Y = Math.Max(Math.Abs(MinY), Math.Abs(MaxY));

            // Stores the extents in sk_sy_gr, with Width and Height holding these reach values
            // rather than Max minus Min, and Anzeigen set to false.
            frmMaster.sk_sy_gr.Left = MinX;
            frmMaster.sk_sy_gr.Right = MaxX;
            frmMaster.sk_sy_gr.Top = MaxY;
            frmMaster.sk_sy_gr.Bottom = MinY;
            frmMaster.sk_sy_gr.Width = MaxLen_X;
            frmMaster.sk_sy_gr.Height = MaxLen_Y;
            frmMaster.sk_sy_gr.Anzeigen = false;

            // jetzt nur um EinfuegePunkt. ( final = Einfügepunkt + Größe )
            MaxLen_X = Math.Max(Math.Abs(frmMaster.sk_sy_gr.Left), Math.Abs(frmMaster.sk_sy_gr.Right));
            MaxLen_Y = Math.Max(Math.Abs(frmMaster.sk_sy_gr.Top), Math.Abs(frmMaster.sk_sy_gr.Bottom));

            // When ausParameter is true, X2 and Y2 are the target sizes themselves; otherwise the
            // size is the picked point's distance from the insertion point on each axis.
            if (ausParameter)
            {
                SKx2 = Math.Abs(X2);
                SKy2 = Math.Abs(Y2);
            }
            else
            {
                SKx2 = Math.Abs(X2 - EinfuegePunktX1);
                SKy2 = Math.Abs(Y2 - EinfuegePunktY1);
            }

            // Example: MaxLen 40 by 20 and a picked point at (90,50) with insertion (10,10) give
            // SKx2 80 and SKy2 40, so both ratios are 2. If MaxLen_Y is 0, SKmaxH falls back to
            // the width ratio.
            SKmaxW = SKx2 / MaxLen_X;
            SKmaxH = MaxLen_Y > 0 ? SKy2 / MaxLen_Y : SKmaxW;

            // Example: in mode 1 with SKmaxW 2 and MaxLen_Y 20, the factor is 2 and Temp becomes
            // 40, the resulting Y reach. Mode 2 mirrors this for X.
            if (scaleReference == 1)
            {
                TransValue = SKmaxW;
                Temp = (MaxLen_Y) * TransValue;
            }
            else if (scaleReference == 2)
            {
                TransValue = SKmaxH;
                Temp = (MaxLen_X) * TransValue;
            }
            else { 
                // bisher modus 0
                TransValue = Math.Max(SKmaxW, SKmaxH);
            }

            //------------------------ objekte skalieren und verschieben "EinfuegePunkt" -------------------
            for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++)
            {
                if (A.Marked_Objects[i] > 0 && A.Marked_Objects[i] <= A.File_Data[A.FileNr].CAD_Daten_Count)
                {
                    if (frmMaster.CAD_Daten_Temp[i].Typ == 3 || frmMaster.CAD_Daten_Temp[i].Typ == 51 || frmMaster.CAD_Daten_Temp[i].Typ == 48)
                    {
                        Rect = frmMaster.CAD_Daten_Temp[i].Rechteck;
                        // Only P1 is placed by the formula, while length and width are scaled
                        // directly. GetEckKoordinaten then rebuilds the corners, and Origin is set
                        // from the rebuilt centre or P1.
                        Rect.P1.X = Rect.P1.X * TransValue + EinfuegePunktX1;
                        Rect.P1.Y = Rect.P1.Y * TransValue + EinfuegePunktY1;
                        Rect.Laenge = Rect.Laenge * TransValue;
                        Rect.Breite = Rect.Breite * TransValue;

                        Rect = TrigonometrieGeometrie.GetEckKoordinaten(Rect);

                        if (frmMaster.CAD_Daten_Temp[i].Rechteck.Flag_BP == 5)
                        {
                            frmMaster.CAD_Daten_Temp[i].Origin.X = Rect.Mittelpunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Origin.Y = Rect.Mittelpunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].Origin.Z = Rect.Mittelpunkt.Z;
                        }
                        else
                        {
                            frmMaster.CAD_Daten_Temp[i].Origin.X = Rect.P1.X;
                            frmMaster.CAD_Daten_Temp[i].Origin.Y = Rect.P1.Y;
                            frmMaster.CAD_Daten_Temp[i].Origin.Z = Rect.P1.Z;
                        }

                        frmMaster.CAD_Daten_Temp[i].Rechteck= Rect;

                    }
                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 2)
                    {

                        Line = frmMaster.CAD_Daten_Temp[i].Gerade;
                        // Both end points are scaled about the insertion point. The angle,
                        // midpoint and length are then recomputed, so the length grows by
                        // TransValue and the angle stays the same. Origin follows the same Flag_BP
                        // 3 rule as before.
                        Line.P1.X = Line.P1.X * TransValue + EinfuegePunktX1;
                        Line.P1.Y = Line.P1.Y * TransValue + EinfuegePunktY1;
                        Line.P2.X = Line.P2.X * TransValue + EinfuegePunktX1;
                        Line.P2.Y = Line.P2.Y * TransValue + EinfuegePunktY1;


                        Line.GradWinkel = TrigonometrieGeometrie.DrehWink(Line.P2.X - Line.P1.X, Line.P2.Y - Line.P1.Y) * 180 / Math.PI;
                        Line.M.X = (Line.P2.X + Line.P1.X) / 2;
                        Line.M.Y = (Line.P2.Y + Line.P1.Y) / 2;
                        Line.L = Math.Sqrt((Line.P1.X - Line.P2.X) * (Line.P1.X - Line.P2.X) + (Line.P1.Y - Line.P2.Y) * (Line.P1.Y - Line.P2.Y));

                        // so wie beim Objekt Verschieben.

                        if (Line.Flag_BP == 3)
                        {
                            frmMaster.CAD_Daten_Temp[i].Origin.X = Line.M.X;
                            frmMaster.CAD_Daten_Temp[i].Origin.Y = Line.M.Y;
                            frmMaster.CAD_Daten_Temp[i].Origin.Z = Line.M.Z;
                        }
                        else
                        {
                            frmMaster.CAD_Daten_Temp[i].Origin.X = Line.P1.X;
                            frmMaster.CAD_Daten_Temp[i].Origin.Y = Line.P1.Y;
                            frmMaster.CAD_Daten_Temp[i].Origin.Z = Line.P1.Z;
                        }

                        frmMaster.CAD_Daten_Temp[i].Gerade = Line;
                    }
                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 4)
                    {
                        HoleCircle = frmMaster.CAD_Daten_Temp[i].KreisBogen;
                        // For full circles, the end point is set equal to the scaled start point.
                        // The radius is recomputed as the distance between start and centre, so a
                        // radius of 5 with factor 2 becomes 10.
                        HoleCircle.Startpunkt.X = HoleCircle.Startpunkt.X * TransValue + EinfuegePunktX1;
                        HoleCircle.Startpunkt.Y = HoleCircle.Startpunkt.Y * TransValue + EinfuegePunktY1;
                        HoleCircle.M.X = HoleCircle.M.X * TransValue + EinfuegePunktX1;
                        HoleCircle.M.Y = HoleCircle.M.Y * TransValue + EinfuegePunktY1;
                        HoleCircle.Endpunkt.X = HoleCircle.Startpunkt.X;
                        HoleCircle.Endpunkt.Y = HoleCircle.Startpunkt.Y;
                        HoleCircle.Radius = TrigonometrieGeometrie.Pythagora(HoleCircle.Startpunkt.X - HoleCircle.M.X, HoleCircle.Startpunkt.Y - HoleCircle.M.Y);

                        frmMaster.CAD_Daten_Temp[i].Origin.X = HoleCircle.M.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = HoleCircle.M.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = HoleCircle.M.Z;

                        frmMaster.CAD_Daten_Temp[i].KreisBogen = HoleCircle;
                    }

                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 5)
                    {
                        // The arc radius is recomputed from the scaled start and centre. The end
                        // point is then rebuilt from the centre, the new radius and Endwinkel,
                        // which Math.Cos and Math.Sin treat as radians.
                        Arc = frmMaster.CAD_Daten_Temp[i].KreisBogen;
                        Arc.Startpunkt.X = Arc.Startpunkt.X * TransValue + EinfuegePunktX1;
                        Arc.Startpunkt.Y = Arc.Startpunkt.Y * TransValue + EinfuegePunktY1;
                        Arc.M.X = Arc.M.X * TransValue + EinfuegePunktX1;
                        Arc.M.Y = Arc.M.Y * TransValue + EinfuegePunktY1;
                        Arc.Radius = TrigonometrieGeometrie.Pythagora(Arc.Startpunkt.X - Arc.M.X, Arc.Startpunkt.Y - Arc.M.Y);
                        Arc.Endpunkt.X = Arc.M.X + Arc.Radius * Math.Cos(Arc.Endwinkel);
                        Arc.Endpunkt.Y = Arc.M.Y + Arc.Radius * Math.Sin(Arc.Endwinkel);

                        frmMaster.CAD_Daten_Temp[i].Origin.X = Arc.M.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = Arc.M.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = Arc.M.Z;

                        frmMaster.CAD_Daten_Temp[i].KreisBogen = Arc;
                    }

                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 6 || frmMaster.CAD_Daten_Temp[i].Typ == 14 || frmMaster.CAD_Daten_Temp[i].Typ == 15)
                    {
                        // Every polygon point is scaled and moved back. The first point (j == 0)
                        // also becomes the object's Origin, with X and Y set and Z left as it was.
                        tempPolyline = frmMaster.CAD_Daten_Temp[i].Polygon;

                        for (int j = 0; j <= tempPolyline.LastIndex; j++)
                        {
                            tempPoint.X = tempPolyline.Points[j].X * TransValue + EinfuegePunktX1;
                            tempPoint.Y = tempPolyline.Points[j].Y * TransValue + EinfuegePunktY1;

                            if (j == 0)
                            {
                                frmMaster.CAD_Daten_Temp[i].Origin.X = tempPoint.X;
                                frmMaster.CAD_Daten_Temp[i].Origin.Y = tempPoint.Y;
                            }

                            frmMaster.CAD_Daten_Temp[i].Polygon.Points[j] = tempPoint;
                        }
                    }
                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 12)
                    {
                        // Single points are scaled and moved back without an Origin update.
                        tempPunkt = frmMaster.CAD_Daten_Temp[i].Punkt;
                        tempPunkt.X = tempPunkt.X * TransValue + EinfuegePunktX1;
                        tempPunkt.Y = tempPunkt.Y * TransValue + EinfuegePunktY1;
                        frmMaster.CAD_Daten_Temp[i].Punkt = tempPunkt;
                    }

                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 13)
                    {
                        // Point lists are scaled point by point, and no Origin is set for them.
                        punkteliste = frmMaster.CAD_Daten_Temp[i].PunkteListe;

                        for (int j = 0; j <= punkteliste.LastIndex; j++)
                        {
                            tempPoint.X = punkteliste.Points[j].X * TransValue + EinfuegePunktX1;
                            tempPoint.Y = punkteliste.Points[j].Y * TransValue + EinfuegePunktY1;

                            frmMaster.CAD_Daten_Temp[i].PunkteListe.Points[j] = tempPoint;
                        }
                    }
                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 17)
                    {
                        // Type 17 scales P1, length and width like a rectangle. It recomputes the
                        // corners, and then rebuilds the Langloch data from the stored result.
                        Rect = frmMaster.CAD_Daten_Temp[i].Rechteck;
                        Rect.P1.X = Rect.P1.X * TransValue + EinfuegePunktX1;
                        Rect.P1.Y = Rect.P1.Y * TransValue + EinfuegePunktY1;
                        Rect.Laenge = Rect.Laenge * TransValue;
                        Rect.Breite = Rect.Breite * TransValue;
                        Rect = TrigonometrieGeometrie.GetEckKoordinaten(Rect);
                        frmMaster.CAD_Daten_Temp[i].Rechteck= Rect;

                        frmMaster.CAD_Daten_Temp[i].Langloch = TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[i].Rechteck);
                    }

                    else if (frmMaster.CAD_Daten_Temp[i].Typ == 18)
                    {
                        // Only P and the centre M of an ellipse are scaled and moved; any other
                        // ellipse fields keep their copied values. Origin follows the new centre.
                        Elli = frmMaster.CAD_Daten_Temp[i].Ellipse;

                        Elli.P.X = Elli.P.X * TransValue + EinfuegePunktX1;
                        Elli.P.Y = Elli.P.Y * TransValue + EinfuegePunktY1;
                        Elli.M.X = Elli.M.X * TransValue + EinfuegePunktX1;
                        Elli.M.Y = Elli.M.Y * TransValue + EinfuegePunktY1;


                        frmMaster.CAD_Daten_Temp[i].Origin.X = Elli.M.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = Elli.M.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = Elli.M.Z;

                        frmMaster.CAD_Daten_Temp[i].Ellipse = Elli;

                    }
                }
            }

            // The scaled objects stay in CAD_Daten_Temp, with ObjektNrTemp holding their count.
            // Only the other-axis size from mode 1 or 2 is returned, or 0.
            return Temp;
        

        }
    }
}
