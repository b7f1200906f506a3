/*
 * Imports an old-format CAD symbol file into the caller's CAD_DATEN array. Fixed-size binary
 * records are read into the shared OldCadZTeil array, and one drawing group per old layer is set
 * up on the active plane. Each record then becomes a new entry: consecutive polygon segment
 * records are gathered into runs and handed to CreateNewPolygonFromOld as a whole, while lines,
 * circles, arcs, rectangles, points, slots and ellipses are converted one at a time. The symbol
 * record is not stored as an entry; it fills the caller's scaling bounds instead. Count numbers
 * the tree names, and a slot and its counter are taken back whenever a conversion call reports the
 * group limit through AnzahlGruppenErreicht.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DAT;
using STRUDAT;
using Sprache_nccad;
using KOSY_UTILS;
using MAGL;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Reads FileName and appends the converted objects to CADDatenTempSym, starting at index
        /// 1, then trims the array to the used length. FileNr selects the file's slot in the DAT.A
        /// tables. OldCadFileType selects the record size. CADDatenTempSym must not be null,
        /// because its Length is read before the first write. sk_sy_gr receives the bounds of the
        /// symbol record.
        /// </summary>
        static void OldSymbolLadenV5_UndNeuer(string FileName, int FileNr,
            short OldCadFileType, Strukturen.ZEICHNUNGSTEILE_COUNT Count,
            ref Strukturen.CAD_DATEN[] CADDatenTempSym, ref Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
        {
            // Index of the last filled slot. It is raised before each write, so the first entry
            // lands at index 1 and slot 0 is left as it was.
            int CADDatenAlloc = 0;
            int AllObjektCount = 0;
            int[] xy = new int[2];
            int[] xy2 = new int[2];

            int UsedNewLayerCount = 0;
            // Shared with every conversion call, which sets it when no further group may be used.
            // Each case that reads it resets it.
            bool AnzahlGruppenErreicht = false;

            // A missing or unreadable file throws here; nothing in this method catches it.
            FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader br;

            br = new BinaryReader(fs);

            // Record size is 200 bytes for types above 6 and 128 otherwise. The integer division
            // drops a partial trailing record: 1000 bytes give 5 records for type 7, and 7 records
            // (896 bytes) for type 6.
            if (OldCadFileType > 6)
                AllObjektCount = (int)(br.BaseStream.Length) / 200;
            else
                AllObjektCount = (int)(br.BaseStream.Length) / 128;
            // OldCadZTeil is shared class state that is resized to exactly this file's record
            // count, so data from an earlier import is cut to this size.
            Array.Resize(ref OldCadZTeil, AllObjektCount);

            // Records are decoded in file order, and the conversion below relies on that order to
            // chain polygon segments.
            for (int i = 0; i < AllObjektCount; i++)
                ReadOldObjektTyp(br, OldCadFileType, ref OldCadZTeil[i], ref AusspannPos);

            // The file is closed before conversion; from here on all work uses the in-memory
            // records.
            br.Close();
            fs.Close();

            #region layer they (not so easy in old cad files...)
            // These arrays are indexed by old layer number (1..8) or by group number, so index 0
            // stays unused and 11 entries cover both.
            int AllCalcNewGroupsCount = 0;
            int[] CalcNewGroupNr = new int[11];
            string[] CalcNewGroupNames = new string[11];
            bool[] GeneratedNewGroup = new bool[11];

            // Open polygon run: PolyType 0 means no run is open, PolyStart and PolyEnd are record
            // indexes into OldCadZTeil, and PolyIndex is the last sequence number accepted into
            // the run.
            short PolyType = 0;
            int PolyStart = -1;
            int PolyEnd = -1;
            int PolyIndex = 0;

            // Takes the highest set bit below bit 8, plus one; bit 8 is ignored. Example:
            // UsedLayers with bits 0 and 2 set gives UsedNewLayerCount 3.
            for (int j = 0; j < 9; j++) //up til now (2005 01 09) just 9 cad layers
                if ((UsedLayers & (1 << j)) != 0)
                    if (j != 8)
                        UsedNewLayerCount = j + 1;
            // One group is made for every layer from 1 up to the highest used one, including
            // unused layers in between.
            for (int j = 0; j < UsedNewLayerCount; j++)
            {
                // Once MaxAnzahlGruppenProEbene groups have been counted, the remaining layers get
                // no group number and only raise the warning flag.
                if (AllCalcNewGroupsCount < DAT.A.MaxAnzahlGruppenProEbene)
                {
                    AllCalcNewGroupsCount++;
                    // Grows the first dimension of this file's group table so the new group number
                    // is a valid index, keeping the second (plane) dimension unchanged.
                    if (AllCalcNewGroupsCount > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
                        AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], AllCalcNewGroupsCount + 1, DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);

                    // Maps old layer j+1 to the new group number and name that the conversion
                    // calls receive.
                    CalcNewGroupNr[j + 1] = AllCalcNewGroupsCount;
                    CalcNewGroupNames[j + 1] = "Layer" + Convert.ToString(j + 1);
                    // Marks the group number as made by this import, so the colour pass at the end
                    // changes only these groups.
                    GeneratedNewGroup[AllCalcNewGroupsCount] = true;
                    // Only group numbers beyond those already on the active plane are initialised.
                    // An existing group with the same number keeps its settings, but the layer
                    // mapping still points at it.
                    if (AllCalcNewGroupsCount > DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count)
                    {
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Name = CalcNewGroupNames[j + 1];
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Nr = AllCalcNewGroupsCount;
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Visible = true;
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Aktiv = true;
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Gesperrt = false;
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Color = OldCadLayFarb[j + 1];
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Typ = 2; /*enum Kosy_tools.CAD_Manager.Group.Type.CAD_GEOM*/
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].Dokumentation = false;
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].GroupOrderNr = AllCalcNewGroupsCount;
                        DAT.A.CAD_Groups[FileNr][AllCalcNewGroupsCount, DAT.A.File_Data[FileNr].ActivePlane].EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
                    }
                }
                else
                {
                    AnzahlGruppenErreicht = true;
                }
            }
            if (AnzahlGruppenErreicht)
            {
                // The warning is shown once after the loop, naming the limit, and the flag is
                // cleared so record conversion starts with it unset.
                MessageBox.Show(TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                AnzahlGruppenErreicht = false;
            }
            // At least one group is counted even when no layer bit was set.
            if (!(AllCalcNewGroupsCount > 0))
                AllCalcNewGroupsCount = 1;
            // The plane's group count is only ever raised here, never lowered.
            if (AllCalcNewGroupsCount > DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count)
                DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count = AllCalcNewGroupsCount;

            #endregion

            for (int i = 0; i < AllObjektCount; i++)
            {
                switch (OldCadZTeil[i].Code)
                {
                    // Polygon-family codes: consecutive segments of the same code are collected
                    // into one run instead of becoming separate entries.
                    case 4:		// oder 9 oder 10 oder 11
                    case 9:		// oder 9 oder 10 oder 11
                    case 10:		// oder 9 oder 10 oder 11
                    case 11:		// oder 9 oder 10 oder 11
                        if (PolyType == OldCadZTeil[i].Code)
                        {
                            // Sequence number 1 starts a new polygon of the same type, so the open
                            // run is emitted first and a new run begins at this record.
                            if (OldCadZTeil[i].PolyIndex == 1)
                            {
                                CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                    CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                                PolyStart = i;
                                PolyEnd = i;
                                PolyIndex = 1;
                            }
                            else if (OldCadZTeil[i].PolyIndex == PolyIndex + 1)
                            {
                                PolyEnd = i;
                                PolyIndex++;
                            }
                            else
                            {
                                // The index is out of sequence but the previous end point equals
                                // this start point. The record joins the open polygon and PolyIndex
                                // resyncs to it.
                                if (OldCadZTeil[i - 1].X2 == OldCadZTeil[i].X1 && OldCadZTeil[i - 1].Y2 == OldCadZTeil[i].Y1)
                                {
                                    // schon im Polygon drin, werden wahrscheinlich Koordinatenfehler drin sein.
                                    PolyEnd = i;
                                    PolyIndex = OldCadZTeil[i].PolyIndex;//darf nicht noch hochgez?hlt werden !!!
                                }
                                else
                                {
                                    // The record neither follows in sequence nor touches the
                                    // previous end point. The open run is emitted, and this record
                                    // is stored on its own as a line instead of starting a new
                                    // run.
                                    CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                        CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                                    // Slot growth rule used by every case: when the new index
                                    // passes Length - 5, 200 slots are added. Example: with Length
                                    // 10, index 6 resizes the array to 210.
                                    CADDatenAlloc++;
                                    if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                                        Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                                    // The counter is raised before the call so the line receives
                                    // its own number for the tree name.
                                    Count.Geraden += 1;//rotes H?kchen
                                    CreateNewGeradeFromOld(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc], Count.Geraden,
                                        CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                                    // The run is closed after the standalone line, so the next
                                    // polygon record starts fresh.
                                    PolyType = 0;
                                    PolyIndex = 0;
                                    PolyStart = -1;
                                    PolyEnd = -1;
                                }
                            }
                        }
                        else
                        {
                            // A different polygon code with no open run starts a run at this
                            // record. A sequence number other than 1 is kept as is, so a run may
                            // begin mid-sequence.
                            if (PolyType == 0)
                            {
                                if (OldCadZTeil[i].PolyIndex == 1)
                                {
                                    PolyType = OldCadZTeil[i].Code;
                                    PolyIndex = 1;
                                    PolyStart = i;
                                    PolyEnd = i;
                                }
                                else
                                {
                                    PolyType = OldCadZTeil[i].Code;
                                    PolyIndex = OldCadZTeil[i].PolyIndex;
                                    PolyStart = i;
                                    PolyEnd = i;
                                }
                            }
                            else
                            {
                                // An open run of another polygon code is emitted before this
                                // record's run is started.
                                CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                    CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                                if (OldCadZTeil[i].PolyIndex == 1)
                                {
                                    PolyType = OldCadZTeil[i].Code;
                                    PolyStart = i;
                                    PolyEnd = i;
                                    PolyIndex = 1;
                                }
                                else
                                {
                                    PolyType = OldCadZTeil[i].Code;
                                    PolyIndex = OldCadZTeil[i].PolyIndex;
                                    PolyStart = i;
                                    PolyEnd = i;
                                }
                            }
                        }
                        // On the group limit, the slot counter steps back so the next entry reuses
                        // the slot. The type counter steps back only when this record began a
                        // polygon (PolyIndex 1), picked by the current PolyType; there is no
                        // counter step for code 11.
                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            if (OldCadZTeil[i].PolyIndex == 1)
                            {
                                if (PolyType == 4)
                                    Count.Polygone -= 1;
                                else if (PolyType == 9)
                                    Count.Interpolation -= 1;
                                else if (PolyType == 10)
                                    Count.Approximation -= 1;
                                else if (PolyType == 52) /*Strukturen.SHAPES.Ti_Schnitt_3D_Polygon*/
                                    Count.D3DPolygon -= 1;
                            }
                            AnzahlGruppenErreicht = false;
                        }
                        // Moves on to the next record; nothing follows the switch.
                        continue;
                    case 1:		// Gerade
                        // Any non-polygon record closes an open run first, so a polygon is emitted
                        // before the record that interrupts it.
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        // Zero-length lines (start equals end) get no slot and no counter.
                        if (OldCadZTeil[i].X1 == OldCadZTeil[i].X2 && OldCadZTeil[i].Y1 == OldCadZTeil[i].Y2)
                        {
                            int nErg = 1;
                            nErg += 1;
                        }
                        else
                        {
                            CADDatenAlloc++;
                            if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                                Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                            Count.Geraden += 1;//rotes H?kchen
                            CreateNewGeradeFromOld(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc], Count.Geraden,
                                CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);

                            // A line's origin is its converted start point P1.
                            CADDatenTempSym[CADDatenAlloc].Origin.X = CADDatenTempSym[CADDatenAlloc].Gerade.P1.X;
                            CADDatenTempSym[CADDatenAlloc].Origin.Y = CADDatenTempSym[CADDatenAlloc].Gerade.P1.Y;
                            CADDatenTempSym[CADDatenAlloc].Origin.Z = CADDatenTempSym[CADDatenAlloc].Gerade.P1.Z;
                            CADDatenTempSym[CADDatenAlloc].IstSymbol = true;

                        }
                        // Group limit reached: the slot is released and the line number is taken
                        // back, so later lines keep consecutive numbers.
                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            Count.Geraden -= 1;
                            AnzahlGruppenErreicht = false;
                        }
                        continue;
                    case 2:		// Kreis
                    case 7:		// Bogen
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        CADDatenAlloc++;
                        if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                            Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                        // The old record holds the start point in X1/Y1 and the centre in X2/Y2.
                        // The end point starts out equal to the start point, which stays correct
                        // for a full circle.
                        CADDatenTempSym[CADDatenAlloc].KreisBogen.Startpunkt = OldCadIntCoord2Punkt(OldCadZTeil[i].X1, OldCadZTeil[i].Y1);
                        CADDatenTempSym[CADDatenAlloc].KreisBogen.M = OldCadIntCoord2Punkt(OldCadZTeil[i].X2, OldCadZTeil[i].Y2);
                        CADDatenTempSym[CADDatenAlloc].KreisBogen.Endpunkt = OldCadIntCoord2Punkt(OldCadZTeil[i].X1, OldCadZTeil[i].Y1);
                        CADDatenTempSym[CADDatenAlloc].KreisBogen.Startwinkel = OldCadZTeil[i].Winkel1;
                        CADDatenTempSym[CADDatenAlloc].KreisBogen.Endwinkel = OldCadZTeil[i].Winkel2;
                        // The radius is derived as the distance from the centre to the start
                        // point, since the record stores no radius.
                        CADDatenTempSym[CADDatenAlloc].KreisBogen.Radius = CalcDistancePointsXYZ(
                            CADDatenTempSym[CADDatenAlloc].KreisBogen.M,
                            CADDatenTempSym[CADDatenAlloc].KreisBogen.Startpunkt);
                        if (OldCadZTeil[i].Code == 2)
                        {
                            Count.Kreise += 1;
                            CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Kreis; //Global.Ti_Kreis;
                            CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText(1229) + " " + Count.Kreise.ToString();
                            // A full circle keeps a sweep angle of 0.
                            CADDatenTempSym[CADDatenAlloc].KreisBogen.Zentriwinkel = 0.0;
                        }
                        else
                        {
                            Count.Boegen += 1;
                            CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Bogen;//Global.Ti_Bogen;
                            CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText(1233) + " " + Count.Boegen.ToString();
                            // The sweep runs from the start angle down to the end angle, kept
                            // within (0, 2π]. Example: start 1.0 and end 0.5 give 0.5; start 0.5
                            // and end 1.0 give 2π - 0.5 ≈ 5.78; equal angles give 2π.
                            if (CADDatenTempSym[CADDatenAlloc].KreisBogen.Startwinkel >
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.Endwinkel)
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.Zentriwinkel =
                                    CADDatenTempSym[CADDatenAlloc].KreisBogen.Startwinkel -
                                    CADDatenTempSym[CADDatenAlloc].KreisBogen.Endwinkel;
                            else
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.Zentriwinkel = (2 * Math.PI) -
                                    CADDatenTempSym[CADDatenAlloc].KreisBogen.Endwinkel +
                                    CADDatenTempSym[CADDatenAlloc].KreisBogen.Startwinkel;
                            // The arc end point is rebuilt from centre, radius and end angle.
                            // Example: centre (0,0), radius 10 and end angle π/2 give roughly
                            // (0,10).
                            CADDatenTempSym[CADDatenAlloc].KreisBogen.Endpunkt.X =
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.M.X +
                                (Math.Cos(CADDatenTempSym[CADDatenAlloc].KreisBogen.Endwinkel) *
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.Radius);
                            CADDatenTempSym[CADDatenAlloc].KreisBogen.Endpunkt.Y =
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.M.Y +
                                (Math.Sin(CADDatenTempSym[CADDatenAlloc].KreisBogen.Endwinkel) *
                                CADDatenTempSym[CADDatenAlloc].KreisBogen.Radius);
                        }
                        // Origin is the centre. It is set before the common data call and again
                        // after it, so the centre is what remains whatever that call writes.
                        CADDatenTempSym[CADDatenAlloc].Origin.X = CADDatenTempSym[CADDatenAlloc].KreisBogen.M.X;
                        CADDatenTempSym[CADDatenAlloc].Origin.Y = CADDatenTempSym[CADDatenAlloc].KreisBogen.M.Y;
                        CADDatenTempSym[CADDatenAlloc].Origin.Z = CADDatenTempSym[CADDatenAlloc].KreisBogen.M.Z;
                        CreateCommonDataFromOldCadZTeil(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc],
                            CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);

                        CADDatenTempSym[CADDatenAlloc].Origin.X = CADDatenTempSym[CADDatenAlloc].KreisBogen.M.X;
                        CADDatenTempSym[CADDatenAlloc].Origin.Y = CADDatenTempSym[CADDatenAlloc].KreisBogen.M.Y;
                        CADDatenTempSym[CADDatenAlloc].Origin.Z = CADDatenTempSym[CADDatenAlloc].KreisBogen.M.Z;
                        CADDatenTempSym[CADDatenAlloc].IstSymbol = true;

                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            // The counter to take back is chosen by record code, because circles
                            // and arcs share this case.
                            if (OldCadZTeil[i].Code == 2)
                                Count.Kreise -= 1;
                            else if (OldCadZTeil[i].Code == 7)
                                Count.Boegen -= 1;
                            AnzahlGruppenErreicht = false;
                        }
                        continue;
                    case 3:		// Rechteck
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        CADDatenAlloc++;
                        if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                            Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                        Count.Rechtecke += 1;
                        CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Rechteck;//Global.Ti_Rechteck;
                        CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText(1241) + " " + Count.Rechtecke.ToString();
                        // The four corners come from the old record, and the first corner becomes
                        // the origin.
                        CalcRectanglePoints(ref CADDatenTempSym[CADDatenAlloc].Rechteck, OldCadZTeil[i]);
                        CADDatenTempSym[CADDatenAlloc].Origin = CADDatenTempSym[CADDatenAlloc].Rechteck.P1;
                        CreateCommonDataFromOldCadZTeil(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc],
                            CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                        CADDatenTempSym[CADDatenAlloc].IstSymbol = true;
                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            Count.Rechtecke -= 1;
                            AnzahlGruppenErreicht = false;
                        }
                        continue;
                    case 8:		// Punkt
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        CADDatenAlloc++;
                        if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                            Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                        Count.Punkte += 1;
                        CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Punkt;//Global.Ti_Punkt;
                        CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText(1245) + " " + Count.Punkte.ToString();
                        // A point stores only its converted X1/Y1 position.
                        CADDatenTempSym[CADDatenAlloc].Punkt = OldCadIntCoord2Punkt(OldCadZTeil[i].X1, OldCadZTeil[i].Y1);
                        CreateCommonDataFromOldCadZTeil(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc],
                            CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                        CADDatenTempSym[CADDatenAlloc].IstSymbol = true;
                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            Count.Punkte -= 1;
                            AnzahlGruppenErreicht = false;
                        }
                        continue;
                    case 12:		// Langloch
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        CADDatenAlloc++;
                        if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                            Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                        Count.Langloecher += 1;
                        CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Langloch;//Global.Ti_Langloch;
                        CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText(1249) + " " + Count.Langloecher.ToString();
                        // The slot's outline is first built as a rectangle, and the slot geometry
                        // is then computed from that rectangle.
                        CalcRectanglePointsFromLangloch(ref CADDatenTempSym[CADDatenAlloc].Rechteck, OldCadZTeil[i]);
                        CADDatenTempSym[CADDatenAlloc].Langloch = TrigonometrieGeometrie.LanglochBerechnen(CADDatenTempSym[CADDatenAlloc].Rechteck);
                        CADDatenTempSym[CADDatenAlloc].Origin = CADDatenTempSym[CADDatenAlloc].Rechteck.P1;
                        CreateCommonDataFromOldCadZTeil(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc],
                            CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                        CADDatenTempSym[CADDatenAlloc].IstSymbol = true;
                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            Count.Langloecher -= 1;
                            AnzahlGruppenErreicht = false;
                        }
                        continue;
                    case 49:		//= Abstechrechteck (?auch f?r Old Ver 1.3?)
                        // Only handled when AnwendungVers is 3. Otherwise the record is skipped
                        // without closing an open polygon run, so a run may continue past it.
                        if (DAT.A.AnwendungVers == 3)
                        {//Nur wenn Stanzen
                            if (PolyType != 0)
                            {
                                CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                    CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                                PolyType = 0;
                                PolyIndex = 0;
                                PolyStart = -1;
                                PolyEnd = -1;
                            }
                            CADDatenAlloc++;
                            if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                                Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                            Count.EinsAbstechen += 1;
                            CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Schnitt_1_Abstechen;
                            CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText("WH386") + " " + Count.EinsAbstechen.ToString();
                            CalcRectanglePoints(ref CADDatenTempSym[CADDatenAlloc].Rechteck, OldCadZTeil[i]);
                            CADDatenTempSym[CADDatenAlloc].Origin = CADDatenTempSym[CADDatenAlloc].Rechteck.P1;
                            CreateCommonDataFromOldCadZTeil(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc],
                                CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                            if (AnzahlGruppenErreicht)
                            {
                                CADDatenAlloc--;
                                Count.EinsAbstechen -= 1;
                                AnzahlGruppenErreicht = false;
                            }
                        }
                        continue;
                    case 27:		// Symbol
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        // The symbol is built in a local value and never written to
                        // CADDatenTempSym, so it takes no slot. Only its bounds are passed on.
                        Strukturen.CAD_DATEN temp = new Strukturen.CAD_DATEN();
                        CreateNewSymbolFromOld(FileName, OldCadZTeil[i], ref temp, Count.Symbole,
                            CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                        // Each symbol record overwrites the bounds, so with several symbol records
                        // the last one wins.
                        sk_sy_gr.Left = temp.Symbol.X1;
                        sk_sy_gr.Top = temp.Symbol.Y1;
                        sk_sy_gr.Right = temp.Symbol.X2;
                        sk_sy_gr.Bottom = temp.Symbol.Y2;
                        sk_sy_gr.SLeft = sk_sy_gr.Left;
                        sk_sy_gr.STop = sk_sy_gr.Top;
                        sk_sy_gr.SRight = sk_sy_gr.Right;
                        sk_sy_gr.SBottom = sk_sy_gr.Bottom;

                        sk_sy_gr.ScaleX = 1.0;
                        sk_sy_gr.ScaleY = 1.0;
                        // Width and height are the largest distance from the origin on each axis,
                        // not the span. Example: Left -20 and Right 50 give Width 50.
                        sk_sy_gr.Width = Math.Max(Math.Abs(sk_sy_gr.Left), Math.Abs(sk_sy_gr.Right));
                        sk_sy_gr.Height = Math.Max(Math.Abs(sk_sy_gr.Top), Math.Abs(sk_sy_gr.Bottom));
                        continue;
                    case 13:		// Ellipse
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        CADDatenAlloc++;
                        if (CADDatenAlloc > (CADDatenTempSym.Length - 5))
                            Array.Resize(ref CADDatenTempSym, CADDatenTempSym.Length + 200);
                        // The ellipse centre is taken from X2/Y2 and its second defining point
                        // from X1/Y1, the same layout as circles.
                        CADDatenTempSym[CADDatenAlloc].Ellipse.M = OldCadIntCoord2Punkt(OldCadZTeil[i].X2, OldCadZTeil[i].Y2);
                        CADDatenTempSym[CADDatenAlloc].Ellipse.P = OldCadIntCoord2Punkt(OldCadZTeil[i].X1, OldCadZTeil[i].Y1);

                        Count.Ellipse += 1;
                        CADDatenTempSym[CADDatenAlloc].Typ = Strukturen.SHAPES.Ti_Ellipse;//Global.Ti_Ellipse;
                        CADDatenTempSym[CADDatenAlloc].TreeName = TexteNccad.GetText(1313) + " " + Count.Ellipse.ToString();
                        CADDatenTempSym[CADDatenAlloc].Origin.X = CADDatenTempSym[CADDatenAlloc].Ellipse.M.X;
                        CADDatenTempSym[CADDatenAlloc].Origin.Y = CADDatenTempSym[CADDatenAlloc].Ellipse.M.Y;
                        CADDatenTempSym[CADDatenAlloc].Origin.Z = CADDatenTempSym[CADDatenAlloc].Ellipse.M.Z;
                        CreateCommonDataFromOldCadZTeil(OldCadZTeil[i], ref CADDatenTempSym[CADDatenAlloc],
                            CalcNewGroupNr, CalcNewGroupNames, FileNr, ref AnzahlGruppenErreicht);
                        // The origin is written again after the common data call so it ends up at
                        // the centre.
                        CADDatenTempSym[CADDatenAlloc].Origin.X = CADDatenTempSym[CADDatenAlloc].Ellipse.M.X;
                        CADDatenTempSym[CADDatenAlloc].Origin.Y = CADDatenTempSym[CADDatenAlloc].Ellipse.M.Y;
                        CADDatenTempSym[CADDatenAlloc].Origin.Z = CADDatenTempSym[CADDatenAlloc].Ellipse.M.Z;
                        CADDatenTempSym[CADDatenAlloc].IstSymbol = true;
                        if (AnzahlGruppenErreicht)
                        {
                            CADDatenAlloc--;
                            Count.Ellipse -= 1;
                            AnzahlGruppenErreicht = false;
                        }
                        continue;
                    case 80:		// Abkantungslinie
                    case 81:		// Gr?nstich
                    case 82:		// Gelbstich
                    case 83:		// Rotstich
                    case 84:		// Prieger
                    case 85:		// Volumenk?rper
                    case 86:		// Texte
                    case 87:		// Messwerkzeug
                    case 88:		// Aussparung
                    case 89:		// Pressbereichbearbeitung
                    case 90:		// 3D_Punkt
                    case 91:		// 3D_Linie
                    case 93:		// 3D_Polylinie
                    // These codes and any unknown code produce no entry; they only close an open
                    // polygon run.
                    default:	// irgendwas ?brriges...
                        if (PolyType != 0)
                        {
                            CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                                CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                            PolyType = 0;
                            PolyIndex = 0;
                            PolyStart = -1;
                            PolyEnd = -1;
                        }
                        // Leaving the switch here has the same effect as continue, since nothing
                        // follows the switch in the loop.
                        break;
                }
            }
            // A run still open after the last record is emitted here.
            if (PolyType != 0)
            {
                CreateNewPolygonFromOld(PolyStart, PolyEnd, PolyType, ref Count, OldCadZTeil, ref CADDatenTempSym,
                    CalcNewGroupNr, CalcNewGroupNames, ref CADDatenAlloc, FileNr, true, ref AnzahlGruppenErreicht);
                PolyType = 0;
                PolyIndex = 0;
                PolyStart = -1;
                PolyEnd = -1;
            }
           
            // Each generated group takes the colour of its entries, replacing the layer colour set
            // above. Later entries overwrite earlier ones, so the last entry in a group decides
            // its colour. Slot 0 is not visited.
            for (int i = 1; i <= CADDatenAlloc; i++)
            {
                if (GeneratedNewGroup[CADDatenTempSym[i].Technologie.Group])
                    DAT.A.CAD_Groups[FileNr][CADDatenTempSym[i].Technologie.Group, DAT.A.File_Data[FileNr].ActivePlane].Color = GetWinRGBColor(CADDatenTempSym[i].Color);
            }

            // Trims the array to the used slots plus slot 0. Example: with 37 entries the final
            // Length is 38.
            Array.Resize(ref CADDatenTempSym, CADDatenAlloc + 1);

        }

        /// <summary>
        /// Fills CadData as a symbol entry named after the file name without extension. The four
        /// bounds are taken from the record through TenMicro2Double.
        /// CreateCommonDataFromOldCadZTeil then adds the shared fields and the group mapping, and
        /// that call may set AnzahlGruppenErreicht. Count is accepted but not used in the shown
        /// body.
        /// </summary>
        static void CreateNewSymbolFromOld(string FileName, OldNccadObjektTyp ZTeil,
            ref Strukturen.CAD_DATEN CadData, int Count, int[] GNumbers, string[] GNames, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            CadData.Typ = Strukturen.SHAPES.Ti_Symbol;//Global.Ti_Symbol;
            CadData.TreeName = Path.GetFileNameWithoutExtension(FileName);

            CadData.Symbol.X1 = TenMicro2Double(ZTeil.X1);
            CadData.Symbol.X2 = TenMicro2Double(ZTeil.X2);
            CadData.Symbol.Y1 = TenMicro2Double(ZTeil.Y1);
            CadData.Symbol.Y2 = TenMicro2Double(ZTeil.Y2);

            CreateCommonDataFromOldCadZTeil(ZTeil, ref CadData,
                GNumbers, GNames, FileNr, ref AnzahlGruppenErreicht);
        }//private static void CreateNewSymbolFromOld(


    }//public class FileImportExport
}//namespace MISC
