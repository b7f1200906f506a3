/*
 * Converts DXF text files into the program's CAD entity and group arrays, and writes the visible
 * objects of the active plane back out as DXF. On import, DXFLaden finds the BLOCKS and ENTITIES
 * sections and DurchsucheEntiti hands each entity name to a Read method. Those methods pull
 * code/value pairs through GetTwoLines, scale them with MacheKoord, MacheZahl or MacheWinkel, and
 * append the results to the static scratch arrays. An INSERT temporarily replaces the shared
 * offset SCX/SCY and DXFZoomFactor while its block is read, then restores them. Only after parsing
 * are entities and groups copied into DAT.A and given in-group order numbers. On export,
 * DXFSpeichern dispatches each entity by Typ to a Dxf method, which breaks it into LINE, ARC,
 * CIRCLE, POINT and POLYLINE records through the Write helpers; both directions report progress
 * through ShowDxfPercent, so each phase sets ActualFilePos and MaxFilePos first.
 */
using CM_M;
using DllImport;
using KOSY_UTILS;
using MAGL;
using MISC;
using Sprache_nccad;
using STRUDAT;
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace nccad
{
	/// <summary>
	/// Imports DXF entities into the scratch arrays DxfCadData and DxfCadGroups, then copies them
	/// into the active plane of a file. All import state is static, so only one import or export
	/// may run at a time.
	/// </summary>
	public class DXFImportExport
	{
		/// <summary>
		/// Growth step for DxfCadData. The import code grows the array by the same amount written
		/// as a literal 256, and WriteTTChar reuses this constant as the block size of its glyph
		/// point buffer.
		/// </summary>
		private const int DxfCadDataAddCount = 256;

		/// <summary>
		/// Growth step for DxfCadGroups. AddDXFCadGroup and AddDxfGroup add the same amount as a
		/// literal 16 whenever the next group index reaches the capacity.
		/// </summary>
		private const int DxfCadGroupsAddCount = 16;

		/// <summary>
		/// Arrowhead length along its axis, in drawing units, passed to WriteArrow by every
		/// dimension writer.
		/// </summary>
		private const double LaengePfeil = 2.5;

		/// <summary>
		/// Half the opening angle of an arrowhead in degrees. WriteArrow places the two back
		/// corners at the arrow direction plus and minus this value.
		/// </summary>
		private const double PfeilWinkel = 7.5;

		/// <summary>
		/// Scale applied by MacheKoord and to radii and text heights. DXFLaden sets it to 1. While
		/// an INSERT's block is read, it is replaced by the INSERT's X scale and restored
		/// afterwards, so scales are not multiplied across nesting levels.
		/// </summary>
		private static double DXFZoomFactor = 1.0;

		/// <summary>
		/// Group number for entities without a layer code when IgnoreLayerNummer is non-zero.
		/// DurchsucheEntiti sets it to 1 before scanning.
		/// </summary>
		private static int DefaultLayerNummer;

		/// <summary>
		/// Switch read by every entity reader: 0 sends entities without a layer (code 8) to group
		/// 1. DurchsucheEntiti resets it to 0 at the start of each import.
		/// </summary>
		private static int IgnoreLayerNummer;

		/// <summary>
		/// Offsets that MacheKoord adds to X, Y and Z values. An INSERT replaces SCX and SCY with
		/// its insertion point while its block is read and then puts the saved values back. SCZ is
		/// not changed by the code here.
		/// </summary>
		private static double SCX;

		private static double SCY;

		private static double SCZ;

		private static int Prozent;

		/// <summary>
		/// Highest percentage shown so far in the current phase. ShowDxfPercent only moves the bar
		/// forward past this value.
		/// </summary>
		private static int OldProzent;

		/// <summary>
		/// Numerator of the progress ratio: a byte position while the file is parsed, then a count
		/// of copied or exported entities.
		/// </summary>
		private static long ActualFilePos;

		/// <summary>
		/// Denominator of the progress ratio: the file length while parsing, the number of entities
		/// plus groups while copying, and the entity count while exporting.
		/// </summary>
		private static long MaxFilePos;

		private static int MainDxfInType;

		private static int SubDxfInType;

		private static int NewLayerFound;

		private static Strukturen.PUNKT DxfPunktMinDefault;

		private static Strukturen.PUNKT DxfPunktMaxDefault;

		private DXFImportExport.ImportLayInfoType[] ImportLayInfo;

		private static int LastLayInfoCount;

		/// <summary>
		/// Last filled slot of DxfCadData. Readers pre-increment it before writing and decrement it
		/// again when an entity is dropped at the group limit, so DXFLaden copies slots 1 through
		/// this value.
		/// </summary>
		private static int DxfCadDataIndex;

		/// <summary>
		/// Last used group index. It doubles as the group number stored in imported entities, so
		/// group numbers follow the order in which layer names first appear in the file.
		/// </summary>
		private static int DxfCadGroupsIndex;

		/// <summary>
		/// Current length of DxfCadData. It is kept equal to the array size so the pre-increment
		/// check knows when to grow by 256.
		/// </summary>
		private static int DxfCadDataCount;

		/// <summary>
		/// Current length of DxfCadGroups, kept equal to the array size for the same growth check
		/// in steps of 16.
		/// </summary>
		private static int DxfCadGroupsCount;

		/// <summary>
		/// Packed RGB colours indexed by group number, from which CreateCommonData picks an entity
		/// colour. DXFLaden allocates 128 entries and CreateDxfLayerColors trims them to 61.
		/// </summary>
		private static int[] DxfEntitiColors;

		/// <summary>
		/// The same palette as float RGBA values. AddDXFCadGroup uses it for the group colour, so a
		/// group and its entities share one palette entry.
		/// </summary>
		private static Strukturen.COLOR[] DxfGroupColors;

		/// <summary>
		/// Running counts per entity kind. Each reader increments its counter to build a numbered
		/// TreeName and decrements it again when the entity is dropped.
		/// </summary>
		private static DXFImportExport.DXFPartCounter DxfCount = default(DXFImportExport.DXFPartCounter);

		/// <summary>
		/// Index 0 of DxfCadData and DxfCadGroups is never filled. Entries start at 1 because the
		/// Index fields begin at 0 and are pre-incremented.
		/// </summary>
		private static Strukturen.CAD_DATEN[] DxfCadData = new Strukturen.CAD_DATEN[256];

		/// <summary>
		/// Groups created from DXF layer names. The slot index is the group number, and DXFLaden
		/// copies slots 1 upward into the active plane.
		/// </summary>
		private static Strukturen.CAD_GROUPS[] DxfCadGroups = new Strukturen.CAD_GROUPS[16];

		/// <summary>
		/// Progress window shared by import and export. DXFLaden and DXFSpeichern create and show
		/// it at the start and close it at the end, and ShowDxfPercent writes to its bar.
		/// </summary>
		private static frmProgress DxfProgress;

		/// <summary>
		/// Entity currently being exported. DXFSpeichern stores each entity here before
		/// dispatching, and DxfLangloch reads its slot mirror flag from this field rather than from
		/// its parameter, so that order has to be kept.
		/// </summary>
		private static Strukturen.CAD_DATEN CadDat = default(Strukturen.CAD_DATEN);

		/// <summary>
		/// Updates the progress bar only when the percentage rises. OldProzent has to be reset (to
		/// −1) before each phase, or a new phase stays frozen at the old value. A MaxFilePos of 0
		/// or an overflow lands in the empty catch, so no progress is shown.
		/// </summary>
		private static void ShowDxfPercent(int Flag)
		{
			int prozent = 0;
			try
			{
				// Example: position 512 of 2048 bytes gives 51200/2048 = 25, then +0.5 truncates
				// to 25.
				prozent = (int)((double)(checked(ActualFilePos * 100L) / MaxFilePos) + 0.5);
				// Clamps the result to 0..100 so the progress bar never receives a value outside
				// its range, even if ActualFilePos runs past MaxFilePos.
				prozent = Math.Min(100, Math.Max(0, prozent));
				if (prozent > OldProzent)
				{
					DxfProgress.progBarProgress.Value = prozent;
					OldProzent = prozent;
					// Lets the progress window repaint, because import and export run as one long
					// loop on the UI thread.
					System.Windows.Forms.Application.DoEvents();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Widens PMin and PMax so they include P, axis by axis for X, Y, Z, A, B, C, U and V; W is
		/// left as it was. Example: PMin (0, 5) and P (2, 1) give PMin (0, 1).
		/// </summary>
		private void PunktMinMax(ref Strukturen.PUNKT PMin, ref Strukturen.PUNKT PMax, Strukturen.PUNKT P)
		{
			PMin.X = Math.Min(PMin.X, P.X);
			PMin.Y = Math.Min(PMin.Y, P.Y);
			PMin.Z = Math.Min(PMin.Z, P.Z);
			PMin.A = Math.Min(PMin.A, P.A);
			PMin.B = Math.Min(PMin.B, P.B);
			PMin.C = Math.Min(PMin.C, P.C);
			PMin.U = Math.Min(PMin.U, P.U);
			PMin.V = Math.Min(PMin.V, P.V);
			PMax.X = Math.Max(PMax.X, P.X);
			PMax.Y = Math.Max(PMax.Y, P.Y);
			PMax.Z = Math.Max(PMax.Z, P.Z);
			PMax.A = Math.Max(PMax.A, P.A);
			PMax.B = Math.Max(PMax.B, P.B);
			PMax.C = Math.Max(PMax.C, P.C);
			PMax.U = Math.Max(PMax.U, P.U);
			PMax.V = Math.Max(PMax.V, P.V);
		}

		/// <summary>
		/// Bounding box of one entity. It starts from ±1E+250 so the first point sets both min and
		/// max. Types not listed leave the box inverted.
		/// </summary>
		private void ZTeilMinMax(out Strukturen.PUNKT PMin, out Strukturen.PUNKT PMax, Strukturen.CAD_DATEN Entity)
		{
			PMin.X = 1E+250;
			PMin.Y = 1E+250;
			PMin.Z = 1E+250;
			PMin.A = 1E+250;
			PMin.B = 1E+250;
			PMin.C = 1E+250;
			PMin.U = 1E+250;
			PMin.V = 1E+250;
			PMin.W = 1E+250;
			PMax.X = -1E+250;
			PMax.Y = -1E+250;
			PMax.Z = -1E+250;
			PMax.A = -1E+250;
			PMax.B = -1E+250;
			PMax.C = -1E+250;
			PMax.U = -1E+250;
			PMax.V = -1E+250;
			PMax.W = -1E+250;
			// Starts the helper point from the initial minimum, so only X and Y need to be set for
			// each extreme point below. Its other axes keep the start value.
			Strukturen.PUNKT hilfsPunkt = PMin;
			// Case 2 reads Gerade's two end points, 3 Rechteck's four corners, 4 and 5 KreisBogen,
			// 6 Polygon's points, 12 Punkt and 13 PunkteListe.
			switch (Entity.Typ)
			{
				case 2:
					this.PunktMinMax(ref PMin, ref PMax, Entity.Gerade.P1);
					this.PunktMinMax(ref PMin, ref PMax, Entity.Gerade.P2);
					return;
				case 3:
					this.PunktMinMax(ref PMin, ref PMax, Entity.Rechteck.P1);
					this.PunktMinMax(ref PMin, ref PMax, Entity.Rechteck.P2);
					this.PunktMinMax(ref PMin, ref PMax, Entity.Rechteck.P3);
					this.PunktMinMax(ref PMin, ref PMax, Entity.Rechteck.P4);
					return;
				case 4:
					// Full circle: the four corners of the enclosing square are enough.
					hilfsPunkt.X = Entity.KreisBogen.M.X + Entity.KreisBogen.Radius;
					hilfsPunkt.Y = Entity.KreisBogen.M.Y + Entity.KreisBogen.Radius;
					this.PunktMinMax(ref PMin, ref PMax, hilfsPunkt);
					hilfsPunkt.X = Entity.KreisBogen.M.X - Entity.KreisBogen.Radius;
					hilfsPunkt.Y = Entity.KreisBogen.M.Y + Entity.KreisBogen.Radius;
					this.PunktMinMax(ref PMin, ref PMax, hilfsPunkt);
					hilfsPunkt.X = Entity.KreisBogen.M.X - Entity.KreisBogen.Radius;
					hilfsPunkt.Y = Entity.KreisBogen.M.Y - Entity.KreisBogen.Radius;
					this.PunktMinMax(ref PMin, ref PMax, hilfsPunkt);
					hilfsPunkt.X = Entity.KreisBogen.M.X + Entity.KreisBogen.Radius;
					hilfsPunkt.Y = Entity.KreisBogen.M.Y - Entity.KreisBogen.Radius;
					this.PunktMinMax(ref PMin, ref PMax, hilfsPunkt);
					return;
				case 5:
					// An arc's own end points always belong to its box. The loop below adds only
					// the axis points that lie between them.
					this.PunktMinMax(ref PMin, ref PMax, Entity.KreisBogen.Startpunkt);
					this.PunktMinMax(ref PMin, ref PMax, Entity.KreisBogen.Endpunkt);
					// Angles here are whole milli-degrees, so 90° = 90000. The start is rounded up
					// to the next quarter and the end is moved past 360000 when the arc wraps, so
					// that every axis crossing between them is added.
					int quadrant = (int)(Entity.KreisBogen.Startwinkel / Math.PI * 180000.0);
					int endQuadrant = (int)(Entity.KreisBogen.Endwinkel / Math.PI * 180000.0);
					if (Entity.KreisBogen.Endwinkel < Entity.KreisBogen.Startwinkel)
					{
						endQuadrant += 360000;
					}
					// A start of exactly 0 is rounded up to 90000. The 0° point is already covered
					// by the start point.
					if (quadrant <= 90000)
					{
						quadrant = 90000;
					}
					else if (quadrant <= 180000)
					{
						quadrant = 180000;
					}
					else if (quadrant <= 270000)
					{
						quadrant = 270000;
					}
					else
					{
						quadrant = 360000;
					}
					// Example: start 0.5 rad gives 28647 and rounds up to 90000, and end 2.0 rad
					// gives 114591, so only the top point at 90000 is added. If the first axis
					// crossing already lies past the end, the box holds just the two end points.
					if (quadrant >= endQuadrant)
					{
						return;
					}
					// Cases up to 630000 cover arcs that wrap once past 360°.
					do
					{
						// Example of a wrapping arc: start 5.0 rad gives 286478, rounded up to
						// 360000. End 1.0 rad gives 57295, raised to 417295. The +X point at
						// 360000 is added, and 450000 stops the loop.
						switch (quadrant)
						{
							case 0:
							case 360000:
							case 720000:
								hilfsPunkt.X = Entity.KreisBogen.M.X + Entity.KreisBogen.Radius;
								hilfsPunkt.Y = Entity.KreisBogen.M.Y;
								break;
							case 90000:
							case 450000:
								hilfsPunkt.X = Entity.KreisBogen.M.X;
								hilfsPunkt.Y = Entity.KreisBogen.M.Y + Entity.KreisBogen.Radius;
								break;
							case 180000:
							case 540000:
								hilfsPunkt.X = Entity.KreisBogen.M.X - Entity.KreisBogen.Radius;
								hilfsPunkt.Y = Entity.KreisBogen.M.Y;
								break;
							case 270000:
							case 630000:
								hilfsPunkt.X = Entity.KreisBogen.M.X;
								hilfsPunkt.Y = Entity.KreisBogen.M.Y - Entity.KreisBogen.Radius;
								break;
						}
						this.PunktMinMax(ref PMin, ref PMax, hilfsPunkt);
						quadrant += 90000;
					}
					while (quadrant < endQuadrant);
					return;
				case 6:
					// LastIndex is the last valid point, so the loop includes it. A LastIndex of
					// −1 adds nothing and leaves the box inverted.
					for (int punktIndex = 0; punktIndex <= Entity.Polygon.LastIndex; punktIndex++)
					{
						this.PunktMinMax(ref PMin, ref PMax, Entity.Polygon.Points[punktIndex]);
					}
					return;
				case 12:
					this.PunktMinMax(ref PMin, ref PMax, Entity.Punkt);
					return;
				case 13:
					for (int punktIndex = 0; punktIndex <= Entity.PunkteListe.LastIndex; punktIndex++)
					{
						this.PunktMinMax(ref PMin, ref PMax, Entity.PunkteListe.Points[punktIndex]);
					}
					return;
			}
		}

		private string MyOemToChar(string Text)
		{
			int oemCodePage = CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
			Encoding encoding = Encoding.GetEncoding(oemCodePage);
			byte[] bytes = encoding.GetBytes(Text);
			return bytes.ToString();
		}

		/// <summary>
		/// Reads one line byte by byte and accepts CR, LF, CRLF or LFCR as the line end. When the
		/// byte after CR or LF is not its partner, it is pushed back. Each byte maps to one char,
		/// so non-ASCII text comes out as Latin-1 code points.
		/// </summary>
		private static string MyReadLine(BinaryReader r)
		{
			string text = "";
			string zeichen = "";
			byte[] buffer = new byte[1];
			try
			{
				// Position never exceeds Length while reading, so the loop really ends through the
				// EndOfStreamException that ReadByte throws at end of file, handled below.
				while (r.BaseStream.Position <= r.BaseStream.Length)
				{
					buffer[0] = r.ReadByte();
					// Each byte becomes the char with the same code, with no decoding step.
					zeichen = ((char)buffer[0]).ToString();
					if (zeichen == "\r")
					{
						buffer[0] = r.ReadByte();
						zeichen = ((char)buffer[0]).ToString();
						if (zeichen == "\n")
						{
							return text;
						}
						// Moves back one byte so the next read starts with the character that
						// followed the lone CR.
						r.BaseStream.Position -= 1L;
						return text;
					}
					if (zeichen == "\n")
					{
						buffer[0] = r.ReadByte();
						zeichen = ((char)buffer[0]).ToString();
						if (zeichen == "\r")
						{
							return text;
						}
						r.BaseStream.Position -= 1L;
						return text;
					}
					// The line grows one character at a time. CR and LF never enter the result.
					text += zeichen;
				}
				return text;
			}
			catch (EndOfStreamException)
			{
				// A last line without a line end is still returned. An empty remainder becomes
				// null, which callers read as end of file.
				if (text.Length == 0)
				{
					return null;
				}
				return text;
			}
			catch (Exception)
			{
				// Any other read error is reported in the same way as end of file.
				return null;
			}
		}

		private static string GetFileLine(BinaryReader r, out bool ExFlag)
		{
			string text = "";
			text = DXFImportExport.MyReadLine(r);
			// End of file comes back as an empty string with ExFlag set, so callers must check
			// ExFlag rather than the text.
			if (text == null)
			{
				ExFlag = true;
				text = "";
			}
			else
			{
				ExFlag = false;
			}
			// Trimming lets indented DXF code lines such as "  0" compare equal to "0".
			return text.Trim();
		}

		/// <summary>
		/// A DXF item is a code line followed by a value line. Both are trimmed. ExFlag is set if
		/// either line is missing.
		/// </summary>
		private static void GetTwoLines(BinaryReader r, out string DXFCode, out string DXFWert, out bool ExFlag)
		{
			string text = "";
			ExFlag = false;
			DXFCode = "";
			DXFWert = "";
			text = DXFImportExport.MyReadLine(r);
			if (text == null)
			{
				ExFlag = true;
				// Both outputs stay empty when the code line is missing.
				return;
			}
			DXFCode = text.Trim();
			text = DXFImportExport.MyReadLine(r);
			if (text == null)
			{
				ExFlag = true;
				// Here DXFCode is already set, but DXFWert stays empty.
				return;
			}
			DXFWert = text.Trim();
		}

		/// <summary>
		/// Skips pairs until the code equals DXFCode. ErrorCode is 54 if the file ends first,
		/// otherwise 0. DXFWert then holds the value of the matching pair.
		/// </summary>
		private static void NimmZwei(BinaryReader r, string DXFCode, out string DXFWert, out int ErrorCode)
		{
			string gelesenerCode = "";
			bool exFlag = false;
			// Starts as 54, so an early end of file leaves that code.
			ErrorCode = 54;
			do
			{
				// Values of skipped pairs are discarded. At end of file DXFWert is left empty, so
				// callers that loop on a name stop through ErrorCode instead.
				DXFImportExport.GetTwoLines(r, out gelesenerCode, out DXFWert, out exFlag);
				if (exFlag)
				{
					break;
				}
			}
			while (gelesenerCode != DXFCode);
			if (!exFlag)
			{
				ErrorCode = 0;
			}
		}

		/// <summary>
		/// Value in mm (inch files × 25.4), times the current zoom, plus the block insert offset.
		/// Example: "2" in an inch file with zoom 1 and offset 10 gives 60.8.
		/// </summary>
		private static double MacheKoord(string DXFWert, double Offset)
		{
			// double.Parse with the invariant culture expects a decimal point. A value that is not
			// a number throws FormatException to the caller.
			double wert = DXFImportExport.MacheZahl(DXFWert);
			// The offset is added after scaling, so it is not itself multiplied by the zoom.
			wert = wert * DXFImportExport.DXFZoomFactor + Offset;
			return wert;
		}

		/// <summary>
		/// Single-precision form of MacheKoord: it parses, converts inch to mm, scales by the zoom
		/// and adds the offset, in that order. Example: "1.5" in a mm file with zoom 2 and offset 0
		/// gives 3.
		/// </summary>
		private static float MacheKoordSng(string DXFWert, float Offset)
		{
			float wert = float.Parse(DXFWert, CultureInfo.InvariantCulture);
			if (DAT.A.DxfInchFlag != 0)
			{
				wert *= 25.4f;
			}
			wert = wert * (float)DXFImportExport.DXFZoomFactor + Offset;
			return wert;
		}

		/// <summary>
		/// Parses a length and converts inch files to mm, without zoom or offset; readers apply the
		/// zoom themselves where needed. Example: "5" in an inch file gives 127.
		/// </summary>
		private static double MacheZahl(string DXFWert)
		{
			double wert = double.Parse(DXFWert, CultureInfo.InvariantCulture);
			if (DAT.A.DxfInchFlag != 0)
			{
				wert *= 25.4;
			}
			return wert;
		}

		/// <summary>
		/// Degrees to radians, brought into [0, 2π) with one correction only. Inputs outside
		/// −360..720 degrees stay outside that range.
		/// </summary>
		private static double MacheWinkel(string DXFWert)
		{
			// Example: "450" gives 7.854 rad, and one subtraction of 2π leaves 1.571 (90°). "−90"
			// gives −1.571, which becomes 4.712 (270°).
			double winkel = double.Parse(DXFWert, CultureInfo.InvariantCulture) / 180.0 * Math.PI;
			double vollkreis = 6.2831853071795862;
			if (winkel >= vollkreis)
			{
				winkel -= vollkreis;
			}
			else if (winkel < 0.0)
			{
				winkel += vollkreis;
			}
			return winkel;
		}

		/// <summary>
		/// Finds the arc centre from a polyline bulge (tan of a quarter of the included angle).
		/// Math.Tan(2·atan(b)) is tan of half the included angle, so the centre lies
		/// halfChord/tan(θ/2) from the chord midpoint, perpendicular to the chord. Example: bulge 1
		/// is a semicircle, tan(π/2) is huge, and the centre lands on the chord midpoint. Bulge 0
		/// returns the midpoint unchanged.
		/// </summary>
		private static void CalcPolyArcCenter(double ArcTangens, double XA, double YA, double XE, double YE, out double XM, out double YM)
		{
			// Starts from the chord midpoint. For a non-zero bulge the centre is then moved along
			// the chord's normal.
			double mitteX = (XA + XE) / 2.0;
			double mitteY = (YA + YE) / 2.0;
			if (ArcTangens != 0.0)
			{
				double tangens = Math.Tan(2.0 * Math.Atan(ArcTangens));
				double deltaX = XE - XA;
				double deltaY = YE - YA;
				double halbeSehne = Math.Sqrt(deltaX * deltaX + deltaY * deltaY) / 2.0;
				// Example: chord (0,0) to (2,0) with bulge 0.4142 (a 90° arc). 2·atan gives π/4
				// and its tangent is 1; half the chord is 1, so the distance is 1 and the centre
				// lands at (1,1) when DrehWink of (2,0) is 0.
				double abstand = halbeSehne / tangens;
				// The normal points 90° to the left of the A-to-E direction. Callers pass a
				// positive bulge and choose the order of A and E to pick the side.
				double richtung = TrigonometrieGeometrie.DrehWink(deltaX, deltaY) + 1.5707963267948966;
				if (richtung > 6.2831853071795862)
				{
					richtung -= 6.2831853071795862;
				}
				deltaX = Math.Cos(richtung) * abstand;
				deltaY = Math.Sin(richtung) * abstand;
				mitteX += deltaX;
				mitteY += deltaY;
			}
			XM = mitteX;
			YM = mitteY;
		}

		private static int FarbKennung(string DXFWert)
		{
			return 1;
		}

		private static int LinienKennung(string DXFWert)
		{
			// Trims first. The comparison is case-sensitive, so "gestrichelt" in lower case gives
			// 1.
			DXFWert = DXFWert.Trim();
			// German linetype names map to line styles 2..8. Any other name, including the
			// default, is 1.
			if (DXFWert == "GESTRICHELT")
			{
				return 2;
			}
			if (DXFWert == "VERDECKT")
			{
				return 3;
			}
			if (DXFWert == "MITTE" || DXFWert == "PHANTOM")
			{
				return 4;
			}
			if (DXFWert == "PUNKT")
			{
				return 5;
			}
			if (DXFWert == "STRICHPUNKT")
			{
				return 6;
			}
			if (DXFWert == "RAND")
			{
				return 7;
			}
			if (DXFWert == "GETRENNT")
			{
				return 8;
			}
			return 1;
		}

		/// <summary>
		/// Returns the index of a group with this name, or appends a group that carries only the
		/// name. The search starts at slot 0. Example of growth: with 16 slots, the new group at
		/// index 16 raises the capacity to 32.
		/// </summary>
		private int AddDxfGroup(string DXFWert)
		{
			for (int gruppenIndex = 0; gruppenIndex <= DXFImportExport.DxfCadGroupsIndex; gruppenIndex++)
			{
				if (DXFImportExport.DxfCadGroups[gruppenIndex].Name == DXFWert)
				{
					return gruppenIndex;
				}
			}
			DXFImportExport.DxfCadGroupsIndex++;
			if (DXFImportExport.DxfCadGroupsIndex >= DXFImportExport.DxfCadGroupsCount)
			{
				DXFImportExport.DxfCadGroupsCount += 16;
				Array.Resize<Strukturen.CAD_GROUPS>(ref DXFImportExport.DxfCadGroups, DXFImportExport.DxfCadGroupsCount);
			}
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Name = DXFWert;
			return DXFImportExport.DxfCadGroupsIndex;
		}

		/// <summary>
		/// Stores the entity in the next slot, growing the array by 256 when the slot reaches the
		/// capacity. The readers below perform the same steps inline.
		/// </summary>
		private void AddDxfEntiti(Strukturen.CAD_DATEN DxfEntiti)
		{
			DXFImportExport.DxfCadDataIndex++;
			if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
			{
				DXFImportExport.DxfCadDataCount += 256;
				Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
			}
			DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex] = DxfEntiti;
		}

		/// <summary>
		/// Fills the fields every imported entity shares. The colour index wraps into 1..Length−1
		/// so index 0 (black) is never reused. Example: with 61 colours, GroupNr 61 gives 61 % 60 +
		/// 1 = 2.
		/// </summary>
		private static void CreateCommonData(ref Strukturen.CAD_DATEN CadData, int FileNr, int LineType, int GroupNr, ref bool AnzahlGruppenErreicht)
		{
			CadData.Visible = true;
			CadData.Gesperrt = false;
			CadData.Objekte = 0;
			// LineType comes from LinienKennung; points always receive 1 from their callers.
			CadData.CAD_Linienart = LineType;
			CadData.CAD_Linienbreite = 1;
			CadData.Color = 65280;
			int farbIndex;
			if (GroupNr < DXFImportExport.DxfEntitiColors.Length)
			{
				farbIndex = GroupNr;
			}
			else
			{
				farbIndex = GroupNr % (DXFImportExport.DxfEntitiColors.Length - 1) + 1;
			}
			CadData.Color = DXFImportExport.DxfEntitiColors[farbIndex];
			// Technologie starts from the program's default technology. Only the group fields are
			// overwritten next.
			CadData.Technologie = DAT.A.DefaultTechno;
			// Groups beyond the per-plane maximum are not assigned. The caller sees
			// AnzahlGruppenErreicht and drops the entity.
			if (GroupNr <= DAT.A.MaxAnzahlGruppenProEbene)
			{
				CadData.Technologie.Group = GroupNr;
				CadData.Technologie.GroupName = DXFImportExport.DxfCadGroups[GroupNr].Name;
			}
			else
			{
				AnzahlGruppenErreicht = true;
			}
			// Every imported entity goes to the plane that is active in file FileNr at import
			// time.
			CadData.EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
		}

		/// <summary>
		/// Reads the rest of a LINE entity after its "0 LINE" pair. The loop ends when the X and Y
		/// of both points have been seen, or at the next "0" pair. Pairs after the fourth value,
		/// such as a trailing Z, are left for the caller's NimmZwei to skip.
		/// </summary>
		private static void ReadLine(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int werteAnzahl = 0;
			int layerNr;
			// Without a layer code (8), the entity goes to group 1 (IgnoreLayerNummer 0) or to
			// DefaultLayerNummer.
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			int linienArt = 1;
			// Stays 54 if the file ends inside the entity.
			ErrorCode = 54;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			double x1 = 0.0;
			double y1 = 0.0;
			double z1 = 0.0;
			double x2 = 0.0;
			double y2 = 0.0;
			double z2 = 0.0;
			long position;
			bool gruppenLimit = false;
			do
			{
				// Start of the current pair, kept so a following entity's "0" pair can be pushed
				// back.
				position = r.BaseStream.Position;
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					break;
				}
				if (dxfCode == "8")
				{
					// Each new layer name becomes a group on the spot, even if the entity is later
					// dropped.
					layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
				}
				else if (dxfCode == "6")
				{
					linienArt = DXFImportExport.LinienKennung(dxfWert);
					// Any non-continuous linetype forces the entity into group 9, whatever its
					// layer.
					if (linienArt > 1)
					{
						layerNr = 9;
					}
				}
				else if (dxfCode == "10")
				{
					// X and Y of the first point are scaled and shifted by the current block
					// offset.
					x1 = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					y1 = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "30")
				{
					// Z values are parsed but not counted, so a LINE is complete after X and Y of
					// both points.
					z1 = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCZ);
				}
				else if (dxfCode == "11")
				{
					x2 = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "21")
				{
					y2 = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "31")
				{
					z2 = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCZ);
				}
			}
			while (werteAnzahl != 4);
			// Rewinds to the "0" pair so the caller's NimmZwei reads the next entity name.
			if (dxfCode == "0")
			{
				r.BaseStream.Position = position;
			}
			// Progress is reported at the start of the last pair read.
			DXFImportExport.ActualFilePos = position;
			DXFImportExport.ShowDxfPercent(0);
			if (werteAnzahl == 4)
			{
				ErrorCode = 0;
			}
			else
			{
				// A LINE cut short by the next entity gives 53. The entity loops stop on any
				// non-zero code, so the rest of the file is then not read.
				ErrorCode = 53;
				return;
			}
			// Reserves the next slot, growing the array by 256 when it reaches the capacity.
			DXFImportExport.DxfCadDataIndex++;
			if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
			{
				DXFImportExport.DxfCadDataCount += 256;
				Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
			}
			// A line whose ends coincide within DAT.A.Limit is stored as a point (Typ 12).
			if (Algebra.Ungefaehr_gleich(x1, x2, DAT.A.Limit) && Algebra.Ungefaehr_gleich(y1, y2, DAT.A.Limit))
			{
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 12;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.X = x1;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.Y = y1;
				DXFImportExport.DxfCount.Punkt++;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1245) + " " + DXFImportExport.DxfCount.Punkt.ToString();
				DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, 1, layerNr, ref gruppenLimit);
				// Group limit reached: takes the slot and the name counter back. The filled slot
				// is overwritten by the next entity.
				if (gruppenLimit)
				{
					DXFImportExport.DxfCadDataIndex--;
					DXFImportExport.DxfCount.Punkt--;
				}
			}
			else
			{
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 2;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1.X = x1;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1.Y = y1;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P2.X = x2;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P2.Y = y2;
				// Centre, length and angle are derived from the two end points by FileImportExport
				// helpers.
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.M = FileImportExport.CalcCenterPointXYZ(DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1, DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P2);
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.L = FileImportExport.CalcDistancePointsXYZ(DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1, DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P2);
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.GradWinkel = FileImportExport.CalcAnglePoints(DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1, DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P2, 0, true);
				// The origin of a line is its first end point.
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1.X;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1.Y;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Gerade.P1.Z;
				DXFImportExport.DxfCount.Gerade++;
				// TreeName is localized text 1225 followed by the running line count, so the third
				// line gets the suffix " 3".
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1225) + " " + DXFImportExport.DxfCount.Gerade.ToString();
				DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
				if (gruppenLimit)
				{
					DXFImportExport.DxfCadDataIndex--;
					DXFImportExport.DxfCount.Gerade--;
				}
			}
		}

		/// <summary>
		/// Reads a CIRCLE: centre X and Y plus the radius (code 40). As with LINE, the loop stops
		/// after three values or at the next "0" pair.
		/// </summary>
		private static void ReadCircle(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int werteAnzahl = 0;
			int layerNr;
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			int linienArt = 1;
			ErrorCode = 54;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			double mittelpunktX = 0.0;
			double mittelpunktY = 0.0;
			double radius = 0.0;
			long position;
			bool gruppenLimit = false;
			do
			{
				position = r.BaseStream.Position;
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					break;
				}
				if (dxfCode == "8")
				{
					layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
				}
				else if (dxfCode == "6")
				{
					linienArt = DXFImportExport.LinienKennung(dxfWert);
					if (linienArt > 1)
					{
						layerNr = 9;
					}
				}
				else if (dxfCode == "10")
				{
					mittelpunktX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					mittelpunktY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "40")
				{
					// The radius is converted and zoomed but not offset. Example: "5" in an inch
					// file at zoom 1 gives 127.
					radius = DXFImportExport.MacheZahl(dxfWert) * DXFImportExport.DXFZoomFactor;
					werteAnzahl++;
				}
			}
			while (werteAnzahl != 3);
			if (dxfCode == "0")
			{
				r.BaseStream.Position = position;
			}
			DXFImportExport.ActualFilePos = position;
			DXFImportExport.ShowDxfPercent(0);
			if (werteAnzahl == 3)
			{
				ErrorCode = 0;
			}
			else
			{
				ErrorCode = 53;
				return;
			}
			DXFImportExport.DxfCadDataIndex++;
			if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
			{
				DXFImportExport.DxfCadDataCount += 256;
				Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
			}
			// A radius of 0 or less turns the circle into a point at its centre.
			if (radius > 0.0)
			{
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 4;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X = mittelpunktX;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y = mittelpunktY;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.X = mittelpunktX + radius;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.Y = mittelpunktY;
				// A full circle starts and ends at angle 0 on the +X side of the centre.
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Radius = radius;
				// Start angle, end angle and Zentriwinkel are all 0 for a full circle.
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startwinkel = 0.0;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endwinkel = 0.0;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = 0.0;
				DXFImportExport.DxfCount.Kreis++;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1229) + " " + DXFImportExport.DxfCount.Kreis.ToString();
				// The origin of a circle is its centre.
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Z;
				DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
				if (gruppenLimit)
				{
					DXFImportExport.DxfCadDataIndex--;
					DXFImportExport.DxfCount.Kreis--;
				}
			}
			else
			{
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 12;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.X = mittelpunktX;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.Y = mittelpunktY;
				DXFImportExport.DxfCount.Punkt++;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1245) + " " + DXFImportExport.DxfCount.Punkt.ToString();
				DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, 1, layerNr, ref gruppenLimit);
				if (gruppenLimit)
				{
					DXFImportExport.DxfCadDataIndex--;
					DXFImportExport.DxfCount.Punkt--;
				}
			}
		}

		/// <summary>
		/// Returns the group index for a layer name, creating and initialising the group when the
		/// name is new. The search runs over slots 0 through the last index, so each name gets one
		/// group per import.
		/// </summary>
		private static int AddDXFCadGroup(string DxfWert, int FileNr)
		{
			for (int gruppenIndex = 0; gruppenIndex <= DXFImportExport.DxfCadGroupsIndex; gruppenIndex++)
			{
				if (DXFImportExport.DxfCadGroups[gruppenIndex].Name == DxfWert)
				{
					return gruppenIndex;
				}
			}
			DXFImportExport.DxfCadGroupsIndex++;
			if (DXFImportExport.DxfCadGroupsIndex >= DXFImportExport.DxfCadGroupsCount)
			{
				DXFImportExport.DxfCadGroupsCount += 16;
				Array.Resize<Strukturen.CAD_GROUPS>(ref DXFImportExport.DxfCadGroups, DXFImportExport.DxfCadGroupsCount);
			}
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Name = DxfWert;
			// Nr and GroupOrderNr both equal the slot index, so groups keep the order in which
			// their layers first appear.
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Nr = DXFImportExport.DxfCadGroupsIndex;
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Visible = true;
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Aktiv = true;
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Gesperrt = false;
			int farbIndex;
			// The colour index wraps in the same way as in CreateCommonData. Example: with 61
			// colours, group 75 gives 75 % 60 + 1 = 16.
			if (DXFImportExport.DxfCadGroupsIndex < DXFImportExport.DxfGroupColors.Length)
			{
				farbIndex = DXFImportExport.DxfCadGroupsIndex;
			}
			else
			{
				farbIndex = DXFImportExport.DxfCadGroupsIndex % (DXFImportExport.DxfGroupColors.Length - 1) + 1;
			}
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Color = DXFImportExport.DxfGroupColors[farbIndex];
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Typ = 2;
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Dokumentation = false;
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].GroupOrderNr = DXFImportExport.DxfCadGroupsIndex;
			// The group belongs to the plane active in file FileNr.
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].EbeneNr = DAT.A.File_Data[FileNr].ActivePlane;
			// The processing unit comes from DAT.A.IndexBAE.
			DXFImportExport.DxfCadGroups[DXFImportExport.DxfCadGroupsIndex].Technologie.Bearbeitungseinheit = DAT.A.IndexBAE;
			return DXFImportExport.DxfCadGroupsIndex;
		}

		/// <summary>
		/// Reads an ARC: centre, radius and the two angles, five values in all. DXF measures arcs
		/// counter-clockwise from code 50 to code 51. Storing 50 as the end angle and 51 as the
		/// start angle turns this into the clockwise internal order.
		/// </summary>
		private static void ReadArc(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int werteAnzahl = 0;
			int layerNr;
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			int linienArt = 1;
			ErrorCode = 54;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			double mittelpunktX = 0.0;
			double mittelpunktY = 0.0;
			double radius = 0.0;
			double startWinkel = 0.0;
			double endWinkel = 0.0;
			long position;
			bool gruppenLimit = false;
			do
			{
				position = r.BaseStream.Position;
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					break;
				}
				if (dxfCode == "8")
				{
					layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
				}
				else if (dxfCode == "6")
				{
					linienArt = DXFImportExport.LinienKennung(dxfWert);
					if (linienArt > 1)
					{
						layerNr = 9;
					}
				}
				else if (dxfCode == "10")
				{
					mittelpunktX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					mittelpunktY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "40")
				{
					radius = DXFImportExport.MacheZahl(dxfWert) * DXFImportExport.DXFZoomFactor;
					werteAnzahl++;
				}
				else if (dxfCode == "50")
				{
					// Example: codes 50 = 0 and 51 = 90 give Startwinkel π/2 and Endwinkel 0, so
					// the arc runs clockwise from the top of the circle to its +X point.
					endWinkel = DXFImportExport.MacheWinkel(dxfWert);
					werteAnzahl++;
				}
				else if (dxfCode == "51")
				{
					startWinkel = DXFImportExport.MacheWinkel(dxfWert);
					werteAnzahl++;
				}
			}
			while (werteAnzahl != 5);
			if (dxfCode == "0")
			{
				r.BaseStream.Position = position;
			}
			DXFImportExport.ActualFilePos = position;
			DXFImportExport.ShowDxfPercent(0);
			if (werteAnzahl == 5)
			{
				ErrorCode = 0;
			}
			else
			{
				ErrorCode = 53;
				return;
			}
			DXFImportExport.DxfCadDataIndex++;
			if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
			{
				DXFImportExport.DxfCadDataCount += 256;
				Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
			}
			// A zero radius or equal angles degrade the arc to a point at the centre.
			if (radius != 0.0 && startWinkel != endWinkel)
			{
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 5;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X = mittelpunktX;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y = mittelpunktY;
				// Start and end points come from the centre, radius and angle, so they lie exactly
				// on the circle.
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.X = mittelpunktX + radius * Math.Cos(startWinkel);
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.Y = mittelpunktY + radius * Math.Sin(startWinkel);
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt.X = mittelpunktX + radius * Math.Cos(endWinkel);
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt.Y = mittelpunktY + radius * Math.Sin(endWinkel);
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Radius = radius;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startwinkel = startWinkel;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endwinkel = endWinkel;
				// Clockwise sweep from start to end. When start ≤ end it wraps through 0, for
				// example start 0.5 and end 1.0 gives 2π − 0.5.
				if (startWinkel > endWinkel)
				{
					// Example continued: start π/2 and end 0 give a Zentriwinkel of π/2.
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = startWinkel - endWinkel;
				}
				else
				{
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = 6.2831853071795862 + startWinkel - endWinkel;
				}
				DXFImportExport.DxfCount.Bogen++;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1233) + " " + DXFImportExport.DxfCount.Bogen.ToString();
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Z;
				DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
				if (gruppenLimit)
				{
					DXFImportExport.DxfCadDataIndex--;
					DXFImportExport.DxfCount.Bogen--;
				}
			}
			else
			{
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 12;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.X = mittelpunktX;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.Y = mittelpunktY;
				DXFImportExport.DxfCount.Punkt++;
				DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1245) + " " + DXFImportExport.DxfCount.Punkt.ToString();
				DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, 1, layerNr, ref gruppenLimit);
				if (gruppenLimit)
				{
					DXFImportExport.DxfCadDataIndex--;
					DXFImportExport.DxfCount.Punkt--;
				}
			}
		}

		/// <summary>
		/// Reads one VERTEX. InfoFlag bit 1 is set for vertex flags exactly 16; bit 2 for a plain
		/// X/Y vertex; bit 4 for X/Y with a non-zero bulge. The caller accepts only the values 2
		/// and 4, so flagged vertices are skipped.
		/// </summary>
		private static void ReadVertex(BinaryReader r, out double XWert, out double YWert, out double PolyTangens, out int InfoFlag, out int ErrorCode)
		{
			XWert = 0.0;
			YWert = 0.0;
			ErrorCode = 54;
			int werteAnzahl = 0;
			InfoFlag = 0;
			int vertexFlags = 0;
			PolyTangens = 0.0;
			long position;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			while (true)
			{
				// Remembers the start of each pair so the "0" pair of the next record can be
				// pushed back.
				position = r.BaseStream.Position;
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					// Leaves the stream on the "0" pair so the polyline loop sees the next VERTEX
					// or SEQEND.
					r.BaseStream.Position = position;
					break;
				}
				if (dxfCode == "10")
				{
					XWert = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					YWert = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "42")
				{
					// The bulge keeps its sign. ReadSimplePolyline uses that sign to pick the arc
					// direction.
					PolyTangens = DXFImportExport.MacheZahl(dxfWert);
					// A bulge of 0 is not counted, so the vertex reports as a straight one.
					if (PolyTangens != 0.0)
					{
						werteAnzahl++;
					}
				}
				else if (dxfCode == "70")
				{
					// Convert.ToInt32 throws FormatException for a flag value that is not an
					// integer. DXF uses vertex flag 16 for spline frame control points.
					vertexFlags = Convert.ToInt32(dxfWert);
					if (vertexFlags == 16)
					{
						InfoFlag = 1;
					}
				}
				// Progress is updated for every pair of the vertex.
				DXFImportExport.ActualFilePos = position;
				DXFImportExport.ShowDxfPercent(0);
			}
			// Example: a vertex with X, Y and flag 16 ends with InfoFlag 3 and is ignored by the
			// caller. A vertex with only X ends with 0 and is ignored as well.
			if (werteAnzahl == 2)
			{
				InfoFlag |= 2;
			}
			else if (werteAnzahl == 3)
			{
				InfoFlag |= 4;
			}
			// Success is reported even when the vertex lacked coordinates; InfoFlag tells the
			// caller.
			ErrorCode = 0;
		}

		/// <summary>
		/// Splits an old-style POLYLINE into pieces. Straight runs collect in punkte and become one
		/// polygon (Typ 6); each bulged segment becomes its own arc (Typ 5). The open polygon is
		/// flushed before every arc so that the output order follows the file.
		/// </summary>
		private static void ReadSimplePolyline(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int layerNr;
			int linienArt;
			int polyFlags;
			int vertexInfo;
			// segmentArt describes the segment that starts at the current vertex: 0 none yet, 1
			// straight, 2 an arc whose points are already in clockwise order, and 3 an arc with
			// positive bulge whose end points still have to be swapped.
			int segmentArt = 0;
			// Last used index in punkte; −1 means the straight run is empty.
			int letzterPunkt = 0;
			bool exFlag;
			bool ersterVertex;
			string dxfCode;
			string dxfWert;
			// Bulge of the vertex just read. It becomes bogenTangens once that vertex starts the
			// next segment.
			double naechsterTangens = 0.0;
			double bogenTangens = 0.0;
			// First vertex, kept for the closing segment of a closed polyline.
			double startX = 0.0;
			double startY = 0.0;
			double gemerktX = 0.0;
			double gemerktY = 0.0;
			double aktuellX = 0.0;
			double aktuellY = 0.0;
			double naechsterX = 0.0;
			double naechsterY = 0.0;
			double bogenStartWinkel = 0.0;
			double bogenEndWinkel = 0.0;
			double mittelpunktX = 0.0;
			double mittelpunktY = 0.0;
			long vertexPosition = 0L;
			// Buffer for the current straight run. It grows by 100 as needed and is copied into
			// each polygon entity.
			Strukturen.PUNKT[] punkte = new Strukturen.PUNKT[100];
			bool gruppenLimit = false;
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			linienArt = 1;
			// The loop runs while ErrorCode is 0 and normally leaves through SEQEND or end of
			// file.
			ErrorCode = 0;
			ersterVertex = true;
			polyFlags = 0;
			letzterPunkt = -1;
			int punktIndex;
			do
			{
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					exFlag = true;
					break;
				}
				if (dxfCode == "0")
				{
					if (dxfWert == "VERTEX")
					{
						// Position after the VERTEX pair, used only for the progress display.
						vertexPosition = r.BaseStream.Position;
						if (ersterVertex)
						{
							// The first vertex is read into aktuell and every later one into
							// naechster, so aktuell always holds the start of the pending segment.
							DXFImportExport.ReadVertex(r, out aktuellX, out aktuellY, out bogenTangens, out vertexInfo, out ErrorCode);
						}
						else
						{
							DXFImportExport.ReadVertex(r, out naechsterX, out naechsterY, out naechsterTangens, out vertexInfo, out ErrorCode);
						}
						// ReadVertex fails only when the file ends, and that case is handled like
						// end of file below.
						if (ErrorCode != 0)
						{
							exFlag = true;
							break;
						}
						// Vertices that ReadVertex does not classify as 2 or 4 are skipped
						// entirely and do not break the chain of segments.
						if (vertexInfo == 2 || vertexInfo == 4)
						{
							if (ersterVertex)
							{
								startX = aktuellX;
								startY = aktuellY;
								naechsterX = aktuellX;
								naechsterY = aktuellY;
								ersterVertex = false;
								// The first vertex only sets up: it stores the start and decides
								// what the first segment is.
								if (vertexInfo == 4)
								{
									// Negative bulge (segmentArt 2) already runs clockwise.
									// Positive (3) gets its endpoints swapped before building the
									// arc.
									if (bogenTangens < 0.0)
									{
										segmentArt = 2;
									}
									else
									{
										segmentArt = 3;
									}
									bogenTangens = Math.Abs(bogenTangens);
								}
								else
								{
									segmentArt = 1;
									letzterPunkt++;
									// Grows by 100 while one slot is still spare. The buffer never
									// runs full.
									if (letzterPunkt >= punkte.GetUpperBound(0))
									{
										Array.Resize<Strukturen.PUNKT>(ref punkte, punkte.GetLength(0) + 100);
									}
									punkte[letzterPunkt].X = aktuellX;
									punkte[letzterPunkt].Y = aktuellY;
								}
							}
							else
							{
								// Saves the true next vertex because the swap for segmentArt 3
								// exchanges aktuell and naechster.
								gemerktX = naechsterX;
								gemerktY = naechsterY;
								// Example: vertices A (straight), B (bulge) and C (straight). A
								// starts the run [A]. B adds itself to the run and opens an arc. C
								// flushes polygon A-B, emits arc B-C and starts a new run [C],
								// which is dropped at SEQEND as a single point.
								if (segmentArt == 2 || segmentArt == 3)
								{
									// Flushes the straight run before the arc. One point alone
									// (letzterPunkt 0) is not a polygon and is dropped.
									if (letzterPunkt > 0)
									{
										DXFImportExport.DxfCadDataIndex++;
										if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
										{
											DXFImportExport.DxfCadDataCount += 256;
											Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
										}
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 6;
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.LastIndex = letzterPunkt;
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points.P = new Strukturen.PUNKT[letzterPunkt + 1];
										for (punktIndex = 0; punktIndex <= letzterPunkt; punktIndex++)
										{
											DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[punktIndex] = punkte[punktIndex];
										}
										DXFImportExport.DxfCount.Polygon++;
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1237) + " " + DXFImportExport.DxfCount.Polygon.ToString();
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].X;
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Y;
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Z;
										DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
										if (gruppenLimit)
										{
											DXFImportExport.DxfCadDataIndex--;
											DXFImportExport.DxfCount.Polygon--;
										}
									}
									// The run is emptied whether or not it was written.
									letzterPunkt = -1;
									if (segmentArt == 3)
									{
										// For a positive bulge the swap makes the arc run
										// clockwise from the later vertex back to the earlier one.
										// That is the same curve as DXF's counter-clockwise
										// segment.
										Allgemein.Swap(ref aktuellX, ref naechsterX);
										Allgemein.Swap(ref aktuellY, ref naechsterY);
										segmentArt = 2;
									}
									// The centre is computed with A = naechster and E = aktuell.
									// It therefore lies left of the naechster-to-aktuell
									// direction, which is the side a clockwise arc from aktuell to
									// naechster needs.
									DXFImportExport.CalcPolyArcCenter(bogenTangens, naechsterX, naechsterY, aktuellX, aktuellY, out mittelpunktX, out mittelpunktY);
									bogenStartWinkel = TrigonometrieGeometrie.DrehWink(aktuellX - mittelpunktX, aktuellY - mittelpunktY);
									bogenEndWinkel = TrigonometrieGeometrie.DrehWink(naechsterX - mittelpunktX, naechsterY - mittelpunktY);
									DXFImportExport.DxfCadDataIndex++;
									if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
									{
										DXFImportExport.DxfCadDataCount += 256;
										Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
									}
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 5;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X = mittelpunktX;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y = mittelpunktY;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.X = aktuellX;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.Y = aktuellY;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt.X = naechsterX;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt.Y = naechsterY;
									// The radius is measured from the centre to the start point.
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Radius = Math.Sqrt((aktuellX - mittelpunktX) * (aktuellX - mittelpunktX) + (aktuellY - mittelpunktY) * (aktuellY - mittelpunktY));
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startwinkel = bogenStartWinkel;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endwinkel = bogenEndWinkel;
									// Zentriwinkel is the clockwise sweep, as in ReadArc.
									if (bogenStartWinkel > bogenEndWinkel)
									{
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = bogenStartWinkel - bogenEndWinkel;
									}
									else
									{
										DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = 6.2831853071795862 + bogenStartWinkel - bogenEndWinkel;
									}
									DXFImportExport.DxfCount.Bogen++;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1233) + " " + DXFImportExport.DxfCount.Bogen.ToString();
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y;
									DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Z;
									DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
									if (gruppenLimit)
									{
										DXFImportExport.DxfCadDataIndex--;
										DXFImportExport.DxfCount.Bogen--;
									}
								}
								DXFImportExport.ActualFilePos = vertexPosition;
								DXFImportExport.ShowDxfPercent(0);
								// Restores the true next vertex after the swap. It now starts the
								// following segment.
								aktuellX = gemerktX;
								aktuellY = gemerktY;
								// After an arc, the arc's end vertex begins the next straight run.
								// The arc itself only adds a point when the previous segment was
								// straight.
								if (vertexInfo == 4)
								{
									if (segmentArt == 1)
									{
										letzterPunkt++;
										if (letzterPunkt >= punkte.GetUpperBound(0))
										{
											Array.Resize<Strukturen.PUNKT>(ref punkte, punkte.GetLength(0) + 100);
										}
										punkte[letzterPunkt].X = aktuellX;
										punkte[letzterPunkt].Y = aktuellY;
									}
									// The sign of the new vertex's bulge sets the direction of the
									// arc that starts there.
									if (naechsterTangens < 0.0)
									{
										segmentArt = 2;
									}
									else
									{
										segmentArt = 3;
									}
									bogenTangens = Math.Abs(naechsterTangens);
								}
								else
								{
									segmentArt = 1;
									letzterPunkt++;
									if (letzterPunkt >= punkte.GetUpperBound(0))
									{
										Array.Resize<Strukturen.PUNKT>(ref punkte, punkte.GetLength(0) + 100);
									}
									punkte[letzterPunkt].X = aktuellX;
									punkte[letzterPunkt].Y = aktuellY;
								}
							}
						}
					}
					else if (dxfWert == "SEQEND")
					{
						break;
					}
				}
				else if (dxfCode == "8")
				{
					// Layer and flags are taken from the POLYLINE header only, not from its
					// vertices.
					if (ersterVertex)
					{
						layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
					}
				}
				else if (dxfCode == "6")
				{
					// Vertex pairs are consumed by ReadVertex, so the 8, 6 and 70 branches here
					// only ever see pairs of the POLYLINE header.
					linienArt = DXFImportExport.LinienKennung(dxfWert);
					if (linienArt > 1)
					{
						layerNr = 9;
					}
				}
				else if (dxfCode == "70")
				{
					if (ersterVertex)
					{
						// Keeps only flag bits 1 (closed) and 4, so the check below sees closed
						// polylines.
						polyFlags = Convert.ToInt32(dxfWert) & 5;
					}
				}
			}
			while (ErrorCode == 0);
			// End of file or a vertex error: writes out what was collected and skips the closing
			// segment.
			if (exFlag)
			{
				if (letzterPunkt > 0)
				{
					DXFImportExport.DxfCadDataIndex++;
					if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
					{
						DXFImportExport.DxfCadDataCount += 256;
						Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
					}
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 6;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.LastIndex = letzterPunkt;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points.P = new Strukturen.PUNKT[letzterPunkt + 1];
					for (punktIndex = 0; punktIndex <= letzterPunkt; punktIndex++)
					{
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[punktIndex] = punkte[punktIndex];
					}
					DXFImportExport.DxfCount.Polygon++;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1237) + " " + DXFImportExport.DxfCount.Polygon.ToString();
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].X;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Y;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Z;
					DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
					if (gruppenLimit)
					{
						DXFImportExport.DxfCadDataIndex--;
						DXFImportExport.DxfCount.Polygon--;
					}
				}
				letzterPunkt = -1;
			}
			else
			{
				// Closed polyline: adds the segment from the last vertex back to the first, as an
				// arc or as a closing point.
				if ((polyFlags & 1) == 1)
				{
					// If the last vertex carries a bulge, the closing segment back to the first
					// vertex is an arc. It is built the same way as the inner arcs, with
					// startX/startY as the far end.
					if (segmentArt == 2 || segmentArt == 3)
					{
						if (letzterPunkt > 0)
						{
							DXFImportExport.DxfCadDataIndex++;
							if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
							{
								DXFImportExport.DxfCadDataCount += 256;
								Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
							}
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 6;
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.LastIndex = letzterPunkt;
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points.P = new Strukturen.PUNKT[letzterPunkt + 1];
							for (punktIndex = 0; punktIndex <= letzterPunkt; punktIndex++)
							{
								DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[punktIndex] = punkte[punktIndex];
							}
							DXFImportExport.DxfCount.Polygon++;
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1237) + " " + DXFImportExport.DxfCount.Polygon.ToString();
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].X;
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Y;
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Z;
							DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
							if (gruppenLimit)
							{
								DXFImportExport.DxfCadDataIndex--;
								DXFImportExport.DxfCount.Polygon--;
							}
						}
						letzterPunkt = -1;
						if (segmentArt == 3)
						{
							// Same swap as for inner arcs, here exchanging the last vertex with
							// the first.
							Allgemein.Swap(ref aktuellX, ref startX);
							Allgemein.Swap(ref aktuellY, ref startY);
							segmentArt = 2;
						}
						DXFImportExport.CalcPolyArcCenter(bogenTangens, startX, startY, aktuellX, aktuellY, out mittelpunktX, out mittelpunktY);
						bogenStartWinkel = TrigonometrieGeometrie.DrehWink(aktuellX - mittelpunktX, aktuellY - mittelpunktY);
						bogenEndWinkel = TrigonometrieGeometrie.DrehWink(startX - mittelpunktX, startY - mittelpunktY);
						DXFImportExport.DxfCadDataIndex++;
						if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
						{
							DXFImportExport.DxfCadDataCount += 256;
							Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
						}
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 5;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X = mittelpunktX;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y = mittelpunktY;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.X = aktuellX;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startpunkt.Y = aktuellY;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt.X = startX;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endpunkt.Y = startY;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Radius = Math.Sqrt((aktuellX - mittelpunktX) * (aktuellX - mittelpunktX) + (aktuellY - mittelpunktY) * (aktuellY - mittelpunktY));
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Startwinkel = bogenStartWinkel;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Endwinkel = bogenEndWinkel;
						if (bogenStartWinkel > bogenEndWinkel)
						{
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = bogenStartWinkel - bogenEndWinkel;
						}
						else
						{
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.Zentriwinkel = 6.2831853071795862 + bogenStartWinkel - bogenEndWinkel;
						}
						DXFImportExport.DxfCount.Bogen++;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1233) + " " + DXFImportExport.DxfCount.Bogen.ToString();
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.X;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Y;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].KreisBogen.M.Z;
						DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
						if (gruppenLimit)
						{
							DXFImportExport.DxfCadDataIndex--;
							DXFImportExport.DxfCount.Bogen--;
						}
					}
					else
					{
						// A straight closing segment only needs the first vertex appended to the
						// run; the run is written below.
						letzterPunkt++;
						if (letzterPunkt >= punkte.GetUpperBound(0))
						{
							Array.Resize<Strukturen.PUNKT>(ref punkte, punkte.GetLength(0) + 100);
						}
						punkte[letzterPunkt].X = startX;
						punkte[letzterPunkt].Y = startY;
					}
					DXFImportExport.ActualFilePos = vertexPosition;
					DXFImportExport.ShowDxfPercent(0);
				}
				// Writes the remaining straight run. For an open polyline a bulge on the last
				// vertex has no following vertex, so no arc is made from it.
				if (letzterPunkt > 0)
				{
					DXFImportExport.DxfCadDataIndex++;
					if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
					{
						DXFImportExport.DxfCadDataCount += 256;
						Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
					}
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 6;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.LastIndex = letzterPunkt;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points.P = new Strukturen.PUNKT[letzterPunkt + 1];
					for (punktIndex = 0; punktIndex <= letzterPunkt; punktIndex++)
					{
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[punktIndex] = punkte[punktIndex];
					}
					DXFImportExport.DxfCount.Polygon++;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1237) + " " + DXFImportExport.DxfCount.Polygon.ToString();
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].X;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Y;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Z;
					DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
					if (gruppenLimit)
					{
						DXFImportExport.DxfCadDataIndex--;
						DXFImportExport.DxfCount.Polygon--;
					}
				}
				letzterPunkt = -1;
				// A regular end needs SEQEND. Otherwise the call reports 54.
				if (dxfWert == "SEQEND" || ErrorCode == 55)
				{
					ErrorCode = 0;
				}
				else
				{
					ErrorCode = 54;
				}
			}
		}

		/// <summary>
		/// LWPOLYLINE: vertices follow inline as 10/20 pairs. Code 42 is not read, so every segment
		/// is straight. Code 90 gives the count; reading stops when it reaches 0. Without code 90
		/// it reads until the next "0" pair.
		/// </summary>
		private static void ReadLightWeightPolyline(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int layerNr;
			int linienArt;
			int polyFlags;
			int letzterPunkt = 0;
			int vertexAnzahl = 0;
			bool exFlag;
			bool ersterPunkt;
			string dxfCode;
			string dxfWert;
			double startX = 0.0;
			double startY = 0.0;
			double punktX = 0.0;
			double punktY = 0.0;
			bool gruppenLimit = false;
			Strukturen.PUNKT[] punkte = new Strukturen.PUNKT[100];
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			letzterPunkt = -1;
			linienArt = 1;
			polyFlags = 0;
			ersterPunkt = true;
			ErrorCode = 0;
			do
			{
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					// At end of file the collected points are discarded and ErrorCode stays 0. The
					// caller's next search then meets the end of file.
					return;
				}
				if (dxfCode == "0")
				{
					// The "0" pair of the next entity has been consumed here and is not pushed
					// back.
					break;
				}
				if (dxfCode == "8")
				{
					if (ersterPunkt)
					{
						layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
					}
				}
				else if (dxfCode == "6")
				{
					// Unlike the other readers, a linetype here does not move the entity to group
					// 9.
					if (ersterPunkt)
					{
						linienArt = DXFImportExport.LinienKennung(dxfWert);
					}
				}
				else if (dxfCode == "70")
				{
					if (ersterPunkt)
					{
						polyFlags = Convert.ToInt32(dxfWert) & 5;
					}
				}
				else if (dxfCode == "90")
				{
					if (ersterPunkt)
					{
						vertexAnzahl = Convert.ToInt32(dxfWert);
					}
				}
				else if (dxfCode == "10")
				{
					punktX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					if (ersterPunkt)
					{
						startX = punktX;
					}
				}
				else if (dxfCode == "20")
				{
					punktY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					if (ersterPunkt)
					{
						startY = punktY;
						// The first vertex's Y ends the header, so layer, linetype, flags and
						// count given later are ignored.
						ersterPunkt = false;
					}
					letzterPunkt++;
					if (letzterPunkt >= punkte.GetUpperBound(0))
					{
						Array.Resize<Strukturen.PUNKT>(ref punkte, punkte.GetLength(0) + 100);
					}
					punkte[letzterPunkt].X = punktX;
					punkte[letzterPunkt].Y = punktY;
					// Without code 90 the count starts at 0 and turns negative at once. It then
					// never reaches 0, and the loop runs until the next "0" pair.
					vertexAnzahl--;
					if (vertexAnzahl == 0)
					{
						break;
					}
				}
			}
			while (ErrorCode == 0);
			if (ErrorCode == 0)
			{
				// Nothing is stored when no vertex Y was read.
				if (!ersterPunkt)
				{
					// Closed flag: repeats the start point so the polygon ends where it began.
					if ((polyFlags & 1) == 1)
					{
						// Example: a closed square with four vertices is stored as five points,
						// the last equal to the first.
						letzterPunkt++;
						if (letzterPunkt >= punkte.GetUpperBound(0))
						{
							Array.Resize<Strukturen.PUNKT>(ref punkte, punkte.GetLength(0) + 100);
						}
						punkte[letzterPunkt].X = startX;
						punkte[letzterPunkt].Y = startY;
					}
					// Unlike POLYLINE, a single vertex still gives a one-point polygon.
					if (letzterPunkt >= 0)
					{
						DXFImportExport.DxfCadDataIndex++;
						if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
						{
							DXFImportExport.DxfCadDataCount += 256;
							Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
						}
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 6;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.LastIndex = letzterPunkt;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points.P = new Strukturen.PUNKT[letzterPunkt + 1];
						for (int punktIndex = 0; punktIndex <= letzterPunkt; punktIndex++)
						{
							DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[punktIndex] = punkte[punktIndex];
						}
						DXFImportExport.DxfCount.Polygon++;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1237) + " " + DXFImportExport.DxfCount.Polygon.ToString();
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.X = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].X;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Y = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Y;
						DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Origin.Z = DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Polygon.Points[0].Z;
						DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, linienArt, layerNr, ref gruppenLimit);
						if (gruppenLimit)
						{
							DXFImportExport.DxfCadDataIndex--;
							DXFImportExport.DxfCount.Polygon--;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the POLYLINE flags ahead, then rewinds. Only plain polylines (no bit 16 or 64) are
		/// imported; polyface and polygon meshes are skipped.
		/// </summary>
		private void ReadPolylineMeshes(BinaryReader r, int FileNr, out int ErrorCode)
		{
			bool exFlag;
			string dxfCode;
			string dxfWert;
			int polyFlags = 0;
			int meshTyp = 0;
			// Start of the POLYLINE's pairs, restored after the flags have been peeked at.
			long position = r.BaseStream.Position;
			ErrorCode = 0;
			do
			{
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					// At end of file ErrorCode stays 0 and nothing is imported.
					return;
				}
				if (dxfCode == "70")
				{
					polyFlags = Convert.ToInt32(dxfWert);
					// DXF flag 16 marks a 3D polygon mesh and 64 a polyface mesh. Either one
					// leaves meshTyp non-zero.
					if ((polyFlags & 16) != 0)
					{
						meshTyp = 2;
					}
					else if ((polyFlags & 64) != 0)
					{
						meshTyp = 1;
					}
					break;
				}
				else if (dxfCode == "0")
				{
					// A vertex or SEQEND before any code 70 means the flags default to 0, which is
					// a plain polyline.
					if (dxfWert == "VERTEX" || dxfWert == "SEQEND")
					{
						break;
					}
				}
			}
			while (ErrorCode == 0);
			if (ErrorCode == 0)
			{
				r.BaseStream.Position = position;
				// For a mesh nothing is read. The stream is back at the header, and the VERTEX and
				// SEQEND names that the entity loop meets next match none of its branches.
				if (meshTyp == 0)
				{
					DXFImportExport.ReadSimplePolyline(r, FileNr, out ErrorCode);
				}
			}
		}

		/// <summary>
		/// TEXT becomes an old-style engraving text (Typ 7). Without any old font loaded, it is
		/// skipped with success.
		/// </summary>
		private static void ReadText(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int werteAnzahl;
			int farbe;
			bool exFlag;
			string dxfCode;
			string dxfWert;
			string textInhalt = "";
			long position;
			double textX = 0.0;
			double textY = 0.0;
			double textWinkel = 0.0;
			double schriftWinkel = 0.0;
			// Default height used when the TEXT has no code 40.
			double schriftHoehe = 3.52;
			bool gruppenLimit = false;
			ErrorCode = 0;
			werteAnzahl = 0;
			if (FontHandling.OldFontCount == 0)
			{
				ErrorCode = 0;
			}
			else
			{
				farbe = 1;
				// Stays 54 if the file ends inside the entity.
				ErrorCode = 54;
				do
				{
					position = r.BaseStream.Position;
					DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
					if (exFlag)
					{
						return;
					}
					if (dxfCode == "8")
					{
					}
					else if (dxfCode == "62")
					{
						farbe = DXFImportExport.FarbKennung(dxfWert);
					}
					else if (dxfCode == "40")
					{
						// Font height is DXF height × 0.9 × zoom. Example: 5 mm at zoom 1 becomes
						// 4.5.
						schriftHoehe = DXFImportExport.MacheZahl(dxfWert) * 0.9 * DXFImportExport.DXFZoomFactor;
						werteAnzahl++;
					}
					else if (dxfCode == "50")
					{
						textWinkel = DXFImportExport.MacheWinkel(dxfWert);
						werteAnzahl++;
					}
					else if (dxfCode == "51")
					{
						schriftWinkel = DXFImportExport.MacheWinkel(dxfWert);
						werteAnzahl++;
					}
					else if (dxfCode == "1")
					{
						// GetTwoLines trims every value, so leading and trailing spaces of the
						// text are lost.
						textInhalt = dxfWert;
						werteAnzahl++;
					}
					else if (dxfCode == "10")
					{
						textX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
						werteAnzahl++;
					}
					else if (dxfCode == "20")
					{
						textY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
						werteAnzahl++;
					}
				}
				while (werteAnzahl < 6 && dxfCode != "0");
				// The loop above ends after six of the known values or when the next entity's "0"
				// pair arrives. That "0" pair matches none of the branches and is pushed back
				// here.
				if (dxfCode == "0")
				{
					r.BaseStream.Position = position;
				}
				DXFImportExport.ActualFilePos = position;
				DXFImportExport.ShowDxfPercent(0);
				// Any four of height, rotation, oblique angle, string, X and Y are enough.
				// Example: X, Y, height and string without codes 50 and 51 import with both angles
				// at 0.
				if (werteAnzahl >= 4)
				{
					ErrorCode = 0;
				}
				else
				{
					ErrorCode = 53;
				}
				if (ErrorCode == 0 && FontHandling.OldFontCount > 0)
				{
					DXFImportExport.DxfCadDataIndex++;
					if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
					{
						DXFImportExport.DxfCadDataCount += 256;
						Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
					}
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 7;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Rechteck.P1.X = textX;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Rechteck.P1.Y = textY;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Rechteck.Winkel1 = textWinkel;
					// Winkel1 keeps radians and GradWinkel the same angle in degrees, so π/2
					// becomes 90.
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Rechteck.GradWinkel = textWinkel * 180.0 / Math.PI;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].GravurText.FontAngle = schriftWinkel;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].GravurText.FontHeight = schriftHoehe;
					// The text is always set in the old font given by OldKosyFontNo, with a fixed
					// spacing of 20.
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].GravurText.FontNo = FontHandling.OldKosyFontNo;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].GravurText.FontName = FontHandling.OldFont[(int)FontHandling.OldKosyFontNo].Name;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].GravurText.HSpacing = 20;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].GravurText.Text = textInhalt;
					DXFImportExport.DxfCount.GravurText++;
					DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText("WH301") + " " + DXFImportExport.DxfCount.GravurText.ToString();
					// The group passed here is farbe, which FarbKennung returns as 1.
					DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, 1, farbe, ref gruppenLimit);
					if (gruppenLimit)
					{
						DXFImportExport.DxfCadDataIndex--;
						DXFImportExport.DxfCount.GravurText--;
					}
				}
			}
		}

		/// <summary>
		/// Reads a POINT's X and Y. The loop stops after both or at the next "0" pair, and any Z
		/// pair left over is skipped by the caller's next search.
		/// </summary>
		private static void ReadPoint(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int werteAnzahl = 0;
			int layerNr;
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			ErrorCode = 54;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			double punktX = 0.0;
			double punktY = 0.0;
			long position;
			bool gruppenLimit = false;
			do
			{
				position = r.BaseStream.Position;
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					break;
				}
				if (dxfCode == "8")
				{
					layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
				}
				else if (dxfCode == "10")
				{
					punktX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					punktY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
			}
			while (werteAnzahl < 2);
			if (dxfCode == "0")
			{
				r.BaseStream.Position = position;
			}
			DXFImportExport.ActualFilePos = position;
			DXFImportExport.ShowDxfPercent(0);
			if (werteAnzahl == 2)
			{
				ErrorCode = 0;
			}
			else
			{
				ErrorCode = 53;
				return;
			}
			DXFImportExport.DxfCadDataIndex++;
			if (DXFImportExport.DxfCadDataIndex >= DXFImportExport.DxfCadDataCount)
			{
				DXFImportExport.DxfCadDataCount += 256;
				Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, DXFImportExport.DxfCadDataCount);
			}
			DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Typ = 12;
			DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.X = punktX;
			DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].Punkt.Y = punktY;
			DXFImportExport.DxfCount.Punkt++;
			// TreeName is localized text 1245 with the running point count. The same counter also
			// serves degenerate lines, circles and arcs.
			DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex].TreeName = TexteNccad.GetText(1245) + " " + DXFImportExport.DxfCount.Punkt.ToString();
			DXFImportExport.CreateCommonData(ref DXFImportExport.DxfCadData[DXFImportExport.DxfCadDataIndex], FileNr, 1, layerNr, ref gruppenLimit);
			if (gruppenLimit)
			{
				DXFImportExport.DxfCadDataIndex--;
				DXFImportExport.DxfCount.Punkt--;
			}
		}

		/// <summary>
		/// Forward-only block search used at maximum nesting depth. It starts from the current
		/// position, needs only name, X and Y, and ignores INSERTs inside the block.
		/// </summary>
		private static void DurchsucheInsertBlock(BinaryReader r, int FileNr, out int ErrorCode)
		{
			int werteAnzahl = 0;
			int layerNr;
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			// Starts at 53; the block search below overwrites it.
			ErrorCode = 53;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			string blockName = "";
			string gefunden;
			double altSCX = 0.0;
			double altSCY = 0.0;
			double einfuegeX = 0.0;
			double einfuegeY = 0.0;
			double altZoom = 1.0;
			double skalierung = 1.0;
			do
			{
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					break;
				}
				if (dxfCode == "8")
				{
					layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
				}
				else if (dxfCode == "2")
				{
					blockName = dxfWert;
					werteAnzahl++;
				}
				else if (dxfCode == "10")
				{
					einfuegeX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					einfuegeY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "41")
				{
					// Only the X scale (41) is used, for both axes.
					skalierung = double.Parse(dxfWert, CultureInfo.InvariantCulture);
					werteAnzahl++;
				}
			}
			while (werteAnzahl < 3);
			// The header loop above counts name, X, Y and scale alike and stops at three of them
			// or at a "0" pair. The block search then runs with whatever was read.
			do
			{
				do
				{
					// Skips to each "0" pair until one names a BLOCK, then reads the next code 2
					// value as that block's name.
					DXFImportExport.NimmZwei(r, "0", out gefunden, out ErrorCode);
				}
				while (gefunden != "BLOCK" && ErrorCode == 0);
				// Reaching end of file without finding the block leaves ErrorCode 54 and skips the
				// body.
				if (ErrorCode != 0)
				{
					break;
				}
				DXFImportExport.NimmZwei(r, "2", out gefunden, out ErrorCode);
			}
			while (gefunden != blockName && ErrorCode == 0);
			if (ErrorCode == 0)
			{
				altSCX = DXFImportExport.SCX;
				altSCY = DXFImportExport.SCY;
				// Entities inside the block are placed by MacheKoord as value × block scale +
				// insert point. Insert point is already in parent coordinates.
				DXFImportExport.SCX = einfuegeX;
				DXFImportExport.SCY = einfuegeY;
				altZoom = DXFImportExport.DXFZoomFactor;
				// The scale replaces the zoom instead of multiplying it. Example: an outer block
				// at scale 2 that holds an inner block at scale 3 draws the inner entities at
				// scale 3.
				DXFImportExport.DXFZoomFactor = skalierung;
				do
				{
					DXFImportExport.NimmZwei(r, "0", out gefunden, out ErrorCode);
					if (ErrorCode != 0)
					{
						break;
					}
					if (gefunden == "LINE")
					{
						DXFImportExport.ReadLine(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "POINT")
					{
						DXFImportExport.ReadPoint(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "CIRCLE")
					{
						DXFImportExport.ReadCircle(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "ARC")
					{
						DXFImportExport.ReadArc(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "POLYLINE")
					{
						DXFImportExport.ReadSimplePolyline(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "LWPOLYLINE")
					{
						DXFImportExport.ReadLightWeightPolyline(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "TEXT")
					{
						DXFImportExport.ReadText(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "ENDBLK")
					{
						// INSERT names are not handled here, so deeper nesting is skipped by the
						// next search.
						break;
					}
				}
				while (ErrorCode == 0);
				// Offset and zoom are restored, but the stream is not moved back. The calling
				// block loop therefore continues after this block's ENDBLK.
				DXFImportExport.SCX = altSCX;
				DXFImportExport.SCY = altSCY;
				DXFImportExport.DXFZoomFactor = altZoom;
			}
		}

		/// <summary>
		/// Expands one INSERT. It needs name, X, Y and X scale before it starts looking for the
		/// block. Afterwards it returns the stream to just after the INSERT header.
		/// </summary>
		private static void DurchsucheBlocks(BinaryReader r, int FileNr, long BlocksOK, ref int InsertTiefe, out int ErrorCode)
		{
			int werteAnzahl = 0;
			int layerNr;
			if (DXFImportExport.IgnoreLayerNummer == 0)
			{
				layerNr = 1;
			}
			else
			{
				layerNr = DXFImportExport.DefaultLayerNummer;
			}
			// Starts at 53; the block search below overwrites it.
			ErrorCode = 53;
			string dxfCode;
			string dxfWert;
			bool exFlag;
			string blockName = "";
			string gefunden;
			double altSCX = 0.0;
			double altSCY = 0.0;
			double einfuegeX = 0.0;
			double einfuegeY = 0.0;
			double altZoom = 1.0;
			double skalierung = 1.0;
			long position;
			// The loop needs all four of name, X, Y and X scale. An INSERT without code 41 runs
			// into the next "0" pair instead, leaving skalierung at 1.
			do
			{
				// Start of the last pair read. It is restored at the end, so the caller resumes
				// from the INSERT's last header pair or from the next entity's "0" pair.
				position = r.BaseStream.Position;
				DXFImportExport.GetTwoLines(r, out dxfCode, out dxfWert, out exFlag);
				if (exFlag)
				{
					return;
				}
				if (dxfCode == "0")
				{
					break;
				}
				if (dxfCode == "8")
				{
					layerNr = DXFImportExport.AddDXFCadGroup(dxfWert, FileNr);
				}
				else if (dxfCode == "2")
				{
					blockName = dxfWert;
					werteAnzahl++;
				}
				else if (dxfCode == "10")
				{
					einfuegeX = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCX);
					werteAnzahl++;
				}
				else if (dxfCode == "20")
				{
					einfuegeY = DXFImportExport.MacheKoord(dxfWert, DXFImportExport.SCY);
					werteAnzahl++;
				}
				else if (dxfCode == "41")
				{
					skalierung = double.Parse(dxfWert, CultureInfo.InvariantCulture);
					werteAnzahl++;
				}
			}
			while (werteAnzahl < 4);
			// Block lookup always restarts at the BLOCKS section, then scans for a BLOCK whose
			// code-2 name equals the INSERT's name. Nested inserts can therefore refer to blocks
			// defined anywhere in that section.
			r.BaseStream.Position = BlocksOK;
			do
			{
				do
				{
					DXFImportExport.NimmZwei(r, "0", out gefunden, out ErrorCode);
				}
				while (gefunden != "BLOCK" && ErrorCode == 0);
				if (ErrorCode != 0)
				{
					break;
				}
				// The first code 2 after BLOCK is taken as the block name.
				DXFImportExport.NimmZwei(r, "2", out gefunden, out ErrorCode);
			}
			while (gefunden != blockName && ErrorCode == 0);
			// A name that matches no block ends the search at end of file with ErrorCode 54.
			// Offsets and stream position are then left untouched, and the import stops.
			if (ErrorCode == 0)
			{
				altSCX = DXFImportExport.SCX;
				altSCY = DXFImportExport.SCY;
				// Block contents are placed relative to the insertion point, which was already
				// converted with the outer offset and zoom.
				DXFImportExport.SCX = einfuegeX;
				DXFImportExport.SCY = einfuegeY;
				altZoom = DXFImportExport.DXFZoomFactor;
				DXFImportExport.DXFZoomFactor = skalierung;
				// Reads the block body entity by entity until ENDBLK. Unknown names are skipped by
				// the next search, and any reader error ends the body early.
				do
				{
					DXFImportExport.NimmZwei(r, "0", out gefunden, out ErrorCode);
					if (ErrorCode != 0)
					{
						break;
					}
					if (gefunden == "LINE")
					{
						DXFImportExport.ReadLine(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "POINT")
					{
						DXFImportExport.ReadPoint(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "CIRCLE")
					{
						DXFImportExport.ReadCircle(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "ARC")
					{
						DXFImportExport.ReadArc(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "POLYLINE")
					{
						DXFImportExport.ReadSimplePolyline(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "LWPOLYLINE")
					{
						DXFImportExport.ReadLightWeightPolyline(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "TEXT")
					{
						DXFImportExport.ReadText(r, FileNr, out ErrorCode);
					}
					else if (gefunden == "INSERT")
					{
						// Nesting depth guard. At depth 10 the forward-only DurchsucheInsertBlock
						// is used. It does not follow further INSERTs, so the recursion ends
						// there.
						InsertTiefe++;
						if (InsertTiefe == 10)
						{
							DXFImportExport.DurchsucheInsertBlock(r, FileNr, out ErrorCode);
						}
						else
						{
							DXFImportExport.DurchsucheBlocks(r, FileNr, BlocksOK, ref InsertTiefe, out ErrorCode);
						}
						// Depth is counted per nesting chain: each INSERT inside a block adds one
						// for its call and removes it afterwards.
						InsertTiefe--;
					}
					else if (gefunden == "ENDBLK")
					{
						break;
					}
					// Only the progress position is updated here; the bar itself is redrawn by the
					// next reader.
					DXFImportExport.ActualFilePos = r.BaseStream.Position;
				}
				while (ErrorCode == 0);
				// Back to the INSERT so the entity scan continues where it left off.
				r.BaseStream.Position = position;
				// Restores the enclosing level's offset and zoom, so entities after the INSERT are
				// placed as before.
				DXFImportExport.SCX = altSCX;
				DXFImportExport.SCY = altSCY;
				DXFImportExport.DXFZoomFactor = altZoom;
			}
		}

		/// <summary>
		/// Walks the ENTITIES section from EntitiOK until ENDSEC, end of file or a reader error.
		/// Any non-zero ErrorCode stops the whole import.
		/// </summary>
		private static void DurchsucheEntiti(BinaryReader r, int FileNr, long EntitiOK, long BlocksOK, out int ErrorCode)
		{
			string entityName = "";
			DXFImportExport.DefaultLayerNummer = 1;
			DXFImportExport.IgnoreLayerNummer = 0;
			// Progress and stream both restart at the first pair after the ENTITIES name.
			DXFImportExport.ActualFilePos = EntitiOK;
			r.BaseStream.Position = EntitiOK;
			do
			{
				// Each search skips all pairs until the next "0" code. Entity kinds with no
				// branch, such as ELLIPSE or SPLINE, are passed over this way.
				DXFImportExport.NimmZwei(r, "0", out entityName, out ErrorCode);
				if (ErrorCode == 0)
				{
					if (entityName == "LINE")
					{
						DXFImportExport.ReadLine(r, FileNr, out ErrorCode);
					}
					else if (entityName == "POINT")
					{
						DXFImportExport.ReadPoint(r, FileNr, out ErrorCode);
					}
					else if (entityName == "CIRCLE")
					{
						DXFImportExport.ReadCircle(r, FileNr, out ErrorCode);
					}
					else if (entityName == "ARC")
					{
						DXFImportExport.ReadArc(r, FileNr, out ErrorCode);
					}
					else if (entityName == "POLYLINE")
					{
						DXFImportExport.ReadSimplePolyline(r, FileNr, out ErrorCode);
					}
					else if (entityName == "LWPOLYLINE")
					{
						DXFImportExport.ReadLightWeightPolyline(r, FileNr, out ErrorCode);
					}
					else if (entityName == "TEXT")
					{
						DXFImportExport.ReadText(r, FileNr, out ErrorCode);
					}
					else if (entityName == "INSERT")
					{
						// Every top-level INSERT starts at nesting depth 0.
						int insertTiefe = 0;
						DXFImportExport.DurchsucheBlocks(r, FileNr, BlocksOK, ref insertTiefe, out ErrorCode);
					}
					else if (entityName == "ENDSEC")
					{
						// ENDSEC ends the walk with ErrorCode 0; end of file ends it with 54.
						break;
					}
				}
			}
			while (ErrorCode == 0);
		}

		private static Strukturen.COLOR GetDxfGroupColor(int EntitiColor)
		{
			Strukturen.COLOR farbe;
			// Colour int packs R in the low byte, then G, then B. Example: 64 + (128 << 8) gives R
			// 0.251, G 0.502, B 0.
			float rot = (EntitiColor & 255) / 255f;
			float gruen = (EntitiColor >> 8 & 255) / 255f;
			float blau = (EntitiColor >> 16 & 255) / 255f;
			farbe.R = rot;
			farbe.G = gruen;
			farbe.B = blau;
			// Alpha is always 1, which is fully opaque.
			farbe.A = 1f;
			return farbe;
		}

		/// <summary>
		/// Builds the layer palette from every mix of 0/64/128/192 per channel except the four
		/// greys: 64 − 4 = 60 colours, plus black at index 0. The arrays are then trimmed from 128
		/// to 61 entries.
		/// </summary>
		private static void CreateDxfLayerColors()
		{
			int farbIndex = 0;
			// Index 0 is black. The wrap rule in CreateCommonData and AddDXFCadGroup skips it for
			// high group numbers.
			DXFImportExport.DxfEntitiColors[0] = 0;
			DXFImportExport.DxfGroupColors[0] = DXFImportExport.GetDxfGroupColor(DXFImportExport.DxfEntitiColors[0]);
			for (int rot = 0; rot < 256; rot += 64)
			{
				for (int gruen = 0; gruen < 256; gruen += 64)
				{
					for (int blau = 0; blau < 256; blau += 64)
					{
						// True unless all three channels are equal, which removes the four greys
						// 0, 64, 128 and 192.
						if (rot != gruen || rot != blau || gruen != blau)
						{
							farbIndex++;
							if (farbIndex < DXFImportExport.DxfEntitiColors.Length)
							{
								// Example: R 0, G 64, B 128 packs to 0 + 16384 + 8388608 =
								// 8404992.
								DXFImportExport.DxfEntitiColors[farbIndex] = rot + (gruen << 8) + (blau << 16);
								DXFImportExport.DxfGroupColors[farbIndex] = DXFImportExport.GetDxfGroupColor(DXFImportExport.DxfEntitiColors[farbIndex]);
							}
						}
					}
				}
			}
			// After the loops farbIndex is 60, so the arrays become 61 entries long.
			farbIndex++;
			Array.Resize<int>(ref DXFImportExport.DxfEntitiColors, farbIndex);
			Array.Resize<Strukturen.COLOR>(ref DXFImportExport.DxfGroupColors, farbIndex);
		}

		/// <summary>
		/// Min starts high and max low, so the first point sets both.
		/// </summary>
		public static void SetDXFDefaultMinMaxValues(ref Strukturen.PUNKT MinVal, ref Strukturen.PUNKT MaxVal)
		{
			MinVal.X = 1E+50;
			MinVal.Y = 1E+50;
			MinVal.Z = 1E+50;
			// The extra axes A to V start at 0 in both points. W keeps the caller's value of
			// MinVal and is copied into MaxVal.
			MinVal.A = 0.0;
			MinVal.B = 0.0;
			MinVal.C = 0.0;
			MinVal.U = 0.0;
			MinVal.V = 0.0;
			MaxVal = MinVal;
			MaxVal.X = -1E+50;
			MaxVal.Y = -1E+50;
			MaxVal.Z = -1E+50;
		}

		/// <summary>
		/// Loads a DXF file into the active plane of file FileNr. Entities are collected first in
		/// the scratch arrays and appended only after the whole file was parsed.
		/// </summary>
		public static void DXFLaden(string FileName, int FileNr)
		{
			int errorCode;
			long blocksPosition = 0L;
			long entitiesPosition = 0L;
			// Palette arrays are allocated at 128 entries and trimmed by CreateDxfLayerColors.
			DXFImportExport.DxfEntitiColors = new int[128];
			DXFImportExport.DxfGroupColors = new Strukturen.COLOR[128];
			DXFImportExport.ActualFilePos = 0L;
			DXFImportExport.MaxFilePos = 0L;
			DXFImportExport.DxfProgress = new frmProgress();
			DXFImportExport.DxfProgress.Text = TexteNccad.GetText(10623);
			// The secondary bar is hidden; ShowDxfPercent drives progBarProgress.
			DXFImportExport.DxfProgress.progressBar1.Visible = false;
			DXFImportExport.DxfProgress.Show();
			DXFImportExport.CreateDxfLayerColors();
			DXFImportExport.DxfCount.Bogen = 0;
			DXFImportExport.DxfCount.Kreis = 0;
			DXFImportExport.DxfCount.Gerade = 0;
			DXFImportExport.DxfCount.Polygon = 0;
			DXFImportExport.DxfCount.Punkt = 0;
			DXFImportExport.DxfCount.OldGravurText = 0;
			// Restores the initial scratch sizes for this import.
			Array.Resize<Strukturen.CAD_DATEN>(ref DXFImportExport.DxfCadData, 256);
			Array.Resize<Strukturen.CAD_GROUPS>(ref DXFImportExport.DxfCadGroups, 16);
			// Indices start at 0, so the first entity and the first group land in slot 1.
			DXFImportExport.DxfCadDataIndex = 0;
			DXFImportExport.DxfCadGroupsIndex = 0;
			DXFImportExport.DxfCadDataCount = 256;
			DXFImportExport.DxfCadGroupsCount = 16;
			// Top-level entities are read unscaled, apart from the inch conversion.
			DXFImportExport.DXFZoomFactor = 1.0;
			// Remains 53 unless a HEADER, BLOCKS or ENTITIES name is found.
			errorCode = 53;
			bool exFlag;
			string sektion;
			string zeile;
			// Opened read-only; a missing file throws FileNotFoundException. MaxFilePos takes the
			// byte length for the parsing phase.
			FileStream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
			DXFImportExport.MaxFilePos = fileStream.Length;
			BinaryReader binaryReader = new BinaryReader(fileStream);
			DXFImportExport.ShowDxfPercent(0);
			do
			{
				// The section scan reads single lines, not pairs, and looks for a line "2"
				// followed by a section name.
				zeile = DXFImportExport.GetFileLine(binaryReader, out exFlag);
				if (exFlag)
				{
					break;
				}
				// Section names follow a code "2" line. The scan stops at ENTITIES, so BLOCKS has
				// to come before it to be found.
				if (zeile == "2")
				{
					sektion = DXFImportExport.GetFileLine(binaryReader, out exFlag);
					if (exFlag)
					{
						break;
					}
					if (sektion == "HEADER")
					{
						errorCode = 0;
					}
					else if (sektion == "BLOCKS")
					{
						// Remembers the position right after the BLOCKS name. Every INSERT later
						// seeks back here to search for its block.
						blocksPosition = binaryReader.BaseStream.Position;
						errorCode = 0;
					}
					else
					{
						if (sektion == "ENTITIES")
						{
							entitiesPosition = binaryReader.BaseStream.Position;
							errorCode = 0;
							break;
						}
						if (sektion == "EOF")
						{
							// EOF before ENTITIES ends the scan, and entitiesPosition stays 0.
							break;
						}
					}
				}
			}
			while (!exFlag);
			// No ENTITIES section: error 51 and nothing is imported.
			if (entitiesPosition == 0L)
			{
				errorCode = 51;
			}
			// The method returns nothing, so this code only decides whether parsing runs. The file
			// and the window are closed before returning.
			if (errorCode != 0)
			{
				binaryReader.Close();
				fileStream.Close();
				DXFImportExport.DxfProgress.Close();
				return;
			}
			// The result of the entity walk is not checked here: whatever was read before it
			// stopped is copied below.
			DXFImportExport.DurchsucheEntiti(binaryReader, FileNr, entitiesPosition, blocksPosition, out errorCode);
			binaryReader.Close();
			fileStream.Close();
			DXFImportExport.ActualFilePos = 0L;
			// The second progress phase counts copied entities and groups instead of bytes.
			DXFImportExport.MaxFilePos = (long)(DXFImportExport.DxfCadDataIndex + DXFImportExport.DxfCadGroupsIndex);
			if (DXFImportExport.MaxFilePos > 0L)
			{
				// Resets the progress state so the second phase starts again from 0.
				DXFImportExport.OldProzent = -1;
				DXFImportExport.Prozent = 1;
				DXFImportExport.DxfProgress.Text = TexteNccad.GetTextVar1("HHS130313_1", System.Windows.Forms.Application.ProductName);
				DXFImportExport.ShowDxfPercent(0);
				// Slot 0 of the scratch array is unused, so copying starts at 1.
				for (int datenIndex = 1; datenIndex <= DXFImportExport.DxfCadDataIndex; datenIndex++)
				{
					DAT.A.File_Data[FileNr].CAD_Daten_Count++;
					// Keeps at least 5 spare slots, growing by 200.
					if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5)
					{
						Array.Resize<Strukturen.CAD_DATEN>(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
					}
					DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count] = DXFImportExport.DxfCadData[datenIndex];
					DXFImportExport.ActualFilePos += 1L;
					DXFImportExport.ShowDxfPercent(0);
				}
				// When there are too many groups, a warning is shown and only the first
				// MaxAnzahlGruppenProEbene are copied.
				if (DXFImportExport.DxfCadGroupsIndex < DAT.A.MaxAnzahlGruppenProEbene)
				{
					// Grows only the group dimension so the highest imported group number fits.
					// The plane dimension keeps its size.
					if (DXFImportExport.DxfCadGroupsIndex > DAT.A.CAD_Groups[FileNr].GetUpperBound(0))
					{
						AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Groups[FileNr], DXFImportExport.DxfCadGroupsIndex + 1, DAT.A.CAD_Groups[FileNr].GetUpperBound(1) + 1);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(TexteNccad.GetTextVar1(10456, DAT.A.MaxAnzahlGruppenProEbene.ToString()), TexteNccad.GetText(4562), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					DXFImportExport.DxfCadGroupsIndex = DAT.A.MaxAnzahlGruppenProEbene;
				}
				// Imported group numbers start at 1, so these slots of the active plane are
				// overwritten by the new groups.
				for (int gruppenIndex = 1; gruppenIndex <= DXFImportExport.DxfCadGroupsIndex; gruppenIndex++)
				{
					DAT.A.CAD_Groups[FileNr][gruppenIndex, DAT.A.File_Data[FileNr].ActivePlane] = DXFImportExport.DxfCadGroups[gruppenIndex];
					DXFImportExport.ActualFilePos += 1L;
					DXFImportExport.ShowDxfPercent(0);
				}
				if (DXFImportExport.DxfCadGroupsIndex > 0)
				{
					// The plane's group count becomes the number of imported groups.
					DAT.A.CAD_Planes[FileNr][DAT.A.File_Data[FileNr].ActivePlane].CAD_Groups_Count = DXFImportExport.DxfCadGroupsIndex;
				}
				// Numbers imported objects inside each group after the ones that already have an
				// order. Example: a group holding orders 1 and 2 plus three new objects gives the
				// new ones 3, 4 and 5.
				for (int gruppe = 1; gruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; gruppe++)
				{
					// First counts the objects already numbered in this group, then gives the
					// unnumbered ones the following numbers.
					int reihenfolge = 0;
					for (int datenIndex = 1; datenIndex <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; datenIndex++)
					{
						if (DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex].Technologie.Group == gruppe)
						{
							if (DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex].Technologie.InterGroupOrderNr != 0)
							{
								reihenfolge++;
							}
						}
					}
					for (int datenIndex = 1; datenIndex <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; datenIndex++)
					{
						if (DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex].Technologie.Group == gruppe)
						{
							if (DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex].Technologie.InterGroupOrderNr == 0)
							{
								reihenfolge++;
								DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex].Technologie.InterGroupOrderNr = reihenfolge;
							}
						}
					}
				}
			}
			DXFImportExport.DxfProgress.Close();
			// The undo buffer must be at least as long as the data array.
			if (DAT.A.CAD_Daten[DAT.A.FileNr].GetUpperBound(0) > DAT.A.CAD_Daten_Undo[FileNr].GetUpperBound(0))
			{
				try
				{
					AllgUtils.ResizeMultidArray(ref DAT.A.CAD_Daten_Undo[FileNr], DAT.A.CAD_Daten[DAT.A.FileNr].GetUpperBound(0) + 1, DAT.A.CAD_Daten_Undo[FileNr].GetUpperBound(1) + 1);
				}
				catch (Exception ex)
				{
					// The error text is shown only when DAT.A.EwigUpdate is set; otherwise the
					// failure is silent.
					if (DAT.A.EwigUpdate)
					{
						System.Windows.Forms.MessageBox.Show("Problem beim Laden des DXF\r\n" + ex.Message, "Sorry...");
					}
				}
			}
		}

		/// <summary>
		/// Euclidean distance in the plane. Example: (0,0) to (3,4) gives 5.
		/// </summary>
		private static double PointDistance(double XA, double YA, double XE, double YE)
		{
			double deltaX = XE - XA;
			double deltaY = YE - YA;
			return Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
		}

		/// <summary>
		/// Euclidean distance in space. Example: (0,0,0) to (1,2,2) gives 3.
		/// </summary>
		private static double PointDistance(double XA, double YA, double ZA, double XE, double YE, double ZE)
		{
			double deltaX = XE - XA;
			double deltaY = YE - YA;
			double deltaZ = ZE - ZA;
			return Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);
		}

		private static string GetValueString(double Val)
		{
			// The invariant culture writes a decimal point regardless of the system locale, as DXF
			// requires, so 1.5 never becomes "1,5".
			return Val.ToString(CultureInfo.InvariantCulture);
		}

		private static string GetCoordString(double Val)
		{
			// Same formatting as GetValueString, kept separate for coordinates.
			return Val.ToString(CultureInfo.InvariantCulture);
		}

		private static double RadToDegree(double Rad)
		{
			// Example: π/2 gives 90.
			return Rad / Math.PI * 180.0;
		}

		/// <summary>
		/// Writes the layer (code 8). Objects without a group go to layer "Dokumentation".
		/// </summary>
		private static void WriteLayerLineStyle(StreamWriter sw, string GroupName)
		{
			sw.WriteLine("8");
			if (GroupName == "")
			{
				sw.WriteLine("Dokumentation");
				return;
			}
			sw.WriteLine(GroupName);
		}

		/// <summary>
		/// FirstPoint selects codes 10/20(/30). Otherwise 11/21(/31) is used, the second point of a
		/// LINE.
		/// </summary>
		private static void WriteCoord(StreamWriter sw, bool FirstPoint, double X, double Y)
		{
			if (FirstPoint)
			{
				sw.WriteLine("10");
				sw.WriteLine(DXFImportExport.GetCoordString(X));
				sw.WriteLine("20");
				sw.WriteLine(DXFImportExport.GetCoordString(Y));
			}
			else
			{
				sw.WriteLine("11");
				sw.WriteLine(DXFImportExport.GetCoordString(X));
				sw.WriteLine("21");
				sw.WriteLine(DXFImportExport.GetCoordString(Y));
			}
		}

		/// <summary>
		/// The 3D form writes code 30 or 31 for Z after X and Y.
		/// </summary>
		private static void WriteCoord(StreamWriter sw, bool FirstPoint, double X, double Y, double Z)
		{
			if (FirstPoint)
			{
				sw.WriteLine("10");
				sw.WriteLine(DXFImportExport.GetCoordString(X));
				sw.WriteLine("20");
				sw.WriteLine(DXFImportExport.GetCoordString(Y));
				sw.WriteLine("30");
				sw.WriteLine(DXFImportExport.GetCoordString(Z));
			}
			else
			{
				sw.WriteLine("11");
				sw.WriteLine(DXFImportExport.GetCoordString(X));
				sw.WriteLine("21");
				sw.WriteLine(DXFImportExport.GetCoordString(Y));
				sw.WriteLine("31");
				sw.WriteLine(DXFImportExport.GetCoordString(Z));
			}
		}

		private static void WriteRadius(StreamWriter sw, double Radius)
		{
			// Code 40 carries the radius of ARC and CIRCLE records.
			sw.WriteLine("40");
			sw.WriteLine(DXFImportExport.GetCoordString(Radius));
		}

		private static void WriteRadius(StreamWriter sw, double XC, double YC, double XP, double YP)
		{
			// The radius is the distance from the centre (XC, YC) to a point on the circle.
			double radius = DXFImportExport.PointDistance(XC, YC, XP, YP);
			DXFImportExport.WriteRadius(sw, radius);
		}

		private static void WriteVertex(StreamWriter sw, double X, double Y, string GroupName)
		{
			// VERTEX records carry no bulge, so every exported polyline segment is straight.
			sw.WriteLine("0");
			sw.WriteLine("VERTEX");
			DXFImportExport.WriteLayerLineStyle(sw, GroupName);
			DXFImportExport.WriteCoord(sw, true, X, Y);
		}

		private static void WritePoint(StreamWriter sw, double X, double Y, string GroupName)
		{
			sw.WriteLine("0");
			sw.WriteLine("POINT");
			// Subclass marker pairs (code 100) come before the layer in each record written here.
			sw.WriteLine("100");
			sw.WriteLine("AcDbPoint");
			DXFImportExport.WriteLayerLineStyle(sw, GroupName);
			DXFImportExport.WriteCoord(sw, true, X, Y);
		}

		private static void WritePoint(StreamWriter sw, DXFImportExport.DXFPUNKT2D[] P, string GroupName)
		{
			// Writes one POINT record per array element, all on the same layer.
			for (int punktIndex = 0; punktIndex < P.Length; punktIndex++)
			{
				DXFImportExport.WritePoint(sw, P[punktIndex].x, P[punktIndex].y, GroupName);
			}
		}

		private static void WriteArc(StreamWriter sw, double XC, double YC, double XP, double YP, double SAngle, double EAngle, string GroupName)
		{
			// The radius is the distance from the centre to the given point.
			DXFImportExport.WriteArc(sw, XC, YC, DXFImportExport.PointDistance(XC, YC, XP, YP), SAngle, EAngle, GroupName);
		}

		/// <summary>
		/// Angles come in as radians in the clockwise internal order and go out in degrees with
		/// start and end swapped (50 = EAngle). This keeps the arc the same under DXF's
		/// counter-clockwise rule.
		/// </summary>
		private static void WriteArc(StreamWriter sw, double XC, double YC, double R, double SAngle, double EAngle, string GroupName)
		{
			sw.WriteLine("0");
			sw.WriteLine("ARC");
			sw.WriteLine("100");
			sw.WriteLine("AcDbArc");
			DXFImportExport.WriteLayerLineStyle(sw, GroupName);
			DXFImportExport.WriteCoord(sw, true, XC, YC);
			DXFImportExport.WriteRadius(sw, R);
			sw.WriteLine("50");
			// Example: internal Startwinkel π/2 and Endwinkel 0 write code 50 as 0 and code 51 as
			// 90.
			sw.WriteLine(DXFImportExport.GetValueString(DXFImportExport.RadToDegree(EAngle)));
			sw.WriteLine("51");
			sw.WriteLine(DXFImportExport.GetValueString(DXFImportExport.RadToDegree(SAngle)));
		}

		private static void WriteLine(StreamWriter sw, double XS, double YS, double XE, double YE, string GroupName)
		{
			sw.WriteLine("0");
			sw.WriteLine("LINE");
			sw.WriteLine("100");
			sw.WriteLine("AcDbLine");
			DXFImportExport.WriteLayerLineStyle(sw, GroupName);
			DXFImportExport.WriteCoord(sw, true, XS, YS);
			DXFImportExport.WriteCoord(sw, false, XE, YE);
		}

		private static void WritePolyLine(StreamWriter sw, DXFImportExport.DXFPUNKT2D[] P, string GroupName)
		{
			// One point becomes a POINT and two points become a LINE; longer arrays become an open
			// POLYLINE. An empty array still writes a POLYLINE header and SEQEND with no vertices.
			if (P.Length == 1)
			{
				DXFImportExport.WritePoint(sw, P[0].x, P[0].y, GroupName);
				return;
			}
			else if (P.Length == 2)
			{
				DXFImportExport.WriteLine(sw, P[0].x, P[0].y, P[1].x, P[1].y, GroupName);
				return;
			}
			sw.WriteLine("0");
			sw.WriteLine("POLYLINE");
			sw.WriteLine("100");
			sw.WriteLine("AcDb2dPolyline");
			DXFImportExport.WriteLayerLineStyle(sw, GroupName);
			sw.WriteLine("70");
			// Flag 0 keeps the polyline open. Shapes that should close repeat their first point,
			// as DxfRectangle does.
			sw.WriteLine("0");
			sw.WriteLine("66");
			// 66 = 1 announces that VERTEX records follow, ended by SEQEND.
			sw.WriteLine("1");
			for (int punktIndex = 0; punktIndex < P.Length; punktIndex++)
			{
				DXFImportExport.WriteVertex(sw, P[punktIndex].x, P[punktIndex].y, GroupName);
			}
			sw.WriteLine("0");
			sw.WriteLine("SEQEND");
		}

		private static void WriteCircle(StreamWriter sw, double XC, double YC, double XP, double YP, string GroupName)
		{
			// The radius is the distance from the centre to the given point.
			DXFImportExport.WriteCircle(sw, XC, YC, DXFImportExport.PointDistance(XC, YC, XP, YP), GroupName);
		}

		private static void WriteCircle(StreamWriter sw, double XC, double YC, double R, string GroupName)
		{
			sw.WriteLine("0");
			sw.WriteLine("CIRCLE");
			sw.WriteLine("100");
			sw.WriteLine("AcDbCircle");
			DXFImportExport.WriteLayerLineStyle(sw, GroupName);
			DXFImportExport.WriteCoord(sw, true, XC, YC);
			DXFImportExport.WriteRadius(sw, R);
		}

		/// <summary>
		/// Writes one TrueType glyph fetched by the last cRtfGetTTData call, one POLYLINE per
		/// contour. Coordinates arrive in hundredths of a unit.
		/// </summary>
		private static void WriteTTChar(StreamWriter sw, double X, double Y, int NumContours, int NumPoints, string GroupName)
		{
			int blockGroesse = DXFImportExport.DxfCadDataAddCount;
			int kapazitaet = blockGroesse;
			int ausgabeIndex = 0;
			if (NumContours > 0 && NumPoints > 0)
			{
				Strukturen.TTKonturType[] konturen = new Strukturen.TTKonturType[NumContours];
				Strukturen.TTPointType[] rohPunkte = new Strukturen.TTPointType[NumPoints];
				Strukturen.TTPointTypeDouble[] punkte = new Strukturen.TTPointTypeDouble[NumPoints];
				Strukturen.TTSplinePointType[] splinePunkte = new Strukturen.TTSplinePointType[2];
				DXFImportExport.DXFPUNKT2D[] ausgabe = new DXFImportExport.DXFPUNKT2D[kapazitaet];
				// Fills the contour table and the raw points from the native helper's current
				// glyph, so this call must follow the matching cRtfGetTTData call.
				DLL_Import.GetTTArrays(konturen, rohPunkte);
				for (int punktIndex = 0; punktIndex < NumPoints; punktIndex++)
				{
					// Converts hundredths to drawing units, so 250 becomes 2.5.
					punkte[punktIndex].X = rohPunkte[punktIndex].X / 100.0;
					punkte[punktIndex].Y = rohPunkte[punktIndex].Y / 100.0;
					punkte[punktIndex].CFlag = rohPunkte[punktIndex].CFlag;
				}
				for (int konturIndex = 0; konturIndex < NumContours; konturIndex++)
				{
					// Offset is the index of the contour's first point in the glyph's point array.
					int konturStart = (int)konturen[konturIndex].Offset;
					// Last start index of a step; each step looks at the current point and one or
					// two points ahead.
					int konturEnde = konturStart + (int)konturen[konturIndex].NumPoints - 2;
					// Example: Offset 10 and 5 points give konturEnde 13, so steps start at points
					// 10 to 13.
					int aktuell = konturStart;
					int naechster = aktuell + 1;
					int uebernaechster = naechster + 1;
					// Each contour gets a fresh buffer and becomes its own polyline.
					kapazitaet = blockGroesse;
					ausgabeIndex = 0;
					Array.Resize<DXFImportExport.DXFPUNKT2D>(ref ausgabe, kapazitaet);
					// The first output point is the contour start moved to the glyph position (X,
					// Y).
					ausgabe[ausgabeIndex].x = X + punkte[aktuell].X;
					ausgabe[ausgabeIndex].y = Y + punkte[aktuell].Y;
					for (int schritt = konturStart; schritt <= konturEnde; schritt++)
					{
						// A non-zero CFlag marks an off-curve control point. The curve through it
						// is sampled with max(4, 2 × leg length) steps. Example: legs 1.5 and 1.5
						// give 6 steps.
						if (punkte[naechster].CFlag != 0)
						{
							double deltaX1 = punkte[naechster].X - punkte[aktuell].X;
							double deltaY1 = punkte[naechster].Y - punkte[aktuell].Y;
							double deltaX2 = punkte[uebernaechster].X - punkte[naechster].X;
							double deltaY2 = punkte[uebernaechster].Y - punkte[naechster].Y;
							double laenge = Math.Sqrt(deltaX1 * deltaX1 + deltaY1 * deltaY1) + Math.Sqrt(deltaX2 * deltaX2 + deltaY2 * deltaY2);
							int splineAnzahl = Math.Max(4, (int)(laenge * 2.0));
							// The spline buffer holds splineAnzahl + 1 samples, from the current
							// point to the point after the control point.
							Array.Resize<Strukturen.TTSplinePointType>(ref splinePunkte, splineAnzahl + 1);
							naechster = FontHandling.BSplineNeu(punkte, aktuell, splineAnzahl + 1, ref splinePunkte);
							// A return of 0 means the spline points are valid. Otherwise the
							// returned index is used as a straight point.
							if (naechster == 0)
							{
								// Samples 0 and splineAnzahl are skipped: the first equals the
								// point already written, and the last is written next as
								// uebernaechster.
								for (int splineIndex = 1; splineIndex < splineAnzahl; splineIndex++)
								{
									ausgabeIndex++;
									if (ausgabeIndex >= kapazitaet)
									{
										kapazitaet += blockGroesse;
										Array.Resize<DXFImportExport.DXFPUNKT2D>(ref ausgabe, kapazitaet);
									}
									ausgabe[ausgabeIndex].x = X + splinePunkte[splineIndex].X;
									ausgabe[ausgabeIndex].y = Y + splinePunkte[splineIndex].Y;
								}
							}
							else
							{
								ausgabeIndex++;
								if (ausgabeIndex >= kapazitaet)
								{
									kapazitaet += blockGroesse;
									Array.Resize<DXFImportExport.DXFPUNKT2D>(ref ausgabe, kapazitaet);
								}
								ausgabe[ausgabeIndex].x = X + punkte[naechster].X;
								ausgabe[ausgabeIndex].y = Y + punkte[naechster].Y;
							}
							ausgabeIndex++;
							if (ausgabeIndex >= kapazitaet)
							{
								kapazitaet += blockGroesse;
								Array.Resize<DXFImportExport.DXFPUNKT2D>(ref ausgabe, kapazitaet);
							}
							ausgabe[ausgabeIndex].x = X + punkte[uebernaechster].X;
							ausgabe[ausgabeIndex].y = Y + punkte[uebernaechster].Y;
							// A curve step uses up the control point and its end point, so the
							// next step starts two points further on.
							aktuell = uebernaechster;
						}
						else
						{
							ausgabeIndex++;
							if (ausgabeIndex >= kapazitaet)
							{
								kapazitaet += blockGroesse;
								Array.Resize<DXFImportExport.DXFPUNKT2D>(ref ausgabe, kapazitaet);
							}
							ausgabe[ausgabeIndex].x = X + punkte[naechster].X;
							ausgabe[ausgabeIndex].y = Y + punkte[naechster].Y;
							// A straight step moves on by one point.
							aktuell++;
						}
						naechster = aktuell + 1;
						uebernaechster = naechster + 1;
						// A curve step can jump past the last start index, and the loop then
						// stops.
						if (aktuell > konturEnde)
						{
							break;
						}
					}
					// Trims the buffer to the points written so WritePolyLine sees the exact
					// count.
					ausgabeIndex++;
					Array.Resize<DXFImportExport.DXFPUNKT2D>(ref ausgabe, ausgabeIndex);
					DXFImportExport.WritePolyLine(sw, ausgabe, GroupName);
				}
			}
		}

		/// <summary>
		/// Writes one line of the rich text box. Positions come from the native RTF helper in
		/// hundredths. YT moves down by the line height even for empty lines.
		/// </summary>
		private static void WriteRtfSingleLine(StreamWriter sw, System.Windows.Forms.RichTextBox rtbTemp, int LineIndex, double XL, double Y0, double XB, ref double YT, double WinkelX, int SpiegelFlag, string GroupName)
		{
			int zeilenStart = 0;
			int zeilenLaenge = 0;
			int zeilenHoehe100 = 0;
			int grundlinie100 = 0;
			int zeilenBreite100 = 0;
			short ausrichtung = 0;
			int zeichenBreite100 = 0;
			short konturAnzahl = 0;
			short punktAnzahl = 0;
			int tabPosition100 = 0;
			int tabStart;
			double xPos;
			// The native helper returns the line's first character index, length, height, baseline
			// and width in hundredths, plus an alignment value.
			DLL_Import.cRtfGetLineSizeG(rtbTemp.Handle, LineIndex, ref zeilenStart, ref zeilenLaenge, ref zeilenHoehe100, ref grundlinie100, ref zeilenBreite100, ref ausrichtung);
			double zeilenHoehe = zeilenHoehe100 / 100.0;
			double grundlinie = grundlinie100 / 100.0;
			double zeilenBreite = zeilenBreite100 / 100.0;
			rtbTemp.SelectionStart = zeilenStart;
			// The alignment from the helper is replaced by the RichTextBox's own alignment at the
			// line start.
			ausrichtung = (short)rtbTemp.SelectionAlignment;
			if (zeilenLaenge == 0)
			{
				YT -= zeilenHoehe;
			}
			else
			{
				// Index of the last character of the line.
				int zeilenEnde = zeilenLaenge + zeilenStart - 1;
				switch ((System.Windows.Forms.HorizontalAlignment)ausrichtung)
				{
					case System.Windows.Forms.HorizontalAlignment.Center:
						// Example: XL 10, box width XB 50 and line width 30 give xPos 20 when
						// centred and 30 when right-aligned.
						xPos = XL + (XB - zeilenBreite) / 2.0;
						break;
					case System.Windows.Forms.HorizontalAlignment.Right:
						xPos = XL + (XB - zeilenBreite);
						break;
					default:
						xPos = XL;
						break;
				}
				// Baseline of this line: the running top YT lowered by the baseline distance.
				double yPos = YT - grundlinie;
				double cosWinkel = Math.Cos(WinkelX);
				double sinWinkel = Math.Sin(WinkelX);
				// Offset of this baseline from the first line's top Y0, turned by the text angle
				// so that lines move along the rotated text's normal.
				double versatzY = (yPos - Y0) * cosWinkel;
				double versatzX = (yPos - Y0) * sinWinkel;
				// SpiegelFlag bit 1 mirrors along X, bit 2 along Y.
				if ((SpiegelFlag & 1) == 1)
				{
					cosWinkel = -cosWinkel;
					versatzX = -versatzX;
				}
				if ((SpiegelFlag & 2) == 2)
				{
					sinWinkel = -sinWinkel;
					versatzY = -versatzY;
				}
				for (int zeichenIndex = zeilenStart; zeichenIndex <= zeilenEnde; zeichenIndex++)
				{
					// A non-negative result is a character code. The call also loads the glyph
					// outline that WriteTTChar reads next, so the two calls must stay together.
					int zeichen = DLL_Import.cRtfGetTTData(rtbTemp.Handle, zeichenIndex, ref zeichenBreite100, ref konturAnzahl, ref punktAnzahl, (short)SpiegelFlag, (float)WinkelX);
					double zeichenBreite = zeichenBreite100 / 100.0;
					if (zeichen >= 0)
					{
						// Tab (9) or the helper's −2 jumps to the next tab stop instead of
						// drawing.
						if (zeichen == 9)
						{
							// Tab stops are looked up from the left edge and come back in
							// hundredths. xPos then holds that absolute position.
							tabStart = (int)XL;
							DLL_Import.cRtfGetTabPos(rtbTemp.Handle, tabStart, ref tabPosition100);
							xPos = tabPosition100 / 100.0;
						}
						else
						{
							double abstand = xPos - XL;
							double zeichenX = XL + abstand * cosWinkel - versatzX;
							// Example: with angle 0 and no mirroring, zeichenX = xPos and zeichenY
							// = yPos, the unrotated position.
							double zeichenY = Y0 + abstand * sinWinkel + versatzY;
							DXFImportExport.WriteTTChar(sw, zeichenX, zeichenY, konturAnzahl, punktAnzahl, GroupName);
							// Advances by the character width. Negative codes other than −2
							// neither draw nor advance.
							xPos += zeichenBreite;
						}
					}
					else if (zeichen == -2)
					{
						tabStart = (int)XL;
						DLL_Import.cRtfGetTabPos(rtbTemp.Handle, tabStart, ref tabPosition100);
						xPos = tabPosition100 / 100.0;
					}
				}
				// Moves the running top down by the line height for the next line.
				YT -= zeilenHoehe;
			}
		}

		/// <summary>
		/// Writes one line in an old stroke font. The text is encoded in the OEM code page. Each
		/// byte − 32, limited to 0..223, indexes the glyph table.
		/// </summary>
		private static void WriteOldGravurTextLine(StreamWriter sw, double X, double Y, double XOffset, string Text, short FontNo, double Winkel1, double FontAngle, double FontHeight, short HSpacing, short MirrorFlag, string GroupName)
		{
			// letzterPunkt carries the last stroke point from pair to pair, also across
			// characters, and draw pairs start their line there.
			Strukturen.PUNKT letzterPunkt;
			letzterPunkt.A = 0.0;
			letzterPunkt.B = 0.0;
			letzterPunkt.C = 0.0;
			letzterPunkt.X = 0.0;
			letzterPunkt.Y = 0.0;
			letzterPunkt.Z = 0.0;
			letzterPunkt.U = 0.0;
			letzterPunkt.V = 0.0;
			letzterPunkt.W = 0.0;
			Strukturen.PUNKT neuerPunkt = letzterPunkt;
			if (Text.Length > 0)
			{
				int oemCodePage = CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
				Encoding encoding = Encoding.GetEncoding(oemCodePage);
				// The text is encoded in the current OEM code page, one byte per character for
				// single-byte pages.
				byte[] bytes = encoding.GetBytes(Text);
				double xCursor = 0.0;
				double punktX = 0.0;
				double punktY = 0.0;
				// Font units are hundredths, so the scale is FontHeight per baseline. Example:
				// BaseLine 700 and FontHeight 3.5 give 0.5.
				double massstab = FontHeight / ((double)FontHandling.OldFont[(int)FontNo].BaseLine / 100.0);
				double cosWinkel = Math.Cos(Winkel1);
				double sinWinkel = Math.Sin(Winkel1);
				double neigung = Math.Tan(FontAngle);
				for (int byteIndex = 0; byteIndex < bytes.GetLength(0); byteIndex++)
				{
					// Example: a byte below 32 maps to glyph 0, and a byte 255 maps to glyph 223.
					short zeichen = (short)(bytes[byteIndex] - 32);
					if (zeichen < 0)
					{
						zeichen = 0;
					}
					if (zeichen > 223)
					{
						zeichen = 223;
					}
					// Glyphs shorter than three bytes have no strokes and only advance the cursor.
					if (FontHandling.OldFontInfo[(int)FontNo, (int)zeichen].Length >= 3)
					{
						short datenX = 0;
						short datenY;
						// Stroke data starts two bytes past the glyph's offset and runs for its
						// length minus three.
						short datenIndex = (short)(FontHandling.OldFontInfo[(int)FontNo, (int)zeichen].Offset + 2);
						short datenEnde = (short)(datenIndex + FontHandling.OldFontInfo[(int)FontNo, (int)zeichen].Length - 3);
						// Stroke pairs: x < 64 draws a line from the previous point, x in 128..191
						// moves (with 128 subtracted) and writes a point. Any other x ends the
						// glyph.
						while ((datenX < 64 || (datenX > 127 && datenX < 192)) && datenIndex < datenEnde)
						{
							datenX = FontHandling.OldFontData[(int)FontNo, (int)datenIndex];
							datenIndex++;
							datenY = FontHandling.OldFontData[(int)FontNo, (int)datenIndex];
							datenIndex++;
							if (datenX > 127 && datenX < 192)
							{
								datenX -= 128;
								datenY -= 128;
								// Example: BaseLine 700, datenY 200 and scale 0.5 give a height of
								// (700 − 200) / 100 × 0.5 = 2.5 above the baseline.
								double hoehe = (FontHandling.OldFont[(int)FontNo].BaseLine - datenY) / 100.0 * massstab;
								// Slant adds height × tan(FontAngle) to x before the rotation by
								// Winkel1.
								double breite = xCursor + datenX / 100.0 * massstab + hoehe * neigung;
								// Mirror bit 1 reflects the rotated offset in X about the start
								// point, and bit 2 reflects it in Y.
								if ((MirrorFlag & 1) == 1)
								{
									punktX = X - (breite * cosWinkel - hoehe * sinWinkel);
								}
								else
								{
									punktX = X + (breite * cosWinkel - hoehe * sinWinkel);
								}
								if ((MirrorFlag & 2) == 2)
								{
									punktY = Y - (breite * sinWinkel + hoehe * cosWinkel);
								}
								else
								{
									punktY = Y + (breite * sinWinkel + hoehe * cosWinkel);
								}
								neuerPunkt.X = punktX;
								neuerPunkt.Y = punktY;
								// A move pair writes a POINT at the new position and draws
								// nothing.
								DXFImportExport.WritePoint(sw, neuerPunkt.X, neuerPunkt.Y, GroupName);
							}
							else if (datenX < 64)
							{
								double hoehe = (FontHandling.OldFont[(int)FontNo].BaseLine - datenY) / 100.0 * massstab;
								double breite = xCursor + datenX / 100.0 * massstab + hoehe * neigung;
								if ((MirrorFlag & 1) == 1)
								{
									punktX = X - (breite * cosWinkel - hoehe * sinWinkel);
								}
								else
								{
									punktX = X + (breite * cosWinkel - hoehe * sinWinkel);
								}
								if ((MirrorFlag & 2) == 2)
								{
									punktY = Y - (breite * sinWinkel + hoehe * cosWinkel);
								}
								else
								{
									punktY = Y + (breite * sinWinkel + hoehe * cosWinkel);
								}
								neuerPunkt.X = punktX;
								neuerPunkt.Y = punktY;
								// A draw pair writes a LINE from the previous point to the new
								// one.
								DXFImportExport.WriteLine(sw, letzterPunkt.X, letzterPunkt.Y, neuerPunkt.X, neuerPunkt.Y, GroupName);
							}
							letzterPunkt = neuerPunkt;
						}
					}
					// Advance is glyph size plus HSpacing in hundredths, scaled, plus XOffset for
					// justified lines.
					xCursor = xCursor + (FontHandling.OldFontInfo[(int)FontNo, (int)zeichen].Size + HSpacing) / 100.0 * massstab + XOffset;
				}
			}
		}

		/// <summary>
		/// Closed arrowhead triangle. Each leg is PLen / cos(half-angle), so the arrow is PLen long
		/// along its axis. Example: 2.5 / cos 7.5° ≈ 2.522.
		/// </summary>
		private static void WriteArrow(StreamWriter sw, double XM, double YM, double PLen, double PAngle, double Angle, string GroupName)
		{
			DXFImportExport.DXFPUNKT2D[] punkte = new DXFImportExport.DXFPUNKT2D[4];
			double winkel1 = PAngle / 180.0 * Math.PI;
			double winkel2;
			double schenkel = PLen / Math.Cos(winkel1);
			// The two back corners sit at Angle ± PAngle from the tip, so the legs extend in
			// direction Angle and the tip points the opposite way. Example: Angle 0 puts the body
			// on +X, and the tip points to −X.
			winkel1 = (Angle + PAngle) / 180.0 * Math.PI;
			winkel2 = (Angle - PAngle) / 180.0 * Math.PI;
			punkte[0].x = XM;
			punkte[0].y = YM;
			punkte[1].x = XM + schenkel * Math.Cos(winkel1);
			punkte[1].y = YM + schenkel * Math.Sin(winkel1);
			punkte[2].x = XM + schenkel * Math.Cos(winkel2);
			punkte[2].y = YM + schenkel * Math.Sin(winkel2);
			punkte[3].x = XM;
			punkte[3].y = YM;
			// Four points from tip back to tip give a closed triangle as a POLYLINE.
			DXFImportExport.WritePolyLine(sw, punkte, GroupName);
		}

		/// <summary>
		/// Writes only an ENTITIES section with the visible objects of the active plane. Objects
		/// with a negative group are left out.
		/// </summary>
		public static void DXFSpeichern(string FileName, int FileNr)
		{
			// The file is created or overwritten, and StreamWriter writes UTF-8 by default.
			StreamWriter streamWriter = new StreamWriter(FileName, false);
			DXFImportExport.DxfProgress = new frmProgress();
			DXFImportExport.DxfProgress.Text = TexteNccad.GetText(10622);
			DXFImportExport.DxfProgress.progressBar1.Visible = false;
			DXFImportExport.DxfProgress.Show();
			DXFImportExport.OldProzent = -1;
			DXFImportExport.Prozent = 1;
			// Progress counts the entities of the current file.
			DXFImportExport.MaxFilePos = (long)DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
			DXFImportExport.ActualFilePos = 0L;
			DXFImportExport.ShowDxfPercent(0);
			streamWriter.WriteLine("0");
			streamWriter.WriteLine("SECTION");
			streamWriter.WriteLine("2");
			streamWriter.WriteLine("ENTITIES");
			int datenIndex = 1;
			while (datenIndex <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
			{
				DXFImportExport.ActualFilePos = (long)datenIndex;
				DXFImportExport.ShowDxfPercent(0);
				// Only objects on the active plane are considered.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
				{
					// Set before dispatching because DxfLangloch reads the mirror flag from
					// CadDat.
					DXFImportExport.CadDat = DAT.A.CAD_Daten[DAT.A.FileNr][datenIndex];
					if (DXFImportExport.CadDat.Technologie.Group >= 0 && DXFImportExport.CadDat.Visible)
					{
						// Types without a case are not written.
						switch (DXFImportExport.CadDat.Typ)
						{
							case 12:
							case 13:
								DXFImportExport.DxfPoint(streamWriter, DXFImportExport.CadDat);
								break;
							case 2:
								DXFImportExport.DxfLine(streamWriter, DXFImportExport.CadDat);
								break;
							case 6:
							// Typ 52 is written with the same polyline writer as 6.
							case 52:
								DXFImportExport.DxfPolyline(streamWriter, DXFImportExport.CadDat);
								break;
							case 4:
								DXFImportExport.DxfCircle(streamWriter, DXFImportExport.CadDat);
								break;
							case 5:
								DXFImportExport.DxfArc(streamWriter, DXFImportExport.CadDat);
								break;
							case 3:
								DXFImportExport.DxfRectangle(streamWriter, DXFImportExport.CadDat);
								break;
							case 14:
							// Types 14 and 15 are sampled into a polyline by DxfCurves, 14 by
							// interpolation and 15 by approximation.
							case 15:
								DXFImportExport.DxfCurves(streamWriter, DXFImportExport.CadDat);
								break;
							case 17:
								DXFImportExport.DxfLangloch(streamWriter, DXFImportExport.CadDat);
								break;
							case 9:
								DXFImportExport.DxfGravurText(streamWriter, DXFImportExport.CadDat);
								break;
							// Types 103 and 104 are written as a plain line from their Gerade end
							// points.
							case 104:
								DXFImportExport.DxfLine(streamWriter, DXFImportExport.CadDat);
								break;
							case 103:
								DXFImportExport.DxfLine(streamWriter, DXFImportExport.CadDat);
								break;
							case 7:
							// Types 7 and 30 use the single-line stroke-font writer; 8 and 33 use
							// the multiline one.
							case 30:
								DXFImportExport.DxfOldGravurTextLine(streamWriter, DXFImportExport.CadDat);
								break;
							case 8:
							case 33:
								DXFImportExport.DxfOldGravurTextMultiline(streamWriter, DXFImportExport.CadDat);
								break;
							case 19:
								DXFImportExport.DxfBemassungHor(streamWriter, DXFImportExport.CadDat);
								break;
							case 20:
								DXFImportExport.DxfBemassungVer(streamWriter, DXFImportExport.CadDat);
								break;
							case 21:
								DXFImportExport.DxfBemassungSchr(streamWriter, DXFImportExport.CadDat);
								break;
							case 23:
								DXFImportExport.DxfBemassungRad(streamWriter, DXFImportExport.CadDat);
								break;
							case 22:
								DXFImportExport.DxfBemassungWin(streamWriter, DXFImportExport.CadDat);
								break;
							case 18:
								DXFImportExport.DxfEllipse(streamWriter, DXFImportExport.CadDat);
								break;
						}
					}
				}
				datenIndex++;
			}
			// Closes the ENTITIES section and ends the file with EOF.
			streamWriter.WriteLine("0");
			streamWriter.WriteLine("ENDSEC");
			streamWriter.WriteLine("0");
			streamWriter.WriteLine("EOF");
			DXFImportExport.DxfProgress.Close();
			streamWriter.Close();
		}

		private static void DxfPoint(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// Typ 12 is a single point. Every other type passed here writes each list point from 0
			// through LastIndex.
			if (CD.Typ == 12)
			{
				DXFImportExport.WritePoint(sw, CD.Punkt.X, CD.Punkt.Y, CD.Technologie.GroupName);
			}
			else
			{
				for (int punktIndex = 0; punktIndex <= CD.PunkteListe.LastIndex; punktIndex++)
				{
					DXFImportExport.WritePoint(sw, CD.PunkteListe.Points[punktIndex].X, CD.PunkteListe.Points[punktIndex].Y, CD.Technologie.GroupName);
				}
			}
		}

		private static void DxfLine(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// Only X and Y are exported; Z is dropped.
			DXFImportExport.WriteLine(sw, CD.Gerade.P1.X, CD.Gerade.P1.Y, CD.Gerade.P2.X, CD.Gerade.P2.Y, CD.Technologie.GroupName);
		}

		private static void DxfPolyline(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			DXFImportExport.DXFPUNKT2D[] punkte = new DXFImportExport.DXFPUNKT2D[CD.Polygon.Points.P.Length];
			// Every element of Points.P is written, not just those up to LastIndex.
			for (int punktIndex = 0; punktIndex < CD.Polygon.Points.P.Length; punktIndex++)
			{
				punkte[punktIndex].x = CD.Polygon.Points.P[punktIndex].X;
				punkte[punktIndex].y = CD.Polygon.Points.P[punktIndex].Y;
			}
			DXFImportExport.WritePolyLine(sw, punkte, CD.Technologie.GroupName);
		}

		private static void DxfCircle(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// Circles are written from centre and radius.
			DXFImportExport.WriteCircle(sw, CD.KreisBogen.M.X, CD.KreisBogen.M.Y, CD.KreisBogen.Radius, CD.Technologie.GroupName);
		}

		private static void DxfArc(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// Arc angles are passed in radians; WriteArc swaps them and converts them to degrees.
			DXFImportExport.WriteArc(sw, CD.KreisBogen.M.X, CD.KreisBogen.M.Y, CD.KreisBogen.Radius, CD.KreisBogen.Startwinkel, CD.KreisBogen.Endwinkel, CD.Technologie.GroupName);
		}

		/// <summary>
		/// The outline runs P1, P3, P2, P4, so P2 is the corner opposite P1.
		/// </summary>
		private static void DxfRectangle(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			DXFImportExport.DXFPUNKT2D[] punkte = new DXFImportExport.DXFPUNKT2D[5];
			punkte[0].x = CD.Rechteck.P1.X;
			punkte[0].y = CD.Rechteck.P1.Y;
			punkte[1].x = CD.Rechteck.P3.X;
			punkte[1].y = CD.Rechteck.P3.Y;
			punkte[2].x = CD.Rechteck.P2.X;
			punkte[2].y = CD.Rechteck.P2.Y;
			punkte[3].x = CD.Rechteck.P4.X;
			punkte[3].y = CD.Rechteck.P4.Y;
			punkte[4].x = CD.Rechteck.P1.X;
			punkte[4].y = CD.Rechteck.P1.Y;
			DXFImportExport.WritePolyLine(sw, punkte, CD.Technologie.GroupName);
		}

		private static void DxfCurves(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// A result of −1 or 0 writes nothing.
			int kurvenPunkte = TrigonometrieGeometrie.CalcCurvePoints(CD.Polygon);
			if (kurvenPunkte == -1)
			{
				return;
			}
			if (kurvenPunkte == 0)
			{
				return;
			}
			// The buffer is twice the point count given by CalcCurvePoints.
			kurvenPunkte <<= 1;
			Strukturen.PUNKTDouble[] kurve = new Strukturen.PUNKTDouble[kurvenPunkte];
			if (CD.Typ == 14)
			{
				// The calculation updates kurvenPunkte by reference, and points 0 through that
				// value are then written.
				TrigonometrieGeometrie.CCalcInterpolation(CD.Polygon, kurve, ref kurvenPunkte);
			}
			else
			{
				TrigonometrieGeometrie.CCalcApproximation(CD.Polygon, kurve, ref kurvenPunkte);
			}
			DXFImportExport.DXFPUNKT2D[] punkte = new DXFImportExport.DXFPUNKT2D[kurvenPunkte + 1];
			for (int punktIndex = 0; punktIndex <= kurvenPunkte; punktIndex++)
			{
				punkte[punktIndex].x = kurve[punktIndex].X;
				punkte[punktIndex].y = kurve[punktIndex].Y;
			}
			DXFImportExport.WritePolyLine(sw, punkte, CD.Technologie.GroupName);
		}

		private static void DxfLangloch(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// The two straight sides join SP1 to EP2 and SP2 to EP1.
			DXFImportExport.WriteLine(sw, CD.Langloch.SP1.X, CD.Langloch.SP1.Y, CD.Langloch.EP2.X, CD.Langloch.EP2.Y, CD.Technologie.GroupName);
			DXFImportExport.WriteLine(sw, CD.Langloch.SP2.X, CD.Langloch.SP2.Y, CD.Langloch.EP1.X, CD.Langloch.EP1.Y, CD.Technologie.GroupName);
			Strukturen.KREISUNDBOGEN bogen1 = default(Strukturen.KREISUNDBOGEN);
			bogen1.Startpunkt.X = CD.Langloch.SP1.X;
			bogen1.Startpunkt.Y = CD.Langloch.SP1.Y;
			bogen1.Endpunkt.X = CD.Langloch.EP1.X;
			bogen1.Endpunkt.Y = CD.Langloch.EP1.Y;
			bogen1.Zentriwinkel = 180.0;
			Strukturen.KREISUNDBOGEN bogen2 = default(Strukturen.KREISUNDBOGEN);
			bogen2.Startpunkt.X = CD.Langloch.SP2.X;
			bogen2.Startpunkt.Y = CD.Langloch.SP2.Y;
			bogen2.Endpunkt.X = CD.Langloch.EP2.X;
			bogen2.Endpunkt.Y = CD.Langloch.EP2.Y;
			bogen2.Zentriwinkel = 180.0;
			// BogenAusP1P2Winkel fills centre, radius and angles for each end arc from its two end
			// points and Zentriwinkel.
			bogen1 = TrigonometrieGeometrie.BogenAusP1P2Winkel(bogen1);
			bogen2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(bogen2);
			// The two end arcs are written only for SpiegelFlag 0 or 3.
			switch (DXFImportExport.CadDat.Langloch.SpiegelFlag & 3)
			{
				case 0:
				case 3:
					// Endwinkel is passed as SAngle and Startwinkel as EAngle, so after WriteArc's
					// swap code 50 gets Startwinkel and 51 gets Endwinkel.
					DXFImportExport.WriteArc(sw, bogen1.M.X, bogen1.M.Y, bogen1.Radius, bogen1.Endwinkel, bogen1.Startwinkel, CD.Technologie.GroupName);
					DXFImportExport.WriteArc(sw, bogen2.M.X, bogen2.M.Y, bogen2.Radius, bogen2.Endwinkel, bogen2.Startwinkel, CD.Technologie.GroupName);
					break;
			}
		}

		private static void DxfGravurText(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			Strukturen.KOSYTEXT kosyText = default(Strukturen.KOSYTEXT);
			Strukturen.RECHTECK rechteck = default(Strukturen.RECHTECK);
			Strukturen.PUNKT3D startPunkt = default(Strukturen.PUNKT3D);
			kosyText = CD.GravurText;
			rechteck = CD.Rechteck;
			double laenge = rechteck.Laenge;
			double breite = rechteck.Breite;
			double winkel = kosyText.Winkel;
			int mirrorFlag = (int)kosyText.MirrorFlag;
			// The start point of the text block comes from the rectangle centre, angle, size and
			// mirror flag.
			startPunkt = CM_M.CAM.GetTextStartPunkt(rechteck.Mittelpunkt, winkel, laenge, breite, mirrorFlag);
			double startX = startPunkt.X;
			double startY = startPunkt.Y;
			double textHeight = kosyText.TextHeight;
			int textAlign = (int)kosyText.TextAlign;
			string text = kosyText.Text;
			// The shared RichTextBox wraps at the rectangle length converted to pixels, so its
			// line breaks match the drawing.
			DAT.A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(laenge, DAT.A.rtbTemp);
			DAT.A.rtbTemp.Rtf = text;
			double zeilenY;
			switch (textAlign)
			{
				case 1:
					zeilenY = startY - (breite - textHeight);
					break;
				case 2:
					zeilenY = startY - (breite - textHeight) / 2.0;
					break;
				default:
					zeilenY = startY;
					break;
			}
			double untereGrenze = startY - breite;
			// Message 186 (EM_GETLINECOUNT) returns the number of lines in the rich text box.
			int letzteZeile = DLL_Import.SendMessage(DAT.A.rtbTemp.Handle, 186u, 0, 0) - 1;
			for (int zeile = 0; zeile <= letzteZeile; zeile++)
			{
				// Lines that would start below the text rectangle are not written.
				if (zeilenY <= untereGrenze)
				{
					break;
				}
				// Each call lowers zeilenY by the line height.
				DXFImportExport.WriteRtfSingleLine(sw, DAT.A.rtbTemp, zeile, startX, startY, laenge, ref zeilenY, winkel, mirrorFlag, CD.Technologie.GroupName);
			}
			// Clears the shared RichTextBox for its next user.
			DAT.A.rtbTemp.Rtf = "";
		}

		private static void DxfOldGravurTextLine(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			// A single stroke-font line at P1 without extra character spacing.
			DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
		}

		private static void DxfOldGravurTextMultiline(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			string gesamtText = "";
			string text = "";
			Strukturen.KOSYTEXT kosyText = CD.GravurText;
			text = CD.GravurText.Text;
			Strukturen.RECHTECK rechteck = CD.Rechteck;
			if (text.Length > 0)
			{
				gesamtText = text;
				text = "";
				// Total height of all lines.
				double textBlockHoehe = kosyText.LineHeight * (double)kosyText.NumLines;
				// TextAlign bits 0–1 hold horizontal alignment, bits 2–3 vertical. Value 3 spreads
				// the lines or characters over the rectangle.
				int horizontal = kosyText.TextAlign & 3;
				// Example: TextAlign 9 gives horizontal 1 and vertical 2.
				int vertikal = kosyText.TextAlign / 4 & 3;
				double x = rechteck.P1.X;
				double zeilenY = rechteck.P1.Y;
				double zeichenAbstand = 0.0;
				double zeilenAbstand = 0.0;
				switch (vertikal)
				{
					case 1:
						// Vertical 1 moves the first line down so the block ends at the
						// rectangle's bottom; 2 centres the block.
						zeilenY = zeilenY - rechteck.Breite + textBlockHoehe;
						break;
					case 2:
						zeilenY -= (rechteck.Breite - textBlockHoehe) / 2.0;
						break;
					case 3:
						// Example for spread lines: height 30, LineHeight 5 and three lines give a
						// block of 15, a gap of 7.5 and a line step of 12.5.
						zeilenAbstand = (rechteck.Breite - textBlockHoehe) / (double)(kosyText.NumLines - 1);
						break;
				}
				zeilenAbstand += kosyText.LineHeight;
				for (int zeile = 1; zeile <= kosyText.NumLines; zeile++)
				{
					// Line numbers are 1-based.
					text = StringUtils.GetSingleLine(zeile, gesamtText);
					if (text.Length > 0)
					{
						double oldGravurTextLen = FontHandling.GetOldGravurTextLen(text, (int)kosyText.FontNo, kosyText.FontAngle, kosyText.FontHeight, (int)kosyText.HSpacing);
						x = rechteck.P1.X;
						zeichenAbstand = 0.0;
						switch (horizontal)
						{
							case 1:
								// Horizontal 1 right-aligns the line, and 2 centres it.
								x = x + rechteck.Laenge - oldGravurTextLen;
								break;
							case 2:
								x += (rechteck.Laenge - oldGravurTextLen) / 2.0;
								break;
							case 3:
								if (text.Length > 1)
								{
									// Example: rectangle length 50, text length 40 and six
									// characters give an extra 2 after each character, passed as
									// XOffset.
									zeichenAbstand = (rechteck.Laenge - oldGravurTextLen) / (double)(text.Length - 1);
								}
								break;
						}
						double textX = x;
						// The line's baseline lies one font height below its top.
						double textY = zeilenY - kosyText.FontHeight;
						double cosWinkel = Math.Cos(rechteck.Winkel1);
						double sinWinkel = Math.Sin(rechteck.Winkel1);
						// Turns the line's offset from P1 by the rectangle angle, in the same way
						// as WriteRtfSingleLine.
						double versatzY = (textY - rechteck.P1.Y) * cosWinkel;
						double versatzX = (textY - rechteck.P1.Y) * sinWinkel;
						if ((kosyText.MirrorFlag & 1) == 1)
						{
							cosWinkel = -cosWinkel;
							versatzX = -versatzX;
						}
						if ((kosyText.MirrorFlag & 2) == 2)
						{
							sinWinkel = -sinWinkel;
							versatzY = -versatzY;
						}
						double abstand = textX - rechteck.P1.X;
						textX = rechteck.P1.X + abstand * cosWinkel - versatzX;
						textY = rechteck.P1.Y + abstand * sinWinkel + versatzY;
						DXFImportExport.WriteOldGravurTextLine(sw, textX, textY, zeichenAbstand, text, (short)kosyText.FontNo, rechteck.Winkel1, kosyText.FontAngle, kosyText.FontHeight, (short)kosyText.HSpacing, (short)kosyText.MirrorFlag, CD.Technologie.GroupName);
					}
					// Empty lines still advance the position.
					zeilenY -= zeilenAbstand;
				}
			}
		}

		private static void DxfBemassungHor(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			Strukturen.PUNKT startPunkt;
			startPunkt.A = 0.0;
			startPunkt.B = 0.0;
			startPunkt.C = 0.0;
			startPunkt.X = 0.0;
			startPunkt.Y = 0.0;
			startPunkt.Z = 0.0;
			startPunkt.U = 0.0;
			startPunkt.V = 0.0;
			startPunkt.W = 0.0;
			Strukturen.PUNKT endPunkt = startPunkt;
			Strukturen.BEMASSUNG bemassung = CD.Bemassung;
			Strukturen.KOSYTEXT gravurText = CD.GravurText;
			Strukturen.RECHTECK rechteck = CD.Rechteck;
			double x1 = bemassung.x1;
			double y1 = bemassung.y1;
			double x2 = bemassung.x2;
			double y2 = bemassung.y2;
			// Masstab only scales the printed number, not the geometry.
			double mass = Math.Abs((x2 - x1) * DAT.A.Masstab);
			double fontHeight = gravurText.FontHeight;
			double hilfslinienUeberstand = 2.0;
			// Orders the ends so x1 is the left one.
			if (x1 > x2)
			{
				double tausch = x1;
				x1 = x2;
				x2 = tausch;
			}
			string text;
			// A zero length prints no number.
			if (mass == 0.0)
			{
				text = "";
			}
			else
			{
				text = StringUtils.GetMassZahl(mass);
			}
			// Dimension text always uses the old font, without slant and with spacing 20.
			gravurText.FontNo = FontHandling.OldKosyFontNo;
			gravurText.FontAngle = 0.0;
			gravurText.HSpacing = 20;
			// A text entered by the user replaces the computed number, and its length is measured
			// instead.
			if (gravurText.Text == "")
			{
				gravurText.Text = text;
			}
			else
			{
				text = gravurText.Text;
			}
			double oldGravurTextLen = FontHandling.GetOldGravurTextLen(text, (int)gravurText.FontNo, gravurText.FontAngle, fontHeight, (int)gravurText.HSpacing);
			double abstand = Math.Abs(x2 - x1);
			// The text needs its own length plus 6. When the dimension is shorter, the arrows
			// point inward from outside and the text sits beside x2.
			double benoetigt = oldGravurTextLen + 6.0;
			if (abstand <= benoetigt)
			{
				// Narrow case: Min(6, benoetigt) is 6 whenever the text length is not negative.
				// The line then runs from 6 left of x1 to benoetigt right of x2, and the text
				// starts 3 right of x2 and 1 above the line.
				startPunkt.X = x1 - Math.Min(6.0, benoetigt);
				startPunkt.Y = y1;
				endPunkt.X = x2 + benoetigt;
				endPunkt.Y = y1;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				rechteck.P1.X = x2 + 3.0;
				rechteck.P1.Y = y1 + 1.0;
				rechteck.Winkel1 = 0.0;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
				// The arrows point inward from outside: at x1 the body lies to the left, and at x2
				// it lies to the right.
				DXFImportExport.WriteArrow(sw, x1, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 180.0, CD.Technologie.GroupName);
				DXFImportExport.WriteArrow(sw, x2, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 0.0, CD.Technologie.GroupName);
			}
			else
			{
				startPunkt.X = x1;
				startPunkt.Y = y1;
				endPunkt.X = x2;
				endPunkt.Y = y1;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				// Example: x1 0, x2 40 and text length 10 put the text from 15 to 25.
				rechteck.P1.X = (x2 + x1 - oldGravurTextLen) / 2.0;
				rechteck.P1.Y = y1 + 1.0;
				rechteck.Winkel1 = 0.0;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
				// Wide case: the arrow bodies lie inside the line, with tips pointing out to the
				// extension lines.
				DXFImportExport.WriteArrow(sw, x1, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 0.0, CD.Technologie.GroupName);
				DXFImportExport.WriteArrow(sw, x2, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 180.0, CD.Technologie.GroupName);
			}
			// Extension lines overshoot the dimension line by 2 on the side away from the measured
			// points.
			if (y2 > y1)
			{
				hilfslinienUeberstand = -hilfslinienUeberstand;
			}
			startPunkt.X = x1;
			// Example: dimension line y1 10 and measured y2 0 give extension lines from 2 to 12.
			// That leaves a gap of 2 at the part and reaches 2 past the dimension line.
			startPunkt.Y = y2 + hilfslinienUeberstand;
			endPunkt.X = x1;
			endPunkt.Y = y1 + hilfslinienUeberstand;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
			startPunkt.X = x2;
			startPunkt.Y = y2 + hilfslinienUeberstand;
			endPunkt.X = x2;
			endPunkt.Y = y1 + hilfslinienUeberstand;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
		}

		private static void DxfBemassungVer(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			Strukturen.BEMASSUNG bemassung = CD.Bemassung;
			Strukturen.KOSYTEXT gravurText = CD.GravurText;
			Strukturen.RECHTECK rechteck = CD.Rechteck;
			Strukturen.PUNKT startPunkt;
			startPunkt.A = 0.0;
			startPunkt.B = 0.0;
			startPunkt.C = 0.0;
			startPunkt.X = 0.0;
			startPunkt.Y = 0.0;
			startPunkt.Z = 0.0;
			startPunkt.U = 0.0;
			startPunkt.V = 0.0;
			startPunkt.W = 0.0;
			Strukturen.PUNKT endPunkt = startPunkt;
			double x1 = bemassung.x1;
			double y1 = bemassung.y1;
			double x2 = bemassung.x2;
			double y2 = bemassung.y2;
			// Vertical counterpart of DxfBemassungHor with X and Y exchanged; the text is written
			// at 90° just left of the line.
			double mass = Math.Abs((y2 - y1) * DAT.A.Masstab);
			double fontHeight = gravurText.FontHeight;
			double hilfslinienUeberstand = 2.0;
			if (y1 > y2)
			{
				double tausch = y1;
				y1 = y2;
				y2 = tausch;
			}
			string text;
			if (mass == 0.0)
			{
				text = "";
			}
			else
			{
				text = StringUtils.GetMassZahl(mass);
			}
			gravurText.FontNo = FontHandling.OldKosyFontNo;
			gravurText.FontAngle = 0.0;
			gravurText.HSpacing = 20;
			if (gravurText.Text == "")
			{
				gravurText.Text = text;
			}
			else
			{
				text = gravurText.Text;
			}
			double oldGravurTextLen = FontHandling.GetOldGravurTextLen(text, (int)gravurText.FontNo, gravurText.FontAngle, fontHeight, (int)gravurText.HSpacing);
			double abstand = Math.Abs(y2 - y1);
			double benoetigt = oldGravurTextLen + 6.0;
			if (abstand <= benoetigt)
			{
				startPunkt.Y = y1 - Math.Min(6.0, benoetigt);
				startPunkt.X = x1;
				endPunkt.Y = y2 + benoetigt;
				endPunkt.X = x1;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				rechteck.P1.Y = y2 + 3.0;
				rechteck.P1.X = x1 - 1.0;
				rechteck.Winkel1 = 1.5707963267948966;
				rechteck.GradWinkel = 90.0;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
				// Narrow case: the arrows sit below y1 and above y2, pointing inward.
				DXFImportExport.WriteArrow(sw, x1, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 270.0, CD.Technologie.GroupName);
				DXFImportExport.WriteArrow(sw, x1, y2, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 90.0, CD.Technologie.GroupName);
			}
			else
			{
				startPunkt.Y = y1;
				startPunkt.X = x1;
				endPunkt.Y = y2;
				endPunkt.X = x1;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				rechteck.P1.Y = (y2 + y1 - oldGravurTextLen) / 2.0;
				rechteck.P1.X = x1 - 1.0;
				rechteck.Winkel1 = 1.5707963267948966;
				rechteck.GradWinkel = 90.0;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
				DXFImportExport.WriteArrow(sw, x1, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 90.0, CD.Technologie.GroupName);
				DXFImportExport.WriteArrow(sw, x1, y2, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, 270.0, CD.Technologie.GroupName);
			}
			// The sign of the overshoot follows the side on which the measured points lie, as in
			// the horizontal case.
			if (x2 > x1)
			{
				hilfslinienUeberstand = -hilfslinienUeberstand;
			}
			startPunkt.Y = y1;
			startPunkt.X = x1 + hilfslinienUeberstand;
			endPunkt.Y = y1;
			endPunkt.X = x2 + hilfslinienUeberstand;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
			startPunkt.Y = y2;
			startPunkt.X = x1 + hilfslinienUeberstand;
			endPunkt.Y = y2;
			endPunkt.X = x2 + hilfslinienUeberstand;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
		}

		private static void DxfBemassungSchr(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			double lotX = 0.0;
			double lotY = 0.0;
			Strukturen.BEMASSUNG bemassung = CD.Bemassung;
			Strukturen.KOSYTEXT gravurText = CD.GravurText;
			Strukturen.RECHTECK rechteck = CD.Rechteck;
			Strukturen.PUNKT startPunkt;
			startPunkt.A = 0.0;
			startPunkt.B = 0.0;
			startPunkt.C = 0.0;
			startPunkt.X = 0.0;
			startPunkt.Y = 0.0;
			startPunkt.Z = 0.0;
			startPunkt.U = 0.0;
			startPunkt.V = 0.0;
			startPunkt.W = 0.0;
			Strukturen.PUNKT endPunkt = startPunkt;
			double x1 = bemassung.x1;
			double y1 = bemassung.y1;
			double x2 = bemassung.x2;
			double y2 = bemassung.y2;
			double x3 = bemassung.x3;
			double y3 = bemassung.y3;
			// The value is measured on the original points, before any swap.
			double mass = TrigonometrieGeometrie.Pythagora(bemassung.x2 - bemassung.x1, bemassung.y2 - bemassung.y1) * DAT.A.Masstab;
			double fontHeight = gravurText.FontHeight;
			// Orders the points left to right, or bottom to top when vertical, so the text never
			// reads upside down.
			if (x1 > x2)
			{
				Allgemein.Swap(ref x1, ref x2);
				Allgemein.Swap(ref y1, ref y2);
			}
			else if (x1 == x2)
			{
				if (y1 > y2)
				{
					Allgemein.Swap(ref x1, ref x2);
					Allgemein.Swap(ref y1, ref y2);
				}
			}
			// Finds the foot of the perpendicular from the placement point (x3, y3) onto the
			// measured line. Its distance is the offset of the dimension line.
			TrigonometrieGeometrie.GetLotSchnittPunkt(ref lotX, ref lotY, x1, y1, x2, y2, x3, y3);
			double lotAbstand = TrigonometrieGeometrie.Pythagora(lotX - x3, lotY - y3);
			double laenge = TrigonometrieGeometrie.Pythagora(x2 - x1, y2 - y1);
			double linienWinkel = TrigonometrieGeometrie.DrehWink(x2 - x1, y2 - y1);
			double lotWinkel;
			// GetLotSign decides on which side of the line the placement point lies. The
			// perpendicular is the line angle plus 90° or plus 270°.
			if (TrigonometrieGeometrie.GetLotSign(linienWinkel, TrigonometrieGeometrie.DrehWink(x3 - lotX, y3 - lotY)) == 1)
			{
				lotWinkel = linienWinkel + 1.5707963267948966;
			}
			else
			{
				lotWinkel = linienWinkel + 4.71238898038469;
			}
			// Keeps the perpendicular angle below 3π after adding π/2 or 3π/2.
			if (lotWinkel >= 9.42477796076938)
			{
				lotWinkel -= 6.2831853071795862;
			}
			double gradWinkel = linienWinkel / Math.PI * 180.0;
			string text;
			if (mass == 0.0)
			{
				text = "";
			}
			else
			{
				text = StringUtils.GetMassZahl(mass);
			}
			gravurText.FontNo = FontHandling.OldKosyFontNo;
			gravurText.FontAngle = 0.0;
			gravurText.HSpacing = 20;
			if (gravurText.Text == "")
			{
				gravurText.Text = text;
			}
			else
			{
				text = gravurText.Text;
			}
			double oldGravurTextLen = FontHandling.GetOldGravurTextLen(text, (int)gravurText.FontNo, gravurText.FontAngle, fontHeight, (int)gravurText.HSpacing);
			double benoetigt = oldGravurTextLen + 6.0;
			// Offset vector of the dimension line. From here on, x3/y3 and lotX/lotY are reused as
			// the shifted first and second end points.
			lotX = Math.Cos(lotWinkel) * lotAbstand;
			lotY = Math.Sin(lotWinkel) * lotAbstand;
			x3 = x1 + lotX;
			y3 = y1 + lotY;
			lotX = x2 + lotX;
			lotY = y2 + lotY;
			double pfeilWinkel1 = linienWinkel / Math.PI * 180.0;
			// Arrow angles run along the line, one in each direction.
			double pfeilWinkel2 = pfeilWinkel1 + 180.0;
			if (pfeilWinkel2 >= 360.0)
			{
				pfeilWinkel2 -= 360.0;
			}
			double deltaX;
			double deltaY;
			double versatzX;
			double versatzY;
			if (laenge <= benoetigt)
			{
				// Narrow case: the arrow directions are swapped so they point inward. The line
				// runs up to 6 before the first end and text length + 3 past the second, and the
				// text starts 3 past the second end.
				Allgemein.Swap(ref pfeilWinkel1, ref pfeilWinkel2);
				benoetigt -= 3.0;
				versatzX = Math.Min(6.0, benoetigt);
				// laenge and deltaY are reused here as the X and Y parts of the short extension
				// before the first end.
				laenge = Math.Cos(linienWinkel) * versatzX;
				deltaY = Math.Sin(linienWinkel) * versatzX;
				versatzX = Math.Cos(linienWinkel) * benoetigt;
				versatzY = Math.Sin(linienWinkel) * benoetigt;
				startPunkt.Y = y3 - deltaY;
				startPunkt.X = x3 - laenge;
				endPunkt.Y = lotY + versatzY;
				endPunkt.X = lotX + versatzX;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				versatzX = Math.Cos(linienWinkel) * 3.0;
				versatzY = Math.Sin(linienWinkel) * 3.0;
				rechteck.P1.Y = lotY + versatzY + 1.0 * Math.Cos(linienWinkel);
				rechteck.P1.X = lotX + versatzX - 1.0 * Math.Sin(linienWinkel);
				rechteck.Winkel1 = linienWinkel;
				rechteck.GradWinkel = gradWinkel;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
			}
			else
			{
				// Wide case: the text starts at half the free length. Example: line length 40 and
				// text length 10 start it 15 along the line.
				laenge = (laenge - oldGravurTextLen) / 2.0;
				versatzX = Math.Cos(linienWinkel) * laenge;
				versatzY = Math.Sin(linienWinkel) * laenge;
				startPunkt.Y = y3;
				startPunkt.X = x3;
				endPunkt.Y = lotY;
				endPunkt.X = lotX;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				// The text sits 1 unit to the left of the line direction, on its normal.
				rechteck.P1.Y = y3 + versatzY + 1.0 * Math.Cos(linienWinkel);
				rechteck.P1.X = x3 + versatzX - 1.0 * Math.Sin(linienWinkel);
				rechteck.Winkel1 = linienWinkel;
				rechteck.GradWinkel = gradWinkel;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
			}
			DXFImportExport.WriteArrow(sw, x3, y3, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, pfeilWinkel1, CD.Technologie.GroupName);
			DXFImportExport.WriteArrow(sw, lotX, lotY, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, pfeilWinkel2, CD.Technologie.GroupName);
			// Extension lines start 2 beyond the dimension line and run back by the offset
			// distance, so they end 2 short of the measured points.
			versatzX = -(Math.Cos(lotWinkel) * lotAbstand);
			versatzY = -(Math.Sin(lotWinkel) * lotAbstand);
			deltaX = Math.Cos(lotWinkel) * 2.0;
			deltaY = Math.Sin(lotWinkel) * 2.0;
			startPunkt.Y = y3 + deltaY;
			startPunkt.X = x3 + deltaX;
			endPunkt.Y = y3 + deltaY + versatzY;
			endPunkt.X = x3 + deltaX + versatzX;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
			startPunkt.Y = lotY + deltaY;
			startPunkt.X = lotX + deltaX;
			endPunkt.Y = lotY + deltaY + versatzY;
			endPunkt.X = lotX + deltaX + versatzX;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
		}

		private static void DxfBemassungRad(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			double mass = 0.0;
			double fontHeight = 0.0;
			double pfeilRichtung = 0.0;
			Strukturen.BEMASSUNG bemassung = CD.Bemassung;
			Strukturen.KOSYTEXT gravurText = CD.GravurText;
			Strukturen.RECHTECK rechteck = CD.Rechteck;
			Strukturen.PUNKT startPunkt;
			startPunkt.A = 0.0;
			startPunkt.B = 0.0;
			startPunkt.C = 0.0;
			startPunkt.X = 0.0;
			startPunkt.Y = 0.0;
			startPunkt.Z = 0.0;
			startPunkt.U = 0.0;
			startPunkt.V = 0.0;
			startPunkt.W = 0.0;
			Strukturen.PUNKT endPunkt = startPunkt;
			// x2 holds the radius, and Winkel holds the direction of the dimension line from the
			// centre (x1, y1).
			mass = bemassung.x2 * DAT.A.Masstab;
			fontHeight = gravurText.FontHeight;
			string text;
			if (mass == 0.0)
			{
				text = "";
			}
			else
			{
				text = StringUtils.GetMassZahl(mass);
				// Example: radius 5 at Masstab 1 prints R followed by the formatted 5.
				text = "R" + text;
			}
			gravurText.FontNo = FontHandling.OldKosyFontNo;
			gravurText.FontAngle = 0.0;
			gravurText.HSpacing = 20;
			if (gravurText.Text == "")
			{
				gravurText.Text = text;
			}
			else
			{
				text = gravurText.Text;
			}
			double oldGravurTextLen = FontHandling.GetOldGravurTextLen(text, (int)gravurText.FontNo, gravurText.FontAngle, fontHeight, (int)gravurText.HSpacing);
			double benoetigt = oldGravurTextLen + 6.0;
			double radius = bemassung.x2;
			double winkel = bemassung.Winkel;
			double deltaX = Math.Cos(winkel) * radius;
			double deltaY = Math.Sin(winkel) * radius;
			double startX = bemassung.x1;
			double endX = startX + deltaX;
			double startY = bemassung.y1;
			double endY = startY + deltaY;
			// Short radius: the line is continued outward by the text length so the text sits
			// outside the circle.
			if (radius <= benoetigt + 2.0)
			{
				startPunkt.X = startX;
				startPunkt.Y = startY;
				endPunkt.X = endX;
				endPunkt.Y = endY;
				DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
				deltaX = Math.Cos(winkel) * benoetigt;
				deltaY = Math.Sin(winkel) * benoetigt;
				// Example: radius 5 and benoetigt 16 fall into the short case. After the line from
				// centre to circle, a second line runs from 16 beyond the circle back to it and
				// carries the text.
				startX = endX + deltaX;
				startY = endY + deltaY;
				radius = benoetigt;
			}
			startPunkt.X = startX;
			startPunkt.Y = startY;
			endPunkt.X = endX;
			endPunkt.Y = endY;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
			// textGradWinkel points from the line's start to its end on the circle, in degrees.
			// The arrow's tip sits at that end, with its body toward the line's start.
			double textGradWinkel = TrigonometrieGeometrie.DrehWink(endX - startX, endY - startY) / Math.PI * 180.0;
			pfeilRichtung = TrigonometrieGeometrie.DrehWink(startX - endX, startY - endY) / Math.PI * 180.0;
			DXFImportExport.WriteArrow(sw, endX, endY, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, pfeilRichtung, CD.Technologie.GroupName);
			double textWinkel;
			double textAbstand;
			// Directions between 90° and 270° are turned by 180° so the text stays readable.
			if (textGradWinkel > 90.0 && textGradWinkel <= 270.0)
			{
				textGradWinkel -= 180.0;
				if (textGradWinkel < 0.0)
				{
					textGradWinkel += 360.0;
				}
				textWinkel = textGradWinkel / 180.0 * Math.PI;
				// Turned text starts from the end on the circle, shifted 3 further. Unturned text
				// starts from the line's start point.
				textAbstand = (radius - benoetigt) / 2.0 + 3.0;
				deltaX = Math.Cos(textWinkel) * textAbstand;
				deltaY = Math.Sin(textWinkel) * textAbstand;
				rechteck.P1.X = endX + deltaX - 1.0 * Math.Sin(textWinkel);
				rechteck.P1.Y = endY + deltaY + 1.0 * Math.Cos(textWinkel);
				rechteck.Winkel1 = textWinkel;
				rechteck.GradWinkel = textGradWinkel;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
			}
			else
			{
				textWinkel = textGradWinkel / 180.0 * Math.PI;
				textAbstand = (radius - benoetigt) / 2.0;
				deltaX = Math.Cos(textWinkel) * textAbstand;
				deltaY = Math.Sin(textWinkel) * textAbstand;
				rechteck.P1.X = startX + deltaX - 1.0 * Math.Sin(textWinkel);
				rechteck.P1.Y = startY + deltaY + 1.0 * Math.Cos(textWinkel);
				rechteck.Winkel1 = textWinkel;
				rechteck.GradWinkel = textGradWinkel;
				CD.GravurText = gravurText;
				CD.Rechteck = rechteck;
				DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
			}
		}

		private static void DxfBemassungWin(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			double textHoehe = 0.0;
			Strukturen.BEMASSUNG bemassung = CD.Bemassung;
			Strukturen.KOSYTEXT gravurText = CD.GravurText;
			Strukturen.RECHTECK rechteck = CD.Rechteck;
			Strukturen.KREISUNDBOGEN bogen = default(Strukturen.KREISUNDBOGEN);
			Strukturen.PUNKT startPunkt;
			startPunkt.A = 0.0;
			startPunkt.B = 0.0;
			startPunkt.C = 0.0;
			startPunkt.X = 0.0;
			startPunkt.Y = 0.0;
			startPunkt.Z = 0.0;
			startPunkt.U = 0.0;
			startPunkt.V = 0.0;
			startPunkt.W = 0.0;
			Strukturen.PUNKT endPunkt = startPunkt;
			double x1 = bemassung.x1;
			double y1 = bemassung.y1;
			double mittelpunktX = bemassung.x2;
			double mittelpunktY = bemassung.y2;
			// Measured value in degrees, from Winkel2 to Winkel1.
			double mass = TrigonometrieGeometrie.AddWinkelRad(bemassung.Winkel1, -bemassung.Winkel2) * 180.0 / Math.PI;
			double fontHeight = gravurText.FontHeight;
			// The radius is the distance from the centre stored in x2/y2 to the first point.
			double radius = TrigonometrieGeometrie.Pythagora(x1 - mittelpunktX, y1 - mittelpunktY);
			// The second point lies on the same radius at Winkel2.
			double x2 = mittelpunktX + Math.Cos(bemassung.Winkel2) * radius;
			double y2 = mittelpunktY + Math.Sin(bemassung.Winkel2) * radius;
			bogen.M.X = mittelpunktX;
			bogen.M.Y = mittelpunktY;
			bogen.M.Z = 0.0;
			bogen.Startwinkel = bemassung.Winkel1;
			bogen.Endwinkel = bemassung.Winkel2;
			bogen.Radius = radius;
			// BogenAusMSWEW completes the arc from the centre, the radius and the two angles.
			bogen = TrigonometrieGeometrie.BogenAusMSWEW(bogen);
			DXFImportExport.WriteArc(sw, bogen.M.X, bogen.M.Y, bogen.Radius, bogen.Startwinkel, bogen.Endwinkel, CD.Technologie.GroupName);
			// The arrows run tangentially: at Winkel1 plus 270° and at Winkel2 plus 90°.
			double hilfsWinkel = TrigonometrieGeometrie.AddWinkelRad(4.71238898038469, bemassung.Winkel1);
			double pfeilWinkel1 = hilfsWinkel / Math.PI * 180.0;
			hilfsWinkel = TrigonometrieGeometrie.AddWinkelRad(1.5707963267948966, bemassung.Winkel2);
			double pfeilWinkel2 = hilfsWinkel / Math.PI * 180.0;
			DXFImportExport.WriteArrow(sw, x1, y1, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, pfeilWinkel1, CD.Technologie.GroupName);
			DXFImportExport.WriteArrow(sw, x2, y2, DXFImportExport.LaengePfeil, DXFImportExport.PfeilWinkel, pfeilWinkel2, CD.Technologie.GroupName);
			// Short radial ticks of length 4 cross each end of the arc.
			double deltaX = Math.Cos(bemassung.Winkel1) * 2.0;
			double deltaY = Math.Sin(bemassung.Winkel1) * 2.0;
			startPunkt.X = x1 + deltaX;
			startPunkt.Y = y1 + deltaY;
			startPunkt.Z = 0.0;
			endPunkt.X = x1 - deltaX;
			endPunkt.Y = y1 - deltaY;
			endPunkt.Z = 0.0;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
			deltaX = Math.Cos(bemassung.Winkel2) * 2.0;
			deltaY = Math.Sin(bemassung.Winkel2) * 2.0;
			startPunkt.X = x2 + deltaX;
			startPunkt.Y = y2 + deltaY;
			startPunkt.Z = 0.0;
			endPunkt.X = x2 - deltaX;
			endPunkt.Y = y2 - deltaY;
			endPunkt.Z = 0.0;
			DXFImportExport.WriteLine(sw, startPunkt.X, startPunkt.Y, endPunkt.X, endPunkt.Y, CD.Technologie.GroupName);
			string text;
			if (mass == 0.0)
			{
				text = "";
			}
			else
			{
				text = StringUtils.GetMassZahl(mass);
			}
			gravurText.FontNo = FontHandling.OldKosyFontNo;
			gravurText.FontAngle = 0.0;
			gravurText.HSpacing = 20;
			if (gravurText.Text == "")
			{
				gravurText.Text = text;
			}
			else
			{
				text = gravurText.Text;
			}
			double oldGravurTextLen = FontHandling.GetOldGravurTextLen(text, (int)gravurText.FontNo, gravurText.FontAngle, fontHeight, (int)gravurText.HSpacing);
			hilfsWinkel = TrigonometrieGeometrie.AddWinkelRad(bemassung.Winkel1, -bemassung.Winkel2);
			// Middle of the measured sweep. Example: Winkel1 90° and Winkel2 0° give a 90° sweep
			// and a middle direction of 45°.
			hilfsWinkel = TrigonometrieGeometrie.AddWinkelRad(bemassung.Winkel1, -(hilfsWinkel / 2.0));
			double textX = mittelpunktX + Math.Cos(hilfsWinkel) * radius;
			double textY = mittelpunktY + Math.Sin(hilfsWinkel) * radius;
			hilfsWinkel = hilfsWinkel / Math.PI * 180.0;
			// textHoehe stays 0 in this method, so only the horizontal shifts change the text
			// position.
			if (hilfsWinkel == 0.0 || hilfsWinkel == 360.0)
			{
				textY -= textHoehe / 2.0;
			}
			else if (hilfsWinkel >= 90.0)
			{
				if (hilfsWinkel == 90.0)
				{
					// Shifts by the text length: half of it at 90° and 270°, all of it on the left
					// side between those angles.
					textX -= oldGravurTextLen / 2.0;
				}
				else if (hilfsWinkel < 180.0)
				{
					textX -= oldGravurTextLen;
				}
				else if (hilfsWinkel == 180.0)
				{
					textX -= oldGravurTextLen;
					textY -= textHoehe / 2.0;
				}
				else if (hilfsWinkel < 270.0)
				{
					textX -= oldGravurTextLen;
					textY -= textHoehe;
				}
				else if (hilfsWinkel == 270.0)
				{
					textX -= oldGravurTextLen / 2.0;
					textY -= textHoehe;
				}
				else if (hilfsWinkel < 360.0)
				{
					textY -= textHoehe;
				}
			}
			rechteck.P1.X = textX;
			rechteck.P1.Y = textY;
			rechteck.P1.Z = 0.0;
			rechteck.Winkel1 = 0.0;
			rechteck.GradWinkel = 0.0;
			CD.GravurText = gravurText;
			CD.Rechteck = rechteck;
			DXFImportExport.WriteOldGravurTextLine(sw, CD.Rechteck.P1.X, CD.Rechteck.P1.Y, 0.0, CD.GravurText.Text, (short) CD.GravurText.FontNo, CD.Rechteck.Winkel1, CD.GravurText.FontAngle, CD.GravurText.FontHeight, (short) CD.GravurText.HSpacing, (short) CD.GravurText.MirrorFlag, CD.Technologie.GroupName);
		}

		private static void DxfEllipse(StreamWriter sw, Strukturen.CAD_DATEN CD)
		{
			Strukturen.PUNKT[] ellipsenPunkte = new Strukturen.PUNKT[1];
			// The callee resizes ellipsenPunkte by reference, building the outline from the point
			// P and the centre M.
			TrigonometrieGeometrie.CalcEllipseToPolyLine(CD.Ellipse.P.X, CD.Ellipse.P.Y, CD.Ellipse.M.X, CD.Ellipse.M.Y, false, ref ellipsenPunkte);
			DXFImportExport.DXFPUNKT2D[] punkte = new DXFImportExport.DXFPUNKT2D[ellipsenPunkte.Length];
			for (int punktIndex = 0; punktIndex < ellipsenPunkte.Length; punktIndex++)
			{
				punkte[punktIndex].x = ellipsenPunkte[punktIndex].X;
				punkte[punktIndex].y = ellipsenPunkte[punktIndex].Y;
			}
			DXFImportExport.WritePolyLine(sw, punkte, CD.Technologie.GroupName);
		}

		/// <summary>
		/// Plain 2D point used for the DXF writers.
		/// </summary>
		private struct DXFPUNKT2D
		{
			public double x;
			public double y;
		}

		/// <summary>
		/// Per-type counters for the numbered tree names of imported entities.
		/// </summary>
		private struct DXFPartCounter
		{
			public int Gerade;
			public int Kreis;
			public int RechtEck;
			public int Polygon;
			public int Beschriftung;
			public int GravurText;
			public int Bogen;
			public int Punkt;
			public int Interpolation;
			public int Approximation;
			public int Freihand;
			public int LangLoch;
			public int Ellipse;
			public int MasHor;
			public int MasVer;
			public int MasSchr;
			public int MasWin;
			public int MasRad;
			public int RefPunkt;
			public int Ausspann;
			public int WerkBef;
			public int Techno;
			public int BezPunkt;
			public int HilfLine;
			public int OldBeschriftung;
			public int OldGravurText;
			public int Symbol;
			public int DrehHilfsAchse;
			public int OldBeschriftungMultiLine;
			public int OldGravurTextMultiLine;
			public int Oberflaeche;
			public int RotateVer;
			public int RotateHor;
			public int Schnitt;
			public int AddTechno;
			public int FileName;
			public int UserCreated;
			public int DateCreated;
			public int UserModified;
			public int DateModified;
			public int DatePrinted;
			public int ActualDate;
			public int FileDate;
			public int STL;
			public int Polygon3D;
			public int Bild;
			public int Gewinde;
			public int GewindeDrehen;
			public int Einstechen;
			public int GravurTextBogen;
			public int GravurTextMaxEzBogen;
			public int D3DPolygon;
			public int D3DInterpolation;
			public int GewindeAussen;
		}

		public struct ImportLayInfoType
		{
			public int OrgLayerID;
			public int ZielLayer;
			public string Name;
		}
	}
}
