/*
 * Writes NC program text to a StreamWriter for three kinds of CAD element: a single point with its
 * own NC code, a list of points plunged in stepped Z infeeds, and an open path followed at
 * successive depths. PunkteListe and Bahn_offen both write a tool change, spindle, relay, DIN and
 * lubrication header, then loop over U-axis passes and depth steps, then write a relay, DIN and
 * zero-point trailer. Bahn_offen may first pack the path into 36-byte records for a native library
 * and rebuild the path from the records it returns. Settings come from TECHNOLOGIE and the static
 * A, and failures are reported through ErrorCode.
 */
using System;
using System.IO;
using KOSY_UTILS;
using STRUDAT.Strukturen;
using DAT;
using DllImport;

namespace CM_M {
	/// <summary>
	/// Beschreibung für CAM.
	/// </summary>
	public partial class CAM {
		/// <summary>
		/// Copies the NC code of one CAD point to the writer line by line, optionally preceded by a
		/// move to the point's position and framed by comment lines.
		/// </summary>
		public static void CNC_Punkt(CAD_DATEN cadDaten, TECHNOLOGIE Tech,
									   StreamWriter writer,
									   bool mitKommentar, ref int ErrorCode) {
			string line = string.Empty;
			string cmd = cadDaten.NCpunkt.NCcode;
			// eine CNC-Punkt ("! -G1 Zf2000 F1000") in einzelne Befehle aufteilen
			string[] cmd_arr = cmd.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.None);

			// With comments on, a blank line and ";--- Start <TreeName>" come before everything
			// else, including the start position.
			if (mitKommentar) {
				writer.WriteLine(line);
				line = ";--- Start " + cadDaten.TreeName;
				writer.WriteLine(line);
			}

			// This is the X, Y, Z overload, so the point's own Z is written as part of the
			// approach.
			if (!cadDaten.NCpunkt.ohnePosition) {
				CamUtil.StartpunktInDatei(cadDaten.Punkt.X, cadDaten.Punkt.Y,
					cadDaten.Punkt.Z, Tech.Achsentausch, writer);
			}

			// Split keeps empty entries, so a trailing newline in NCcode produces a trailing blank
			// line in the output.
			for (int i = 0; i < cmd_arr.Length; i++) {
				writer.WriteLine(cmd_arr[i]);
			}

			// The closing ";--- Ende" line is followed by a blank line, matching the blank line
			// before the start comment.
			if (mitKommentar) {
				line = ";--- Ende " + cadDaten.TreeName;
				writer.WriteLine(line);
				line = string.Empty;
				writer.WriteLine(line);
			}
		}
		
		/// <summary>
		/// Generiert ein GCode NC-Programm mit dem Verfahren Punktliste
		/// </summary>
		public static void PunkteListe(POLYLINE PL1, TECHNOLOGIE Tech, StreamWriter writer,
									   double ZAusspannposition, ref int ErrorCode) {
			// Plunges at every point of the polyline in stepped Z infeeds, repeated for each
			// U-axis pass. Motion is generated only when Bahnkorrektur is 1. Otherwise only the
			// trailer at the end is written.
			double ZZustellung = 0.0d;
			double EilgangZ;
			double SichAbstand;
			double WinkelU = 0;
			int KonturAnz = 0;
			double NeueZustellung = 0;
			int reduzierungCount = 0;		// Anzahl der Zustellungs-Reduzierungen
			double FreifahrZ = 0;
			POLYLINE PL;
			PL = new POLYLINE();

			PUNKT punkt;
			punkt = new PUNKT();


			// Mit dem Maßstab werden die Koordinaten des ak.-ten Punktes
			// berschrieben damit auch die Simulation stimmt (Simulation
			// kennt keinen Maßtab).
			PL = PL1;
			// Only when scaling and simulation are both active, X and Y of every point are
			// multiplied by A.Scale and stored back into PL.Points (scale 2: X 10 becomes 20). Z
			// is left as it is.
			if (A.MitMassstab && A.SimulationRun) {
				for (int i = 0; i <= PL.LastIndex; i++) {
					punkt = PL.Points[i];
					punkt.X = punkt.X * A.Scale;
					punkt.Y = punkt.Y * A.Scale;
					PL.Points[i] = punkt;
				}
			}

			// The non-short-circuit | evaluates both feeds. If either feed is zero or negative,
			// the method returns with 352 before anything is written.
			if (Tech.Vorschub <= 0.0f | Tech.VorschubZ <= 0.0f) {
				ErrorCode = 352;
				return;
			}

			// A pass count of 0 is treated as one pass, and Tech is updated too, so the
			// GesamtAnzahlU == 1 test for the U axis sees the corrected value.
			KonturAnz = Tech.GesamtAnzahlU;
			if (KonturAnz == 0) {
				KonturAnz += 1;
				Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
			}

			EilgangZ = (A.AktSichAbstand + Tech.Startwert);
			// The safety distance is divided by 10 and measured from Startwert. For example,
			// SichAbstand 20 and Startwert 5 give 7.
			SichAbstand = (Tech.SichAbstand / 10) + Tech.Startwert;

			if (Tech.Bahnkorrektur == 1) {
				WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
				SpindelChangeStart(Tech, true, writer);
				RelaisStatusAendern(Tech.RelaisVor, writer);
				DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
				DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
				MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

				// The first ZEilgang call passes true, unlike every later call. ZNullpunktVersch
				// receives EilgangZ by ref before it is used as the retract height.
				CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
				ZEilgang(EilgangZ, ZAusspannposition, true, Tech.Achsentausch, writer);
				ZNullpunktVersch(ref EilgangZ, Tech.ZNullpunktVersch, writer);

				for (int i = 0; i <= PL.LastIndex; i++) {
					KonturAnz = Tech.GesamtAnzahlU;
					WinkelU = 0;
					#region U-Achsenschleife

					do {
						// U-Achsensteuerung
						if (A.File_Data[A.FileNr].Betriebsmode == 3) {
							if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1) {
								UAchseInWinkelstellung(Tech.StartwinkelU + WinkelU, Tech.VorschubZ, writer);
							}
						}
						// KonturAnz and WinkelU are reset per point, so every point runs all
						// passes.
						KonturAnz -= 1;

						ZZustellung = Tech.Startwert;
						reduzierungCount = 0;
						// The depth loop ends once ZZustellung is within A.LimitCAM of
						// Startwert - Tiefe. This works because the Math.Max clamp always lands
						// exactly on the final depth.
						do {

							// The infeed schedule with Zustellung 5 and Reduzierwert 1 is 5, then
							// 5-2*1=3, then 5-3*1=2, then 1 from the fourth step on. A
							// Reduzierwert of 0, or one larger than Zustellung, keeps a constant
							// Zustellung.
							if (Tech.Reduzierwert == 0 || Tech.Reduzierwert > Tech.Zustellung) {
								// Reduzierung der Zustellung ist deaktiviert oder größer als Zustellung
								NeueZustellung = Tech.Zustellung;
							} else {
								// Reduzierung der Zustellung gültig
								reduzierungCount++;
								// reduzierungCount restarts at 0 for each pass, so every point
								// gets the same schedule.
								if (reduzierungCount == 1) {
									NeueZustellung = Tech.Zustellung;
								} else if (reduzierungCount == 2 || reduzierungCount == 3) {
									NeueZustellung = Tech.Zustellung
										- reduzierungCount
										* Tech.Reduzierwert;
									if (NeueZustellung <= 0) {
										NeueZustellung = Tech.Reduzierwert;
									}
								} else {
									NeueZustellung = Tech.Reduzierwert;
								}
							}

							// Startwert 0, Tiefe 7 and the schedule 5, 3 give -5, then -8, which
							// is clamped to -7. The loop ends there.
							ZZustellung = Math.Max(Tech.Startwert - Tech.Tiefe,
											   ZZustellung - NeueZustellung);

							// This equality holds only on the first infeed, whose step is a full
							// Zustellung clamped to the final depth. Only
							// then is the start position approached and lubrication switched on.
							if (ZZustellung == Math.Max(Tech.Startwert - Tech.Tiefe,
											   Tech.Startwert - Tech.Zustellung)) {
								// Anfahren Start-Position
								// sichere Z-Achse verfahren
								CamUtil.StartpunktInDatei(PL.Points[i].X, PL.Points[i].Y,
									Tech.Achsentausch, writer);
								StopHandbedFraesen_Teilapparat_Nullpunkt(PL.Points[i].X,
									   PL.Points[i].Y, EilgangZ, Tech, writer);
								// Lubrication stays on across all infeeds of this pass and is
								// switched off only after the final depth.
								MindermengendosierungAktivieren(writer);
								CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
								// The rapid stops at the reduced safety height SichAbstand, and
								// the feed move below then takes the tool to depth.
								ZEilgang(SichAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
							}
							// Each infeed is written with VorschubZ. The final true flag differs
							// from the false used in Bahn_offen.
							CamUtil.SchreibeInDateiZZustellung(ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub,
													  Tech.Tiefenregelung, Tech.Achsentausch, true );
							//Warten, wenn Warten eingetragen worden ist.
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
							// A non-zero Verweilzeit writes a dwell line after every infeed,
							// including the last.
							if (Tech.Verweilzeit != 0) writer.WriteLine("M30 P" + Tech.Verweilzeit.ToString());
							// Rueckzug zurFreifahrposition
							if (ZZustellung != Tech.Startwert - Tech.Tiefe) {
								// A retract between infeeds happens only above final depth. Types
								// 1 and 20 lift back to the previous depth level, type 21 lifts to
								// EilgangZ, and other types stay down.
								if (Tech.BearbeitungsTyp == 1
									|| Tech.BearbeitungsTyp == 20) {
									CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
									ZEilgang(ZZustellung + NeueZustellung, ZAusspannposition,
												 false, Tech.Achsentausch, writer);
									// FreifahrZ is the current depth plus the safety clearance.
									// With ZZustellung -5, SichAbstand 7 and Startwert 5 it is -3,
									// and the extra rapid is written only if that is below Tiefe.
									FreifahrZ = ZZustellung + (SichAbstand - Tech.Startwert);
									if (FreifahrZ < Tech.Tiefe)
										ZEilgang(FreifahrZ, ZAusspannposition,
													 false, Tech.Achsentausch, writer);
									CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
								} else if (Tech.BearbeitungsTyp == 21) {
									CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
									// Type 21 lifts fully to the rapid height between infeeds
									// instead of to the previous depth level.
									ZEilgang(EilgangZ, ZAusspannposition,
												 false, Tech.Achsentausch, writer);
									FreifahrZ = ZZustellung + (SichAbstand - Tech.Startwert);
									if (FreifahrZ < Tech.Tiefe)
										ZEilgang(FreifahrZ, ZAusspannposition,
													 false, Tech.Achsentausch, writer);
									CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
								}
							}
						} while (Math.Abs((Tech.Startwert - Tech.Tiefe)
							   - ZZustellung) > A.LimitCAM);

						// After reaching final depth, the tool returns to EilgangZ and lubrication
						// is switched off before the next U pass.
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						ZEilgang(EilgangZ, ZAusspannposition, false, Tech.Achsentausch, writer);
						MindermengendosierungDeaktivieren(writer);

						// The angle accumulates per pass. Start 0 with offset 90 over three passes
						// gives 0, 90 and 180.
						WinkelU += Tech.WinkelVersatzU;
					} while (KonturAnz > 0);

					#endregion
				}
			}

			// The trailer is written whenever the feed check passed, even when Bahnkorrektur is
			// not 1.
			RelaisStatusAendern(Tech.RelaisNach, writer);
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
		}
		
		/// <summary>
		/// Generiert ein GCode NC-Programm zum Abfahren einer offenen Bahn
		/// </summary>
		public static void Bahn_offen(TECHNOLOGIE Tech, BahnTyp[] TempBahnList,
									  StreamWriter writer, double ZAusspannposition,
									  ref int ErrorCode) {
			// When bit 0x100 of the feature flags is set, the whole job goes to
			// Bahn_offen_Aufmass, and none of the checks or output below apply.
			if ((A.CustSet.FeatureFlag & 0x00000100) == 0x00000100) {
				Bahn_offen_Aufmass(Tech, TempBahnList, writer, ZAusspannposition, ref ErrorCode);
				return;
			}

			double ZZustellung, EilgangZ, SichAbstand;
			string sTechTyp = "";			
			string sWerkzeugdurm = "";		
			int fehlerLibCall;					
			int resZahl = 0;			// Anzahl Punkte in result array
			double Winkel = 0;
			int KonturAnz = 0;
			int size;
			int iNr = 0;
			PUNKT last_cpoint, next_cpoint;
			last_cpoint = new PUNKT();
			next_cpoint = new PUNKT();
			// The element buffer starts at 200 entries, grows by 50 when full, and is trimmed to
			// the exact count before packing.
			tagAR_Elem[] punkt = new tagAR_Elem[200];

			if (Tech.Vorschub <= 0.0f | Tech.VorschubZ <= 0.0f) {
				ErrorCode = 352;
				return;
			}

			// Each element is 36 bytes: a 4-byte Typ followed by four 8-byte doubles.
			byte[] np = new byte[36 * 4];
			byte[] fehlermelden = new byte[16];
			KonturAnz = Tech.GesamtAnzahlU;
			if (KonturAnz == 0) {
				KonturAnz += 1;
				Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
			}

			EilgangZ = (A.AktSichAbstand + Tech.Startwert);
			SichAbstand = (Tech.SichAbstand / 10) + Tech.Startwert;

			#region Bahntyp offen für die Roheinsatz Vorbearbeitung
			// For any Bahnkorrektur other than 1, the path is rebuilt by the native library using
			// the tool diameter. Bahnkorrektur 1 uses TempBahnList unchanged.
			if (Tech.Bahnkorrektur != 1) {
				if (Tech.Werkzeugdurchmesser <= 0.0d) {
					ErrorCode = 165;
					return;
				}
				

				// Runs Length+2 times. Step 0 adds a start element of Typ 0 at the first segment's
				// start, and the last step adds a Typ 4 terminator. Each step between adds the end
				// point of segment ii-1. TempBahnList must hold at least one segment, because step
				// 0 reads index 0.
				for (int ii = 0; ii <= TempBahnList.Length + 1; ii++) {
					#region ZielArray in Zerspanreihenfolge erstellen
					if (ii == 0) {
						if (punkt.Length <= iNr) {
							Array.Resize(ref punkt, iNr + 50);
						}
						punkt[iNr].Typ = 0;
						if (TempBahnList[ii].TeilBahn.Typ == 5) {
							punkt[iNr].X1 = TempBahnList[ii].TeilBahn.XA;
							punkt[iNr].Y1 = TempBahnList[ii].TeilBahn.YA;
						} else {
							punkt[iNr].X1 = TempBahnList[ii].TeilBahn.XA;
							punkt[iNr].Y1 = TempBahnList[ii].TeilBahn.YA;
						}
						punkt[iNr].X2 = 0.0d;
						punkt[iNr].Y2 = 1.0d;
						iNr++;
					} else if (ii == TempBahnList.Length + 1) {
						if (punkt.Length <= iNr) {
							Array.Resize(ref punkt, iNr + 50);
						}
						punkt[iNr].Typ = 4;
						punkt[iNr].X1 = 0.0d;
						punkt[iNr].Y1 = 0.0d;
						punkt[iNr].X2 = 0.0d;
						punkt[iNr].Y2 = 0.0d;
						iNr++;
					} else {
						if (punkt.Length <= iNr) {
							Array.Resize(ref punkt, iNr + 50);
						}
						// Typ 5 segments become arc elements, Typ 2 for Befehl 2 and Typ 3 for
						// Befehl 3, with the centre in X2/Y2. A Typ 5 segment with any other
						// Befehl adds no element. All other segment types become Typ 1 line ends.
						if (TempBahnList[ii - 1].TeilBahn.Typ == 5) {
							if (TempBahnList[ii - 1].Befehl == 2) {
								punkt[iNr].Typ = 2;
								punkt[iNr].X1 = TempBahnList[ii - 1].TeilBahn.XE;
								punkt[iNr].Y1 = TempBahnList[ii - 1].TeilBahn.YE;
								punkt[iNr].X2 = TempBahnList[ii - 1].TeilBahn.XM;
								punkt[iNr].Y2 = TempBahnList[ii - 1].TeilBahn.YM;
								iNr++;
							} else if (TempBahnList[ii - 1].Befehl == 3) {
								punkt[iNr].Typ = 3;
								punkt[iNr].X1 = TempBahnList[ii - 1].TeilBahn.XE;
								punkt[iNr].Y1 = TempBahnList[ii - 1].TeilBahn.YE;
								punkt[iNr].X2 = TempBahnList[ii - 1].TeilBahn.XM;
								punkt[iNr].Y2 = TempBahnList[ii - 1].TeilBahn.YM;
								iNr++;
							}
						} else {
							punkt[iNr].Typ = 1;
							punkt[iNr].X1 = TempBahnList[ii - 1].TeilBahn.XE;
							punkt[iNr].Y1 = TempBahnList[ii - 1].TeilBahn.YE;
							punkt[iNr].X2 = 0.0d;
							punkt[iNr].Y2 = 0.0d;
							iNr++;
						}
					}
					#endregion
				}


				#region Datenübergabe an C-DLL

				// np is resized to 36 bytes per element before GetKoorBahnByte fills it, so three
				// segments give 5 elements and 180 bytes.
				Array.Resize(ref punkt, iNr);
				Array.Resize(ref np, 36 * iNr);
				GetKoorBahnByte(punkt, np);
				// The parameter string is built as "TECH_TYP,TCD;WDRM,<diameter>;" plus
				// "WZLAGE,RTS;" for 2 or "WZLAGE,LKS;" for 3, then
				// "BA,0;EV,0;START_KONTURINDEX=1;". Other values omit WZLAGE.
				sTechTyp = "TECH_TYP,TCD;";
				sWerkzeugdurm = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
				sWerkzeugdurm = sWerkzeugdurm.Trim();
				sTechTyp = sTechTyp + "WDRM," + sWerkzeugdurm + ";";
				if (Tech.Bahnkorrektur == 2) {
					sTechTyp = sTechTyp + "WZLAGE,RTS;";
				} else if (Tech.Bahnkorrektur == 3) {
					sTechTyp = sTechTyp + "WZLAGE,LKS;";
				}
				sTechTyp = sTechTyp + "BA,0;";
				sTechTyp = sTechTyp + "EV,0;";
				sTechTyp = sTechTyp + "START_KONTURINDEX=1;";
				// BZCODEB receives the 16-byte message buffer before ausr is called with the
				// packed elements.
				DLL_Import.BZCODEB(fehlermelden);
				fehlerLibCall = DLL_Import.ausr(iNr, np, sTechTyp, fehlermelden);
				#endregion

				#region Datenübergabe von C-DLL zu Array
				// A non-zero return from ausr sets ErrorCode 150 and returns before any NC line is
				// written.
				if (fehlerLibCall == 0) {
					// Records are decoded at offsets 0 (Typ), 4, 12, 20 and 28 within each 36-byte
					// block, using BitConverter's machine byte order. With a count of 0, punkt
					// keeps the input elements.
					resZahl = DLL_Import.getresanz();
					if (resZahl >= 1) {
						Array.Resize(ref np, 36 * resZahl);
						Array.Resize(ref punkt, resZahl);
						fehlerLibCall = DLL_Import.getreskont(np);
						size = 0;
						for (int i = 0; i < resZahl; i++) {
							punkt[i].Typ = BitConverter.ToInt32(np, size);
							size += 4;
							punkt[i].X1 = BitConverter.ToDouble(np, size);
							size += 8;
							punkt[i].Y1 = BitConverter.ToDouble(np, size);
							size += 8;
							punkt[i].X2 = BitConverter.ToDouble(np, size);
							size += 8;
							punkt[i].Y2 = BitConverter.ToDouble(np, size);
							size += 8;
						}
					}
					// The rebuilt list replaces TempBahnList for the rest of this method.
					ErzeugeTempBahnList(punkt, ref TempBahnList);
				} else {
					ErrorCode = 150;  	// DLLAufruf fehlgeschlagen
					return;
				}
				#endregion

			}
			#endregion
					
			#region Generierung der CAM-Datei
			// last_cpoint stays at the first segment's start for the whole method.
			last_cpoint.X = TempBahnList[0].TeilBahn.XA;
			last_cpoint.Y = TempBahnList[0].TeilBahn.YA;
			WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
			SpindelChangeStart(Tech, true, writer);
			RelaisStatusAendern(Tech.RelaisVor, writer);
			DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);
			MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit,
											   Tech.DWarteZeit, writer);

			CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
			ZEilgang(EilgangZ, ZAusspannposition, true, Tech.Achsentausch, writer);
			ZNullpunktVersch(ref EilgangZ, Tech.ZNullpunktVersch, writer);

			#region Umlaufanzahl (U-Achsensteuerung)

			// Each U pass repeats the full depth sequence.
			do {
				// U-Achsensteuerung
				if (A.File_Data[A.FileNr].Betriebsmode == 3) {
					if (Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr || Tech.GesamtAnzahlU > 1) {
						UAchseInWinkelstellung(Tech.StartwinkelU + Winkel, Tech.VorschubZ, writer);
					}
				}
				KonturAnz -= 1;
				#endregion

				#region ZZustellungen

				ZZustellung = Tech.Startwert;
				// The Z step is a constant Zustellung here. Startwert 0, Tiefe 5 and Zustellung 2
				// give -2, -4 and then -5.
				do {
					// Zustellung
					ZZustellung = Math.Max(Tech.Startwert - Tech.Tiefe, ZZustellung - Tech.Zustellung);
					// The first infeed approaches the start through a safe Z. Later infeeds
					// instead write a move between last_cpoint and next_cpoint, the point where
					// Bahn_abfahren ended the previous traversal.
					if (ZZustellung == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung)) {
						// Anfahren Start-Position
						// sichere Z-Achse verfahren
						CamUtil.StartpunktInDatei(last_cpoint.X, last_cpoint.Y,
								Tech.Achsentausch, writer);
						StopHandbedFraesen_Teilapparat_Nullpunkt(last_cpoint.X, last_cpoint.Y,
							EilgangZ, Tech, writer);
					} else {
						CamUtil.SchreibenInDatei(last_cpoint, next_cpoint, writer, false, Tech, false);
					}
					// Lubrication is switched on for each infeed here and off after each
					// traversal.
					MindermengendosierungAktivieren(writer);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(SichAbstand, ZAusspannposition, false, Tech.Achsentausch, writer);
					CamUtil.SchreibeInDateiZZustellung(ZZustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

					// Bahn_abfahren writes the whole path at the current depth and returns its end
					// point in next_cpoint.
					Bahn_abfahren(TempBahnList, ref next_cpoint, writer, EilgangZ, ZZustellung, SichAbstand, Tech);
					// Depth control is switched off after every traversal, before the retract to
					// EilgangZ.
					CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
					MindermengendosierungDeaktivieren(writer);

					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(EilgangZ, ZAusspannposition, false, Tech.Achsentausch, writer);

				} while (Math.Abs((Tech.Startwert - Tech.Tiefe) - ZZustellung) > A.LimitCAM);
				#endregion
				// The U angle advances once per pass, after all depths are done.
				Winkel += Tech.WinkelVersatzU;
			} while (KonturAnz > 0);
			#endregion

			// The same trailer as in PunkteListe closes the job.
			RelaisStatusAendern(Tech.RelaisNach, writer);
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
		}
	}
}
