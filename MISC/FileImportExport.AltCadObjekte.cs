/*
 * Turns records read from an older binary drawing format into the program's CAD_DATEN entries, and
 * reads that format's header, end blocks, element records and texts with a BinaryReader. The
 * reader methods take the format type code (1 to 8) and read or skip fields according to it, so
 * calls must follow the file's own order of blocks. Element records land in OldNccadObjektTyp
 * values. The Create methods turn one record, or a run of records, into a line or polygon entry,
 * and each finishes by filling the shared attributes from the first record. Layer numbers, group
 * tables and the active plane of the target file tie those attributes to the rest of the import.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using KOSY_UTILS;
using Sprache_nccad;
using STRUDAT;
using DEV_UTILS;


namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Fills the attributes every converted entry shares, and takes the group from GNumbers and
        /// GNames indexed by the record's layer. The geometry and type are set by the callers. This
        /// overload lets each layer map to its own group.
        /// </summary>
        private static void CreateCommonDataFromOldCadZTeil(OldNccadObjektTyp ZTeil, ref STRUDAT.Strukturen.CAD_DATEN CadData, int[] GNumbers, string[] GNames, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            CadData.Visible = true;
            CadData.Gesperrt = false;
            CadData.Objekte = 0; // not used at all
            CadData.Color = ZTeil.Farbe;
            // The default technology is assigned first, so the group overrides below change only
            // this entry's technology and keep the other default fields.
            CadData.Technologie = DAT.A.DefaultTechno;
            if (ZTeil.Layer == 9) // No Tech
            {
                CadData.Technologie.Group = 0;
                CadData.Technologie.GroupName = "";
            }
            else
            {
                // A zero in GNumbers for this layer means no group is free for it. The entry then
                // keeps the default group and the caller learns this through the flag, which is
                // only ever set to true here and never reset.
                if (GNumbers[ZTeil.Layer] != 0)
                {
                    CadData.Technologie.Group = GNumbers[ZTeil.Layer];
                    CadData.Technologie.GroupName = GNames[ZTeil.Layer];
                }
                else // Anzahl überschritten
                {
                    AnzahlGruppenErreicht = true;
                }
            }
            // A LineStyle that matches none of these eight values leaves CAD_Linienart as it
            // already was in CadData.
            if (ZTeil.LineStyle == 65535)
            {
                CadData.CAD_Linienart = 1; // solid
            }
            else if (ZTeil.LineStyle == 63519)
            {
                CadData.CAD_Linienart = 2; // dash
            }
            else if (ZTeil.LineStyle == 50115)
            {
                CadData.CAD_Linienart = 3; // dash dash
            }
            else if (ZTeil.LineStyle == 61895)
            {
                CadData.CAD_Linienart = 4; // dash dot
            }
            else if (ZTeil.LineStyle == 34952)
            {
                CadData.CAD_Linienart = 5; // dot
            }
            else if (ZTeil.LineStyle == 61575)
            {
                CadData.CAD_Linienart = 6; // dot dot
            }
            else if (ZTeil.LineStyle == 53031)
            {
                CadData.CAD_Linienart = 7; // dot dot dash
            }
            else if (ZTeil.LineStyle == 62031)
            {
                CadData.CAD_Linienart = 8; // dot dash dot
            }
            CadData.CAD_Linienbreite = ZTeil.LineSize;
            // The new entry is placed on whatever plane is active in the target file FileNr when
            // the import runs, not on a plane taken from the old record.
            CadData.EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
        }


        /// <summary>
        /// Same as the array overload above, except that one group number and name are used for
        /// every layer other than the no-tech layer 9. A GNumber of 0 marks the group limit as
        /// reached.
        /// </summary>
        private static void CreateCommonDataFromOldCadZTeil(OldNccadObjektTyp ZTeil, ref STRUDAT.Strukturen.CAD_DATEN CadData, int GNumber, string GName, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            CadData.Visible = true;
            CadData.Gesperrt = false;
            CadData.Objekte = 0; // not used at all
            CadData.Color = ZTeil.Farbe;
            CadData.Technologie = DAT.A.DefaultTechno;
            if (ZTeil.Layer == 9) // No Tech
            {
                CadData.Technologie.Group = 0;
                CadData.Technologie.GroupName = "";
            }
            else
            {
                if (GNumber != 0)
                {
                    CadData.Technologie.Group = GNumber;
                    CadData.Technologie.GroupName = GName;
                }
                else // Anzahl überschritten
                {
                    AnzahlGruppenErreicht = true;
                }
            }
            if (ZTeil.LineStyle == 65535)
            {
                CadData.CAD_Linienart = 1; // solid
            }
            else if (ZTeil.LineStyle == 63519)
            {
                CadData.CAD_Linienart = 2; // dash
            }
            else if (ZTeil.LineStyle == 50115)
            {
                CadData.CAD_Linienart = 3; // dash dash
            }
            else if (ZTeil.LineStyle == 61895)
            {
                CadData.CAD_Linienart = 4; // dash dot
            }
            else if (ZTeil.LineStyle == 34952)
            {
                CadData.CAD_Linienart = 5; // dot
            }
            else if (ZTeil.LineStyle == 61575)
            {
                CadData.CAD_Linienart = 6; // dot dot
            }
            else if (ZTeil.LineStyle == 53031)
            {
                CadData.CAD_Linienart = 7; // dot dot dash
            }
            else if (ZTeil.LineStyle == 62031)
            {
                CadData.CAD_Linienart = 8; // dot dash dot
            }
            CadData.CAD_Linienbreite = ZTeil.LineSize;
            CadData.EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
        }



        /// <summary>
        /// Builds a straight-line entry from one record, using the record's start and end point.
        /// Count only supplies the numeric suffix of the tree name, so a Count of 3 gives the
        /// looked-up text followed by " 3".
        /// </summary>
        private static void CreateNewGeradeFromOld(OldNccadObjektTyp ZTeil, ref STRUDAT.Strukturen.CAD_DATEN CadData, int Count, int[] GNumbers, string[] GNames, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            CadData.Typ = (short)DAT.CadTypes.Gerade;
            CadData.TreeName = TexteNccad.GetText(1225) + " " + Count.ToString(); // Linie
            // Only X and Y are passed, so the line is built in 2D even when the record holds Z
            // values.
            CadData.Gerade.P1 = OldCadIntCoord2Punkt(ZTeil.X1, ZTeil.Y1);
            CadData.Gerade.P2 = OldCadIntCoord2Punkt(ZTeil.X2, ZTeil.Y2);
            // Midpoint, length and angle are all derived from the two converted points, so they
            // must be computed after P1 and P2 are set.
            CadData.Gerade.M = CalcCenterPointXYZ(CadData.Gerade.P1, CadData.Gerade.P2);
            CadData.Gerade.L = CalcDistancePointsXYZ(CadData.Gerade.P1, CadData.Gerade.P2);
            CadData.Gerade.GradWinkel = CalcAnglePoints(CadData.Gerade.P1, CadData.Gerade.P2, 0, true);
            CadData.Origin.X = CadData.Gerade.P1.X;
            CadData.Origin.Y = CadData.Gerade.P1.Y;
            CadData.Origin.Z = CadData.Gerade.P1.Z;
            // Shared attributes come last. This order keeps them from being overwritten by the
            // geometry steps above.
            CreateCommonDataFromOldCadZTeil(ZTeil, ref CadData, GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
        }

        /// <summary>
        /// Same as the array overload above, with one group number and name in place of the
        /// per-layer tables.
        /// </summary>
        private static void CreateNewGeradeFromOld(OldNccadObjektTyp ZTeil, ref STRUDAT.Strukturen.CAD_DATEN CadData, int Count, int GNumber, string GName, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            CadData.Typ = (short)DAT.CadTypes.Gerade;
            CadData.TreeName = TexteNccad.GetText(1225) + " " + Count.ToString(); // Linie
            CadData.Gerade.P1 = OldCadIntCoord2Punkt(ZTeil.X1, ZTeil.Y1);
            CadData.Gerade.P2 = OldCadIntCoord2Punkt(ZTeil.X2, ZTeil.Y2);
            CadData.Gerade.M = CalcCenterPointXYZ(CadData.Gerade.P1, CadData.Gerade.P2);
            CadData.Gerade.L = CalcDistancePointsXYZ(CadData.Gerade.P1, CadData.Gerade.P2);
            CadData.Gerade.GradWinkel = CalcAnglePoints(CadData.Gerade.P1, CadData.Gerade.P2, 0, true);
            CadData.Origin.X = CadData.Gerade.P1.X;
            CadData.Origin.Y = CadData.Gerade.P1.Y;
            CadData.Origin.Z = CadData.Gerade.P1.Z;
            CreateCommonDataFromOldCadZTeil(ZTeil, ref CadData, GNumber, GName, FileNr, ref AnzahlGruppenErreicht);
        }


        /// <summary>
        /// Turns the records ZTeil[SIndex..EIndex] into one CadData entry and grows CadData when
        /// needed. The entry is a single line when the range holds one record, otherwise a
        /// polygon-like entry of the kind given by PolyType. AnzahlCadDaten is raised by one before
        /// writing, so the new entry goes to the slot after the previous count.
        /// </summary>
        private static void CreateNewPolygonFromOld(int SIndex, int EIndex, short PolyType, ref PartCounter Count, OldNccadObjektTyp[] ZTeil, ref STRUDAT.Strukturen.CAD_DATEN[] CadData, int[] GNumbers, string[] GNames, ref int AnzahlCadDaten, int FileNr, bool IstSymbol, ref bool AnzahlGruppenErreicht)
        {
            STRUDAT.Strukturen.PUNKT Punkt;
            int i, j;
            int D3P1 = 0;


            // A one-record range ignores PolyType and IstSymbol and always becomes a line counted
            // in Count.Gerade.
            if (EIndex == SIndex)
            {
                AnzahlCadDaten += 1;
                // Growing by 200 whenever the count comes within 5 of the array length keeps the
                // index just written in range. For example, with a length of 100, a count of 96
                // triggers a resize to 300.
                if (AnzahlCadDaten > (CadData.Length - 5))
                {
                    Array.Resize(ref CadData, CadData.Length + 200);
                }
                Count.Gerade += 1;
                D3P1 = Count.Gerade;
                CreateNewGeradeFromOld(ZTeil[SIndex], ref CadData[AnzahlCadDaten], 
                    D3P1, GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
                CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Gerade.P1.X;
                CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Gerade.P1.Y;
                CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Gerade.P1.Z;
            }
            else
            {
                AnzahlCadDaten += 1;
                if (AnzahlCadDaten > (CadData.Length - 5))
                {
                    Array.Resize(ref CadData, CadData.Length + 200);
                }

                // Each PolyType has its own counter and name text. A value other than 4, 9, 10 or
                // 52 advances no counter and leaves Typ and TreeName unchanged.
                if (PolyType == 4)
                {
                    Count.Polygon += 1;
                    D3P1 = Count.Polygon;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.Polygon;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(1237) + " " + D3P1.ToString();
                }
                else if (PolyType == 9)
                {
                    Count.Interpolation += 1;
                    D3P1 = Count.Interpolation;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.Interpretation;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(3316) + " " + D3P1.ToString();
                }
                else if (PolyType == 10)
                {
                    Count.Approximation += 1;
                    D3P1 = Count.Approximation;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.Approximation;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(3317) + " " + D3P1.ToString();
                }
                else if (PolyType == 52)
                {
                    Count.D3DPolygon += 1;
                    D3P1 = Count.D3DPolygon;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.D3DPolygon;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(5455) + " " + D3P1.ToString();
                }
                // Each record is one segment, so n records give n segments and n+1 points. For
                // SIndex 10 and EIndex 13 that is LastIndex 4 and an array of 5 points.
                CadData[AnzahlCadDaten].Polygon.LastIndex = EIndex - SIndex + 1;
                CadData[AnzahlCadDaten].Polygon.Points.P = new STRUDAT.Strukturen.PUNKT[CadData[AnzahlCadDaten].Polygon.LastIndex + 1];
                j = 0;
                // In the 3D branch a segment counts as zero length only if X, Y and Z all match.
                // The 2D branch below compares X and Y only.
                if (PolyType == 52)
                {
                    for (i = SIndex; i <= EIndex; i++)
                    {
                        // Only the start point of each non-zero-length segment is kept, so points
                        // that repeat because of empty segments are dropped.
                        if (ZTeil[i].X1 != ZTeil[i].X2 || ZTeil[i].Y1 != ZTeil[i].Y2 || ZTeil[i].Z1 != ZTeil[i].Z2)
                        {
                            Punkt = OldCadIntCoord2Punkt(ZTeil[i].X1, ZTeil[i].Y1, ZTeil[i].Z1);
                            CadData[AnzahlCadDaten].Polygon.Points[j] = Punkt;
                            j += 1;
                        }
                    }
                    // The last segment's end point closes the point list. It is stored even when
                    // that segment itself had zero length.
                    Punkt = OldCadIntCoord2Punkt(ZTeil[EIndex].X2, ZTeil[EIndex].Y2, ZTeil[EIndex].Z2);
                }
                else
                {
                    for (i = SIndex; i <= EIndex; i++)
                    {
                        if (ZTeil[i].X1 != ZTeil[i].X2 || ZTeil[i].Y1 != ZTeil[i].Y2)
                        {
                            Punkt = OldCadIntCoord2Punkt(ZTeil[i].X1, ZTeil[i].Y1);
                            CadData[AnzahlCadDaten].Polygon.Points[j] = Punkt;
                            j += 1;
                        }
                    }
                    Punkt = OldCadIntCoord2Punkt(ZTeil[EIndex].X2, ZTeil[EIndex].Y2);
                }
                // j now counts the start points kept, and the end point goes at index j. If every
                // segment had zero length, j is 0 and the list holds only that end point.
                CadData[AnzahlCadDaten].Polygon.Points[j] = Punkt;
                // When any segment was dropped, the array is cut to the points actually stored and
                // LastIndex follows. In the 10..13 example with record 11 of zero length, j is 3,
                // the array shrinks to 4 points and LastIndex becomes 3.
                if (j < (EIndex - SIndex + 1))
                {
                    i = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
                    Array.Resize(ref CadData[AnzahlCadDaten].Polygon.Points.P, j + 1);
                    i = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
                    CadData[AnzahlCadDaten].Polygon.LastIndex = j;
                }
                // The origin is the first stored point. Index 0 always exists, because the end
                // point is written even when all segments are dropped.
                CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Polygon.Points[0].X;
                CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Polygon.Points[0].Y;
                CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Polygon.Points[0].Z;
                // IstSymbol is only ever set to true here, so an entry in a reused slot keeps any
                // earlier true value.
                if (IstSymbol)
                {
                    CadData[AnzahlCadDaten].IstSymbol = true;
                }
                // Shared attributes such as colour, layer group and line style come from the first
                // record of the range alone.
                CreateCommonDataFromOldCadZTeil(ZTeil[SIndex], ref CadData[AnzahlCadDaten], GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
            }
        }


        /// <summary>
        /// Same as the array overload above, with one group number and name for all layers. Only
        /// PolyType 4, 9 and 10 are named here. Points are always taken in 2D, so any other value,
        /// 52 included, leaves Typ and TreeName unset.
        /// </summary>
        private static void CreateNewPolygonFromOld(int SIndex, int EIndex, short PolyType, ref PartCounter Count, OldNccadObjektTyp[] ZTeil, ref STRUDAT.Strukturen.CAD_DATEN[] CadData, int GNumber, string GName, ref int AnzahlCadDaten, int FileNr, bool IstSymbol, ref bool AnzahlGruppenErreicht)
        {
            STRUDAT.Strukturen.PUNKT Punkt;
            int i, j;
            int D3P1 = 0;


            if (EIndex == SIndex)
            {
                AnzahlCadDaten += 1;
                if (AnzahlCadDaten > (CadData.Length - 5))
                {
                    Array.Resize(ref CadData, CadData.Length + 200);
                }
                Count.Gerade += 1;
                D3P1 = Count.Gerade;
                CreateNewGeradeFromOld(ZTeil[SIndex], ref CadData[AnzahlCadDaten], 
                    D3P1, GNumber, GName, FileNr, ref AnzahlGruppenErreicht);
                CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Gerade.P1.X;
                CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Gerade.P1.Y;
                CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Gerade.P1.Z;
            }
            else
            {
                AnzahlCadDaten += 1;
                if (AnzahlCadDaten > (CadData.Length - 5))
                {
                    Array.Resize(ref CadData, CadData.Length + 200);
                }

                if (PolyType == 4)
                {
                    Count.Polygon += 1;
                    D3P1 = Count.Polygon;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.Polygon;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(1237) + " " + D3P1.ToString();
                }
                else if (PolyType == 9)
                {
                    Count.Interpolation += 1;
                    D3P1 = Count.Interpolation;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.Interpretation;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(3316) + " " + D3P1.ToString();
                }
                else if (PolyType == 10)
                {
                    Count.Approximation += 1;
                    D3P1 = Count.Approximation;
                    CadData[AnzahlCadDaten].Typ = (short)DAT.CadTypes.Approximation;
                    CadData[AnzahlCadDaten].TreeName = TexteNccad.GetText(3317) + " " + D3P1.ToString();
                }
                // Segment counting, the skipping of zero-length segments and the final cut work
                // exactly as in the overload above.
                CadData[AnzahlCadDaten].Polygon.LastIndex = EIndex - SIndex + 1;
                CadData[AnzahlCadDaten].Polygon.Points.P = new STRUDAT.Strukturen.PUNKT[CadData[AnzahlCadDaten].Polygon.LastIndex + 1];
                j = 0;
                for (i = SIndex; i <= EIndex; i++)
                {
                    if (ZTeil[i].X1 != ZTeil[i].X2 || ZTeil[i].Y1 != ZTeil[i].Y2)
                    {
                        Punkt = OldCadIntCoord2Punkt(ZTeil[i].X1, ZTeil[i].Y1);
                        CadData[AnzahlCadDaten].Polygon.Points[j] = Punkt;
                        j += 1;
                    }
                }
                Punkt = OldCadIntCoord2Punkt(ZTeil[EIndex].X2, ZTeil[EIndex].Y2);
                CadData[AnzahlCadDaten].Polygon.Points[j] = Punkt;
                if (j < (EIndex - SIndex + 1))
                {
                    i = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
                    Array.Resize(ref CadData[AnzahlCadDaten].Polygon.Points.P, j + 1);
                    i = CadData[AnzahlCadDaten].Polygon.Points.P.GetUpperBound(0);
                    CadData[AnzahlCadDaten].Polygon.LastIndex = j;
                }
                CadData[AnzahlCadDaten].Origin.X = CadData[AnzahlCadDaten].Polygon.Points[0].X;
                CadData[AnzahlCadDaten].Origin.Y = CadData[AnzahlCadDaten].Polygon.Points[0].Y;
                CadData[AnzahlCadDaten].Origin.Z = CadData[AnzahlCadDaten].Polygon.Points[0].Z;
                if (IstSymbol)
                {
                    CadData[AnzahlCadDaten].IstSymbol = true;
                }
                // The first record's layer decides whether the single group or no group is used.
                CreateCommonDataFromOldCadZTeil(ZTeil[SIndex], ref CadData[AnzahlCadDaten], GNumber, GName, FileNr, ref AnzahlGruppenErreicht);
            }
        }


        /// <summary>
        /// Finds the technology entry with the lowest Nummer and copies its SichAb to every entry
        /// of OldCadTechno. If that value is not positive, 500 is used instead. Entries with
        /// numbers {5, 2, 7} and SichAb {100, 0, 300} choose entry 2, whose 0 becomes 500 for all
        /// three.
        /// </summary>
        private static void OldCadSetTechSichAb()
        {
            short MinNummer = 32000;
            int SichAb = 0;
            short i;

            for (i = 0; i < OldCadZeichHeader.TechAnz; i++)
            {
                // The comparison is strict, so among equal lowest numbers the first one found
                // wins. A number of 32000 or more is never chosen.
                if (OldCadTechno[i].Nummer < MinNummer)
                {
                    SichAb = OldCadTechno[i].SichAb;
                    MinNummer = OldCadTechno[i].Nummer;
                }
            }
            // This also covers the case of a zero TechAnz, where no entry was chosen and SichAb is
            // still 0.
            if (!(SichAb > 0)) SichAb = 500;
            for (i = 0; i < OldCadZeichHeader.TechAnz; i++)
            {
                OldCadTechno[i].SichAb = SichAb;
            }
        }



        /// <summary>
        /// Reads the drawing header, whose layout depends on the format type. Counts and dates are
        /// reset first, so any field a type does not read keeps its empty default. The reader is
        /// left at the first byte after the header.
        /// </summary>
        private static void ReadOldCadFileHeader(BinaryReader r, short OldCadFileType, ref OldNccadZeichHeaderTyp ZeichHeader)
        {
            // Dates that are absent for a type, and the last-print date for types 1 to 5, keep
            // this empty date.
            DateTime EmptyDateString = StringToDate(EmptyDefaultDateString);
            byte[] CharArray = new byte[74];
            ZeichHeader.Version = 0;
            ZeichHeader.NumEndHeader = 0;
            ZeichHeader.Info = 0;
            ZeichHeader.ZTeilAnz = 0;
            ZeichHeader.TechAnz = 0;
            ZeichHeader.TextAnz = 0;
            ZeichHeader.AddTechAnz = 0;
            ZeichHeader.STLAnz = 0;
            ZeichHeader.BMPAnz = 0;
            ZeichHeader.UserCreated = "";
            ZeichHeader.UserLastChange = "";
            ZeichHeader.DateCreated = EmptyDateString;
            ZeichHeader.DateLastChange = EmptyDateString;
            ZeichHeader.DateLastPrint = EmptyDateString;
            // The leading bytes before the version field are skipped: 4 for type 1, 2 for types 2
            // to 7 and 6 for type 8. Other type values skip nothing.
            switch (OldCadFileType)
            {
                case 1: // CAD-Version 3.0
                    CharArray = r.ReadBytes(4);
                    break;

                case 2: // CAD-Version 3.1
                case 3:
                case 4: // CAD-Version 3.2
                case 5: // CAD-Version 3.25
                case 6: // CAD-Version 3.27
                case 7: // CAD-Version 3.28
                    CharArray = r.ReadBytes(2);
                    break;

                case 8: // CAD-Version 3.29
                    CharArray = r.ReadBytes(6);
                    break;

                default:

                    break;
            }
            ZeichHeader.Version = r.ReadInt16();
            ZeichHeader.NumEndHeader = r.ReadInt16();
            // Type 1 has no Info field at this position. It reads Info later, after its two 16-bit
            // counts.
            if (OldCadFileType > 1)
            {
                ZeichHeader.Info = r.ReadInt16();
            }
            ZeichHeader.ZTeilAnz = r.ReadInt32();
            // Type 1 stores the technology and text counts as 16-bit values, while all later types
            // use 32 bits.
            if (OldCadFileType == 1)
            {
                ZeichHeader.TechAnz = r.ReadInt16();
                ZeichHeader.TextAnz = r.ReadInt16();
                ZeichHeader.Info = r.ReadInt16();
            }
            else
            {
                ZeichHeader.TechAnz = r.ReadInt32();
                ZeichHeader.TextAnz = r.ReadInt32();
            }
            // The additional-technology, STL and bitmap counts are read only by the types that
            // have them, in this fixed order.
            switch (OldCadFileType)
            {
                case 5: // CAD-Version 3.25
                case 6: // CAD-Version 3.27
                case 7: // CAD-Version 3.28
                case 8: // CAD-Version 3.29
                    ZeichHeader.AddTechAnz = r.ReadInt32();
                    break;

                default:

                    break;
            }
            switch (OldCadFileType)
            {
                case 6: // CAD-Version 3.27
                case 7: // CAD-Version 3.28
                case 8: // CAD-Version 3.29
                    ZeichHeader.STLAnz = r.ReadInt32();
                    break;
                default:
                    break;
            }
            if (OldCadFileType == 8)
            {
                    ZeichHeader.BMPAnz = r.ReadInt32(); // CAD-Version 3.29
            }
            // Padding before the date block differs by type: 74, 28 or 20 bytes are skipped for
            // types 5, 6–7 and 8.
            switch (OldCadFileType)
            {
                case 5: // CAD-Version 3.25
                    CharArray = r.ReadBytes(74);
                    break;
                case 6: // CAD-Version 3.27
                case 7: // CAD-Version 3.28
                    CharArray = r.ReadBytes(28);
                    break;
                case 8: // CAD-Version 3.29
                    CharArray = r.ReadBytes(20);
                    break;
                default:
                    break;
            }

            // Types 1 to 5 hold one 30-byte block: a 10-byte date and a 20-byte user name. The
            // last-change fields copy them because no separate values exist.
            switch (OldCadFileType)
            {
                case 1: // CAD-Version 3.0
                case 2: // CAD-Version 3.1
                case 3:
                case 4: // CAD-Version 3.2
                case 5: // CAD-Version 3.25
                    CharArray = r.ReadBytes(30);
                    ZeichHeader.DateCreated = StringToDate(StringUtils.ByteArrayToString(CharArray, 0, 10, (byte)3));
                    ZeichHeader.UserCreated = StringUtils.ByteArrayToString(CharArray, 10, 20, (byte)3);
                    ZeichHeader.DateLastChange = ZeichHeader.DateCreated;
                    ZeichHeader.UserLastChange = ZeichHeader.UserCreated;
                    break;

                // Types 6 to 8 hold a 72-byte block with created, last-change and last-print data
                // at offsets 0, 10, 30, 40 and 60. The bytes after offset 70 are read and not
                // used.
                case 6: // CAD-Version 3.27
                case 7: // CAD-Version 3.28
                case 8: // CAD-Version 3.29
                    CharArray = r.ReadBytes(72);
                    ZeichHeader.DateCreated = StringToDate(StringUtils.ByteArrayToString(CharArray, 0, 10, (byte)3));
                    ZeichHeader.UserCreated = StringUtils.ByteArrayToString(CharArray, 10, 20, (byte)3);
                    ZeichHeader.DateLastChange = StringToDate(StringUtils.ByteArrayToString(CharArray, 30, 10, (byte)3));
                    ZeichHeader.UserLastChange = StringUtils.ByteArrayToString(CharArray, 40, 20, (byte)3);
                    ZeichHeader.DateLastPrint = StringToDate(StringUtils.ByteArrayToString(CharArray, 60, 10, (byte)3));
                    break;
                default:
                    break;
            }
            CharArray = null;
        }



        /// <summary>
        /// Reads the end block (136 bytes for types other than 1) and then stores the ten layer
        /// colours in OldCadLayFarb[1..10]. Index 0 is left untouched, which matches layer numbers
        /// starting at 1.
        /// </summary>
        private static void ReadOldCadFileEndHeader(BinaryReader r, short OldCadFileType, ref OldNccadZeichEndTyp ZeichEnd)
        {
            byte[] CharArray = new byte[32];
            // Type 1 reads nothing here. The colour mapping below then uses whatever Farbe values
            // ZeichEnd already held.
            if (OldCadFileType == 1)
            {
            }
            else
            {
                ZeichEnd.SichtBar1 = r.ReadInt16();
                ZeichEnd.SichtBar2 = r.ReadInt16();
                ZeichEnd.SichtBar3 = r.ReadInt16();
                ZeichEnd.SichtBar4 = r.ReadInt16();
                ZeichEnd.SichtBar5 = r.ReadInt16();
                ZeichEnd.SichtBar6 = r.ReadInt16();
                ZeichEnd.SichtBar7 = r.ReadInt16();
                ZeichEnd.SichtBar8 = r.ReadInt16();
                ZeichEnd.SichtBar9 = r.ReadInt16();
                ZeichEnd.SichtBar10 = r.ReadInt16(); // 20 Byte
                ZeichEnd.Farbe1 = r.ReadInt32();
                ZeichEnd.Farbe2 = r.ReadInt32();
                ZeichEnd.Farbe3 = r.ReadInt32();
                ZeichEnd.Farbe4 = r.ReadInt32();
                ZeichEnd.Farbe5 = r.ReadInt32();
                ZeichEnd.Farbe6 = r.ReadInt32();
                ZeichEnd.Farbe7 = r.ReadInt32();
                ZeichEnd.Farbe8 = r.ReadInt32();
                ZeichEnd.Farbe9 = r.ReadInt32();
                ZeichEnd.Farbe10 = r.ReadInt32(); // 60 Byte
                ZeichEnd.RasterT = r.ReadInt32();
                ZeichEnd.RasterA = r.ReadInt32();
                ZeichEnd.FangT = r.ReadInt32();
                ZeichEnd.FangA = r.ReadInt32();
                ZeichEnd.MassZ = r.ReadSingle();
                // A zero scale value is replaced by 1.0. MassK below gets the same treatment.
                if (ZeichEnd.MassZ == 0.0) ZeichEnd.MassZ = 1.0f;
                ZeichEnd.MassK = r.ReadSingle();
                if (ZeichEnd.MassK == 0.0) ZeichEnd.MassK = 1.0f;
                ZeichEnd.Layer = r.ReadInt16();
                ZeichEnd.LineSize = r.ReadInt16();
                ZeichEnd.LineType = r.ReadInt16();
                ZeichEnd.DINTyp = r.ReadInt16();
                ZeichEnd.DreiD = r.ReadInt16();
                ZeichEnd.WZWFile = r.ReadInt16();
                ZeichEnd.HasBinExt = r.ReadInt16();
                ZeichEnd.BinVersion = r.ReadInt16(); // 112 Byte
                ZeichEnd.BinAnzahl = r.ReadInt32();
                ZeichEnd.DispAnzahl = r.ReadInt32();
                ZeichEnd.TemplateTyp = r.ReadInt16();
                ZeichEnd.DrehAchsPos = r.ReadInt16();
                ZeichEnd.DrehRadius = r.ReadInt32();
                ZeichEnd.DrehRadInnen = r.ReadInt32();
                CharArray = r.ReadBytes(8); // 136 Byte
            }

            // Colours are converted in this step for types 1 to 8 alike, after the reading above.
            OldCadLayFarb[1] = GetWinRGBColor(ZeichEnd.Farbe1);
            OldCadLayFarb[2] = GetWinRGBColor(ZeichEnd.Farbe2);
            OldCadLayFarb[3] = GetWinRGBColor(ZeichEnd.Farbe3);
            OldCadLayFarb[4] = GetWinRGBColor(ZeichEnd.Farbe4);
            OldCadLayFarb[5] = GetWinRGBColor(ZeichEnd.Farbe5);
            OldCadLayFarb[6] = GetWinRGBColor(ZeichEnd.Farbe6);
            OldCadLayFarb[7] = GetWinRGBColor(ZeichEnd.Farbe7);
            OldCadLayFarb[8] = GetWinRGBColor(ZeichEnd.Farbe8);
            OldCadLayFarb[9] = GetWinRGBColor(ZeichEnd.Farbe9);
            OldCadLayFarb[10] = GetWinRGBColor(ZeichEnd.Farbe10);

            CharArray = null;
        }


        /// <summary>
        /// Reads the second end block, seven pairs of 32-bit values followed by 72 skipped bytes,
        /// so the reader moves forward by 128 bytes in all.
        /// </summary>
        private static void ReadOldCadFileEndHeader2(BinaryReader r, short OldCadFileType, ref OldNccadZeichEndTyp2 ZeichEnd2)
        {
            byte[] CharArray = new byte[72];
            ZeichEnd2.PSize2 = r.ReadInt32();
            ZeichEnd2.BSize2 = r.ReadInt32();
            ZeichEnd2.PSize3 = r.ReadInt32();
            ZeichEnd2.BSize3 = r.ReadInt32();
            ZeichEnd2.PSize4 = r.ReadInt32();
            ZeichEnd2.BSize4 = r.ReadInt32();
            ZeichEnd2.PSize5 = r.ReadInt32();
            ZeichEnd2.BSize5 = r.ReadInt32();
            ZeichEnd2.PSize6 = r.ReadInt32();
            ZeichEnd2.BSize6 = r.ReadInt32();
            ZeichEnd2.PSize7 = r.ReadInt32();
            ZeichEnd2.BSize7 = r.ReadInt32();
            ZeichEnd2.PSize8 = r.ReadInt32();
            ZeichEnd2.BSize8 = r.ReadInt32();
            CharArray = r.ReadBytes(72);
            CharArray = null;
        }


        /// <summary>
        /// Reads one element record and clamps its layer. Types 7 and 8 add Z coordinates and a
        /// 64-byte STL part, and older types get zeros in those fields. The byte offsets in the
        /// comments below give the position for old and new types.
        /// </summary>
        private static void ReadOldObjektTyp(BinaryReader r, short OldCadFileType, ref OldNccadObjektTyp ZTeil, ref bool AusspannPos)
        {
            byte[] CharArray = new byte[32];
            ZTeil.Code = r.ReadInt16(); // 2 Byte
            ZTeil.Layer = r.ReadInt16(); // 4 Byte
            // Layers below 1 or above 10 are moved to the no-tech layer 9. Layer 10 stays 10
            // unless the code is 20.
            if (ZTeil.Layer < 1)
            {
                ZTeil.Layer = 9;
            }
            else if (ZTeil.Layer == 10 && ZTeil.Code == 20)
            {
                // A code-20 record on layer 10 is moved to layer 1, and the caller is told through
                // AusspannPos. The flag is only set, never cleared.
                ZTeil.Layer = 1;
                AusspannPos = true; /* Ausspannposition setzen */
            }
            else if (ZTeil.Layer > 10)
            {
                ZTeil.Layer = 9;
            }
            // After clamping, the layer lies between 1 and 10, so it maps to one of bits 0 to 9.
            // Layer 3, for example, sets bit value 4. Bits set earlier are kept.
            UsedLayers |= (1 << (ZTeil.Layer - 1));
            ZTeil.Farbe = r.ReadInt32(); // 8 Byte
            ZTeil.SFlag = r.ReadInt16(); // 10 Byte
            ZTeil.WFlag = r.ReadInt16(); // 12 Byte
            ZTeil.X1 = r.ReadInt32(); // 16 Byte
            ZTeil.Y1 = r.ReadInt32(); // 20 Byte
            // Only types 7 and 8 store Z values. Older types get 0 so later 3D comparisons still
            // work.
            if (OldCadFileType > 6)
            {
                ZTeil.Z1 = r.ReadInt32();
            }
            else
            {
                ZTeil.Z1 = 0;
            }
            ZTeil.TY1 = r.ReadInt32(); // 24 Byte bzw. 28 Byte
            ZTeil.X2 = r.ReadInt32(); // 28 Byte bzw. 32 Byte
            ZTeil.Y2 = r.ReadInt32(); // 32 Byte bzw. 36 Byte
            if (OldCadFileType > 6)
            {
                ZTeil.Z2 = r.ReadInt32();
            }
            else
            {
                ZTeil.Z2 = 0;
            }
            ZTeil.TY2 = r.ReadInt32(); // 36 Byte bzw. 48 Byte
            ZTeil.Winkel1 = r.ReadSingle(); // 40 Byte bzw. 52 Byte
            ZTeil.Winkel2 = r.ReadSingle(); // 44 Byte bzw. 56 Byte
            ZTeil.TextIndex = r.ReadInt32(); // 48 Byte bzw. 60 Byte
            ZTeil.TextHeight = r.ReadInt32(); // 52 Byte bzw. 64 Byte
            ZTeil.PolyIndex = r.ReadInt32(); // 56 Byte bzw. 68 Byte
            ZTeil.SymbolIndex = r.ReadInt32(); // 60 Byte bzw. 72 Byte
            ZTeil.LValue = r.ReadInt32(); // 64 Byte bzw. 76 Byte
            ZTeil.LineSize = r.ReadInt16(); // 66 Byte bzw. 78 Byte
            ZTeil.LineStyle = r.ReadUInt16(); // 68 Byte bzw. 80 Byte
            ZTeil.Schnitt = r.ReadInt16(); // 70 Byte bzw. 82 Byte
            ZTeil.DreiDIndex = r.ReadInt16(); // 72 Byte bzw. 84 Byte
            ZTeil.DreiDDarst = r.ReadInt16(); // 74 Byte bzw. 86 Byte
            ZTeil.FontFlag = r.ReadInt16(); // 76 Byte bzw. 88 Byte
            ZTeil.SurfID = r.ReadInt32(); // 80 Byte bzw. 92 Byte
            ZTeil.SurfSchnitt = r.ReadInt32(); // 84 Byte bzw. 96 Byte
            ZTeil.SpiegelFlag = r.ReadInt16(); // 86 bzw. 98 Byte
            // These two skipped pairs of bytes keep the fields that follow in step with the record
            // layout.
            CharArray = r.ReadBytes(2);
            ZTeil.HSpacing = r.ReadInt16(); // 90 Byte bzw. 102 Byte
            CharArray = r.ReadBytes(2);
            ZTeil.FontAngle = r.ReadSingle(); // 94 Byte bzw. 106 Byte
            ZTeil.FontHeight = r.ReadInt32(); // 98 Byte bzw. 110 Byte
            ZTeil.LineHeight = r.ReadInt32(); // 102 Byte bzw. 114
            ZTeil.FontNo = r.ReadInt16(); // 104 Byte bzw. 116
            ZTeil.Template = r.ReadInt16(); // 106 Byte bzw. 118
            // The template field is always read so the offsets stay right, but for types below 7
            // it is forced to 0.
            if (OldCadFileType < 7)
            {
                ZTeil.Template = 0;
            }
            ZTeil.KonturID = r.ReadInt32(); // 110 Byte bzw. 122
            ZTeil.KonturIndex = r.ReadInt32(); // 114 Byte bzw. 126
            ZTeil.InselVon = r.ReadInt32(); // 118 Byte bzw. 130
            ZTeil.TX1 = r.ReadInt32(); // 122 Byte bzw. 134
            ZTeil.TX2 = r.ReadInt32(); // 126 Byte bzw. 138
            // Types 7 and 8 carry the STL index, angle and scale fields plus 32 padding bytes.
            // Older records end after TX2 and get zero values instead.
            if (OldCadFileType > 6)
            {
                ZTeil.STLStartIndex = r.ReadInt32();
                ZTeil.STLEndIndex = r.ReadInt32();
                ZTeil.STLAngleX = r.ReadSingle();
                ZTeil.STLAngleY = r.ReadSingle();
                ZTeil.STLAngleZ = r.ReadSingle();
                ZTeil.STLScaleX = r.ReadSingle();
                ZTeil.STLScaleY = r.ReadSingle();
                ZTeil.STLScaleZ = r.ReadSingle();
                CharArray = r.ReadBytes(32);
            }
            else
            {
                ZTeil.STLStartIndex = 0;
                ZTeil.STLEndIndex = 0;
                ZTeil.STLAngleX = 0.0000f;
                ZTeil.STLAngleY = 0.0000f;
                ZTeil.STLAngleZ = 0.0000f;
                ZTeil.STLScaleX = 0.0000f;
                ZTeil.STLScaleY = 0.0000f;
                ZTeil.STLScaleZ = 0.0000f;
            }
            CharArray = null;
        }


        /// <summary>
        /// Reads one text record. Only type 1 is handled: a 32-bit length followed by a fixed
        /// 126-byte field. For any other type nothing is read and Text keeps its incoming value.
        /// </summary>
        private static void ReadOldTextV3(BinaryReader r, short OldCadFileType, ref string Text)
        {
            byte[] CharArray;
            int TextLength;

            if (OldCadFileType == 1)
            {
                TextLength = r.ReadInt32();
                CharArray = new byte[126];
                CharArray = r.ReadBytes(126);
                // Only the first TextLength bytes of the 126-byte field are converted. The rest of
                // the field is read anyway, so the next record starts at the right place.
                Text = StringUtils.ByteArrayToString(CharArray, 0, TextLength, (byte)0);
            }

        }

    }

}
