/*
 * Writes the program for one closed contour to a StreamWriter: a header, depth passes repeated for
 * one or more U-axis angles, and a footer. Bahn_geschlossen does plain roughing. It hands over to
 * Bahn_geschlossen_Aufmass when bit 256 of DAT.A.CustSet.FeatureFlag is set, and that method can
 * also split each angle into roughing down to a finishing allowance and then finishing at full
 * depth. Both methods resolve the tool-side correction through GetKonstRichtFill and prepare the
 * contour with DllvorbereitenAufrufen. They then read the start point from the first prepared
 * element and loop ZielTiefe down in Zustellung steps, calling Bahn_abfahren on each pass. Errors
 * come back through the ref ErrorCode, with 352 for non-positive feeds and 165 for a correction
 * without a tool diameter.
 */
using STRUDAT.Strukturen;
using System;
using System.IO;

namespace CM_M
{
	public partial class CAM
	{
		/// <summary>
		/// Emits a closed contour as roughing only, with no finishing allowance. The contour is
		/// milled in steps of Tech.Zustellung down to Tech.Startwert - Tech.Tiefe, once per U
		/// angle. The writer is opened and closed by the caller. The method may change
		/// Tech.GesamtAnzahlU and may replace TempBahnList through the ref calls it makes.
		/// </summary>
		public static void Bahn_geschlossen(TECHNOLOGIE Tech, BahnTyp[] TempBahnList, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
		{
            // With bit 256 set, the whole job goes to the allowance variant and nothing below
            // runs. For example, a FeatureFlag of 260 (256 + 4) takes this branch, while 4 does
            // not.
            if ((DAT.A.CustSet.FeatureFlag & 256) == 256)
            {
                Bahn_geschlossen_Aufmass(Tech, TempBahnList, writer, ZAusspannposition, ref ErrorCode);
                return;
            }


			// ZielTiefe is the depth of the current pass. SichZE is the clearance height above the
			// start plane, and SuchTiefe is the retract height. SichZA remembers where the
			// previous helix ended, so the next helix can start there.
			double ZielTiefe, SichZE, SuchTiefe, SichZA;
			int isKonstFill = 0, Richtung = 0;
			double UWinkel = 0;
			int UAnZaehler = 0;
			double UeberlappFakIntern = 0;
			bool helixRichtung = false;
			bool helixEintauchen = false;
			// A fixed value of 2 that is passed unchanged to every helix plunge call in this
			// method.
			int helixSegmentAnzahl = 2;

			PUNKT Start = new PUNKT();
			// AkualPunkt is filled by Bahn_abfahren by ref. The next pass's
			// SchreibenInDatei(Start, AkualPunkt, …) reads it to link the end of one pass back to
			// the start point.
			PUNKT AkualPunkt = new PUNKT();

            // Schutz vor Division durch 0
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                // Both feeds are checked before any line is written, so a rejected call leaves the
                // writer untouched.
                ErrorCode = 352;
                return;
            }

			helixEintauchen = Tech.HelixEintauchen;
			// UAnZaehler counts the remaining angle positions of the outer do-while. Because that
			// loop checks at its end, a negative count still runs exactly one angle.
			UAnZaehler = Tech.GesamtAnzahlU;        // Initialwert retten
			// A count of 0 is raised to 1 both locally and in Tech. The angle test further down
			// reads Tech.GesamtAnzahlU and so sees 1, not 0.
			if (UAnZaehler == 0) { UAnZaehler++; Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1; }// mindestens eine Bearbeitung	

			// Suchpunkt muss in der Startebene liegen
			SuchTiefe = DAT.A.AktSichAbstand + Tech.Startwert;
			// The clearance height is SichAbstand scaled by one tenth on top of the start plane.
			// For example, SichAbstand 20 with Startwert 0 gives SichZE = 2.0. SuchTiefe, by
			// contrast, uses the global DAT.A.AktSichAbstand unscaled.
			SichZE = Tech.SichAbstand / 10.0 + Tech.Startwert;
			if (Tech.Bahnkorrektur != 1 && Tech.Werkzeugdurchmesser <= 0)
			{
				// Any correction other than 1 (none) needs a positive tool diameter. Otherwise the
				// method returns 165, still before writing anything.
				ErrorCode = 165;
				return;
			}

			// Bahnkorrektur =1 keine Korrektur
			// Bahnkorrektur =4 Innen
			// Bahnkorrektur =5 Aussen

			if (Tech.Bahnkorrektur == 4) Richtung = 1;
			else if (Tech.Bahnkorrektur == 5) Richtung = 2;
			else Richtung = 0;

			// Bahnkorrektur: Logik zur Bearbeitungsrichtung verdrehen
			isKonstFill = GetKonstRichtFill(ref TempBahnList, 0, TempBahnList.Length - 1, Tech.Bearbeitungsrichtung);
			// When GetKonstRichtFill returns 0, inside and outside are swapped (1↔2) so the offset
			// side matches the contour's direction. Richtung 0 (no correction) is left alone.
			if (isKonstFill == 0)
			{
				if (Richtung == 1) Richtung = 2;
				else if (Richtung == 2) Richtung = 1;
			}

			// Sing-Dll vor der Berechnung der Bearbeitungsbahn für die TempBahnList aufrufen

			DllvorbereitenAufrufen(ref TempBahnList, Tech, Richtung, ref ErrorCode);
			// Fehler waere hier immer Schnittstellenproblem, kann nicht vorkommen weil im Vorfeld abgeprüft wurde.	
			if (ErrorCode != 0) { return; }

			// STARTPUNKT bestimmen 
			Start.X = TempBahnList[0].TeilBahn.XA;
			// The start point is taken from the first element after DllvorbereitenAufrufen has
			// run, so it is the prepared path's start. The list must hold at least one element
			// because index 0 is read here.
			Start.Y = TempBahnList[0].TeilBahn.YA;

			// Aktuell für alle Varianten gleich, die Loge der Technologie muss also in den ausgelagerten funktionen
			// unterscieden werden 

			// NCI-Datei hier (von außen) eröffnen und schliessen
			// WZ-Wechsel
			WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

			// The header order is tool change, spindle start, relay on, then the DIN input waits.
			// All of it is written once per call, before the angle loop.
			SpindelChangeStart(Tech, true, writer);

			// Relais aktivieren
			RelaisStatusAendern(Tech.RelaisVor, writer);

			// DIN-Eingänge abfragen
			DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
			// The open inputs are queried first, with true, and the closed ones second, with
			// false. The same pattern is used after machining with the DINnachher fields.
			DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

			// Nuller setzen
			CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

			// Dosierventil aktivieren
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

			// The false dosing-path flag is written again after the dosing valve command, so the
			// following rapid move starts with that state.
			CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
	

			// Eilgang auf Z-Sicherheitsabstand fahren
			ZEilgang(SuchTiefe, ZAusspannposition, true, Tech.Achsentausch, writer);

			// SuchTiefe is passed by ref, so any zero-point shift applied here changes every later
			// retract to SuchTiefe in this call. ZNullpunktZuruecksetzen at the end undoes it in
			// the output.
			ZNullpunktVersch(ref SuchTiefe, Tech.ZNullpunktVersch, writer);

			// The approach/retract variant needs a real tool (diameter > 0), an inside or outside
			// correction, and AnAbfahren set. Otherwise the simpler plunge-and-trace branch below
			// is used.
			if (Tech.Werkzeugdurchmesser > 0 && Richtung > 0 && Tech.AnAbfahren)
			{
				// Anfahren an Kontur und abfahren von Kontur
				// oder Eintauchen in das Material vom Werkzeug aus und heraustreten aus dem Material aus dem Werkzeugbereich

				if (TempBahnList[0].Befehl != 2 && TempBahnList[0].Befehl != 3) { helixEintauchen = false; }	// nur bei Kreisbahnen möglich

				// Override von manueller Zustellung auf Helix-Zustellung: Radiusüberlappung
				UeberlappFakIntern = Tech.Werkzeugdurchmesser / 2 * Tech.UeberlappFakEintauchen / 100.0;

				// The helix turn direction follows the first element: Befehl 3 sets helixRichtung
				// true and anything else sets it false. A helix plunge is only kept when that
				// element is an arc, meaning Befehl 2 or 3.
				if (TempBahnList[0].Befehl == 3) { helixRichtung = true; }
				else { helixRichtung = false; }

				//Wiederholung der gesamten Bahn über mehrere Winkelstellungen
				do
				{
					// In Betriebsmode 3, the U axis turns to StartwinkelU + UWinkel before each
					// angle. This happens when several angles are set, or when one angle is set
					// and the level number has changed. For example, StartwinkelU 10 with
					// WinkelVersatzU 90 and three angles gives 10, 100 and 190.
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
					{
						// wenn ( die Anzahl größer 1 ist und nicht die 1. Ebene bearbeitet wird) oder
						// (die Anzahl der Winkelstellungen größer 1 ist und nicht die 1. Ebene bearbeitet wird);
						if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + UWinkel, Tech.VorschubZ, writer);
						}
					}

					// The counter is decreased before the passes, so the loop condition
					// `UAnZaehler > 0` after the passes stops once all angles are done.
					UAnZaehler--;
					// The depth is reset for every angle, so each angle is milled again from
					// Startwert down.
					ZielTiefe = Tech.Startwert;
					SichZA = SichZE;        // Startwert

					// Depth loop trace with Startwert 0, Tiefe 5 and Zustellung 2: the passes go
					// to -2, -4 and then -5, clamped by Math.Max. After -5 the remaining depth 0
					// is not above DAT.A.LimitCAM, so the loop ends after three passes. If
					// Zustellung ≥ Tiefe, there is a single pass at full depth.
					do
					{
						// Tiefenschleife
						ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);

						// This condition is true only on the first pass of an angle. In the
						// example above, -2 equals Max(-5, -2). Later depths are always deeper, so
						// they fail the comparison.
						if (ZielTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
						{
							// Startpunkt in Datei
							CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
						    // The full start-point positioning is written only on the first pass.
						    // It also receives SuchTiefe, the height shifted by the zero-point
						    // offset.
						    StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer); ;
							// Mindermenge aktivieren
							MindermengendosierungAktivieren(writer);
						}
						else
						{
							// Later passes only link from the end point left by the previous
							// Bahn_abfahren back to Start, using AkualPunkt.
							CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, false, Tech, false); ;
						}
						
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						// Each pass descends in rapid only to the clearance height SichZE. The
						// feed move to the cutting depth follows.
						ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
						// Für den Fall, dass nicht helixartig eingetaucht wird (siehe unten)
						if (!helixEintauchen)
						{
							CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch,false); ;
						}
						// Für den Fall, dass helixartig eingetaucht wird
						else
						{
							// SichZA starts at SichZE for each angle. From the second pass on, the
							// tool first feeds straight down to the previous helix end and then
							// helixes from there. For example, with passes at -2 and -4, the first
							// helix runs from 2 to -2, and the second feeds to -2 and helixes from
							// -2 to -4.
							if (SichZA != SichZE)
							{
								CamUtil.SchreibeInDateiZZustellung(SichZA, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch,false); ;
							}
							// The helix centre is the start point plus the first element's I/J
							// offsets. UeberlappFakIntern is the tool radius times
							// UeberlappFakEintauchen in percent. For example, diameter 8 at 25%
							// gives 4 × 25 / 100 = 1.0.
							CamUtil.SchreibeInDateiZZustellungHelixAnAb(Start.X + TempBahnList[0].I, Start.Y + TempBahnList[0].J, Start.X, Start.Y, SichZA, ZielTiefe,
								writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch,false, helixEintauchen, helixRichtung, helixSegmentAnzahl, UeberlappFakIntern);

							// The next pass starts its helix at the depth this one reached.
							SichZA = ZielTiefe;
						}


						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

						// The whole prepared contour is traced at ZielTiefe. AkualPunkt is updated
						// by ref for the next pass's link move.
						Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech);

						CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
						// In this branch the tool retracts to SuchTiefe after every depth pass.
						// This is why the next pass must reposition through SchreibenInDatei and
						// descend again.
						ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);

					} while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

					// The angle offset adds up per angle position. It is only used by the
					// Betriebsmode 3 positioning at the top of the next angle.
					UWinkel = UWinkel + Tech.WinkelVersatzU;

					// Mindermenge deaktivieren
                    MindermengendosierungDeaktivieren(writer);
					
				} while (UAnZaehler > 0);
			}
			else
			{
				// kein Anfahren an Kontur
				do
				{
					// The same U-axis rule as in the approach branch applies to each angle here.
					if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
					{
						// wenn ( die Anzahl größer 1 ist und nicht die 1. Ebene bearbeitet wird) oder
						// (die Anzahl der Winkelstellungen größer 1 ist und nicht die 1. Ebene bearbeitet wird);
						if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
						{
							UAchseInWinkelstellung(Tech.StartwinkelU + UWinkel, Tech.VorschubZ, writer);
						}
					}
					UAnZaehler--;
					ZielTiefe = Tech.Startwert;
					// Without approach moves, the tool is not retracted between depth passes. It
					// plunges straight from the current depth to the next one and retracts only
					// after the last pass of the angle.
					do
					{
						// Tiefenschleife
						ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);
						if (ZielTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
						{
							// Startpunkt in Datei
							CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                            StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer); ;
							

							// Mindermenge aktivieren
							MindermengendosierungAktivieren(writer);
							CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
							// The descent to SichZE happens only on the first pass. Later passes
							// are already at depth after SchreibenInDatei.
							ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
						}
						else
						{
							// This links the previous pass's end point to Start at the current
							// height before the plunge to the next depth.
							CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, false, Tech, false);
						}
						// Every pass, including the first, reaches its depth with a single
						// straight feed move. No helix is used in this branch.
						CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
						CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
						Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech);

					} while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					// Depth control is switched off once per angle, after all passes, and before
					// the retract to SuchTiefe.
					CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

					ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);

					// The angle offset adds up here as it does in the approach branch.
					UWinkel = UWinkel + Tech.WinkelVersatzU;

					// Mindermenge deaktivieren
                    MindermengendosierungDeaktivieren(writer);
					
				} while (UAnZaehler > 0);
			}

			// Relais ausschalten
            RelaisStatusAendern(Tech.RelaisNach, writer);
		

			// DIN-Eingänge abfragen
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			// The footer mirrors the header: relay off, DIN waits, then the zero-point shift is
			// reset. It is written once, after all angles.
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

			// Nuller aufheben
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);

			// NCI-Datei hier (von außen) schliessen
		}


        //-------------------------------------
        // ===================================
        // Aufmass-Varianten
        // ===================================
        //-------------------------------------


        public static void Bahn_geschlossen_Aufmass(TECHNOLOGIE Tech, BahnTyp[] TempBahnList, StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
            // Emits a closed contour with optional finishing allowance. With mitSchlichtgang
            // false, it roughs like Bahn_geschlossen, with small differences in the order of the
            // dosing-path lines. With mitSchlichtgang true, each angle is roughed down to Tiefe -
            // SchlichtenAufmass and then finished at full depth with VorschubSchlichten.
            double ZielTiefe, SichZE, SuchTiefe, SichZA;
            int isKonstFill = 0, Richtung = 0;
            double UWinkel = 0;
            int UAnZaehler = 0;
            double UeberlappFakIntern = 0;
            bool helixRichtung = false;
            bool helixEintauchen = false;
            int helixSegmentAnzahl = 2;

            PUNKT Start = new PUNKT();
            PUNKT AkualPunkt = new PUNKT();

            // TechTemp holds the technology as it was on entry. The finishing branch assigns it
            // back to Tech before each roughing and finishing pass, which undoes the Tiefe
            // reduction made for roughing.
            TECHNOLOGIE TechTemp = Tech;
            // The input contour is copied once with CAM.MachTiefeKopie. Every pass of the
            // finishing branch starts from a new copy of this, rather than from a list that
            // DllvorbereitenAufrufen has already processed.
            BahnTyp[] TempBahnListTemp = (BahnTyp[])CAM.MachTiefeKopie(TempBahnList);

            // Schutz vor Division durch 0
            if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
            {
                // The feed check runs before either branch and before any output, the same as in
                // Bahn_geschlossen.
                ErrorCode = 352;
                return;
            }


            #region "Schruppen"
            // Variante Schruppen

            if (Tech.mitSchlichtgang == false)
            {
                // The roughing-only branch follows Bahn_geschlossen step by step, using the same
                // counters, correction swap, preparation call and depth loops.
                helixEintauchen = Tech.HelixEintauchen;
                UAnZaehler = Tech.GesamtAnzahlU;        // Initialwert retten
                if (UAnZaehler == 0) { UAnZaehler++; Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1; }// mindestens eine Bearbeitung	

                // Suchpunkt muss in der Startebene liegen
                SuchTiefe = DAT.A.AktSichAbstand + Tech.Startwert;
                SichZE = Tech.SichAbstand / 10.0 + Tech.Startwert;
                // The 165 check runs once here, before the header. In the finishing branch the
                // same check sits inside the angle loop.
                if (Tech.Bahnkorrektur != 1 && Tech.Werkzeugdurchmesser <= 0)
                {
                    ErrorCode = 165;
                    return;
                }

                // Bahnkorrektur =1 keine Korrektur
                // Bahnkorrektur =4 Innen
                // Bahnkorrektur =5 Aussen

                if (Tech.Bahnkorrektur == 4) Richtung = 1;
                else if (Tech.Bahnkorrektur == 5) Richtung = 2;
                else Richtung = 0;

                // Bahnkorrektur: Logik zur Bearbeitungsrichtung verdrehen
                isKonstFill = GetKonstRichtFill(ref TempBahnList, 0, TempBahnList.Length - 1, Tech.Bearbeitungsrichtung);
                // When GetKonstRichtFill returns 0, the inside/outside correction is swapped
                // exactly as in Bahn_geschlossen.
                if (isKonstFill == 0)
                {
                    if (Richtung == 1) Richtung = 2;
                    else if (Richtung == 2) Richtung = 1;
                }

                // Sing-Dll vor der Berechnung der Bearbeitungsbahn für die TempBahnList aufrufen

                DllvorbereitenAufrufen(ref TempBahnList, Tech, Richtung, ref ErrorCode);
                // Fehler waere hier immer Schnittstellenproblem, kann nicht vorkommen weil im Vorfeld abgeprüft wurde.	
                if (ErrorCode != 0) { return; }

                // STARTPUNKT bestimmen 
                Start.X = TempBahnList[0].TeilBahn.XA;
                // The start point is taken from the first prepared element. The list must not be
                // empty.
                Start.Y = TempBahnList[0].TeilBahn.YA;

                // Aktuell für alle Varianten gleich, die Loge der Technologie muss also in den ausgelagerten funktionen
                // unterscieden werden 

                // NCI-Datei hier (von außen) eröffnen und schliessen
                // WZ-Wechsel
                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                SpindelChangeStart(Tech, true, writer);

                //  Relais aktivieren
                RelaisStatusAendern(Tech.RelaisVor, writer);
            

                // DIN-Eingänge abfragen
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

                // Dosierventil aktivieren
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);


                // Eilgang auf Z-Sicherheitsabstand fahren
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                // Rapid move to the retract height, with the true flag that marks it as the first
                // rapid move of this call.
                ZEilgang(SuchTiefe, ZAusspannposition, true, Tech.Achsentausch ,writer);

                // A zero-point shift may change SuchTiefe by ref, and every later retract in this
                // branch uses the shifted value.
                ZNullpunktVersch(ref SuchTiefe, Tech.ZNullpunktVersch, writer);

                // Approach/retract needs a positive diameter, an inside or outside correction, and
                // AnAbfahren.
                if (Tech.Werkzeugdurchmesser > 0 && Richtung > 0 && Tech.AnAbfahren)
                {
                    // Anfahren an Kontur und abfahren von Kontur
                    // oder Eintauchen in das Material vom Werkzeug aus und heraustreten aus dem Material aus dem Werkzeugbereich

                    if (TempBahnList[0].Befehl != 2 && TempBahnList[0].Befehl != 3) { helixEintauchen = false; }	// nur bei Kreisbahnen möglich

                    // Override von manueller Zustellung auf Helix-Zustellung: Radiusüberlappung
                    UeberlappFakIntern = Tech.Werkzeugdurchmesser / 2 * Tech.UeberlappFakEintauchen / 100.0;

                    // Befehl 3 on the first element selects the helix direction. Elements that are
                    // not arcs turn the helix plunge off just above.
                    if (TempBahnList[0].Befehl == 3) { helixRichtung = true; }
                    else { helixRichtung = false; }

                    //Wiederholung der gesamten Bahn über mehrere Winkelstellungen
                    do
                    {
                        // The U axis is positioned per angle only in Betriebsmode 3, under the
                        // same count and level rule as in Bahn_geschlossen.
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            // wenn ( die Anzahl größer 1 ist und nicht die 1. Ebene bearbeitet wird) oder
                            // (die Anzahl der Winkelstellungen größer 1 ist und nicht die 1. Ebene bearbeitet wird);
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                UAchseInWinkelstellung(Tech.StartwinkelU + UWinkel, Tech.VorschubZ, writer);
                            }
                        }

                        UAnZaehler--;
                        ZielTiefe = Tech.Startwert;
                        SichZA = SichZE;        // Startwert

                        do
                        {
                            // Tiefenschleife
                            ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);

                            // This is true only on the first depth pass of the angle. For example,
                            // with Startwert 0, Tiefe 5 and Zustellung 2, the first depth -2
                            // equals Max(-5, -2).
                            if (ZielTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            {
                                // Startpunkt in Datei
                                CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                                StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer);;

                                // Mindermenge aktivieren
                                MindermengendosierungAktivieren(writer);
                            }
                            else
                            {
                                CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, false, Tech, false); ;
                            }

                            // Unlike Bahn_geschlossen, no dosing-path line is written before this
                            // descent to the clearance height.
                            ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
                            // Für den Fall, dass nicht helixartig eingetaucht wird (siehe unten)
                            if (!helixEintauchen)
                            {
                                CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false); ;
                            }
                            // Für den Fall, dass helixartig eingetaucht wird
                            else
                            {
                                if (SichZA != SichZE)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(SichZA, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false); ;
                                }
                                // The helix runs around Start + (I, J) of the first element, from
                                // SichZA down to ZielTiefe, with the overlap computed above.
                                CamUtil.SchreibeInDateiZZustellungHelixAnAb(Start.X + TempBahnList[0].I, Start.Y + TempBahnList[0].J, Start.X, Start.Y, SichZA, ZielTiefe,
                                    writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, helixEintauchen, helixRichtung, helixSegmentAnzahl, UeberlappFakIntern);

                                SichZA = ZielTiefe;
                            }


                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            // Bahn_abfahren traces the contour at the current depth and leaves its
                            // end point in AkualPunkt.
                            Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech);


                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                            // This branch retracts to SuchTiefe after every depth pass.
                            ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);

                        } while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        UWinkel = UWinkel + Tech.WinkelVersatzU;

                        // Mindermenge deaktivieren
                        MindermengendosierungDeaktivieren(writer);

                    } while (UAnZaehler > 0);
                }
                else
                {
                    // kein Anfahren an Kontur
                    do
                    {
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            // wenn ( die Anzahl größer 1 ist und nicht die 1. Ebene bearbeitet wird) oder
                            // (die Anzahl der Winkelstellungen größer 1 ist und nicht die 1. Ebene bearbeitet wird);
                            if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                            {
                                // In Betriebsmode 3, the U axis turns to StartwinkelU + UWinkel
                                // for each angle under the usual rule.
                                UAchseInWinkelstellung(Tech.StartwinkelU + UWinkel, Tech.VorschubZ, writer);
                            }
                        }
                        UAnZaehler--;
                        ZielTiefe = Tech.Startwert;
                        do
                        {
                            // Tiefenschleife
                            ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);
                            // The first-pass test is the same as before. Later passes skip the
                            // start positioning and only link back to Start.
                            if (ZielTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            {
                                // Startpunkt in Datei
                                CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                                StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer); ;

                                // Mindermenge aktivieren
                                MindermengendosierungAktivieren(writer);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                                ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
                            }
                            else
                            {
                                CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, false, Tech ,false);
                            }

                            CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            // The passes follow one another at depth without a retract. The
                            // retract to SuchTiefe comes after the loop.
                            Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech);


                        } while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                        // There is one retract per angle, after depth control has been switched
                        // off.
                        ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);


                        UWinkel = UWinkel + Tech.WinkelVersatzU;

                        // Mindermenge deaktivieren
                        MindermengendosierungDeaktivieren(writer);

                    } while (UAnZaehler > 0);
                }
            }

            #endregion

            #region "Schlichten"

            // Variante Schlichten
            else
            {

                // Finishing variant. Each angle runs a roughing block with a reduced depth, then a
                // finishing block at full depth, on new copies of Tech and the contour.
                helixEintauchen = Tech.HelixEintauchen;
                UAnZaehler = Tech.GesamtAnzahlU;        // Initialwert retten
                // The bumped count is also copied into TechTemp. Without this, the `Tech =
                // TechTemp` at the top of each angle would bring the count back to 0 and the angle
                // test would see it.
                if (UAnZaehler == 0) { UAnZaehler++; Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1; TechTemp.GesamtAnzahlU = Tech.GesamtAnzahlU; }// mindestens eine Bearbeitung	

                // Suchpunkt muss in der Startebene liegen
                SuchTiefe = DAT.A.AktSichAbstand + Tech.Startwert;
                // The clearance and retract heights are computed once from the entry Startwert and
                // shared by both roughing and finishing.
                SichZE = Tech.SichAbstand / 10.0 + Tech.Startwert;

                // NCI-Datei hier (von außen) eröffnen und schliessen
                // WZ-Wechsel

                WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

                // Relais aktivieren
                RelaisStatusAendern(Tech.RelaisVor, writer);

                // DIN-Eingänge abfragen
                DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
                DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

                // Dosierventil aktivieren
                MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

                // Eilgang auf Z-Sicherheitsabstand fahren
                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                // The header is written once per call. The spindle start is written later, inside
                // the loop, once for each block.
                ZEilgang(SuchTiefe, ZAusspannposition, true, Tech.Achsentausch, writer);

                // The zero-point shift is applied to SuchTiefe once, and all retracts in both
                // blocks use the shifted value.
                ZNullpunktVersch(ref SuchTiefe, Tech.ZNullpunktVersch, writer);

                // There is one iteration per U angle. Each iteration contains a complete roughing
                // block followed by a complete finishing block.
                do
                {
                    // Schleife über die Winkel

                    Tech = TechTemp;
                    // Together with the restore of Tech just above, each angle's roughing starts
                    // from the entry technology and an untouched copy of the contour. This is
                    // needed because the preparation call receives the list by ref and the
                    // roughing depth is changed on Tech.
                    TempBahnList = (BahnTyp[])CAM.MachTiefeKopie(TempBahnListTemp);

                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        // wenn ( die Anzahl größer 1 ist und nicht die 1. Ebene bearbeitet wird) oder
                        // (die Anzahl der Winkelstellungen größer 1 ist und nicht die 1. Ebene bearbeitet wird);
                        if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        {
                            // The U axis is positioned once per angle, before roughing. Finishing
                            // of the same angle runs at that same position.
                            UAchseInWinkelstellung(Tech.StartwinkelU + UWinkel, Tech.VorschubZ, writer);
                        }
                    }

                    // The counter is decreased at the top of the angle. Directly after this, the
                    // roughing depth is reduced by the allowance. For example, Tiefe 5 with
                    // SchlichtenAufmass 0.5 roughs to 4.5.
                    UAnZaehler--;

                    // Schruppen bis auf das Schlichtaufmaß
                    Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;

                    // This check sits inside the angle loop. A failure returns with 165 after the
                    // header, and possibly earlier angles, have already been written to writer.
                    if (Tech.Bahnkorrektur != 1 && Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }

                    if (Tech.Bahnkorrektur == 4) Richtung = 1;
                    else if (Tech.Bahnkorrektur == 5) Richtung = 2;
                    else Richtung = 0;

                    // Bahnkorrektur: Logik zur Bearbeitungsrichtung verdrehen
                    isKonstFill = GetKonstRichtFill(ref TempBahnList, 0, TempBahnList.Length - 1, Tech.Bearbeitungsrichtung);
                    if (isKonstFill == 0)
                    {
                        if (Richtung == 1) Richtung = 2;
                        else if (Richtung == 2) Richtung = 1;
                    }

                    // Roughing uses the overload with the extra true argument. The finishing block
                    // below calls the form without it.
                    DllvorbereitenAufrufen(ref TempBahnList, Tech, Richtung, true, ref ErrorCode);
                    if (ErrorCode != 0) { return; }

                    // STARTPUNKT bestimmen 
                    Start.X = TempBahnList[0].TeilBahn.XA;
                    Start.Y = TempBahnList[0].TeilBahn.YA;

                    // The spindle start is written with true before roughing and with false before
                    // finishing, both inside every angle.
                    SpindelChangeStart(Tech, true, writer);

                    // The approach/retract roughing uses the same conditions and helix setup as
                    // the roughing-only branch.
                    if (Tech.Werkzeugdurchmesser > 0 && Richtung > 0 && Tech.AnAbfahren)
                    {
                        if (TempBahnList[0].Befehl != 2 && TempBahnList[0].Befehl != 3) { helixEintauchen = false; }	// nur bei Kreisbahnen möglich

                        // Override von manueller Zustellung auf Helix-Zustellung: Radiusüberlappung
                        UeberlappFakIntern = Tech.Werkzeugdurchmesser / 2 * Tech.UeberlappFakEintauchen / 100.0;

                        if (TempBahnList[0].Befehl == 3) { helixRichtung = true; }
                        else { helixRichtung = false; }

                        // The depth and the helix tracking start anew for roughing. Both carry
                        // over into the finishing block below.
                        ZielTiefe = Tech.Startwert;
                        SichZA = SichZE;        // Startwert

                        do
                        {
                            // Tiefenschleife
                            ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);

                            // With Startwert 0, reduced Tiefe 4.5 and Zustellung 2, the passes go
                            // to -2, -4 and -4.5. Only -2 matches this first-pass test.
                            if (ZielTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            {
                                // Startpunkt in Datei
                                CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                                StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer);

                                // Mindermenge aktivieren
                                MindermengendosierungAktivieren(writer);
                            }
                            else
                            {
                                CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, false, Tech, false);
                            }

                            ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
                            if (!helixEintauchen)
                            {
                                CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            else
                            {
                                if (SichZA != SichZE)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(SichZA, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                                }
                                CamUtil.SchreibeInDateiZZustellungHelixAnAb(Start.X + TempBahnList[0].I, Start.Y + TempBahnList[0].J, Start.X, Start.Y, SichZA, ZielTiefe,
                                    writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, helixEintauchen, helixRichtung, helixSegmentAnzahl, UeberlappFakIntern);

                                // After roughing, ZielTiefe and SichZA both hold the last roughing
                                // depth. In the example, that is -4.5.
                                SichZA = ZielTiefe;
                            }

                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);

                            Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech);

                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                            ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);

                        } while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        // After the final retract, the tool goes back to the start point and
                        // descends again to the last roughing depth, with a straight feed or a
                        // helix. It then turns the dosing path on, ready for the finishing block.
                        CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                        if (!helixEintauchen)
                        {
                            CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                        }
                        else
                        {
                            if (SichZA != SichZE)
                            {
                                CamUtil.SchreibeInDateiZZustellung(SichZA, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                            }
                            CamUtil.SchreibeInDateiZZustellungHelixAnAb(Start.X + TempBahnList[0].I, Start.Y + TempBahnList[0].J, Start.X, Start.Y, SichZA, ZielTiefe,
                                writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false, helixEintauchen, helixRichtung, helixSegmentAnzahl, UeberlappFakIntern);

                            SichZA = ZielTiefe;
                        }
                        // The dosing-path flag is left on when roughing ends.
                        CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                    }
                    else
                    {
                        // kein Anfahren an Kontur
                        ZielTiefe = Tech.Startwert;
                        // In roughing without approach, the passes follow one another without a
                        // retract. The retract comes only at the end of the finishing block.
                        do
                        {
                            // Tiefenschleife
                            ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);
                            if (ZielTiefe == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                            {
                                // Startpunkt in Datei
                                CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                                // The start positioning and the descent to SichZE are written only
                                // on the first roughing pass.
                                StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer);
                                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);

                                // Mindermenge aktivieren
                                MindermengendosierungAktivieren(writer);

                                ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
                            }
                            else
                            {
                                CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, false, Tech, false);
                            }

                            CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            // Each roughing pass traces the contour at ZielTiefe. No dosing-path
                            // line is written between passes in this block.
                            Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech);

                        } while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);
                    }

                    // With DAT.A.EwigUpdate set, comment lines are written into the output to mark
                    // the switch from roughing to finishing.
                    if (DAT.A.EwigUpdate) { writer.WriteLine(";Ende Schruppen, Bahn geschlossen"); }
                    if (DAT.A.EwigUpdate) { writer.WriteLine(";Beginn Schlichten, Bahn geschlossen"); }

                    // The entry technology and a new contour copy are restored, so finishing uses
                    // the full Tiefe and prepares the path again.
                    Tech = TechTemp;
                    TempBahnList = (BahnTyp[])CAM.MachTiefeKopie(TempBahnListTemp);

                    // A failure here also returns after the roughing of this angle has already
                    // been written.
                    if (Tech.Bahnkorrektur != 1 && Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }

                    // Bahnkorrektur =1 keine Korrektur
                    // Bahnkorrektur =4 Innen
                    // Bahnkorrektur =5 Aussen

                    if (Tech.Bahnkorrektur == 4) Richtung = 1;
                    else if (Tech.Bahnkorrektur == 5) Richtung = 2;
                    else Richtung = 0;

                    // Bahnkorrektur: Logik zur Bearbeitungsrichtung verdrehen
                    isKonstFill = GetKonstRichtFill(ref TempBahnList, 0, TempBahnList.Length - 1, Tech.Bearbeitungsrichtung);
                    if (isKonstFill == 0)
                    {
                        if (Richtung == 1) Richtung = 2;
                        else if (Richtung == 2) Richtung = 1;
                    }

                    // Sing-Dll vor der Berechnung der Bearbeitungsbahn für die TempBahnList aufrufen

                    DllvorbereitenAufrufen(ref TempBahnList, Tech, Richtung, ref ErrorCode);
                    // Fehler waere hier immer Schnittstellenproblem, kann nicht vorkommen weil im Vorfeld abgeprüft wurde.	
                    if (ErrorCode != 0) { return; }

                    // STARTPUNKT bestimmen 
                    Start.X = TempBahnList[0].TeilBahn.XA;
                    // The start point is read again from the contour as prepared for finishing.
                    Start.Y = TempBahnList[0].TeilBahn.YA;

                    // This spindle start, with false, opens the finishing block.
                    SpindelChangeStart(Tech, false, writer);

                    if (Tech.Werkzeugdurchmesser > 0 && Richtung > 0 && Tech.AnAbfahren)
                    {
                        // Anfahren an Kontur und abfahren von Kontur
                        // oder Eintauchen in das Material vom Werkzeug aus und heraustreten aus dem Material aus dem Werkzeugbereich

                        if (TempBahnList[0].Befehl != 2 && TempBahnList[0].Befehl != 3) { helixEintauchen = false; }	// nur bei Kreisbahnen möglich

                        // Override von manueller Zustellung auf Helix-Zustellung: Radiusüberlappung
                        UeberlappFakIntern = Tech.Werkzeugdurchmesser / 2 * Tech.UeberlappFakEintauchen / 100.0;

                        if (TempBahnList[0].Befehl == 3) { helixRichtung = true; }
                        else { helixRichtung = false; }

                        // SichZA is reset to the clearance height, but ZielTiefe is not reset. It
                        // keeps the last roughing depth, so finishing continues from there instead
                        // of from Startwert.
                        SichZA = SichZE;        // Startwert

                        do
                        {
                            // Tiefenschleife
                            ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);

                            // Unlike roughing, this compares against Startwert - Zustellung
                            // without clamping. In the example, the first finishing depth is
                            // Max(-5, -4.5 - 2) = -5, which does not equal -2. The else branch is
                            // therefore taken, and a single pass reaches -5 before the loop ends.
                            if (ZielTiefe == Tech.Startwert - Tech.Zustellung)
                            {
                                // Startpunkt in Datei
                                CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                                StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer);

                                // Mindermenge aktivieren
                                MindermengendosierungAktivieren(writer);
                            }
                            else
                            {
                                // Finishing links back to Start with the extra true arguments of
                                // SchreibenInDatei, where roughing passes false.
                                CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, true, Tech, false, true); ;
                            }

                            ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
                            // Für den Fall, dass nicht helixartig eingetaucht wird (siehe unten)
                            if (!helixEintauchen)
                            {
                                // The plunge uses VorschubSchlichten as its second feed, where the
                                // roughing plunges above pass Vorschub.
                                CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false); ;
                            }
                            // Für den Fall, dass helixartig eingetaucht wird
                            else
                            {
                                if (SichZA != SichZE)
                                {
                                    CamUtil.SchreibeInDateiZZustellung(SichZA, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false); ;
                                }
                                CamUtil.SchreibeInDateiZZustellungHelixAnAb(Start.X + TempBahnList[0].I, Start.Y + TempBahnList[0].J, Start.X, Start.Y, SichZA, ZielTiefe,
                                    writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false, helixEintauchen, helixRichtung, helixSegmentAnzahl, UeberlappFakIntern);

                                SichZA = ZielTiefe;
                            }


                            // The contour is traced with the finishing flag, the extra true
                            // argument of Bahn_abfahren.
                            Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech, true);


                            CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                            ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);

                        } while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                    }
                    else
                    {
                        // kein Anfahren an Kontur
                        do
                        {

                            // Depth continues from the roughing end. For example, -4.5 with
                            // Zustellung 2 steps to Max(-5, -6.5) = -5, so one pass normally
                            // finishes the allowance when it is smaller than Zustellung.
                            ZielTiefe = Math.Max(Tech.Startwert - Tech.Tiefe, ZielTiefe - Tech.Zustellung);
                            if (ZielTiefe == Tech.Startwert - Tech.Zustellung)
                            {
                                // Startpunkt in Datei
                                CamUtil.StartpunktInDatei(Start.X, Start.Y, Tech.Achsentausch, writer);
                                StopHandbedFraesen_Teilapparat_Nullpunkt(Start.X, Start.Y, SuchTiefe, Tech, writer);

                                MindermengendosierungAktivieren(writer);
                                ZEilgang(SichZE, ZAusspannposition, false, Tech.Achsentausch, writer);
                            }
                            else
                            {
                                // The link back to Start uses the finishing flags, as in the
                                // approach branch of this block.
                                CamUtil.SchreibenInDatei(Start, AkualPunkt, writer, true, Tech, false, true);
                            }

                            CamUtil.SchreibeInDateiZZustellung(ZielTiefe, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false);

                            Bahn_abfahren(TempBahnList, ref AkualPunkt, writer, SuchTiefe, ZielTiefe, SichZE, Tech, true);

                        } while (ZielTiefe - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);

                        // Depth control goes off and the tool retracts once, after the last
                        // finishing pass.
                        CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);

                        ZEilgang(SuchTiefe, ZAusspannposition, false, Tech.Achsentausch, writer);

                    }

                    if (DAT.A.EwigUpdate) { writer.WriteLine(";Ende Schruppen, Bahn geschlossen"); }

                    // The angle offset adds up at the end of each combined roughing and finishing
                    // iteration, before dosing is switched off.
                    UWinkel = UWinkel + Tech.WinkelVersatzU;
                    // Mindermenge deaktivieren
                    MindermengendosierungDeaktivieren(writer);

                } while (UAnZaehler > 0);

            }

            #endregion

            // Relais ausschalten
            RelaisStatusAendern(Tech.RelaisNach, writer);

            // DIN-Eingänge abfragen
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
            // The footer is written once, after all angles. Tech at this point is the copy
            // restored from TechTemp, so the relay and DIN fields are the entry values.
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);

            // Nuller aufheben
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }
    }

}
