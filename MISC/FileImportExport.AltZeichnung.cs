/*
 * Loads an old binary drawing into drawing FileNr in two passes. LoadOldNccadFile first reads the
 * whole file into the shared static buffers (OldCadZeichHeader, OldCadZTeil, OldCadTechno,
 * OldCadText and the others) in the order the header counts them, then takes grid, catch and scale
 * from the end header. It then makes one group on the active plane for each layer bit set in
 * UsedLayers, and walks OldCadZTeil. Single records become CAD_Daten entries; runs of polygon-like
 * records become one object each through the PolygonAbschliessen closure. OldKreisBogen fills
 * circles and arcs during that walk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KOSY_UTILS;
using Sprache_nccad;
using STRUDAT;

namespace MISC
{
    /// <summary>
    /// Loading a drawing of the old binary CAD format (file versions 2 to 8) into drawing FileNr.
    /// </summary>
    public partial class FileImportExport
    {
        /// <summary>
        /// Counter of the converted old objects per kind, for the tree names the conversion gives
        /// them.
        /// </summary>
        private struct PartCounter
        {
            public int Gerade;
            public int Polygon;
            public int Interpolation;
            public int Approximation;
            public int D3DPolygon;
        }

        /// <summary>
        /// Reads an old drawing: the header with its counts, the object records, then the
        /// technology, text, additional technology, STL and bitmap blocks the header counts, and
        /// the end header with the layer colours, grid, catch and scale. Each used layer becomes a
        /// group of the active plane (Layer1 ...); lines, circles, arcs, rectangles, points, oblong
        /// holes and the polygon and curve runs become drawing objects, the way the old symbols are
        /// converted. Texts, dimensions and technology of the old format are not taken over.
        /// </summary>
        private static void LoadOldNccadFile(string FileName, short OldCadFileType, int FileNr)
        {
            // The end header goes into a local first and reaches OldCadZeichEnd only after every
            // block has been read. If the file ends early, OldCadZeichEnd keeps its previous value
            // and grid, catch and scale stay unset.
            OldNccadZeichEndTyp Ende = new OldNccadZeichEndTyp();
            // Cleared before reading. In the group step, bit j of this mask makes a group named
            // Layer j+1.
            UsedLayers = 0;
            AusspannPos = false;
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                // The header is read by ref into the static OldCadZeichHeader; its counts size
                // every array below.
                ReadOldCadFileHeader(br, OldCadFileType, ref OldCadZeichHeader);
                // Math.Max turns a negative count into an empty array rather than an exception; a
                // count of 0 reads no objects.
                OldCadZTeil = new OldNccadObjektTyp[Math.Max(OldCadZeichHeader.ZTeilAnz, 0)];
                for (int i = 0; i < OldCadZTeil.Length; i++)
                    ReadOldObjektTyp(br, OldCadFileType, ref OldCadZTeil[i], ref AusspannPos);
                // Only the blocks after the object records are inside this try. An end of stream
                // while reading the objects themselves is not caught here.
                try
                {
                    OldCadTechno = new OldNccadTechInfoTyp[Math.Max(OldCadZeichHeader.TechAnz, 0)];
                    for (int i = 0; i < OldCadTechno.Length; i++)
                        ReadOldTechInfoTyp(br, OldCadFileType, OldCadZeichHeader.Version, ref OldCadTechno[i]);
                    OldCadText = new string[Math.Max(OldCadZeichHeader.TextAnz, 0)];
                    for (int i = 0; i < OldCadText.Length; i++)
                    {
                        OldCadText[i] = "";
                        ReadOldText(br, OldCadFileType, ref OldCadText[i]);
                    }
                    OldCadAddTechno = new OldNccadAddTechInfoTyp[Math.Max(OldCadZeichHeader.AddTechAnz, 0)];
                    for (int i = 0; i < OldCadAddTechno.Length; i++)
                        ReadOldAddTechInfoTyp(br, ref OldCadAddTechno[i]);
                    OldCadSTLFacet = new OldNccadSTLFacetTyp[Math.Max(OldCadZeichHeader.STLAnz, 0)];
                    for (int i = 0; i < OldCadSTLFacet.Length; i++)
                        ReadOldSTLFacet(br, ref OldCadSTLFacet[i]);
                    // Bitmaps are read only to move the stream past them; nothing is kept.
                    for (int i = 0; i < OldCadZeichHeader.BMPAnz; i++)
                        ReadOldBMP(br);
                    // NumEndHeader 1 reads the first end header, 2 or more reads both; 0 skips
                    // both, so Ende keeps its default values.
                    if (OldCadZeichHeader.NumEndHeader > 0)
                        ReadOldCadFileEndHeader(br, OldCadFileType, ref Ende);
                    if (OldCadZeichHeader.NumEndHeader > 1)
                        ReadOldCadFileEndHeader2(br, OldCadFileType, ref OldCadZeichEnd2);
                    OldCadZeichEnd = Ende;
                    // The chained assignment gives X and Y the same main grid spacing, RasterA;
                    // the catch distance below does the same with FangA.
                    DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_X = DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_Y = Ende.RasterA;
                    DAT.A.File_Data[FileNr].Fang.Fangdistanz_X = DAT.A.File_Data[FileNr].Fang.Fangdistanz_Y = Ende.FangA;
                    DAT.A.File_Data[FileNr].BemassMasstabZ = Ende.MassZ;
                    DAT.A.File_Data[FileNr].BemassMasstabN = Ende.MassK;
                }
                catch (EndOfStreamException)
                {
                    // A file that ends early keeps what it had up to there; the objects are complete.
                }
            }

            // One group per used layer (layers 1 to 8), as the old symbols get them.
            int[] GruppenNummern = new int[11];
            string[] GruppenNamen = new string[11];
            // Indexed by layer number 1 to 8 (j + 1). A layer without a group keeps number 0 and a
            // null name in these arrays.
            int Gruppen = 0;
            int Ebene = DAT.A.File_Data[FileNr].ActivePlane;
            bool ZuVieleGruppen = false;
            for (int j = 0; j < 8; j++)
            {
                if ((UsedLayers & (1 << j)) == 0) continue;
                // Once MaxAnzahlGruppenProEbene groups exist, every further used layer is skipped
                // but still noted. The warning comes once, after the loop.
                if (Gruppen >= DAT.A.MaxAnzahlGruppenProEbene) { ZuVieleGruppen = true; continue; }
                Gruppen++;
                // Grows the group table to Gruppen + 1 rows and keeps its second dimension, so row
                // Gruppen exists before it is written.
                if (Gruppen > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
                    AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], Gruppen + 1, DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);
                GruppenNummern[j + 1] = Gruppen;
                GruppenNamen[j + 1] = "Layer" + (j + 1).ToString();
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].Name = GruppenNamen[j + 1];
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].Nr = Gruppen;
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].Visible = true;
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].Aktiv = true;
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].Color = OldCadLayFarb[j + 1];
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].Typ = 2;
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].GroupOrderNr = Gruppen;
                DAT.A.CAD_Groups[FileNr][Gruppen, Ebene].EbeneNr = Ebene;
            }
            if (ZuVieleGruppen)
                MessageBox.Show(TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The plane's group count is only raised, never lowered, so groups it had before stay
            // counted.
            if (Gruppen > DAT.A.CAD_Planes[FileNr][Ebene].CAD_Groups_Count)
                DAT.A.CAD_Planes[FileNr][Ebene].CAD_Groups_Count = Gruppen;

            Strukturen.ZEICHNUNGSTEILE_COUNT Count = new Strukturen.ZEICHNUNGSTEILE_COUNT();
            // New objects are appended after the existing ones: Anzahl is raised before each
            // write, so with a count of 10 the first new object lands at index 11.
            int Anzahl = DAT.A.File_Data[FileNr].CAD_Daten_Count;
            short PolyType = 0;
            int PolyStart = -1, PolyEnd = -1;
            bool Verworfen = false;
            // Flushes the pending run: with PolyType non-zero, records PolyStart to PolyEnd become
            // one object, then the run state and Verworfen are reset. Every non-run record and the
            // loop end call it first, so no run is lost.
            Action PolygonAbschliessen = () =>
            {
                if (PolyType != 0)
                    CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref DAT.A.CAD_Daten[FileNr],
                        GruppenNummern, GruppenNamen, ref Anzahl, FileNr, false, ref Verworfen);
                PolyType = 0; PolyStart = PolyEnd = -1;
                Verworfen = false;
            };
            for (int i = 0; i < OldCadZTeil.Length; i++)
            {
                OldNccadObjektTyp Z = OldCadZTeil[i];
                switch (Z.Code)
                {
                    case 4: case 9: case 10: case 11:   // Polygon, Interpolation, Approximation, Freihand
                        // A run goes on while the records keep their code and their PolyIndex counts up.
                        if (PolyType == Z.Code && Z.PolyIndex != 1 && PolyEnd == i - 1) { PolyEnd = i; continue; }
                        PolygonAbschliessen();
                        PolyType = Z.Code; PolyStart = PolyEnd = i;
                        continue;
                }
                PolygonAbschliessen();
                // Any other code has already closed the open run above and then yields no object.
                if (Z.Code != 1 && Z.Code != 2 && Z.Code != 7 && Z.Code != 3 && Z.Code != 8 && Z.Code != 12) continue;
                // A line whose start and end are equal has zero length and is left out.
                if (Z.Code == 1 && Z.X1 == Z.X2 && Z.Y1 == Z.Y2) continue;
                Anzahl++;
                // The array grows by 200 once Anzahl comes within 5 of its end. Example: length
                // 100 and Anzahl 96 gives length 300.
                if (Anzahl > DAT.A.CAD_Daten[FileNr].Length - 5) Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
                DAT.A.CAD_Daten[FileNr][Anzahl] = new Strukturen.CAD_DATEN();
                switch (Z.Code)
                {
                    case 1:   // Gerade
                        Count.Geraden++;
                        CreateNewGeradeFromOld(Z, ref DAT.A.CAD_Daten[FileNr][Anzahl], Count.Geraden, GruppenNummern, GruppenNamen, FileNr, ref Verworfen);
                        // Lines go back to the loop from here, so the origin save, the common-data
                        // step and the discard check below do not run for them.
                        continue;
                    case 2:   // Kreis
                    case 7:   // Bogen
                        OldKreisBogen(Z, ref DAT.A.CAD_Daten[FileNr][Anzahl], ref Count);
                        DAT.A.CAD_Daten[FileNr][Anzahl].Origin = DAT.A.CAD_Daten[FileNr][Anzahl].KreisBogen.M;
                        break;
                    case 3:   // Rechteck
                        Count.Rechtecke++;
                        DAT.A.CAD_Daten[FileNr][Anzahl].Typ = Strukturen.SHAPES.Ti_Rechteck;
                        DAT.A.CAD_Daten[FileNr][Anzahl].TreeName = TexteNccad.GetText(1241) + " " + Count.Rechtecke.ToString();
                        CalcRectanglePoints(ref DAT.A.CAD_Daten[FileNr][Anzahl].Rechteck, Z);
                        DAT.A.CAD_Daten[FileNr][Anzahl].Origin = DAT.A.CAD_Daten[FileNr][Anzahl].Rechteck.P1;
                        break;
                    case 8:   // Punkt
                        Count.Punkte++;
                        DAT.A.CAD_Daten[FileNr][Anzahl].Typ = Strukturen.SHAPES.Ti_Punkt;
                        DAT.A.CAD_Daten[FileNr][Anzahl].TreeName = TexteNccad.GetText(1245) + " " + Count.Punkte.ToString();
                        DAT.A.CAD_Daten[FileNr][Anzahl].Punkt = OldCadIntCoord2Punkt(Z.X1, Z.Y1);
                        break;
                    case 12:  // Langloch
                        Count.Langloecher++;
                        DAT.A.CAD_Daten[FileNr][Anzahl].Typ = Strukturen.SHAPES.Ti_Langloch;
                        DAT.A.CAD_Daten[FileNr][Anzahl].TreeName = TexteNccad.GetText(1249) + " " + Count.Langloecher.ToString();
                        CalcRectanglePointsFromLangloch(ref DAT.A.CAD_Daten[FileNr][Anzahl].Rechteck, Z);
                        DAT.A.CAD_Daten[FileNr][Anzahl].Langloch = MAGL.TrigonometrieGeometrie.LanglochBerechnen(DAT.A.CAD_Daten[FileNr][Anzahl].Rechteck);
                        DAT.A.CAD_Daten[FileNr][Anzahl].Origin = DAT.A.CAD_Daten[FileNr][Anzahl].Rechteck.P1;
                        break;
                }
                // The origin set by the shape code above is saved and restored around the
                // common-data call, so whatever that call writes to Origin is undone.
                Strukturen.PUNKT Ursprung = DAT.A.CAD_Daten[FileNr][Anzahl].Origin;
                CreateCommonDataFromOldCadZTeil(Z, ref DAT.A.CAD_Daten[FileNr][Anzahl], GruppenNummern, GruppenNamen, FileNr, ref Verworfen);
                DAT.A.CAD_Daten[FileNr][Anzahl].Origin = Ursprung;
                // A discarded object gives its slot back; the next object overwrites it.
                if (Verworfen) { Anzahl--; Verworfen = false; }
            }
            // Closes a run that reaches the last record.
            PolygonAbschliessen();
            DAT.A.File_Data[FileNr].CAD_Daten_Count = Anzahl;
        }

        /// <summary>
        /// An old circle (code 2) or arc (code 7): X1/Y1 is the start point, X2/Y2 the centre, the
        /// angles are in radians; an arc runs from the start angle down to the end angle.
        /// </summary>
        private static void OldKreisBogen(OldNccadObjektTyp Z, ref Strukturen.CAD_DATEN C, ref Strukturen.ZEICHNUNGSTEILE_COUNT Count)
        {
            // Both points come from old integer coordinates. For a circle, the end point stays
            // equal to the start point.
            C.KreisBogen.Startpunkt = OldCadIntCoord2Punkt(Z.X1, Z.Y1);
            C.KreisBogen.M = OldCadIntCoord2Punkt(Z.X2, Z.Y2);
            C.KreisBogen.Endpunkt = C.KreisBogen.Startpunkt;
            C.KreisBogen.Startwinkel = Z.Winkel1;
            C.KreisBogen.Endwinkel = Z.Winkel2;
            // The radius is the distance from the centre to the start point; the old record holds
            // no radius of its own.
            C.KreisBogen.Radius = CalcDistancePointsXYZ(C.KreisBogen.M, C.KreisBogen.Startpunkt);
            if (Z.Code == 2)
            {
                Count.Kreise++;
                C.Typ = Strukturen.SHAPES.Ti_Kreis;
                C.TreeName = TexteNccad.GetText(1229) + " " + Count.Kreise.ToString();
                C.KreisBogen.Zentriwinkel = 0.0;
                return;
            }
            Count.Boegen++;
            C.Typ = Strukturen.SHAPES.Ti_Bogen;
            C.TreeName = TexteNccad.GetText(1233) + " " + Count.Boegen.ToString();
            // The arc runs from start down to end. Start 1.0 and end 0.5 give 0.5 rad. Start 0.5
            // and end 1.0 wrap past zero: 2π − 1.0 + 0.5 ≈ 5.783 rad. Equal angles give a full 2π.
            C.KreisBogen.Zentriwinkel = C.KreisBogen.Startwinkel > C.KreisBogen.Endwinkel
                ? C.KreisBogen.Startwinkel - C.KreisBogen.Endwinkel
                : (2 * Math.PI) - C.KreisBogen.Endwinkel + C.KreisBogen.Startwinkel;
            // The end point is placed on the circle at the end angle, so it follows the angle even
            // if the old end coordinates differed.
            C.KreisBogen.Endpunkt.X = C.KreisBogen.M.X + Math.Cos(C.KreisBogen.Endwinkel) * C.KreisBogen.Radius;
            C.KreisBogen.Endpunkt.Y = C.KreisBogen.M.Y + Math.Sin(C.KreisBogen.Endwinkel) * C.KreisBogen.Radius;
        }
    }
}
