using DAT;
using MAGL;
using STRUDAT.Strukturen;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CM_M
{
	public partial class CAM
	{
		/// <summary>
		/// Generates the code for one slot. Either it traces the outline (BearbeitungsTyp 1) with
		/// inside (4) or outside (5) radius compensation, or it clears the interior
		/// (BearbeitungsTyp 2). On bad input it sets ErrorCode and returns early.
		/// </summary>
		public static void Langloch(RECHTECK Re, LANGLOCH langloch1, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
			LANGLOCH wert_LL = default(LANGLOCH);
			wert_LL = langloch1;
			if (A.MitMassstab && A.SimulationRun)
			{
				Re = TrigonometrieGeometrie.RechteckBerechnen(Re);
				wert_LL.EP1.X *= A.Scale;
				wert_LL.EP1.Y *= A.Scale;
				wert_LL.EP2.X *= A.Scale;
				wert_LL.EP2.Y *= A.Scale;
				wert_LL.SP1.X *= A.Scale;
				wert_LL.SP1.Y *= A.Scale;
				wert_LL.SP2.X *= A.Scale;
				wert_LL.SP2.Y *= A.Scale;
			}
			// When bit 0x100 of the customer feature flags is set, the whole job goes to
			// Langloch_Aufmass and none of the code below runs.
			if ((A.CustSet.FeatureFlag & 0x100) == 256)
			{
				Langloch_Aufmass(Re, wert_LL, Tech, writer, ZAusspannposition, ref ErrorCode);
				return;
			}
			// Both feeds must be positive, because every cutting move below uses them. If either
			// is zero or negative, the method returns error 352 before any output is written.
			if (Tech.Vorschub <= 0f || Tech.VorschubZ <= 0f)
			{
				ErrorCode = 352;
				return;
			}
			double num = 0.0;
			int num2 = 2;
			int num4 = 0;
			double num5 = 0.0;
			double num6 = 0.0;
			double num7 = 0.0;
			double num8 = 0.0;
			int num9 = 0;
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			double y_Offset = 0.0;
			PUNKT pUNKT9 = default(PUNKT);
			PUNKT pUNKT10 = default(PUNKT);
			PUNKT pUNKT18 = default(PUNKT);
			PUNKT pUNKT19 = default(PUNKT);
			PUNKT[] array = new PUNKT[8];
			num4 = Tech.GesamtAnzahlU;
			// A repeat count of 0 is treated as one pass. Tech is raised as well, so the
			// rotary-axis checks on GesamtAnzahlU == 1 further down see the same value as the loop
			// counter.
			if (num4 == 0)
			{
				num4++;
				Tech.GesamtAnzahlU++;
			}
			// num10 is the rapid retract height and num11 is the approach height just above the
			// surface. For example, SichAbstand 50 and Startwert 0 give num11 = 5.
			double num10 = A.AktSichAbstand + Tech.Startwert;
			double num11 = Tech.SichAbstand / 10.0 + Tech.Startwert;
			PUNKT mittelpunkt = Re.Mittelpunkt;
			double num12 = Tech.Werkzeugdurchmesser / 2.0;
			int num13;
			// num13 is the arc direction code passed to every arc write. Direction 0 gives code 2,
			// any other value gives code 3.
			if (Tech.Bearbeitungsrichtung == 0)
			{
				num13 = 2;
			}
			else
			{
				num13 = 3;
			}
			// num2 is the plane argument for arc output. It is 2 normally and 0 when the axes are
			// swapped.
			if (!Tech.Achsentausch)
			{
				num2 = 2;
			}
			else
			{
				num2 = 0;
			}
			if (Tech.BearbeitungsTyp == 1)
			{
				if (Tech.Bahnkorrektur == 4)
				{
					if (Tech.Werkzeugdurchmesser <= 0.0)
					{
						ErrorCode = 165;
						return;
					}
					double num14;
					double num15;
					double num16;
					double num17;
					// Inside compensation shrinks the slot by the tool diameter, so the tool
					// centre runs on the offset path. For example, 40 x 10 with a 6 mm tool
					// becomes 34 x 4.
					Re.Laenge -= 2.0 * num12;
					Re.Breite -= 2.0 * num12;
					num14 = mittelpunkt.X - Re.Laenge / 2.0;
					num15 = mittelpunkt.Y - Re.Breite / 2.0;
					num16 = num14 + Re.Laenge;
					num17 = num15 + Re.Breite;
					flag2 = Tech.AnAbfahren;
					if (flag2)
					{
						flag3 = Tech.HelixEintauchen;
						double num18;
						if (flag3)
						{
							// num18 is the helix radius, given as a percentage of the tool radius.
							// For example, radius 3 at 50 % gives 1.5.
							num18 = num12 * Tech.UeberlappFakEintauchen / 100.0;
						}
						else
						{
							num18 = 0.0;
						}
						// If the shrunk slot is too short or too narrow for a lead-in, both
						// approach and helix are dropped. If only the helix does not fit, only the
						// helix is dropped.
						if (Re.Laenge <= Tech.Werkzeugdurchmesser || Re.Breite <= num12)
						{
							flag2 = false;
							flag3 = false;
						}
						else if (flag3 && Re.Breite <= num12 + num18)
						{
							flag3 = false;
						}
					}
					if (!flag2)
					{
						// Re.P1 is placed at the corner that matches the side order. A difference
						// of +90° and one of -270° are the same turn, so both are tested.
						if (Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, Math.PI / 2.0, MinRueckZug) || Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug))
						{
							Re.P1 = GeradeGedreht(num16, num15, Re.Winkel1, mittelpunkt);
						}
						else
						{
							Re.P1 = GeradeGedreht(num16, num17, Re.Winkel1, mittelpunkt);
						}
						Re = TrigonometrieGeometrie.GetEckKoordinaten(Re);
						wert_LL = TrigonometrieGeometrie.LanglochBerechnen(Re);
					}
					else
					{
						// num19 and num20 are the X centres of the two end arcs, and num21 is the
						// centre line in Y. All points are built unrotated and then turned by
						// Winkel1 around the midpoint.
						double num19 = num14 + Re.Breite / 2.0;
						double num20 = num16 - Re.Breite / 2.0;
						double num21 = (num15 + num17) / 2.0;
						if (Tech.Bearbeitungsrichtung == 0)
						{
							// pUNKT9 and pUNKT10 are the lead-in and lead-out points. They lie one
							// tool radius beside the middle of the long side, and the direction
							// decides which is which. array[7] repeats array[0] so that the
							// contour closes.
							pUNKT9 = GeradeGedreht((num14 + num16) / 2.0 + num12, num15 + num12, Re.Winkel1, mittelpunkt);
							pUNKT10 = GeradeGedreht((num14 + num16) / 2.0 - num12, num15 + num12, Re.Winkel1, mittelpunkt);
							array[0] = GeradeGedreht((num14 + num16) / 2.0, num15, Re.Winkel1, mittelpunkt);
							array[1] = GeradeGedreht(num19, num15, Re.Winkel1, mittelpunkt);
							array[2] = GeradeGedreht(num19, num21, Re.Winkel1, mittelpunkt);
							array[3] = GeradeGedreht(num19, num17, Re.Winkel1, mittelpunkt);
							array[4] = GeradeGedreht(num20, num17, Re.Winkel1, mittelpunkt);
							array[5] = GeradeGedreht(num20, num21, Re.Winkel1, mittelpunkt);
							array[6] = GeradeGedreht(num20, num15, Re.Winkel1, mittelpunkt);
							array[7] = array[0];
						}
						else
						{
							pUNKT10 = GeradeGedreht((num14 + num16) / 2.0 + num12, num15 + num12, Re.Winkel1, mittelpunkt);
							pUNKT9 = GeradeGedreht((num14 + num16) / 2.0 - num12, num15 + num12, Re.Winkel1, mittelpunkt);
							array[0] = GeradeGedreht((num14 + num16) / 2.0, num15, Re.Winkel1, mittelpunkt);
							array[1] = GeradeGedreht(num20, num15, Re.Winkel1, mittelpunkt);
							array[2] = GeradeGedreht(num20, num21, Re.Winkel1, mittelpunkt);
							array[3] = GeradeGedreht(num20, num17, Re.Winkel1, mittelpunkt);
							array[4] = GeradeGedreht(num19, num17, Re.Winkel1, mittelpunkt);
							array[5] = GeradeGedreht(num19, num21, Re.Winkel1, mittelpunkt);
							array[6] = GeradeGedreht(num19, num15, Re.Winkel1, mittelpunkt);
							array[7] = array[0];
						}
						// For the inside path the lead-in arc uses the same direction as the
						// contour.
						num9 = num13;
					}
				}
				else if (Tech.Bahnkorrektur == 5)
				{
					if (Tech.Werkzeugdurchmesser <= 0.0)
					{
						ErrorCode = 165;
						return;
					}
					double num22;
					double num23;
					double num24;
					double num25;
					// Outside compensation grows the slot by the tool diameter instead. The entry
					// points lie one radius outside the edge, so the lead-in arc direction is
					// fixed per branch.
					Re.Laenge += 2.0 * num12;
					Re.Breite += 2.0 * num12;
					num22 = mittelpunkt.X - Re.Laenge / 2.0;
					num23 = mittelpunkt.Y - Re.Breite / 2.0;
					num24 = num22 + Re.Laenge;
					num25 = num23 + Re.Breite;
					flag2 = Tech.AnAbfahren;
					if (flag2)
					{
						flag3 = Tech.HelixEintauchen;
						if (flag3)
						{
							_ = num12 * Tech.UeberlappFakEintauchen / 100.0;
						}
						else
						{
							_ = 0.0;
						}
					}
					if (!flag2)
					{
						if (Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, Math.PI / 2.0, MinRueckZug) || Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug))
						{
							Re.P1 = GeradeGedreht(num24, num23, Re.Winkel1, mittelpunkt);
						}
						else
						{
							Re.P1 = GeradeGedreht(num24, num25, Re.Winkel1, mittelpunkt);
						}
						Re = TrigonometrieGeometrie.GetEckKoordinaten(Re);
						wert_LL = TrigonometrieGeometrie.LanglochBerechnen(Re);
					}
					else
					{
						double num19 = num22 + Re.Breite / 2.0;
						double num20 = num24 - Re.Breite / 2.0;
						double num21 = (num23 + num25) / 2.0;
						if (Tech.Bearbeitungsrichtung == 0)
						{
							pUNKT9 = GeradeGedreht((num22 + num24) / 2.0 + num12, num23 - num12, Re.Winkel1, mittelpunkt);
							pUNKT10 = GeradeGedreht((num22 + num24) / 2.0 - num12, num23 - num12, Re.Winkel1, mittelpunkt);
							array[0] = GeradeGedreht((num22 + num24) / 2.0, num23, Re.Winkel1, mittelpunkt);
							array[1] = GeradeGedreht(num19, num23, Re.Winkel1, mittelpunkt);
							array[2] = GeradeGedreht(num19, num21, Re.Winkel1, mittelpunkt);
							array[3] = GeradeGedreht(num19, num25, Re.Winkel1, mittelpunkt);
							array[4] = GeradeGedreht(num20, num25, Re.Winkel1, mittelpunkt);
							array[5] = GeradeGedreht(num20, num21, Re.Winkel1, mittelpunkt);
							array[6] = GeradeGedreht(num20, num23, Re.Winkel1, mittelpunkt);
							array[7] = array[0];
							num9 = 3;
						}
						else
						{
							pUNKT10 = GeradeGedreht((num22 + num24) / 2.0 + num12, num23 - num12, Re.Winkel1, mittelpunkt);
							pUNKT9 = GeradeGedreht((num22 + num24) / 2.0 - num12, num23 - num12, Re.Winkel1, mittelpunkt);
							array[0] = GeradeGedreht((num22 + num24) / 2.0, num23, Re.Winkel1, mittelpunkt);
							array[1] = GeradeGedreht(num20, num23, Re.Winkel1, mittelpunkt);
							array[2] = GeradeGedreht(num20, num21, Re.Winkel1, mittelpunkt);
							array[3] = GeradeGedreht(num20, num25, Re.Winkel1, mittelpunkt);
							array[4] = GeradeGedreht(num19, num25, Re.Winkel1, mittelpunkt);
							array[5] = GeradeGedreht(num19, num21, Re.Winkel1, mittelpunkt);
							array[6] = GeradeGedreht(num19, num23, Re.Winkel1, mittelpunkt);
							array[7] = array[0];
							num9 = 2;
						}
					}
				}
				if (!flag2)
				{
					double winkel = Re.Winkel1;
					double sP1X = wert_LL.SP1.X;
					double sP1Y = wert_LL.SP1.Y;
					double eP1X = wert_LL.EP1.X;
					double eP1Y = wert_LL.EP1.Y;
					double sP2X = wert_LL.SP2.X;
					double sP2Y = wert_LL.SP2.Y;
					double eP2X = wert_LL.EP2.X;
					double eP2Y = wert_LL.EP2.Y;
					KREISUNDBOGEN kREISUNDBOGEN = default(KREISUNDBOGEN);
					kREISUNDBOGEN.Startpunkt.X = wert_LL.SP1.X;
					kREISUNDBOGEN.Startpunkt.Y = wert_LL.SP1.Y;
					kREISUNDBOGEN.Endpunkt.X = wert_LL.EP1.X;
					kREISUNDBOGEN.Endpunkt.Y = wert_LL.EP1.Y;
					kREISUNDBOGEN.Zentriwinkel = 180.0;
					KREISUNDBOGEN kREISUNDBOGEN2 = default(KREISUNDBOGEN);
					kREISUNDBOGEN2.Startpunkt.X = wert_LL.SP2.X;
					kREISUNDBOGEN2.Startpunkt.Y = wert_LL.SP2.Y;
					kREISUNDBOGEN2.Endpunkt.X = wert_LL.EP2.X;
					kREISUNDBOGEN2.Endpunkt.Y = wert_LL.EP2.Y;
					kREISUNDBOGEN2.Zentriwinkel = 180.0;
					kREISUNDBOGEN = TrigonometrieGeometrie.BogenAusP1P2Winkel(kREISUNDBOGEN);
					kREISUNDBOGEN2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(kREISUNDBOGEN2);
					double num17;
					double num21;
					if (num13 == 2)
					{
						// The arc centres are written relative to the point the arc starts from.
						// That is the start point for code 2 and the end point for code 3, so
						// these offsets must follow num13.
						num17 = kREISUNDBOGEN.M.X - kREISUNDBOGEN.Startpunkt.X;
						num21 = kREISUNDBOGEN.M.Y - kREISUNDBOGEN.Startpunkt.Y;
						num7 = kREISUNDBOGEN2.M.X - kREISUNDBOGEN2.Startpunkt.X;
						num8 = kREISUNDBOGEN2.M.Y - kREISUNDBOGEN2.Startpunkt.Y;
					}
					else
					{
						num17 = kREISUNDBOGEN.M.X - kREISUNDBOGEN.Endpunkt.X;
						num21 = kREISUNDBOGEN.M.Y - kREISUNDBOGEN.Endpunkt.Y;
						num7 = kREISUNDBOGEN2.M.X - kREISUNDBOGEN2.Endpunkt.X;
						num8 = kREISUNDBOGEN2.M.Y - kREISUNDBOGEN2.Endpunkt.Y;
					}
					// This preamble runs once per slot: tool change, spindle, relays, input waits,
					// dosing. Only after it does the first Z rapid move follow.
					WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
					SpindelChangeStart(Tech, true, writer);
					RelaisStatusAendern(Tech.RelaisVor, writer);
					DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
					DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
					MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(num10, ZAusspannposition, true, Tech.Achsentausch, writer);
					ZNullpunktVersch(ref num10, Tech.ZNullpunktVersch, writer);
					pUNKT18.X = sP1X;
					pUNKT18.Y = sP1Y;
					pUNKT19 = pUNKT18;
					CamUtil.StartpunktInDatei(pUNKT18.X, pUNKT18.Y, Tech.Achsentausch, writer);
					StopHandbedFraesen_Teilapparat_Nullpunkt(pUNKT18.X, pUNKT18.Y, num10, Tech, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(num11, ZAusspannposition, false, Tech.Achsentausch, writer);
					do
					{
						// The rotary axis is only indexed in mode 3, and only when the slot
						// repeats at several angles or the plane changed since the last job.
						// Otherwise the U axis stays where it is.
						if (A.File_Data[A.FileNr].Betriebsmode == 3 && ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1))
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + y_Offset, Tech.VorschubZ, writer);
						}
						num4--;
						MindermengendosierungAktivieren(writer);
						num = Tech.Startwert;
						do
						{
							// Each pass steps down by Zustellung but never below Startwert -
							// Tiefe. For example, start 0, depth 5, step 2 gives -2, -4, then -5.
							// The loop stops once the final depth is reached within LimitCAM.
							num = Math.Max(Tech.Startwert - Tech.Tiefe, num - Tech.Zustellung);
							CamUtil.SchreibeInDateiZZustellung(num, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
							if (Tech.Bearbeitungsrichtung == 0)
							{
								CamUtil.SchreibeInDateiKreisBogen(writer, num13, eP1X, eP1Y, num17, num21, num2, Tech.Vorschub, false);
								pUNKT18.X = eP1X;
								pUNKT18.Y = eP1Y;
								pUNKT19 = pUNKT18;
								pUNKT18.X = sP2X;
								pUNKT18.Y = sP2Y;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								CamUtil.SchreibeInDateiKreisBogen(writer, num13, eP2X, eP2Y, num7, num8, num2, Tech.Vorschub, false);
								pUNKT18.X = eP2X;
								pUNKT18.Y = eP2Y;
								pUNKT19 = pUNKT18;
								pUNKT18.X = sP1X;
								pUNKT18.Y = sP1Y;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
							}
							else
							{
								pUNKT18.X = eP2X;
								pUNKT18.Y = eP2Y;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								CamUtil.SchreibeInDateiKreisBogen(writer, num13, eP2X, eP2Y, num17, num21, num2, Tech.Vorschub, false);
								pUNKT18.X = eP2X;
								pUNKT18.Y = eP2Y;
								pUNKT19 = pUNKT18;
								pUNKT18.X = eP1X;
								pUNKT18.Y = eP1Y;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								CamUtil.SchreibeInDateiKreisBogen(writer, num13, sP1X, sP1Y, num7, num8, num2, Tech.Vorschub, false);
								pUNKT18.X = sP1X;
								pUNKT18.Y = sP1Y;
								pUNKT19 = pUNKT18;
							}
						}
						while (Math.Abs((Tech.Startwert - Tech.Tiefe) - num) > A.LimitCAM);
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
						ZEilgang(num10, ZAusspannposition, false, Tech.Achsentausch, writer);
						// Each repetition adds WinkelVersatzU to the rotary angle. For example, a
						// start of 0° with a 90° offset gives 0°, 90°, 180° and so on.
						y_Offset += Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (num4 > 0);
				}
				else
				{
					// These are the centre offsets for the two end arcs, measured from the arc
					// start points array[1] and array[4].
					num7 = array[2].X - array[1].X;
					num8 = array[2].Y - array[1].Y;
					double num26 = array[5].X - array[4].X;
					double num27 = array[5].Y - array[4].Y;
					// flag gives the helix its turning sense, taken from the lead-in arc code
					// num9.
					if (num9 == 2)
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
					PUNKT pUNKT17 = default(PUNKT);
					// pUNKT17 is the midpoint between the entry and exit points, and it is the
					// centre of the lead-in and lead-out arcs.
					pUNKT17.X = (pUNKT9.X + pUNKT10.X) / 2.0;
					pUNKT17.Y = (pUNKT9.Y + pUNKT10.Y) / 2.0;
					num5 = pUNKT17.X - pUNKT9.X;
					num6 = pUNKT17.Y - pUNKT9.Y;
					double num28 = pUNKT17.X - array[0].X;
					double num29 = pUNKT17.Y - array[0].Y;
					WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
					SpindelChangeStart(Tech, true, writer);
					RelaisStatusAendern(Tech.RelaisVor, writer);
					DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
					DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
					MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(num10, ZAusspannposition, true, Tech.Achsentausch, writer);
					ZNullpunktVersch(ref num10, Tech.ZNullpunktVersch, writer);
					pUNKT18 = pUNKT9;
					pUNKT19 = pUNKT18;
					CamUtil.StartpunktInDatei(pUNKT18.X, pUNKT18.Y, Tech.Achsentausch, writer);
					StopHandbedFraesen_Teilapparat_Nullpunkt(pUNKT18.X, pUNKT18.Y, num10, Tech, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(num11, ZAusspannposition, false, Tech.Achsentausch, writer);
					do
					{
						if (A.File_Data[A.FileNr].Betriebsmode == 3 && ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1))
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + y_Offset, Tech.VorschubZ, writer);
						}
						num4--;
						MindermengendosierungAktivieren(writer);
						num = Tech.Startwert;
						// The helix descends from the previous pass depth to the new one. For the
						// first pass it starts at the approach height num11.
						double valVorher = num11;
						do
						{
							num = Math.Max(Tech.Startwert - Tech.Tiefe, num - Tech.Zustellung);
							pUNKT18 = pUNKT9;
							CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							ZEilgang(num11, ZAusspannposition, false, Tech.Achsentausch, writer);
							pUNKT19 = pUNKT18;
							if (!flag3)
							{
								CamUtil.SchreibeInDateiZZustellung(num, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
							}
							else
							{
								// After the first helix, the tool is fed down to the previous
								// depth first, because each pass retracts to num10 at its end.
								if (valVorher != num11)
								{
									CamUtil.SchreibeInDateiZZustellung(valVorher, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
								}
								CamUtil.SchreibeInDateiZZustellungHelixAnAb(pUNKT17.X, pUNKT17.Y, pUNKT9.X, pUNKT9.Y, valVorher, num, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, flag3, flag, num2, num12 * Tech.UeberlappFakEintauchen / 100.0);
								valVorher = num;
							}
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							// Each pass is: lead-in arc, then straight, arc, straight, arc,
							// straight back to array[0], then lead-out arc to pUNKT10, then
							// retract.
							CamUtil.SchreibeInDateiKreisBogen(writer, num9, array[0].X, array[0].Y, num5, num6, num2, Tech.Vorschub, false);
							pUNKT19 = array[0];
							pUNKT18 = array[1];
							CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
							pUNKT19 = pUNKT18;
							CamUtil.SchreibeInDateiKreisBogen(writer, num13, array[3].X, array[3].Y, num7, num8, num2, Tech.Vorschub, false);
							pUNKT19 = array[3];
							pUNKT18 = array[4];
							CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
							pUNKT19 = pUNKT18;
							CamUtil.SchreibeInDateiKreisBogen(writer, num13, array[6].X, array[6].Y, num26, num27, num2, Tech.Vorschub, false);
							pUNKT19 = array[6];
							pUNKT18 = array[7];
							CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
							pUNKT19 = pUNKT18;
							CamUtil.SchreibeInDateiKreisBogen(writer, num9, pUNKT10.X, pUNKT10.Y, num28, num29, num2, Tech.Vorschub, false);
							pUNKT19 = pUNKT10;
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							ZEilgang(num10, ZAusspannposition, false, Tech.Achsentausch, writer);
						}
						while (Math.Abs((Tech.Startwert - Tech.Tiefe) - num) > A.LimitCAM);
						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						ZEilgang(num10, ZAusspannposition, false, Tech.Achsentausch, writer);
						y_Offset += Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (num4 > 0);
				}
			}
			else if (Tech.BearbeitungsTyp == 2)
			{
				if (Tech.Werkzeugdurchmesser <= 0.0)
				{
					ErrorCode = 165;
					return;
				}
				double num18 = 0.0;
				double num19 = 0.0;
				double num20 = 0.0;
				double num21 = 0.0;
				int num22 = 1;
				bool flag4 = false;
				WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
				SpindelChangeStart(Tech, true, writer);
				RelaisStatusAendern(Tech.RelaisVor, writer);
				DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
				DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
				MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
				CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
				ZEilgang(num10, ZAusspannposition, true, Tech.Achsentausch, writer);
				ZNullpunktVersch(ref num10, Tech.ZNullpunktVersch, writer);
				KREISUNDBOGEN kREISUNDBOGEN3 = default(KREISUNDBOGEN);
				kREISUNDBOGEN3.Startpunkt.X = wert_LL.SP1.X;
				kREISUNDBOGEN3.Startpunkt.Y = wert_LL.SP1.Y;
				kREISUNDBOGEN3.Startpunkt.Z = 0.0;
				kREISUNDBOGEN3.Endpunkt.X = wert_LL.EP1.X;
				kREISUNDBOGEN3.Endpunkt.Y = wert_LL.EP1.Y;
				kREISUNDBOGEN3.Endpunkt.Z = 0.0;
				kREISUNDBOGEN3.Zentriwinkel = 180.0;
				KREISUNDBOGEN kREISUNDBOGEN4 = default(KREISUNDBOGEN);
				kREISUNDBOGEN4.Startpunkt.X = wert_LL.SP2.X;
				kREISUNDBOGEN4.Startpunkt.Y = wert_LL.SP2.Y;
				kREISUNDBOGEN4.Startpunkt.Z = 0.0;
				kREISUNDBOGEN4.Endpunkt.X = wert_LL.EP2.X;
				kREISUNDBOGEN4.Endpunkt.Y = wert_LL.EP2.Y;
				kREISUNDBOGEN4.Endpunkt.Z = 0.0;
				kREISUNDBOGEN4.Zentriwinkel = 180.0;
				kREISUNDBOGEN3 = TrigonometrieGeometrie.BogenAusP1P2Winkel(kREISUNDBOGEN3);
				kREISUNDBOGEN4 = TrigonometrieGeometrie.BogenAusP1P2Winkel(kREISUNDBOGEN4);
				double x = kREISUNDBOGEN3.M.X;
				double y = kREISUNDBOGEN3.M.Y;
				double winkel = Re.Winkel1;
				double num23 = Math.Cos(winkel);
				double num24 = Math.Sin(winkel);
				// num25 starts as the slot width. A slot wider than it is long is rejected with
				// error 130.
				double num25 = Re.Breite / 2.0 * 2.0;
				if (num25 > Re.Laenge)
				{
					ErrorCode = 130;
					return;
				}
				// Subtracting the tool diameter leaves the sideways travel of the tool centre. If
				// that is negative, or the length is used up by the tool, the result is error 130.
				num25 -= 2.0 * Tech.Werkzeugdurchmesser / 2.0;
				if (Re.Laenge - 2.0 * Tech.Werkzeugdurchmesser / 2.0 <= 0.0 || num25 < 0.0)
				{
					ErrorCode = 130;
				}
				else if (Tech.Werkzeugdurchmesser / 2.0 == 0.0)
				{
					ErrorCode = 77;
				}
				else
				{
					double num26 = 0.0;
					StopHandbedFraesen_Teilapparat_Nullpunkt(pUNKT18.X, pUNKT18.Y, num10, Tech, writer);
					do
					{
						if (A.File_Data[A.FileNr].Betriebsmode == 3 && ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1))
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + y_Offset, Tech.VorschubZ, writer);
						}
						num4--;
						num = Tech.Startwert;
						// For interior clearing, num12 is reused as the approach height, and it is
						// never lower than MinRueckZug above Startwert.
						num12 = Math.Max(Tech.SichAbstand / 10.0, MinRueckZug) + Tech.Startwert;
						// num27 is the sideways step per lap, and num22 is always 1 here. For
						// example, tool radius 5 gives max(-50, 5) * 2 = 10, and radius 40 gives
						// max(20, 40) * 2 = 80.
						double num27 = Math.Max(2.0 * (Tech.Werkzeugdurchmesser / 2.0 - 30.0 * (double)num22), Tech.Werkzeugdurchmesser / 2.0) * 2.0;
						double num28 = Re.Laenge - Re.Breite;
						_ = num25 / 2.0;
						// num29 and num30 are the centre of the second end arc. It lies the centre
						// distance (length minus width) from the first centre along Winkel1.
						double num29 = x + num28 * num23;
						double num30 = y + num28 * num24;
						double helixRadius = GetHelixRadius(Tech.Werkzeugdurchmesser / 2.0, Tech.UeberlappFakEintauchen);
						// The helix needs room for two helix radii across the remaining width. If
						// there is not enough room, the entry falls back to a straight plunge.
						if (num25 - helixRadius - helixRadius < 0.0)
						{
							flag3 = false;
						}
						if (flag3)
						{
							num18 = x + helixRadius;
							num19 = y;
							num20 = num29 + helixRadius;
							num21 = num30;
						}
						// Bit 1 of SpiegelFlag adds a move to the safety height before entry. Bit
						// 2, further below, adds one after the last pass.
						if ((wert_LL.SpiegelFlag & 1) == 1)
						{
							num = 0.0;
							pUNKT18.X = pUNKT19.X;
							pUNKT18.Y = pUNKT19.Y;
							pUNKT18.Z = 0.0 - Tech.SichAbstand;
							CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
							pUNKT19 = pUNKT18;
							MindermengendosierungAktivieren(writer);
							if (flag3)
							{
								double num31 = num;
								pUNKT18.X = num18;
								pUNKT18.Y = num19;
								pUNKT18.Z = pUNKT19.Z;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
								pUNKT19 = pUNKT18;
								pUNKT18.X = pUNKT19.X;
								pUNKT18.Y = pUNKT19.Y;
								pUNKT18.Z = 0.0 - num12;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
								pUNKT19 = pUNKT18;
								pUNKT18.X = pUNKT19.X;
								pUNKT18.Y = pUNKT19.Y;
								pUNKT18.Z = num31;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
							}
							else
							{
								pUNKT18.X = x;
								pUNKT18.Y = y;
								pUNKT18.Z = pUNKT19.Z;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
								pUNKT19 = pUNKT18;
								pUNKT18.X = pUNKT19.X;
								pUNKT18.Y = pUNKT19.Y;
								pUNKT18.Z = 0.0 - num12;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
								pUNKT19 = pUNKT18;
							}
						}
						else
						{
							if (flag3)
							{
								double num31 = num;
								pUNKT18.X = num18;
								pUNKT18.Y = num19;
								pUNKT18.Z = pUNKT19.Z;
								CamUtil.StartpunktInDatei(pUNKT18.X, pUNKT18.Y, Tech.Achsentausch, writer);
								pUNKT19 = pUNKT18;
								MindermengendosierungAktivieren(writer);
							}
							else
							{
								pUNKT18.X = x;
								pUNKT18.Y = y;
								pUNKT18.Z = pUNKT19.Z;
								CamUtil.StartpunktInDatei(pUNKT18.X, pUNKT18.Y, Tech.Achsentausch, writer);
								pUNKT19 = pUNKT18;
								MindermengendosierungAktivieren(writer);
							}
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							ZEilgang(num12, ZAusspannposition, false, Tech.Achsentausch, writer);
						}
						if (flag4)
						{
							Tech.Zustellung = Tech.Tiefe;
						}
						else
						{
							Tech.Zustellung = Tech.Zustellung * (double)num22;
						}
						// If the slot is exactly as wide as the tool, it is cut by plunging and
						// running centre to centre, alternating ends on each step down.
						if (num25 == 0.0)
						{
							do
							{
								num = Math.Max(Tech.Startwert - Tech.Tiefe, num - Tech.Zustellung);
								pUNKT18.X = pUNKT19.X;
								pUNKT18.Y = pUNKT19.Y;
								pUNKT18.Z = num;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								pUNKT18.X = num29;
								pUNKT18.Y = num30;
								pUNKT18.Z = pUNKT19.Z;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								if (num == Tech.Tiefe)
								{
									return;
								}
								num = Math.Max(Tech.Startwert - Tech.Tiefe, num - Tech.Zustellung);
								pUNKT18.X = pUNKT19.X;
								pUNKT18.Y = pUNKT19.Y;
								pUNKT18.Z = num;
								CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								if (Math.Abs((Tech.Startwert - Tech.Tiefe) - num) > A.LimitCAM)
								{
									pUNKT18.X = x;
									pUNKT18.Y = y;
									pUNKT18.Z = pUNKT19.Z;
									CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
									pUNKT19 = pUNKT18;
								}
							}
							while (Math.Abs((Tech.Startwert - Tech.Tiefe) - num) > A.LimitCAM);
						}
						else
						{
							double l_laenge = Re.Laenge - Re.Breite;
							double m_winkel = TrigonometrieGeometrie.AddWinkelRad(winkel, Math.PI / 2.0);
							// num26 stays 0, so the first travel is the full width num25. num32
							// counts whole steps, and num33 is the leftover first lap. A leftover
							// over 10 is reduced by one step. For example, width 25 and step 10
							// give a leftover of 5, so the laps are 15 and 25.
							double wegNachHelix = Math.Max(0.0, num25 - Math.Min(2.0 * num26, num27));
							int num32 = (int)(wegNachHelix / num27);
							double num33 = 0.0;
							if (num32 > 0)
							{
								num33 = wegNachHelix - (double)num32 * num27;
								if (num33 > 0.0)
								{
									if (num33 > 10.0 * (double)num22)
									{
										num33 -= num27;
									}
								}
								else
								{
									num33 = 0.0;
								}
							}
							do
							{
								num = Math.Max(Tech.Startwert - Tech.Tiefe, num - Tech.Zustellung);
								if (!flag3)
								{
									pUNKT18.X = pUNKT19.X;
									pUNKT18.Y = pUNKT19.Y;
									pUNKT18.Z = num;
									CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
									pUNKT19 = pUNKT18;
								}
								pUNKT18.X = num29;
								pUNKT18.Y = num30;
								pUNKT18.Z = pUNKT19.Z;
								CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
								pUNKT19 = pUNKT18;
								wegNachHelix = num33;
								do
								{
									// The lap width grows by num27 and is clamped to num25. The
									// clamp makes the equality test end the loop exactly at full
									// width.
									wegNachHelix = Math.Min(num25, wegNachHelix + num27);
									LLFraes(2, num13, x, y, l_laenge, wegNachHelix, winkel, m_winkel, ErrorCode, ref pUNKT18, ref pUNKT19, writer, Tech, num2);
								}
								while (wegNachHelix != num25);
								if (flag4)
								{
									continue;
								}
								if (flag3)
								{
									pUNKT18.X = num20;
									pUNKT18.Y = num21;
									pUNKT18.Z = pUNKT19.Z;
									CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
									pUNKT19 = pUNKT18;
								}
								else
								{
									pUNKT18.X = num29;
									pUNKT18.Y = num30;
									pUNKT18.Z = pUNKT19.Z;
									CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
									pUNKT19 = pUNKT18;
								}
								// The next depth is cut on the way back from the second centre, so
								// one down-step covers two passes.
								if (Math.Abs(num) < Tech.Tiefe)
								{
									num = Math.Max(Tech.Startwert - Tech.Tiefe, num - Tech.Zustellung);
									if (!flag3)
									{
										pUNKT18.X = pUNKT19.X;
										pUNKT18.Y = pUNKT19.Y;
										pUNKT18.Z = num;
										CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
										CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
										pUNKT19 = pUNKT18;
									}
									pUNKT18.X = x;
									pUNKT18.Y = y;
									pUNKT18.Z = pUNKT19.Z;
									CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, true, Tech, false);
									pUNKT19 = pUNKT18;
									wegNachHelix = num33;
									do
									{
										wegNachHelix = Math.Min(num25, wegNachHelix + num27);
										LLFraes(1, num13, x, y, l_laenge, wegNachHelix, winkel, m_winkel, ErrorCode, ref pUNKT18, ref pUNKT19, writer, Tech, num2);
									}
									while (wegNachHelix != num25);
									if (flag3)
									{
										pUNKT18.X = num18;
										pUNKT18.Y = num19;
										pUNKT18.Z = pUNKT19.Z;
										CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
										pUNKT19 = pUNKT18;
									}
									else
									{
										pUNKT18.X = x;
										pUNKT18.Y = y;
										pUNKT18.Z = pUNKT19.Z;
										CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
										pUNKT19 = pUNKT18;
									}
								}
							}
							while (Math.Abs((Tech.Startwert - Tech.Tiefe) - num) > A.LimitCAM);
						}
						if ((wert_LL.SpiegelFlag & 2) == 2)
						{
							pUNKT18.X = pUNKT19.X;
							pUNKT18.Y = pUNKT19.Y;
							pUNKT18.Z = 0.0 - Tech.SichAbstand;
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							CamUtil.SchreibenInDatei(pUNKT18, pUNKT19, writer, false, Tech, false);
							pUNKT19 = pUNKT18;
						}
						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						ZEilgang(num10, ZAusspannposition, false, Tech.Achsentausch, writer);
						y_Offset += Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (num4 > 0);
				}
			}
			// These closing relay and input actions and the Z zero reset run once, after all
			// repetitions.
			RelaisStatusAendern(Tech.RelaisNach, writer);
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
		}
	}
}
