using System;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    public partial class frmMaster
    {

        // Sucht Zeichnungsteile in einem Abstand um einen vorgegebenen Punkt (PosX, PosY)
        // und markiert das Zeichnungsteil, wenn (PosX, PosY) sich in diesem Abstand um das Zeichnungsteil befindet.
        private bool SucheZeichnungsteil(int Objektnummer, double SuchDistanz, double PosX, double PosY)
        {
            // Hit test for one object of the current file DAT.A.CAD_Daten[DAT.A.FileNr]. Only the
            // branch for the object's Typ runs. On a hit the object is put into Marked_Objects[0]
            // and true is returned at once. On a miss, or for a Typ not listed, Marked_Objects is
            // not written and false is returned. Lines and curves are tested as chords, each
            // wrapped in a band of SuchDistanz by RechteckUmGeradeGenerieren. Point-like types use
            // an axis-aligned square around the click instead.
            int Objektnummer1 = Objektnummer;

            STRUDAT.Strukturen.RECHTECK Rechteck = default(STRUDAT.Strukturen.RECHTECK);
            STRUDAT.Strukturen.GERADE Gerade = default(STRUDAT.Strukturen.GERADE);
            STRUDAT.Strukturen.KREISUNDBOGEN KreisBogen_Buffer = default(STRUDAT.Strukturen.KREISUNDBOGEN);
            STRUDAT.Strukturen.KREISUNDBOGEN KreisBogen_Buffer1 = default(STRUDAT.Strukturen.KREISUNDBOGEN);

            bool Gefunden = false;
            // Number of chords per circle or arc, not a distance. The ellipse uses its own 1°
            // steps instead.
            double Abstand = 16d;

            double Endwinkel, Erhoehung, Startwinkel;
            bool MarkierungsrandGefunden;

            // wurde der Test-Vektorkomplex erfolgreich gefunden ?
            MarkierungsrandGefunden = false;

            // Suche Vektoren und Geraden
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 104 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 103)
            {
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    // Marked_Objects_Count is reset to 1 only while Gruppe_geladen_f_Bearbeitung
                    // is negative. Otherwise the count is left as it is and only slot 0 is
                    // replaced. Every hit below follows the same rule.
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }
            // Suche Rechtecke. Suche auf allen 4 Linien des Rechtecks
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 48)
            {
                // The edges are tested in the order P1 → P3 → P2 → P4 → P1, so P1 and P2 are
                // diagonal corners.
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }
            // Suche Kreise
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49)
            {
                // Endwinkel holds the radius in this branch, not an angle.
                Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius;
                Gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + Endwinkel;
                Gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                // Abstand (16) is the number of chords the circle is cut into, not a distance. The
                // true curve bulges away from each chord by up to r·(1 − cos(π/16)), about
                // 0.019·r. At r = 100, a click on the circle midway between two vertices lies
                // about 1.9 units from the chord, and that gap counts against SuchDistanz.
                Startwinkel = 2d * Math.PI / Abstand;
                // The first chord starts at angle 0, at (M.X + r, M.Y), and vertices follow from
                // 2π/16 upward. Whether a vertex at about 2π is also added depends on the rounding
                // of the summed steps. The closing chord after the loop returns to angle 0 in
                // either case.
                while (Startwinkel < 2d * Math.PI)
                {
                    Gerade.P2.Y = Math.Sin(Startwinkel) * Endwinkel + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                    Gerade.P2.X = Math.Cos(Startwinkel) * Endwinkel + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = Gerade.P2;
                    Startwinkel = Startwinkel + 2d * Math.PI / Abstand;
                }
                // Closing chord from the last vertex back to the start point at angle 0, so the
                // circle is tested all the way round.
                Gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X + Endwinkel;
                Gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }

            // Suche Kreisbögen    
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)
            {
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius;
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel > DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel)
                {
                    Erhoehung = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel;
                    // The sweep is always cut into Abstand (16) chords, whatever its size, so
                    // short arcs get short chords.
                    Startwinkel = Erhoehung / Abstand;
                }
                else
                {
                    // When the start angle is not above the end angle, the sweep wraps through
                    // zero: 2π − Endwinkel + Startwinkel. Example: Startwinkel 0.5 and Endwinkel
                    // 6.0 give about 0.78. Equal angles give a full sweep of 2π.
                    Erhoehung = 2d * Math.PI - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }

                // Suchradien innerhlb des Sichtsektors drehen. Ziel: es wird gefunden und markiert
                Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel - Startwinkel;

                while (Startwinkel < Erhoehung)
                {
                    Gerade.P2.Y = Math.Sin(Endwinkel) * DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                    Gerade.P2.X = Math.Cos(Endwinkel) * DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = Gerade.P2;
                    Startwinkel = Startwinkel + Erhoehung / Abstand;
                    Endwinkel = Endwinkel - Erhoehung / Abstand;
                }
                // The last chord ends exactly at Endpunkt, so the walk leaves no gap at the end of
                // the arc.
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }

            int Objektnummer2;
            Objektnummer2 = Objektnummer1;

            // Suche Polygonzüge
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].Typ == 6 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].Typ == 14 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].Typ == 15 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].Typ == 52)
            {
                int I = 0;
                while (I < DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex)
                {
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[I];
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[I + 1];
                    // Segments whose ends are equal in X, Y and Z are skipped, so
                    // RechteckUmGeradeGenerieren never gets a zero-length line here.
                    if (Gerade.P1.X == Gerade.P2.X && Gerade.P1.Y == Gerade.P2.Y && Gerade.P1.Z == Gerade.P2.Z)
                    {
                    }
                    else
                    {
                        Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                        Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                        if (Gefunden)
                        {
                            DAT.A.Marked_Objects[0] = Objektnummer;
                            if (Gruppe_geladen_f_Bearbeitung < 0)
                                Marked_Objects_Count = 1;
                            // The break only leaves the loop. The return happens after it, through
                            // MarkierungsrandGefunden.
                            MarkierungsrandGefunden = true;
                            break;
                        }
                    }
                    I = I + 1;
                }
                if (MarkierungsrandGefunden)
                    return true;
            }

            // --------------------------------------------------------------
            // Suche Punkt
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 25 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 200 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 28)
            {
                // Point-like types count as hit when they lie in an axis-aligned square of
                // half-width SuchDistanz around the click. Along the diagonals a hit can therefore
                // be up to about 1.41 × SuchDistanz away.
                double Abstand_Y1 = PosY - SuchDistanz;
                double Abstand_Y1_ = PosY + SuchDistanz;
                double Abstand_X1 = PosX - SuchDistanz;
                double Abstand_X1_ = PosX + SuchDistanz;
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X >= Abstand_X1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.X <= Abstand_X1_ & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y >= Abstand_Y1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt.Y <= Abstand_Y1_)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                // Suche PunkteListenVektorkomplex
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13)
            {
                double Abstand_yy = SuchDistanz;
                double Abstand_Y1 = PosY - Abstand_yy;
                double Abstand_Y1_ = PosY + Abstand_yy;
                double Abstand_X1 = PosX - Abstand_yy;
                double Abstand_X1_ = PosX + Abstand_yy;
                for (int i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.LastIndex; i++)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].X >= Abstand_X1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].X <= Abstand_X1_ & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].Y >= Abstand_Y1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].PunkteListe.Points[i].Y <= Abstand_Y1_)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 30)
            {
                double Abstand_yy = SuchDistanz;
                double Abstand_Y1 = PosY - Abstand_yy;
                double Abstand_Y1_ = PosY + Abstand_yy;
                double Abstand_X1 = PosX - Abstand_yy;
                double Abstand_X1_ = PosX + Abstand_yy;
                // For these types only corner P1 is tested, not the edges.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X >= Abstand_X1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.X <= Abstand_X1_ & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y >= Abstand_Y1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y <= Abstand_Y1_)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                // Suche Schriftvertkomplex, Vektor
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 33 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9)
            {
                // Types 8, 33 and 9 can be hit only while HilfsLinienAnzeigen is set. Otherwise
                // this branch never returns true.
                if (HilfsLinienAnzeigen)
                {
                    // The edges run P1 → P3 → P2 → P4 → P1, so P1 and P2 are opposite corners.
                    // Types 3 and 48 use the same order.
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                }

                // Suche Bogenvektorkomplex, ab Version 3.4
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11)
            {
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius;
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel > DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel)
                {
                    Erhoehung = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }
                else
                {
                    Erhoehung = 2d * Math.PI - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endwinkel + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }

                // Suchradien innerhlb des Sichtsektors drehen. Ziel: es wird gefunden und markiert
                Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startwinkel - Startwinkel;

                // Same clockwise walk as for type 5: 15 vertices, then the chord to Endpunkt.
                while (Startwinkel < Erhoehung)
                {
                    Gerade.P2.Y = Math.Sin(Endwinkel) * DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.Y;
                    Gerade.P2.X = Math.Cos(Endwinkel) * DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M.X;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = Gerade.P2;
                    Startwinkel = Startwinkel + Erhoehung / Abstand;
                    Endwinkel = Endwinkel - Erhoehung / Abstand;
                }
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                // Ende der Suche reine Vektorkomplexe


                // Suche Bemassung
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 19 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 20 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 21 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 23 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 22)
            {
                double Abstand_Y1 = PosY - SuchDistanz;
                double Abstand_Y1_ = PosY + SuchDistanz;
                double Abstand_X1 = PosX - SuchDistanz;
                double Abstand_X1_ = PosX + SuchDistanz;
                // Only the first point (x1, y1) of a dimension is tested.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 >= Abstand_X1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.x1 <= Abstand_X1_ & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 >= Abstand_Y1 & DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Bemassung.y1 <= Abstand_Y1_)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }

                // Suche Langloch
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17)
            {
                // lange Seiten suchen
                Gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP1.X;
                // The slot is tested in the plane, with Z of every point forced to 0. The straight
                // sides are SP1 → EP2 and EP1 → SP2. The round ends are SP1 → EP1 and SP2 → EP2.
                Gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP1.Y;
                Gerade.P1.Z = 0d;
                Gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP2.X;
                Gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP2.Y;
                Gerade.P2.Z = 0d;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                // kurze Seiten suchen 
                Gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP1.X;
                Gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP1.Y;
                Gerade.P1.Z = 0d;
                Gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP2.X;
                Gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP2.Y;
                Gerade.P2.Z = 0d;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                // runde Seite 1 suchen
                KreisBogen_Buffer.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP1.X;
                KreisBogen_Buffer.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP1.Y;
                KreisBogen_Buffer.Startpunkt.Z = 0d;
                KreisBogen_Buffer.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP1.X;
                KreisBogen_Buffer.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP1.Y;
                KreisBogen_Buffer.Endpunkt.Z = 0d;
                // A Zentriwinkel of 180 makes this end a half circle through the two given points.
                // The walk below reads M, Radius, Startwinkel and Endwinkel from the result of
                // BogenAusP1P2Winkel.
                KreisBogen_Buffer.Zentriwinkel = 180d;
                KreisBogen_Buffer = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(KreisBogen_Buffer);
                Gerade.P1 = KreisBogen_Buffer.Startpunkt;
                Endwinkel = KreisBogen_Buffer.Radius;
                if (KreisBogen_Buffer.Startwinkel > KreisBogen_Buffer.Endwinkel)
                {
                    Erhoehung = KreisBogen_Buffer.Startwinkel - KreisBogen_Buffer.Endwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }
                else
                {
                    Erhoehung = 2d * Math.PI - KreisBogen_Buffer.Endwinkel + KreisBogen_Buffer.Startwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }
                // Same clockwise walk as for type 5: 15 vertices, then the chord to Endpunkt.
                Endwinkel = KreisBogen_Buffer.Startwinkel - Startwinkel;
                while (Startwinkel < Erhoehung)
                {
                    Gerade.P2.Y = Math.Sin(Endwinkel) * KreisBogen_Buffer.Radius + KreisBogen_Buffer.M.Y;
                    Gerade.P2.X = Math.Cos(Endwinkel) * KreisBogen_Buffer.Radius + KreisBogen_Buffer.M.X;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = Gerade.P2;
                    Startwinkel = Startwinkel + Erhoehung / Abstand;
                    Endwinkel = Endwinkel - Erhoehung / Abstand;
                }
                Gerade.P2 = KreisBogen_Buffer.Endpunkt;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                // runde Seite 2 suchen 
                KreisBogen_Buffer1.Startpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP2.X;
                KreisBogen_Buffer1.Startpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.SP2.Y;
                KreisBogen_Buffer1.Startpunkt.Z = 0d;
                KreisBogen_Buffer1.Endpunkt.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP2.X;
                KreisBogen_Buffer1.Endpunkt.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Langloch.EP2.Y;
                KreisBogen_Buffer1.Endpunkt.Z = 0d;
                // The second round end is built the same way, from SP2 and EP2.
                KreisBogen_Buffer1.Zentriwinkel = 180d;
                KreisBogen_Buffer1 = MAGL.TrigonometrieGeometrie.BogenAusP1P2Winkel(KreisBogen_Buffer1);
                Gerade.P1 = KreisBogen_Buffer1.Startpunkt;
                Endwinkel = KreisBogen_Buffer1.Radius;

                if (KreisBogen_Buffer1.Startwinkel > KreisBogen_Buffer1.Endwinkel)
                {
                    Erhoehung = KreisBogen_Buffer1.Startwinkel - KreisBogen_Buffer1.Endwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }
                else
                {
                    Erhoehung = 2d * Math.PI - KreisBogen_Buffer1.Endwinkel + KreisBogen_Buffer1.Startwinkel;
                    Startwinkel = Erhoehung / Abstand;
                }
                Endwinkel = KreisBogen_Buffer1.Startwinkel - Startwinkel;
                while (Startwinkel < Erhoehung)
                {
                    Gerade.P2.Y = Math.Sin(Endwinkel) * KreisBogen_Buffer1.Radius + KreisBogen_Buffer1.M.Y;
                    Gerade.P2.X = Math.Cos(Endwinkel) * KreisBogen_Buffer1.Radius + KreisBogen_Buffer1.M.X;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = Gerade.P2;
                    Startwinkel = Startwinkel + Erhoehung / Abstand;
                    Endwinkel = Endwinkel - Erhoehung / Abstand;
                }
                Gerade.P2 = KreisBogen_Buffer1.Endpunkt;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }
            // Suche Rechteck
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 51)
            {
                // lange Seiten suchen
                if (Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1.Y) > Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2.Y))
                {
                    // Tested only when |P1.Y| > |P2.Y|; otherwise P1 → P3 is tested instead. Only
                    // one of the two edges is ever tested.
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                }
                else
                {
                    Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                    Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                }
                // These two edges are tested in either case.
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
                Gerade.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                Gerade.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }
            // Suche Ellipse
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18)
            {
                // The semi-axes are the X and Y distances from M to P, so the ellipse is
                // axis-aligned. Example: M (0, 0) and P (4, 2) give xd 4 and yy 2, a start point
                // at (4, 0), and the vertex for i = 90 at about (0, 2).
                double xd = Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.X);
                double yy = Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y - DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.P.Y);
                Gerade.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X + xd;
                Gerade.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
                // 359 vertices in 1° steps. The chord for 360° is added after the loop, back to
                // the start point.
                for (int i = 1; i < 360; i++)
                {
                    Gerade.P2.Y = Math.Sin(i * Math.PI / 180d) * yy + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
                    Gerade.P2.X = Math.Cos(i * Math.PI / 180d) * xd + DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X;
                    Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                    Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                    if (Gefunden)
                    {
                        DAT.A.Marked_Objects[0] = Objektnummer;
                        if (Gruppe_geladen_f_Bearbeitung < 0)
                            Marked_Objects_Count = 1;
                        return true;
                    }
                    Gerade.P1 = Gerade.P2;
                }
                Gerade.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.X + xd;
                Gerade.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse.M.Y;
                Rechteck = MAGL.Vector.RechteckUmGeradeGenerieren(Gerade, SuchDistanz);
                Gefunden = MAGL.Vector.PunktImRechteck(Rechteck, PosX, PosY);
                if (Gefunden)
                {
                    DAT.A.Marked_Objects[0] = Objektnummer;
                    if (Gruppe_geladen_f_Bearbeitung < 0)
                        Marked_Objects_Count = 1;
                    return true;
                }
            }

            // Reached on a miss, or for a Typ not listed above. Marked_Objects is left unchanged
            // then.
            return false;
        }



        private void TasteESC(bool Vollstaendig)
        {
            // Escape resets the CAD input state only while the CAD tab is selected. In the
            // simulation tab it stops the simulation.
            if (tabctrlProzesskette.SelectedTab == tabpageCAD)
            {
                OPGL_MouseDown = false;
                OPGL_Panel_X_min_EXT = 0f;
                OPGL_Panel_X_max_EXT = 0f;
                OPGL_Panel_Y_min_EXT = 0f;
                OPGL_Panel_Y_max_EXT = 0f;
                CADFunktionenZuruecksetzen();
                DateiDrucken = false;
                labStatus3.Visible = false;
                // Only the second slot of Marked_Objects is changed here; slot 0 keeps its value.
                DAT.A.Marked_Objects[1] = -1;
                // Vollstaendig only decides whether the control tree is adjusted. Every other
                // reset runs regardless.
                if (Vollstaendig) Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                EditierenSetzen();
                Dirtflag_CAD = false;
                AnzahlShiftKeyOn = 0;
                ShiftKeyOn = false;
                AnzahlKreisBogen = 0;
                AnzahlGerade = 0;
            }

            if (tabctrlProzesskette.SelectedTab == tabpageSIMULATION)
            {
                SimulationStop();
            }

            // The panel is repainted for every tab, not only for CAD and simulation.
            OpenGLPanel.Refresh();
        }

        private void OPGL_MouseWheelHandler(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int click = e.Delta;

            // Each event changes the scale by one factor of 1.1, whatever the size of Delta, so a
            // Delta of 240 zooms as much as 120. A positive Delta divides, a negative one
            // multiplies, and zero changes nothing. Example: a scale of 1.0 becomes about 0.909
            // after one step up, and about 2.594 after ten steps down. Because of float rounding,
            // one step up followed by one step down may not give back exactly the start value.
            if (click > 0)
                OPGL_Skalieren = OPGL_Skalieren / 1.1f;
            else if (click < 0)
                OPGL_Skalieren = OPGL_Skalieren * 1.1f;

            OpenGLPanel.Refresh();
        }


        private void MasterForm_Shown()
        {
            // Setting Parent moves each page out of the control that held it before, since a
            // control has only one parent. After this, all five pages are held by tabctrlAblage.
            tabpageAssistent.Parent = tabctrlAblage;
            tabpageCAD.Parent = tabctrlAblage;
            tabpageSIMULATION.Parent = tabctrlAblage;
            tabpageAUSGABE.Parent = tabctrlAblage;
            tabpageContinue.Parent = tabctrlAblage;

            // pnl_Zeichnungsteil is moved into Panel1 of the splitter the same way.
            DialogZeichnungsteil.pnl_Zeichnungsteil.Parent = DialogZeichnungsteil.Splitter.Panel1;

            Fensterpositionen_Restore();

            // This notice is shown only in the demo version. Text key WH247 is filled with the
            // application's product name.
            if (DAT.A.DemoVersion)
                MessageBox.Show(TexteNccad.GetTextVar1("WH247", Application.ProductName));

            expandoCADDokumentation.ExpandedHeight = 82;
        }

        private void But_Fraesen_Arbeitsplatte_anzeigen_Click(object sender, System.EventArgs e)
        {
            // Only repaints the panel; no state is changed here.
            OpenGLPanel.Refresh();
        }
    }
}
