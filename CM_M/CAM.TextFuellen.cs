/*
 * Computes how many degrees a line of text spans when wound onto a radius, and turns glyph
 * outlines into filled milling passes. The two angle functions work per character: each adds twice
 * the arctangent of its half width over the radius, using either the old font tables or widths
 * read from a RichTextBox through DLL_Import. RtfMillCharFilled fetches the current glyph's
 * contours and points, flattens curves into straight segments in a BahnTyp list, and sorts the
 * contours into outer areas and islands by bounding-box nesting. For each outer area it gathers
 * that area's islands, fills the group as a pocket and writes the depth passes to the
 * StreamWriter. The fill and correction helpers first scale coordinates by DAT.A.Masstab and drop
 * zero-length segments, compacting the list in place, before they hand it to the pocket or
 * radius-correction routines.
 */
using System;
using System.IO;
using System.Globalization;
using STRUDAT;
using KOSY_UTILS;
using System.Text;
using System.Windows.Forms;
using MAGL;
using DllImport;
using STRUDAT.Strukturen;

namespace CM_M
{
	public partial class CAM
	{
		/// <summary>
		/// Berechnet den Winkelbetrag, den ein Text 端ber einen Radius aufspannt
		/// </summary>
		/// <param name="Radius">Der Radius auf dem der Text abgewickelt wird</param>
		/// <param name="G">Der Text</param>
		/// <returns>der volle aufgespannte Winkelbetrag</returns>
		public static double GetOldGravTextWinkel(double Radius, KOSYTEXT G)
		{
			// Each character adds 2·atan(halfWidth·T / (Radius·100)) in degrees, followed by one
			// letter-spacing angle. The spacing after the last character is removed at the end.
			// Example: Size 200, T = 1 and Radius 10 give atan(100/1000) ≈ 0.0997 rad, which times
			// 360/π is about 11.42 degrees.
			byte[] m_CharArray;
			double T, W;
			double WinkelSumIst = 0;
			double WinkelSumMinus = 0;
			Int16 Ret;
			string Temp = G.Text;
			// The text is turned into bytes with the OEM code page of the current culture, and
			// each byte value is used directly as the character code for the table lookup below.
			int m_CodePage = CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
			Encoding m_Encoding = System.Text.Encoding.GetEncoding(m_CodePage);

			m_CharArray = m_Encoding.GetBytes(Temp);
			// For an empty text the loop is skipped and the method returns 0.
			if (Temp.Length > 0)
			{
				// The font height is rounded to hundredths first. Convert.ToInt32 rounds half to
				// even, so 3.456 becomes 346 and then 3.46.
				Int32 IFontHeight = Convert.ToInt32(G.FontHeight * 100);
				double FontHeight = (IFontHeight / 100.0);
				// T scales the stored font metrics to the requested height by dividing by the
				// font's baseline, which is stored in hundredths.
				T = FontHeight / (FontHandling.OldFont[G.FontNo].BaseLine / 100.0);
				//Minus rechnen, um die Abst盲nde der Zeichen zu haben
				W = Math.Atan((G.HSpacing / 2 * T) / (Radius * 100));
				// Multiplying the half-angle in radians by 360/π doubles it and converts it to
				// degrees, giving the full angle the spacing spans.
				WinkelSumMinus = W * 360 / Math.PI;
				for (int i = 0; i < m_CharArray.GetLength(0); i++)
				{
					// The table row is the byte value minus 32, clamped to 0..223. Bytes below 32
					// therefore map to row 0, and no byte can index past row 223.
					Ret = (short)(m_CharArray[i] - 32);
					if (Ret < 0) Ret = 0;
					if (Ret > 223) Ret = 223;

					//bei Blindnullen f端r interpolierte Texte... sind dort aber nicht 端berall gesetzt..... 

					W = Math.Atan((FontHandling.OldFontInfo[G.FontNo, Ret].Size / 2) * T / (Radius * 100));
					// Each character adds its own angle plus one spacing angle, so n characters
					// carry n spacings.
					WinkelSumIst = WinkelSumIst + W * 360 / Math.PI + WinkelSumMinus;
				}
			}
			// One spacing is taken off so that only the gaps between characters remain. Math.Max
			// keeps the result at 0 or above.
			WinkelSumIst = Math.Max(0, WinkelSumIst - WinkelSumMinus);
			return WinkelSumIst;
		}


		/// <summary>
		/// Konvertiert einen double in einen float wert
		/// </summary>
		/// <param name="a">zu konvertierender Wert</param>
		/// <returns>umgewandelter Wert</returns>
		public static float DoubleToFloat(double a)
		{
			// The value is formatted and parsed with the current culture on both sides, so the
			// round trip is consistent. The parsed double is then narrowed with a plain cast.
			string ds = a.ToString();
			float ff = (float)Convert.ToDouble(ds);
			return ff;
		}
		/// <summary>
		/// Berechnet den Winkelbetrag, den eine RtfZeile 端ber einen Radius aufspannt
		/// </summary>
		/// <param name="Radius">Der Radius auf dem der Text abgewickelt wird</param>
		/// <param name="LineIndex">Die LineIndex der abzuwickelnden Zeile</param>
		/// <returns>der volle aufgespannte Winkelbetrag</returns>

		public static double GetRtfTextWinkel(RichTextBox rtbTemp, Int32 LineIndex, double Radius)
		{

			// DLL_Import calls give the line's first character index and its length, then each
			// character's width in hundredths. Each positive width w adds 2·atan(w/2 / Radius) in
			// degrees. Unlike the old-font variant, no spacing is added and Radius is not
			// multiplied by 100. Example: a width of 500 becomes 5.0; with Radius 50 that gives
			// atan(0.05) ≈ 0.05 rad, about 5.73 degrees.
			Int32 begindex = 0, endindex, x, LineCount = 0, Breite = 0, TabPos = 0, Ret;
			double W = 0, EndeVorh = 0, LinksPos, ZeichenBreite = 0, WinkelSumIst = 0;
			Int16 Zusatz = 0, xDrehcharakter = 0, yDrehCharakter = 0;
			Int32 Numriches = 0, TxtAngeklickt = 0, HoeheAngeklickt = 0;


			WinkelSumIst = 0d;
			xDrehcharakter = 0;
			//Zeilenl瓣nge und Anfang bestimmen
			DllImport.DLL_Import.cRtfGetLineSizeG(rtbTemp.Handle, LineIndex, ref begindex, ref LineCount, ref Numriches, ref HoeheAngeklickt, ref TxtAngeklickt, ref xDrehcharakter);
			// A line with no characters returns 0.
			if (LineCount > 0)
			{
				endindex = LineCount + begindex - 1;
				EndeVorh = 0.0;
				LinksPos = EndeVorh;
				// LinksPos is the running pen position. EndeVorh holds the position where the
				// current character started.
				for (x = begindex; x <= endindex; x++)
				{
					Ret = DllImport.DLL_Import.cRtfGetTTData(rtbTemp.Handle, x, ref Breite, ref Zusatz, ref yDrehCharakter, 0, 0);
					ZeichenBreite = (Breite / 100.0);
					// A non-negative Ret is read as a character code: 9 is a tab, and other codes
					// below 32 get no width.
					if (Ret >= 0)
					{
						// For a tab, the width is the distance from EndeVorh to the tab position
						// queried with index 0. LinksPos is reset to EndeVorh so that the update
						// below puts the pen exactly on that tab position.
						if (Ret == 9)
						{
							DllImport.DLL_Import.cRtfGetTabPos(rtbTemp.Handle, 0, ref TabPos);
							LinksPos = (TabPos / 100.0);
							ZeichenBreite = LinksPos - EndeVorh;
							LinksPos = EndeVorh;
						}
						else
						{
							if (Ret < 32)
							{
								ZeichenBreite = 0;
							}
						}
					}
					else
					{
						//'Tab-Zeichen wurde gefunden
						if (Ret == -2)
						{
							DllImport.DLL_Import.cRtfGetTabPos(rtbTemp.Handle, 0, ref TabPos);
							LinksPos = (TabPos / 100.0);
							ZeichenBreite = LinksPos - EndeVorh;
							LinksPos = EndeVorh;
						}
						else
						{
							// Any other negative return value gets no width.
							ZeichenBreite = 0;
						}
					}
					// The pen advances here: the old position becomes the start of this character,
					// and the width is added. A tab position left of EndeVorh gives a negative
					// width, which still moves the pen back but adds no angle.
					EndeVorh = LinksPos;
					LinksPos = LinksPos + ZeichenBreite;
					if (ZeichenBreite > 0)
					{
						W = Math.Atan((ZeichenBreite / 2.0) / Radius);
						WinkelSumIst = WinkelSumIst + W * 360 / Math.PI;
					}
				}
			}
			return WinkelSumIst;
		}
		//KorrektBahn f端r einen Freisenvorgang


		private static void KorrektBahnN(ref BahnTyp[] TempList, int SIndex, int LIndex, int KantFlag, TECHNOLOGIE Tech, ref int ErrorCode)
		{
			// Scales the segments SIndex..LIndex by DAT.A.Masstab and removes zero-length
			// segments. A closed contour is then brought into the direction
			// Tech.Bearbeitungsrichtung before the radius correction runs. TempList is passed by
			// ref because removing segments shrinks the array.
			double WRad;
			int i, j;
			bool IstKorrekt, FilterFlag;
			int Dir = 0;

			Dir = Tech.Bearbeitungsrichtung;
			ErrorCode = 0;
			WRad = Tech.Werkzeugdurchmesser / 2;
			FilterFlag = false;
			j = 0;
			for (i = SIndex; i <= LIndex; i++)
			{
				// Type 5 entries also carry a middle point XM/YM, which is scaled together with
				// the start and end points.
				if (TempList[i].TeilBahn.Typ == 5)
				{
					TempList[i].TeilBahn.XA = TempList[i].TeilBahn.XA * DAT.A.Masstab;
					TempList[i].TeilBahn.YA = TempList[i].TeilBahn.YA * DAT.A.Masstab;
					TempList[i].TeilBahn.XM = TempList[i].TeilBahn.XM * DAT.A.Masstab;
					TempList[i].TeilBahn.YM = TempList[i].TeilBahn.YM * DAT.A.Masstab;
					TempList[i].TeilBahn.XE = TempList[i].TeilBahn.XE * DAT.A.Masstab;
					TempList[i].TeilBahn.YE = TempList[i].TeilBahn.YE * DAT.A.Masstab;
				}
				else
				{
					TempList[i].TeilBahn.XA = TempList[i].TeilBahn.XA * DAT.A.Masstab;
					TempList[i].TeilBahn.YA = TempList[i].TeilBahn.YA * DAT.A.Masstab;
					TempList[i].TeilBahn.XE = TempList[i].TeilBahn.XE * DAT.A.Masstab;
					TempList[i].TeilBahn.YE = TempList[i].TeilBahn.YE * DAT.A.Masstab;
				}
				// j never changes, so every segment in the range gets contour number 0.
				TempList[i].TeilBahn.KonNr = j;

			}

			//Kontur geschlossen?
			if ((Math.Abs(TempList[SIndex].TeilBahn.XA - TempList[LIndex].TeilBahn.XE) < 0.03) && (Math.Abs(TempList[SIndex].TeilBahn.YA - TempList[LIndex].TeilBahn.YE) < 0.03))
			{
				//JA-> merken
				IstKorrekt = true;
			}
			else
			{
				// The closure test compares the start of the first segment with the end of the
				// last one after scaling, so the 0.03 tolerance applies to scaled coordinates.
				IstKorrekt = false;
			}
			//testen
			for (i = SIndex; i <= LIndex; i++)
			{
				// A segment whose end equals its start exactly is marked Typ -1 for removal.
				// Because the comparison is exact, very short segments of non-zero length stay.
				if (TempList[i].TeilBahn.XE == TempList[i].TeilBahn.XA && TempList[i].TeilBahn.YE == TempList[i].TeilBahn.YA)
				{
					TempList[i].TeilBahn.Typ = -1;
					FilterFlag = true;
				}
			}
			if (FilterFlag)
			{
				// After compaction, LIndex is the new last index. The tail after the old range is
				// moved down to follow it, and the array shrinks by the number removed. Example:
				// SIndex 0 and LIndex 9 with two segments removed give LIndex 7; the tail from
				// index 10 is copied to index 8 and the length drops by 2.
				int AltLIndex = LIndex;
				LoescheListenTeileFill(TempList, SIndex, ref LIndex);
				Array.Copy(TempList, AltLIndex + 1, TempList, LIndex + 1, TempList.Length - AltLIndex - 1);
				Array.Resize<BahnTyp>(ref TempList, TempList.Length - (AltLIndex - LIndex));
			}

			if (IstKorrekt)
			{
				// The call returns the direction the contour runs in after any reversal. It also
				// returns 0 when no direction could be found. For a result of 0, the KantFlag
				// values 1 and 2 are exchanged before being passed on; a KantFlag of 0 is left as
				// is.
				var akdir = GetKonstRichtFill(ref TempList, SIndex, LIndex, Dir);

				if (akdir == 0)
				{
					if (KantFlag == 1) { KantFlag = 2; }
					else if (KantFlag == 2) { KantFlag = 1; }
				}

			}

			//Wurde ein Werkzeugradius eingegeben? 
			//Flag definiert Kante innen/au遯n, aber nicht tangential
			if (WRad == 0 || KantFlag == 0)
			{
				// Without a tool radius, or with KantFlag 0, no correction is applied, and the
				// list is left only scaled and filtered.
				return;
			}
			else
			{
				// The exchanged KantFlag is local to this call and reaches the correction only
				// through this argument.
				DllvorbereitenAufrufen(ref TempList, Tech, KantFlag, ref ErrorCode);
			}
		}
		/// <summary>
		/// Stable in-place compaction: entries not marked Typ -1 are moved down in order, and
		/// LetztesTeil is set to the last kept index. Slots between the new end and the old end
		/// keep stale copies until the caller overwrites them. If all entries are removed,
		/// LetztesTeil becomes ErstesTeil - 1. Example: in range 2..6 with 3 and 5 marked, entries
		/// 2, 4 and 6 move to 2, 3 and 4, and LetztesTeil becomes 4.
		/// </summary>
		private static void LoescheListenTeileFill(BahnTyp[] TempList, int ErstesTeil, ref int LetztesTeil)
		{
			int Step, i;

			Step = ErstesTeil;
			for (i = ErstesTeil; i <= LetztesTeil; i++)
			{
				if (TempList[i].TeilBahn.Typ != -1)
				{
					if (Step != i)
                    {
						TempList[Step] = TempList[i];
					}
					Step = Step + 1;
				}
			}
			LetztesTeil = Step - 1;
		}
		/// <summary>
		/// Finds a contour's running direction by summing the turning angles between segment chords
		/// (start to end, so any middle point is ignored). If that direction differs from SollDir,
		/// the contour is reversed in place. Returns 1 for a positive sum and 0 for a negative one.
		/// </summary>
		private static int GetKonstRichtFill(ref BahnTyp[] TempList, int SIndex, int LIndex, int SollDir)
		{
			double Winkel, OldWinkel, FirstWinkel, Winkel2, WinkelSum, DX, DY;
			int IstDir = 0, k;
			bool Flag;
			BahnTyp help;
			help = new BahnTyp();
			Flag = false;
			WinkelSum = 0;
			DX = TempList[SIndex].TeilBahn.XE - TempList[SIndex].TeilBahn.XA;
			DY = TempList[SIndex].TeilBahn.YE - TempList[SIndex].TeilBahn.YA;
			Winkel = TrigonometrieGeometrie.DrehWinkGrad(DX, DY);
			FirstWinkel = Winkel;
			for (k = SIndex + 1; k <= LIndex; k++)
			{
				DX = TempList[k].TeilBahn.XE - TempList[k].TeilBahn.XA;
				DY = TempList[k].TeilBahn.YE - TempList[k].TeilBahn.YA;
				OldWinkel = TrigonometrieGeometrie.DrehWinkGrad(DX, DY);
				// Turns between 0 and 180 degrees count as positive. Turns between 180 and 360
				// count as the negative turn Winkel2 - 360. A turn of exactly 0 or 180 adds
				// nothing. Example: a square walked with four 90-degree turns sums to 360, which
				// gives IstDir 1.
				Winkel2 = TrigonometrieGeometrie.AddWinkelDeg(OldWinkel, -Winkel);
				if (Winkel2 > 0 && Winkel2 < 180)
				{
					Flag = true;
					WinkelSum = WinkelSum + Winkel2;
				}
				else if (Winkel2 < 360 && Winkel2 > 180)
				{
					Flag = true;
					WinkelSum = WinkelSum + Winkel2 - 360;
				}
				Winkel = OldWinkel;
			}
			// The turn from the last segment back to the first closes the loop, so a closed
			// contour sums to about plus or minus 360.
			Winkel2 = TrigonometrieGeometrie.AddWinkelDeg(FirstWinkel, -Winkel);
			if (Winkel2 > 0 && Winkel2 < 180)
			{
				Flag = true;
				WinkelSum = WinkelSum + Winkel2;
			}
			else if (Winkel2 < 360 && Winkel2 > 180)
			{
				Flag = true;
				WinkelSum = WinkelSum + Winkel2 - 360;
			}
			// Without a usable sum, the first segment with Befehl 2 or 3 decides the direction: 2
			// gives 0 and 3 gives 1. If no such segment exists and no turn was seen, Flag stays
			// false and nothing is reversed. If the turns cancelled out to 0, IstDir stays 0 and
			// reversal still depends on SollDir.
			if (!Flag || WinkelSum == 0)
			{
				for (k = SIndex; k <= LIndex; k++)
				{
					if (TempList[k].Befehl == 2)
					{
						IstDir = 0;
						Flag = true;
						break;
					}
					else if (TempList[k].Befehl == 3)
					{
						IstDir = 1;
						Flag = true;
						break;
					}
				}
			}
			else if (WinkelSum > 0)
			{
				IstDir = 1;
			}
			else
			{
				IstDir = 0;
			}
			if (Flag && IstDir != SollDir)
			{
				//Listenanfang-Ende tauschen
				for (k = 0; k <= ((LIndex - SIndex) / 2); k++)
				{
					// Entries are swapped pairwise from both ends; with an odd count, the middle
					// entry is swapped with itself. Example: SIndex 0 and LIndex 3 give k = 0 and
					// 1, swapping 0↔3 and 1↔2.
					help = TempList[SIndex + k];
					TempList[SIndex + k] = TempList[LIndex - k];
					TempList[LIndex - k] = help;
				}
				//Anfang und Ende aller Teilbahnen tauschen (DrehRichtung auch, nat 端rlich) 
				for (k = SIndex; k <= LIndex; k++)
				{
					// Each segment's start and end are exchanged and Befehl 2 and 3 are swapped,
					// so the reversed order still describes the same path. XM and YM are not
					// changed.
					Allgemein.Swap(ref TempList[k].TeilBahn.XA, ref TempList[k].TeilBahn.XE);
					Allgemein.Swap(ref TempList[k].TeilBahn.YA, ref TempList[k].TeilBahn.YE);
					if (TempList[k].Befehl == 2)
					{
						TempList[k].Befehl = 3;
					}
					else if (TempList[k].Befehl == 3)
					{
						TempList[k].Befehl = 2;
					}
				}
				// After reversal the contour matches SollDir, so SollDir is returned.
				IstDir = SollDir;
			}
			return IstDir;
		}
		/// <summary>
		/// Builds an axis-aligned frame for each contour from the start points of its segments plus
		/// the end point of its last segment. It then counts, for each contour, how many other
		/// frames contain it, and stores the count in InsideFlag. The ±2e9 starting values are
		/// replaced by the first point. The nesting matrix is not kept.
		/// </summary>
		private static void CheckContourFrames2(TTKonturType[] Konturen, BahnTyp[] TempList, int[] InsideFlag, int NumContours)
		{
			int KNr, i, EndN, StartN;
			double Left, Right, Bottom, Top;
			TTContourFrameType[] TTContourFrame = new TTContourFrameType[NumContours];

			for (KNr = 0; KNr < NumContours; KNr++)
			{
				StartN = Konturen[KNr].Offset;
				EndN = StartN + Konturen[KNr].NumPoints - 1;
				Left = 2e9;
				Right = -Left;
				Bottom = Left;
				Top = Right;
				for (i = StartN; i <= EndN; i++)
				{
					Left = Math.Min(Left, TempList[i].TeilBahn.XA);
					Right = Math.Max(Right, TempList[i].TeilBahn.XA);
					Bottom = Math.Min(Bottom, TempList[i].TeilBahn.YA);
					Top = Math.Max(Top, TempList[i].TeilBahn.YA);
				}
				Left = Math.Min(Left, TempList[EndN].TeilBahn.XE);
				Right = Math.Max(Right, TempList[EndN].TeilBahn.XE);
				Bottom = Math.Min(Bottom, TempList[EndN].TeilBahn.YE);
				Top = Math.Max(Top, TempList[EndN].TeilBahn.YE);
				TTContourFrame[KNr].Left = Left;
				TTContourFrame[KNr].Right = Right;
				TTContourFrame[KNr].Bottom = Bottom;
				TTContourFrame[KNr].Top = Top;
			}
			bool[,] FlagArray = new bool[NumContours, NumContours];
			CheckContourInside2(NumContours, TTContourFrame, FlagArray, InsideFlag);
		}
		/// <summary>
		/// A frame counts as inside another when all four of its edges lie within or on the other
		/// frame, so two identical frames count each other. Example: a frame spanning 2..4 that
		/// lies inside frames spanning 0..10 and 1..5 gets a count of 2.
		/// </summary>
		private static void CheckContourInside2(int NumContours, TTContourFrameType[] TTContourFrame, bool[,] FlagArray, int[] InFlag)
		{
			int a;
			int e, inFlag;

			for (a = 0; a < NumContours; a++)
			{
				inFlag = 0;
				for (e = 0; e < NumContours; e++)
				{
					FlagArray[a, e] = false;
					if (e != a)
					{
						if (TTContourFrame[a].Left >= TTContourFrame[e].Left && TTContourFrame[a].Right <= TTContourFrame[e].Right && TTContourFrame[a].Bottom >= TTContourFrame[e].Bottom && TTContourFrame[a].Top <= TTContourFrame[e].Top)
						{
							FlagArray[a, e] = true;
							inFlag = inFlag + 1;
						}
					}
				}
				InFlag[a] = inFlag;
			}
		}

		/// <summary>
		/// Offsets MP by half the width XB and half the height YH, rotated by Winkel in radians.
		/// Bit 1 of SpiegelFlag flips the sign of the X offset, and bit 2 flips the Y offset.
		/// Example: Winkel 0, XB 10, YH 4 and flag 0 give X = MP.X - 5 and Y = MP.Y + 2. Z keeps
		/// its default value.
		/// </summary>
		public static PUNKT3D GetTextStartPunkt(PUNKT MP, double Winkel, double XB, double YH, int SpiegelFlag)

		{
			PUNKT3D Start;
			Start = new PUNKT3D();

			if ((SpiegelFlag & 1) == 1)
			{
				Start.X = MP.X + (XB / 2 * Math.Cos(Winkel) + YH / 2 * Math.Sin(Winkel));
			}
			else
			{
				Start.X = MP.X - (XB / 2 * Math.Cos(Winkel) + YH / 2 * Math.Sin(Winkel));
			}

			if ((SpiegelFlag & 2) == 2)
			{
				Start.Y = MP.Y + (XB / 2 * Math.Sin(Winkel) - YH / 2 * Math.Cos(Winkel));
			}
			else
			{
				Start.Y = MP.Y - (XB / 2 * Math.Sin(Winkel) - YH / 2 * Math.Cos(Winkel));
			}

			return Start;
		}

		/// <summary>
		/// The glyph outline arrays are fetched and flattened into TempList, with X and Y added to
		/// every point. Contours are then classed as outer areas or islands. Each outer area, with
		/// its islands, is filled into Work as a pocket path and written out pass by pass in Z. A
		/// non-zero ErrorCode from the pocket fill ends the method at once, and the remaining outer
		/// areas are not written.
		/// </summary>
		private static void RtfMillCharFilled(double X, double Y, int NumContours, int NumPoints, ref BahnTyp[] TempList, TECHNOLOGIE T, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
			double dx, dy, dx1, dy1, Ellen;
			int Anzahl, i, Start, Ende, Wiederholung, PNr, N;
			Int16 LocLaenge = 0, LocOffset = 0;

			double WertX, WertY, ZAkt, ZSchr, ZSchr0;
			PUNKT P0, Pmitte;
			P0 = new PUNKT();
			Pmitte = new PUNKT();
			bool ValueGlaetten = false;

			// BearbeitungsTyp 6 sets the FillArt flag that is passed to the pocket fill.
			if (T.BearbeitungsTyp == 6)
			{
				ValueGlaetten = true;
			}
			else
			{
				ValueGlaetten = false;
			}
			if (NumContours > 0 && NumPoints > 0)
			{
				TTKonturType[] K1 = new TTKonturType[NumContours];
				TTKonturType[] K2 = new TTKonturType[NumContours];
				TTPointType[] P1 = new TTPointType[NumPoints];
				TTPointTypeDouble[] P = new TTPointTypeDouble[NumPoints];
				KonturFlagTyp[] KFlag = new KonturFlagTyp[NumContours];

				BahnTyp[] Work = new BahnTyp[2];

				TTSplinePointType[] tempPath = new TTSplinePointType[2];

				// Point coordinates come in hundredths and are divided by 100. CFlag is kept
				// because it marks curve control points.
				DllImport.DLL_Import.GetTTArrays(K1, P1);
				for (i = 0; i < NumPoints; i++)
				{
					P[i].X = P1[i].X / 100.0;
					P[i].Y = P1[i].Y / 100.0;
					P[i].CFlag = P1[i].CFlag;
				}
				for (i = 0; i < NumContours; i++)
				{
					Start = K1[i].Offset;
					// Ende is one below the contour's last point index. The loop body, not PNr,
					// advances Start, and the loop breaks once Start passes Ende.
					Ende = Start + K1[i].NumPoints - 2;
					LocLaenge = 0;
					// Each emitted point closes the open segment at LocOffset (XE/YE). A new
					// segment is then opened at LocOffset + 1 with that point as its start, so
					// consecutive segments share endpoints. TempList grows in steps of 50.
					K2[i].Offset = LocOffset;
					if (TempList.Length <= LocOffset)
			        {
			    	        Array.Resize<BahnTyp>(ref TempList, LocOffset + 50);
					}
					TempList[LocOffset].TeilBahn.Typ = 2;
					TempList[LocOffset].TeilBahn.KonNr = i;
					TempList[LocOffset].TeilBahn.XA = X + P[Start].X;
					TempList[LocOffset].TeilBahn.YA = Y + P[Start].Y;
					for (PNr = Start; PNr <= Ende; PNr++)
					{
						// A flagged next point is a curve control point. The curve from Start over
						// Start+1 to Start+2 is sampled at about two points per unit of
						// control-polygon length, and at least 4. Example: legs of 3 and 4 give a
						// length of 7, so Anzahl is 14 and 15 spline points are requested.
						if (P[Start + 1].CFlag != 0)

						{
							//Ellipse  annehmen: L盲nge von Main achse + Soll achse 
							dx = P[Start + 1].X - P[Start].X;
							dy = P[Start + 1].Y - P[Start].Y;
							dx1 = P[Start + 2].X - P[Start + 1].X;
							dy1 = P[Start + 2].Y - P[Start + 1].Y;
							Ellen = Math.Sqrt((dx * dx) + (dy * dy)) + Math.Sqrt((dx1 * dx1) + (dy1 * dy1));
							//Anpassung auf den Kreis wie bei der Flaeche nicht vorgenommen um keine Vorschubabfall zu bekommen
							//vorsichtshalber Mindestpunktzahl auf 4
							Anzahl = Math.Max(4, (int)(Ellen * 2.0));
							Array.Resize<TTSplinePointType>(ref tempPath, (Anzahl + 1));
							Wiederholung = KOSY_UTILS.FontHandling.BSplineNeu(P, Start, (Anzahl + 1), ref tempPath);
							// If BSplineNeu returns 0, the inner spline points 1..Anzahl-1 are
							// emitted. Otherwise the control point itself is used, which gives two
							// straight legs.
							if (Wiederholung == 0)
							{
								for (N = 1; N < Anzahl; N++)
								{
									WertX = X + tempPath[N].X;
									WertY = Y + tempPath[N].Y;
									TempList[LocOffset].TeilBahn.XE = WertX;
									TempList[LocOffset].TeilBahn.YE = WertY;
									LocOffset++;
									LocLaenge++;
									if (TempList.Length <= LocOffset)
			            				{
			    							Array.Resize<BahnTyp>(ref TempList, LocOffset + 50);
									}
									TempList[LocOffset].TeilBahn.Typ = 2;
									TempList[LocOffset].TeilBahn.KonNr = i;
									TempList[LocOffset].TeilBahn.XA = WertX;
									TempList[LocOffset].TeilBahn.YA = WertY;
								}
							}
							else
							{
								WertX = X + P[Start + 1].X;
								WertY = Y + P[Start + 1].Y;
								TempList[LocOffset].TeilBahn.XE = WertX;
								TempList[LocOffset].TeilBahn.YE = WertY;
								LocOffset++;
								LocLaenge++;
								if (TempList.Length <= LocOffset)
			    				        {
									Array.Resize<BahnTyp>(ref TempList, LocOffset + 50);
								}
								TempList[LocOffset].TeilBahn.Typ = 2;
								TempList[LocOffset].TeilBahn.KonNr = i;
								TempList[LocOffset].TeilBahn.XA = WertX;
								TempList[LocOffset].TeilBahn.YA = WertY;
							}
							// The curve always ends exactly on the point Start+2.
							WertX = X + P[Start + 2].X;
							WertY = Y + P[Start + 2].Y;
							TempList[LocOffset].TeilBahn.XE = WertX;
							TempList[LocOffset].TeilBahn.YE = WertY;
							LocOffset++;
							LocLaenge++;
							if (TempList.Length <= LocOffset)
			            			    {
								Array.Resize<BahnTyp>(ref TempList, LocOffset + 50);
							}
							TempList[LocOffset].TeilBahn.Typ = 2;
							TempList[LocOffset].TeilBahn.KonNr = i;
							TempList[LocOffset].TeilBahn.XA = WertX;
							TempList[LocOffset].TeilBahn.YA = WertY;
							Start = Start + 2;
						}
						else
						{
							WertX = X + P[Start + 1].X;
							WertY = Y + P[Start + 1].Y;
							TempList[LocOffset].TeilBahn.XE = WertX;
							TempList[LocOffset].TeilBahn.YE = WertY;
							LocOffset++;
							LocLaenge++;
							if (TempList.Length <= LocOffset)
			            				 {
								Array.Resize<BahnTyp>(ref TempList, LocOffset + 50);
							}
							TempList[LocOffset].TeilBahn.Typ = 2;
							TempList[LocOffset].TeilBahn.KonNr = i;
							TempList[LocOffset].TeilBahn.XA = WertX;
							TempList[LocOffset].TeilBahn.YA = WertY;
							Start = Start + 1;
						}
						if (Start > Ende)
						{
							break;
						}
					}
					// LocLaenge counts only closed segments. The last opened entry at LocOffset is
					// not counted, and the next contour starts writing at that same index.
					K2[i].NumPoints = LocLaenge;
				}
				// Trims TempList to the used entries, including that last open entry.
				Array.Resize<BahnTyp>(ref TempList, LocOffset + 1);
				CheckContourFramesN(K2, TempList, KFlag, NumContours);
				for (i = 0; i < NumContours; i++)
				{
					// Only outer areas (Insel 0) start a group; their islands are pulled in below
					// through InselVon.
					if (!KFlag[i].Erledigt && KFlag[i].Insel == 0)
					{
						KFlag[i].Erledigt = true;
						Start = K2[i].Offset;
						Ende = Start + K2[i].NumPoints - 1;
						LocLaenge = -1;
						N = 0;
						for (PNr = Start; PNr <= Ende; PNr++)
						{
							LocLaenge++;
							if (Work.Length <= LocLaenge)
                     				            {
								Array.Resize<BahnTyp>(ref Work, LocLaenge + 50);
							}
							Work[LocLaenge] = TempList[PNr];
							// The outer contour gets number 0 in Work, and each attached island
							// gets the next number, so the pocket fill can tell the loops apart.
							Work[LocLaenge].TeilBahn.KonNr = N;
						}
						Array.Resize<BahnTyp>(ref Work, LocLaenge + 1);
						for (Wiederholung = 0; Wiederholung < NumContours; Wiederholung++)
						{

							if (!KFlag[Wiederholung].Erledigt && KFlag[Wiederholung].Insel != 0)
							{
								if (KFlag[Wiederholung].InselVon == i)
								{
									KFlag[Wiederholung].Erledigt = true;
									Start = K2[Wiederholung].Offset;
									Ende = Start + K2[Wiederholung].NumPoints - 1;
									N = N + 1;
									for (PNr = Start; PNr <= Ende; PNr++)
									{
										LocLaenge++;
										if (Work.Length <= LocLaenge)
                     				                	{
											Array.Resize<BahnTyp>(ref Work, LocLaenge + 50);
										}
										Work[LocLaenge] = TempList[PNr];
										Work[LocLaenge].TeilBahn.KonNr = N;
									}
								}
							}
						}
						Array.Resize<BahnTyp>(ref Work, LocLaenge + 1);
						// Work is replaced by the pocket path, and its coordinates are scaled by
						// DAT.A.Masstab inside this call.
						FillFlaecheInselN(ref Work, 0, LocLaenge, ValueGlaetten, T, ref ErrorCode);
						if (ErrorCode != 0)
						{
							return;
						}


						// ZAkt is the retract height and ZSchr0 the approach height, both measured
						// from Startwert.
						ZAkt = DAT.A.AktSichAbstand + T.Startwert;
						ZSchr0 = T.SichAbstand / 10.0 + T.Startwert;
						P0.X = Work[0].TeilBahn.XA;
						P0.Y = Work[0].TeilBahn.YA;

						CamUtil.TiefenregelungAusschalten(writer, T.Tiefenregelung);
						ZEilgang(ZAkt, ZAusspannposition, true, T.Achsentausch, writer);
						ZSchr = T.Startwert;
						do
						{
							// Each pass goes down by Zustellung, but not below Startwert - Tiefe.
							// Example: Startwert 0, Tiefe 1.0 and Zustellung 0.4 give passes at
							// -0.4, -0.8 and -1.0. The loop ends once that last depth has been
							// reached.
							ZSchr = Math.Max(T.Startwert - T.Tiefe, ZSchr - T.Zustellung);

							// Only the first pass writes the start point and the stop. Later passes
							// just move to P0. Every pass switches the minimum quantity lubrication on.
							if (ZSchr == Math.Max(T.Startwert - T.Tiefe, T.Startwert - T.Zustellung))
							{
								CamUtil.StartpunktInDatei(P0.X, P0.Y, T.Achsentausch, writer);
								StopHandbedFraesen_Teilapparat_Nullpunkt(P0.X, P0.Y, ZAkt, T, writer);
								MindermengendosierungAktivieren(writer);
							}
							else
							{
								CamUtil.SchreibenInDatei(P0, Pmitte, writer, false, T, false);
								MindermengendosierungAktivieren(writer);
							}
							ZEilgang(ZSchr0, ZAusspannposition, false, T.Achsentausch, writer);
							CamUtil.SchreibeInDateiZZustellung(ZSchr, writer, T.VorschubZ, T.Vorschub, T.Tiefenregelung, T.Achsentausch, false);
							// Bahn_abfahren follows Work at depth ZSchr. Afterwards, depth control
							// and lubrication are switched off and the tool retracts to ZAkt
							// before the next pass.
							Bahn_abfahren(Work, ref Pmitte, writer, ZAkt, ZSchr, ZSchr0, T);
							CamUtil.TiefenregelungAusschalten(writer, T.Tiefenregelung);
							MindermengendosierungDeaktivieren(writer);
							ZEilgang(ZAkt, ZAusspannposition, false, T.Achsentausch, writer);
						}
						while (ZSchr > T.Startwert - T.Tiefe);
					}
				}
			}
		}

		/// <summary>
		/// Builds the same frames as CheckContourFrames2, but writes the results into KonturFlagTyp
		/// records so that each island's parent is known as well.
		/// </summary>
		private static void CheckContourFramesN(TTKonturType[] Konturen, BahnTyp[] TempList, KonturFlagTyp[] InsideFlag, int NumContours)
		{
			int KNr, i, EndN, StartN;
			double Left, Right, Bottom, Top;
			TTContourFrameType[] TTContourFrame = new TTContourFrameType[NumContours];

			for (KNr = 0; KNr < NumContours; KNr++)
			{
				StartN = Konturen[KNr].Offset;
				EndN = StartN + Konturen[KNr].NumPoints - 1;
				Left = 2e9;
				Right = -Left;
				Bottom = Left;
				Top = Right;
				for (i = StartN; i <= EndN; i++)
				{
					Left = Math.Min(Left, TempList[i].TeilBahn.XA);
					Right = Math.Max(Right, TempList[i].TeilBahn.XA);
					Bottom = Math.Min(Bottom, TempList[i].TeilBahn.YA);
					Top = Math.Max(Top, TempList[i].TeilBahn.YA);
				}
				Left = Math.Min(Left, TempList[EndN].TeilBahn.XE);
				Right = Math.Max(Right, TempList[EndN].TeilBahn.XE);
				Bottom = Math.Min(Bottom, TempList[EndN].TeilBahn.YE);
				Top = Math.Max(Top, TempList[EndN].TeilBahn.YE);
				TTContourFrame[KNr].Left = Left;
				TTContourFrame[KNr].Right = Right;
				TTContourFrame[KNr].Bottom = Bottom;
				TTContourFrame[KNr].Top = Top;
			}
			bool[,] FlagArray = new bool[NumContours, NumContours];
			CheckContourInsideN(NumContours, TTContourFrame, FlagArray, ref InsideFlag);
		}
		/// <summary>
		/// The first pass sets Insel to the number of other frames that contain each contour, sets
		/// InselVon to -1 and clears Erledigt. The direct parents are found next, and finally Insel
		/// is reduced to odd or even.
		/// </summary>
		private static void CheckContourInsideN(int NumContours, TTContourFrameType[] TTContourFrame, bool[,] FlagArray, ref KonturFlagTyp[] InFlag)
		{
			int a;
			int e, inFlag, max;
			bool flag;

			max = 0;
			for (a = 0; a < NumContours; a++)
			{
				inFlag = 0;

				InFlag[a].InselVon = -1;
				InFlag[a].Erledigt = false;
				for (e = 0; e < NumContours; e++)
				{
					FlagArray[a, e] = false;
					if (e != a)
					{
						if (TTContourFrame[a].Left >= TTContourFrame[e].Left && TTContourFrame[a].Right <= TTContourFrame[e].Right && TTContourFrame[a].Bottom >= TTContourFrame[e].Bottom && TTContourFrame[a].Top <= TTContourFrame[e].Top)
						{
							FlagArray[a, e] = true;
							inFlag = inFlag + 1;
						}
					}
				}
				InFlag[a].Insel = inFlag;
				max = Math.Max(max, inFlag);
			}

			// For nesting depth 2 and more, the parent of a contour a at depth max is a contour e
			// one level up whose containment row matches a's in every column except e's own, where
			// a is inside e but e is not inside itself. Example: a lies inside e and O, and e lies
			// inside O; the rows differ only in column e, so InselVon of a is e.
			for (; max > 1; max--)
			{
				for (a = 0; a < NumContours; a++)
				{
					if (InFlag[a].Insel == max)
					{
						for (e = 0; e < NumContours; e++)
						{
							if (InFlag[e].Insel == max - 1)
							{
								flag = true;
								for (int i = 0; i < NumContours; i++)
								{
									if (i == e)
									{
										if (FlagArray[a, i] == FlagArray[e, i])
										{
											flag = false;
											break;
										}
									}
									else
									{
										if (FlagArray[a, i] != FlagArray[e, i])
										{
											flag = false;
											break;
										}
									}
								}
								if (flag)
								{
									InFlag[a].InselVon = e;
								}
							}
						}
					}
				}
			}

			// At depth 1 there is exactly one container, and it is taken as the parent.
			for (a = 0; a < NumContours; a++)
			{
				if (InFlag[a].Insel == 1)
				{
					for (e = 0; e < NumContours; e++)
					{
						if (FlagArray[a, e])
						{
							InFlag[a].InselVon = e;
						}
					}
				}
			}
			// An odd depth becomes an island (1) and an even depth an outer area (0). Example: an
			// outline at depth 0 is outer, a hole at depth 1 is its island, and a piece inside
			// that hole at depth 2 is outer again, with its own islands.
			for (a = 0; a < NumContours; a++)
			{
				if ((InFlag[a].Insel & 1) == 1)
				{
					InFlag[a].Insel = 1;
				}
				else
				{
					InFlag[a].Insel = 0;
				}
			}
		}
		/// <summary>
		/// Pocket fill without allowance; it forwards with mitAufmass false.
		/// </summary>
		private static void FillFlaecheInselN(ref BahnTyp[] TempList, int SIndex, int LIndex, bool FillArt, TECHNOLOGIE Tech, ref int ErrorCode)
		{
			// False --> Old Standardmethode
			FillFlaecheInselN(ref TempList, SIndex, LIndex, FillArt, Tech, false, ref ErrorCode);
		}
		/// <summary>
		/// Scales the range by DAT.A.Masstab and removes zero-length segments the same way
		/// KorrektBahnN does. It then derives the step factor from the tool radius and FillULFaktor
		/// and calls the pocket routine, with or without allowance. TempList is passed by ref
		/// because it may shrink and is replaced.
		/// </summary>
		private static void FillFlaecheInselN(ref BahnTyp[] TempList, int SIndex, int LIndex, bool FillArt, TECHNOLOGIE Tech, bool mitAufmass, ref int ErrorCode)
		{
			double ULFaktor, Fak;
			int i;
			bool FilterFlag;

			ErrorCode = 0;
			Fak = Tech.Werkzeugdurchmesser / 2;
			for (i = SIndex; i <= LIndex; i++)
			{
				//Damit nicht das Masst盲b mehrfach auf die gleichen 
				//Punkte angewand wird.
				if (TempList[i].TeilBahn.Typ == 5)
				{
					TempList[i].TeilBahn.XA = TempList[i].TeilBahn.XA * DAT.A.Masstab;
					TempList[i].TeilBahn.YA = TempList[i].TeilBahn.YA * DAT.A.Masstab;
					TempList[i].TeilBahn.XM = TempList[i].TeilBahn.XM * DAT.A.Masstab;
					TempList[i].TeilBahn.YM = TempList[i].TeilBahn.YM * DAT.A.Masstab;
					TempList[i].TeilBahn.XE = TempList[i].TeilBahn.XE * DAT.A.Masstab;
					TempList[i].TeilBahn.YE = TempList[i].TeilBahn.YE * DAT.A.Masstab;
				}
				else
				{
					TempList[i].TeilBahn.XA = TempList[i].TeilBahn.XA * DAT.A.Masstab;
					TempList[i].TeilBahn.YA = TempList[i].TeilBahn.YA * DAT.A.Masstab;
					TempList[i].TeilBahn.XE = TempList[i].TeilBahn.XE * DAT.A.Masstab;
					TempList[i].TeilBahn.YE = TempList[i].TeilBahn.YE * DAT.A.Masstab;
				}
			}

			//testen
			FilterFlag = false;
			for (i = SIndex; i <= LIndex; i++)
			{
				if (TempList[i].TeilBahn.XE == TempList[i].TeilBahn.XA && TempList[i].TeilBahn.YE == TempList[i].TeilBahn.YA)
				{
					TempList[i].TeilBahn.Typ = -1;
					FilterFlag = true;
				}
			}
			if (FilterFlag)
			{
				int AltLIndex = LIndex;
				LoescheListenTeileFill(TempList, SIndex, ref LIndex);
				Array.Copy(TempList, AltLIndex + 1, TempList, LIndex + 1, TempList.Length - AltLIndex - 1);
				Array.Resize<BahnTyp>(ref TempList, TempList.Length - (AltLIndex - LIndex));
			}

			//Umlenkfakor bestimmen
			ULFaktor = CalcULFaktor(Fak, Tech.FillULFaktor);

			if (mitAufmass)
			{
				DllvorbereitenAufrufenTasche_Aufmass(ref TempList, Tech, FillArt, ULFaktor, mitAufmass, ref ErrorCode);
			}
			else
			{
				DllvorbereitenAufrufenTasche(ref TempList, Tech, FillArt, ULFaktor, ref ErrorCode);
			}

		}
		//ein wert der f盲r die dlls unter 1 gezwungen wird
		//bzw. kommawert hat durch skalierung
		//0.01 istm inimal trotzdeem sichtbar/fumlenksafe/bogenfreies raushaeuen

		private static double CalcULFaktor(double WRad, double ULFaktor)
		{
			// A positive ULFaktor is used as given. Otherwise the factor comes from the tool
			// radius: 50 for radii up to 60 and 3000 / radius above that, with radius 0 treated as
			// 1. Example: radius 100 gives 60·50/100 = 30.
			double Fak;

			Fak = ULFaktor;
			if (ULFaktor <= 0)
			{
				double val;
				if (WRad == 0)
				{
					val = 1.0;
				}
				else
                {
					val = WRad;
                }
				Fak = val;
				if (val > 60)
				{
					Fak = 60;
				}
				Fak = Fak * 50 / val;
			}
			// The factor is rounded to two decimals. A result of 0, for example from 0.004,
			// becomes 1, and a factor of 1 is then replaced by MinRueckZug.
			Fak = (int)(Fak * 100 + 0.5) / 100.0;
			if (Fak == 0)
			{
				Fak = 1;
			}
			if (Fak == 1)
			{
				Fak = MinRueckZug;
			}
			return Fak;
		}

		//Ausgabebeschr辰nkter register bei neueren compilern...
		private static void DllvorbereitenAufrufenTasche(ref BahnTyp[] TempBahnList, TECHNOLOGIE Tech, bool FillArt, double ULFaktor, ref int ErrorCode)
		{
			// Forwards to the allowance variant with mitAufmass false.
			DllvorbereitenAufrufenTasche_Aufmass(ref TempBahnList, Tech, FillArt, ULFaktor, false, ref ErrorCode);
		}
	}
}
