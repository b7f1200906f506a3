/*
 * Imports an HP-GL plot file into the CAD data of one open file in several passes over shared
 * static state. HpglImport reads the file character by character and cuts it into two-letter
 * commands with NormBefehl. It replays the pen state (position, up/down, absolute/relative, origin
 * offset, pen number) and fills the HPGLMove buffer with line, arc, circle and point moves. A
 * second pass joins connected line moves of one pen into polyline runs. A third pass turns each
 * move into a CAD_DATEN entry through the Create* methods, which file it under a per-pen group
 * from AddHPGLCadGroup and colour it in CreateCommonData. Finally the entities and groups are
 * appended to DAT.A for that file and its active plane, order numbers are assigned and the undo
 * buffer is grown to match.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using KOSY_MOVE;
using KOSY_UTILS;
using STRUDAT.Strukturen;
using MISC;
using MAGL;
using Sprache_nccad;

#pragma warning disable CS8981
#pragma warning disable CS8625
#pragma warning disable 8622
namespace nccad
{
    internal class HPGLImportExport
    {

        //Für HPGL laden
        private const int HPGLMoveAddCount = 256;
        /// <summary>
        /// Growth step for HPGLCadData, and also its initial size: the array starts with this many
        /// slots and grows by this amount whenever the next index reaches HPGLCadDataCount.
        /// </summary>
        private const int HPGLCadDataAddCount = 256;
        /// <summary>
        /// Growth step for HPGLCadGroups, and its initial size; pens map one-to-one to groups, so
        /// the step is small.
        /// </summary>
        private const int HPGLCadGroupsAddCount = 16;
        /// <summary>
        /// Index of the last filled HPGLMove slot; -1 means no move yet. The tokenizer
        /// pre-increments it before each write, and CreatePolyLine uses it as the upper bound of
        /// its scan.
        /// </summary>
        private static int MoveIndex;
        private static int MoveID;
        /// <summary>
        /// Capacity bookkeeping for HPGLMove; every write site compares MoveIndex against it and
        /// grows the array by HPGLMoveAddCount before writing.
        /// </summary>
        private static int HPGLMoveCount;
        private static PUNKT DxfPunktMinDefault;
        private static PUNKT DxfPunktMaxDefault;
        /// <summary>
        /// Last used slot of HPGLCadData. HpglImport sets it to 0 and each Create* method
        /// pre-increments it, so entities occupy slots 1..HPGLCadDataIndex and slot 0 is never
        /// copied out.
        /// </summary>
        private static int HPGLCadDataIndex;
        /// <summary>
        /// Last used slot of HPGLCadGroups. It starts at 0 on each import, so the first new group
        /// gets number 1; the slot number doubles as the group number written into
        /// Technologie.Group and GroupOrderNr.
        /// </summary>
        private static int HPGLCadGroupsIndex;
        /// <summary>
        /// Capacity bookkeeping for HPGLCadData. As a static it starts at 0 while the array already
        /// has 256 slots, so the first entity (index 1) raises it to 256 and Array.Resize leaves
        /// the size unchanged; after that the array grows in steps of 256.
        /// </summary>
        private static int HPGLCadDataCount;
        /// <summary>
        /// Capacity bookkeeping for HPGLCadGroups. Like HPGLCadDataCount it starts at 0, so the
        /// first added group raises it to 16 without changing the real array size.
        /// </summary>
        private static int HPGLCadGroupsCount;
        /// <summary>
        /// Packed entity colours with red in the low byte, green in the next and blue in the third.
        /// After CreateHPGLLayerColors it holds 61 entries, and CreateCommonData indexes it by
        /// group number.
        /// </summary>
        private static int[] HPGLEntitiColors;
        /// <summary>
        /// The same palette as HPGLEntitiColors, converted to float COLOR values and kept
        /// index-aligned with it, used as the display colour of each new group.
        /// </summary>
        private static COLOR[] HPGLGroupColors;
        /// <summary>
        /// Progress window, created fresh by each HpglImport call and closed at its end;
        /// ShowHPGLPercent writes to its progress bar.
        /// </summary>
        private static frmProgress HPGLProgress;
        private static int Prozent;
        /// <summary>
        /// Highest percentage written to the bar so far; ShowHPGLPercent moves the bar only when a
        /// new value is larger, so the bar never goes backwards.
        /// </summary>
        private static int OldProzent;
        /// <summary>
        /// Buffer of recorded moves, filled by the tokenizer in HpglImport, re-tagged by the
        /// polyline pass and read by the Create* methods; its valid range is 0..MoveIndex.
        /// </summary>
        private static HPGLMoveType[] HPGLMove = new HPGLMoveType[HPGLMoveAddCount];
        /// <summary>
        /// Per-type counters that give entities running numbers in their tree names; they are
        /// zeroed before the conversion pass and decremented again when an entity is rolled back.
        /// </summary>
        private static HPGLPartCounter HPGLCount;
        /// <summary>
        /// Converted entities waiting to be appended to DAT.A.CAD_Daten; only slots
        /// 1..HPGLCadDataIndex are meaningful.
        /// </summary>
        private static CAD_DATEN[] HPGLCadData = new CAD_DATEN[HPGLCadDataAddCount];
        /// <summary>
        /// Groups created for this import, one per pen name; only slots 1..HPGLCadGroupsIndex are
        /// copied into DAT.A.CAD_Groups.
        /// </summary>
        private static CAD_GROUPS[] HPGLCadGroups = new CAD_GROUPS[HPGLCadGroupsAddCount];

        /// <summary>
        /// One recorded drawing move, written by the tokenizer and read back by the conversion
        /// pass; which fields are filled depends on ID.
        /// </summary>
        private struct HPGLMoveType
        {
            /// <summary>
            /// Kind of move: 1 line, 2 arc, 3 full circle, 4 point, 5 member of a polyline run, and
            /// 0 for a zero-length segment that CreatePolyLine has dropped. 4 is written first on
            /// line moves and then overwritten with 1.
            /// </summary>
            public int ID;
            /// <summary>
            /// XS, YS and XE, YE are start and end points in drawing units; point moves (ID 4) fill
            /// only XS and YS, and circle moves fill neither.
            /// </summary>
            public double XS;
            public double YS;
            public double XE;
            public double YE;
            /// <summary>
            /// Centre of an arc or circle; CreateCircle builds its whole entity from CX, CY and
            /// Radius alone.
            /// </summary>
            public double CX;
            public double CY;
            /// <summary>
            /// Distance from the centre to the pen position where the arc began, or the CI
            /// parameter for circles.
            /// </summary>
            public double Radius;
            /// <summary>
            /// Start and end angles in radians. Arcs are stored so that CreateArc measures their
            /// sweep from SWinkel back to EWinkel.
            /// </summary>
            public double SWinkel;
            public double EWinkel;
            /// <summary>
            /// 1-based position inside a polyline run, set only by the joining pass; 1 marks the
            /// first move of a run and is what triggers CreatePolyLine.
            /// </summary>
            public int PIndex;
            /// <summary>
            /// Line type copied from the importer's LineType, which the shown code only ever sets
            /// to 1; it is passed on to CAD_Linienart.
            /// </summary>
            public int LineType;
            /// <summary>
            /// Pen number from the last SP command, at least 1. It chooses the group through
            /// AddHPGLCadGroup, and the joining pass only chains moves that share it.
            /// </summary>
            public short StiftNummer;
        }

        /// <summary>
        /// Running counts per entity kind, used only to number tree names such as an arc label
        /// followed by " 3".
        /// </summary>
        private struct HPGLPartCounter
        {
            public int Gerade;
            public int Kreis;
            public int Polygon;
            public int Bogen;
            public int Punkt;
        }



        /// <summary>
        /// Updates the progress bar with ActValue as a share of MaxValue. Any exception, including
        /// the division by zero when MaxValue is 0 or a missing progress form, is swallowed, so
        /// progress display never interrupts an import.
        /// </summary>
        private static void ShowHPGLPercent(long MaxValue, long ActValue)
        {
            int Percent = 0;
            try
            {
                // The division is integer division, so the added 0.5 only matters after truncation
                // and does not round. Example: MaxValue 1000, ActValue 337 gives 33700 / 1000 =
                // 33, plus 0.5 gives 33.5, cast to 33.
                Percent = (int)(ActValue * 100L / MaxValue + 0.5);
                // Clamps the result into the 0..100 range the bar accepts; callers pass Position =
                // MoveIndex + 1 after some loops, which would otherwise exceed 100.
                Percent = Math.Min(100, Math.Max(0, Percent));
                if (Percent > OldProzent)
                {
                    HPGLProgress.progBarProgress.Value = Percent;
                    OldProzent = Percent;
                    // Lets the window repaint while the import loop runs on the UI thread. Because
                    // it only runs when the percentage grows, it is called at most about a hundred
                    // times per phase rather than once per character.
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the first one or two comma-separated numbers off the front of Text and leaves the
        /// rest in Text for the next call. OK reports 0 for nothing or a parse failure, 1 for a
        /// single value (Y becomes 0), and 2 for a pair. Unlike GetKoordPair it applies no unit
        /// scaling, so it is used for angles in AA and AR, where callers use only X.
        /// </summary>
        private static void GetWinkelPair(ref string Text, ref double X, ref double Y, ref short OK)
        {
            try
            {
                // OK starts at 0, so empty or blank input returns 0 and leaves X and Y unchanged.
                OK = 0;
                Text = Text.Trim();
                if (Text.Length <= 0)
                {
                }
                else
                {
                    int KommaPos = Text.IndexOf(",");
                    int Komma2Pos;
                    string tempX, tempY;
                    if (KommaPos > -1)
                    {
                        // A comma means at least two fields. Example: "90,5,7" yields X 90, Y 5,
                        // and Text "7".
                        OK = 2;
                        Komma2Pos = Text.IndexOf(",", KommaPos + 1);
                        tempX = Text.Substring(0, KommaPos);
                        if (Komma2Pos > -1)
                        {
                            tempY = Text.Substring(KommaPos + 1, Komma2Pos - (KommaPos + 1));
                            // Keeps everything after the second comma so a caller can call again
                            // to read the next pair.
                            Text = Text.Substring(Komma2Pos + 1);
                        }
                        else
                        {
                            tempY = Text.Substring(KommaPos + 1);
                            Text = "";
                        }
                    }
                    else
                    {
                        // Without a comma the whole text is X and Y is taken as 0. Text is emptied
                        // so caller loops that run until Text is empty end.
                        OK = 1;
                        tempX = Text;
                        tempY = "0";
                        Text = "";
                    }
                    if (OK > 0)
                    {
                        // Invariant culture makes "." the decimal separator regardless of the
                        // user's locale, which matches how HP-GL writes numbers.
                        X = Convert.ToDouble(tempX, CultureInfo.InvariantCulture);
                        Y = Convert.ToDouble(tempY, CultureInfo.InvariantCulture);
                    }
                }
            }
            catch
            {
                // A value that cannot be parsed, such as the empty field in ",5", ends up here.
                // Emptying Text stops the caller's while loops instead of retrying the same input
                // forever.
                OK = 0;
                Text = "";
            }
        }

        /// <summary>
        /// Same splitting and OK codes as GetWinkelPair, but for coordinates and lengths. When
        /// DAT.A.HpglInchFlag is non-zero both values are multiplied by 0.025 before they are
        /// returned; otherwise they are returned as read.
        /// </summary>
        private static void GetKoordPair(ref string Text, ref double X, ref double Y, ref short OK)
        {
            try
            {
                OK = 0;
                Text = Text.Trim();
                if (Text.Length <= 0)
                {
                }
                else
                {
                    int KommaPos = Text.IndexOf(",");
                    int Komma2Pos;
                    string tempX, tempY;
                    if (KommaPos > -1)
                    {
                        OK = 2;
                        Komma2Pos = Text.IndexOf(",", KommaPos + 1);
                        tempX = Text.Substring(0, KommaPos);
                        if (Komma2Pos > -1)
                        {
                            tempY = Text.Substring(KommaPos + 1, Komma2Pos - (KommaPos + 1));
                            Text = Text.Substring(Komma2Pos + 1);
                        }
                        else
                        {
                            tempY = Text.Substring(KommaPos + 1);
                            Text = "";
                        }
                    }
                    else
                    {
                        OK = 1;
                        tempX = Text;
                        tempY = "0";
                        Text = "";
                    }
                    if (OK > 0)
                    {
                        // Example with the flag set: "400,800" gives X 10 and Y 20. Without the
                        // flag it gives 400 and 800.
                        if (DAT.A.HpglInchFlag != 0)
                        {
                            X = Convert.ToDouble(tempX, CultureInfo.InvariantCulture) * 0.025;
                            Y = Convert.ToDouble(tempY, CultureInfo.InvariantCulture) * 0.025;
                        }
                        else
                        {
                            X = Convert.ToDouble(tempX, CultureInfo.InvariantCulture);
                            Y = Convert.ToDouble(tempY, CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            catch
            {
                OK = 0;
                Text = "";
            }
        }

        /// <summary>
        /// Normalises one raw command token into the two-letter mnemonic followed by
        /// comma-separated parameters without spaces, which is the form the parsers expect.
        /// Example: "PD 10 20" becomes "PD10,20" and "PA100-200" becomes "PA100,-200".
        /// </summary>
        private static string NormBefehl(string Text)
        {
            string normText = Text.Trim();
            string Wert = "";
            // Tokens of two characters or fewer, such as "IN" or "PU", are only trimmed and carry
            // no parameters.
            if (normText.Length > 2)
            {
                string Zeichen = "";
                Text = normText.Substring(0, 2);
                normText = normText.Substring(2);
                normText = normText.Trim();
                if (normText.Length > 0)
                {
                    // A comma anywhere wins as the separator. Spaces are then dropped, so "10, 20"
                    // becomes "10,20". Only if there is no comma does a space act as the
                    // separator.
                    if (normText.IndexOf(",") > -1)
                    {
                        Zeichen = ",";
                    }
                    else if (normText.IndexOf(" ") > -1)
                    {
                        Zeichen = " ";
                    }
                    for (int I = 0; I <= normText.Length - 1; ++I)
                    {
                        Wert = normText.Substring(I, 1);
                        if (Zeichen.Length > 0)
                        {
                            if (Wert == Zeichen)
                            {
                                // A separator in the last position is not turned into a comma, so
                                // no empty trailing field is produced.
                                if (I < normText.Length - 1)
                                {
                                    Text += ",";
                                }
                            }
                            else if (Wert != " ")
                            {
                                Text += Wert;
                            }
                        }
                        else if (Wert == "+" || Wert == "-")
                        {
                            // With no separator, a sign starts a new number, so a comma is
                            // inserted before every "+" or "-" except at the very first character.
                            // Example: "-5+3" becomes "-5,+3".
                            if (I > 0)
                            {
                                Text += ",";
                            }
                            Text += Wert;
                        }
                        else if (Wert != " ")
                        {
                            Text += Wert;
                        }
                    }
                }
            }
            else
            {
                Text = normText;
            }
            if (Text.Length > 0)
            {
                // Drops a single trailing comma so GetKoordPair does not receive an empty last
                // field; a token that is just "," becomes empty.
                if (Text.EndsWith(","))
                {
                    if (Text.Length == 1)
                    {
                        Text = "";
                    }
                    else
                    {
                        Text = Text.Substring(0, Text.Length - 1);
                    }
                }
            }
            return Text;
        }

        /// <summary>
        /// Unpacks a colour integer with red in bits 0-7, green in 8-15 and blue in 16-23 into 0..1
        /// floats with full opacity. Example: 64 + (128 &lt;&lt; 8) = 32832 gives R about 0.25, G
        /// about 0.50, B 0.
        /// </summary>
        private static COLOR GetHPGLGroupColor(int EntitiColor)
        {
            COLOR col;
            float r = ((EntitiColor & 255) / 255.0f);
            float g = ((EntitiColor >> 8 & 255) / 255.0f);
            float b = ((EntitiColor >> 16 & 255) / 255.0f);
            col.R = r;
            col.G = g;
            col.B = b;
            col.A = 1.0f;
            return col;
        }

        /// <summary>
        /// Builds the shared palette: index 0 is black, followed by every combination of the
        /// channel levels 0, 64, 128 and 192 except the four greys where all three levels are
        /// equal. That gives 4 x 4 x 4 - 4 = 60 colours, so both arrays end with 61 entries.
        /// </summary>
        private static void CreateHPGLLayerColors()
        {
            int iR;
            int iG;
            int iB;
            int I = 0;
            // Index 0 is black, which is what groups and entities with number 0 would get.
            HPGLEntitiColors[0] = 0;
            HPGLGroupColors[0] = GetHPGLGroupColor(HPGLEntitiColors[0]);
            // The loops stop at 192 because the next step, 256, is above 255; 255 itself is never
            // produced.
            for (iR = 0; iR <= 255; iR += 64)
            {
                var R = iR;
                for (iG = 0; iG <= 255; iG += 64)
                {
                    var G = iG << 8;
                    for (iB = 0; iB <= 255; iB += 64)
                    {
                        var B = iB << 16;
                        // Skips the greys (0,0,0), (64,64,64), (128,128,128) and (192,192,192) so
                        // neighbouring palette entries always differ in hue.
                        if (!(iR == iG && iR == iB && iG == iB))
                        {
                            I += 1;
                            // The arrays start with 128 slots, more than the 60 colours, so this
                            // guard only protects against a larger colour count.
                            if (I < HPGLEntitiColors.Length)
                            {
                                HPGLEntitiColors[I] = R + G + B;
                                HPGLGroupColors[I] = GetHPGLGroupColor(HPGLEntitiColors[I]);
                            }
                        }
                    }
                }
            }
            I += 1;
            Array.Resize(ref HPGLEntitiColors, I);
            Array.Resize(ref HPGLGroupColors, I);
        }

        /// <summary>
        /// Fills the fields every imported entity shares: visible, unlocked, line type and width 1,
        /// a palette colour chosen from the group number, the default technology with the group
        /// filled in, and the active plane of file FileNr. If GroupNr exceeds
        /// DAT.A.MaxAnzahlGruppenProEbene, AnzahlGruppenErreicht is set to true, and the calling
        /// Create* method then rolls the entity back.
        /// </summary>
        private static void CreateCommonData(ref CAD_DATEN CadData, int FileNr, int LineType, int GroupNr, ref bool AnzahlGruppenErreicht)
        {
            CadData.Visible = true;
            CadData.Gesperrt = false;
            CadData.Objekte = 0;
            CadData.CAD_Linienart = LineType;
            CadData.CAD_Linienbreite = 1;
            // Overwritten a few lines below by the palette colour, which always applies.
            CadData.Color = 0xFF00;
            int I;
            // Group numbers beyond the palette wrap round and skip black at index 0. Example with
            // 61 colours: group 61 gives (61 % 61) + 1 = 1, and group 65 gives 5.
            if (GroupNr < HPGLEntitiColors.Length)
            {
                I = GroupNr;
            }
            else
            {
                I = (GroupNr % HPGLEntitiColors.Length) + 1;
            }
            CadData.Color = HPGLEntitiColors[I];
            CadData.Technologie = DAT.A.DefaultTechno;
            // The group and its name are only attached while the group number is within the
            // per-plane maximum; otherwise the flag tells the caller to discard the entity.
            if (GroupNr <= DAT.A.MaxAnzahlGruppenProEbene)
            {
                CadData.Technologie.Group = GroupNr;
                CadData.Technologie.GroupName = HPGLCadGroups[GroupNr].Name;
            }
            else
            {
                AnzahlGruppenErreicht = true;
            }
            // Entities land on the plane that is active in file FileNr when the import runs;
            // groups use the same plane in AddHPGLCadGroup.
            CadData.EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
        }

        /// <summary>
        /// Returns the group number for a name, creating the group if it does not exist yet. Lookup
        /// is a linear search by exact name, so each distinct pen name gets exactly one group per
        /// import.
        /// </summary>
        private static int AddHPGLCadGroup(string HPGLWert, int FileNr)
        {
            int I;
            // The search starts at slot 0 even though new groups start at 1; slot 0 takes part
            // only in the name comparison.
            for (I = 0; I <= HPGLCadGroupsIndex; ++I)
            {
                if (HPGLCadGroups[I].Name == HPGLWert)
                {
                    return I;
                }
            }
            // A new group takes the next slot. The capacity check grows the array in steps of
            // HPGLCadGroupsAddCount before the slot is written.
            HPGLCadGroupsIndex += 1;
            if (HPGLCadGroupsIndex >= HPGLCadGroupsCount)
            {
                HPGLCadGroupsCount += HPGLCadGroupsAddCount;
                Array.Resize(ref HPGLCadGroups, HPGLCadGroupsCount);
            }
            HPGLCadGroups[HPGLCadGroupsIndex].Name = HPGLWert;
            HPGLCadGroups[HPGLCadGroupsIndex].Nr = HPGLCadGroupsIndex;
            HPGLCadGroups[HPGLCadGroupsIndex].Visible = true;
            HPGLCadGroups[HPGLCadGroupsIndex].Aktiv = true;
            HPGLCadGroups[HPGLCadGroupsIndex].Gesperrt = false;
            // Same wrap-round rule as in CreateCommonData, so a group and the entities created for
            // it get palette entries from the same scheme.
            if (HPGLCadGroupsIndex < HPGLGroupColors.Length)
            {
                I = HPGLCadGroupsIndex;
            }
            else
            {
                I = (HPGLCadGroupsIndex % HPGLGroupColors.Length) + 1;
            }
            HPGLCadGroups[HPGLCadGroupsIndex].Color = HPGLGroupColors[I];
            HPGLCadGroups[HPGLCadGroupsIndex].Typ = 2;
            HPGLCadGroups[HPGLCadGroupsIndex].Dokumentation = false;
            // The group's sort position is its creation order, which follows the order in which
            // pens first draw something in the file.
            HPGLCadGroups[HPGLCadGroupsIndex].GroupOrderNr = HPGLCadGroupsIndex;
            HPGLCadGroups[HPGLCadGroupsIndex].EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
            // New groups use the machining unit currently selected in DAT.A.IndexBAE.
            HPGLCadGroups[HPGLCadGroupsIndex].Technologie.Bearbeitungseinheit = DAT.A.IndexBAE;
            return HPGLCadGroupsIndex;
        }

        /// <summary>
        /// Builds the group name from the pen number, so pen 3 becomes the group "Pen 3" and all
        /// geometry drawn with that pen shares it.
        /// </summary>
        private static int AddHPGLCadGroup(short StiftNr, int FileNr)
        {

            string HPGLWert = "Pen " + StiftNr;
            return AddHPGLCadGroup(HPGLWert, FileNr);
        }

        /// <summary>
        /// Appends an arc entity (Typ 5) built from one ID 2 move, using the stored centre, end
        /// points, radius and angles.
        /// </summary>
        private static void CreateArc(HPGLMoveType HPGLMove, int FileNr)
        {
            int HPGLCadGroupsNr;
            bool AnzahlGruppenErreicht = false;
            // The group is looked up or created before the entity, and it stays even if the entity
            // is rolled back below.
            HPGLCadGroupsNr = AddHPGLCadGroup(HPGLMove.StiftNummer, FileNr);
            //Bogen ablegen
            HPGLCadDataIndex += 1;
            // Grows the buffer when the new index reaches the recorded capacity; see
            // HPGLCadDataCount for why the first call does not actually enlarge it.
            if (HPGLCadDataIndex >= HPGLCadDataCount)
            {
                HPGLCadDataCount += HPGLCadDataAddCount;
                Array.Resize(ref HPGLCadData, HPGLCadDataCount);
            }
            HPGLCadData[HPGLCadDataIndex].Typ = 5;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.M.X = HPGLMove.CX;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.M.Y = HPGLMove.CY;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Startpunkt.X = HPGLMove.XS;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Startpunkt.Y = HPGLMove.YS;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Endpunkt.X = HPGLMove.XE;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Endpunkt.Y = HPGLMove.YE;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Radius = HPGLMove.Radius;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Startwinkel = HPGLMove.SWinkel;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Endwinkel = HPGLMove.EWinkel;
            // The sweep is measured from the start angle back to the end angle. Example: SWinkel
            // 1.0 and EWinkel 0.5 give 0.5 rad; SWinkel 0.5 and EWinkel 1.0 give 2π - 0.5, about
            // 5.78 rad.
            if (HPGLMove.SWinkel > HPGLMove.EWinkel)
            {
                HPGLCadData[HPGLCadDataIndex].KreisBogen.Zentriwinkel = HPGLMove.SWinkel - HPGLMove.EWinkel;
            }
            else
            {
                HPGLCadData[HPGLCadDataIndex].KreisBogen.Zentriwinkel = 2.0 * Math.PI + HPGLMove.SWinkel - HPGLMove.EWinkel;
            }
            HPGLCount.Bogen += 1;
            // The tree name is a localized label plus the running arc count, for example "<label>
            // 4".
            HPGLCadData[HPGLCadDataIndex].TreeName = TexteNccad.GetText(1233) + " " + HPGLCount.Bogen;
            // The centre is used as the entity origin.
            HPGLCadData[HPGLCadDataIndex].Origin.X = HPGLCadData[HPGLCadDataIndex].KreisBogen.M.X;
            HPGLCadData[HPGLCadDataIndex].Origin.Y = HPGLCadData[HPGLCadDataIndex].KreisBogen.M.Y;
            HPGLCadData[HPGLCadDataIndex].Origin.Z = HPGLCadData[HPGLCadDataIndex].KreisBogen.M.Z;
            CreateCommonData(ref HPGLCadData[HPGLCadDataIndex], FileNr, HPGLMove.LineType, HPGLCadGroupsNr, ref AnzahlGruppenErreicht);
            // When the group limit was exceeded, the slot and the counter are both decremented, so
            // the next entity overwrites this slot and numbering continues without a gap.
            if (AnzahlGruppenErreicht)
            {
                HPGLCadDataIndex -= 1;
                HPGLCount.Bogen -= 1;
            }
        }

        /// <summary>
        /// Appends a full circle entity (Typ 4) from the centre and radius of an ID 3 move; start
        /// and end point coincide, and all angles are 0.
        /// </summary>
        private static void CreateCircle(HPGLMoveType HPGLMove, int FileNr)
        {
            int HPGLCadGroupsNr;
            bool AnzahlGruppenErreicht = false;
            HPGLCadGroupsNr = AddHPGLCadGroup(HPGLMove.StiftNummer, FileNr);
            //Kreis ablegen
            HPGLCadDataIndex += 1;
            if (HPGLCadDataIndex >= HPGLCadDataCount)
            {
                HPGLCadDataCount += HPGLCadDataAddCount;
                Array.Resize(ref HPGLCadData, HPGLCadDataCount);
            }
            HPGLCadData[HPGLCadDataIndex].Typ = 4;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.M.X = HPGLMove.CX;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.M.Y = HPGLMove.CY;
            // The start and end point are placed at angle 0 on the circle. Example: centre (10,5)
            // with radius 3 gives (13,5).
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Startpunkt.X = HPGLMove.CX + HPGLMove.Radius;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Startpunkt.Y = HPGLMove.CY;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Endpunkt = HPGLCadData[HPGLCadDataIndex].KreisBogen.Startpunkt;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Radius = HPGLMove.Radius;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Startwinkel = 0;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Endwinkel = 0;
            HPGLCadData[HPGLCadDataIndex].KreisBogen.Zentriwinkel = 0;
            HPGLCount.Kreis += 1;
            HPGLCadData[HPGLCadDataIndex].TreeName = TexteNccad.GetText(1229) + " " + HPGLCount.Kreis;
            HPGLCadData[HPGLCadDataIndex].Origin.X = HPGLCadData[HPGLCadDataIndex].KreisBogen.M.X;
            HPGLCadData[HPGLCadDataIndex].Origin.Y = HPGLCadData[HPGLCadDataIndex].KreisBogen.M.Y;
            HPGLCadData[HPGLCadDataIndex].Origin.Z = HPGLCadData[HPGLCadDataIndex].KreisBogen.M.Z;
            CreateCommonData(ref HPGLCadData[HPGLCadDataIndex], FileNr, HPGLMove.LineType, HPGLCadGroupsNr, ref AnzahlGruppenErreicht);
            if (AnzahlGruppenErreicht)
            {
                HPGLCadDataIndex -= 1;
                HPGLCount.Kreis -= 1;
            }
        }

        /// <summary>
        /// Appends a line entity (Typ 2) for one ID 1 move, or a point at the start when start and
        /// end coincide; degenerate lines therefore never reach the CAD data as lines.
        /// </summary>
        private static void CreateLine(HPGLMoveType HPGLMove, int FileNr)
        {
            int HPGLCadGroupsNr;
            bool AnzahlGruppenErreicht = false;
            // An exact comparison is enough here because zero-length segments arise when the same
            // coordinate values are copied into start and end.
            if (HPGLMove.XS != HPGLMove.XE || HPGLMove.YS != HPGLMove.YE)
            {
                HPGLCadGroupsNr = AddHPGLCadGroup(HPGLMove.StiftNummer, FileNr);
                //Gerade ablegen
                HPGLCadDataIndex += 1;
                if (HPGLCadDataIndex >= HPGLCadDataCount)
                {
                    HPGLCadDataCount += HPGLCadDataAddCount;
                    Array.Resize(ref HPGLCadData, HPGLCadDataCount);
                }
                HPGLCadData[HPGLCadDataIndex].Typ = 2;
                HPGLCadData[HPGLCadDataIndex].Gerade.P1.X = HPGLMove.XS;
                HPGLCadData[HPGLCadDataIndex].Gerade.P1.Y = HPGLMove.YS;
                HPGLCadData[HPGLCadDataIndex].Gerade.P2.X = HPGLMove.XE;
                HPGLCadData[HPGLCadDataIndex].Gerade.P2.Y = HPGLMove.YE;
                // Midpoint, length and angle come from the FileImportExport helpers and are stored
                // alongside the end points.
                HPGLCadData[HPGLCadDataIndex].Gerade.M = FileImportExport.CalcCenterPointXYZ(HPGLCadData[HPGLCadDataIndex].Gerade.P1, HPGLCadData[HPGLCadDataIndex].Gerade.P2);
                HPGLCadData[HPGLCadDataIndex].Gerade.L = FileImportExport.CalcDistancePointsXYZ(HPGLCadData[HPGLCadDataIndex].Gerade.P1, HPGLCadData[HPGLCadDataIndex].Gerade.P2);
                HPGLCadData[HPGLCadDataIndex].Gerade.GradWinkel = FileImportExport.CalcAnglePoints(HPGLCadData[HPGLCadDataIndex].Gerade.P1, HPGLCadData[HPGLCadDataIndex].Gerade.P2, 0, true);
                HPGLCount.Gerade += 1;
                HPGLCadData[HPGLCadDataIndex].TreeName = TexteNccad.GetText(1225) + " " + HPGLCount.Gerade;
                // The first point of the line is used as its origin.
                HPGLCadData[HPGLCadDataIndex].Origin.X = HPGLCadData[HPGLCadDataIndex].Gerade.P1.X;
                HPGLCadData[HPGLCadDataIndex].Origin.Y = HPGLCadData[HPGLCadDataIndex].Gerade.P1.Y;
                HPGLCadData[HPGLCadDataIndex].Origin.Z = HPGLCadData[HPGLCadDataIndex].Gerade.P1.Z;
                CreateCommonData(ref HPGLCadData[HPGLCadDataIndex], FileNr, HPGLMove.LineType, HPGLCadGroupsNr, ref AnzahlGruppenErreicht);
                if (AnzahlGruppenErreicht)
                {
                    HPGLCadDataIndex -= 1;
                    HPGLCount.Gerade -= 1;
                }
            }
            else
            {
                CreatePoint(HPGLMove, FileNr);
            }
        }

        /// <summary>
        /// Appends a point entity (Typ 12) at the move's start coordinates. It is used for ID 4
        /// moves and for zero-length lines.
        /// </summary>
        private static void CreatePoint(HPGLMoveType HPGLMove, int FileNr)
        {
            int HPGLCadGroupsNr;
            bool AnzahlGruppenErreicht = false;
            HPGLCadGroupsNr = AddHPGLCadGroup(HPGLMove.StiftNummer, FileNr);
            //Punkt ablegen
            HPGLCadDataIndex += 1;
            if (HPGLCadDataIndex >= HPGLCadDataCount)
            {
                HPGLCadDataCount += HPGLCadDataAddCount;
                Array.Resize(ref HPGLCadData, HPGLCadDataCount);
            }
            HPGLCadData[HPGLCadDataIndex].Typ = 12;
            HPGLCadData[HPGLCadDataIndex].Punkt.X = HPGLMove.XS;
            HPGLCadData[HPGLCadDataIndex].Punkt.Y = HPGLMove.YS;
            HPGLCount.Punkt += 1;
            HPGLCadData[HPGLCadDataIndex].TreeName = TexteNccad.GetText(1245) + " " + HPGLCount.Punkt;
            CreateCommonData(ref HPGLCadData[HPGLCadDataIndex], FileNr, HPGLMove.LineType, HPGLCadGroupsNr, ref AnzahlGruppenErreicht);
            if (AnzahlGruppenErreicht)
            {
                HPGLCadDataIndex -= 1;
                HPGLCount.Punkt -= 1;
            }
        }

        /// <summary>
        /// Turns the polyline run that starts at Start (ID 5, PIndex 1) into one polygon entity and
        /// sets Start to the run's last index, so the caller's loop increment continues after the
        /// run. Zero-length members are marked ID 0 in the shared array and skipped. If fewer than
        /// two real segments remain, the surviving segments become separate lines instead.
        /// </summary>
        private static void CreatePolyLine(HPGLMoveType[] HPGLMove, ref long Start, int FileNr)
        {
            int HPGLCadGroupsNr;
            int I;
            int PktAnzahl;
            int PolyID;
            int LineType;
            long LastIndex;
            bool AnzahlGruppenErreicht = false;
            //Startwert der Tabelle errechnen
            PolyID = HPGLMove[Start].ID;
            // The line type of the first move applies to the whole polygon.
            LineType = HPGLMove[Start].LineType;
            LastIndex = Start;
            PktAnzahl = 0;
            // The first segment counts only if it has length; otherwise it is marked 0 so the
            // point-collecting loop skips it.
            if (HPGLMove[Start].XS != HPGLMove[Start].XE || HPGLMove[Start].YS != HPGLMove[Start].YE)
            {
                PktAnzahl += 1;
            }
            else
            {
                HPGLMove[Start].ID = 0;
            }

            // Scans forward while moves belong to the same run; the run ends at a move of another
            // kind or at a PIndex of 1, which marks the start of the next run, so adjacent runs
            // stay separate.
            for (I = (int)Start + 1; I <= MoveIndex; I++)
            {
                if (HPGLMove[I].ID == PolyID && HPGLMove[I].PIndex > 1)
                {
                    LastIndex = I;
                    if (HPGLMove[I].XS != HPGLMove[I].XE || HPGLMove[I].YS != HPGLMove[I].YE)
                    {
                        PktAnzahl += 1;
                    }
                    else
                    {
                        HPGLMove[I].ID = 0;
                    }
                }
                else
                {
                    break;
                }
            }
            //Anzahl Punkte mehr oder gleich 2 -> Polyline verarbeiten
            if (PktAnzahl > 1)
            {
                // PktAnzahl segments need PktAnzahl + 1 vertices.
                PUNKT[] Pts = new PUNKT[PktAnzahl + 1];
                PktAnzahl = 0;
                // Each kept segment writes its start at the current vertex and its end at the next
                // one, so the end of one segment is overwritten by the start of the next; the
                // joining pass guarantees they are equal. Example: A→B, B→B (dropped), B→C gives
                // A, B, C with PktAnzahl 2.
                for (I = (int)Start; I <= LastIndex; I++)
                {
                    if (HPGLMove[I].ID != 0)
                    {
                        Pts[PktAnzahl].X = HPGLMove[I].XS;
                        Pts[PktAnzahl].Y = HPGLMove[I].YS;
                        PktAnzahl += 1;
                        Pts[PktAnzahl].X = HPGLMove[I].XE;
                        Pts[PktAnzahl].Y = HPGLMove[I].YE;
                    }
                }
                // The pen of the first move selects the group for the whole polygon; the joining
                // pass only chains moves with the same pen.
                HPGLCadGroupsNr = AddHPGLCadGroup(HPGLMove[Start].StiftNummer, FileNr);
                //Polyline ablegen
                HPGLCadDataIndex += 1;
                if (HPGLCadDataIndex >= HPGLCadDataCount)
                {
                    HPGLCadDataCount += HPGLCadDataAddCount;
                    Array.Resize(ref HPGLCadData, HPGLCadDataCount);
                }
                HPGLCadData[HPGLCadDataIndex].Typ = 6;
                // LastIndex holds the highest vertex index, one less than the vertex count.
                HPGLCadData[HPGLCadDataIndex].Polygon.LastIndex = PktAnzahl;
                HPGLCadData[HPGLCadDataIndex].Polygon.Points.P = new PUNKT[PktAnzahl + 1];
                for (I = 0; I <= PktAnzahl; I++)
                {
                    HPGLCadData[HPGLCadDataIndex].Polygon.Points[I] = Pts[I];
                }
                HPGLCount.Polygon += 1;
                HPGLCadData[HPGLCadDataIndex].TreeName = TexteNccad.GetText(1237) + " " + HPGLCount.Polygon;
                // The first vertex is used as the polygon origin.
                HPGLCadData[HPGLCadDataIndex].Origin.X = HPGLCadData[HPGLCadDataIndex].Polygon.Points[0].X;
                HPGLCadData[HPGLCadDataIndex].Origin.Y = HPGLCadData[HPGLCadDataIndex].Polygon.Points[0].Y;
                HPGLCadData[HPGLCadDataIndex].Origin.Z = HPGLCadData[HPGLCadDataIndex].Polygon.Points[0].Z;
                CreateCommonData(ref HPGLCadData[HPGLCadDataIndex], FileNr, LineType, HPGLCadGroupsNr, ref AnzahlGruppenErreicht);
                if (AnzahlGruppenErreicht)
                {
                    HPGLCadDataIndex -= 1;
                    HPGLCount.Polygon -= 1;
                }
            }
            else
            {
                //Polyline vergessen Liniensegmente als Line ablegen
                for (I = (int)Start; I <= LastIndex; I++)
                {
                    // Fallback for runs with at most one real segment; moves already marked 0 are
                    // skipped, so a run made only of zero-length segments creates nothing.
                    if (HPGLMove[I].ID != 0)
                    {
                        CreateLine(HPGLMove[I], FileNr);
                    }
                }
            }
            // Returning the last index of the run rather than the index after it matters because
            // the caller's for loop adds 1 next.
            Start = LastIndex;
        }

        /// <summary>
        /// Reads the HP-GL file FileName and appends its geometry to file FileNr. It tokenizes and
        /// interprets commands into HPGLMove, joins chained lines into polylines, converts the
        /// moves to CAD entities and groups, and copies them into the active plane. Supported
        /// commands are IN, SC, SP, PD, PU, PA, PR, AA, AR and CI; any other mnemonic is read and
        /// ignored. A progress window is shown for the duration.
        /// </summary>
        public static void HpglImport(string FileName, int FileNr)
        {
            int I, J, K;
            long Position, FileLength;
            string Wert, HPGLWert, temp, Parameter;
            double X1 = 0.0, Y1 = 0.0;
            short OK = 0, StiftNummer = 0;
            int PIndex, LineType;
            double X = 0.0, Y = 0.0, StartX = 0.0, StartY = 0.0, Endpunkt1, Endpunkt2;
            bool Down1, Down2, nreset;
            int MaxWertIndex;
            long Fsaved = 0, Lsaved = 0;
            bool Neu;
            string newStr;
            // Besides digits, these characters continue a parameter string; letters start or
            // extend a mnemonic, and any other character such as ";" or a line break ends the
            // current token.
            string HPGLWertTrennZeichen = "+-,. ";
            MoveID = 0;
            MoveIndex = -1;
            HPGLCadGroupsIndex = 0;
            // The move buffer, counters and HPGLCadGroupsIndex are static and are reset on each
            // import, but HPGLCadDataCount is not reset here.
            Array.Resize(ref HPGLMove, HPGLMoveAddCount);
            // The move buffer is cut back to its base size and its capacity is reset with it, so
            // each import starts from 256 slots.
            HPGLMoveCount = HPGLMoveAddCount;
            // Fresh 128-slot palettes are created and trimmed by CreateHPGLLayerColors to the 61
            // colours actually produced.
            HPGLEntitiColors = new int[128];
            HPGLGroupColors = new COLOR[128];
            CreateHPGLLayerColors();
            HPGLProgress = new frmProgress();
            HPGLProgress.Text = "HPGL Laden";
            HPGLProgress.progressBar1.Visible = false;
            HPGLProgress.Show();
            // Reads the file directly from disk. FileLength is its byte length and drives the
            // character loop and the progress bar.
            FileStream SourceFile = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            FileLength = SourceFile.Length;
            HPGLProgress.Text = TexteNccad.GetTextVar1("HHS130313_1", Application.ProductName);
            ShowHPGLPercent(FileLength, 0);
            TextReader FileIn = new StreamReader(SourceFile);
            Wert = "";
            HPGLWert = "";
            newStr = "";
            nreset = false;
            X = 0.0;
            Y = 0.0;
            // An out-of-range value that stands for "no pen position yet"; IN restores it.
            Endpunkt1 = -2000000000;
            Endpunkt2 = Endpunkt1;
            // Down1 true means the pen is up, so nothing is drawn until PD; Down2 true means
            // absolute coordinates (PA, AA), false means relative (PR, AR).
            Down1 = true;
            Down2 = true;
            StiftNummer = 1;
            LineType = 1;
            // Neu decides whether the next pen-down coordinate records a segment from
            // StartX/StartY. It is false only right after IN, so the first coordinate after a
            // reset only sets the start point.
            Neu = true;
            // MaxWertIndex tracks the last pen command: 0 after a command with coordinates, 1
            // after PU, and bit 2 set by PD without coordinates. PU uses it to record a dot.
            MaxWertIndex = 1;
            // Entities are collected from slot 1 on; each Create* call pre-increments this index.
            HPGLCadDataIndex = 0;
            // Position counts bytes while Read returns characters. Once the reader is exhausted,
            // Read yields -1, whose char value U+FFFF is neither a letter nor a digit nor a
            // separator, so it only ends the pending token.
            for (Position = 1; Position <= FileLength; Position++)
            {
                ShowHPGLPercent(FileLength, Position);
                temp = ((char)FileIn.Read()).ToString();
                temp = temp.ToUpper();
                // Letters build the two-letter mnemonic. A third letter means a new command began
                // without a terminator: everything but the last character is handed on as a
                // finished token, and the last two characters are kept. Example: "PD10PU" flushes
                // "PD10", keeps "0P", then flushes "0P" (ignored as an unknown mnemonic) and keeps
                // "PU".
                if (char.IsLetter(temp, 0))
                {
                    Wert += temp;
                    if (Wert.Length > 2)
                    {
                        newStr = Wert.Substring(0, Wert.Length - 1);
                        Wert = Wert.Substring(Wert.Length - 2);
                        nreset = true;
                    }
                }
                else if (char.IsDigit(temp, 0) || HPGLWertTrennZeichen.IndexOf(temp) > -1)
                {
                    // Digits, signs, commas, points and spaces belong to the parameters of the
                    // current command.
                    Wert += temp;
                }
                else
                {
                    // A terminator flushes the token collected so far; consecutive terminators
                    // with an empty token do nothing.
                    if (Wert.Length > 0)
                    {
                        newStr = Wert;
                        Wert = "";
                        nreset = true;
                    }
                }
                if (nreset)
                {
                    // Makes sure the buffer has room before any command handler writes into it;
                    // each handler also checks again after incrementing MoveIndex.
                    if (MoveIndex >= HPGLMoveCount)
                    {
                        HPGLMoveCount += HPGLMoveAddCount;
                        Array.Resize(ref HPGLMove, HPGLMoveCount);
                    }
                    nreset = false;
                    // NormBefehl turns the raw token into "XY" plus comma-separated numbers, so
                    // the switch can look at the first two characters and the handlers can parse
                    // the rest with GetKoordPair.
                    HPGLWert = NormBefehl(newStr);
                    if (HPGLWert.Length > 1)
                    {
                        // Tokens whose first two characters match no case, including leftovers
                        // such as "0P", fall through without effect.
                        switch (HPGLWert.Substring(0, 2))
                        {
                            //IN - Alle Plot- und HPGL-Parameter auf die Standardwerte zurückstellen
                            //IN [;]
                            case "IN":
                                {
                                    // IN resets the origin offset, pen state, pen number, line
                                    // type and position sentinel. Setting Neu to false makes the
                                    // next pen-down coordinate a start point instead of a segment.
                                    X = 0.0;
                                    Y = 0.0;
                                    Endpunkt1 = -2000000000;
                                    Endpunkt2 = Endpunkt1;
                                    Down1 = true;
                                    Down2 = true;
                                    StiftNummer = 1;
                                    LineType = 1;
                                    Neu = false;
                                    MaxWertIndex = 1;
                                    break;
                                }
                            //SC - Bezugspunktbefehl
                            //SC [<X-Skale-Min> , <X-Skale-Max> , <Y-Skale-Min> , <Y-Skale-Max> , <Art>]
                            //Einstellung des Maßstabs für den physikalischen Bereich
                            //X-Skale-Min, X-Skale-Max - Mindest- bzw. Maximalwerte für die X-Achse der logischen Einheiten. 
                            //Y-Skale-Min, Y-Skale-Max - Mindest- bzw. Maximalwerte für die Y-Achse der logischen Einheiten. 
                            case "SC":
                                {
                                    //Bereich & Proportion werden nicht verwendet
                                    X = 0.0;
                                    Y = 0.0;
                                    // Only the minimum values are used: the first pair supplies
                                    // X-min and the second pair Y-min, and both are negated into
                                    // the origin offset X/Y that every absolute coordinate is
                                    // added to. Example: "SC-100,100,-50,50" gives X 100 and Y 50,
                                    // so the absolute point (-100,-50) maps to (0,0).
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                        if (OK == 2)
                                        {
                                            X = -X1;
                                            GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            if (OK == 2)
                                            {
                                                Y = -X1;
                                            }
                                        }
                                    }
                                    break;
                                }
                            //SP [<Stift-Nr.>]
                            //Der Stift <Stift-Nr.> ist der aktuelle Zeichenstift. 
                            case "SP":
                                {
                                    if (HPGLWert.Length > 2)
                                    {
                                        // Pen numbers below 1, such as SP0, are raised to 1, so
                                        // group names always use a positive number.
                                        StiftNummer = Math.Max((short)1, Convert.ToInt16(HPGLWert.Substring(2)));
                                    }
                                    break;
                                }
                            //PD x1, y1…x8, y8;
                            //PD-Befehl (Stift senken)
                            case "PD":
                                {
                                    // Lowering the pen lets later PA and PR coordinates draw too,
                                    // not only the ones in this command.
                                    Down1 = false;
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        while (Parameter.Length > 0)
                                        {
                                            GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            if (OK == 2)
                                            {
                                                // In absolute mode each pair is added to the SC
                                                // offset; in relative mode it is added to the
                                                // current position. Example: after PR, at position
                                                // (100,100), "PD10,-5" moves to (110,95).
                                                if (Down2)
                                                {
                                                    Endpunkt1 = X + X1;
                                                    Endpunkt2 = Y + Y1;
                                                }
                                                else
                                                {
                                                    Endpunkt1 += X1;
                                                    Endpunkt2 += Y1;
                                                }
                                                // Each pair with Neu set records a line from
                                                // StartX/StartY to the new position. Example with no
                                                // offset: "PA0,0;PD100,0,100,100;" records
                                                // (0,0)→(100,0) and then (100,0)→(100,100).
                                                if (Neu)
                                                {
                                                    MoveIndex++;
                                                    if (MoveIndex >= HPGLMoveCount)
                                                    {
                                                        HPGLMoveCount += HPGLMoveAddCount;
                                                        Array.Resize(ref HPGLMove, HPGLMoveCount);
                                                    }
                                                    // The move is first tagged 4 and then immediately 1;
                                                    // only the final tag 1 (line) reaches the later
                                                    // passes.
                                                    HPGLMove[MoveIndex].ID = 4;
                                                    HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                                    HPGLMove[MoveIndex].LineType = LineType;
                                                    HPGLMove[MoveIndex].XS = StartX;
                                                    HPGLMove[MoveIndex].YS = StartY;
                                                    HPGLMove[MoveIndex].ID = 1;
                                                    HPGLMove[MoveIndex].XE = Endpunkt1;
                                                    HPGLMove[MoveIndex].YE = Endpunkt2;
                                                }
                                                else
                                                {
                                                    //Neuer Startpunkt einer PolyLine
                                                    Neu = true;
                                                }
                                                //Startwert für die nächste Gerade setzen
                                                StartX = Endpunkt1;
                                                // Each new position becomes the start of the next
                                                // segment, so consecutive segments share exact end
                                                // and start values, which the joining pass relies
                                                // on.
                                                StartY = Endpunkt2;
                                            }
                                        }
                                        // Marks that coordinates were given, which stops a
                                        // following PU from recording a dot.
                                        MaxWertIndex = 0;
                                    }
                                    else
                                    {
                                        //Stiftabsenkung ohne Koordinate
                                        MaxWertIndex |= 2;
                                    }
                                    break;
                                }
                            case "PU":
                                {
                                    Down1 = true;
                                    // A PD without coordinates followed by PU at an unchanged
                                    // position records a point move (ID 4) there, so dots drawn
                                    // with "PD;PU;" are kept.
                                    if (MaxWertIndex >= 2)
                                    {
                                        if (StartX == Endpunkt1 && StartY == Endpunkt2)
                                        {
                                            //Die Diskontinuitaet der Zeichnung darstellen
                                            MoveIndex += 1;
                                            if (MoveIndex >= HPGLMoveCount)
                                            {
                                                HPGLMoveCount += HPGLMoveAddCount;
                                                Array.Resize(ref HPGLMove, HPGLMoveCount);
                                            }
                                            HPGLMove[MoveIndex].ID = 4;
                                            HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                            HPGLMove[MoveIndex].LineType = LineType;
                                            HPGLMove[MoveIndex].XS = StartX;
                                            HPGLMove[MoveIndex].YS = StartY;
                                        }
                                    }
                                    // After PU only a new PD without coordinates can set bit 2
                                    // again.
                                    MaxWertIndex = 1;
                                    if (HPGLWert.Length > 2)
                                    {
                                        //Stift Hoch, weiter gehts
                                        Parameter = HPGLWert.Substring(2);
                                        // Pen-up coordinates only move the position; no moves are
                                        // recorded, and the position follows the current absolute
                                        // or relative mode.
                                        while (Parameter.Length > 0)
                                        {
                                            GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            if (OK == 2)
                                            {
                                                if (Down2)
                                                {
                                                    Endpunkt1 = X + X1;
                                                    Endpunkt2 = Y + Y1;
                                                }
                                                else
                                                {
                                                    Endpunkt1 += X1;
                                                    Endpunkt2 += Y1;
                                                }
                                            }
                                        }
                                    }
                                    //Startwert für die nächste Gerade setzen
                                    StartX = Endpunkt1;
                                    StartY = Endpunkt2;
                                    // Leaves Neu set, so the next pen-down coordinate draws from
                                    // the position reached here.
                                    Neu = true;
                                    break;
                                }
                            // PA x1,y1…x8,y8; PA x,y
                            //PA-Befehl (Stift abs bewegen)
                            case "PA":
                                {
                                    // PA switches to absolute mode for this and later PD, PU and
                                    // AR-free commands; each pair is the offset plus the given
                                    // point.
                                    Down2 = true;
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        while (Parameter.Length > 0)
                                        {
                                            GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            if (OK == 2)
                                            {
                                                Endpunkt1 = X + X1;
                                                Endpunkt2 = Y + Y1;
                                                // Segments are recorded only while the pen is down;
                                                // with the pen up PA just moves.
                                                if (!Down1)
                                                {
                                                    if (Neu)
                                                    {
                                                        MoveIndex++;
                                                        if (MoveIndex >= HPGLMoveCount)
                                                        {
                                                            HPGLMoveCount += HPGLMoveAddCount;
                                                            Array.Resize(ref HPGLMove, HPGLMoveCount);
                                                        }
                                                        HPGLMove[MoveIndex].ID = 4;
                                                        HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                                        HPGLMove[MoveIndex].LineType = LineType;
                                                        HPGLMove[MoveIndex].XS = StartX;
                                                        HPGLMove[MoveIndex].YS = StartY;
                                                        HPGLMove[MoveIndex].ID = 1;
                                                        HPGLMove[MoveIndex].XE = Endpunkt1;
                                                        HPGLMove[MoveIndex].YE = Endpunkt2;
                                                    }
                                                    else
                                                    {
                                                        //Neuer Startpunkt einer PolyLine
                                                        Neu = true;
                                                    }
                                                }
                                            }
                                            //Startwert für die nächste Gerade setzen
                                            StartX = Endpunkt1;
                                            // Start and Neu are refreshed after every pair, so
                                            // within one PA only the first pair can hit the branch
                                            // that merely sets Neu.
                                            StartY = Endpunkt2;
                                            Neu = true;
                                        }
                                        // Marks that coordinates were given, as for PD.
                                        MaxWertIndex = 0;
                                    }
                                    //Startwert für die nächste Gerade setzen
                                    StartX = Endpunkt1;
                                    StartY = Endpunkt2;
                                    Neu = true;
                                    break;
                                }
                            //PR dx,dy…dx,dy;
                            //PR-Befehl (Stift rel bewegen)
                            case "PR":
                                {
                                    // PR switches to relative mode; each pair is added to the
                                    // current position, so the sentinel position after IN would
                                    // make the first PR land far from the origin.
                                    Down2 = false;
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        while (Parameter.Length > 0)
                                        {
                                            GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            if (OK == 2)
                                            {
                                                // Example: at (50,50), "PR10,0,0,10" moves to
                                                // (60,50) and then (60,60), drawing two segments if
                                                // the pen is down.
                                                Endpunkt1 += X1;
                                                Endpunkt2 += Y1;
                                                if (!Down1)
                                                {
                                                    if (Neu)
                                                    {
                                                        MoveIndex++;
                                                        if (MoveIndex >= HPGLMoveCount)
                                                        {
                                                            HPGLMoveCount += HPGLMoveAddCount;
                                                            Array.Resize(ref HPGLMove, HPGLMoveCount);
                                                        }
                                                        HPGLMove[MoveIndex].ID = 4;
                                                        HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                                        HPGLMove[MoveIndex].LineType = LineType;
                                                        HPGLMove[MoveIndex].XS = StartX;
                                                        HPGLMove[MoveIndex].YS = StartY;
                                                        HPGLMove[MoveIndex].ID = 1;
                                                        HPGLMove[MoveIndex].XE = Endpunkt1;
                                                        HPGLMove[MoveIndex].YE = Endpunkt2;
                                                    }
                                                    else
                                                    {
                                                        //Neuer Startpunkt einer PolyLine
                                                        Neu = true;
                                                    }
                                                }
                                            }
                                            //Startwert für die nächste Gerade setzen
                                            StartX = Endpunkt1;
                                            StartY = Endpunkt2;
                                            Neu = true;
                                        }
                                        MaxWertIndex = 0;
                                    }
                                    //Startwert für die nächste Gerade setzen
                                    StartX = Endpunkt1;
                                    StartY = Endpunkt2;
                                    Neu = true;
                                    break;
                                }
                            //Construct Arc: AA <X>,<Y>{,<Winkel>[,<Chord Angle>]}
                            //Draw a variable-radius circle or arc.
                            //<X>,<Y> = Are the absolute x and y coordinates of the center of the arc.
                            //<Winkel> = The degrees of arc to be drawn.
                            //<Chord Angle> = Degrees of arc between line segments.
                            case "AA":
                                {
                                    // AA also switches to absolute mode for later PD and PU
                                    // coordinates.
                                    Down2 = true;
                                    //Mittelpunkt
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                        if (OK == 2)
                                        {
                                            MoveIndex += 1;
                                            if (MoveIndex >= HPGLMoveCount)
                                            {
                                                HPGLMoveCount += HPGLMoveAddCount;
                                                Array.Resize(ref HPGLMove, HPGLMoveCount);
                                            }
                                            HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                            HPGLMove[MoveIndex].LineType = LineType;
                                            HPGLMove[MoveIndex].ID = 2;
                                            // The centre is absolute: the SC offset plus the given
                                            // point.
                                            HPGLMove[MoveIndex].CX = X + X1;
                                            HPGLMove[MoveIndex].CY = Y + Y1;
                                            //Winkel
                                            GetWinkelPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            // Without an angle the arc cannot be built, and the
                                            // slot just taken is given back below.
                                            if (OK != 0)
                                            {
                                                //Radius
                                                HPGLMove[MoveIndex].Radius = TrigonometrieGeometrie.Pythagora(Endpunkt1-HPGLMove[MoveIndex].CX, Endpunkt2-HPGLMove[MoveIndex].CY); 
                                                //Vollkreis
                                                if (X1 == 360.0)
                                                {
                                                    // A 360 degree sweep is stored as a full circle (ID
                                                    // 3), whose conversion uses only the centre and
                                                    // radius; the pen position stays on the circle.
                                                    HPGLMove[MoveIndex].ID = 3;
                                                    HPGLMove[MoveIndex].EWinkel = TrigonometrieGeometrie.DrehWink(Endpunkt1 - HPGLMove[MoveIndex].CX, Endpunkt2 - HPGLMove[MoveIndex].CY); 
                                                    HPGLMove[MoveIndex].SWinkel = X1 * Math.PI / 180.0;
                                                    // The start angle is the end angle advanced by the
                                                    // full sweep; only its sine is used below, to
                                                    // recompute the Y of the pen position on the circle.
                                                    HPGLMove[MoveIndex].SWinkel = TrigonometrieGeometrie.AddWinkelRad(HPGLMove[MoveIndex].SWinkel, HPGLMove[MoveIndex].EWinkel);
                                                    //Berechnung des End-Einsprung-Punktes
                                                    Endpunkt2 = HPGLMove[MoveIndex].CY + (HPGLMove[MoveIndex].Radius * Math.Sin(HPGLMove[MoveIndex].SWinkel));
                                                }
                                                else if (X1 < 0.0)
                                                {
                                                    //Bogen vom Endpunkt zum Startpunkt
                                                    //aber der Positive Startwinkel (SWinkel) soll an die nächste Geometrie weitergegeben werden, dafür wird der Endwinkel zurückgerechnet
                                                    //Berechnung des Endpunktes
                                                    HPGLMove[MoveIndex].SWinkel= TrigonometrieGeometrie.DrehWink(Endpunkt1 - HPGLMove[MoveIndex].CX, Endpunkt2 - HPGLMove[MoveIndex].CY);
                                                    // For a negative sweep the current pen position is
                                                    // the arc's start and the end angle is the start
                                                    // angle moved by the sweep in radians.
                                                    HPGLMove[MoveIndex].EWinkel=X1 * Math.PI / 180.0;
                                                    HPGLMove[MoveIndex].EWinkel = TrigonometrieGeometrie.AddWinkelRad(HPGLMove[MoveIndex].SWinkel, HPGLMove[MoveIndex].EWinkel);
                                                    HPGLMove[MoveIndex].XS=Endpunkt1;
                                                    HPGLMove[MoveIndex].YS=Endpunkt2;
                                                    //Berechnung des Start- & Endpunkt-Wertes
                                                    Endpunkt1 = HPGLMove[MoveIndex].CX + (HPGLMove[MoveIndex].Radius * Math.Cos(HPGLMove[MoveIndex].EWinkel));
                                                    Endpunkt2 = HPGLMove[MoveIndex].CY + (HPGLMove[MoveIndex].Radius * Math.Sin(HPGLMove[MoveIndex].EWinkel));
                                                    HPGLMove[MoveIndex].XE = Endpunkt1;
                                                    HPGLMove[MoveIndex].YE = Endpunkt2;
                                                }
                                                else
                                                {
                                                    //Bogen vom Startpunkt zum Endpunkt
                                                    HPGLMove[MoveIndex].EWinkel = TrigonometrieGeometrie.DrehWink(Endpunkt1 - HPGLMove[MoveIndex].CX, Endpunkt2 - HPGLMove[MoveIndex].CY);
                                                    HPGLMove[MoveIndex].XE=Endpunkt1;
                                                    HPGLMove[MoveIndex].YE=Endpunkt2;
                                                    HPGLMove[MoveIndex].SWinkel = X1 * Math.PI / 180.0;
                                                    HPGLMove[MoveIndex].SWinkel = TrigonometrieGeometrie.AddWinkelRad(HPGLMove[MoveIndex].SWinkel, HPGLMove[MoveIndex].EWinkel);
                                                    //Berechnung des End-Einsprung-Punktes
                                                    Endpunkt1 = HPGLMove[MoveIndex].CX + (HPGLMove[MoveIndex].Radius * Math.Cos(HPGLMove[MoveIndex].SWinkel));
                                                    Endpunkt2 = HPGLMove[MoveIndex].CY + (HPGLMove[MoveIndex].Radius * Math.Sin(HPGLMove[MoveIndex].SWinkel));
                                                    HPGLMove[MoveIndex].XS = Endpunkt1;
                                                    HPGLMove[MoveIndex].YS = Endpunkt2;
                                                }
                                            }
                                            else
                                            {
                                                // Gives back the slot taken for the centre when no
                                                // angle followed, so an incomplete AA leaves no move
                                                // behind.
                                                MoveIndex--;
                                            }
                                        }
                                        // Marks that coordinates were given, as for PD.
                                        MaxWertIndex = 0;
                                    }
                                    //Startwert für die nächste Gerade setzen
                                    StartX = Endpunkt1;
                                    StartY = Endpunkt2;
                                    // The next line segment starts where the arc left the pen.
                                    Neu = true;
                                    break;
                                }
                            //Construct Arc Relatv: AR <Xi>,<Yi>{,<Winkel>[,<Chord Angle>]}
                            //Draw a variable-radius circle or arc RELATIVE CENTER.
                            //<Xi>,<Yi> = Are the incremental x and y coordinates of the center of the arc reletive to current pen position.
                            //<Winkel> = The degrees of arc to be drawn.
                            //<Chord Angle> = Degrees of arc between line segments.
                            case "AR":
                                {
                                    // AR works like AA, except that it switches to relative mode
                                    // and the centre is given relative to the current pen
                                    // position.
                                    Down2 = false;
                                    //Mittelpunkt
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                        if (OK == 2)
                                        {
                                            MoveIndex += 1;
                                            if (MoveIndex >= HPGLMoveCount)
                                            {
                                                HPGLMoveCount += HPGLMoveAddCount;
                                                Array.Resize(ref HPGLMove, HPGLMoveCount);
                                            }
                                            HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                            HPGLMove[MoveIndex].LineType = LineType;
                                            HPGLMove[MoveIndex].ID = 2;
                                            // Example: pen at (20,10) and "AR5,0,90" puts the
                                            // centre at (25,10), giving a radius of 5.
                                            HPGLMove[MoveIndex].CX = Endpunkt1 + X1;
                                            HPGLMove[MoveIndex].CY = Endpunkt2 + Y1;
                                            //Winkel
                                            GetWinkelPair(ref Parameter, ref X1, ref Y1, ref OK);
                                            // The radius, full-circle and sweep-direction handling
                                            // below is the same as for AA.
                                            if (OK != 0)
                                            {
                                                //Radius
                                                HPGLMove[MoveIndex].Radius = TrigonometrieGeometrie.Pythagora(Endpunkt1-HPGLMove[MoveIndex].CX, Endpunkt2-HPGLMove[MoveIndex].CY); 
                                                //Vollkreis
                                                if (X1 == 360.0)
                                                {
                                                    HPGLMove[MoveIndex].ID = 3;
                                                    HPGLMove[MoveIndex].EWinkel = TrigonometrieGeometrie.DrehWink(Endpunkt1 - HPGLMove[MoveIndex].CX, Endpunkt2 - HPGLMove[MoveIndex].CY); 
                                                    HPGLMove[MoveIndex].SWinkel = X1 * Math.PI / 180.0;
                                                    HPGLMove[MoveIndex].SWinkel = TrigonometrieGeometrie.AddWinkelRad(HPGLMove[MoveIndex].SWinkel, HPGLMove[MoveIndex].EWinkel);
                                                    //Berechnung des End-Einsprung-Punktes
                                                    Endpunkt2 = HPGLMove[MoveIndex].CY + (HPGLMove[MoveIndex].Radius * Math.Sin(HPGLMove[MoveIndex].SWinkel));
                                                }
                                                else if (X1 < 0.0)
                                                {
                                                    //Bogen vom Endpunkt zum Startpunkt
                                                    //aber der Positive Startwinkel (SWinkel) soll an die nächste Geometrie weitergegeben werden, dafür wird der Endwinkel zurückgerechnet
                                                    //Berechnung des Endpunktes
                                                    HPGLMove[MoveIndex].SWinkel= TrigonometrieGeometrie.DrehWink(Endpunkt1 - HPGLMove[MoveIndex].CX, Endpunkt2 - HPGLMove[MoveIndex].CY);
                                                    HPGLMove[MoveIndex].EWinkel=X1 * Math.PI / 180.0;
                                                    HPGLMove[MoveIndex].EWinkel = TrigonometrieGeometrie.AddWinkelRad(HPGLMove[MoveIndex].SWinkel, HPGLMove[MoveIndex].EWinkel);
                                                    HPGLMove[MoveIndex].XS=Endpunkt1;
                                                    HPGLMove[MoveIndex].YS=Endpunkt2;
                                                    //Berechnung des Start- & Endpunkt-Wertes
                                                    Endpunkt1 = HPGLMove[MoveIndex].CX + (HPGLMove[MoveIndex].Radius * Math.Cos(HPGLMove[MoveIndex].EWinkel));
                                                    Endpunkt2 = HPGLMove[MoveIndex].CY + (HPGLMove[MoveIndex].Radius * Math.Sin(HPGLMove[MoveIndex].EWinkel));
                                                    HPGLMove[MoveIndex].XE = Endpunkt1;
                                                    HPGLMove[MoveIndex].YE = Endpunkt2;
                                                }
                                                else
                                                {
                                                    //Bogen vom Startpunkt zum Endpunkt
                                                    HPGLMove[MoveIndex].EWinkel = TrigonometrieGeometrie.DrehWink(Endpunkt1 - HPGLMove[MoveIndex].CX, Endpunkt2 - HPGLMove[MoveIndex].CY);
                                                    HPGLMove[MoveIndex].XE=Endpunkt1;
                                                    HPGLMove[MoveIndex].YE=Endpunkt2;
                                                    HPGLMove[MoveIndex].SWinkel = X1 * Math.PI / 180.0;
                                                    HPGLMove[MoveIndex].SWinkel = TrigonometrieGeometrie.AddWinkelRad(HPGLMove[MoveIndex].SWinkel, HPGLMove[MoveIndex].EWinkel);
                                                    //Berechnung des End-Einsprung-Punktes
                                                    Endpunkt1 = HPGLMove[MoveIndex].CX + (HPGLMove[MoveIndex].Radius * Math.Cos(HPGLMove[MoveIndex].SWinkel));
                                                    Endpunkt2 = HPGLMove[MoveIndex].CY + (HPGLMove[MoveIndex].Radius * Math.Sin(HPGLMove[MoveIndex].SWinkel));
                                                    HPGLMove[MoveIndex].XS = Endpunkt1;
                                                    HPGLMove[MoveIndex].YS = Endpunkt2;
                                                }
                                            }
                                            else
                                            {
                                                MoveIndex++;
                                            }
                                        }
                                        // Marks that coordinates were given, as for PD.
                                        MaxWertIndex = 0;
                                    }
                                    //Startwert für die nächste Gerade setzen
                                    StartX = Endpunkt1;
                                    StartY = Endpunkt2;
                                    Neu = true;
                                    break;
                                }
                            //Construct Circle: CI <Radius>[,<Chord Angle>]
                            //Draw a circle of radius<Radius>. Current pen position is center of the circle.
                            //<Radius> = Radius of the circle, in plotter units.
                            //<Chord Angle> = Degrees of arc between line segments.
                            case "CI":
                                {
                                    // CI draws a circle around the current pen position; the pen
                                    // does not move.
                                    if (HPGLWert.Length > 2)
                                    {
                                        Parameter = HPGLWert.Substring(2);
                                        GetKoordPair(ref Parameter, ref X1, ref Y1, ref OK);
                                        // A single value is enough (OK 1); a second value is
                                        // ignored.
                                        if (OK != 0)
                                        {
                                            MoveIndex += 1;
                                            if (MoveIndex >= HPGLMoveCount)
                                            {
                                                HPGLMoveCount += HPGLMoveAddCount;
                                                Array.Resize(ref HPGLMove, HPGLMoveCount);
                                            }
                                            HPGLMove[MoveIndex].ID = 3;
                                            HPGLMove[MoveIndex].StiftNummer = StiftNummer;
                                            HPGLMove[MoveIndex].LineType = LineType;
                                            // The radius goes through GetKoordPair, so it is
                                            // scaled by 0.025 like coordinates when HpglInchFlag
                                            // is set.
                                            HPGLMove[MoveIndex].Radius = X1;
                                            // The centre is the current pen position, so CI before
                                            // any positioning command would use the sentinel
                                            // position.
                                            HPGLMove[MoveIndex].CX = Endpunkt1;
                                            HPGLMove[MoveIndex].CY = Endpunkt2;
                                        }
                                        MaxWertIndex = 0;
                                    }
                                    //Startwert für die nächste Gerade setzen
                                    StartX = Endpunkt1;
                                    StartY = Endpunkt2;
                                    Neu = true;
                                    break;
                                }
                        }
                    }
                }
            }
            // The file is closed before the passes that follow, which work only on the move
            // buffer.
            FileIn.Close();
            SourceFile.Close();
            // Joining pass: consecutive line moves (ID 1) with the same pen, each starting exactly
            // where the previous one ended, form a chain Fsaved..Lsaved. When the chain breaks and
            // holds more than one move, all its moves are re-tagged ID 5 with PIndex 1..n.
            // Example: moves 0 A→B, 1 B→C, 2 an arc, 3 D→E make moves 0 and 1 a run with PIndex 1
            // and 2, while move 3 stays a line.
            if (MoveIndex > -1)
            {
                PIndex = 1;
                Neu = true;
                Fsaved = 0;
                Lsaved = 0;
                for (Position = 0; Position <= MoveIndex; Position++)
                {
                    // Only lines can join a chain; any other move ends the current chain in the
                    // final else branch.
                    if (HPGLMove[Position].ID == 1)
                    {
                        //Die Koordinaten der Linie zum aktuellen Punkt
                        if (Neu == true)
                        {
                            //Startpunkt und Anfang
                            StiftNummer = HPGLMove[Position].StiftNummer;
                            // The first line after a break opens a chain of one move, remembered
                            // by its end point and pen.
                            Endpunkt1 = HPGLMove[Position].XE;
                            Endpunkt2 = HPGLMove[Position].YE;
                            Neu = false;
                            Fsaved = Position;
                            Lsaved = Position;
                        }
                        else
                        {
                            if (HPGLMove[Position].StiftNummer == StiftNummer)
                            {
                                // Exact equality works because the tokenizer copies each end
                                // position into the next start without recalculating it.
                                if (HPGLMove[Position].XS == Endpunkt1 && HPGLMove[Position].YS == Endpunkt2)
                                {
                                    Endpunkt1 = HPGLMove[Position].XE;
                                    Endpunkt2 = HPGLMove[Position].YE;
                                    Lsaved = Position;
                                }
                                else
                                {
                                    //Neue Kreuzung, aber HP Files ist nicht KreuzungFrei
                                    if (Lsaved > Fsaved)
                                    {
                                        //Mehr als eine
                                        PIndex = 1;
                                        // A chain that breaks with two or more moves becomes a
                                        // polyline run; single moves keep ID 1 and become plain
                                        // lines.
                                        for (I = (int)Fsaved; I <= Lsaved; I++)
                                        {
                                            HPGLMove[I].ID = 5;
                                            HPGLMove[I].PIndex = PIndex;
                                            PIndex += 1;
                                        }
                                    }
                                    //Neue PolyLine
                                    StiftNummer = HPGLMove[Position].StiftNummer;
                                    // The move that broke the chain starts a new chain of its own.
                                    Endpunkt1 = HPGLMove[Position].XE;
                                    Endpunkt2 = HPGLMove[Position].YE;
                                    Neu = false;
                                    Fsaved = Position;
                                    Lsaved = Position;
                                }
                            }
                            else
                            {
                                //Neue PolyLine
                                if (Lsaved > Fsaved)
                                {
                                    //Mehr als eine
                                    PIndex = 1;
                                    // A pen change ends the chain the same way as a gap does.
                                    for (I = (int)Fsaved; I <= Lsaved; I++)
                                    {
                                        HPGLMove[I].ID = 5;
                                        HPGLMove[I].PIndex = PIndex;
                                        PIndex += 1;
                                    }
                                }
                                StiftNummer = HPGLMove[Position].StiftNummer;
                                Endpunkt1 = HPGLMove[Position].XE;
                                Endpunkt2 = HPGLMove[Position].YE;
                                Neu = false;
                                Fsaved = Position;
                                Lsaved = Position;
                            }
                        }
                    }
                    else
                    {
                        //Vorherige PolyLine steht nun fest
                        if (Lsaved > Fsaved)
                        {
                            //Mehr als eine
                            PIndex = 1;
                            // A non-line move finishes the pending chain before the scan
                            // continues.
                            for (I = (int)Fsaved; I <= Lsaved; I++)
                            {
                                HPGLMove[I].ID = 5;
                                HPGLMove[I].PIndex = PIndex;
                                PIndex += 1;
                            }
                        }
                        Neu = true;
                        // Collapsing the chain to one move prevents the check after the loop from
                        // re-tagging moves that were already handled.
                        Lsaved = Fsaved;
                    }
                }
                //Vorherige PolyLine steht nun fest
                if (Lsaved > Fsaved)
                {
                    //Mehr als eine
                    PIndex = 1;
                    // Finishes a chain that was still open when the buffer ended.
                    for (I = (int)Fsaved; I <= Lsaved; I++)
                    {
                        HPGLMove[I].ID = 5;
                        HPGLMove[I].PIndex = PIndex;
                        PIndex += 1;
                    }
                    ShowHPGLPercent(MoveIndex, Position);
                }
                // The counters restart for each import, so tree names are numbered from 1 within
                // it.
                HPGLCount.Bogen = 0;
                HPGLCount.Gerade = 0;
                HPGLCount.Kreis = 0;
                HPGLCount.Polygon = 0;
                HPGLCount.Punkt = 0;
                // Conversion pass: each move becomes a CAD entity according to its ID; moves
                // tagged 0 match no case and are skipped.
                for (Position = 0; Position <= MoveIndex; Position++)
                {
                    switch (HPGLMove[Position].ID)
                    {
                        //1 - LINE-Ausgabe
                        case 1:
                            {
                                CreateLine(HPGLMove[Position], FileNr);
                                break;
                            }
                        //2 - Bogen
                        case 2:
                            {
                                CreateArc(HPGLMove[Position], FileNr);
                                break;
                            }
                        //3 - Kreis
                        case 3:
                            {
                                CreateCircle(HPGLMove[Position], FileNr);
                                break;
                            }
                        //4 - Punkt
                        case 4:
                            {
                                CreatePoint(HPGLMove[Position], FileNr);
                                break;
                            }
                        //5 - Polyline
                        case 5:
                            {
                                // Only the first member of a run (PIndex 1) builds the polygon.
                                // CreatePolyLine advances Position to the run's last move, so the
                                // loop skips the remaining members.
                                if (HPGLMove[Position].PIndex == 1)
                                {
                                    CreatePolyLine(HPGLMove, ref Position, FileNr);
                                }
                                break;
                            }
                    }
                    ShowHPGLPercent(MoveIndex, Position);
                }
                HPGLProgress.Text = TexteNccad.GetTextVar1("HHS130313_1", Application.ProductName);
                // Appends the collected entities (slots 1..HPGLCadDataIndex) after the entities
                // already present in file FileNr, one slot after the current count.
                for (I = 1; I <= HPGLCadDataIndex; I++)
                {
                    DAT.A.File_Data[FileNr].CAD_Daten_Count += 1;
                    // The target array grows by 200 slots once the count comes within 5 of its
                    // length. Example: length 100 and a new count of 96 grow it to 300.
                    if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5)
                    {
                        Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
                    }
                    DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count] = HPGLCadData[I];
                    ShowHPGLPercent(HPGLCadDataIndex, I);
                }
                //GruppenAnzahl des Zielschichts addieren
                if (HPGLCadGroupsIndex < DAT.A.MaxAnzahlGruppenProEbene)
                {
                    // If the group array of the file has fewer rows than the highest new group
                    // number, AllgUtils.ResizeMultidArray is asked for HPGLCadGroupsIndex + 1 rows
                    // while keeping the current number of columns.
                    if (HPGLCadGroupsIndex > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
                    {
                        AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], HPGLCadGroupsIndex + 1, DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);
                    }
                }
                else
                {
                    // Too many pens: a localized warning naming the limit is shown, and only
                    // groups up to DAT.A.MaxAnzahlGruppenProEbene are copied. Entities beyond the
                    // limit were already discarded in CreateCommonData.
                    MessageBox.Show(TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    HPGLCadGroupsIndex = DAT.A.MaxAnzahlGruppenProEbene;
                }
                // Groups are written into the row of their own number and the column of the active
                // plane, overwriting what was there for groups 1..HPGLCadGroupsIndex.
                for (I = 1; I <= HPGLCadGroupsIndex; I++)
                {
                    DAT.A.CAD_Groups[FileNr][I, DAT.A.File_Data[FileNr].ActivePlane] = HPGLCadGroups[I];
                    ShowHPGLPercent(HPGLCadGroupsIndex, I);
                }
                // The plane's group count is set to the number of imported groups whenever at
                // least one group was created.
                if (HPGLCadGroupsIndex > 0)
                {
                    ref var withBlock = ref DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane];
                    withBlock.CAD_Groups_Count = HPGLCadGroupsIndex;
                }
                ShowHPGLPercent(100, 0L);
                //Reihenfolge in Gruppen sortieren
                for (I = 1; I <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; I++)
                {
                    // For each group of the active plane, entities still without an order number
                    // (0) are numbered 1, 2, 3 in array order, so imported geometry keeps the
                    // order of the HP-GL file; entities that already have an order number keep it.
                    J = 0;
                    for (K = 1; K <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; K++)
                    {
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][K].Technologie.Group == I)
                        {
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][K].Technologie.InterGroupOrderNr == 0)
                            {
                                J += 1;
                                DAT.A.CAD_Daten[DAT.A.FileNr][K].Technologie.InterGroupOrderNr = J;
                            }
                        }
                    }
                    ShowHPGLPercent(DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count, I);
                }
                //Undo Buffer gegebenenfalls an neue Datenstruktur anpassen
                if (DAT.A.CAD_Daten[DAT.A.FileNr].GetUpperBound(0) > DAT.A.CAD_Daten_Undo[FileNr].GetUpperBound(0))
                {
                    // When the entity array has grown beyond the undo buffer's first dimension,
                    // the undo buffer is resized to the same number of rows and keeps its second
                    // dimension.
                    AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Daten_Undo[FileNr], DAT.A.CAD_Daten[DAT.A.FileNr].GetUpperBound(0) + 1, DAT.A.CAD_Daten_Undo[FileNr].GetUpperBound(1) + 1);
                }
            }
            // The progress window is closed only on this path; it is not closed when an exception
            // leaves the method early.
            HPGLProgress.Close();
        }
    }
}
