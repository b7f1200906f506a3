/*
 * Turns a selection of drawing objects into a symbol, saves it to a .sy8 file, places a loaded
 * symbol with an offset and a scale, and dissolves symbols back into plain objects. A symbol is
 * made of ordinary part entries flagged IstSymbol plus one or more TE_SYMBOL prototype entries.
 * There is one prototype per distinct group among the parts, and each lists the part indices and
 * the shared bounding box. Saving first dissolves any symbols already in the selection. It then
 * copies the parts into frmMaster.CAD_Daten_Temp relative to the insertion point, appends
 * prototypes to the drawing and to that buffer, and writes the buffer. All methods work on shared
 * static state in DAT.A and frmMaster, and most arrays are used 1-based with slot 0 left unused.
 */
using KOSY_MOVE;
using KOSY_UTILS;
using MAGL;

using STRUDAT;

using System;
using System.Windows.Forms;

namespace nccad
{

    /// <summary>
    /// Holds only static methods and no fields of its own; every method reads and writes the shared
    /// arrays in DAT.A and frmMaster, so DAT.A.FileNr and the selection must describe the file
    /// being edited before any call.
    /// </summary>
    internal class Symbol
    {
        #region Sub Symbol_Speichern

        /// <summary>
        /// Entry point for saving the current selection as a symbol file. Nothing in the drawing
        /// changes unless the user confirms the dialog; on OK the chosen path goes to
        /// SymbolPrototypErzeugen together with the insertion point, which becomes the symbol's
        /// local origin.
        /// </summary>
        internal static void SymbolSpeichern(STRUDAT.Strukturen.PUNKT Einfuegepunkt, frmMaster MyForm)
        {

            // Dialog für SaveFileDialog initialisieren
            MyForm.SaveFileDialog.InitialDirectory = DAT.A.Pfade.pSYMBOLEpfad;
            // The filter offers a single entry, so FilterIndex 1 selects it, and with AddExtension
            // and DefaultExt the dialog appends .sy8 when the user types a name without an
            // extension.
            MyForm.SaveFileDialog.Filter = "Symbole (*.sy8)|*.sy8";
            // The dialog title is looked up in the program's text table by number, so it follows
            // the selected language.
            MyForm.SaveFileDialog.Title = Sprache_nccad.TexteNccad.GetText(1344);
            MyForm.SaveFileDialog.DefaultExt = "sy8";
            MyForm.SaveFileDialog.FileName = "noname";
            MyForm.SaveFileDialog.FilterIndex = 1;
            MyForm.SaveFileDialog.AddExtension = true;
            // OverwritePrompt makes the dialog ask for confirmation before an existing file can be
            // chosen.
            MyForm.SaveFileDialog.OverwritePrompt = true;


            // Cancel leaves everything untouched: no symbols are dissolved, no prototypes are
            // appended and SymbolId is not raised.
            if (MyForm.SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Symbol 1. Möglicheit an der Einfügestelle
                SymbolPrototypErzeugen(Einfuegepunkt, MyForm.SaveFileDialog.FileName, MyForm);
            }

        }
        #endregion

        #region Sub Symbol_Prototyp_erzeugen

        /// <summary>
        /// Builds the symbol from the current selection (DAT.A.Marked_Objects, 1-based up to
        /// frmMaster.Marked_Objects_Count) and writes it to FileName. The steps run in a fixed
        /// order: dissolve existing symbols in the selection, copy and shift the parts into
        /// frmMaster.CAD_Daten_Temp, flag the originals, measure the bounds, raise SymbolId, append
        /// prototypes, save, and refresh the tree. Saving has to follow ZTeilSymbolErzeugen,
        /// because only then does the buffer hold the prototype entries as well as the parts.
        /// </summary>
        private static void SymbolPrototypErzeugen(
            STRUDAT.Strukturen.PUNKT Einfuegepunkt,
            string FileName,
            frmMaster MyForm)
        {


            // Bounding box of the selection, filled by Bearbeiten.LimitenErmitteln and stored in
            // every prototype created for this symbol.
            double CadXMin;
            double CadYMin;
            double CadXMax;
            double CadYMax;



            // Flags for the scan below. SymbolVorhanden is never reset once set, so the decision
            // to dissolve also tests KeinSymbolVorhanden, which is what ends the loop.
            bool SymbolVorhanden = false;
            bool KeinSymbolVorhanden = false;

            // i lives outside the while loop so that the position where the scan stopped is still
            // available for the dissolve call.
            int i = 1;

            // Repeats full scans of the selection. Each pass dissolves the symbol that owns the
            // first marked part still flagged IstSymbol, and SymbolAufloesen clears that flag on
            // all its parts, so the next pass moves on. Example: marked objects 3, 7 and 9, where
            // 7 is a symbol part: pass one stops at i = 2 and dissolves, pass two reaches i = 3
            // with no flag and leaves.
            while (true)
            {
                i = 1;
                for (; i <= frmMaster.Marked_Objects_Count; i++)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].IstSymbol)
                    {
                        SymbolVorhanden = true;
                        break;
                    }
                    // This test comes after the IstSymbol test, so a flagged last object still
                    // counts as found and is dissolved before the loop can end.
                    if (i == frmMaster.Marked_Objects_Count)
                    {
                        KeinSymbolVorhanden = true;
                        break;
                    }
                }
                //markierter Bereich Enth. Symbole
                if (SymbolVorhanden && !KeinSymbolVorhanden)
                {

                    // i still holds the position where the scan broke off, so the object passed is
                    // the flagged part; SymbolAufloesen finds its prototypes and fellow parts from
                    // there.
                    SymbolAufloesen(DAT.A.Marked_Objects[i], DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count, DAT.A.CAD_Daten[DAT.A.FileNr], MyForm);
                }
                //markierter Bereich ohne Symbole, daher soll neues Symbol erzeugt werden
                if (KeinSymbolVorhanden)
                {

                    // Leaving here means a complete pass found no marked part flagged IstSymbol,
                    // so the selection now consists of plain objects only.
                    break;
                }
            }

            MyForm.CAD_Objekte_array_loeschen();
            // SymbolArray is 0-based and maps position i - 1 to the drawing index of the i-th
            // marked object; an entry stays 0 when its marked index fails the range test below.
            int[] SymbolArray = new int[frmMaster.Marked_Objects_Count];

            //Dimensionierung
            Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref frmMaster.CAD_Daten_Temp, frmMaster.Marked_Objects_Count + 1);

            //wird benötigt  für Symbol ohne offset der Punkteliste der Polylinien
            STRUDAT.Strukturen.PUNKT Punkt_temp = new STRUDAT.Strukturen.PUNKT();

            // Temp slot i mirrors marked position i, so CAD_Daten_Temp holds the parts at
            // 1..Marked_Objects_Count, with slot 0 unused, before ZTeilSymbolErzeugen appends
            // prototypes behind them.
            for (i = 1; i <= frmMaster.Marked_Objects_Count; i++)
            {
                // Only indices from 1 to the drawing's CAD_Daten_Count are taken; any other marked
                // index leaves its temp slot and its SymbolArray entry at their defaults.
                if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                {
                    // The whole entry is copied first; the switch then overwrites only the
                    // geometry fields so that they are relative to Einfuegepunkt, and all other
                    // fields keep the drawing's values.
                    frmMaster.CAD_Daten_Temp[i] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];


                    SymbolArray[i - 1] = DAT.A.Marked_Objects[i];
                    // Each case subtracts the insertion point from X and Y only; Z is kept.
                    // Example: a point at (120, 45) with insertion point (100, 40) is stored as
                    // (20, 5), and SymbolEinfuegen later multiplies by the scale and adds the
                    // target insertion point.
                    switch (frmMaster.CAD_Daten_Temp[i].Typ)
                    {
                        case (int)TePolygon.TE_PKT:

                            frmMaster.CAD_Daten_Temp[i].Punkt.X =
                                frmMaster.CAD_Daten_Temp[i].Punkt.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Punkt.Y =
                                frmMaster.CAD_Daten_Temp[i].Punkt.Y - Einfuegepunkt.Y;
                            break;
                        case (int)TePolygon.TE_RECHT:

                            frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X =
                                frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y =
                                frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y - Einfuegepunkt.Y;
                            // For rectangles only P1 is shifted; GetEckKoordinaten is then called
                            // on the shifted rectangle, so whatever it derives is based on the new
                            // P1.
                            frmMaster.CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[i].Rechteck);
                            break;
                        // Handled exactly like TE_RECHT.
                        case (int)TePolygon.TE_REC90:

                            frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X =
                                frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y =
                                frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[i].Rechteck);
                            break;
                        case (int)TePolygon.TE_PLINE:


                            // The polyline's points are read from the drawing entry and written,
                            // shifted, into a newly allocated array of LastIndex + 1 elements, so
                            // that indices 0..LastIndex fit.
                            frmMaster.CAD_Daten_Temp[i].PunkteListe = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].PunkteListe;

                            frmMaster.CAD_Daten_Temp[i].PunkteListe.Points.P =
                                new STRUDAT.Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].PunkteListe.LastIndex + 1];

                            for (int k = 0; k <= frmMaster.CAD_Daten_Temp[i].PunkteListe.LastIndex; k++)
                            {

                                // Punkt_temp is one reused value: its fields are set for point k
                                // and the whole value is then assigned into slot k.
                                Punkt_temp.X =
                                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].PunkteListe.Points[k].X - Einfuegepunkt.X;
                                Punkt_temp.Y =
                                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].PunkteListe.Points[k].Y - Einfuegepunkt.Y;
                                Punkt_temp.Z =
                                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].PunkteListe.Points[k].Z;

                                frmMaster.CAD_Daten_Temp[i].PunkteListe.Points[k] = Punkt_temp;
                            }

                            break;
                        // Hatches and the TE_REC0 and TE_REC90B shapes keep their outline in
                        // Polygon and are shifted point by point, the same way as polylines.
                        case (int)TePolygon.TE_HATCH:
                        case (int)TePolygon.TE_REC0:
                        case (int)TePolygon.TE_REC90B:
                            frmMaster.CAD_Daten_Temp[i].Polygon = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon;

                            frmMaster.CAD_Daten_Temp[i].Polygon.Points.P =
                                new STRUDAT.Strukturen.PUNKT[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.LastIndex + 1];

                            for (int k = 0; k <= frmMaster.CAD_Daten_Temp[i].Polygon.LastIndex; k++)
                            {

                                Punkt_temp.X =
                                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[k].X - Einfuegepunkt.X;
                                Punkt_temp.Y =
                                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[k].Y - Einfuegepunkt.Y;
                                Punkt_temp.Z =
                                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[k].Z;

                                frmMaster.CAD_Daten_Temp[i].Polygon.Points[k] = Punkt_temp;
                            }
                            break;
                        // Both end points of a line are shifted; every other line field stays as
                        // copied.
                        case (int)TePolygon.TE_LINIE:

                            frmMaster.CAD_Daten_Temp[i].Gerade.P1.X =
                                frmMaster.CAD_Daten_Temp[i].Gerade.P1.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Gerade.P1.Y =
                                frmMaster.CAD_Daten_Temp[i].Gerade.P1.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].Gerade.P2.X =
                                frmMaster.CAD_Daten_Temp[i].Gerade.P2.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Gerade.P2.Y =
                                frmMaster.CAD_Daten_Temp[i].Gerade.P2.Y - Einfuegepunkt.Y;
                            break;
                        // A full circle stores its end point equal to its start point, so only M
                        // and Startpunkt are shifted, and Endpunkt is then copied from the shifted
                        // start.
                        case (int)TePolygon.TE_KREIS:
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.M.X =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.M.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.M.Y =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.M.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.X =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y - Einfuegepunkt.Y;

                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt = frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt;

                            break;
                        // Arcs shift centre, start and end independently, because start and end
                        // differ on an arc.
                        case (int)TePolygon.TE_BOGEN:
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.M.X =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.M.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.M.Y =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.M.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.X =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.X =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.Y =
                                frmMaster.CAD_Daten_Temp[i].KreisBogen.Endpunkt.Y - Einfuegepunkt.Y;
                            break;
                        // Slots are shifted like rectangles, and their Langloch data is then
                        // recomputed from the shifted rectangle by LanglochBerechnen.
                        case (int)TePolygon.TE_NUT:
                            frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X =
                                frmMaster.CAD_Daten_Temp[i].Rechteck.P1.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y =
                                frmMaster.CAD_Daten_Temp[i].Rechteck.P1.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(frmMaster.CAD_Daten_Temp[i].Rechteck);
                            frmMaster.CAD_Daten_Temp[i].Langloch = TrigonometrieGeometrie.LanglochBerechnen(frmMaster.CAD_Daten_Temp[i].Rechteck);
                            break;

                        // Ellipses shift the centre M and the point P.
                        case (int)TePolygon.TE_ELLIP:
                            frmMaster.CAD_Daten_Temp[i].Ellipse.M.X =
                                frmMaster.CAD_Daten_Temp[i].Ellipse.M.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Ellipse.M.Y =
                                frmMaster.CAD_Daten_Temp[i].Ellipse.M.Y - Einfuegepunkt.Y;
                            frmMaster.CAD_Daten_Temp[i].Ellipse.P.X =
                                frmMaster.CAD_Daten_Temp[i].Ellipse.P.X - Einfuegepunkt.X;
                            frmMaster.CAD_Daten_Temp[i].Ellipse.P.Y =
                                frmMaster.CAD_Daten_Temp[i].Ellipse.P.Y - Einfuegepunkt.Y;
                            break;
                        // TE_4PKTE, the dimension types and TE_BEABS are copied without any shift,
                        // and so is any type not listed in this switch.
                        case (int)TePolygon.TE_4PKTE:
                            break;
                        case (int)TePolygon.TE_MASS_H:
                            break;
                        case (int)TePolygon.TE_MASS_V:
                            break;
                        case (int)TePolygon.TE_MASS_S:
                            break;
                        case (int)TePolygon.TE_MASS_W:
                            break;
                        case (int)TePolygon.TE_BEABS:
                            break;
                    }
                    // Only the temp copies of in-range entries are flagged here; the drawing
                    // entries are flagged in the next loop.
                    frmMaster.CAD_Daten_Temp[i].IstSymbol = true;
                }
            }

            //auch markieren
            for (i = 1; i <= frmMaster.Marked_Objects_Count; i++)
            {
                // The original drawing entries are flagged too, with the same range test; this is
                // the flag the scan at the top of this method reads on a later save.
                if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].IstSymbol = true;
                }
            }

            // The bounds start at plus and minus 20,000,000, so any smaller minimum or larger
            // maximum that LimitenErmitteln finds replaces them.
            CadXMin = 20000000;
            CadYMin = CadXMin;
            CadXMax = -CadXMin;
            CadYMax = CadXMax;
            // Ermittlung der Bereichsgrenzen aller

            Bearbeiten.LimitenErmitteln(frmMaster.Marked_Objects_Count, ref CadXMin, ref CadYMin, ref CadXMax, ref CadYMax);


            // SymbolId is raised before ZTeilSymbolErzeugen, which writes it into every
            // prototype's Symbol.Index, so all prototypes of this symbol share the new value.
            DAT.A.File_Data[DAT.A.FileNr].SymbolId++;

            // Appends one prototype per distinct group to the drawing and, because TempFlag is
            // true, also appends them to the end of CAD_Daten_Temp.
            ZTeilSymbolErzeugen(SymbolArray, FileName, CadXMin, CadYMin, CadXMax, CadYMax, true);

            // Length - 1 leaves out the unused slot 0, so the count passed covers the parts and
            // the appended prototypes. Example: three parts in two groups give a buffer of length
            // 6 and a count of 5.
            MISC.FileImportExport.SaveSymbol(FileName, DAT.A.FileNr, frmMaster.CAD_Daten_Temp.Length - 1, frmMaster.CAD_Daten_Temp);

            //TreeView wieder herstellen
            frmMaster.myTreeFunk.CADTreeFill(1);

 
        }

        #endregion



        #region Sub Symbol_einfügen

        /// <summary>
        /// Fills CAD_Daten_Temp with a placed copy of a loaded symbol. Every entry of
        /// CAD_Daten_TempSymbol is copied, then the geometry of entries 1 and up is computed as
        /// stored value * s + Einfuegepunkt. The caller's array is replaced in length and content.
        /// </summary>
        internal static void SymbolEinfuegen(STRUDAT.Strukturen.PUNKT Einfuegepunkt, ref STRUDAT.Strukturen.CAD_DATEN[] CAD_Daten_Temp, STRUDAT.Strukturen.CAD_DATEN[] CAD_Daten_TempSymbol, STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
        {


            // s is a single uniform factor, the larger of ScaleX and ScaleY, so shapes keep their
            // proportions. Example: ScaleX 2 and ScaleY 0.5 give s = 2.
            double s = 1;
            
            //Einfügen des Symbol's
            STRUDAT.Strukturen.PUNKT Punkt_temp = new STRUDAT.Strukturen.PUNKT();

            // Resizing to the symbol's length and copying everything first means that fields the
            // switch does not touch, such as type, group and flags, come straight from the symbol.
            Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref CAD_Daten_Temp, CAD_Daten_TempSymbol.Length);

            //Symbol in CAD_Daten_temp kopieren
            Array.Copy(CAD_Daten_TempSymbol, CAD_Daten_Temp, CAD_Daten_TempSymbol.Length);

            //Sonderfall: Einfuegen und Skalieren von Symbolen
            s = Math.Max(sk_sy_gr.ScaleX, sk_sy_gr.ScaleY);
            // Index 0 is skipped, matching the 1-based layout that SymbolPrototypErzeugen writes.
            for (int i = 1; i < CAD_Daten_TempSymbol.Length; i++)
            {
                // The type is read from the static frmMaster.CAD_Daten_Temp, so it belongs to the
                // parameter's entries only when the caller passes that field as CAD_Daten_Temp.
                switch (frmMaster.CAD_Daten_Temp[i].Typ)
                {
                    // Example: a stored point (20, 5), s = 2 and insertion point (300, 100) give
                    // (340, 110).
                    case (int)TePolygon.TE_PKT:
                        CAD_Daten_Temp[i].Punkt.X =
                            CAD_Daten_TempSymbol[i].Punkt.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Punkt.Y =
                            CAD_Daten_TempSymbol[i].Punkt.Y * s + Einfuegepunkt.Y;
                        break;
                    // Rectangles scale P1 about the symbol origin and scale Laenge and Breite by
                    // the same s before GetEckKoordinaten derives the rest from the placed values.
                    case (int)TePolygon.TE_RECHT:
                        CAD_Daten_Temp[i].Rechteck.P1.X =
                            CAD_Daten_TempSymbol[i].Rechteck.P1.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Rechteck.P1.Y =
                            CAD_Daten_TempSymbol[i].Rechteck.P1.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].Rechteck.Laenge =
                            CAD_Daten_TempSymbol[i].Rechteck.Laenge * s;
                        CAD_Daten_Temp[i].Rechteck.Breite =
                            CAD_Daten_TempSymbol[i].Rechteck.Breite * s;
                        CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(CAD_Daten_Temp[i].Rechteck);

                        // Origin is set to the rectangle's Mittelpunkt when Flag_BP is 5, and to
                        // P1 for any other value.
                        if (CAD_Daten_Temp[i].Rechteck.Flag_BP == 5)
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.Z;

                        }
                        else
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Rechteck.P1.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Rechteck.P1.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Rechteck.P1.Z;
                        }

                        break;
                    // For slots, P1 is read from CAD_Daten_Temp rather than from the symbol; since
                    // the entry was copied just before, the values are the same. Langloch is
                    // recomputed after the corners, because it is derived from the finished
                    // rectangle.
                    case (int)TePolygon.TE_NUT:
                        CAD_Daten_Temp[i].Rechteck.P1.X =
                            CAD_Daten_Temp[i].Rechteck.P1.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Rechteck.P1.Y =
                            CAD_Daten_Temp[i].Rechteck.P1.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].Rechteck.Laenge =
                            CAD_Daten_TempSymbol[i].Rechteck.Laenge * s;
                        CAD_Daten_Temp[i].Rechteck.Breite =
                            CAD_Daten_TempSymbol[i].Rechteck.Breite * s;
                        CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(CAD_Daten_Temp[i].Rechteck);
                        CAD_Daten_Temp[i].Langloch = TrigonometrieGeometrie.LanglochBerechnen(CAD_Daten_Temp[i].Rechteck);

                        if (CAD_Daten_Temp[i].Rechteck.Flag_BP == 5)
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.Z;

                        }
                        else
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Rechteck.P1.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Rechteck.P1.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Rechteck.P1.Z;
                        }
                        break;
                    // Handled exactly like TE_RECHT, including the Origin choice by Flag_BP.
                    case (int)TePolygon.TE_REC90:
                        CAD_Daten_Temp[i].Rechteck.P1.X =
                            CAD_Daten_TempSymbol[i].Rechteck.P1.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Rechteck.P1.Y =
                            CAD_Daten_TempSymbol[i].Rechteck.P1.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].Rechteck.Laenge =
                            CAD_Daten_TempSymbol[i].Rechteck.Laenge * s;
                        CAD_Daten_Temp[i].Rechteck.Breite =
                            CAD_Daten_TempSymbol[i].Rechteck.Breite * s;
                        CAD_Daten_Temp[i].Rechteck = TrigonometrieGeometrie.GetEckKoordinaten(CAD_Daten_Temp[i].Rechteck);

                        if (CAD_Daten_Temp[i].Rechteck.Flag_BP == 5)
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Rechteck.Mittelpunkt.Z;

                        }
                        else
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Rechteck.P1.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Rechteck.P1.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Rechteck.P1.Z;
                        }

                        break;
                    case (int)TePolygon.TE_PLINE:

                        // A new point array is allocated before writing, so the placed polyline's
                        // points go into an array of LastIndex + 1 elements.
                        CAD_Daten_Temp[i].PunkteListe.Points.P =
                            new STRUDAT.Strukturen.PUNKT[CAD_Daten_TempSymbol[i].PunkteListe.LastIndex + 1];

                        // The loop bound is read from the static frmMaster.CAD_Daten_TempSymbol,
                        // while the points themselves come from the CAD_Daten_TempSymbol
                        // parameter.
                        for (int k = 0; k <= frmMaster.CAD_Daten_TempSymbol[i].PunkteListe.LastIndex; k++)
                        {

                            Punkt_temp.X =
                                CAD_Daten_TempSymbol[i].PunkteListe.Points[k].X * s + Einfuegepunkt.X;
                            Punkt_temp.Y =
                                CAD_Daten_TempSymbol[i].PunkteListe.Points[k].Y * s + Einfuegepunkt.Y;
                            Punkt_temp.Z =
                                CAD_Daten_TempSymbol[i].PunkteListe.Points[k].Z;

                            CAD_Daten_Temp[i].PunkteListe.Points[k] = Punkt_temp;
                        }

                        // After placement, a polyline's Origin is its first point; reading
                        // Points[0] needs at least one point.
                        CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].PunkteListe.Points[0].X;
                        CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].PunkteListe.Points[0].Y;
                        CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].PunkteListe.Points[0].Z;

                        break;
                    case (int)TePolygon.TE_HATCH:
                    case (int)TePolygon.TE_REC0:
                    case (int)TePolygon.TE_REC90B:

                        // Hatch and polygon-based rectangles are placed point by point like
                        // polylines, and their Origin is likewise the first placed point.
                        CAD_Daten_Temp[i].Polygon.Points.P =
                            new STRUDAT.Strukturen.PUNKT[CAD_Daten_TempSymbol[i].Polygon.LastIndex + 1];

                        for (int k = 0; k <= CAD_Daten_TempSymbol[i].Polygon.LastIndex; k++)
                        {

                            Punkt_temp.X =
                                CAD_Daten_TempSymbol[i].Polygon.Points[k].X * s + Einfuegepunkt.X;
                            Punkt_temp.Y =
                                CAD_Daten_TempSymbol[i].Polygon.Points[k].Y * s + Einfuegepunkt.Y;
                            Punkt_temp.Z =
                                CAD_Daten_TempSymbol[i].Polygon.Points[k].Z;

                            CAD_Daten_Temp[i].Polygon.Points[k] = Punkt_temp;
                        }

                        CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Polygon.Points[0].X;
                        CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Polygon.Points[0].Y;
                        CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Polygon.Points[0].Z;

                        break;
                    // Only P1 and P2 are recomputed here; Gerade.M keeps the value copied from the
                    // symbol, and Origin takes that M when Flag_BP is 3, otherwise P1.
                    case (int)TePolygon.TE_LINIE:

                        CAD_Daten_Temp[i].Gerade.P1.X =
                            CAD_Daten_TempSymbol[i].Gerade.P1.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Gerade.P1.Y =
                            CAD_Daten_TempSymbol[i].Gerade.P1.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].Gerade.P2.X =
                            CAD_Daten_TempSymbol[i].Gerade.P2.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Gerade.P2.Y =
                            CAD_Daten_TempSymbol[i].Gerade.P2.Y * s + Einfuegepunkt.Y;

                        if (CAD_Daten_Temp[i].Gerade.Flag_BP == 3)
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Gerade.M.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Gerade.M.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Gerade.M.Z;

                        }
                        else
                        {
                            CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Gerade.P1.X;
                            CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Gerade.P1.Y;
                            CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Gerade.P1.Z;
                        }

                        break;
                    // The circle's Radius is recomputed as the distance from M to the placed start
                    // point, so it follows s. Example: M (0, 0) and start (3, 4) give 5; with s =
                    // 2 the placed points are 6 and 8 apart in X and Y, giving 10.
                    case (int)TePolygon.TE_KREIS:
                        CAD_Daten_Temp[i].KreisBogen.M.X =
                            CAD_Daten_TempSymbol[i].KreisBogen.M.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].KreisBogen.M.Y =
                            CAD_Daten_TempSymbol[i].KreisBogen.M.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].KreisBogen.Startpunkt.X =
                            CAD_Daten_TempSymbol[i].KreisBogen.Startpunkt.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y =
                            CAD_Daten_TempSymbol[i].KreisBogen.Startpunkt.Y * s + Einfuegepunkt.Y;

                        CAD_Daten_Temp[i].KreisBogen.Endpunkt = CAD_Daten_Temp[i].KreisBogen.Startpunkt;
                        CAD_Daten_Temp[i].KreisBogen.Radius = Math.Sqrt(
                       ((CAD_Daten_Temp[i].KreisBogen.Startpunkt.X - CAD_Daten_Temp[i].KreisBogen.M.X)
                       * (CAD_Daten_Temp[i].KreisBogen.Startpunkt.X - CAD_Daten_Temp[i].KreisBogen.M.X)) +
                       ((CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y - CAD_Daten_Temp[i].KreisBogen.M.Y)
                       * (CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y - CAD_Daten_Temp[i].KreisBogen.M.Y)));

                        CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].KreisBogen.M.X;
                        CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].KreisBogen.M.Y;
                        CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].KreisBogen.M.Z;
                        break;
                    // Arcs scale M, start and end, then KreisBogenBerechnen is applied to the
                    // placed arc; Origin is taken from the centre afterwards.
                    case (int)TePolygon.TE_BOGEN:
                        CAD_Daten_Temp[i].KreisBogen.M.X =
                            CAD_Daten_TempSymbol[i].KreisBogen.M.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].KreisBogen.M.Y =
                            CAD_Daten_TempSymbol[i].KreisBogen.M.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].KreisBogen.Startpunkt.X =
                            CAD_Daten_TempSymbol[i].KreisBogen.Startpunkt.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].KreisBogen.Startpunkt.Y =
                            CAD_Daten_TempSymbol[i].KreisBogen.Startpunkt.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].KreisBogen.Endpunkt.X =
                            CAD_Daten_TempSymbol[i].KreisBogen.Endpunkt.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].KreisBogen.Endpunkt.Y =
                            CAD_Daten_TempSymbol[i].KreisBogen.Endpunkt.Y * s + Einfuegepunkt.Y;

                        CAD_Daten_Temp[i].KreisBogen = TrigonometrieGeometrie.KreisBogenBerechnen(CAD_Daten_Temp[i].KreisBogen);

                        CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].KreisBogen.M.X;
                        CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].KreisBogen.M.Y;
                        CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].KreisBogen.M.Z;

                        break;
                    // Ellipses scale M and P, and Origin is the centre.
                    case (int)TePolygon.TE_ELLIP:
                        CAD_Daten_Temp[i].Ellipse.M.X =
                            CAD_Daten_TempSymbol[i].Ellipse.M.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Ellipse.M.Y =
                            CAD_Daten_TempSymbol[i].Ellipse.M.Y * s + Einfuegepunkt.Y;
                        CAD_Daten_Temp[i].Ellipse.P.X =
                            CAD_Daten_TempSymbol[i].Ellipse.P.X * s + Einfuegepunkt.X;
                        CAD_Daten_Temp[i].Ellipse.P.Y =
                            CAD_Daten_TempSymbol[i].Ellipse.P.Y * s + Einfuegepunkt.Y;

                        CAD_Daten_Temp[i].Origin.X = CAD_Daten_Temp[i].Ellipse.M.X;
                        CAD_Daten_Temp[i].Origin.Y = CAD_Daten_Temp[i].Ellipse.M.Y;
                        CAD_Daten_Temp[i].Origin.Z = CAD_Daten_Temp[i].Ellipse.M.Z;
                        break;
                    // These types keep the symbol's coordinates as copied, without scale or
                    // offset.
                    case (int)TePolygon.TE_4PKTE:
                        break;
                    case (int)TePolygon.TE_MASS_H:
                        break;
                    case (int)TePolygon.TE_MASS_V:
                        break;
                    case (int)TePolygon.TE_MASS_S:
                        break;
                    case (int)TePolygon.TE_MASS_W:
                        break;
                    case (int)TePolygon.TE_BEABS:
                        break;
                }
            }
        }
        #endregion

        #region Sub Gruppen_fuer_Symbol_generieren

        /// <summary>
        /// Makes sure the group table of file FileNr can hold every group number used by the
        /// symbol's entries (index 1 and up) on plane EbeneNr. It gathers the group numbers, sorts
        /// them, removes duplicates and sets the plane's CAD_Groups_Count to the highest one. When
        /// that number exceeds the upper bound of the table's first dimension, it grows CAD_Groups
        /// and gives the new rows default settings. The symbol entries themselves are not changed.
        /// </summary>
        internal static void GruppenFuerSymbolGenerieren(STRUDAT.Strukturen.CAD_DATEN[] CADDatenSymbol,
            int FileNr, int EbeneNr)
        {

            // With DAT.A.DevFlagSymbolLadenOhneLoeschen set, the variant that never lowers
            // CAD_Groups_Count runs instead, and nothing below is executed.
            if (DAT.A.DevFlagSymbolLadenOhneLoeschen)
            {
                GruppenFuerSymbolGenerierenOhneLoeschen(CADDatenSymbol, FileNr, EbeneNr);
                return;
            }

            //wichtig bei Neuladen importierter Symbole
            //erst prüfen welche Gruppen noch vorhanden oder belegt sind, Sortieren und in s_gr_temp speichern
            //Zunächst müssen aber
            // die Gruppen-Ordnungsnummer
            // die Gruppen-Nummer bereinigt werden

            int i = 0, i_max = 0;
            int anzahl = 0;
            // s_gr_temp_1 collects the raw group numbers and grows in steps of 20; s_gr_temp
            // receives the distinct ones.
            int[] s_gr_temp_1 = new int[2];
            int[] s_gr_temp = new int[2];
            int h1 = 0;
            // j counts the distinct group numbers written to s_gr_temp.
            int j = 0;

            //aus der Strukturvariablen von Symbolen
            //wird ein innenliegender Zeiger auf die CAD_Gruppen übergeben
            i_max = DAT.A.CAD_Groups[FileNr].GetUpperBound(0);

            //Speichern alle beteiligten Gruppen-Nummern der Symbole in s_gr_temp_1
            i = 1;
            // Needs at least one entry after index 0; with none, s_gr_temp_1 ends with length 0
            // and reading its element 0 throws IndexOutOfRangeException.
            for (; i < CADDatenSymbol.Length; i++)
            {

                //ggf Dimensionierung von s_gr_temp_1
                if (anzahl >= s_gr_temp_1.Length)
                    Array.Resize<int>(ref s_gr_temp_1, anzahl + 20);

                s_gr_temp_1[anzahl] = CADDatenSymbol[i].Technologie.Group;
                anzahl++;
            }

            //Dimensionierung von s_gr_temp_1 auf die Anzahl der Gruppen-Nummern
            Array.Resize<int>(ref s_gr_temp_1, anzahl);

            //s_gr_temp entsprechend dimensionieren
            Array.Resize<int>(ref s_gr_temp, anzahl);

            //Sortierung
            Array.Sort(s_gr_temp_1);

            //Duplikate aus s_gr_temp_1 entfernen
            //Ergebniss in s_gr_temp
            s_gr_temp[0] = s_gr_temp_1[0];
            // Duplicate removal over the sorted list: the first value is taken, then the inner
            // loop walks the rest once and copies each value that differs from the last kept one.
            // Setting i_1 = k pushes the outer index to the end, so the outer loop finishes after
            // one round. Example: groups 3, 1, 3, 2 sort to 1, 2, 3, 3 and leave 1, 2, 3 with j =
            // 3.
            j++;
            for (int i_1 = 0; i_1 <= s_gr_temp_1.GetUpperBound(0); i_1++)
            {
                h1 = s_gr_temp_1[i_1];
                for (int k = i_1 + 1; k <= s_gr_temp_1.GetUpperBound(0); k++)
                {
                    if (h1 != s_gr_temp_1[k])
                    {
                        s_gr_temp[j] = s_gr_temp_1[k];
                        j++;
                        h1 = s_gr_temp_1[k];
                    }
                    i_1 = k;
                }
            }

            //Redimensionierung
            Array.Resize<int>(ref s_gr_temp, j);

            //höchste Gruppen-Nummer ermitteln
            DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count = s_gr_temp[j - 1];

            // CAD_Groups_Count now holds the highest group number, the last value of the sorted
            // distinct list, and it stays stored even when the limit test fails. Example: upper
            // bound 10, highest group 14 and limit 50 resize the table to 15 rows and set up rows
            // 11 to 14.
            if (DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count <= DAT.A.MaxAnzahlGruppenProEbene)
            {
                // The table is only ever grown here; a highest group at or below the current upper
                // bound leaves its size as it is.
                if (DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
                {
                    //Vergrössern des _CAD_Groups-Multidarray's entsprechend
                    //der höchsten Groups-Nummer in den importierten Symbolen
                    AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count + 1,
                        DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);
                    //Neue Gruppen an CAD_Groups und CAD_Planes mit Standardwerten initialisiert
                    for (i = i_max + 1; i <= DAT.A.CAD_Groups[FileNr].GetUpperBound(0); i++)
                    {
                        //Dokumentationsparameter
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Name = "Gruppe" + Convert.ToString(i);
                        // New rows get these defaults: the name Gruppe plus the row number,
                        // visible, active, unlocked, colour R 0, G 1, B 1, A 1, Typ 2, no
                        // documentation, and Nr and GroupOrderNr equal to the row index. Only the
                        // EbeneNr column of each new row is filled.
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Nr = i;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Visible = true;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Aktiv = true;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Gesperrt = false;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.R = 0.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.G = 1.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.B = 1.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.A = 1f;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Typ = 2;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Dokumentation = false;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].GroupOrderNr = i;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].EbeneNr = EbeneNr;
                    }
                }
            }
            else
            {
                // Over the limit nothing is resized; a warning is shown with the limit inserted
                // into text 10456.
                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), Sprache_nccad.TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// analog GruppenFuerSymbolGenerieren, ohne Auslöschen alter Gruppen
        /// </summary>
        /// <param name="CADDatenSymbol"></param>
        /// <param name="FileNr"></param>
        /// <param name="EbeneNr"></param>
        internal static void GruppenFuerSymbolGenerierenOhneLoeschen(STRUDAT.Strukturen.CAD_DATEN[] CADDatenSymbol,
            int FileNr, int EbeneNr)
        {

            // Same collection, sorting and duplicate removal as GruppenFuerSymbolGenerieren, with
            // the same need for at least one entry after index 0.
            int i = 0, i_max = 0;
            int anzahl = 0;
            int[] s_gr_temp_1 = new int[2];
            int[] s_gr_temp = new int[2];
            int h1 = 0;
            int j = 0;

            i_max = DAT.A.CAD_Groups[FileNr].GetUpperBound(0);

            //Speichern alle beteiligten Gruppen-Nummern der Symbole in s_gr_temp_1
            i = 1;
            for (; i < CADDatenSymbol.Length; i++)
            {
                //ggf Dimensionierung von s_gr_temp_1
                if (anzahl >= s_gr_temp_1.Length)
                    Array.Resize<int>(ref s_gr_temp_1, anzahl + 20);

                s_gr_temp_1[anzahl] = CADDatenSymbol[i].Technologie.Group;
                anzahl++;
            }

            //Dimensionierung von s_gr_temp_1 auf die Anzahl der Gruppen-Nummern
            Array.Resize<int>(ref s_gr_temp_1, anzahl);

            //s_gr_temp entsprechend dimensionieren
            Array.Resize<int>(ref s_gr_temp, anzahl);

            //Sortierung
            Array.Sort(s_gr_temp_1);

            //Duplikate aus s_gr_temp_1 entfernen
            //Ergebniss in s_gr_temp
            s_gr_temp[0] = s_gr_temp_1[0];
            j++;
            for (int i_1 = 0; i_1 <= s_gr_temp_1.GetUpperBound(0); i_1++)
            {
                h1 = s_gr_temp_1[i_1];
                for (int k = i_1 + 1; k <= s_gr_temp_1.GetUpperBound(0); k++)
                {
                    if (h1 != s_gr_temp_1[k])
                    {
                        s_gr_temp[j] = s_gr_temp_1[k];
                        j++;
                        h1 = s_gr_temp_1[k];
                    }
                    i_1 = k;
                }
            }

            //Redimensionierung
            Array.Resize<int>(ref s_gr_temp, j);

            //höchste Gruppen-Nummer ermitteln
            DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count = Math.Max(DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count, s_gr_temp[j - 1]);

            // Here CAD_Groups_Count becomes the larger of its old value and the highest symbol
            // group, so loading a symbol never lowers it. Example: a count of 8 with highest group
            // 5 keeps 8; a count of 8 with highest group 12 gives 12.
            if (DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count <= DAT.A.MaxAnzahlGruppenProEbene)
            {
                // The growth and the default rows follow GruppenFuerSymbolGenerieren exactly.
                if (DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
                {
                    //Vergrössern des _CAD_Groups-Multidarray's entsprechend
                    //der höchsten Groups-Nummer in den importierten Symbolen
                    AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count + 1,
                        DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);

                    //Neue Gruppen an CAD_Groups und CAD_Planes mit Standardwerten initialisiert
                    for (i = i_max + 1; i <= DAT.A.CAD_Groups[FileNr].GetUpperBound(0); i++)
                    {
                        //Dokumentationsparameter
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Name = "Gruppe" + Convert.ToString(i);
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Nr = i;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Visible = true;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Aktiv = true;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Gesperrt = false;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.R = 0.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.G = 1.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.B = 1.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.A = 1f;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Typ = 2;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Dokumentation = false;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].GroupOrderNr = i;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].EbeneNr = EbeneNr;
                    }
                }
            }
            else
            {
                // Same warning as in GruppenFuerSymbolGenerieren when the count exceeds the limit.
                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), Sprache_nccad.TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Variant that compacts groups. CAD_Groups_Count becomes the number of distinct group
        /// numbers instead of the highest one. Afterwards each symbol entry's Technologie.Group is
        /// renumbered to the 1-based rank of its old number in the sorted distinct list. Example:
        /// groups 7, 3, 7 give the distinct list 3, 7, a count of 2, and entries renumbered to 2,
        /// 1, 2.
        /// </summary>
        internal static void GruppenFuerSymbolGenerieren_2(STRUDAT.Strukturen.CAD_DATEN[] CADDatenSymbol,
            int FileNr, int EbeneNr)
        {

            //wichtig bei Neuladen importierter Symbole
            //erst prüfen welche Gruppen noch vorhanden oder belegt sind, Sortieren und in s_gr_temp speichern
            //Zunächst müssen aber
            // die Gruppen-Ordnungsnummer
            // die Gruppen-Nummer bereinigt werden

            int i = 0, i_max = 0;
            int anzahl = 0;
            int[] s_gr_temp_1 = new int[2];
            int[] s_gr_temp = new int[2];
            int h1 = 0;
            int j = 0;

            //aus der Strukturvariablen von Symbolen
            //wird ein innenliegender Zeiger auf die CAD_Gruppen übergeben
            i_max = DAT.A.CAD_Groups[FileNr].GetUpperBound(0);

            //Speichern alle beteiligten Gruppen-Nummern der Symbole in s_gr_temp_1
            i = 1;
            for (; i < CADDatenSymbol.Length; i++)
            {

                //ggf Dimensionierung von s_gr_temp_1
                if (anzahl >= s_gr_temp_1.Length)
                    Array.Resize<int>(ref s_gr_temp_1, anzahl + 20);

                s_gr_temp_1[anzahl] = CADDatenSymbol[i].Technologie.Group;
                anzahl++;
            }

            //Dimensionierung von s_gr_temp_1 auf die Anzahl der Gruppen-Nummern
            Array.Resize<int>(ref s_gr_temp_1, anzahl);

            //s_gr_temp entsprechend dimensionieren
            Array.Resize<int>(ref s_gr_temp, anzahl);

            //Sortierung
            Array.Sort(s_gr_temp_1);

            //Duplikate aus s_gr_temp_1 entfernen
            //Ergebniss in s_gr_temp
            s_gr_temp[0] = s_gr_temp_1[0];
            // Same duplicate removal as in GruppenFuerSymbolGenerieren; j ends as the number of
            // distinct groups.
            j++;
            for (int i_1 = 0; i_1 <= s_gr_temp_1.GetUpperBound(0); i_1++)
            {
                h1 = s_gr_temp_1[i_1];
                for (int k = i_1 + 1; k <= s_gr_temp_1.GetUpperBound(0); k++)
                {
                    if (h1 != s_gr_temp_1[k])
                    {
                        s_gr_temp[j] = s_gr_temp_1[k];
                        j++;
                        h1 = s_gr_temp_1[k];
                    }
                    i_1 = k;
                }
            }

            //Redimensionierung
            Array.Resize<int>(ref s_gr_temp, j);

            //Anzahl der Gruppen übernehmen
            DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count = j;

            // The count here is j, so a symbol using only groups 3 and 7 needs rows up to 2, not
            // up to 7.
            if (DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count <= DAT.A.MaxAnzahlGruppenProEbene)
            {
                if (DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
                {
                    //Vergrössern des _CAD_Groups-Multidarray's entsprechend
                    //der höchsten Groups-Nummer in den importierten Symbolen
                    AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], DAT.A.CAD_Planes[FileNr][EbeneNr].CAD_Groups_Count + 1,
                        DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);

                    //Neue Gruppen an CAD_Groups und CAD_Planes mit Standardwerten initialisiert
                    for (i = i_max + 1; i <= DAT.A.CAD_Groups[FileNr].GetUpperBound(0); i++)
                    {
                        //Dokumentationsparameter
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Name = "Gruppe" + Convert.ToString(i);
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Nr = i;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Visible = true;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Aktiv = true;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Gesperrt = false;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.R = 0.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.G = 1.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.B = 1.0f;
                        DAT.A.CAD_Groups[DAT.A.FileNr][i, EbeneNr].Color.A = 1f;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Typ = 2;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].Dokumentation = false;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].GroupOrderNr = i;
                        DAT.A.CAD_Groups[FileNr][i, EbeneNr].EbeneNr = EbeneNr;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), Sprache_nccad.TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //jetzt wird nur noch die CADSymbole.Technologie.Group entsprechend dem aktuellen Stand angepasst
            for (i = 1; i < CADDatenSymbol.Length; i++)
            {
                // The renumbering runs whether or not the limit test passed, and it changes the
                // caller's CADDatenSymbol entries directly, because the array is shared with the
                // caller.
                for (int k = 0; k < s_gr_temp.Length; k++)
                {
                    if (CADDatenSymbol[i].Technologie.Group == s_gr_temp[k])
                    {
                        // k + 1 makes the new numbering start at 1 for the smallest old group.
                        CADDatenSymbol[i].Technologie.Group = (k + 1);
                    }
                }
            }
        }
        #endregion

        #region Gruppenarray erzeugen

        /// <summary>
        /// Erzeugt Array mit Gruppen der Symbole !! Doppelte Gruppen werden raus gefiltert
        /// </summary>
        /// <param name="SymbolArray"></param>
        /// <param name="GruppeNeu"></param>
        public static void GetAnzahlGruppenBeteiligt(
            int[] SymbolArray, ref int[] GruppeNeu,
            STRUDAT.Strukturen.CAD_DATEN[] CADDaten)
        {

            //gruppen merken und sortieren
            int[] gruppe = new int[SymbolArray.Length];

            int h1 = 0;
            int j = 0;

            // gruppe[i] is the group of drawing entry SymbolArray[i]; a 0 left in SymbolArray
            // reads entry 0. GruppeNeu is written before it is resized, so it must be at least as
            // long as the number of distinct groups; the callers in this class pass arrays as long
            // as SymbolArray.
            for (int i = 0; i <= SymbolArray.GetUpperBound(0); i++)
            {
                gruppe[i] = CADDaten[SymbolArray[i]].Technologie.Group;
            }

            Array.Sort(gruppe);

            //doppelte Werte raus filtern

            GruppeNeu[0] = gruppe[0];
            // Same single-pass duplicate removal as in the group methods; an empty SymbolArray
            // makes the read of gruppe[0] throw.
            j++;
            for (int i = 0; i <= gruppe.GetUpperBound(0); i++)
            {
                h1 = gruppe[i];
                for (int k = i + 1; k <= gruppe.GetUpperBound(0); k++)
                {
                    if (h1 != gruppe[k])
                    {
                        GruppeNeu[j] = gruppe[k];
                        j++;
                        h1 = gruppe[k];
                    }
                    i = k;
                }
            }

            // GruppeNeu is trimmed to j, so its Length is the number of distinct groups, which is
            // how many prototypes the callers create. Example: parts in groups 2, 2, 5 give
            // GruppeNeu = {2, 5}.
            Array.Resize<int>(ref GruppeNeu, j);

        }

        #endregion

        #region Sub ZTeile_vom_Symbol
        /// <summary>
        /// Collects a symbol's entries into MarkedObjectsSymbol. Slot 0 is unused. Slots 1..n hold
        /// the part indices from the first prototype whose part list contains Objektnummer,
        /// followed by the index of every prototype whose list contains that first part. Example:
        /// parts 4, 5, 6 with prototypes at 20 and 21 give, after the unused slot, 4, 5, 6, 20, 21.
        /// AnzahlZTeile is the last entry index searched.
        /// </summary>
        internal static void GetZTeileVomSymbol(
            int Objektnummer,
            int AnzahlZTeile,
            STRUDAT.Strukturen.CAD_DATEN[] CadDaten,
            ref int[] MarkedObjectsSymbol)
        {

            // Anzahl_1 ends the first pass as the part count and then serves as the last used slot
            // while prototypes are appended.
            int Anzahl_1 = 1;
            bool Flag_gefunden = false;
            //Bestimmung der Anzahl der Objekte zu einem Symbol
            // Schleife auf der Suche nach dem Symbol-Prototyp

            for (int i = 1; i <= AnzahlZTeile; i++)
            {

                //wenn ein Symbol-prototyp gefunden wurde
                if (CadDaten[i].Typ == (int)TePolygon.TE_SYMBOL)
                {
                    //durchlauf über alle beteiligten Objekte
                    for (int j = 0; j <= CadDaten[i].Symbol.LastIndex; j++)
                    {
                        //und wenn der angeklickte Punkt mit dem zugeordneten Objekt übereinstimmt
                        if (Objektnummer == CadDaten[i].Symbol.SymbolArray.S[j])
                        {
                            //Arrayindize intitialisieren
                            Anzahl_1 = CadDaten[i].Symbol.LastIndex + 1;
                            //Flag setzen für gefunden
                            Flag_gefunden = true;
                            break;
                        }
                    }

                    // Only the first matching prototype supplies the part list; the other
                    // prototypes of the same symbol carry the same list and are picked up in the
                    // second pass. If no prototype lists Objektnummer, the array is not resized
                    // here, and the second pass matches against whatever its slot 1 already holds.
                    if (Flag_gefunden)
                    {
                        //MarkedObjectSymbol entsprechend dimensionieren
                        Array.Resize<int>(ref MarkedObjectsSymbol, Anzahl_1 + 1);

                        // der zum Symbol gehörigen Objekte in MarkedObjectsSymbol speichern
                        for (int j = 0; j <= CadDaten[i].Symbol.LastIndex; j++)
                        {
                            MarkedObjectsSymbol[j + 1] = CadDaten[i].Symbol.SymbolArray.S[j];
                        }
                        break;
                    }
                }
            }

            //in MarkedObjectsSymbol werden alle gefundenen dem Symbol entsprechenden Objekte gesucht
            //wenn gefunden
            for (int i = 1; i <= AnzahlZTeile; i++)
            {

                //ob Symbol-prototyp gefunden wurde
                if (CadDaten[i].Typ == (int)TePolygon.TE_SYMBOL)
                {
                    //durchlauf über alle beteiligten Objekte
                    for (int j = 0; j <= CadDaten[i].Symbol.LastIndex; j++)
                    {
                        //und wenn der angeklickte Punkt mit dem zugeordneten Objekt übereinstimmt
                        if (MarkedObjectsSymbol[1] == CadDaten[i].Symbol.SymbolArray.S[j])
                        {
                            //Zählvariable erhöhen
                            Anzahl_1++;
                            //Array entsprechend dimensionieren
                            Array.Resize<int>(ref MarkedObjectsSymbol, Anzahl_1 + 1);
                            // der Objektarray entsprechend
                            MarkedObjectsSymbol[Anzahl_1] = i;

                            // Each prototype is appended at most once because the inner loop stops
                            // at its first match, and the array grows by exactly one slot per
                            // prototype.
                            break;
                        }

                    }

                }
            }
        }
        #endregion

        #region Sub ZTeilSymbolErzeugen

        /// <summary>
        /// CadXMin-CadYMax, Std Transfer-Par.
        /// </summary>
        /// <param name="SymbolArray"></param>
        /// <param name="FileName"></param>
        private static void ZTeilSymbolErzeugen(int[] SymbolArray, string FileName,
            double CadXMin, double CadYMin,
            double CadXMax, double CadYMax, bool TempFlag)
        {
            // One prototype is created per distinct group among the parts; GruppeNeu starts as
            // long as the selection and is trimmed by GetAnzahlGruppenBeteiligt.
            int[] GruppeNeu = new int[frmMaster.Marked_Objects_Count];
            int Technologie, Gruppe;
            int i = 0;

            //gruppen merken und sortieren und speichern in der Variablen GruppeNeu
            GetAnzahlGruppenBeteiligt(SymbolArray, ref GruppeNeu, DAT.A.CAD_Daten[DAT.A.FileNr]);

            // Every prototype gets the same bounding box, SymbolId and full part list; only its
            // group differs. Example: three parts in groups 2, 2, 5 give two prototypes, one in
            // group 2 and one in group 5, each listing all three parts.
            for (int j = 0; j < GruppeNeu.Length; j++)
            {
                // The ref local refers to the array slot, so the count increment is stored in
                // File_Data itself and would not be lost in a copy if FILE_DATA is a value type.
                // The prototype is written at the raised count, so the drawing array must already
                // have a slot there.
                ref STRUDAT.Strukturen.FILE_DATA w = ref DAT.A.File_Data[DAT.A.FileNr];
                w.CAD_Daten_Count   =   w.CAD_Daten_Count + 1;
                // i++ steht vor dem i wichtig!!
                i++;

                //ein ZTeil fürs einzelne Symbol
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Typ = (int)TePolygon.TE_SYMBOL;

                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.X1 = CadXMin;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.Y1 = CadYMin;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.X2 = CadXMax;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.Y2 = CadYMax;
                // Symbol.Index ties every prototype to the SymbolId raised just before this call.
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.Index = DAT.A.File_Data[DAT.A.FileNr].SymbolId;
                // LastIndex is the last valid index of the part list, one less than its length.
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.LastIndex = SymbolArray.GetUpperBound(0);
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.SymbolArray.S =
                    new int[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.LastIndex + 1];
                for (int k = 0; k <= SymbolArray.GetUpperBound(0); k++)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Symbol.SymbolArray[k] = SymbolArray[k];
                }
                // Zeichnungsteile_Count.Symbole counts prototypes, so it grows by one per group
                // and not once per symbol.
                frmMaster.Zeichnungsteile_Count.Symbole    =   frmMaster.Zeichnungsteile_Count.Symbole + 1;
                // Bezeichnung im Struktur-Baum ===============================
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].TreeName = System.IO.Path.GetFileName(FileName);
                Gruppe = GruppeNeu[j];
                // The plane is taken from the j-th part, while the group is the j-th distinct
                // group.
                Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][SymbolArray[j]].EbeneNr;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Technologie.Group = Gruppe;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].EbeneNr = Technologie;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Visible = true;
                // TechnologieNr is the prototype's own index in the drawing. InterGroupOrderNr
                // comes from frmMaster.myTreeFunk.Gruppe_AnzahlElemente for the chosen plane and
                // group.
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Technologie.TechnologieNr = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].CAD_Linienart = frmMaster.CAD_Linienart;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].CAD_Linienbreite = frmMaster.CAD_Linienbreite;
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count].Technologie.InterGroupOrderNr =
                    frmMaster.myTreeFunk.Gruppe_AnzahlElemente(Technologie, Gruppe);
                //schreiben der Symbol-Prototyp-Objektkennung in Temp, da Temp nachher auch wieder aufgelöst wird

                if (TempFlag)
                {
                    // i counts prototypes from 1, so the first lands at Marked_Objects_Count + 1,
                    // directly after the parts, and each resize adds exactly the slot about to be
                    // written. Example: 3 parts and 2 groups fill slots 4 and 5 and give length 6.
                    Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref frmMaster.CAD_Daten_Temp, frmMaster.Marked_Objects_Count + i + 1);
                    // The buffer copy starts with all fields of the prototype just written to the
                    // drawing.
                    frmMaster.CAD_Daten_Temp[frmMaster.Marked_Objects_Count + i] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count];
                    // There it names its parts by their places in the list, 1 to n (the drawing's
                    // numbers mean nothing in the file), as inserting the symbol reads them.
                    frmMaster.CAD_Daten_Temp[frmMaster.Marked_Objects_Count + i].Symbol.SymbolArray.S = new int[SymbolArray.Length];
                    for (int k = 0; k < SymbolArray.Length; k++)
                        frmMaster.CAD_Daten_Temp[frmMaster.Marked_Objects_Count + i].Symbol.SymbolArray[k] = k + 1;

                }
            }
        }

        #endregion
        #region Sub Symbol_aufloesen

        /// <summary>
        /// Dissolves the symbol that contains drawing entry Objektnummer. GetZTeileVomSymbol fills
        /// frmMaster.Marked_ObjectsSymbol with its parts and prototypes. Prototypes then become
        /// TE_NIX entries with InterGroupOrderNr 0, and parts stay in the drawing with IstSymbol
        /// cleared.
        /// </summary>
        internal static void SymbolAufloesen(int Objektnummer, int AnzahlZTeile, STRUDAT.Strukturen.CAD_DATEN[] CadDaten, frmMaster MyForm)
        {

            //Bestimmung der Anzahl der Objekte zu einem Symbol

            GetZTeileVomSymbol(Objektnummer, AnzahlZTeile, CadDaten, ref frmMaster.Marked_ObjectsSymbol);

            // Objekte komplett löschen, da Symbol jetzt keine Änderungen mehr erhält
            // für eine Änderungserlaubnis der Symbole müsste im Index auf die Daten unter
            //Symbol_ermitteln verwiesen werden
            //================================================================
            for (int j = 1; j <= frmMaster.Marked_ObjectsSymbol.Length - 1; j++)
            {
                // Entries outside 1..AnzahlZTeile are skipped.
                if (frmMaster.Marked_ObjectsSymbol[j] > 0 && frmMaster.Marked_ObjectsSymbol[j] <= AnzahlZTeile)
                {
                    // Objekte komplett löschen
                    if (CadDaten[frmMaster.Marked_ObjectsSymbol[j]].Typ == (int)TePolygon.TE_SYMBOL)
                    {
                        // The prototype slot stays in the array with type TE_NIX; nothing is
                        // removed or moved, so all other entries keep their indices.
                        CadDaten[frmMaster.Marked_ObjectsSymbol[j]].Typ = (int)TePolygon.TE_NIX;
                        CadDaten[frmMaster.Marked_ObjectsSymbol[j]].Technologie.InterGroupOrderNr = 0;
                    }
                    else
                    {
                        // Clearing IstSymbol is what lets the scan in SymbolPrototypErzeugen move
                        // past this part on its next pass.
                        CadDaten[frmMaster.Marked_ObjectsSymbol[j]].IstSymbol = false;
                    }
                }
            }

        }
        /// <summary>
        /// Multiselektion wird hier aufgelöst
        /// Die zugehörigen Subs sollte danach noch nachgeführt werden!
        /// </summary>
        /// <param name="Marked_Objects"></param>
        /// <param name="AnzahlZTeile"></param>
        /// <param name="CadDaten"></param>
        /// <param name="MyForm"></param>
        internal static void SymboleAufloesen(int[] Marked_Objects, int AnzahlZTeile, int AnzalMarkiertZTeile, STRUDAT.Strukturen.CAD_DATEN[] CadDaten, frmMaster MyForm)
        {
            // Counts the marked prototypes; UrsprungsSymbolprototyp collects their indices, grows
            // in steps of 10 and is trimmed to the count afterwards.
            int ZeigerSymbolPrototypen = 0;
            int[] UrsprungsSymbolprototyp = new int[1];

            // Only marked entries of type TE_SYMBOL start a dissolve here; marked parts on their
            // own do not.
            for (int j = 1; j <= AnzalMarkiertZTeile; j++)
            {
                if (CadDaten[Marked_Objects[j]].Typ == (int)TePolygon.TE_SYMBOL)
                {
                    ZeigerSymbolPrototypen++;
                    if (UrsprungsSymbolprototyp.Length <= ZeigerSymbolPrototypen)
                    {
                        Array.Resize<int>(ref UrsprungsSymbolprototyp, ZeigerSymbolPrototypen + 10);
                    }
                    UrsprungsSymbolprototyp[ZeigerSymbolPrototypen - 1] = Marked_Objects[j];
                }
            }

            Array.Resize<int>(ref UrsprungsSymbolprototyp, ZeigerSymbolPrototypen);
            for (int i = 1; i <= ZeigerSymbolPrototypen; i++)
            {
                // The prototype's first part S[0] is used as the object to look up, so
                // GetZTeileVomSymbol returns that symbol's parts together with all of its
                // prototypes.
                GetZTeileVomSymbol(CadDaten[UrsprungsSymbolprototyp[i - 1]].Symbol.SymbolArray.S[0], AnzahlZTeile, CadDaten, ref frmMaster.Marked_ObjectsSymbol);

                // Objekte komplett löschen, da Symbol jetzt keine Änderungen mehr erhält
                // für eine Änderungserlaubnis der Symbole müsste im Index auf die Daten unter
                //Symbol_ermitteln verwiesen werden
                //================================================================
                for (int j = 1; j <= frmMaster.Marked_ObjectsSymbol.Length - 1; j++)
                {
                    // Same dissolve as in SymbolAufloesen: prototypes become TE_NIX with
                    // InterGroupOrderNr 0, and parts lose IstSymbol.
                    if (frmMaster.Marked_ObjectsSymbol[j] > 0 && frmMaster.Marked_ObjectsSymbol[j] <= AnzahlZTeile)
                    {
                        // Objekte komplett löschen
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Marked_ObjectsSymbol[j]].Typ == (int)TePolygon.TE_SYMBOL)
                        {
                            CadDaten[frmMaster.Marked_ObjectsSymbol[j]].Typ = (int)TePolygon.TE_NIX;
                            CadDaten[frmMaster.Marked_ObjectsSymbol[j]].Technologie.InterGroupOrderNr = 0;
                        }
                        else
                        {
                            CadDaten[frmMaster.Marked_ObjectsSymbol[j]].IstSymbol = false;
                        }
                    }
                }
            }

        }

        #endregion

        #region Sub ZZahnradZahnstangeSymbolErzeugen

        /// <summary>
        /// Turns the whole content of frmMaster.CAD_Daten_Temp (entries 1 and up) into a symbol
        /// inside that buffer. Every entry is flagged IstSymbol, the bounds are measured, SymbolId
        /// is raised, and ZTeilSymbolErzeugenAusZahnrad appends prototypes to the buffer. Neither
        /// this method nor ZTeilSymbolErzeugenAusZahnrad writes DAT.A.CAD_Daten.
        /// </summary>
        internal static void ZahnradZahnstangeSymbolErzeugen(STRUDAT.Strukturen.PUNKT Einfuegepunkt)
        {

            double CadXMin;
            double CadYMin;
            double CadXMax;
            double CadYMax;
            int j = 1;
            // This fixed name becomes the prototypes' TreeName word for word, because Zahnrad is
            // passed as true.
            string DummyName = "Zahnrad oder Zahnstange";

            // The part list holds buffer indices 1..n with n = Length - 1. Example: a buffer of
            // length 11 gives parts 1 to 10.
            int[] SymbolArray = new int[frmMaster.CAD_Daten_Temp.Length - 1];

            for (j = 1; j < frmMaster.CAD_Daten_Temp.Length; j++)
            {
                SymbolArray[j - 1] = j;
                frmMaster.CAD_Daten_Temp[j].IstSymbol = true;
            }

            // Same sentinel bounds as in SymbolPrototypErzeugen, here measured over the buffer's
            // entry count.
            CadXMin = 20000000;
            CadYMin = CadXMin;
            CadXMax = -CadXMin;
            CadYMax = CadXMax;
            // Ermittlung der Bereichsgrenzen aller

            Bearbeiten.LimitenErmitteln(frmMaster.CAD_Daten_Temp.Length - 1, ref CadXMin, ref CadYMin, ref CadXMax, ref CadYMax);

            // The ref local writes the raised SymbolId into the File_Data slot itself.
            ref STRUDAT.Strukturen.FILE_DATA x = ref DAT.A.File_Data[DAT.A.FileNr];
            x.SymbolId  =   x.SymbolId  + 1;

            // AnzahlZTeile is the part count n, so the prototypes land at n + 1 and above.
            ZTeilSymbolErzeugenAusZahnrad(frmMaster.CAD_Daten_Temp.Length - 1, SymbolArray, DummyName, CadXMin, CadYMin, CadXMax, CadYMax, true, true);

        }


        /// <summary>
        /// CadXMin-CadYMax, Std Transfer-Par.
        /// </summary>
        /// <param name="SymbolArray"></param>
        /// <param name="Name"></param>
        private static void ZTeilSymbolErzeugenAusZahnrad(int AnzahlZTeile, int[] SymbolArray, string Name,
            double CadXMin, double CadYMin,
            double CadXMax, double CadYMax, bool TempFlag, bool Zahnrad)
        {
            // Works like ZTeilSymbolErzeugen but keeps everything in frmMaster.CAD_Daten_Temp:
            // groups are read from the buffer, and one prototype per distinct group is appended
            // after the AnzahlZTeile parts.
            int[] GruppeNeu = new int[AnzahlZTeile];
            int Technologie, Gruppe;
            int i = 0;

            //gruppen merken und sortieren und speichern in der Variablen GruppeNeu
            GetAnzahlGruppenBeteiligt(SymbolArray, ref GruppeNeu, frmMaster.CAD_Daten_Temp);

            for (int j = 0; j < GruppeNeu.Length; j++)
            {
                // i++ steht vor dem i wichtig!!
                i++;

                //ein ZTeil fürs einzelne Symbol
                Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref frmMaster.CAD_Daten_Temp, AnzahlZTeile + i + 1);
                // Each pass has just grown the buffer by one slot and fills slot AnzahlZTeile + i.
                // The part list keeps the buffer indices from SymbolArray, which already count
                // from 1.
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Typ = (int)TePolygon.TE_SYMBOL;

                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.X1 = CadXMin;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.Y1 = CadYMin;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.X2 = CadXMax;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.Y2 = CadYMax;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.Index = DAT.A.File_Data[DAT.A.FileNr].SymbolId;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.LastIndex = SymbolArray.GetUpperBound(0);
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.SymbolArray.S =
                    new int[frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.LastIndex + 1];
                for (int l = 0; l <= SymbolArray.GetUpperBound(0); l++)
                {
                    frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Symbol.SymbolArray[l] = SymbolArray[l];
                }
                // Bezeichnung im Struktur-Baum ===============================
                if (Zahnrad == true)
                {
                    // With Zahnrad true the name is used as given; otherwise only the file name
                    // part of a path is kept.
                    frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].TreeName = Name;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].TreeName = System.IO.Path.GetFileName(Name);
                }


                Gruppe = GruppeNeu[j];
                // As in ZTeilSymbolErzeugen, the plane is taken from the j-th part.
                Technologie = frmMaster.CAD_Daten_Temp[SymbolArray[j]].EbeneNr;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Technologie.Group = Gruppe;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].EbeneNr = Technologie;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Visible = true;
                // TechnologieNr here is the drawing's current CAD_Daten_Count, not the buffer
                // slot, and these prototypes are also marked Collapsed.
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Technologie.TechnologieNr = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].CAD_Linienart = frmMaster.CAD_Linienart;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].CAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Collapsed = true;
                frmMaster.CAD_Daten_Temp[AnzahlZTeile + i].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(Technologie, Gruppe);

            }

            // ObjektNrTemp receives the last filled buffer index. Example: 10 parts in 2 groups
            // put prototypes at 11 and 12, so ObjektNrTemp is 12 and the buffer length is 13.
            frmMaster.ObjektNrTemp = AnzahlZTeile + i;

        }


        #endregion

    }
}
