/*
 * Turns polygon contours, 3D polygons and single points into NC program text written to a
 * StreamWriter, and provides the spindle-start and relay-switching helpers that these routines
 * call. Each machining routine first checks that both feeds are positive, treats a repeat count of
 * zero as one round, and writes a setup block: tool change, spindle start, relays, digital-input
 * waits, dosing state, rapid Z to retract height and Z zero shift. It then loops over rounds,
 * optionally turning the U axis in mode 3, and over depth steps, and finishes with a closing
 * block. Shared state in DAT.A carries across calls: RelaisWort holds the last relay pattern
 * written and MainSpindleLastRPM the last spindle speed, so unchanged values produce no output.
 * Failures are reported through ErrorCode instead of exceptions: 352 for a non-positive feed, 165
 * for a missing tool diameter and 150 when the external offset routine fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KOSY_UTILS;
using STRUDAT.Strukturen;
using System.Collections;

namespace CM_M
{
	public partial class CAM
	{
		/// <summary>
		/// Mills a 2D contour in repeated rounds of stepped depths. When Bahnkorrektur is not 1,
		/// the points are first sent to the external ausr routine with tool diameter and side, and
		/// the returned elements are followed through ErzeugeTempBahnList and Bahn_abfahren. When
		/// Bahnkorrektur is 1, the raw points are cut one segment at a time. In simulation with
		/// scaling active, X and Y of the passed polygon's points are multiplied by DAT.A.Scale
		/// before anything else happens.
		/// </summary>
		public static void Polygon(POLYLINE polygon1, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
			double  dp_AbsolutZWert;
			double  dp_TeilUmgang;
			double  dp_EilIntAbsolutWert;
			int     ii = 0;
			string  s_CNCTech = "";
			string  s_CNCValue = "";
			int     Cnt = 0;
			int     retval;
			int     ARElemPC = 0;
			double  wWinkelAbs = 0;


			// Element list for the offset routine; it starts with room for 200 entries, grows in
			// steps of 50 and is trimmed to the used count before being handed on.
			tagAR_Elem[]    pSavePunkt = new tagAR_Elem[200];  
			BahnTyp[]       pTempBHAbfahrt = new BahnTyp[200];  
			POLYLINE        lPolygone5;  
			PUNKT           TempP = new PUNKT();
			PUNKT           ptTempPunkt1;
			PUNKT           ptTempPunkt2 = new PUNKT();	  
			int             ARAnzahlGes;

			// Each element is packed into 36 bytes: a 4-byte int type followed by four 8-byte
			// doubles (4 + 4*8 = 36), which is the layout decoded after getreskont.
			byte[]          ARBuff = new byte[36 * 4]; 
			byte[]          BytePodPar = new byte[16]; 

			lPolygone5 = polygon1;
			if (DAT.A.MitMassstab && DAT.A.SimulationRun)
			{
				for (int ind = 0; ind <= lPolygone5.LastIndex; ind++)
				{
					// The point is copied out, scaled and stored back into Points[ind], so the
					// later steps see scaled coordinates.
					ptTempPunkt1 = lPolygone5.Points[ind];
					ptTempPunkt1.X = ptTempPunkt1.X * DAT.A.Scale;
					ptTempPunkt1.Y = ptTempPunkt1.Y * DAT.A.Scale;
					lPolygone5.Points[ind] = ptTempPunkt1;
				}
			}

			// This check runs before anything is written, so a zero feed leaves the output
			// untouched apart from the scaling above.
			if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
			{
				ErrorCode = 352;
				return;
			}

			// A repeat count of 0 still gives one round; Tech.GesamtAnzahlU is raised as well, so
			// the U-axis test inside the loop sees 1.
			ARAnzahlGes = Tech.GesamtAnzahlU;
			if(ARAnzahlGes==0)
			{
				ARAnzahlGes = ARAnzahlGes+1;
				Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
			}
			// Retract height is the current safety distance above Startwert; the rapid-to height
			// is a tenth of SichAbstand above Startwert, e.g. SichAbstand 20 and Startwert 5 give
			// 7.
			dp_AbsolutZWert = DAT.A.AktSichAbstand + Tech.Startwert; /* R*/
			dp_EilIntAbsolutWert = Tech.SichAbstand / 10 + Tech.Startwert; /* R*/

			/* =========================================== */
			/* Bahnkorrektur ist aktiv                     */
			/* = links oder rechts                         */
			/* =========================================== */
			if (Tech.Bahnkorrektur != 1)
			{
				// The offset routine needs a positive tool diameter; without one, nothing is
				// written and ErrorCode becomes 165.
				if (Tech.Werkzeugdurchmesser <= 0)
				{
					ErrorCode = 165;
					return;
				}

				// Runs LastIndex + 2 times: the first point becomes type 0 with Y2 = 1, the inner
				// points become type 1 and a zeroed type 4 element ends the list. For example, 4
				// points (LastIndex 3) give 5 elements.
				for (ii = 0; ii <= lPolygone5.LastIndex + 1; ii++)
				{
					if (ii == 0)
					{
						if (Cnt + 1 > pSavePunkt.Length)
						{
							Array.Resize(ref pSavePunkt, Cnt + 50);
						}
						pSavePunkt[Cnt].Typ = 0;
						pSavePunkt[Cnt].X1 = lPolygone5.Points[ii].X;
						pSavePunkt[Cnt].Y1 = lPolygone5.Points[ii].Y;
						pSavePunkt[Cnt].X2 = 0;
						pSavePunkt[Cnt].Y2 = 1;
						Cnt = Cnt + 1;
					}
					else if (ii == lPolygone5.LastIndex + 1)
					{
                        if (Cnt + 1 > pSavePunkt.Length)
						{
							Array.Resize(ref pSavePunkt, Cnt + 50);
						}
						pSavePunkt[Cnt].Typ = 4;
						pSavePunkt[Cnt].X1 = 0;
						pSavePunkt[Cnt].Y1 = 0;
						pSavePunkt[Cnt].X2 = 0;
						pSavePunkt[Cnt].Y2 = 0;
						Cnt = Cnt + 1;
					}
					else
					{
						if (Cnt + 1 > pSavePunkt.Length)
						{
							Array.Resize(ref pSavePunkt, Cnt + 50);
						}
						pSavePunkt[Cnt].Typ = 1;
						pSavePunkt[Cnt].X1 = lPolygone5.Points[ii].X;
						pSavePunkt[Cnt].Y1 = lPolygone5.Points[ii].Y;
						pSavePunkt[Cnt].X2 = 0;
						pSavePunkt[Cnt].Y2 = 0;
						Cnt = Cnt + 1;
					}
				}
				// Both arrays are cut to exactly Cnt elements and 36 * Cnt bytes, so
				// GetKoorBahnByte and ausr receive no unused entries.
				System.Array.Resize(ref pSavePunkt, Cnt);
				System.Array.Resize(ref ARBuff, 36 * Cnt);
				GetKoorBahnByte(pSavePunkt, ARBuff);

				// Parameter text for ausr, with each entry ended by ';': the technology type, WDRM
				// with the trimmed diameter text, WZLAGE RTS for Bahnkorrektur 2 or LKS for 3
				// (other values add no WZLAGE), then BA,0, EV,0 and START_KONTURINDEX=1.
				s_CNCTech = "TECH_TYP,TCD;" ;
				s_CNCValue = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
				s_CNCValue = s_CNCValue.Trim();

				s_CNCTech = s_CNCTech + "WDRM," + s_CNCValue + ";" ;
				if (Tech.Bahnkorrektur == 2)//RECHTS
				{
					s_CNCTech = s_CNCTech + "WZLAGE,RTS;";
				}
				else if (Tech.Bahnkorrektur == 3)//LINKS
				{
					s_CNCTech = s_CNCTech + "WZLAGE,LKS;";
				}
				s_CNCTech = s_CNCTech + "BA,0;" ;
				s_CNCTech = s_CNCTech + "EV,0;";
				s_CNCTech = s_CNCTech + "START_KONTURINDEX=1;" ;
				// BytePodPar is filled by BZCODEB here and passed to ausr in the next call.
				DllImport.DLL_Import.BZCODEB(BytePodPar);

				// Call AUSR Routine
				retval = DllImport.DLL_Import.ausr(Cnt, ARBuff, s_CNCTech, BytePodPar);
				// Only a return value of 0 continues; any other value sets ErrorCode 150, and no
				// NC code is written for this contour.
				if (retval == 0)
				{
					int ii_cnt;
					// getresanz gives the number of result elements. When it is at least 1, both
					// arrays are resized to that count and refilled from getreskont; otherwise
					// pSavePunkt keeps the input elements built above.
					ii_cnt = DllImport.DLL_Import.getresanz();
					if (ii_cnt >= 1)
					{
						System.Array.Resize(ref ARBuff, 36 * ii_cnt);
						System.Array.Resize(ref pSavePunkt, ii_cnt);
						retval = DllImport.DLL_Import.getreskont(ARBuff);

						// Decodes record i from byte 36*i: type at offset 0, X1 at 4, Y1 at 12, X2
						// at 20 and Y2 at 28. ARElemPC advances by 4 + 4*8 per record.
						ARElemPC = 0;
						for (int i = 0; i < ii_cnt; i++)
						{
							pSavePunkt[i].Typ = BitConverter.ToInt32(ARBuff, ARElemPC);
							ARElemPC = ARElemPC + 4;
							pSavePunkt[i].X1 = BitConverter.ToDouble(ARBuff, ARElemPC);
							ARElemPC = ARElemPC + 8;
							pSavePunkt[i].Y1 = BitConverter.ToDouble(ARBuff, ARElemPC);
							ARElemPC = ARElemPC + 8;
							pSavePunkt[i].X2 = BitConverter.ToDouble(ARBuff, ARElemPC);
							ARElemPC = ARElemPC + 8;
							pSavePunkt[i].Y2 = BitConverter.ToDouble(ARBuff, ARElemPC);
							ARElemPC = ARElemPC + 8;
						}
					}
					// The decoded elements become the path list that Bahn_abfahren follows; the
					// start point TempP is the start of its first part path.
					ErzeugeTempBahnList(pSavePunkt, ref pTempBHAbfahrt);

					TempP.X = pTempBHAbfahrt[0].TeilBahn.XA;
					TempP.Y = pTempBHAbfahrt[0].TeilBahn.YA;

					// In this branch the retract height is rebuilt from Tech.SichAbstand instead
					// of DAT.A.AktSichAbstand.
					dp_AbsolutZWert = Tech.SichAbstand + Tech.Startwert; /* R*/
					dp_EilIntAbsolutWert = Tech.SichAbstand / 10 + Tech.Startwert; /* R*/

					// Setup block in fixed order: tool change, spindle start for roughing values,
					// relays before, waits on open and then closed inputs, dosing state, dosing
					// off, rapid Z to retract height and Z zero shift. The zero shift may adjust
					// dp_AbsolutZWert through ref.
					WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

					SpindelChangeStart(Tech, true, writer);

					RelaisStatusAendern(Tech.RelaisVor, writer);

					DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);

					DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

					MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

					ZEilgang(dp_AbsolutZWert, ZAusspannposition, true, Tech.Achsentausch, writer);

					ZNullpunktVersch(ref dp_AbsolutZWert, Tech.ZNullpunktVersch, writer);

					// One pass of this loop is one round; each round starts again at Startwert and
					// goes down to the full depth.
					do
					{
						dp_TeilUmgang = Tech.Startwert;

						// In operating mode 3 the U axis is turned to StartwinkelU plus the angle
						// accumulated so far. Because && binds tighter than ||, this happens
						// whenever more than one round is set, or with one round when the plane
						// number has changed.
						if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
						{
							if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
							{
								UAchseInWinkelstellung(Tech.StartwinkelU + wWinkelAbs, Tech.VorschubZ, writer);
							}
						}

						// Counted down before the depth loop, so a count of 1 ends after the first
						// round when the while test runs.
						ARAnzahlGes = ARAnzahlGes - 1;
						do
						{
							// Each pass lowers the depth by Zustellung but never below Startwert -
							// Tiefe. For example, Startwert 0, Tiefe 5 and Zustellung 2 give -2,
							// -4 and -5, and the loop stops once the depth is within
							// DAT.A.LimitCAM of -5.
							dp_TeilUmgang = Math.Max(Tech.Startwert - Tech.Tiefe, dp_TeilUmgang - Tech.Zustellung);
							// Only the first infeed lands exactly on the larger of Startwert -
							// Zustellung and Startwert - Tiefe, so the approach, stop and dosing
							// activation are written once per round.
							// Later passes only travel from the last path point back to the start.
							// When Tiefe is smaller than Zustellung, the first pass is clamped to
							// the final depth and still takes this branch.
							if (dp_TeilUmgang == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
							{
								CamUtil.StartpunktInDatei(TempP.X, TempP.Y, Tech.Achsentausch, writer);
								StopHandbedFraesen_Teilapparat_Nullpunkt(TempP.X, TempP.Y, dp_AbsolutZWert, Tech, writer);
								MindermengendosierungAktivieren(writer);
							}
							else
							{
								//von P zum NP fahren
								CamUtil.SchreibenInDatei(TempP, ptTempPunkt2, writer, false, Tech, false);
							}
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

							// Each pass: rapid down to the rapid-to height, feed to the pass
							// depth, follow the offset path, switch depth control off and rapid
							// back up to the retract height.
							ZEilgang(dp_EilIntAbsolutWert, ZAusspannposition, false, Tech.Achsentausch, writer);

							CamUtil.SchreibeInDateiZZustellung(dp_TeilUmgang, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

							Bahn_abfahren(pTempBHAbfahrt, ref ptTempPunkt2, writer, dp_AbsolutZWert, dp_TeilUmgang, dp_EilIntAbsolutWert, Tech);

							CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

							ZEilgang(dp_AbsolutZWert, ZAusspannposition, false, Tech.Achsentausch, writer);
						}
						while (!(Math.Abs((Tech.Startwert - Tech.Tiefe) - dp_TeilUmgang) <= DAT.A.LimitCAM));

						// The U angle grows by WinkelVersatzU per round, and dosing is switched
						// off at the end of each round.
						wWinkelAbs = wWinkelAbs + Tech.WinkelVersatzU;
						MindermengendosierungDeaktivieren(writer);
					}
					while (!(ARAnzahlGes <= 0));

					// Closing block: relays after, waits on the after inputs, then the Z zero
					// shift is reset.
					RelaisStatusAendern(Tech.RelaisNach, writer);

					DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);

					DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

					ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
				}
				else
				{
					ErrorCode = 150;
				}
				//AUSR Routine fertig
			}
			else
			{
				//P-Messer oder andere Werkzeuge
				WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

				// Without offset, the setup is the same, but cutting starts at Points[0] and the
				// retract height stays based on DAT.A.AktSichAbstand.
				SpindelChangeStart(Tech, true, writer);

				RelaisStatusAendern(Tech.RelaisVor, writer);

				DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);

				DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

				MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

				CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

				ZEilgang(dp_AbsolutZWert, ZAusspannposition, true, Tech.Achsentausch, writer);

				ZNullpunktVersch(ref dp_AbsolutZWert, Tech.ZNullpunktVersch, writer);

				do
				{
					dp_TeilUmgang = Tech.Startwert;

					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
					{
						if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + wWinkelAbs, Tech.VorschubZ, writer);
						}
					}

					ARAnzahlGes = ARAnzahlGes - 1;
					do
					{
						dp_TeilUmgang = Math.Max(Tech.Startwert - Tech.Tiefe, dp_TeilUmgang - Tech.Zustellung);
						if (dp_TeilUmgang == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
						{
							CamUtil.StartpunktInDatei(lPolygone5.Points[0].X, lPolygone5.Points[0].Y, Tech.Achsentausch, writer);
							StopHandbedFraesen_Teilapparat_Nullpunkt(lPolygone5.Points[0].X, lPolygone5.Points[0].Y, dp_AbsolutZWert, Tech, writer);
							MindermengendosierungAktivieren(writer);
						}
						else
						{
							// As in the segment loop below, the first argument is the target and
							// the second the previous point, so later passes move from the last
							// point back to the first.
							CamUtil.SchreibenInDatei(lPolygone5.Points[0], lPolygone5.Points[lPolygone5.LastIndex], writer, false, Tech, false);
						}
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

						ZEilgang(dp_EilIntAbsolutWert, ZAusspannposition, false, Tech.Achsentausch, writer);

						CamUtil.SchreibeInDateiZZustellung(dp_TeilUmgang, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

						// Dosing is switched on only for the cut moves and switched off again
						// before the rapid retract.
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

						// Writes LastIndex segments, each from Points[ii] to Points[ii + 1]; 4
						// points (LastIndex 3) give 3 moves.
						for (ii = 0; ii < lPolygone5.LastIndex; ii++)
						{
							CamUtil.SchreibenInDatei(lPolygone5.Points[ii + 1], lPolygone5.Points[ii], writer, true, Tech, false);
						}

						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

						ZEilgang(dp_AbsolutZWert, ZAusspannposition, false, Tech.Achsentausch, writer);
					}
					while (!(Math.Abs((Tech.Startwert - Tech.Tiefe) - dp_TeilUmgang) <= DAT.A.LimitCAM));

					wWinkelAbs = wWinkelAbs + Tech.WinkelVersatzU;
					MindermengendosierungDeaktivieren(writer);

				}
				while (!(ARAnzahlGes <= 0));

				RelaisStatusAendern(Tech.RelaisNach, writer);

				DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);

				DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

				ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
			}
		}


		/// <summary>
		/// Cuts a 3D polyline in one pass per round at the Z values of its points, with no depth
		/// stepping. Output is written only when Bahnkorrektur is 1; any other value writes nothing
		/// and leaves ErrorCode unchanged. The retract height also takes the first point's Z into
		/// account.
		/// </summary>
		public static void D3DPolygon(POLYLINE polygon, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
			
			
			double               dp_AbsolutZWert;
			double               dp_TeilUmgang;
			double               dp_EilIntAbsolutWert;
			double               wWinkelAbs = 0;
			int                  Cnt;

			POLYLINE             lPolygone5;  

			lPolygone5 = polygon;

			if ((Tech.Vorschub <= 0) || (Tech.VorschubZ <= 0))
			{
				ErrorCode = 352;
				return;
			}

			Cnt = Tech.GesamtAnzahlU;
			if(Cnt==0)
			{
				Cnt = Cnt+1;
				Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
			}
			// The larger of safety distance and start Z is used, e.g. AktSichAbstand 10,
			// Points[0].Z 15 and Startwert 2 give 17.
			dp_AbsolutZWert = Math.Max(DAT.A.AktSichAbstand, lPolygone5.Points[0].Z) + Tech.Startwert; /* R*/
			dp_EilIntAbsolutWert = Tech.SichAbstand / 10 + Tech.Startwert; /* R*/

			/* =========================================== */
			/* Bahnkorrektur ist deactiv                   */
			/* nicht links, nicht rechts                   */
			/* =========================================== */
			if (Tech.Bahnkorrektur == 1)
			{
				WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

				SpindelChangeStart(Tech, true, writer);

				RelaisStatusAendern(Tech.RelaisVor, writer);

				DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);

				DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

				MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

				CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

				ZEilgang(dp_AbsolutZWert, ZAusspannposition, true, Tech.Achsentausch, writer);

				ZNullpunktVersch(ref dp_AbsolutZWert, Tech.ZNullpunktVersch, writer);

				do
				{
					
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
					{
						if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + wWinkelAbs, Tech.VorschubZ, writer);
						}
					}
					
					Cnt = Cnt - 1;
					// The plunge target is the first point's own Z; the segment moves then carry
					// the Z of each point.
					dp_TeilUmgang = lPolygone5.Points[0].Z;
					
					CamUtil.StartpunktInDatei(lPolygone5.Points[0].X, lPolygone5.Points[0].Y, Tech.Achsentausch, writer);
					
					StopHandbedFraesen_Teilapparat_Nullpunkt(lPolygone5.Points[0].X, lPolygone5.Points[0].Y, dp_AbsolutZWert, Tech, writer);
					MindermengendosierungAktivieren(writer);

					// Ist der Satzstart im 3D-Programm innerhalb der nicht transformierten Bearbeitungsebene,
					if (// so ist keine Rampe notwendig!
						(lPolygone5.Points[0].Z < dp_EilIntAbsolutWert))
					{
						// Only when the start Z lies below the rapid-to height is there a rapid
						// down to that height; otherwise the feed move goes straight from the
						// retract height.
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						
						ZEilgang(dp_EilIntAbsolutWert, ZAusspannposition, false, Tech.Achsentausch, writer);
					}

					CamUtil.SchreibeInDateiZZustellung(dp_TeilUmgang, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
					 
					// Same segment order as in Polygon: from Points[ii] to Points[ii + 1] for
					// every ii below LastIndex.
					for (int ii = 0; ii < lPolygone5.LastIndex; ii++)
					{
						CamUtil.SchreibenInDatei(lPolygone5.Points[ii + 1], lPolygone5.Points[ii], writer, true, Tech, false );
					}

					CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
					 
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					 
					ZEilgang(dp_AbsolutZWert, ZAusspannposition, false, Tech.Achsentausch, writer);

					wWinkelAbs = wWinkelAbs + Tech.WinkelVersatzU;
					MindermengendosierungDeaktivieren(writer);
				}
				while (!(Cnt <= 0));
				RelaisStatusAendern(Tech.RelaisNach, writer);

				DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);

				DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

				ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
			}
		}

		/// <summary>
		/// Starts the spindle with the roughing values (Schruppen true) or the finishing values.
		/// Units 0 and 1 get M03 C0 S with the speed, units above 2 get M25 U with the voltage only
		/// when it is above 0 and at most 25, and unit 2 gets nothing. Each time a command is
		/// written, the speed is stored in MainSpindleLastRPM without comparing it first.
		/// </summary>
		public static void SpindelChangeStart_ohneBAEmakro_OBSOLET(TECHNOLOGIE Tech, bool Schruppen, StreamWriter writer)
		{
			int        iSpindeldrehzahl;
			double     dpSpannung;
    
			if (Schruppen)
			{
				iSpindeldrehzahl = Tech.Spindeldrehzahl;
				dpSpannung       = Tech.Spannung;
			}
			else
			{
				iSpindeldrehzahl = Tech.SpindeldrehzahlSchlichten;
				dpSpannung       = Tech.SpannungSchlichten;
			}
			if (Tech.Bearbeitungseinheit == 0 || Tech.Bearbeitungseinheit == 1)
			{
				writer.WriteLine("M03 C0 S" + StringUtils.DoubleInString(iSpindeldrehzahl));
				DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
			}
			else if (Tech.Bearbeitungseinheit  > 2)
			{
				// nur wenn eine Spannung und ein gültiger Wert (Spannung <= 25 V) vorhanden ist!
				if (dpSpannung > 0 && dpSpannung <= 25)
				{
					writer.WriteLine("M25 U" + StringUtils.DoubleInString(dpSpannung));
					DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
				}
			}
		}

		/// <summary>
		/// Same as the variant without macro, but when the BAEstart macro is active and
		/// NCCADVERSION is 1 or above 2, the macro is written instead. The speed is then stored
		/// only if the macro returns true.
		/// </summary>
		public static void SpindelChangeStart_orig_OBSOLET(TECHNOLOGIE Tech, bool Schruppen, StreamWriter writer)
		{
			int        iSpindeldrehzahl;
			double     dpSpannung;
			if (Schruppen)
			{
				iSpindeldrehzahl = Tech.Spindeldrehzahl;
				dpSpannung       = Tech.Spannung;
			}
			else
			{
				iSpindeldrehzahl = Tech.SpindeldrehzahlSchlichten;
				dpSpannung       = Tech.SpannungSchlichten;
			}
			if (DAT.A.MakroManager.BAEstartActive && (DAT.A.NCCADVERSION == 1 || DAT.A.NCCADVERSION > 2))
			{
				if (BAEmakro_BAEstart(Tech, Schruppen, writer))
				{
					DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
				}
			}
			else
			{
				if (Tech.Bearbeitungseinheit == 0 || Tech.Bearbeitungseinheit == 1)
				{
					writer.WriteLine("M03 C0 S" + StringUtils.DoubleInString(iSpindeldrehzahl));
					DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
				}
				else if (Tech.Bearbeitungseinheit  > 2)
				{
					// nur wenn eine Spannung und ein gültiger Wert (Spannung <= 25 V) vorhanden ist!
					if (dpSpannung > 0 && dpSpannung <= 25)
					{
						writer.WriteLine("M25 U" + StringUtils.DoubleInString(dpSpannung));
						DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
					}
				}
			}
		}

		/// <summary>
		/// Spindle start used by the machining routines. Output is skipped when the selected speed
		/// equals DAT.A.MainSpindleLastRPM, except for unit 2, so starting again at the same speed
		/// needs that field changed first. The macro path and the direct commands are chosen as in
		/// the other variants. Lathe setups (IsDrehBank) write nothing for units 0 and 1.
		/// </summary>
		public static void SpindelChangeStart(TECHNOLOGIE Tech, bool Schruppen, StreamWriter writer)
		{
			int        iSpindeldrehzahl;
			double     dpSpannung;
			if (Schruppen)
			{
				iSpindeldrehzahl = Tech.Spindeldrehzahl;
				dpSpannung       = Tech.Spannung;
			}
			else
			{
				iSpindeldrehzahl = Tech.SpindeldrehzahlSchlichten;
				dpSpannung       = Tech.SpannungSchlichten;
			}
			if (DAT.A.MakroManager.BAEstartActive && (DAT.A.NCCADVERSION == 1 || DAT.A.NCCADVERSION > 2))
			{
				if (Tech.Bearbeitungseinheit == 2) // Spezialfall
				{
					// Unit 2 runs the macro on every call and does not record the speed.
					BAEmakro_BAEstart(Tech, Schruppen, writer);
				}
				else
				{
					if (iSpindeldrehzahl != DAT.A.MainSpindleLastRPM)
					{
						if (BAEmakro_BAEstart(Tech, Schruppen, writer))
						{
							DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
						}
					}
				}
			}
			else
			{
				if (Tech.Bearbeitungseinheit == 0 || Tech.Bearbeitungseinheit == 1)
				{
					if (DAT.A.IsDrehBank == false)
					{
						if (iSpindeldrehzahl != DAT.A.MainSpindleLastRPM)
						{
							writer.WriteLine("M03 C0 S" + StringUtils.DoubleInString(iSpindeldrehzahl));
							DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
						}
					}
				}
				else if (Tech.Bearbeitungseinheit == 2) // Spezialfall
				{
					writer.WriteLine("M10 O6.1");
					// -33 has every bit set except the one worth 32, so the AND clears bit 5, the
					// bit RelaisStatusAendern writes as output O6; ".1" is also what it writes for
					// a cleared bit.
					DAT.A.RelaisWort = DAT.A.RelaisWort & -33;
				}
				else if (Tech.Bearbeitungseinheit  > 2)
				{
					// nur wenn eine Spannung und ein gültiger Wert (Spannung <= 25 V) vorhanden ist!
					if (dpSpannung > 0 && dpSpannung <= 25)
					{
						if (iSpindeldrehzahl != DAT.A.MainSpindleLastRPM)
						{
							writer.WriteLine("M25 U" + StringUtils.DoubleInString(dpSpannung));
							DAT.A.MainSpindleLastRPM = iSpindeldrehzahl;
                        
							// With OEMmajNccad 1 or 2, output 6 is switched (bit 32 cleared),
							// except for unit 10, which uses output 2 (-3 clears bit 2). Other OEM
							// values always use output 2, and unit 10 additionally gets M75 R1.1.
							if(DAT.A.OEMmajNccad == 2 || DAT.A.OEMmajNccad==1)
							{
								if(Tech.Bearbeitungseinheit != 10)
								{
									writer.WriteLine("M10 O6.1");
									DAT.A.RelaisWort = DAT.A.RelaisWort & -33;
								}
								else
								{
									writer.WriteLine("M10 O2.1");
									DAT.A.RelaisWort = DAT.A.RelaisWort & -3;
								}
							}
							else
							{
								writer.WriteLine("M10 O2.1");
								DAT.A.RelaisWort = DAT.A.RelaisWort & -3;
							}
							if(Tech.Bearbeitungseinheit == 10)
							{
								writer.WriteLine("M75 R1.1");
							}	
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the BAEstart.ncm macro from the basic macro folder into the output, replacing the
		/// speed or voltage placeholder on each line. It returns false only when the file cannot be
		/// read or is empty; lines whose substitution fails are dropped with a message, and true is
		/// still returned.
		/// </summary>
		private static bool BAEmakro_BAEstart(TECHNOLOGIE Tech, bool Schruppen, StreamWriter writer)
		{
			int                 iSpindeldrehzahl;
			double              dpSpannung;
			ArrayList           MakroCodeLines;
			string              strLine;
			int                 localErrCode;
			int                 i;

			// Der Pfad ist für ein Schnittmuster konstant
			DAT.A.Pfade.pfnMAKROS_BAE_START = Path.Combine(DAT.A.Pfade.pMAKROS_BASIC, "BAEstart.ncm");
			localErrCode = 0;

			if (Schruppen)
			{
				iSpindeldrehzahl = Tech.Spindeldrehzahl;
				dpSpannung       = Tech.Spannung;
			}
			else
			{
				iSpindeldrehzahl = Tech.SpindeldrehzahlSchlichten;
				dpSpannung       = Tech.SpannungSchlichten;
			}

			// ------------------------
			// BA-Start-Makro einlesen
			// ------------------------
			MakroCodeLines = new ArrayList();
			try
			{
				// A read error or an empty macro file shows a message, writes nothing and gives
				// false, so the caller does not record the new speed.
				StreamReader MakroCodeReader = new StreamReader(DAT.A.Pfade.pfnMAKROS_BAE_START);
				strLine = "";
				while (strLine != null)
				{
					strLine = MakroCodeReader.ReadLine();
					if (strLine != null)
					{
						MakroCodeLines.Add(strLine);
					}
				}
				MakroCodeReader.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Lesen des BAEstart-Makros!\n" + ex.Message);
				return false;
			}

			// ------------------------
			// BA-Start-Makro prüfen
			// ------------------------
			if (MakroCodeLines.Count <= 0)
			{
				MessageBox.Show("Fehler beim Lesen des BAEstart-Makros!\nDie Datei enthält keine Daten!");
				return false;
			}

			// ------------------------
			// BA-Start-Makro zeilenweise weiter bearbeiten
			// ------------------------
			i = 0;
			// Tabs become spaces and the line is trimmed, so indented comment lines are also
			// recognised by their leading ';' and whitespace-only lines count as empty.
			while (i < MakroCodeLines.Count)
			{
				strLine = (string)MakroCodeLines[i];

				// Die Tabstopps ersetzen
				strLine = strLine.Replace(Convert.ToChar(9), ' ');
				strLine = strLine.Trim();

				// Kommentarzeichen prüfen!
				if (!strLine.StartsWith(";"))
				{
					// ignoriere Leerzeilen
					if (strLine.Length > 0)
					{
						// The roughing or finishing speed and voltage chosen above fill in the
						// placeholders; a nonzero localErrCode means the line is not written.
						strLine = ErsetzeParameter(strLine, iSpindeldrehzahl, dpSpannung, out localErrCode);

						if (localErrCode == 0)
						{
							writer.WriteLine(strLine);
						}
						else
						{
							// Bei Fehler einfach ignorieren
							// Problem: Das CNC-CAD-Makro ist bereits NC-Code!
							MessageBox.Show("Fehler beim Zuweisen der Parameter für Drehzahl/Spannung an BAEstart-Makro!");
						}
					}
				}

				// zähle die Zeile weiter
				i += 1;
			}
			return true;
		}

		/// <summary>
		/// Replaces [#NominalSpeed] with the integer speed or, if that is absent, [#NominalVoltage]
		/// with the voltage, ignoring case; only one of the two is handled per line. The code part
		/// before the first ';' is returned in upper case with the original comment appended, e.g.
		/// "M3 s[#NominalSpeed] ;start" with 12000 gives "M3 S12000 ;start". A line with neither
		/// placeholder is returned exactly as given.
		/// </summary>
		private static string ErsetzeParameter(string cnc_code, int Spindeldrehzahl, double Spannung, out int localErrCode)
		{
			string patPraefix = "[#NominalSpeed]".ToUpperInvariant();
			string pasSuffix = "[#NominalVoltage]".ToUpperInvariant();
			string capitalCode = cnc_code.ToUpperInvariant();
			string comment = "";
			string repErsatzWert = "";
			int commentIndex;
			bool commentLineExists = false;

			localErrCode = 0;

			// Mit .NET muss der gesamte Satz Kapitalisiert werden.
			// Ansonsten funktioniert der Zeilenkommentar-Finder nicht zuverlässig!
			// Ist ja nur temporär für die Analysse notwendig

			// gibts nen Kommentar?
			if (cnc_code.Contains(";"))
			{
				commentIndex = cnc_code.IndexOf(";");
				comment = cnc_code.Substring(commentIndex);
				// The comment is cut from the original text so it keeps its case; the placeholder
				// search only looks at the code part.
				capitalCode = capitalCode.Substring(0, commentIndex);
				if (comment.Length > 0)
				{
					commentLineExists = true;
				}
			}

			// Welcher Parameter wurde gefunden
			if (capitalCode.ToUpperInvariant().Contains(patPraefix))
			{
				repErsatzWert = Spindeldrehzahl.ToString();
				capitalCode = capitalCode.Replace(patPraefix, repErsatzWert);
			}
			else if (capitalCode.ToUpperInvariant().Contains(pasSuffix))
			{
				repErsatzWert = StringUtils.DoubleInString2(Spannung);
				capitalCode = capitalCode.Replace(pasSuffix, repErsatzWert);
			}
			else
			{
				// Wenn ein Platzhalter nicht passt, müssen die Variablen wieder auf initialwerte gesetzt werden!
				capitalCode = cnc_code;
				commentLineExists = false;
			}

			// Sind in der Kommentarzeile Parameter?
			// Kommentarzeile wieder zurüksetzen (Kapitalisierungseffekt)
			if (comment.Length > 0)
			{
				if (commentLineExists)
				{
					capitalCode = capitalCode + comment;
				}
			}

			return capitalCode;
		}

		/// <summary>
		/// Writes one M10 line for each of the low eight bits that differs from DAT.A.RelaisWort:
		/// O&lt;bit+1&gt;.0 when the bit is set in the new pattern and .1 when it is clear. For
		/// example, RelaisWort 1 and pattern 4 give "M10 O1.1" and "M10 O3.0". The whole pattern is
		/// stored afterwards, including bits above 7 that are never written.
		/// </summary>
		public static void RelaisStatusAendern(int RelaisMuster, StreamWriter writer)
		{
			int        i_val;
			string     str;
			int        rI;

			for (rI = 0; rI <= 7; rI ++)
			{
				i_val = (int)Math.Pow(2, rI);
				if ((RelaisMuster & i_val) != (DAT.A.RelaisWort & i_val))
				{
					str = "M10 O" + Convert.ToString((rI + 1));
					if ((RelaisMuster & i_val) == i_val)
					{
						str = str + ".0";
					}
					else
					{
						str = str + ".1";
					}
					writer.WriteLine(str);
				}
			}
			DAT.A.RelaisWort = RelaisMuster;
		}

		//Diese Funktion setzt den Relaiswert unabhängig vom aktuellen Wert!
		public static void RelaisStatusAendern_komplett(int RelaisMuster, StreamWriter writer)
		{
			// Unlike RelaisStatusAendern, all eight outputs are written on every call, whatever
			// the stored word holds.
			int        i_val;
			string     str;
			int        rI;
			for (rI = 0; rI <= 7; rI ++)
			{
				i_val = (int)Math.Pow(2, rI);
				str = "M10 O" + Convert.ToString((rI + 1));
				if ((RelaisMuster & i_val) == i_val)
				{
					str = str + ".0";
				}
				else
				{
					str = str + ".1";
				}
				writer.WriteLine(str);
			}
			DAT.A.RelaisWort = RelaisMuster;
		}

		/// <summary>
		/// Plunges at a single point in rounds of stepped infeeds, with an optional shrinking
		/// infeed, dwell time and an intermediate retract chosen by BearbeitungsTyp. The setup
		/// block and the cycles are written only when Bahnkorrektur is 1, but the closing relay,
		/// input and zero-reset block at the end is written in every case that passes the feed
		/// check.
		/// </summary>
		public static void Punkt(PUNKT P1, TECHNOLOGIE Tech, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
			double               dp_AbsolutZWert;
			double               dp_TeilUmgang;
			double               dp_EilIntAbsolutWert;
			double               wWinkelAbs = 0;

			int                  Cnt;
			double               dpZustellung = 0;
			int                  iZustellanzahl = 0;
			double               dp_letzte_Zustzustellung=0;

			PUNKT                newP1;

			newP1 = P1;

			// ber?cksichtigung der Schnittmuster-Transformation!
			if (DAT.A.MitMassstab && DAT.A.SimulationRun) {
				newP1.X *= DAT.A.Scale;
				newP1.Y *= DAT.A.Scale;
			}

			/* =========================================== */
			/* Test ob Vorschub und Zust-Vorschub gefüllt  */
			/* sind.                                       */
			/* =========================================== */
			if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
			{
				ErrorCode = 352;
				return;
			}

			Cnt = Tech.GesamtAnzahlU;
			if(Cnt==0)
			{
				Cnt = Cnt+1;
				Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
			}

			dp_AbsolutZWert = DAT.A.AktSichAbstand + Tech.Startwert;  /* R*/
			dp_EilIntAbsolutWert = Tech.SichAbstand / 10 + Tech.Startwert; /* R*/
			
			/* =========================================== */
			/* Bahnkorrektur ist deactiv                   */
			/* nicht links, nicht rechts                   */
			/* =========================================== */
			if (Tech.Bahnkorrektur == 1)
			{

				/* WZ-Wwechsel  */
				WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

				/* Spindel Change */
				SpindelChangeStart(Tech, true, writer);

				/* relais vorher */
				RelaisStatusAendern(Tech.RelaisVor, writer);

				/* DIN vorher */
				DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
				DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

				MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

				CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
				ZEilgang(dp_AbsolutZWert, ZAusspannposition, true, Tech.Achsentausch, writer);

				ZNullpunktVersch(ref dp_AbsolutZWert, Tech.ZNullpunktVersch, writer);
				do
				{
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
					{
						if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1)
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + wWinkelAbs, Tech.VorschubZ, writer);
						}
					}
					Cnt = Cnt - 1;
					dp_TeilUmgang = Tech.Startwert;
					iZustellanzahl = 0;
					do
					{
						// Infeed plan: with Reduzierwert 0 or greater than Zustellung, every step
						// is Zustellung. Otherwise step 1 is Zustellung, steps 2 and 3 are
						// Zustellung minus n times Reduzierwert (at least Reduzierwert), and later
						// steps are Reduzierwert. Zustellung 3 and Reduzierwert 0.5 give 3, 2,
						// 1.5, 0.5, 0.5 and so on.
						if (Tech.Reduzierwert == 0 || Tech.Reduzierwert > Tech.Zustellung)
						{
							//Keine gültigen reduzierten Zustellungen eingetragen
							dpZustellung = Tech.Zustellung;
						}
						else
						{
							iZustellanzahl = iZustellanzahl  + 1;
                    
							//erste Zustellung ist IMMER die Normalzustellung
							if (iZustellanzahl == 1)
							{
								dpZustellung = Tech.Zustellung;
							}
							else if (iZustellanzahl == 2 || iZustellanzahl == 3)
							{
								dpZustellung = Tech.Zustellung - iZustellanzahl * Tech.Reduzierwert;

								// es kann passieren, daß die reduzierte Zustellung 0 (oder sogar unter 0) 
								// ergibt! --> dpZustellung auf reduzierwert setzen.
								if (dpZustellung <= 0)
								{
									dpZustellung = Tech.Reduzierwert;
								}
							}
							else
							{
								dpZustellung = Tech.Reduzierwert;
							}
						}
						dp_TeilUmgang = Math.Max((Tech.Startwert - Tech.Tiefe), (dp_TeilUmgang - dpZustellung));

						// The approach is only written on the first step: the full Zustellung, or
						// the final depth when Tiefe is smaller.
						if (dp_TeilUmgang == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
						{
							CamUtil.StartpunktInDatei(newP1.X, newP1.Y, Tech.Achsentausch, writer);
							StopHandbedFraesen_Teilapparat_Nullpunkt(newP1.X, newP1.Y, dp_AbsolutZWert, Tech, writer);
							MindermengendosierungAktivieren(writer);

							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							ZEilgang(dp_EilIntAbsolutWert, ZAusspannposition, false, Tech.Achsentausch, writer);
						}

						CamUtil.SchreibeInDateiZZustellung(dp_TeilUmgang, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, true);

						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
						// A nonzero dwell time is written as M30 P with the value after every
						// infeed.
						if (Tech.Verweilzeit != 0)
						{
							writer.WriteLine("M30 P" + Tech.Verweilzeit.ToString());
						}
	                    //aber nur wenn wir bei der letzten Zustellung nicht sind!!!
	                    if (dp_TeilUmgang != Tech.Startwert - Tech.Tiefe)
	                    {
	                        //wenn das Werkzeug nach LINKS eingestellt, muß damit es wieder ins Werkstück fährt die Zustellung addiert werden 
	                        if (Tech.BearbeitungsTyp == 1 || Tech.BearbeitungsTyp == 20)
	                        {
	                            // Types 1 and 20 rapid back to the previous depth, then to the
	                            // current depth plus SichAbstand/10 if that value is below Tiefe,
	                            // before dosing is switched on again. For example, Startwert 0,
	                            // SichAbstand 10 and depth -3 give -2.
	                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
	                            ZEilgang(dp_TeilUmgang + dpZustellung, ZAusspannposition, false, Tech.Achsentausch, writer);
	                            dp_letzte_Zustzustellung = dp_TeilUmgang + (dp_EilIntAbsolutWert - Tech.Startwert);
	                            if (dp_letzte_Zustzustellung < Tech.Tiefe)
	                            {
	                                ZEilgang(dp_letzte_Zustzustellung, ZAusspannposition, false, Tech.Achsentausch, writer);
	                            }
	                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
	                        }
	                        //das Werkzeug ist für die Achsen bereits gespiegelt sind keine Vorzeichenänderungen mehr notwendig 
	                        else if (Tech.BearbeitungsTyp == 21)
	                        {
	                            // Type 21 rises to the full retract height instead; any other type
	                            // stays down between infeeds.
	                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
	                            ZEilgang(dp_AbsolutZWert, ZAusspannposition, false, Tech.Achsentausch, writer);
	                            dp_letzte_Zustzustellung = dp_TeilUmgang + (dp_EilIntAbsolutWert - Tech.Startwert);
	                            if (dp_letzte_Zustzustellung < Tech.Tiefe)
	                            {
	                                ZEilgang(dp_letzte_Zustzustellung, ZAusspannposition, false, Tech.Achsentausch, writer);
	                            }
	                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
	                        }
	                    }
					}
					while (!(Math.Abs((Tech.Startwert - Tech.Tiefe) - dp_TeilUmgang) <= DAT.A.LimitCAM));

					// After the final depth the tool returns to the retract height once per round,
					// and the U angle and dosing are updated as in Polygon.
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(dp_AbsolutZWert, ZAusspannposition, false, Tech.Achsentausch, writer);
					wWinkelAbs = wWinkelAbs + Tech.WinkelVersatzU;
					MindermengendosierungDeaktivieren(writer);
				}
				while (!(Cnt <= 0));
			}

			RelaisStatusAendern(Tech.RelaisNach, writer);
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
            
		}

		/// <summary>
		/// Overload that forwards to the five-argument CNC_Punkt with true for the added parameter.
		/// </summary>
		public static void CNC_Punkt(CAD_DATEN cadDaten, TECHNOLOGIE Tech, StreamWriter writer, ref int ErrorCode)
		{
			CNC_Punkt(cadDaten, Tech, writer, true, ref ErrorCode);
		}
	}
}
