/*
 * Scales the marked CAD objects of the current file about an insertion point, in two steps. The
 * preparation step saves an undo state, copies each marked object whose index is in range into the
 * shared array frmMaster.CAD_Daten_Temp, shifts the copies so the insertion point becomes the
 * origin, and stores their extents in frmMaster.sk_sy_gr. The scaling step is reached through
 * CAD_Objekt_skalieren and a developer flag. It writes the shifted copies back into the file data,
 * derives one uniform factor from the requested size and the stored extents, then multiplies each
 * coordinate by it and adds the insertion point again. The preparation must run first with the
 * same insertion point, because the scaling step reads both the temporary array and sk_sy_gr.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using DEV_UTILS;
using INI_FILE_HANDLING;
using MISC;
using OUTM;
using STRUDAT.Strukturen;
using static STRUDAT.Strukturen.CAD_TYPEN;
using static STRUDAT.Strukturen.LEISTE_TYPEN;
using MAGL;
using static MAGL.TrigonometrieGeometrie;
using PFAD = DAT.A;
using DRATAVAN;
using ResNccad;


namespace nccad
{
    internal partial class Bearbeiten
    {

        /// <summary>
        /// Preparation step for scaling. It fills CAD_Daten_Temp with shifted copies of the marked
        /// objects and records their bounds in sk_sy_gr. It does not yet change the file data apart
        /// from taking the undo snapshot. The insertion point passed here must be passed again to
        /// the scaling step, because that step adds it back to the relative coordinates.
        /// </summary>
        public static void CAD_Objekt_skalieren_vorbereiten(double EinfuegePunktX1, double EinfuegePunktY1, frmMaster MyForm)
        {
            double Breite;
            double Hoehe;
            double Left;
            double Right;
            double Top;
            double Bottom;
            bool bErg;
            GERADE tGer;
            RECHTECK tRec;
            KREISUNDBOGEN tK;
            KREISUNDBOGEN tBo;
            POLYLINE tPO;
            PUNKT zPk = default(PUNKT);
            PUNKT tPu;
            POLYLINE tPLI;
            ELLIPSE tE;

            // Sentinel bounds go to LimitenErmitteln by ref: Left and Bottom start very large and
            // Right and Top very negative, so any real extent replaces them.
            Left = 20000000;
            Bottom = Left;
            Right = -Left;
            Top = Right;

            // The undo snapshot is taken before anything is changed, so the whole scaling can be
            // undone in one step. The button is enabled only when the save reports success.
            bErg = MyForm.Undo_Save();
            if (bErg == true) MyForm.btnUndo.Enabled = true;

            // CAD_Daten_Temp löschen (Array.Clear setzt zwar die Objekte = 0, aber fehlende vorhandene Arrays sollten wieder neu angelegt werden)
            System.Array.Clear(frmMaster.CAD_Daten_Temp, 0, frmMaster.ObjektNrTemp + 1);

            //     das markierte Objekt ins Temporäre CAD-Daten-Buch kopieren
            int i = 1;
            // i is the next free slot in CAD_Daten_Temp, starting at 1 because slot 0 is not used.
            // j walks the marks. The two counters differ as soon as a mark is skipped by the range
            // check.
            int j = 1;
            while (j <= frmMaster.Marked_Objects_Count)
            {
                // A mark of 0 or one beyond CAD_Daten_Count of the current file is skipped and
                // takes no temporary slot. The scaling step repeats this exact check so the slots
                // line up again.
                if (PFAD.Marked_Objects[j] > 0 && PFAD.Marked_Objects[j] <= PFAD.File_Data[PFAD.FileNr].CAD_Daten_Count)
                {
                    // damit umkopierte Objekte Platz finden coz Marked_Objects_Count kann größer als aktuelle Anzahl Index in CAD_Daten_Temp sein
                    if (frmMaster.CAD_Daten_Temp.Length <= i)
                    {
                        // Grows the array to i + 200 entries, so a long selection does not resize
                        // on every object. Example: with Length 5 and i 5 it becomes 205 entries.
                        System.Array.Resize(ref frmMaster.CAD_Daten_Temp, i + 200);
                    }
                    // For polyline-like types the entry is copied, then given a newly allocated
                    // point array of LastIndex + 1 entries, and each point is copied into it by
                    // index.
                    if (PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_NCTEILKONTUR || PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_PLINIE || PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_PARALLELST)
                    {
                        frmMaster.CAD_Daten_Temp[i] = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]];
                        frmMaster.CAD_Daten_Temp[i].Polygon.LastIndex = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.LastIndex;
                        frmMaster.CAD_Daten_Temp[i].Polygon.Points.P = new PUNKT[PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.LastIndex + 1];
                        for (int k = 0; k <= PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.LastIndex; k++)
                        {
                            frmMaster.CAD_Daten_Temp[i].Polygon.Points[k] = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.Points[k];
                        }
                    }

                    else if (PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_KONTUR)
                    {
                        // Contours keep their points in PunkteListe rather than Polygon, so the
                        // same new-array-and-copy pattern is applied to that list.
                        frmMaster.CAD_Daten_Temp[i] = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]];
                        frmMaster.CAD_Daten_Temp[i].PunkteListe.LastIndex = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.LastIndex;
                        frmMaster.CAD_Daten_Temp[i].PunkteListe.Points.P = new PUNKT[PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.LastIndex + 1];
                        for (int k = 0; k <= PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.LastIndex; k++)
                        {
                            frmMaster.CAD_Daten_Temp[i].PunkteListe.Points[k] = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.Points[k];
                        }
                    }

                    else
                    {
                        // All other types hold their geometry in fields of the entry and are
                        // copied as a whole entry.
                        frmMaster.CAD_Daten_Temp[i] = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]];
                    }
                    i = i + 1;
                }
                j = j + 1;
            }
            // The array is trimmed to Marked_Objects_Count + 1 entries. ObjektNrTemp records that
            // count, so the Array.Clear of the next preparation covers exactly these slots.
            System.Array.Resize(ref frmMaster.CAD_Daten_Temp, frmMaster.Marked_Objects_Count + 1);
            frmMaster.ObjektNrTemp = frmMaster.Marked_Objects_Count;
            //     X- und Y-Koordinaten mit Bezug auf Rotationspunkt umrechnen
            i = 1;
            // Each temporary object is moved so the insertion point becomes the origin, and the
            // later scaling multiplies these relative values. Example: point (130, 85) with
            // insertion point (100, 100) becomes (30, -15).
            while (i <= frmMaster.Marked_Objects_Count)
            {
                // For rectangles, laser strips and pockets only P1 is moved; Laenge and Breite do
                // not change under a shift. Origin follows the reference-point flag: the centre
                // for BP_MITTE, otherwise P1.
                if ((frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_RECHTECK || frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_NCLASERLEISTE || frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_POCKET))
                {
                    tRec = frmMaster.CAD_Daten_Temp[i].Rechteck;
                    tRec.P1.X = tRec.P1.X - EinfuegePunktX1;
                    tRec.P1.Y = tRec.P1.Y - EinfuegePunktY1;
                    if (frmMaster.CAD_Daten_Temp[i].Rechteck.Flag_BP == (int)ENUM_SP_KE.BP_MITTE)
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = tRec.Mittelpunkt.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = tRec.Mittelpunkt.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = tRec.Mittelpunkt.Z;
                    }
                    else
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = tRec.P1.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = tRec.P1.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = tRec.P1.Z;
                    }
                    frmMaster.CAD_Daten_Temp[i].Rechteck = tRec;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_GERADE)
                {
                    // Both end points are moved, then midpoint, angle and length are derived again
                    // from them. The angle from DrehWink is turned into degrees by * 180 / PI.
                    // Example: P1 (0, 0) and P2 (3, 4) give M (1.5, 2) and L 5.
                    tGer = frmMaster.CAD_Daten_Temp[i].Gerade;
                    tGer.P1.X = tGer.P1.X - EinfuegePunktX1;
                    tGer.P1.Y = tGer.P1.Y - EinfuegePunktY1;
                    tGer.P2.X = tGer.P2.X - EinfuegePunktX1;
                    tGer.P2.Y = tGer.P2.Y - EinfuegePunktY1;
                    tGer.M.X = (tGer.P2.X + tGer.P1.X) / 2;
                    tGer.M.Y = (tGer.P2.Y + tGer.P1.Y) / 2;
                    tGer.GradWinkel = DrehWink(tGer.P2.X - tGer.P1.X, tGer.P2.Y - tGer.P1.Y) * 180 / System.Math.PI;
                    tGer.L = System.Math.Sqrt((tGer.P1.X - tGer.P2.X) * (tGer.P1.X - tGer.P2.X) + (tGer.P1.Y - tGer.P2.Y) * (tGer.P1.Y - tGer.P2.Y));
                    // A line flagged BP_SPIEGEL takes its midpoint as Origin; any other flag takes
                    // P1.
                    if (tGer.Flag_BP == (int)ENUM_SP_KE.BP_SPIEGEL)
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = tGer.M.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = tGer.M.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = tGer.M.Z;
                    }
                    else
                    {
                        frmMaster.CAD_Daten_Temp[i].Origin.X = tGer.P1.X;
                        frmMaster.CAD_Daten_Temp[i].Origin.Y = tGer.P1.Y;
                        frmMaster.CAD_Daten_Temp[i].Origin.Z = tGer.P1.Z;
                    }
                    frmMaster.CAD_Daten_Temp[i].Gerade = tGer;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_KREIS)
                {
                    // For a full circle, start point and centre are moved and the centre becomes
                    // Origin. The radius is not touched, because a shift does not change it.
                    tK = frmMaster.CAD_Daten_Temp[i].KreisBogen;
                    tK.Startpunkt.X = tK.Startpunkt.X - EinfuegePunktX1;
                    tK.Startpunkt.Y = tK.Startpunkt.Y - EinfuegePunktY1;
                    tK.M.X = tK.M.X - EinfuegePunktX1;
                    tK.M.Y = tK.M.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Origin.X = tK.M.X;
                    frmMaster.CAD_Daten_Temp[i].Origin.Y = tK.M.Y;
                    frmMaster.CAD_Daten_Temp[i].Origin.Z = tK.M.Z;
                    frmMaster.CAD_Daten_Temp[i].KreisBogen = tK;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_BOGEN)
                {
                    // Arcs are moved the same way as circles. Angles and radius stay as stored,
                    // because a shift does not change them.
                    tBo = frmMaster.CAD_Daten_Temp[i].KreisBogen;
                    tBo.Startpunkt.X = tBo.Startpunkt.X - EinfuegePunktX1;
                    tBo.Startpunkt.Y = tBo.Startpunkt.Y - EinfuegePunktY1;
                    tBo.M.X = tBo.M.X - EinfuegePunktX1;
                    tBo.M.Y = tBo.M.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Origin.X = tBo.M.X;
                    frmMaster.CAD_Daten_Temp[i].Origin.Y = tBo.M.Y;
                    frmMaster.CAD_Daten_Temp[i].Origin.Z = tBo.M.Z;
                    frmMaster.CAD_Daten_Temp[i].KreisBogen = tBo;
                }
                else if ((frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_NCTEILKONTUR || frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_PLINIE || frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_PARALLELST))
                {
                    // Each polygon point from index 0 to LastIndex is moved through the reused zPk
                    // and written back into the array that was allocated during the copy above.
                    tPO = frmMaster.CAD_Daten_Temp[i].Polygon;
                    for (int k = 0; k <= tPO.LastIndex; k++)
                    {
                        zPk.X = tPO.Points[k].X - EinfuegePunktX1;
                        zPk.Y = tPO.Points[k].Y - EinfuegePunktY1;
                        frmMaster.CAD_Daten_Temp[i].Polygon.Points[k] = zPk;
                    }
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_PUNKT)
                {
                    // A single point is moved by the same offset and written back, since the
                    // struct is handled as a copy in tPu.
                    tPu = frmMaster.CAD_Daten_Temp[i].Punkt;
                    tPu.X = tPu.X - EinfuegePunktX1;
                    tPu.Y = tPu.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Punkt = tPu;
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_KONTUR)
                {
                    // Contour points are moved one by one, as for polygons, through the same zPk.
                    tPLI = frmMaster.CAD_Daten_Temp[i].PunkteListe;
                    for (int k = 0; k <= tPLI.LastIndex; k++)
                    {
                        zPk.X = tPLI.Points[k].X - EinfuegePunktX1;
                        zPk.Y = tPLI.Points[k].Y - EinfuegePunktY1;
                        frmMaster.CAD_Daten_Temp[i].PunkteListe.Points[k] = zPk;
                    }
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_LANGLOCH)
                {
                    // For a slot, P1 is moved in place. The corner coordinates and the slot
                    // geometry are then derived from the moved rectangle, so they follow the new
                    // P1.
                    frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X = frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X - EinfuegePunktX1;
                    frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y = frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[i].Rechteck);
                    frmMaster.CAD_Daten_Temp[i].Langloch = LanglochBerechnen(frmMaster.CAD_Daten_Temp[i].Rechteck);
                }
                else if (frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_ELLIPSE)
                {
                    // For an ellipse, both stored points P and M are moved, and the centre M
                    // becomes Origin.
                    tE = frmMaster.CAD_Daten_Temp[i].Ellipse;
                    tE.P.X = tE.P.X - EinfuegePunktX1;
                    tE.P.Y = tE.P.Y - EinfuegePunktY1;
                    tE.M.X = tE.M.X - EinfuegePunktX1;
                    tE.M.Y = tE.M.Y - EinfuegePunktY1;
                    frmMaster.CAD_Daten_Temp[i].Origin.X = tE.M.X;
                    frmMaster.CAD_Daten_Temp[i].Origin.Y = tE.M.Y;
                    frmMaster.CAD_Daten_Temp[i].Origin.Z = tE.M.Z;
                    frmMaster.CAD_Daten_Temp[i].Ellipse = tE;
                }
                i = i + 1;
            }
            //     Limitenberechnung Skalieren
            LimitenErmitteln((int)frmMaster.Marked_Objects_Count, ref Left, ref Bottom, ref Right, ref Top);
            // The coordinates are now relative to the insertion point, so the larger absolute
            // bound on each axis is the farthest reach from that point. Example: Left -30 and
            // Right 50 give Breite 50.
            Breite = Math.Max(System.Math.Abs(Left), System.Math.Abs(Right));
            Hoehe = Math.Max(System.Math.Abs(Top), System.Math.Abs(Bottom));

            //      Finden der größten Abmessungen
            frmMaster.sk_sy_gr.Left = Left;
            // These bounds are read back by the scaling step to compute its factor. Anzeigen =
            // true marks them as set.
            frmMaster.sk_sy_gr.Right = Right;
            frmMaster.sk_sy_gr.Top = Top;
            frmMaster.sk_sy_gr.Bottom = Bottom;
            frmMaster.sk_sy_gr.Width = Breite;
            frmMaster.sk_sy_gr.Height = Hoehe;
            frmMaster.sk_sy_gr.Anzeigen = true;
        }

        /// <summary>
        /// Skaliert markiertes Object um bestimmten Wert an einer bestimmten Stelle.
        /// </summary>
        /// <param name="EinfuegePunktX1">X - Mittelpunkt Skalierung</param>
        /// <param name="EinfuegePunktY1">Y - Mittelpunkt Skalierung</param>
        /// <param name="X2">Breite des zu Skalierenden Objektes</param>
        /// <param name="Y2">Höhe des zu Skalierenden Objektes</param>
        /// <param name="MyForm">Hauptformular</param>
        public static void CAD_Objekt_skalieren(double EinfuegePunktX1, double EinfuegePunktY1, double X2, double Y2, frmMaster MyForm)
        {
            // Without the extra flag, X2 and Y2 are taken as a point, and the factor comes from
            // their distance to the insertion point.
            CAD_Objekt_skalieren(EinfuegePunktX1, EinfuegePunktY1, X2, Y2, MyForm, false);
        }

        /// <summary>
        /// Skaliert markiertes Object um bestimmten Wert an einer bestimmten Stelle.
        /// </summary>
        /// <param name="EinfuegePunktX1">X - Mittelpunkt Skalierung</param>
        /// <param name="EinfuegePunktY1">Y - Mittelpunkt Skalierung</param>
        /// <param name="X2">Breite des zu Skalierenden Objektes</param>
        /// <param name="Y2">Höhe des zu Skalierenden Objektes</param>
        /// <param name="MyForm">Hauptformular</param>
        /// <param name="ausParameter">Skalierfaktor ist gegeben</param>
        public static void CAD_Objekt_skalieren(double EinfuegePunktX1, double EinfuegePunktY1, double X2, double Y2, frmMaster MyForm, bool ausParameter)
        {
            // A developer flag on DAT.A picks between the two scaling paths. Both receive the same
            // arguments.
            if (DAT.A.DevFlagSkalierenAnders)
                CAD_Objekt_skalieren_new(EinfuegePunktX1, EinfuegePunktY1, X2, Y2, MyForm, ausParameter);
            else
                CAD_Objekt_skalieren_old(EinfuegePunktX1, EinfuegePunktY1, X2, Y2, MyForm, ausParameter);
        }




        /// <summary>
        /// Applies the scaling prepared by CAD_Objekt_skalieren_vorbereiten. It needs
        /// CAD_Daten_Temp and sk_sy_gr from that call, and the same insertion point, because stored
        /// coordinates are treated as relative to it and the point is added back.
        /// </summary>
        public static void CAD_Objekt_skalieren_old(double EinfuegePunktX1, double EinfuegePunktY1, double X2, double Y2, frmMaster MyForm, bool ausParameter)
        {
            double Breite;
            double Hoehe;
            double Skalierung; // auf jeden fall skalieren, wenn gegeben
            double X_Fak;
            double Y_Fak;
            GERADE aGerade;
            RECHTECK aRect;
            KREISUNDBOGEN aB;
            KREISUNDBOGEN aK;
            POLYLINE aPoly;
            PUNKT aPointKon = default(PUNKT);
            PUNKT aPoint;
            POLYLINE aPL;
            ELLIPSE tE;


            //     Objekte zurückkopieren
            int i = 1;
            // i again walks the temporary slots from 1 and j walks the marks, in the same order as
            // during the copy into CAD_Daten_Temp.
            int j = 1;
            while (j <= frmMaster.Marked_Objects_Count)
            {
                // Marks skipped by the range check in the preparation step are skipped here too,
                // so temporary entry i goes back to the marked object it was copied from.
                if (!(PFAD.Marked_Objects[j] > 0 && PFAD.Marked_Objects[j] <= PFAD.File_Data[PFAD.FileNr].CAD_Daten_Count)) { j = j + 1; continue; }
                // Polyline-like entries are copied back, and the file entry gets a newly allocated
                // point array filled point by point from the temporary one.
                if ((frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_NCTEILKONTUR || frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_PLINIE || frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_PARALLELST))
                {
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]] = frmMaster.CAD_Daten_Temp[i];
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.LastIndex = frmMaster.CAD_Daten_Temp[i].Polygon.LastIndex;
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.Points.P = new PUNKT[frmMaster.CAD_Daten_Temp[i].Polygon.LastIndex + 1];
                    for (int k = 0; k <= frmMaster.CAD_Daten_Temp[i].Polygon.LastIndex; k++)
                    {
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.Points[k] = frmMaster.CAD_Daten_Temp[i].Polygon.Points[k];
                    }
                    i = i + 1;
                }
                else if ((frmMaster.CAD_Daten_Temp[i].Typ == (int)ENUM_CAD.CAD_KONTUR))
                {
                    // Contours are copied back the same way, through their PunkteListe.
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]] = frmMaster.CAD_Daten_Temp[i];
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.LastIndex = frmMaster.CAD_Daten_Temp[i].PunkteListe.LastIndex;
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.Points.P = new PUNKT[frmMaster.CAD_Daten_Temp[i].PunkteListe.LastIndex + 1];
                    for (int k = 0; k <= frmMaster.CAD_Daten_Temp[i].PunkteListe.LastIndex; k++)
                    {
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.Points[k] = frmMaster.CAD_Daten_Temp[i].PunkteListe.Points[k];
                    }
                    i = i + 1;
                }
                else
                {
                    // Other types are copied back as a whole entry. After this loop the file holds
                    // the shifted, still unscaled coordinates.
                    PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]] = frmMaster.CAD_Daten_Temp[i];
                    i = i + 1;
                }
                j = j + 1;
            }
            // Breite and Hoehe are derived from the bounds stored during preparation, with the
            // same rule as there: the larger absolute value per axis.
            Breite = Math.Max(System.Math.Abs(frmMaster.sk_sy_gr.Left), System.Math.Abs(frmMaster.sk_sy_gr.Right));
            Hoehe = Math.Max(System.Math.Abs(frmMaster.sk_sy_gr.Top), System.Math.Abs(frmMaster.sk_sy_gr.Bottom));
            // With ausParameter, X2 and Y2 are the wanted reach from the insertion point. Example:
            // X2 75 with Breite 50 gives X_Fak 1.5.
            if (ausParameter) 
            {
                // Originaldatei verwenden
                X_Fak = System.Math.Abs(X2) / Breite;
                Y_Fak = System.Math.Abs(Y2) / Hoehe;
            } 
            else
            { // aktuell im Programm enthaltende Werte
                // Otherwise X2 and Y2 are a point, and its distance from the insertion point is
                // divided by the current reach. Example: insertion X 100, X2 175 and Breite 50
                // give 75 / 50 = 1.5.
                X_Fak = System.Math.Abs(X2 - EinfuegePunktX1) / Breite;
                Y_Fak = System.Math.Abs(Y2 - EinfuegePunktY1) / Hoehe;
            }
            // The larger of the two factors is used for both axes, so shapes keep their
            // proportions. Example: X_Fak 1.5 and Y_Fak 1.2 give 1.5. An axis whose extent is zero
            // gives no factor and is left out.
            if (Breite == 0) X_Fak = 0;
            if (Hoehe == 0) Y_Fak = 0;
            Skalierung = Math.Max(X_Fak, Y_Fak);


            //     X- und Y-Koordinaten mit Bezug auf Rotationspunkt umrechnen
            j = 1;
            // Each valid mark is scaled as p * Skalierung + insertion point, which also moves it
            // back from relative coordinates. Example: relative (20, -10) with factor 1.5 and
            // insertion (100, 100) becomes (130, 85).
            while (j <= frmMaster.Marked_Objects_Count)
            {
                if (PFAD.Marked_Objects[j] > 0 && PFAD.Marked_Objects[j] <= PFAD.File_Data[PFAD.FileNr].CAD_Daten_Count)
                {
                    if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_RECHTECK || PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_NCLASERLEISTE || PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_POCKET))
                    {
                        // The rectangle's P1, Laenge and Breite are all scaled, and
                        // GetEckKoordinaten derives the corners and centre from them. Origin is
                        // then taken from the new centre or P1, following Flag_BP.
                        aRect = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Rechteck;
                        aRect.P1.X = aRect.P1.X * Skalierung + EinfuegePunktX1; // übergeben in "AuswArrayBearbeiten[]"
                        aRect.P1.Y = aRect.P1.Y * Skalierung + EinfuegePunktY1; // übergeben in "AuswArrayBearbeiten[]"
                        aRect.Laenge = aRect.Laenge * Skalierung;
                        aRect.Breite = aRect.Breite * Skalierung;
                        aRect = TrigonometrieGeometrie.GetEckKoordinaten(aRect);
                        if (PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Rechteck.Flag_BP == (int)ENUM_SP_KE.BP_MITTE)
                        {
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aRect.Mittelpunkt.X;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aRect.Mittelpunkt.Y;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = aRect.Mittelpunkt.Z;
                        }
                        else
                        {
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aRect.P1.X;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aRect.P1.Y;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = aRect.P1.Z;
                        }
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Rechteck = aRect;
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_GERADE))
                    {
                        // Both end points are scaled. Angle, midpoint and length are then derived
                        // again, so L grows by the factor. Example: L 5 with factor 2 becomes 10.
                        aGerade = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Gerade;
                        aGerade.P1.X = aGerade.P1.X * Skalierung + EinfuegePunktX1;
                        aGerade.P1.Y = aGerade.P1.Y * Skalierung + EinfuegePunktY1;
                        aGerade.P2.X = aGerade.P2.X * Skalierung + EinfuegePunktX1;
                        aGerade.P2.Y = aGerade.P2.Y * Skalierung + EinfuegePunktY1;
                        aGerade.GradWinkel = DrehWink(aGerade.P2.X - aGerade.P1.X, aGerade.P2.Y - aGerade.P1.Y) * 180 / Math.PI;
                        aGerade.M.X = (aGerade.P2.X + aGerade.P1.X) / 2;
                        aGerade.M.Y = (aGerade.P2.Y + aGerade.P1.Y) / 2;
                        aGerade.L = Math.Sqrt((aGerade.P1.X - aGerade.P2.X) * (aGerade.P1.X - aGerade.P2.X) + (aGerade.P1.Y - aGerade.P2.Y) * (aGerade.P1.Y - aGerade.P2.Y));
                        if (aGerade.Flag_BP == (int)ENUM_SP_KE.BP_SPIEGEL)
                        {
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aGerade.M.X;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aGerade.M.Y;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = aGerade.M.Z;
                        }
                        else
                        {
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aGerade.P1.X;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aGerade.P1.Y;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = aGerade.P1.Z;
                        }
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Gerade = aGerade;
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_KREIS))
                    {
                        // For a full circle the end point is set equal to the new start point. The
                        // radius is the new distance from start to centre, so it scales too.
                        // Example: radius 10 with factor 1.5 becomes 15.
                        aB = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].KreisBogen;
                        aB.Startpunkt.X = aB.Startpunkt.X * Skalierung + EinfuegePunktX1;
                        aB.Startpunkt.Y = aB.Startpunkt.Y * Skalierung + EinfuegePunktY1;
                        aB.M.X = aB.M.X * Skalierung + EinfuegePunktX1;
                        aB.M.Y = aB.M.Y * Skalierung + EinfuegePunktY1;
                        aB.Endpunkt.X = aB.Startpunkt.X;
                        aB.Endpunkt.Y = aB.Startpunkt.Y;
                        aB.Radius = TrigonometrieGeometrie.Pythagora(aB.Startpunkt.X - aB.M.X, aB.Startpunkt.Y - aB.M.Y);
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aB.M.X;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aB.M.Y;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = aB.M.Z;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].KreisBogen = aB;
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_BOGEN))
                    {
                        // The arc's radius is derived from the scaled start point and centre. The
                        // end point is rebuilt from the unchanged Endwinkel with Cos and Sin,
                        // which take radians.
                        aK = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].KreisBogen;
                        aK.Startpunkt.X = aK.Startpunkt.X * Skalierung + EinfuegePunktX1; // übergeben in "AuswArrayBearbeiten[]"
                        aK.Startpunkt.Y = aK.Startpunkt.Y * Skalierung + EinfuegePunktY1; // übergeben in "AuswArrayBearbeiten[]"
                        aK.M.X = aK.M.X * Skalierung + EinfuegePunktX1;
                        aK.M.Y = aK.M.Y * Skalierung + EinfuegePunktY1;
                        aK.Radius = TrigonometrieGeometrie.Pythagora(aK.Startpunkt.X - aK.M.X, aK.Startpunkt.Y - aK.M.Y);
                        aK.Endpunkt.X = aK.M.X + aK.Radius * Math.Cos(aK.Endwinkel);
                        aK.Endpunkt.Y = aK.M.Y + aK.Radius * Math.Sin(aK.Endwinkel);
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aK.M.X;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aK.M.Y;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = aK.M.Z;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].KreisBogen = aK;
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_NCTEILKONTUR || PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_PLINIE || PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_PARALLELST))
                    {
                        // Each polygon point is scaled. The scaled first point, k == 0, also
                        // becomes the X and Y of Origin.
                        aPoly = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon;
                        for (int k = 0; k <= aPoly.LastIndex; k++)
                        {
                            aPointKon.X = aPoly.Points[k].X * Skalierung + EinfuegePunktX1;
                            aPointKon.Y = aPoly.Points[k].Y * Skalierung + EinfuegePunktY1;
                            if (k == 0)
                            {
                                PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = aPointKon.X;
                                PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = aPointKon.Y; // X ist Rotationstmittelpunkt in Polylinie Berechnung
                            }
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Polygon.Points[k] = aPointKon;
                        }
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_PUNKT))
                    {
                        // A single point is scaled about the insertion point and written back
                        // through the copy in aPoint.
                        aPoint = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Punkt;
                        aPoint.X = aPoint.X * Skalierung + EinfuegePunktX1;
                        aPoint.Y = aPoint.Y * Skalierung + EinfuegePunktY1;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Punkt = aPoint;
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_KONTUR))
                    {
                        // Contour points are scaled one by one, like polygon points.
                        aPL = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe;
                        for (int k = 0; k <= aPL.LastIndex; k++)
                        {
                            aPointKon.X = aPL.Points[k].X * Skalierung + EinfuegePunktX1;
                            aPointKon.Y = aPL.Points[k].Y * Skalierung + EinfuegePunktY1;
                            PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].PunkteListe.Points[k] = aPointKon;
                        }
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_LANGLOCH))
                    {
                        // The slot's rectangle is scaled like a plain rectangle. The slot geometry
                        // is then derived from the updated rectangle, so both stay consistent.
                        aRect = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Rechteck;
                        aRect.P1.X = aRect.P1.X * Skalierung + EinfuegePunktX1;
                        aRect.P1.Y = aRect.P1.Y * Skalierung + EinfuegePunktY1;
                        aRect.Laenge = aRect.Laenge * Skalierung;
                        aRect.Breite = aRect.Breite * Skalierung;
                        aRect = TrigonometrieGeometrie.GetEckKoordinaten(aRect);
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Rechteck = aRect;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Langloch = TrigonometrieGeometrie.LanglochBerechnen(PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Rechteck);
                    }
                    else if ((PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Typ == (int)ENUM_CAD.CAD_ELLIPSE))
                    {
                        // For an ellipse, P and M are scaled about the insertion point, and the
                        // new centre becomes Origin.
                        tE = PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Ellipse;
                        tE.P.X = tE.P.X * Skalierung + EinfuegePunktX1;
                        tE.P.Y = tE.P.Y * Skalierung + EinfuegePunktY1;
                        tE.M.X = tE.M.X * Skalierung + EinfuegePunktX1;
                        tE.M.Y = tE.M.Y * Skalierung + EinfuegePunktY1;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.X = tE.M.X;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Y = tE.M.Y;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Origin.Z = tE.M.Z;
                        PFAD.CAD_Daten[PFAD.FileNr][PFAD.Marked_Objects[j]].Ellipse = tE;
                    }
                }
                j = j + 1;
            }
        }

        /// <summary>
        /// Skaliert markiertes Object um bestimmten Wert an einer bestimmten Stelle.
        /// </summary>
        /// <param name="EinfuegePunktX1">X - Mittelpunkt Skalierung</param>
        /// <param name="EinfuegePunktY1">Y - Mittelpunkt Skalierung</param>
        /// <param name="X2">Breite des zu Skalierenden Objektes</param>
        /// <param name="Y2">Höhe des zu Skalierenden Objektes</param>
        /// <param name="MyForm">Hauptformular</param>
        public static void CAD_Objekt_skalieren_new(double EinfuegePunktX1, double EinfuegePunktY1, double X2, double Y2, frmMaster MyForm, bool ausParameter)
        {
            // Forwards to the overload that takes one more argument, passing 0 for it.
            CAD_Objekt_skalieren_new(EinfuegePunktX1, EinfuegePunktY1, X2, Y2, MyForm, ausParameter, 0);

        }

    }
}
