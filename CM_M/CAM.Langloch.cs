/*
 * Writes the machine program for an oblong slot, meaning two half-circle ends joined by straights,
 * as Z moves, line moves and arc moves to a StreamWriter. The slot points may be scaled first, and
 * one feature-flag bit hands the whole job to Langloch_Aufmass. BearbeitungsTyp 1 mills the
 * outline, either shrunk or grown by the tool radius, and uses plain arcs or a lead-in and
 * lead-out path with an optional helix entry. BearbeitungsTyp 2 clears the inside with laps that
 * grow wider, drawn by LLFraes. Every path repeats once per rotary position and steps Z down by
 * Zustellung until Startwert minus Tiefe. Bad input sets ErrorCode and returns before the closing
 * relay and input-query output is written.
 */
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
		/// Re is the rectangle around the slot, langloch1 holds its arc start and end points, and
		/// Tech holds the tool, feed and depth settings. ZAusspannposition is handed to every
		/// ZEilgang call, and ErrorCode is only written on the early-return checks.
		/// </summary>
		public static void Langloch(RECHTECK Re, LANGLOCH langloch1, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
			LANGLOCH wert_LL = default(LANGLOCH);
			// wert_LL is the slot data the outline passes read. The branches without lead-in
			// replace it with a slot computed from the offset rectangle.
			wert_LL = langloch1;
			// Scaling happens only when both flags are set. Re goes through RechteckBerechnen, and
			// the four slot points are multiplied by Scale. For example, Scale 2 turns EP1 (10, 5)
			// into (20, 10).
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
			// Bit 0x100 diverts to Langloch_Aufmass and returns at once, so none of the checks or
			// closing output below run in that case.
			if ((A.CustSet.FeatureFlag & 0x100) == 256)
			{
				Langloch_Aufmass(Re, wert_LL, Tech, writer, ZAusspannposition, ref ErrorCode);
				return;
			}
			// Both the path feed and the Z feed must be positive. Otherwise error 352 is set and
			// nothing is written.
			if (Tech.Vorschub <= 0f || Tech.VorschubZ <= 0f)
			{
				ErrorCode = 352;
				return;
			}
			// zAktuell is the current cut depth, and y_Offset adds up the rotary angle offset
			// across repetitions.
			double zAktuell = 0.0;
			int ebene = 2;
			int anzahlRest = 0;
			double anfahrMX = 0.0;
			double anfahrMY = 0.0;
			double bogen2MX = 0.0;
			double bogen2MY = 0.0;
			int anfahrRichtung = 0;
			bool ccw = false;
			bool mitAnAbfahren = false;
			bool mitHelix = false;
			double y_Offset = 0.0;
			PUNKT anfahrPunkt = default(PUNKT);
			PUNKT abfahrPunkt = default(PUNKT);
			PUNKT punkt = default(PUNKT);
			PUNKT letzterPunkt = default(PUNKT);
			// kontur holds the lead-in outline: index 0 is the middle of the long side, 1 to 3 are
			// start, middle and end of the first end arc, 4 to 6 the same for the second, and 7
			// closes the loop.
			PUNKT[] kontur = new PUNKT[8];
			// anzahlRest counts the repetitions still to do. A count of 0 is raised to 1 in Tech
			// as well, so the rotary-axis checks further down see a single repetition.
			anzahlRest = Tech.GesamtAnzahlU;
			if (anzahlRest == 0)
			{
				anzahlRest++;
				Tech.GesamtAnzahlU++;
			}
			// zRueckzug is the rapid retract height and zAnfahr is the approach height just above the
			// surface. For example, SichAbstand 50 and Startwert 0 give zAnfahr = 5.
			double zRueckzug = A.AktSichAbstand + Tech.Startwert;
			double zAnfahr = Tech.SichAbstand / 10.0 + Tech.Startwert;
			// The midpoint is read before any tool-radius offset changes Re, so every corner and
			// contour point is built around the same centre.
			PUNKT mittelpunkt = Re.Mittelpunkt;
			double werkzeugRadius = Tech.Werkzeugdurchmesser / 2.0;
			int bogenRichtung;
			// bogenRichtung is the arc direction code passed to every arc write. Direction 0 gives code 2,
			// any other value gives code 3.
			if (Tech.Bearbeitungsrichtung == 0)
			{
				bogenRichtung = 2;
			}
			else
			{
				bogenRichtung = 3;
			}
			// ebene is the plane argument for arc output. It is 2 normally and 0 when the axes are
			// swapped.
			if (!Tech.Achsentausch)
			{
				ebene = 2;
			}
			else
			{
				ebene = 0;
			}
			// Type 1 mills the outline and type 2 clears the inside. Any other type writes no
			// motion but still reaches the closing relay and input-query output.
			if (Tech.BearbeitungsTyp == 1)
			{
				// Bahnkorrektur 4 puts the tool inside the slot and 5 puts it outside. With any
				// other value mitAnAbfahren stays false, so the plain outline is milled on the
				// unchanged wert_LL points.
				if (Tech.Bahnkorrektur == 4)
				{
					if (Tech.Werkzeugdurchmesser <= 0.0)
					{
						ErrorCode = 165;
						return;
					}
					double xMin;
					double yMin;
					double xMax;
					double yMax;
					// Shrinking both sides by the tool diameter keeps the tool edge on the slot
					// wall. For example, 60 x 20 with a 10 mm tool becomes 50 x 10 for the tool
					// centre.
					Re.Laenge -= 2.0 * werkzeugRadius;
					Re.Breite -= 2.0 * werkzeugRadius;
					// These bounds are the unrotated box around the midpoint. GeradeGedreht later
					// turns points built from them by Winkel1.
					xMin = mittelpunkt.X - Re.Laenge / 2.0;
					yMin = mittelpunkt.Y - Re.Breite / 2.0;
					xMax = xMin + Re.Laenge;
					yMax = yMin + Re.Breite;
					mitAnAbfahren = Tech.AnAbfahren;
					if (mitAnAbfahren)
					{
						mitHelix = Tech.HelixEintauchen;
						double helixRadius;
						if (mitHelix)
						{
							// helixRadius is the helix radius, given as a percentage of the tool radius.
							// For example, radius 3 at 50 % gives 1.5.
							helixRadius = werkzeugRadius * Tech.UeberlappFakEintauchen / 100.0;
						}
						else
						{
							helixRadius = 0.0;
						}
						// The lead-in is dropped when the shrunk slot is no longer than the tool
						// diameter or no wider than the tool radius. The helix alone is dropped
						// when the width cannot hold radius plus helix radius. For example, radius
						// 5, helix 2.5 and width 7 give 7 <= 7.5, so the helix is turned off.
						if (Re.Laenge <= Tech.Werkzeugdurchmesser || Re.Breite <= werkzeugRadius)
						{
							mitAnAbfahren = false;
							mitHelix = false;
						}
						else if (mitHelix && Re.Breite <= werkzeugRadius + helixRadius)
						{
							mitHelix = false;
						}
					}
					if (!mitAnAbfahren)
					{
						// The difference Winkel1 minus Winkel2, compared within MinRueckZug with
						// +90 degrees or -270 degrees, decides which rotated corner becomes P1.
						// GetEckKoordinaten rebuilds the other corners from it, and
						// LanglochBerechnen then derives the offset slot points.
						if (Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, Math.PI / 2.0, MinRueckZug) || Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug))
						{
							Re.P1 = GeradeGedreht(xMax, yMin, Re.Winkel1, mittelpunkt);
						}
						else
						{
							Re.P1 = GeradeGedreht(xMax, yMax, Re.Winkel1, mittelpunkt);
						}
						Re = TrigonometrieGeometrie.GetEckKoordinaten(Re);
						wert_LL = TrigonometrieGeometrie.LanglochBerechnen(Re);
					}
					else
					{
						// xBogen1 and xBogen2 are the X centres of the two end arcs, and yMitte is the
						// centre line in Y. All points are built unrotated and then turned by
						// Winkel1 around the midpoint.
						double xBogen1 = xMin + Re.Breite / 2.0;
						// For example, xMin 0, xMax 50 and width 10 put the arc centres at x 5 and
						// x 45.
						double xBogen2 = xMax - Re.Breite / 2.0;
						double yMitte = (yMin + yMax) / 2.0;
						if (Tech.Bearbeitungsrichtung == 0)
						{
							// anfahrPunkt and abfahrPunkt are the lead-in and lead-out points. They lie one
							// tool radius beside the middle of the long side, and the direction
							// decides which is which. kontur[7] repeats kontur[0] so that the
							// contour closes.
							anfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 + werkzeugRadius, yMin + werkzeugRadius, Re.Winkel1, mittelpunkt);
							abfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 - werkzeugRadius, yMin + werkzeugRadius, Re.Winkel1, mittelpunkt);
							kontur[0] = GeradeGedreht((xMin + xMax) / 2.0, yMin, Re.Winkel1, mittelpunkt);
							kontur[1] = GeradeGedreht(xBogen1, yMin, Re.Winkel1, mittelpunkt);
							kontur[2] = GeradeGedreht(xBogen1, yMitte, Re.Winkel1, mittelpunkt);
							kontur[3] = GeradeGedreht(xBogen1, yMax, Re.Winkel1, mittelpunkt);
							kontur[4] = GeradeGedreht(xBogen2, yMax, Re.Winkel1, mittelpunkt);
							kontur[5] = GeradeGedreht(xBogen2, yMitte, Re.Winkel1, mittelpunkt);
							kontur[6] = GeradeGedreht(xBogen2, yMin, Re.Winkel1, mittelpunkt);
							kontur[7] = kontur[0];
						}
						else
						{
							abfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 + werkzeugRadius, yMin + werkzeugRadius, Re.Winkel1, mittelpunkt);
							anfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 - werkzeugRadius, yMin + werkzeugRadius, Re.Winkel1, mittelpunkt);
							kontur[0] = GeradeGedreht((xMin + xMax) / 2.0, yMin, Re.Winkel1, mittelpunkt);
							kontur[1] = GeradeGedreht(xBogen2, yMin, Re.Winkel1, mittelpunkt);
							kontur[2] = GeradeGedreht(xBogen2, yMitte, Re.Winkel1, mittelpunkt);
							kontur[3] = GeradeGedreht(xBogen2, yMax, Re.Winkel1, mittelpunkt);
							kontur[4] = GeradeGedreht(xBogen1, yMax, Re.Winkel1, mittelpunkt);
							kontur[5] = GeradeGedreht(xBogen1, yMitte, Re.Winkel1, mittelpunkt);
							kontur[6] = GeradeGedreht(xBogen1, yMin, Re.Winkel1, mittelpunkt);
							kontur[7] = kontur[0];
						}
						// On the inside, the lead-in and lead-out arcs turn the same way as the
						// outline arcs.
						anfahrRichtung = bogenRichtung;
					}
				}
				else if (Tech.Bahnkorrektur == 5)
				{
					if (Tech.Werkzeugdurchmesser <= 0.0)
					{
						ErrorCode = 165;
						return;
					}
					double xMin;
					double yMin;
					double xMax;
					double yMax;
					// Growing both sides by the tool diameter keeps the tool edge on the outer
					// wall. For example, 60 x 20 with a 10 mm tool becomes 70 x 30.
					Re.Laenge += 2.0 * werkzeugRadius;
					Re.Breite += 2.0 * werkzeugRadius;
					xMin = mittelpunkt.X - Re.Laenge / 2.0;
					yMin = mittelpunkt.Y - Re.Breite / 2.0;
					xMax = xMin + Re.Laenge;
					yMax = yMin + Re.Breite;
					mitAnAbfahren = Tech.AnAbfahren;
					if (mitAnAbfahren)
					{
						mitHelix = Tech.HelixEintauchen;
						if (mitHelix)
						{
							_ = werkzeugRadius * Tech.UeberlappFakEintauchen / 100.0;
						}
						else
						{
							_ = 0.0;
						}
					}
					if (!mitAnAbfahren)
					{
						if (Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, Math.PI / 2.0, MinRueckZug) || Algebra.Ungefaehr_gleich(Re.Winkel1 - Re.Winkel2, -1.5 * Math.PI, MinRueckZug))
						{
							Re.P1 = GeradeGedreht(xMax, yMin, Re.Winkel1, mittelpunkt);
						}
						else
						{
							Re.P1 = GeradeGedreht(xMax, yMax, Re.Winkel1, mittelpunkt);
						}
						Re = TrigonometrieGeometrie.GetEckKoordinaten(Re);
						wert_LL = TrigonometrieGeometrie.LanglochBerechnen(Re);
					}
					else
					{
						double xBogen1 = xMin + Re.Breite / 2.0;
						double xBogen2 = xMax - Re.Breite / 2.0;
						double yMitte = (yMin + yMax) / 2.0;
						if (Tech.Bearbeitungsrichtung == 0)
						{
							// Outside the slot, the lead points lie one radius below yMin, on the
							// far side of the outline from the inside case.
							anfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 + werkzeugRadius, yMin - werkzeugRadius, Re.Winkel1, mittelpunkt);
							abfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 - werkzeugRadius, yMin - werkzeugRadius, Re.Winkel1, mittelpunkt);
							kontur[0] = GeradeGedreht((xMin + xMax) / 2.0, yMin, Re.Winkel1, mittelpunkt);
							kontur[1] = GeradeGedreht(xBogen1, yMin, Re.Winkel1, mittelpunkt);
							kontur[2] = GeradeGedreht(xBogen1, yMitte, Re.Winkel1, mittelpunkt);
							kontur[3] = GeradeGedreht(xBogen1, yMax, Re.Winkel1, mittelpunkt);
							kontur[4] = GeradeGedreht(xBogen2, yMax, Re.Winkel1, mittelpunkt);
							kontur[5] = GeradeGedreht(xBogen2, yMitte, Re.Winkel1, mittelpunkt);
							kontur[6] = GeradeGedreht(xBogen2, yMin, Re.Winkel1, mittelpunkt);
							kontur[7] = kontur[0];
							// The lead-in arc code is the opposite of bogenRichtung here: 3 when
							// the outline runs with code 2, and 2 in the other direction.
							anfahrRichtung = 3;
						}
						else
						{
							abfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 + werkzeugRadius, yMin - werkzeugRadius, Re.Winkel1, mittelpunkt);
							anfahrPunkt = GeradeGedreht((xMin + xMax) / 2.0 - werkzeugRadius, yMin - werkzeugRadius, Re.Winkel1, mittelpunkt);
							kontur[0] = GeradeGedreht((xMin + xMax) / 2.0, yMin, Re.Winkel1, mittelpunkt);
							kontur[1] = GeradeGedreht(xBogen2, yMin, Re.Winkel1, mittelpunkt);
							kontur[2] = GeradeGedreht(xBogen2, yMitte, Re.Winkel1, mittelpunkt);
							kontur[3] = GeradeGedreht(xBogen2, yMax, Re.Winkel1, mittelpunkt);
							kontur[4] = GeradeGedreht(xBogen1, yMax, Re.Winkel1, mittelpunkt);
							kontur[5] = GeradeGedreht(xBogen1, yMitte, Re.Winkel1, mittelpunkt);
							kontur[6] = GeradeGedreht(xBogen1, yMin, Re.Winkel1, mittelpunkt);
							kontur[7] = kontur[0];
							anfahrRichtung = 2;
						}
					}
				}
				// The plain path is arc SP1 to EP1, straight to SP2, arc SP2 to EP2, and straight
				// back to SP1, repeated at each depth without lifting.
				if (!mitAnAbfahren)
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
					// Each end is described as a 180-degree arc from its start and end point, and
					// BogenAusP1P2Winkel fills in the centre M. For a half circle that is the
					// chord midpoint, so SP1 (0, 10) and EP1 (0, 0) give M (0, 5).
					KREISUNDBOGEN bogen1 = default(KREISUNDBOGEN);
					bogen1.Startpunkt.X = wert_LL.SP1.X;
					bogen1.Startpunkt.Y = wert_LL.SP1.Y;
					bogen1.Endpunkt.X = wert_LL.EP1.X;
					bogen1.Endpunkt.Y = wert_LL.EP1.Y;
					bogen1.Zentriwinkel = 180.0;
					KREISUNDBOGEN bogen2 = default(KREISUNDBOGEN);
					bogen2.Startpunkt.X = wert_LL.SP2.X;
					bogen2.Startpunkt.Y = wert_LL.SP2.Y;
					bogen2.Endpunkt.X = wert_LL.EP2.X;
					bogen2.Endpunkt.Y = wert_LL.EP2.Y;
					bogen2.Zentriwinkel = 180.0;
					bogen1 = TrigonometrieGeometrie.BogenAusP1P2Winkel(bogen1);
					bogen2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(bogen2);
					double bogen1MX;
					double bogen1MY;
					if (bogenRichtung == 2)
					{
						// The arc centres are written relative to the point the arc starts from.
						// That is the start point for code 2 and the end point for code 3, so
						// these offsets must follow bogenRichtung.
						bogen1MX = bogen1.M.X - bogen1.Startpunkt.X;
						bogen1MY = bogen1.M.Y - bogen1.Startpunkt.Y;
						bogen2MX = bogen2.M.X - bogen2.Startpunkt.X;
						bogen2MY = bogen2.M.Y - bogen2.Startpunkt.Y;
					}
					else
					{
						bogen1MX = bogen1.M.X - bogen1.Endpunkt.X;
						bogen1MY = bogen1.M.Y - bogen1.Endpunkt.Y;
						bogen2MX = bogen2.M.X - bogen2.Endpunkt.X;
						bogen2MY = bogen2.M.Y - bogen2.Endpunkt.Y;
					}
					// The machine header is: tool change, spindle start, relay, the two input
					// queries, dosing setup, path dosing off, and a rapid move to the retract
					// height. ZNullpunktVersch comes after that rapid move and takes zRueckzug by
					// ref, so every later retract uses the value it leaves.
					WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
					SpindelChangeStart(Tech, true, writer);
					RelaisStatusAendern(Tech.RelaisVor, writer);
					DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
					DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
					MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(zRueckzug, ZAusspannposition, true, Tech.Achsentausch, writer);
					ZNullpunktVersch(ref zRueckzug, Tech.ZNullpunktVersch, writer);
					punkt.X = sP1X;
					punkt.Y = sP1Y;
					letzterPunkt = punkt;
					// The start point is SP1, and the tool is lowered rapidly to the approach
					// height zAnfahr before any cutting.
					CamUtil.StartpunktInDatei(punkt.X, punkt.Y, Tech.Achsentausch, writer);
					StopHandbedFraesen_Teilapparat_Nullpunkt(punkt.X, punkt.Y, zRueckzug, Tech, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(zAnfahr, ZAusspannposition, false, Tech.Achsentausch, writer);
					do
					{
						// The rotary axis is positioned only in Betriebsmode 3, and only when
						// there are several repetitions or a single one on a changed plane. For
						// example, StartwinkelU 0, WinkelVersatzU 90 and four repetitions give 0,
						// 90, 180 and 270.
						if (A.File_Data[A.FileNr].Betriebsmode == 3 && ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1))
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + y_Offset, Tech.VorschubZ, writer);
						}
						anzahlRest--;
						MindermengendosierungAktivieren(writer);
						// Each pass lowers Z by Zustellung, clamped at Startwert minus Tiefe, and
						// the loop ends once the depth is within LimitCAM of the target. For
						// example, Startwert 0, Tiefe 10 and Zustellung 4 give -4, -8 and -10.
						zAktuell = Tech.Startwert;
						do
						{
							zAktuell = Math.Max(Tech.Startwert - Tech.Tiefe, zAktuell - Tech.Zustellung);
							// Both directions finish the pass at SP1, where it started, so the
							// next infeed is a straight Z move at the same point.
							CamUtil.SchreibeInDateiZZustellung(zAktuell, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
							if (Tech.Bearbeitungsrichtung == 0)
							{
								CamUtil.SchreibeInDateiKreisBogen(writer, bogenRichtung, eP1X, eP1Y, bogen1MX, bogen1MY, ebene, Tech.Vorschub, false);
								punkt.X = eP1X;
								punkt.Y = eP1Y;
								letzterPunkt = punkt;
								punkt.X = sP2X;
								punkt.Y = sP2Y;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								CamUtil.SchreibeInDateiKreisBogen(writer, bogenRichtung, eP2X, eP2Y, bogen2MX, bogen2MY, ebene, Tech.Vorschub, false);
								punkt.X = eP2X;
								punkt.Y = eP2Y;
								letzterPunkt = punkt;
								punkt.X = sP1X;
								punkt.Y = sP1Y;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
							}
							else
							{
								// In the other direction the outline is taken in reverse order and
								// again ends at SP1.
								punkt.X = eP2X;
								punkt.Y = eP2Y;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								CamUtil.SchreibeInDateiKreisBogen(writer, bogenRichtung, eP2X, eP2Y, bogen1MX, bogen1MY, ebene, Tech.Vorschub, false);
								punkt.X = eP2X;
								punkt.Y = eP2Y;
								letzterPunkt = punkt;
								punkt.X = eP1X;
								punkt.Y = eP1Y;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								CamUtil.SchreibeInDateiKreisBogen(writer, bogenRichtung, sP1X, sP1Y, bogen2MX, bogen2MY, ebene, Tech.Vorschub, false);
								punkt.X = sP1X;
								punkt.Y = sP1Y;
								letzterPunkt = punkt;
							}
						}
						while (Math.Abs((Tech.Startwert - Tech.Tiefe) - zAktuell) > A.LimitCAM);
						// After the final depth: path dosing off, depth control off, retract,
						// advance the rotary offset, and deactivate dosing.
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
						ZEilgang(zRueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);
						y_Offset += Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (anzahlRest > 0);
				}
				else
				{
					// These are the centre offsets for the two end arcs, measured from the arc
					// start points kontur[1] and kontur[4].
					bogen2MX = kontur[2].X - kontur[1].X;
					bogen2MY = kontur[2].Y - kontur[1].Y;
					double bogen3MX = kontur[5].X - kontur[4].X;
					double bogen3MY = kontur[5].Y - kontur[4].Y;
					// ccw gives the helix its turning sense, taken from the lead-in arc code
					// anfahrRichtung.
					if (anfahrRichtung == 2)
					{
						ccw = false;
					}
					else
					{
						ccw = true;
					}
					PUNKT anAbMitte = default(PUNKT);
					// anAbMitte is the midpoint between the entry and exit points, and it is the
					// centre of the lead-in and lead-out arcs.
					anAbMitte.X = (anfahrPunkt.X + abfahrPunkt.X) / 2.0;
					anAbMitte.Y = (anfahrPunkt.Y + abfahrPunkt.Y) / 2.0;
					// The lead-in arc starts at anfahrPunkt and the lead-out arc starts at
					// kontur[0], so each centre offset is measured from its own start. Unrotated,
					// with xMin 0, xMax 60, yMin 0 and radius 5: entry (35, 5), exit (25, 5),
					// centre (30, 5), kontur[0] (30, 0), which gives offsets (-5, 0) and (0, 5).
					anfahrMX = anAbMitte.X - anfahrPunkt.X;
					anfahrMY = anAbMitte.Y - anfahrPunkt.Y;
					double abfahrMX = anAbMitte.X - kontur[0].X;
					double abfahrMY = anAbMitte.Y - kontur[0].Y;
					WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
					SpindelChangeStart(Tech, true, writer);
					RelaisStatusAendern(Tech.RelaisVor, writer);
					DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
					DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
					MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(zRueckzug, ZAusspannposition, true, Tech.Achsentausch, writer);
					ZNullpunktVersch(ref zRueckzug, Tech.ZNullpunktVersch, writer);
					// This path starts at anfahrPunkt rather than on the outline, so the lead-in
					// arc brings the tool onto the wall.
					punkt = anfahrPunkt;
					letzterPunkt = punkt;
					CamUtil.StartpunktInDatei(punkt.X, punkt.Y, Tech.Achsentausch, writer);
					StopHandbedFraesen_Teilapparat_Nullpunkt(punkt.X, punkt.Y, zRueckzug, Tech, writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(zAnfahr, ZAusspannposition, false, Tech.Achsentausch, writer);
					do
					{
						if (A.File_Data[A.FileNr].Betriebsmode == 3 && ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1))
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + y_Offset, Tech.VorschubZ, writer);
						}
						anzahlRest--;
						MindermengendosierungAktivieren(writer);
						zAktuell = Tech.Startwert;
						// The helix descends from the previous pass depth to the new one. For the
						// first pass it starts at the approach height zAnfahr.
						double valVorher = zAnfahr;
						do
						{
							zAktuell = Math.Max(Tech.Startwert - Tech.Tiefe, zAktuell - Tech.Zustellung);
							// Every depth pass returns to anfahrPunkt and drops to zAnfahr,
							// because the previous pass ended retracted over abfahrPunkt.
							punkt = anfahrPunkt;
							CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							ZEilgang(zAnfahr, ZAusspannposition, false, Tech.Achsentausch, writer);
							letzterPunkt = punkt;
							if (!mitHelix)
							{
								// Without a helix, the infeed is a straight Z move at anfahrPunkt.
								CamUtil.SchreibeInDateiZZustellung(zAktuell, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
							}
							else
							{
								// After the first helix, the tool is fed down to the previous
								// depth first, because each pass retracts to zRueckzug at its end.
								if (valVorher != zAnfahr)
								{
									CamUtil.SchreibeInDateiZZustellung(valVorher, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
								}
								// The helix turns around anAbMitte from anfahrPunkt, down from
								// valVorher to zAktuell. It uses the same radius formula as
								// helixRadius, tool radius times UeberlappFakEintauchen over 100,
								// and its sense is ccw.
								CamUtil.SchreibeInDateiZZustellungHelixAnAb(anAbMitte.X, anAbMitte.Y, anfahrPunkt.X, anfahrPunkt.Y, valVorher, zAktuell, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, mitHelix, ccw, ebene, werkzeugRadius * Tech.UeberlappFakEintauchen / 100.0);
								valVorher = zAktuell;
							}
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							// Each pass is: lead-in arc, then straight, arc, straight, arc,
							// straight back to kontur[0], then lead-out arc to abfahrPunkt, then
							// retract.
							CamUtil.SchreibeInDateiKreisBogen(writer, anfahrRichtung, kontur[0].X, kontur[0].Y, anfahrMX, anfahrMY, ebene, Tech.Vorschub, false);
							letzterPunkt = kontur[0];
							punkt = kontur[1];
							CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
							letzterPunkt = punkt;
							CamUtil.SchreibeInDateiKreisBogen(writer, bogenRichtung, kontur[3].X, kontur[3].Y, bogen2MX, bogen2MY, ebene, Tech.Vorschub, false);
							letzterPunkt = kontur[3];
							punkt = kontur[4];
							CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
							letzterPunkt = punkt;
							CamUtil.SchreibeInDateiKreisBogen(writer, bogenRichtung, kontur[6].X, kontur[6].Y, bogen3MX, bogen3MY, ebene, Tech.Vorschub, false);
							letzterPunkt = kontur[6];
							punkt = kontur[7];
							CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
							letzterPunkt = punkt;
							CamUtil.SchreibeInDateiKreisBogen(writer, anfahrRichtung, abfahrPunkt.X, abfahrPunkt.Y, abfahrMX, abfahrMY, ebene, Tech.Vorschub, false);
							letzterPunkt = abfahrPunkt;
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							// Each pass retracts to zRueckzug, and the loop end retracts once more
							// before the rotary offset moves on.
							ZEilgang(zRueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);
						}
						while (Math.Abs((Tech.Startwert - Tech.Tiefe) - zAktuell) > A.LimitCAM);
						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						ZEilgang(zRueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);
						y_Offset += Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (anzahlRest > 0);
				}
			}
			else if (Tech.BearbeitungsTyp == 2)
			{
				// Clearing needs a positive tool diameter, and error 165 is set otherwise.
				if (Tech.Werkzeugdurchmesser <= 0.0)
				{
					ErrorCode = 165;
					return;
				}
				double helix1X = 0.0;
				double helix1Y = 0.0;
				double helix2X = 0.0;
				double helix2Y = 0.0;
				int faktor = 1;
				bool volleTiefe = false;
				// Clearing writes the same machine header as the outline paths.
				WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
				SpindelChangeStart(Tech, true, writer);
				RelaisStatusAendern(Tech.RelaisVor, writer);
				DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
				DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
				MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
				CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
				ZEilgang(zRueckzug, ZAusspannposition, true, Tech.Achsentausch, writer);
				ZNullpunktVersch(ref zRueckzug, Tech.ZNullpunktVersch, writer);
				// The arcs here only serve to find the first arc centre (x, y), where the clearing
				// starts. The second centre is derived from it along Winkel1.
				KREISUNDBOGEN bogen1 = default(KREISUNDBOGEN);
				bogen1.Startpunkt.X = wert_LL.SP1.X;
				bogen1.Startpunkt.Y = wert_LL.SP1.Y;
				bogen1.Startpunkt.Z = 0.0;
				bogen1.Endpunkt.X = wert_LL.EP1.X;
				bogen1.Endpunkt.Y = wert_LL.EP1.Y;
				bogen1.Endpunkt.Z = 0.0;
				bogen1.Zentriwinkel = 180.0;
				KREISUNDBOGEN bogen2 = default(KREISUNDBOGEN);
				bogen2.Startpunkt.X = wert_LL.SP2.X;
				bogen2.Startpunkt.Y = wert_LL.SP2.Y;
				bogen2.Startpunkt.Z = 0.0;
				bogen2.Endpunkt.X = wert_LL.EP2.X;
				bogen2.Endpunkt.Y = wert_LL.EP2.Y;
				bogen2.Endpunkt.Z = 0.0;
				bogen2.Zentriwinkel = 180.0;
				bogen1 = TrigonometrieGeometrie.BogenAusP1P2Winkel(bogen1);
				bogen2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(bogen2);
				double x = bogen1.M.X;
				double y = bogen1.M.Y;
				double winkel = Re.Winkel1;
				double cosW = Math.Cos(winkel);
				double sinW = Math.Sin(winkel);
				// querWeg starts as the slot width. A slot wider than it is long is rejected with
				// error 130.
				double querWeg = Re.Breite / 2.0 * 2.0;
				if (querWeg > Re.Laenge)
				{
					ErrorCode = 130;
					return;
				}
				// querWeg becomes the sideways travel of the tool centre. For example, width 30
				// and a 10 mm tool leave 20.
				querWeg -= 2.0 * Tech.Werkzeugdurchmesser / 2.0;
				// There is no room when the length minus the tool diameter is not positive or the
				// tool is wider than the slot, and error 130 is set in either case.
				if (Re.Laenge - 2.0 * Tech.Werkzeugdurchmesser / 2.0 <= 0.0 || querWeg < 0.0)
				{
					ErrorCode = 130;
				}
				else if (Tech.Werkzeugdurchmesser / 2.0 == 0.0)
				{
					ErrorCode = 77;
				}
				else
				{
					double helixWeg = 0.0;
					StopHandbedFraesen_Teilapparat_Nullpunkt(punkt.X, punkt.Y, zRueckzug, Tech, writer);
					do
					{
						if (A.File_Data[A.FileNr].Betriebsmode == 3 && ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1))
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + y_Offset, Tech.VorschubZ, writer);
						}
						anzahlRest--;
						zAktuell = Tech.Startwert;
						// For interior clearing, werkzeugRadius is reused as the approach height, and it is
						// never lower than MinRueckZug above Startwert.
						werkzeugRadius = Math.Max(Tech.SichAbstand / 10.0, MinRueckZug) + Tech.Startwert;
						// schritt is the sideways step per lap, and faktor is always 1 here. For
						// example, tool radius 5 gives max(-50, 5) * 2 = 10, and radius 40 gives
						// max(20, 40) * 2 = 80.
						double schritt = Math.Max(2.0 * (Tech.Werkzeugdurchmesser / 2.0 - 30.0 * (double)faktor), Tech.Werkzeugdurchmesser / 2.0) * 2.0;
						double mittenAbstand = Re.Laenge - Re.Breite;
						_ = querWeg / 2.0;
						// mitte2X and mitte2Y are the centre of the second end arc. It lies the centre
						// distance (length minus width) from the first centre along Winkel1.
						double mitte2X = x + mittenAbstand * cosW;
						double mitte2Y = y + mittenAbstand * sinW;
						double helixRadius = GetHelixRadius(Tech.Werkzeugdurchmesser / 2.0, Tech.UeberlappFakEintauchen);
						if (querWeg - helixRadius - helixRadius < 0.0)
						{
							mitHelix = false;
						}
						if (mitHelix)
						{
							helix1X = x + helixRadius;
							helix1Y = y;
							helix2X = mitte2X + helixRadius;
							helix2Y = mitte2Y;
						}
						// With bit 1 of SpiegelFlag, entry is written as point moves: lift to
						// minus SichAbstand where the tool is, move over the start, then go down
						// to minus the approach height. Otherwise a start point and a rapid Z move
						// to the approach height are used.
						if ((wert_LL.SpiegelFlag & 1) == 1)
						{
							zAktuell = 0.0;
							punkt.X = letzterPunkt.X;
							punkt.Y = letzterPunkt.Y;
							punkt.Z = 0.0 - Tech.SichAbstand;
							CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
							letzterPunkt = punkt;
							MindermengendosierungAktivieren(writer);
							if (mitHelix)
							{
								double zVorher = zAktuell;
								punkt.X = helix1X;
								punkt.Y = helix1Y;
								punkt.Z = letzterPunkt.Z;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
								letzterPunkt = punkt;
								punkt.X = letzterPunkt.X;
								punkt.Y = letzterPunkt.Y;
								punkt.Z = 0.0 - werkzeugRadius;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
								letzterPunkt = punkt;
								punkt.X = letzterPunkt.X;
								punkt.Y = letzterPunkt.Y;
								punkt.Z = zVorher;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
							}
							else
							{
								punkt.X = x;
								punkt.Y = y;
								punkt.Z = letzterPunkt.Z;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
								letzterPunkt = punkt;
								punkt.X = letzterPunkt.X;
								punkt.Y = letzterPunkt.Y;
								punkt.Z = 0.0 - werkzeugRadius;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
								letzterPunkt = punkt;
							}
						}
						else
						{
							if (mitHelix)
							{
								double zVorher = zAktuell;
								punkt.X = helix1X;
								punkt.Y = helix1Y;
								punkt.Z = letzterPunkt.Z;
								CamUtil.StartpunktInDatei(punkt.X, punkt.Y, Tech.Achsentausch, writer);
								letzterPunkt = punkt;
								MindermengendosierungAktivieren(writer);
							}
							else
							{
								punkt.X = x;
								punkt.Y = y;
								punkt.Z = letzterPunkt.Z;
								CamUtil.StartpunktInDatei(punkt.X, punkt.Y, Tech.Achsentausch, writer);
								letzterPunkt = punkt;
								MindermengendosierungAktivieren(writer);
							}
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							ZEilgang(werkzeugRadius, ZAusspannposition, false, Tech.Achsentausch, writer);
						}
						if (volleTiefe)
						{
							Tech.Zustellung = Tech.Tiefe;
						}
						else
						{
							Tech.Zustellung = Tech.Zustellung * (double)faktor;
						}
						// A querWeg of 0 means the slot is exactly one tool wide, so the tool only
						// runs back and forth between the two arc centres. It steps down at each
						// end.
						if (querWeg == 0.0)
						{
							do
							{
								zAktuell = Math.Max(Tech.Startwert - Tech.Tiefe, zAktuell - Tech.Zustellung);
								punkt.X = letzterPunkt.X;
								punkt.Y = letzterPunkt.Y;
								punkt.Z = zAktuell;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								punkt.X = mitte2X;
								punkt.Y = mitte2Y;
								punkt.Z = letzterPunkt.Z;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								if (zAktuell == Tech.Tiefe)
								{
									return;
								}
								zAktuell = Math.Max(Tech.Startwert - Tech.Tiefe, zAktuell - Tech.Zustellung);
								punkt.X = letzterPunkt.X;
								punkt.Y = letzterPunkt.Y;
								punkt.Z = zAktuell;
								CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								if (Math.Abs((Tech.Startwert - Tech.Tiefe) - zAktuell) > A.LimitCAM)
								{
									punkt.X = x;
									punkt.Y = y;
									punkt.Z = letzterPunkt.Z;
									CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
									letzterPunkt = punkt;
								}
							}
							while (Math.Abs((Tech.Startwert - Tech.Tiefe) - zAktuell) > A.LimitCAM);
						}
						else
						{
							// l_laenge is the straight distance between the arc centres, and
							// m_winkel is the direction at right angles to the slot axis.
							double l_laenge = Re.Laenge - Re.Breite;
							double m_winkel = TrigonometrieGeometrie.AddWinkelRad(winkel, Math.PI / 2.0);
							// helixWeg stays 0, so the first travel is the full width querWeg. anzahlSchritte
							// counts whole steps, and ersterWeg is the leftover first lap. A leftover
							// over 10 is reduced by one step. For example, width 25 and step 10
							// give a leftover of 5, so the laps are 15 and 25.
							double wegNachHelix = Math.Max(0.0, querWeg - Math.Min(2.0 * helixWeg, schritt));
							int anzahlSchritte = (int)(wegNachHelix / schritt);
							double ersterWeg = 0.0;
							if (anzahlSchritte > 0)
							{
								ersterWeg = wegNachHelix - (double)anzahlSchritte * schritt;
								if (ersterWeg > 0.0)
								{
									if (ersterWeg > 10.0 * (double)faktor)
									{
										ersterWeg -= schritt;
									}
								}
								else
								{
									ersterWeg = 0.0;
								}
							}
							do
							{
								// A loop turn can cover two depth steps. The first is cut by laps
								// around the second centre with LLFraes mode 2, and the second,
								// back from the first centre, with mode 1.
								zAktuell = Math.Max(Tech.Startwert - Tech.Tiefe, zAktuell - Tech.Zustellung);
								if (!mitHelix)
								{
									punkt.X = letzterPunkt.X;
									punkt.Y = letzterPunkt.Y;
									punkt.Z = zAktuell;
									CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
									letzterPunkt = punkt;
								}
								punkt.X = mitte2X;
								punkt.Y = mitte2Y;
								punkt.Z = letzterPunkt.Z;
								CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
								letzterPunkt = punkt;
								wegNachHelix = ersterWeg;
								do
								{
									// The lap width grows by schritt and is clamped to querWeg. The
									// clamp makes the equality test end the loop exactly at full
									// width.
									wegNachHelix = Math.Min(querWeg, wegNachHelix + schritt);
									LLFraes(2, bogenRichtung, x, y, l_laenge, wegNachHelix, winkel, m_winkel, ErrorCode, ref punkt, ref letzterPunkt, writer, Tech, ebene);
								}
								while (wegNachHelix != querWeg);
								if (volleTiefe)
								{
									// continue in a do-while jumps straight to the depth test, so
									// the second depth step of this turn is skipped.
									continue;
								}
								if (mitHelix)
								{
									punkt.X = helix2X;
									punkt.Y = helix2Y;
									punkt.Z = letzterPunkt.Z;
									CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
									letzterPunkt = punkt;
								}
								else
								{
									punkt.X = mitte2X;
									punkt.Y = mitte2Y;
									punkt.Z = letzterPunkt.Z;
									CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
									letzterPunkt = punkt;
								}
								// The second step runs only while the absolute depth is still
								// below Tiefe.
								if (Math.Abs(zAktuell) < Tech.Tiefe)
								{
									zAktuell = Math.Max(Tech.Startwert - Tech.Tiefe, zAktuell - Tech.Zustellung);
									if (!mitHelix)
									{
										punkt.X = letzterPunkt.X;
										punkt.Y = letzterPunkt.Y;
										punkt.Z = zAktuell;
										CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
										CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
										letzterPunkt = punkt;
									}
									punkt.X = x;
									punkt.Y = y;
									punkt.Z = letzterPunkt.Z;
									CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, true, Tech, false);
									letzterPunkt = punkt;
									wegNachHelix = ersterWeg;
									do
									{
										wegNachHelix = Math.Min(querWeg, wegNachHelix + schritt);
										LLFraes(1, bogenRichtung, x, y, l_laenge, wegNachHelix, winkel, m_winkel, ErrorCode, ref punkt, ref letzterPunkt, writer, Tech, ebene);
									}
									while (wegNachHelix != querWeg);
									if (mitHelix)
									{
										punkt.X = helix1X;
										punkt.Y = helix1Y;
										punkt.Z = letzterPunkt.Z;
										CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
										letzterPunkt = punkt;
									}
									else
									{
										punkt.X = x;
										punkt.Y = y;
										punkt.Z = letzterPunkt.Z;
										CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
										letzterPunkt = punkt;
									}
								}
							}
							while (Math.Abs((Tech.Startwert - Tech.Tiefe) - zAktuell) > A.LimitCAM);
						}
						// With bit 2 of SpiegelFlag, the tool is lifted to minus SichAbstand
						// before the usual retract.
						if ((wert_LL.SpiegelFlag & 2) == 2)
						{
							punkt.X = letzterPunkt.X;
							punkt.Y = letzterPunkt.Y;
							punkt.Z = 0.0 - Tech.SichAbstand;
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							CamUtil.SchreibenInDatei(punkt, letzterPunkt, writer, false, Tech, false);
							letzterPunkt = punkt;
						}
						// Each repetition ends with depth control off, path dosing off, a retract,
						// the next rotary offset, and dosing deactivated.
						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						ZEilgang(zRueckzug, ZAusspannposition, false, Tech.Achsentausch, writer);
						y_Offset += Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (anzahlRest > 0);
				}
			}
			// The closing relay, the input queries and the Z zero reset are written only when no
			// early return was taken.
			RelaisStatusAendern(Tech.RelaisNach, writer);
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
		}
	}
}
