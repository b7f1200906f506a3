/*
 * Reads records of an older binary CAD file layout from a shared BinaryReader, moving the stream
 * forward by field sizes that depend on the file type and version numbers the caller passes in.
 * Text entries come either from a font-plus-text block (type 2), which can be rendered to RTF
 * through a RichTextBox, or from a plain length-prefixed string (types above 2). Every length
 * prefix passes through CheckedLength before its bytes are read. Technology, additional
 * technology, STL facet and bitmap records are read field by field in file order, so any change to
 * the read order shifts every later field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KOSY_UTILS;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Acts only when OldCadFileType is 2; for any other type nothing is read and Text keeps
        /// its incoming value.
        /// </summary>
        private static void ReadOldTextWin31(BinaryReader r, Int16 OldCadFileType, Boolean RTFFlag, ref String Text)
        {
            if(OldCadFileType == 2)
                {
                    OldNccadGravurFontTyp GFont;
                    String s = "";
                    RichTextBox rtf = new RichTextBox();

                    Byte[] Font = new Byte[32];
                    Font = r.ReadBytes(32);
                    // The font name occupies a fixed 32-byte field, so the reader always advances
                    // 32 bytes here, however long the name is.
                    GFont.FontName = StringUtils.ByteArrayToString(Font, 0, 32, (Byte)3);
                    GFont.Bold = r.ReadInt16();
                    GFont.Italic = r.ReadInt16();
                    GFont.HAlingnment = r.ReadInt16();
                    GFont.VAlingnment = r.ReadInt16();
                    GFont.Size = r.ReadInt32();
                    // The text length is checked against the bytes left in the stream before the
                    // buffer is sized from it.
                    GFont.Length = CheckedLength(r, r.ReadInt32());

                    Byte[] c = new Byte[GFont.Length];
                    c = r.ReadBytes(GFont.Length);
                    s = StringUtils.ByteArrayToString(c, 0, GFont.Length, (Byte)3);

                    if(RTFFlag)
                    {
                        rtf.RightMargin = 794;
                        rtf.ZoomFactor = 1.0F;
                        rtf.Text = s;
                        // Selecting all text first makes the font and alignment set below apply to
                        // the whole string rather than to an empty caret position.
                        rtf.SelectAll();
               
                        System.Drawing.FontStyle bold = System.Drawing.FontStyle.Regular;
                        if (GFont.Bold != 0) bold |= System.Drawing.FontStyle.Bold;
                        if (GFont.Italic != 0) bold |= System.Drawing.FontStyle.Italic;
                        // The stored size is divided by 100, so a stored 1200 becomes a 12.0 font
                        // size; nonzero Bold and Italic values each add their style flag.
                        rtf.SelectionFont = new System.Drawing.Font(GFont.FontName, (float)GFont.Size / 100, bold);
                        // HAlingnment 2 maps to centre, 1 to right, and every other value,
                        // including 0, to left.
                        if(GFont.HAlingnment == 2)
                            rtf.SelectionAlignment = HorizontalAlignment.Center;
                        else if(GFont.HAlingnment == 1)
                            rtf.SelectionAlignment = HorizontalAlignment.Right;
                        else
                            rtf.SelectionAlignment = HorizontalAlignment.Left;
                        // In RTF mode the caller receives RTF markup; otherwise it receives the
                        // decoded plain string.
                        Text = rtf.Rtf;
                    }
                    else
                        Text = s;
                    c = null;
                    Font = null;
                }
        }

        /// <summary>
        /// Used for types above 2, where text is just an Int32 length followed by that many bytes;
        /// for type 2 or lower nothing is read.
        /// </summary>
        private static void ReadOldText(BinaryReader r, Int16 OldCadFileType, ref String Text)
        {
            if(OldCadFileType > 2)
            {
                Int32 Len = CheckedLength(r, r.ReadInt32());
                Byte[] c = new Byte[Len];
                c = r.ReadBytes(Len);
                // BinaryReader.ReadBytes returns a shorter array at end of stream instead of
                // throwing, so a truncated record is turned into an EndOfStreamException here;
                // this matters most for non-seekable streams, where CheckedLength cannot compare
                // against the remaining length.
                if (c.Length != Len)
                    throw new EndOfStreamException();
                Text = StringUtils.ByteArrayToString(c, 0, Len, (Byte)0);
            }
        }

        /// <summary>
        /// Rejects negative lengths and, on seekable streams, lengths larger than the remaining
        /// bytes: with Length 100, Position 90 and Len 20, 20 exceeds 10 and InvalidDataException
        /// is thrown. On non-seekable streams only the sign is checked.
        /// </summary>
        private static Int32 CheckedLength(BinaryReader r, Int32 Len)
        {
            Stream s = r.BaseStream;
            if (Len < 0 || (s.CanSeek && Len > s.Length - s.Position))
                throw new InvalidDataException();
            return Len;
        }

        /// <summary>
        /// Twelve consecutive floats, 48 bytes: the normal vector first, then the three corner
        /// points.
        /// </summary>
        private static void ReadOldSTLFacet(BinaryReader r, ref OldNccadSTLFacetTyp STLFacet)
        {
            STLFacet.NVX = r.ReadSingle();
            STLFacet.NVY = r.ReadSingle();
            STLFacet.NVZ = r.ReadSingle();

            STLFacet.P1X = r.ReadSingle();
            STLFacet.P1Y = r.ReadSingle();
            STLFacet.P1Z = r.ReadSingle();

            STLFacet.P2X = r.ReadSingle();
            STLFacet.P2Y = r.ReadSingle();
            STLFacet.P2Z = r.ReadSingle();

            STLFacet.P3X = r.ReadSingle();
            STLFacet.P3Y = r.ReadSingle();
            STLFacet.P3Z = r.ReadSingle();
        }

        /// <summary>
        /// The record grows with the file type and version: a base block for all types, an extra
        /// block from type 4, STL and helix fields from type 7, and trailing fields chosen by
        /// version.
        /// </summary>
        private static void ReadOldTechInfoTyp(BinaryReader r, Int16 OldCadFileType, Int16 OldCadFileVersion, ref OldNccadTechInfoTyp Tech)
        {
            Byte[] rsv = new Byte[28];


            // Reset first because NewVGZ is only present for type 7 and above with version over
            // 751; otherwise it stays 0.
            Tech.NewVGZ = 0;
            Tech.Nummer = r.ReadInt16();
            Tech.Nr = r.ReadInt16();
            Tech.Layer = r.ReadInt16();
            Tech.Vorschub = r.ReadInt16();
            Tech.Flach = r.ReadInt16();
            Tech.KantArt = r.ReadInt16();
            Tech.RelaisVor = r.ReadInt16();
            Tech.RelaisNach = r.ReadInt16();
            Tech.Flag = r.ReadInt16();
            Tech.Dir = r.ReadInt16();
            Tech.PauseVor = r.ReadInt16();
            Tech.PauseNach = r.ReadInt16();
            Tech.EingVorO = r.ReadInt16();
            Tech.EingVorG = r.ReadInt16();
            Tech.EingNachO = r.ReadInt16();
            Tech.EingNachG = r.ReadInt16();
            // These four inputs are stored inverted; keeping the low 8 bits of the complement
            // restores them, e.g. a stored 0xFE becomes 0x01.
            Tech.EingVorO = (Int16)(~ Tech.EingVorO & 0xFF);
            Tech.EingVorG = (Int16)(~ Tech.EingVorG & 0xFF);
            Tech.EingNachO = (Int16)(~ Tech.EingNachO & 0xFF);
            Tech.EingNachG = (Int16)(~ Tech.EingNachG & 0xFF);

            Tech.DosRelVor = r.ReadInt16();
            Tech.DosRelNach = r.ReadInt16();
            Tech.DosierZeit = r.ReadInt16();
            Tech.DWarteZeit = r.ReadInt16();
            Tech.KlebRelais = r.ReadInt16();
            Tech.KWarteZeit = r.ReadInt16();
            Tech.Spannung = r.ReadSingle();
            Tech.SichAb = r.ReadInt32();
            Tech.WDurchMes = r.ReadInt32();
            Tech.GesZust = r.ReadInt32();
            Tech.TeilZust = r.ReadInt32();
            Tech.TeilTiefe = r.ReadInt32();
            Tech.TRand = r.ReadInt32();
            Tech.ZKorr = r.ReadInt32();
            // Two reserved bytes are skipped to stay aligned with the following field.
            rsv = r.ReadBytes(2);
            Tech.DrehZahl = r.ReadInt16();
            // Before version 753 both angles are 16-bit; from 753 on they are 32-bit, so the
            // record is 4 bytes longer.
            if(OldCadFileVersion < 753)
            {
                Tech.SWinkel = r.ReadInt16();
                Tech.DWinkel = r.ReadInt16();
            }
            else
            {
                Tech.SWinkel = r.ReadInt32();
                Tech.DWinkel = r.ReadInt32();
            }
            Tech.DAnzahl = r.ReadInt16();
            Tech.ULFaktor = r.ReadInt16();
            Tech.BearbID = r.ReadInt32();
            Tech.GewSteigung = r.ReadInt16();
            Tech.Winkel = r.ReadInt16();
            if(OldCadFileType > 3)
            {
                Tech.AufMass = r.ReadInt32();
                Tech.ToolNum = r.ReadInt16();
                Tech.Surface = r.ReadInt16();
                Tech.NewVG = r.ReadSingle();
                Tech.SFlag = r.ReadInt16();
                Tech.SaugRelais = r.ReadInt16();
                Tech.KWZeitAus = r.ReadInt16();
                Tech.SWarteZeit = r.ReadInt16();
                Tech.SRueckzug = r.ReadInt32();
                Tech.SpecFlag = r.ReadInt16();
                Tech.Rel7Flag = r.ReadInt16();
                
                // Types 4 to 6 end this block with 4 reserved bytes; type 7 and above carry the
                // STL, helix and BAE fields instead.
                if(OldCadFileType < 7)
                    rsv = r.ReadBytes(4);
                else
                {
                    Tech.STLBearbeitung = r.ReadInt16();
                    Tech.STLStrategie1 = r.ReadInt16();
                    Tech.STLStrategie2 = r.ReadInt16();
                    Tech.STLFlags = r.ReadInt16();                                                      
                    Tech.STLToolNum2 = r.ReadInt16();
                    Tech.Gewinde = r.ReadInt16();
                    Tech.STLTeilerX1 = r.ReadInt32();
                    Tech.STLTeilerY1 = r.ReadInt32();
                    Tech.STLTeilerX2 = r.ReadInt32();
                    Tech.STLTeilerY2 = r.ReadInt32();
                    Tech.STLWDurchMes2 = r.ReadInt32();
                    Tech.STLGesZust2 = r.ReadInt32();
                    Tech.STLTeilZust2 = r.ReadInt32();
                    Tech.STLNewVG2 = r.ReadSingle();
                    Tech.STLBearbID2 = r.ReadInt32();
                    Tech.ZylinderDurchM = r.ReadInt32();
                    Tech.UseHelix = r.ReadInt16();
                    Tech.HelixRadPcnt = r.ReadInt16();
                    Tech.BAEDrehzahl = r.ReadInt32();
                    Tech.BAE = r.ReadInt16();
                    Tech.BAERichtung = r.ReadInt16();
                    Tech.BAEFlags = r.ReadInt16();
                    rsv = r.ReadBytes(2);
                    // Version 752 reads NewVGZ and then skips 28 reserved bytes; version 753 and
                    // later read NewVGZ, one RegelModus byte and then skip 23 bytes.
                    if(OldCadFileVersion > 751)
                    {
                        Tech.NewVGZ = r.ReadSingle();
                        if(OldCadFileVersion == 752)
                          rsv = r.ReadBytes(28);
                        else
                        {
                            Tech.RegelModus = r.ReadByte();
                            rsv = r.ReadBytes(23);
                        }
                    }
                }
            }
        }
        /***************************************************************************/
        /**                                                                       **/
        /**               Zusaetzliche technologische Informationen               **/
        /**                                                                       **/
        /***************************************************************************/
        private static void ReadOldAddTechInfoTyp(BinaryReader r, ref OldNccadAddTechInfoTyp AddTechno)
        {
            // The record is Nr, 2 reserved bytes, four Int16 fields and 20 reserved bytes, 32
            // bytes in all.
            Byte[] rsv = new Byte[20];
 
            AddTechno.Nr = r.ReadInt16();
            rsv = r.ReadBytes(2);
            AddTechno.Befehl = r.ReadInt16();
            AddTechno.DosRelais = r.ReadInt16();
            AddTechno.SaugRelais = r.ReadInt16();
            AddTechno.SaugZeit = r.ReadInt16();
            rsv = r.ReadBytes(20);
        }

        /// <summary>
        /// Reads an Int32 length and an Int16, then the bitmap bytes; nothing is returned, so the
        /// call serves to move the reader past the bitmap.
        /// </summary>
        private static void ReadOldBMP(BinaryReader r)
        {
            Int32 Len = r.ReadInt32();
            Int16 Res = r.ReadInt16();
            // The length is checked only after the Int16 is read, so it is compared against the
            // bytes that remain after that field.
            Len = CheckedLength(r, Len);
            Byte[] BMPFile = new Byte[Len];
            BMPFile = r.ReadBytes(Len);
        }
    }
}
