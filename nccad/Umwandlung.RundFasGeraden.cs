/*
 * Replaces the corner between two CAD lines that share an endpoint with a rounding arc or a
 * chamfer line, and stores the result in the current file's CAD_Daten. RundFasGeraden reads the
 * two line records, orients them so the first ends where the second starts, and passes them to
 * Abrunden as a two-entry FILLTYP contour. Abrunden walks the contour and hands each line-to-line
 * corner to Runden, which writes the trimmed lines and the new arc or chamfer into the shared
 * static ZwischenFeld; Abrunden then copies the result back, drops arcs whose ends coincide and
 * merges adjacent arcs with the same centre. RundFasGeraden then hides the originals, links them
 * to a new group record and turns each contour entry into a new line or arc record. AbRundWinkel,
 * VektorX, VektorY and Korr supply the angle, direction and coordinate-rounding arithmetic.
 */
using nccad;

using STRUDAT;
using MAGL;
using Sprache_nccad;
using System;

namespace nccad
{
    /// <summary>
    /// A Umwandlung.
    /// </summary>
    partial class Umwandlung
    {
        // Working list of Abrunden and Runden: the new contour is written here first.
        private static Strukturen.FILLTYP[] ZwischenFeld = new Strukturen.FILLTYP[0];

        #region public Methods

        /// <summary>
        /// Rounds or chamfers the corner of two connected lines.
        /// </summary>
        /// <param name="Objektnummer1">param 1</param>
        /// <param name="Objektnummer2">param 2</param>
        /// <param name="LaengeOderRadius">param 3</param>
        /// <param name="ActivFunction">param 4</param>
        /// <param name="MyForm">param 5</param>
        public static void RundFasGeraden(int Objektnummer1, int Objektnummer2, double LaengeOderRadius, bool ActivFunction, frmMaster MyForm)
        {
            // Pt1/Pt2 hold the first line's start and end and Pt3/Pt4 the second's; they are
            // swapped below so the contour runs Pt1 to Pt2 and then Pt3 to Pt4, with Pt2 equal to
            // Pt3.
            double Pt1x = 0.0, Pt1y = 0.0, Pt2x = 0.0, Pt2y = 0.0;
            double Pt3x = 0.0, Pt3y = 0.0, Pt4x = 0.0, Pt4y = 0.0, help = 0.0;
            int j = 0;
            uint ErrorCode = 0;
            bool flag = false;
            int GVCount = 0;
            int NewNummer = 0;
            bool isChanged = false;
            string[] TreeName = { string.Empty, string.Empty };
            // Index into TreeName: it is 0 for the first output line and 1 for the last, so the
            // two originals' names pass in order to the new outer lines.
            int ZeichnungsteilNameCounter = 0;
            Strukturen.GERADE Gerade1;
            Strukturen.GERADE Gerade2;
            Strukturen.GERADE GeradenPuffer;
            Strukturen.KREISUNDBOGEN Kreis_Und_Bogen;
            // The two oriented lines; Abrunden rebuilds the list with the rounded corner.
            Strukturen.FILLTYP[] TempList = new Strukturen.FILLTYP[2];

            Gerade1 = new Strukturen.GERADE();
            Gerade2 = new Strukturen.GERADE();
            GeradenPuffer = new Strukturen.GERADE();
            Kreis_Und_Bogen = new Strukturen.KREISUNDBOGEN();

            // Undo state is saved only when both object numbers are nonzero, and the button is
            // enabled only if Undo_Save reports a change. The save comes before the endpoint and
            // fit checks, so it also happens when one of those checks ends the method early.
            if (Objektnummer1 != 0 && Objektnummer2 != 0)
            {
                isChanged = MyForm.Undo_Save();
                if (isChanged) MyForm.btnUndo.Enabled = true;

            }

            // GeradenPuffer starts as the first line's record, so any line fields the output loop
            // doesn't set (such as the Z values) come from Objektnummer1 on every new line.
            Gerade1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Gerade;
            Gerade2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].Gerade;
            GeradenPuffer = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Gerade;
            TreeName[0] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].TreeName;
            TreeName[1] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].TreeName;

            Pt1x = Gerade1.P1.X;
            Pt1y = Gerade1.P1.Y;
            Pt2x = Gerade1.P2.X;
            Pt2y = Gerade1.P2.Y;
            Pt3x = Gerade2.P1.X;
            Pt3y = Gerade2.P1.Y;
            Pt4x = Gerade2.P2.X;
            Pt4y = Gerade2.P2.Y;

            // The corner must be an exactly shared endpoint. Coordinates are compared with ==, so
            // two ends that differ by rounding noise count as unconnected and show message WH226.
            if (Pt1x == Pt4x && Pt1y == Pt4y)
            {
                flag = true;
            }
            else if (Pt1x == Pt3x && Pt1y == Pt3y)
            {
                flag = true;
            }
            else if (Pt2x == Pt3x && Pt2y == Pt3y)
            {
                flag = true;
            }
            else if (Pt2x == Pt4x && Pt2y == Pt4y)
            {
                flag = true;
            }
            if (flag == false)
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH226"));
                return;
            }
            if ((Pt2x == Pt3x) && (Pt2y == Pt3y))
            {
                // Gerade 1 anfang / ende Gerade 2 anfang / ende
                // passt direkt kein Durchereinander
            }
            else if ((Pt1x == Pt3x) && (Pt1y == Pt3y))
            {
                help = Pt2x; Pt2x = Pt1x; Pt1x = help;
                help = Pt2y; Pt2y = Pt1y; Pt1y = help;
                // [Gerade1] [Gerade2]
                // Gerade 1 muss reversed werden
            }
            else if ((Pt2x == Pt4x) && (Pt2y == Pt4y))
            {
                help = Pt4x; Pt4x = Pt3x; Pt3x = help;
                help = Pt4y; Pt4y = Pt3y; Pt3y = help;
                // [Gerade1] [Gerade2]
                // Gerade 2 muss reversed werden
            }
            else
            {
                // [Gerade1] [Gerade2]
                // Beide sind falsch rum
                help = Pt2x; Pt2x = Pt1x; Pt1x = help;
                help = Pt2y; Pt2y = Pt1y; Pt1y = help;

                help = Pt4x; Pt4x = Pt3x; Pt3x = help;
                help = Pt4y; Pt4y = Pt3y; Pt3y = help;
            }
            // Typ 2 marks a line in FILLTYP. XM/YM are used only by arcs (Typ 5), so they stay
            // zero here.
            TempList[0].Typ = 2;
            TempList[0].XA = Pt1x;
            TempList[0].YA = Pt1y;
            TempList[0].XM = 0.0;
            TempList[0].YM = 0.0;
            TempList[0].XE = Pt2x;
            TempList[0].YE = Pt2y;

            TempList[1].Typ = 2;
            TempList[1].XA = Pt3x;
            TempList[1].YA = Pt3y;
            TempList[1].XM = 0.0;
            TempList[1].YM = 0.0;
            TempList[1].XE = Pt4x;
            TempList[1].YE = Pt4y;

            // LastTempList is the index of the last entry, not a count. Abrunden resizes TempList
            // and updates this value, for example to 2 for line, arc, line.
            var LastTempList = 1;
            // ActivFunction true asks Abrunden for a rounding arc of radius LaengeOderRadius, and
            // false asks for a chamfer line of that length; both paths use the same call.
            if (ActivFunction == true)
            {
                Abrunden(ref TempList, ref LastTempList, ActivFunction, LaengeOderRadius, ref ErrorCode);
            }
            else
            {
                Abrunden(ref TempList, ref LastTempList, ActivFunction, LaengeOderRadius, ref ErrorCode);
            }

            // Abrunden reports 159 when a rounding does not fit on the lines and 160 when a
            // chamfer does not. No CAD_Daten record has been written yet at this point, so
            // returning leaves the drawing unchanged.
            if (ErrorCode == 159)
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH227"));
                return;
            }
            else if (ErrorCode == 160)
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH228"));
                return;
            }
            // A new record j is appended first and serves as the group record for this operation:
            // it has Typ 102, Fase set, is hidden from the tree and has BeteiligteObjCount 2 for
            // the two originals. CAD_Daten_Count is incremented before it is used, so the new
            // index equals the new count.
            DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count++;
            j = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
            DAT.A.CAD_Daten[DAT.A.FileNr][j].Fase = true;

            GVCount = 2;
            // The originals are not deleted. They are hidden and left out of the tree, and both
            // point to j through ZugehoerigeFase_Abrunden, as each new element below also does.
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Visible = false;
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].Visible = false;

            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].nichtImBaumAnzeigen = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].nichtImBaumAnzeigen = true;

            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].ZugehoerigeFase_Abrunden = j;
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer2].ZugehoerigeFase_Abrunden = j;
            DAT.A.CAD_Daten[DAT.A.FileNr][j].BeteiligteObjCount = GVCount;
            DAT.A.CAD_Daten[DAT.A.FileNr][j].Typ = 102;
            DAT.A.CAD_Daten[DAT.A.FileNr][j].nichtImBaumAnzeigen = true;

            //Elemente neu eintragen
            for (int x = 0; x <= LastTempList; x++)
            {
                // Each contour entry becomes one new record appended after j, on the first
                // original's EbeneNr and Technologie.Group. Runden and Abrunden only produce Typ 2
                // and Typ 5 entries for this two-line input, and these are the two cases handled
                // here.
                switch (TempList[x].Typ)
                {
                    case 2: // Linie
                        GeradenPuffer.P1.X = TempList[x].XA;
                        GeradenPuffer.P1.Y = TempList[x].YA;
                        GeradenPuffer.P2.X = TempList[x].XE;
                        GeradenPuffer.P2.Y = TempList[x].YE;
                        // L is the Euclidean length and M is the midpoint. For example,
                        // (10,0)->(3,0) gives L 7 and M (6.5,0).
                        GeradenPuffer.L = Math.Sqrt((GeradenPuffer.P1.X - GeradenPuffer.P2.X) * (GeradenPuffer.P1.X - GeradenPuffer.P2.X) + (GeradenPuffer.P1.Y - GeradenPuffer.P2.Y) * (GeradenPuffer.P1.Y - GeradenPuffer.P2.Y));
                        GeradenPuffer.M.X = (GeradenPuffer.P2.X + GeradenPuffer.P1.X) / 2.0;
                        GeradenPuffer.M.Y = (GeradenPuffer.P2.Y + GeradenPuffer.P1.Y) / 2.0;
                        // The DrehWink result is converted from radians to degrees for GradWinkel.
                        GeradenPuffer.GradWinkel = TrigonometrieGeometrie.DrehWink(GeradenPuffer.P2.X - GeradenPuffer.P1.X, GeradenPuffer.P2.Y - GeradenPuffer.P1.Y) * 180.0 / Math.PI;
                        DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count++;
                        NewNummer = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].EbeneNr = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].EbeneNr;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Technologie.Group = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Technologie.Group;

                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Typ = 2;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Visible = true;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Gerade = GeradenPuffer;

                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].nichtImBaumAnzeigen = false;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].ZugehoerigeFase_Abrunden = j;
                        // The first and the last line take the tree names of the originals in
                        // order (the first output line corresponds to Objektnummer1, the last to
                        // Objektnummer2); a chamfer's line between them gets a fresh name from
                        // the line counter, as the rounding arc does from the arc counter.
                        if (x > 0 && x < LastTempList)
                            MyForm.ZeichnungsteilNameAendern(2, ++frmMaster.Zeichnungsteile_Count.Geraden, NewNummer);
                        else
                            DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].TreeName = TreeName[ZeichnungsteilNameCounter++];
                        // This runs after EbeneNr and Group are set on the new record, because
                        // both are passed to Gruppe_AnzahlElemente.
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(
                            DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].EbeneNr, DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Technologie.Group);
                        break;
                    case 5: // Bogen
                        Kreis_Und_Bogen.Startpunkt.X = TempList[x].XA;
                        Kreis_Und_Bogen.Startpunkt.Y = TempList[x].YA;
                        // FILLTYP carries no Z, so the arc's start, centre and end all take the Z
                        // of the first original line's start point.
                        Kreis_Und_Bogen.Startpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Gerade.P1.Z;
                        Kreis_Und_Bogen.M.X = TempList[x].XM;
                        Kreis_Und_Bogen.M.Y = TempList[x].YM;
                        Kreis_Und_Bogen.M.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Gerade.P1.Z;
                        // Start and end angles are the DrehWink directions from the centre to the
                        // arc's start point and to its end point.
                        Kreis_Und_Bogen.Startwinkel = TrigonometrieGeometrie.DrehWink(TempList[x].XA - TempList[x].XM, TempList[x].YA - TempList[x].YM);
                        Kreis_Und_Bogen.Endwinkel = TrigonometrieGeometrie.DrehWink(TempList[x].XE - TempList[x].XM, TempList[x].YE - TempList[x].YM);
                        Kreis_Und_Bogen.Endpunkt.X = TempList[x].XE;
                        Kreis_Und_Bogen.Endpunkt.Y = TempList[x].YE;
                        Kreis_Und_Bogen.Endpunkt.Z = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Gerade.P1.Z;
                        // The radius is taken as the distance from the centre to the end point.
                        Kreis_Und_Bogen.Radius = TrigonometrieGeometrie.Pythagora(TempList[x].XE - TempList[x].XM, TempList[x].YE - TempList[x].YM);
                        // Zentriwinkel is the sweep from Startwinkel down to Endwinkel, wrapping
                        // through zero. Example: start π/2 and end 0 give π/2; start 0 and end π/2
                        // give 2π − π/2 + 0 = 3π/2; equal angles give a full 2π.
                        if (Kreis_Und_Bogen.Startwinkel > Kreis_Und_Bogen.Endwinkel) Kreis_Und_Bogen.Zentriwinkel = (Kreis_Und_Bogen.Startwinkel - Kreis_Und_Bogen.Endwinkel);
                        else Kreis_Und_Bogen.Zentriwinkel = (2.0 * Math.PI) - Kreis_Und_Bogen.Endwinkel + Kreis_Und_Bogen.Startwinkel;
                        DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count++;
                        NewNummer = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].EbeneNr = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].EbeneNr;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Technologie.Group = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Technologie.Group;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Typ = 5;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Visible = true;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].KreisBogen = Kreis_Und_Bogen;

                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].nichtImBaumAnzeigen = false;
                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].ZugehoerigeFase_Abrunden = j;
                        // The arc counter is raised and the new number is passed to
                        // ZeichnungsteilNameAendern, so each arc gets a fresh name rather than one
                        // of the originals' names.
                        int tmpZeichnungsteilNummer = frmMaster.Zeichnungsteile_Count.Boegen + 1;
                        frmMaster.Zeichnungsteile_Count.Boegen++;

                        MyForm.ZeichnungsteilNameAendern(5, tmpZeichnungsteilNummer, NewNummer);

                        DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(
                                DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].EbeneNr, DAT.A.CAD_Daten[DAT.A.FileNr][NewNummer].Technologie.Group);
                        break;
                }

            }

        }
        #endregion
        #region private Methods

        /// <summary>
        /// Abrunds the specified feld.
        /// </summary>
        /// <param name="Feld">The feld.</param>
        /// <param name="Last">The last.</param>
        /// <param name="Func">The func.</param>
        /// <param name="Radius">The radius.</param>
        /// <param name="ErrorCode">The error code.</param>
        private static void Abrunden(ref Strukturen.FILLTYP[] Feld, ref int Last, bool Func, double Radius, ref uint ErrorCode)
        {
            // Rebuilds the contour Feld[0..Last], replacing each line-to-line corner with the
            // shape Runden writes into ZwischenFeld, then copies the result back into Feld and
            // Last. Func selects rounding (true) or chamfer (false), and Radius is the radius or
            // the chamfer length. ErrorCode is written only when some corner does not fit;
            // otherwise it keeps the caller's value.
            double Winkel1 = 0.0;
            double Winkel2 = 0.0;
            double InnenWinkel1 = 0.0;
            int y = 0;
            int z = 0;
            int i = 0;
            bool RadiusZuGross = false;
            bool Fehler = false;

            //Ziehl ist zuerst die neuen Liste in ein temporäres Feld zu schreiben.
            Array.Resize(ref ZwischenFeld, Last * 4 + 1);
            // The buffer has Last*4+1 slots (5 for two lines) and is cleared, because the steps
            // below treat a slot whose start is still (0,0) as one whose start Runden has not
            // prefilled.
            Array.Clear(ZwischenFeld, 0, Last * 4 + 1);
            //**********
            bool PolygonzugOffen;
            // The contour counts as closed only when the first entry's start exactly equals the
            // last entry's end; only then is the corner between the last and first entries
            // handled. Two lines joined at a single corner normally form an open contour.
            if ((Feld[0].XA == Feld[Last].XE) && (Feld[0].YA == Feld[Last].YE))
            {
                PolygonzugOffen = false;
            }
            else PolygonzugOffen = true;

            // y is the next ZwischenFeld slot to fill.
            y = 0;
            for (i = 0; i <= (Last - 1); i++)
            {
                if (Feld[i].Typ == 2 && Feld[i + 1].Typ == 2)
                {
                    // Winkel1 points from the corner back along Feld[i], and Winkel2 points from
                    // the corner along Feld[i+1]. When the sine of their InnenWinkel is below
                    // 1E-07, the corner is treated as straight and the line is copied unchanged.
                    Winkel1 = AbRundWinkel(Feld[i].XE, Feld[i].YE, Feld[i].XA, Feld[i].YA);
                    Winkel2 = AbRundWinkel(Feld[i + 1].XA, Feld[i + 1].YA, Feld[i + 1].XE, Feld[i + 1].YE);
                    InnenWinkel1 = InnenWinkel(Winkel1, Winkel2);
                    if (Math.Abs(Math.Sin(InnenWinkel1)) < 1E-07)
                    {
                        ZwischenFeld[y].Typ = 2;
                        // The start comes from Feld[i] only if the slot's start is still (0,0). A
                        // preceding Runden call may already have moved it to the end of its arc or
                        // chamfer.
                        if (ZwischenFeld[y].XA == 0.0 && ZwischenFeld[y].YA == 0.0) { ZwischenFeld[y].XA = Feld[i].XA; ZwischenFeld[y].YA = Feld[i].YA; }
                        ZwischenFeld[y].XE = Feld[i].XE;
                        ZwischenFeld[y].YE = Feld[i].YE;
                        y++;
                    }
                    else
                    {
                        // Runden fills slot y (the trimmed line), slot y+1 (the arc or chamfer)
                        // and the start of slot y+2. y advances by only 2, so the next iteration
                        // or the open-end step completes slot y+2 with its type and end while
                        // keeping that start.
                        Runden(Feld[i], Feld[i + 1], Radius, true, y, Func, PolygonzugOffen, ref Fehler);
                        y += 2;
                    }
                }
                else
                {
                    // Arcs, and lines next to an arc, are copied as they are, using the same rule
                    // of keeping a prefilled start; only arcs carry XM/YM.
                    if (Feld[i].Typ == 5)
                    {
                        ZwischenFeld[y].Typ = Feld[i].Typ;
                        if (ZwischenFeld[y].XA == 0.0 && ZwischenFeld[y].YA == 0.0) { ZwischenFeld[y].XA = Feld[i].XA; ZwischenFeld[y].YA = Feld[i].YA; }
                        ZwischenFeld[y].XM = Feld[i].XM;
                        ZwischenFeld[y].YM = Feld[i].YM;
                        ZwischenFeld[y].XE = Feld[i].XE;
                        ZwischenFeld[y].YE = Feld[i].YE;
                    }
                    else
                    {
                        ZwischenFeld[y].Typ = 2;
                        if (ZwischenFeld[y].XA == 0.0 && ZwischenFeld[y].YA == 0.0) { ZwischenFeld[y].XA = Feld[i].XA; ZwischenFeld[y].YA = Feld[i].YA; }
                        ZwischenFeld[y].XE = Feld[i].XE;
                        ZwischenFeld[y].YE = Feld[i].YE;
                    }
                    y++;
                }
            }
            // For a closed contour, the corner between the last and first entries is handled as
            // well. Runden is called with Flag false, which writes the trimmed last line and the
            // arc or chamfer and moves the start of slot 0 instead of prefilling slot y+2; y then
            // ends as the index of the last written slot.
            if (Feld[Last].Typ == 2 && Feld[0].Typ == 2 && PolygonzugOffen == false)
            {
                Winkel1 = AbRundWinkel(Feld[Last].XE, Feld[Last].YE, Feld[Last].XA, Feld[Last].YA);
                Winkel2 = AbRundWinkel(Feld[0].XA, Feld[0].YA, Feld[0].XE, Feld[0].YE);
                InnenWinkel1 = InnenWinkel(Winkel1, Winkel2);
                if (Math.Abs(Math.Sin(InnenWinkel1)) < 1E-07)
                {
                    ZwischenFeld[y].Typ = 2;
                    if (ZwischenFeld[y].XA == 0.0 && ZwischenFeld[y].YA == 0.0) { ZwischenFeld[y].XA = Feld[Last].XA; ZwischenFeld[y].YA = Feld[Last].YA; }
                    ZwischenFeld[y].XE = Feld[Last].XE;
                    ZwischenFeld[y].YE = Feld[Last].YE;
                }
                else
                {
                    Runden(Feld[Last], Feld[0], Radius, false, y, Func, PolygonzugOffen, ref Fehler);
                    y++;
                }
            }
            // For an open contour, the last input entry (i equals Last after the loop) still has
            // to be written into slot y, which may already carry a start from Runden. With two
            // lines, Runden fills slots 0 and 1 and the start of slot 2, y is 2, and this step
            // gives slot 2 the second line's type and end.
            if (PolygonzugOffen)
            {
                if (ZwischenFeld[y].XA == 0.0 && ZwischenFeld[y].YA == 0.0) { ZwischenFeld[y].XA = Feld[i].XA; ZwischenFeld[y].YA = Feld[i].YA; }
                ZwischenFeld[y].Typ = Feld[i].Typ;
                ZwischenFeld[y].XE = Feld[i].XE;
                ZwischenFeld[y].YE = Feld[i].YE;
            }
            // The result is copied back only when every corner fit; otherwise Feld and Last stay
            // as they were passed in.
            if (Fehler == false)
            {
                Array.Resize(ref Feld, y + 1);
                Array.Clear(Feld, 0, y + 1);

                for (i = 0; i <= y; i++)
                {
                    Feld[i] = ZwischenFeld[i];
                }
                // Last becomes the index of the last entry, for example 2 for line, arc, line.
                Last = y;
                // ZwischenFeld is resized to the result length and reused as the buffer for the
                // two clean-up passes below.
                Array.Resize(ref ZwischenFeld, y + 1);
                Array.Clear(ZwischenFeld, 0, y + 1);

                // Drops arcs whose start and end coincide once rounded by Korr, such as an arc
                // that collapsed onto its corner. The remaining entries are kept in order in
                // ZwischenFeld, and z counts them.
                z = 0;
                for (i = 0; i <= y; i++)
                {
                    if (Feld[i].Typ == 5 && Korr(Feld[i].XA) == Korr(Feld[i].XE) && Korr(Feld[i].YA) == Korr(Feld[i].YE))
                    {
                        RadiusZuGross = true;
                    }
                    else
                    {
                        ZwischenFeld[z] = Feld[i];
                        z++;
                    }
                }
                i = z;
                // Feld is rebuilt from ZwischenFeld, and Last and y are lowered, only when at
                // least one arc was dropped.
                if (i < y)
                {
                    Array.Resize(ref Feld, i + 2);
                    Array.Clear(Feld, 0, i + 2);
                    for (z = 0; z <= i; z++)
                    {
                        Feld[z] = ZwischenFeld[z];
                    }
                    Last = i;
                    y = i;
                }
                // Und hier Bögen zusammenführen
                i = 0;
                // Merges consecutive arcs that meet (the end of one equals the start of the next
                // after Korr) and share a centre into one arc running from the first start to the
                // second end. u counts the merges, and the extra i++ skips the absorbed arc.
                int u = 0;
                z = 0;
                while (i < y)
                {
                    ZwischenFeld[z] = Feld[i];
                    if (Feld[i].Typ == 5 && Feld[i].Typ == Feld[i + 1].Typ)
                    {
                        if (Korr(Feld[i].XE) == Korr(Feld[i + 1].XA) && Korr(Feld[i].YE) == Korr(Feld[i + 1].YA))
                        {
                            if (Korr(Feld[i].XM) == Korr(Feld[i + 1].XM) && Korr(Feld[i].YM) == Korr(Feld[i + 1].YM))
                            {
                                ZwischenFeld[z].Typ = Feld[i].Typ;
                                ZwischenFeld[z].XA = Feld[i].XA;
                                ZwischenFeld[z].YA = Feld[i].YA;
                                ZwischenFeld[z].XE = Feld[i + 1].XE;
                                ZwischenFeld[z].YE = Feld[i + 1].YE;
                                ZwischenFeld[z].XM = Feld[i].XM;
                                ZwischenFeld[z].YM = Feld[i].YM;
                                i++;
                                u++;
                            }
                        }
                    }
                    i++;
                    z++;
                }
                // A merge is also tried between the first and last entries when both are arcs with
                // the same centre and the first one's end matches the last one's start. Slot 0
                // then takes the last arc's start and keeps its own end and centre.
                if (Feld[0].Typ == 5 && Feld[0].Typ == Feld[Last].Typ)
                {
                    if (Korr(Feld[0].XE) == Korr(Feld[Last].XA) && Korr(Feld[0].YE) == Korr(Feld[Last].YA))
                    {
                        if (Korr(Feld[0].XM) == Korr(Feld[Last].XM) && Korr(Feld[0].YM) == Korr(Feld[Last].YM))
                        {
                            ZwischenFeld[0].Typ = Feld[0].Typ;
                            ZwischenFeld[0].XA = Feld[Last].XA;
                            ZwischenFeld[0].YA = Feld[Last].YA;
                            ZwischenFeld[0].XE = Feld[0].XE;
                            ZwischenFeld[0].YE = Feld[0].YE;
                            ZwischenFeld[0].XM = Feld[0].XM;
                            ZwischenFeld[0].YM = Feld[0].YM;
                            u++;
                        }
                    }
                }
                // Feld shrinks to y-u+1 entries only when a merge happened; with no merges it
                // keeps its contents from above.
                i = y - u;
                if (i < y)
                {
                    Array.Resize(ref Feld, y - u + 1);
                    Array.Clear(Feld, 0, y - u + 1);
                    for (i = 0; i <= y - u; i++)
                    {
                        Feld[i] = ZwischenFeld[i];
                    }
                    Last = y - u;
                }
            }
            // 159 reports a failed rounding and 160 a failed chamfer; RundFasGeraden shows message
            // WH227 or WH228 for them.
            if (Fehler == true)
            {
                if (Func == true) ErrorCode = 159;
                else ErrorCode = 160;
            }

        }

        /// <summary>
        /// Rounds or chamfers the corner between two lines.
        /// </summary>
        /// <param name="Gerade1">param 1</param>
        /// <param name="Gerade2">param 2</param>
        /// <param name="Radius">param 3</param>
        /// <param name="Flag">param 4</param>
        /// <param name="Count">param 5</param>
        /// <param name="Funktion">param 6</param>
        private static void Runden(Strukturen.FILLTYP Gerade1, Strukturen.FILLTYP Gerade2, double Radius, bool Flag, long Count, bool Funktion, bool PolygonzugOffen, ref bool Fehler)
        {
            // Writes the corner between Gerade1 (which ends at the corner) and Gerade2 (which
            // starts there) into ZwischenFeld from slot Count onward. Flag true writes the trimmed
            // first line, the arc or chamfer, and the start of the following slot; Flag false
            // handles the closing corner and sets the start of slot 0 instead. Fehler is set when
            // the shape does not fit on the lines or the bisector vector has zero length.
            double GVektor1X = 0.0;
            double GVektor1Y = 0.0;
            double GVektor2X = 0.0;
            double GVektor2Y = 0.0;
            double GVektor1NormX = 0.0;
            double GVektor1NormY = 0.0;
            double GVektor2NormX = 0.0;
            double GVektor2NormY = 0.0;

            double AbrundWinkel1 = 0.0;
            double AbrundWinkel2 = 0.0;
            double Winkel = 0.0;
            double InnenWinkel1 = 0.0;
            double Hilfswinkel = 0.0;
            short z = 2;
            double ResVektorX = 0.0;
            double ResVektorY = 0.0;
            double ResVektorLaenge = 0.0;
            double ResVektorNormiertX = 0.0;
            double ResVektorNormiertY = 0.0;
            // GLaenge1/2 are half the lengths of the two lines. The fit checks compare them with
            // half the trim distance, which amounts to requiring each full line to be at least
            // Verschiebung long.
            double GLaenge1 = MAGL.TrigonometrieGeometrie.Pythagora(Gerade1.XA - Gerade1.XE, Gerade1.YA - Gerade1.YE) / 2;
            double GLaenge2 = MAGL.TrigonometrieGeometrie.Pythagora(Gerade2.XA - Gerade2.XE, Gerade2.YA - Gerade2.YE) / 2;

            long i = Count;
            // GVektor1 points from the corner back along the first line, and GVektor2 points from
            // the corner along the second. Both are normalised to unit length, so offsets along
            // them are in drawing units.
            GVektor1X = Gerade1.XA - Gerade1.XE;
            GVektor1Y = Gerade1.YA - Gerade1.YE;
            GVektor2X = Gerade2.XE - Gerade2.XA;
            GVektor2Y = Gerade2.YE - Gerade2.YA;
            GVektor1NormX = 1 / Math.Sqrt(GVektor1X * GVektor1X + GVektor1Y * GVektor1Y) * GVektor1X;
            GVektor1NormY = 1 / Math.Sqrt(GVektor1X * GVektor1X + GVektor1Y * GVektor1Y) * GVektor1Y;
            GVektor2NormX = 1 / Math.Sqrt(GVektor2X * GVektor2X + GVektor2Y * GVektor2Y) * GVektor2X;
            GVektor2NormY = 1 / Math.Sqrt(GVektor2X * GVektor2X + GVektor2Y * GVektor2Y) * GVektor2Y;

            // AbrundWinkel1/2 are the directions of those same two vectors as angles in [0, 2π),
            // and Hilfswinkel is half of InnenWinkel1.
            AbrundWinkel1 = AbRundWinkel(Gerade1.XE, Gerade1.YE, Gerade1.XA, Gerade1.YA);
            AbrundWinkel2 = AbRundWinkel(Gerade2.XA, Gerade2.YA, Gerade2.XE, Gerade2.YE);
            InnenWinkel1 = InnenWinkel(AbrundWinkel1, AbrundWinkel2);
            Hilfswinkel = InnenWinkel1 / 2;

            // Chooses the bisector direction Winkel. When the two angles differ by less than π, it
            // starts from the smaller one; when they differ by more, it starts from the larger one
            // and wraps past 2π. z records which line it started from: 2 for the first, 3 for the
            // second. Example: AbrundWinkel1 0 and AbrundWinkel2 π/2, with InnenWinkel1 π/2, give
            // Winkel π/4 and z 2.
            if ((AbrundWinkel1 >= AbrundWinkel2) && ((AbrundWinkel1 - AbrundWinkel2) < Math.PI)) { Winkel = AbrundWinkel2 + Hilfswinkel; z = 3; }
            if ((AbrundWinkel1 >= AbrundWinkel2) && ((AbrundWinkel1 - AbrundWinkel2) > Math.PI)) { Winkel = AbrundWinkel1 + Hilfswinkel; if (Winkel > (Math.PI * 2)) Winkel = Winkel - Math.PI * 2; z = 2; }
            if ((AbrundWinkel2 >= AbrundWinkel1) && ((AbrundWinkel2 - AbrundWinkel1) < Math.PI)) { Winkel = AbrundWinkel1 + Hilfswinkel; z = 2; }
            if ((AbrundWinkel2 >= AbrundWinkel1) && ((AbrundWinkel2 - AbrundWinkel1) > Math.PI)) { Winkel = AbrundWinkel2 + Hilfswinkel; if (Winkel > (Math.PI * 2)) Winkel = Winkel - Math.PI * 2; z = 3; }

            // VektorX/VektorY return cos and sin of Winkel, so the vector has length 1 for angles
            // in [0, 2π]. Outside that range both are 0, the length is 0, and Fehler is set.
            ResVektorX = VektorX(Winkel);
            ResVektorY = VektorY(Winkel);
            ResVektorLaenge = (Math.Sqrt(ResVektorX * ResVektorX + ResVektorY * ResVektorY));
            if (ResVektorLaenge != 0)
            {
                ResVektorNormiertX = 1 / ResVektorLaenge * ResVektorX;
                ResVektorNormiertY = 1 / ResVektorLaenge * ResVektorY;
            }
            else
            {
                Fehler = true;
                return;
            }
            // For rounding, the centre lies Versatz = Radius/sin(Hilfswinkel) from the corner
            // along the bisector, and the tangent points lie Verschiebung =
            // Radius/tan(Hilfswinkel) from the corner along each line. Example: a right angle with
            // Hilfswinkel π/4 and Radius 10 gives Versatz about 14.14 and Verschiebung 10, so both
            // lines must be at least 10 long.
            if (Funktion == true)
            {
                double Versatz;
                double Verschiebung;
                // A zero sine would make both divisions invalid, so both distances become 0 and
                // the arc collapses onto the corner. Abrunden later drops such an arc because its
                // start equals its end.
                if (Math.Sin(Hilfswinkel) == 0) { Versatz = 0; Verschiebung = 0; }
                else
                {
                    Versatz = Radius / Math.Sin(Hilfswinkel);
                    Verschiebung = Radius / Math.Tan(Hilfswinkel);
                }
                if ((GLaenge1 >= (Verschiebung / 2.0)) && (GLaenge2 >= (Verschiebung / 2.0)))
                {
                    if (Flag == true)
                    {
                        // Slot i is the first line, trimmed to end at the tangent point on it; its
                        // start is kept if an earlier corner already moved it.
                        ZwischenFeld[i].Typ = 2;
                        if (ZwischenFeld[i].XA == 0.0 && ZwischenFeld[i].YA == 0.0) { ZwischenFeld[i].XA = Gerade1.XA; ZwischenFeld[i].YA = Gerade1.YA; }
                        ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor1NormX);
                        ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor1NormY);
                        i++;
                        ZwischenFeld[i].Typ = 5;
                        // For z 2, the arc runs from the tangent point on the first line to the
                        // one on the second; for z 3, the two are swapped, so the arc's start/end
                        // order depends on z.
                        if (z == 2)
                        {
                            ZwischenFeld[i].XA = Gerade1.XE + (Verschiebung * GVektor1NormX);
                            ZwischenFeld[i].YA = Gerade1.YE + (Verschiebung * GVektor1NormY);
                            ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor2NormX);
                            ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor2NormY);
                        }
                        else
                        {
                            ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor1NormX);
                            ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor1NormY);
                            ZwischenFeld[i].XA = Gerade1.XE + (Verschiebung * GVektor2NormX);
                            ZwischenFeld[i].YA = Gerade1.YE + (Verschiebung * GVektor2NormY);
                        }

                        // The centre lies Versatz along the unit bisector from the corner point
                        // Gerade1.XE.
                        ZwischenFeld[i].XM = Gerade1.XE + (Versatz * ResVektorNormiertX);
                        ZwischenFeld[i].YM = Gerade1.YE + (Versatz * ResVektorNormiertY);
                        i++;
                        ZwischenFeld[i].Typ = 2;
                        // The following slot gets only a type and a start here; Abrunden fills its
                        // end later.
                        ZwischenFeld[i].XA = Gerade2.XA + (Verschiebung * GVektor2NormX);
                        ZwischenFeld[i].YA = Gerade2.YA + (Verschiebung * GVektor2NormY);
                        // The neighbouring line ends are re-linked to the arc's own endpoints, so
                        // in both z cases the first line ends, and the next line starts, at
                        // exactly the coordinates stored on the arc.
                        if (z == 2)
                        {
                            ZwischenFeld[i].XA = ZwischenFeld[i - 1].XE;
                            ZwischenFeld[i].YA = ZwischenFeld[i - 1].YE;
                            ZwischenFeld[i - 2].XE = ZwischenFeld[i - 1].XA;
                            ZwischenFeld[i - 2].YE = ZwischenFeld[i - 1].YA;
                        }
                        else
                        {
                            ZwischenFeld[i].XA = ZwischenFeld[i - 1].XA;
                            ZwischenFeld[i].YA = ZwischenFeld[i - 1].YA;
                            ZwischenFeld[i - 2].XE = ZwischenFeld[i - 1].XE;
                            ZwischenFeld[i - 2].YE = ZwischenFeld[i - 1].YE;
                        }
                    }
                    else
                    {
                        // For the closing corner, the trimmed line and the arc go into slots i and
                        // i+1 as above, but the second line's new start is written into slot 0,
                        // the contour's first entry.
                        ZwischenFeld[i].Typ = 2;
                        if (ZwischenFeld[i].XA == 0.0 && ZwischenFeld[i].YA == 0.0) { ZwischenFeld[i].XA = Gerade1.XA; ZwischenFeld[i].YA = Gerade1.YA; }
                        ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor1NormX);
                        ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor1NormY);
                        i++;
                        ZwischenFeld[i].Typ = 5;
                        if (z == 2)
                        {
                            ZwischenFeld[i].XA = Gerade1.XE + (Verschiebung * GVektor1NormX);
                            ZwischenFeld[i].YA = Gerade1.YE + (Verschiebung * GVektor1NormY);
                            ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor2NormX);
                            ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor2NormY);
                        }
                        else
                        {
                            ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor1NormX);
                            ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor1NormY);
                            ZwischenFeld[i].XA = Gerade1.XE + (Verschiebung * GVektor2NormX);
                            ZwischenFeld[i].YA = Gerade1.YE + (Verschiebung * GVektor2NormY);
                        }
                        ZwischenFeld[i].XM = Gerade1.XE + (Versatz * ResVektorNormiertX);
                        ZwischenFeld[i].YM = Gerade1.YE + (Versatz * ResVektorNormiertY);
                        // This overwrites the start that slot 0 received from Feld[0] during the
                        // first pass, re-linked below to the arc endpoint that lies on the second
                        // line.
                        ZwischenFeld[0].XA = Gerade2.XA + (Verschiebung * GVektor2NormX);
                        ZwischenFeld[0].YA = Gerade2.YA + (Verschiebung * GVektor2NormY);
                        if (z == 2)
                        {
                            ZwischenFeld[0].XA = ZwischenFeld[i].XE;
                            ZwischenFeld[0].YA = ZwischenFeld[i].YE;
                            ZwischenFeld[i - 1].XE = ZwischenFeld[i].XA;
                            ZwischenFeld[i - 1].YE = ZwischenFeld[i].YA;
                        }
                        else
                        {
                            ZwischenFeld[0].XA = ZwischenFeld[i].XA;
                            ZwischenFeld[0].YA = ZwischenFeld[i].YA;
                            ZwischenFeld[i - 1].XE = ZwischenFeld[i].XE;
                            ZwischenFeld[i - 1].YE = ZwischenFeld[i].YE;

                        }
                    }
                }
                else
                {
                    Fehler = true;
                }
            }
            else
            {
                // For a chamfer, the cut points lie Verschiebung = (Radius/2)/sin(Hilfswinkel)
                // from the corner on each line, which makes the chamfer line between them
                // 2·Verschiebung·sin(Hilfswinkel) = Radius long. Example: at a right angle with
                // Radius 10, Verschiebung is about 7.07, and the chamfer joins the points 7.07
                // along each line.
                double Versatz = (Radius / 2) / Math.Tan(Hilfswinkel);

                double Verschiebung = (Radius / 2) / Math.Sin(Hilfswinkel);

                // The fit rule is the same as for rounding: each line must be at least
                // Verschiebung long, otherwise Fehler is set. When Hilfswinkel is 0, Verschiebung
                // becomes infinite and the check fails.
                if ((GLaenge1 >= (Verschiebung / 2)) && (GLaenge2 >= (Verschiebung / 2)))
                {
                    if (Flag == true)
                    {
                        // Writes slot i (the trimmed first line), slot i+1 (the chamfer line
                        // between the two cut points) and the start of slot i+2, which Abrunden
                        // completes later.
                        ZwischenFeld[i].Typ = 2;
                        if (ZwischenFeld[i].XA == 0.0 && ZwischenFeld[i].YA == 0.0) { ZwischenFeld[i].XA = Gerade1.XA; ZwischenFeld[i].YA = Gerade1.YA; }
                        ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor1NormX);
                        ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor1NormY);
                        i++;
                        ZwischenFeld[i].Typ = 2;
                        ZwischenFeld[i].XA = Gerade1.XE + (Verschiebung * GVektor1NormX);
                        ZwischenFeld[i].YA = Gerade1.YE + (Verschiebung * GVektor1NormY);
                        ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor2NormX);
                        ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor2NormY);
                        i++;
                        ZwischenFeld[i].Typ = 2;
                        ZwischenFeld[i].XA = Gerade2.XA + (Verschiebung * GVektor2NormX);
                        ZwischenFeld[i].YA = Gerade2.YA + (Verschiebung * GVektor2NormY);
                    }
                    else
                    {
                        // For the closing corner, the chamfer occupies slot i+1 and the second
                        // line's new start goes into slot 0 instead of slot i+2.
                        ZwischenFeld[i].Typ = 2;
                        if (ZwischenFeld[i].XA == 0.0 && ZwischenFeld[i].YA == 0.0) { ZwischenFeld[i].XA = Gerade1.XA; ZwischenFeld[i].YA = Gerade1.YA; }
                        ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor1NormX);
                        ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor1NormY);
                        i++;
                        ZwischenFeld[i].Typ = 2;
                        ZwischenFeld[i].XA = Gerade1.XE + (Verschiebung * GVektor1NormX);
                        ZwischenFeld[i].YA = Gerade1.YE + (Verschiebung * GVektor1NormY);
                        ZwischenFeld[i].XE = Gerade1.XE + (Verschiebung * GVektor2NormX);
                        ZwischenFeld[i].YE = Gerade1.YE + (Verschiebung * GVektor2NormY);
                        ZwischenFeld[0].XA = Gerade2.XA + (Verschiebung * GVektor2NormX);
                        ZwischenFeld[0].YA = Gerade2.YA + (Verschiebung * GVektor2NormY);
                    }
                }
                else
                {
                    Fehler = true;
                }
            }
        }

        /// <summary>
        /// Vektors the x.
        /// </summary>
        /// <param name="Winkel">The winkel.</param>
        /// <returns>A double.</returns>
        private static double VektorX(double Winkel)
        {
            // Returns cos(Winkel), computed quadrant by quadrant for Winkel in [0, 2π]. For
            // example, 2π/3 falls in the second branch and gives −sin(π/6) = −0.5. Any other angle
            // returns 0.
            double myResult = 0.0;
            if (0 <= Winkel && Winkel < Math.PI / 2) { myResult = Math.Cos(Winkel); }
            if ((Math.PI / 2) <= Winkel && Winkel < Math.PI) { myResult = -Math.Sin(Winkel - (Math.PI / 2)); }
            if (Math.PI <= Winkel && Winkel < ((3 * Math.PI) / 2)) { myResult = -Math.Cos(Winkel - Math.PI); }
            if (((3 * Math.PI) / 2) <= Winkel && Winkel <= (Math.PI * 2)) { myResult = Math.Sin(Winkel - ((3 * Math.PI) / 2)); }
            return myResult;
        }

        /// <summary>
        /// Vektors the y.
        /// </summary>
        /// <param name="Winkel">The winkel.</param>
        /// <returns>A double.</returns>
        private static double VektorY(double Winkel)
        {
            // Returns sin(Winkel) the same way. For example, 4π/3 falls in the third branch and
            // gives −sin(π/3), about −0.866. Angles outside [0, 2π] return 0.
            double myResult = 0.0;
            if (0 <= Winkel && Winkel < Math.PI / 2) { myResult = Math.Sin(Winkel); }
            if ((Math.PI / 2) <= Winkel && Winkel < Math.PI) { myResult = Math.Cos(Winkel - (Math.PI / 2)); }
            if (Math.PI <= Winkel && Winkel < ((3 * Math.PI) / 2)) { myResult = -Math.Sin(Winkel - (Math.PI)); }
            if (((3 * Math.PI) / 2) <= Winkel && Winkel <= (Math.PI * 2)) { myResult = -Math.Cos(Winkel - ((3 * Math.PI) / 2)); }
            return myResult;
        }

        /// <summary>
        /// Korrs the specified number.
        /// </summary>
        /// <param name="Number">The number.</param>
        /// <returns>A double.</returns>
        private static double Korr(double Number)
        {
            // Rounds to the nearest 0.01 by working in thousandths and snapping to a multiple of
            // 10. For example, 1.234 becomes 1234, then 1239 − 9 = 1230, giving 1.23; 1.237
            // becomes 1242 − 2 = 1240, giving 1.24. Abrunden compares rounded coordinates so that
            // tiny differences don't prevent a match.
            Number = Number * 1000;
            double Number2 = Number + 5.0 - ((Number + 5.0) % 10.0);
            return Number2 / 1000;
        }

        /// <summary>
        /// Abs the rund winkel.
        /// </summary>
        /// <param name="XM">The xm.</param>
        /// <param name="YM">The ym.</param>
        /// <param name="PX">The px.</param>
        /// <param name="PY">The py.</param>
        /// <returns>A double.</returns>
        private static double AbRundWinkel(double XM, double YM, double PX, double PY)
        {

            // Returns the direction from (XM,YM) to (PX,PY) as an angle in [0, 2π), built from
            // Atan for each quadrant. For example, from (0,0) to (−1,1) the second branch gives
            // Atan(1)+π/2 = 3π/4, and to (0,−1) the fourth gives 3π/2. Equal points match no
            // branch and return 0.
            double myResult = 0.0;
            if (((PX - XM) > 0) && ((PY - YM) >= 0)) { myResult = Math.Atan((PY - YM) / (PX - XM)); }
            if (((XM - PX) >= 0) && ((PY - YM) > 0)) { myResult = Math.Atan((XM - PX) / (PY - YM)) + (Math.PI / 2); }
            if (((XM - PX) > 0) && ((YM - PY) >= 0)) { myResult = Math.Atan((YM - PY) / (XM - PX)) + Math.PI; }
            if (((PX - XM) >= 0) && ((YM - PY) > 0)) { myResult = Math.Atan((PX - XM) / (YM - PY)) + ((3 * Math.PI) / 2); }
            return myResult;

        }
        #endregion
    }
}
