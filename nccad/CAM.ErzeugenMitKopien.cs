/*
 * Generates the CNC program for the active drawing into a temporary CAM file and repeats the whole
 * machining pass once for each linear copy. Element records are first snapshotted into
 * TempCAD_Daten, with deep copies kept in TempCAD_Daten_Orig; every pass re-clones from that
 * template so it starts with nothing marked processed and unshifted, then applies the current copy
 * offset. Within a pass, elements on the active plane are visited in the order of
 * Technologie.NR_Fertigung. Each element picks up group settings from DAT.A.CAD_Groups and is
 * either dispatched by Typ to a CM_M.CAM routine or chained with same-group elements into open
 * contours, closed contours or pockets with islands. Output goes to fs, a parallel log gets one
 * success or failure line per directly machined element, and error codes are gathered into one
 * message before the spindle-off, unclamp-position and program-end blocks are written.
 */
using System;
using System.Globalization;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.IO;
using KOSY_UTILS;
using MAGL;
using STRUDAT;
using INTERPRETER;
using nccad;
using MISC;
using CodeConverter;
using Sprache_nccad;

namespace nccad
{
	public partial class CAM
	{
		/// <summary>
		/// Works on DAT.A.FileNr and writes through the static frmMaster streams. ErrorCode is set
		/// to 200 when the user declines the missing-definition prompt. Codes raised while
		/// machining are shown to the user and then cleared, so after a full run a nonzero
		/// ErrorCode can only come from the unclamp-position step. An early return after a failed
		/// copy offset leaves the SetzeKopieOffset code in place.
		/// </summary>
		public static void CAM_erzeugen_mitKopien(ref int ErrorCode, frmMaster myMaster)
		{
			// Result of Pruefe_BahnGeschlossen for the path most recently built by one of the
			// Bahn_* routines.
			bool Bahngeschlossen = false;
			// Working technology for the element being machined: the element's own technology with
			// the group-level fields copied over it.
			STRUDAT.Strukturen.TECHNOLOGIE TempTechnologie = new STRUDAT.Strukturen.TECHNOLOGIE();
			string AktErrorText = "";
			// Z of the last Typ 25 element in the drawing (set in the loop further down). It is
			// passed to every CM_M.CAM call and stays 0 when the drawing has no such element.
			double tech_Zwischen_Ebene = 0;

			// Per-run machine state in DAT.A is reset before any output is generated, so nothing
			// carries over from an earlier run.
			DAT.A.AusspannposGesetzt = false;

			int AktErrorCode = 0;
			int AktErrorCode1 = 0;
			DAT.A.CAMSpeedCurrent = 0;
			DAT.A.CAMWZNr = 0;
			DAT.A.CAMSchreibeF = false;

			// Running maxima over all eligible elements. They are not reset between copy passes,
			// so DAT.A.AktSichAbstand stays the same or grows from one copy to the next.
			double Teilapparat_MaxSichAbstand = 0;
			double Teilapparat_MaxNullpunktVers = 0;

			// Set when the start element or a same-group partner is a 3D polygon (Typ 52). It
			// routes the group to the 3D path builder and is cleared as soon as that route is
			// taken.
			bool Flag_3DPolygon_mitAchsen = false;
			// Controls whether the do-loop runs another pass; CheckAndSetCopyParameter sets it
			// again at the end of each successful pass.
			bool Flag_Kopie_aktiv = false;

			// Highest group count over all planes; it sizes the per-group flag arrays indexed as
			// [group, plane].
			int GruppeAnzahl = 0;

			// The progress window is shown before the long loop, and DoEvents lets it paint before
			// work starts.
			MISC.frmFortschrittsAnzeige frmAnzeige = new MISC.frmFortschrittsAnzeige(TexteNccad.GetText(10082), TexteNccad.GetText(10083), TexteNccad.GetText(10085));
			frmAnzeige.Show();
			Application.DoEvents();


			// Both arrays get Count+1 slots because elements are addressed from index 1; slot 0 is
			// never filled by the loops below.
			Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref TempCAD_Daten, DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + 1);
			Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref TempCAD_Daten_Orig, DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + 1);

			//Zaehlerstände zusätzlich in ein Recordfeld des simulierten Bereich schreiben.
			//Dieses wird zur Berechnung im Bezug von "Sonderzähler aus einem Bereich vorhanden"
			//verwendet.

			for (int xyz = 1; xyz <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; xyz++)
			{
				// Typ 7, 8, 9, 10 and 11 are the text-engraving types dispatched further down.
				// Their simulated counters are seeded from the stored counter: Zaehlerstand 5 with
				// Schrittweite 2 gives LetzteNumSim 5 and FolgeNumSim 7.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][xyz].Typ == 9 || DAT.A.CAD_Daten[DAT.A.FileNr][xyz].Typ == 7 || DAT.A.CAD_Daten[DAT.A.FileNr][xyz].Typ == 8 || DAT.A.CAD_Daten[DAT.A.FileNr][xyz].Typ == 10 || DAT.A.CAD_Daten[DAT.A.FileNr][xyz].Typ == 11)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][xyz].GravurText.LetzteNumSim = DAT.A.CAD_Daten[DAT.A.FileNr][xyz].GravurText.Zaehlerstand;
					DAT.A.CAD_Daten[DAT.A.FileNr][xyz].GravurText.FolgeNumSim = DAT.A.CAD_Daten[DAT.A.FileNr][xyz].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][xyz].GravurText.Schrittweite;
				}
			}

			for (int xyz = 1; xyz <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; xyz++)
			{
				// The working set takes the records by plain assignment, while the next loop
				// stores deep copies in TempCAD_Daten_Orig. Changes made to TempCAD_Daten while
				// machining therefore never reach the template that each copy pass is rebuilt
				// from.
				TempCAD_Daten[xyz] = DAT.A.CAD_Daten[DAT.A.FileNr][xyz];
			}
			for (int xyz = 1; xyz <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; xyz++)
			{
				TempCAD_Daten_Orig[xyz] = (STRUDAT.Strukturen.CAD_DATEN)MISC.MiscUtils.MachTiefeKopie(TempCAD_Daten[xyz]);
			}

			CAM_Bearbeitung_Zuruecksetzen();


			//Ermittle maximale Anzahl Gruppen über alle Ebenen
			for (int ikx = 1; ikx <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; ikx++)
			{
				// Math.Max keeps the largest CAD_Groups_Count; for plane counts of 3, 7 and 5 the
				// result is 7.
				GruppeAnzahl = Math.Max(GruppeAnzahl, DAT.A.CAD_Planes[DAT.A.FileNr][ikx].CAD_Groups_Count);
			}
			//Falls erforderlich , bisher vorhandene Arrays ggf. erweitern(GroupNr,Ebene)
			if (GruppeAnzahl > DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr].GetUpperBound(0))
			{
				AllgUtils.ResizeMultidArrayBool(ref DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr], GruppeAnzahl + 1, DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
			}
			if (GruppeAnzahl > DAT.A.CAD_Groups_MitNullpunkt[DAT.A.FileNr].GetUpperBound(0))
			{
				AllgUtils.ResizeMultidArrayBool(ref DAT.A.CAD_Groups_MitNullpunkt[DAT.A.FileNr], GruppeAnzahl + 1, DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
			}


			//Initialisiere die Arrays, um daran Daten für die CNC-Berechnung unter
			//den jeweils zugehörigen Gruppen-Nr. einer Ebene zu spechern.
			//Es kann somit bei der Ausgabe zum Beispiel schnell nachgesehen werden,
			//ob der Parameter Stop-Handb oder MitNullpunkt bei der Gruppe (angezeigt im Baum)
			//gesetzt wurde.
			for (int ix = 0; ix <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; ix++)
			{
				// Only entries up to GruppeAnzahl and up to the plane count, including index 0 in
				// both dimensions, are cleared. Slots beyond these keep their old values when the
				// array is larger.
				for (int xy = 0; xy <= GruppeAnzahl; xy++)
				{
					DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][xy, ix] = false;
					DAT.A.CAD_Groups_MitNullpunkt[DAT.A.FileNr][xy, ix] = false;
				}
			}


			//******************** Der eigentliche Apparat für CAM beginnt **********************
			ErrorCode = 0;
			// ix2 is declared outside the loop because the reset loop below uses it.
			int ix2 = 0;


			//Setze das Array 'Zugehoerige_Teile' im ersten
			//Element komplett auf Null zurück.
			for (ix2 = 0; ix2 <= Zugehoerige_Teile_Count; ix2++)
			{
				// Entries up to the old count are zeroed, and then a count of -1 marks the list as
				// empty. The pocket branch checks for -1 to tell that no partner element was
				// added.
				Zugehoerige_Teile[ix2] = 0;
			}
			Zugehoerige_Teile_Count = -1;

			// Zum Ausgabedatei öffnen
			frmMaster.fsTempCam.Close();
			// The previous temp stream is closed and its file deleted, so the OpenOrCreate below
			// always starts a fresh file at position 0 and no old text is left behind.
			File.Delete(frmMaster.TempCamFileName);
			frmMaster.fsTempCam = new FileStream(frmMaster.TempCamFileName, FileMode.OpenOrCreate, FileAccess.Write);
			frmMaster.fsTempCam.Position = 0;
			StreamWriter fs = new StreamWriter(frmMaster.fsTempCam);
			// Three header lines plus a ';' separator open every output file, even for an empty
			// drawing.
			fs.WriteLine(TexteNccad.GetText("hhs121017_1"));
			fs.WriteLine(TexteNccad.GetText("hhs121017_2"));
			fs.WriteLine(TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
			fs.WriteLine(";");

			// An empty drawing closes the writer here and ends the run.
			if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count < 0)
			{
				fs.Flush();
				fs.Close();
				frmAnzeige.Close();
				return;
			}

			// G90 selects absolute coordinates; it is written only once the drawing is known to be
			// non-empty.
			fs.WriteLine("G90");

			// Ein Protokoll Datei für das Löschen erstellen


			frmMaster.fsTempCamRep.Close();
			// The log file is recreated the same way as the CAM file and receives the same header.
			File.Delete(frmMaster.TempCamRepFileName);
			frmMaster.fsTempCamRep = new FileStream(frmMaster.TempCamRepFileName, FileMode.OpenOrCreate, FileAccess.Write);
			frmMaster.fsTempCamRep.Position = 0;
			StreamWriter fsprot = new StreamWriter(frmMaster.fsTempCamRep);
			fsprot.WriteLine(TexteNccad.GetText("hhs121017_1"));
			fsprot.WriteLine(TexteNccad.GetText("hhs121017_2"));
			fsprot.WriteLine(TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
			fsprot.WriteLine(";");

			// When Pruefe_BAE fails in Betriebsmode 1, 4 or 7, the user is asked whether to
			// continue. Answering No marks the drawing as changed and returns ErrorCode 200 before
			// anything else is written. The non-short-circuit | evaluates all three mode tests.
			if (!Pruefe_BAE())
			{
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7)
				{
					//Checkt, ob im programm-File etwas definiert wurde.
					string TempText6 = TexteNccad.GetText("WH231");
					string TempTitle6 = TexteNccad.GetText(5341);
					MessageBoxButtons DummyButton6 = MessageBoxButtons.YesNo;
					DialogResult Result6 = MessageBox.Show(TempText6, TempTitle6, DummyButton6);
					if (Result6 == DialogResult.No)
					{
						//alles bis jetzt schließen                NICHT OK!
						fs.Flush();
						fs.Close();
						frmMaster.Flag_CAD_Changed = true;
						ErrorCode = 200;
						frmAnzeige.Close();
						return;
					}
				}
			}

			// Output words and timing values in DAT.A are set to their start values before the
			// first element writes commands.
			DAT.A.MainSpindleLastRPM = 0;

			// gibt die Relais die eingeschaltet sind \
			DAT.A.RelaisWort = 255;
			// gibt die DOut die eingeschaltet sind   / beziehen sich auf DOut(w,1)
			DAT.A.DoutWort = 255;
			// gibt die DOut die eingeschaltet sind   / beziehen sich auf DOut(w,2)
			DAT.A.DoutWortAchsen = 255;
			// gibt die eingeschaltenen Relais an \
			DAT.A.DosierRelais = 255;
			// Defniert die Entlüftungszeit
			DAT.A.DosierZeit = 0;
			// Gibt die Verweilzeit an
			DAT.A.WarteZeit = 0;


			// Ist DosierMeMode aktiv oder nicht. \

			DAT.A.MMDosierungFlag = false;

			// Every Typ 25 element overwrites the value, so the last one in index order wins.
			for (int ix = 1; ix <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ix++)
			{
				if (TempCAD_Daten[ix].Typ == 25)
				{
					tech_Zwischen_Ebene = TempCAD_Daten[ix].Punkt.Z;
				}
			}

			// File-level scale is loaded here. A group scale may multiply it per element, it is
			// restored after each element, and it is reset to 1 at the end.
			DAT.A.MitMassstab = DAT.A.File_Data[DAT.A.FileNr].MitMassstab;
			DAT.A.Scale = DAT.A.File_Data[DAT.A.FileNr].Massstab;
			DAT.A.CopyCounterX = 0;
			DAT.A.CopyCounterY = 0;
			DAT.A.CopyCounterXY = 0;
			double tech_Copy_X_Offset = 0;
			double tech_Copy_Y_Offset = 0;

			// Adds up to (X+1)*(Y+1)-1, the number of copies besides the original; with 2 copies
			// in X and 3 in Y: 2*3+2+3 = 11. AnzahlCopyXY keeps this total for the copy comment
			// written into the output.
			DAT.A.CopyCounterXY = DAT.A.AnzahlCopyX * DAT.A.AnzahlCopyY + DAT.A.AnzahlCopyX + DAT.A.AnzahlCopyY;
			DAT.A.AnzahlCopyXY = DAT.A.CopyCounterXY;

			// Plane mode and Betriebsmode 11 both switch copying off and zero the counter. In
			// plane mode with automatic multi-side operation, a zero-point shift is written first.
			// If copies are set but CopyActive is false, no branch runs: Flag_Kopie_aktiv stays
			// false while CopyCounterXY keeps its computed value.
			if (DAT.A.File_Data[DAT.A.FileNr].NEbene == true)
			{
				Flag_Kopie_aktiv = false;
				DAT.A.CopyCounterXY = 0;
				if (DAT.A.File_Data[DAT.A.FileNr].AutomMehrseitenbetrieb == true && DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
				{
					NullpunktVerschieben(fs);
				}
			}
			else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11)
			{
				Flag_Kopie_aktiv = false;
				DAT.A.CopyCounterXY = 0;
			}
			else if ((DAT.A.AnzahlCopyX != 0 || DAT.A.AnzahlCopyY != 0) && DAT.A.CopyActive)
			{
				if (DAT.A.DevFlagScaleDrawing == true && DAT.A.MitMassstab == true)
				{
					// The notice gets an extra text line when drawing scaling is enabled and the
					// file uses a scale.
					MessageBox.Show(TexteNccad.GetText(3780) + "\r\n\r\n" + TexteNccad.GetText(10721), TexteNccad.GetText(3763), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					MessageBox.Show(TexteNccad.GetText(3780), TexteNccad.GetText(3763), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				Flag_Kopie_aktiv = true;
			}

			// One iteration per copy; the first iteration machines the original with offsets 0.
			do
			{
				//bei linearer Kopie Flaggen am Anfang komplett zurücksetzen, sonst keine Wirkung
				if (Flag_Kopie_aktiv == true)
				{
					// Once the counter reaches zero this becomes the last pass, and the flag stays
					// false unless CheckAndSetCopyParameter sets it again.
					if (DAT.A.CopyCounterXY == 0)
					{
						Flag_Kopie_aktiv = false;

					}
				}

				//für einzelne Kopie

				for (int ix = 1; ix <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ix++)
				{
					// Each pass restarts from the deep-copied template. All Bearbeitet flags are
					// back to their snapshot state and geometry is unshifted before the offset is
					// applied.
					TempCAD_Daten[ix] = (STRUDAT.Strukturen.CAD_DATEN)MISC.MiscUtils.MachTiefeKopie(TempCAD_Daten_Orig[ix]);
				}

				//Nullpunktverschiebung
				SetzeKopieOffset(ref TempCAD_Daten, tech_Copy_X_Offset, tech_Copy_Y_Offset, out ErrorCode);

				//Fehler im Copy aufgetreten
				if (ErrorCode != 0)
				{
					// Ends the run at once with the code from SetzeKopieOffset.
					return;
				}

				//Sichere Abstand

				for (int ix = 1; ix <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ix++)
				{
					// An element counts when it is unprocessed, visible, not documentation, in a
					// nonzero group and has a defined technology. Unlike the machining loop, this
					// scan does not filter by plane.
					if (TempCAD_Daten[ix].Bearbeitet == false && TempCAD_Daten[ix].Visible == true && TempCAD_Daten[ix].Dokumentation == false && TempCAD_Daten[ix].Technologie.Group != 0 && TempCAD_Daten[ix].Technologie.Definiert == true)
					{
						Teilapparat_MaxSichAbstand = Math.Max(Teilapparat_MaxSichAbstand, TempCAD_Daten[ix].Technologie.SichAbstand);
						Teilapparat_MaxNullpunktVers = Math.Max(Teilapparat_MaxNullpunktVers, TempCAD_Daten[ix].Technologie.ZNullpunktVersch);
					}
				}
				//Die Nullpunktverschiebung wird am nächsten Freifahrtabstand noch einmal drauef addiert  2019/11/28

				DAT.A.AktSichAbstand = Teilapparat_MaxSichAbstand + Teilapparat_MaxNullpunktVers;

				// IxTeile is the manufacturing order number, from 1 to the element count; the
				// inner loop looks for the element carrying that number.
				for (int IxTeile = 1; IxTeile <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; IxTeile++)
				{
					//bei Anzeige einer Fehlermeldung hier die Schleife proforma beenden,
					//man kann ihr nichts mehr nutzen
					if (ErrorCode != 0 | AktErrorCode != 0 | AktErrorCode1 != 0)
					{
						if (ErrorCode == -1)
						{
							ErrorCode = 0;
						}
						else
						{
							if (ErrorCode != 0)
							{
								AktErrorText = AktErrorText + frmMaster.myMiscutil.GetNccadError(ErrorCode);
								ErrorCode = 0;
							}
							if (AktErrorCode != 0)
							{
								AktErrorText = AktErrorText + frmMaster.myMiscutil.GetNccadError(AktErrorCode);
								AktErrorCode = 0;
							}
							if (AktErrorCode1 != 0)
							{
								AktErrorText = AktErrorText + frmMaster.myMiscutil.GetNccadError(AktErrorCode1);
								AktErrorCode1 = 0;
							}

							MessageBox.Show(AktErrorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						break;
					}

					for (int IxTeileR = 1; IxTeileR <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; IxTeileR++)
					{
						// When the element with this order number is already processed, for
						// example consumed by an earlier group path, the scan for this number
						// stops.
						if (TempCAD_Daten[IxTeileR].Technologie.NR_Fertigung == IxTeile)
						{
							if (TempCAD_Daten[IxTeileR].Bearbeitet == true)
							{
								break;

							}

						}
						// Same eligibility as the safety-distance scan, but limited to the active
						// plane. At most one element per order number starts machining here,
						// because its handling ends with a break.
						if (TempCAD_Daten[IxTeileR].Bearbeitet == false && TempCAD_Daten[IxTeileR].Visible == true && TempCAD_Daten[IxTeileR].Dokumentation == false && TempCAD_Daten[IxTeileR].Technologie.Group != 0 && TempCAD_Daten[IxTeileR].Technologie.Definiert == true && TempCAD_Daten[IxTeileR].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
						{
							if (TempCAD_Daten[IxTeileR].Technologie.NR_Fertigung == IxTeile)
							{

								//Prozessor Zeit abgeben:
								Application.DoEvents();

								// Typ 31 elements are only marked processed and produce no output.
								if (TempCAD_Daten[IxTeileR].Typ == 31)
								{
									TempCAD_Daten[IxTeileR].Bearbeitet = true;
								}
								else
								{
									//Übergabe der Technologie der Gruppe ohne Kopie
									TempTechnologie = TempCAD_Daten[IxTeileR].Technologie;

									//Extra STOP/Handbetrieb von der Gruppendefinition.
									TempTechnologie.STOPHandb = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.STOPHandb;

									//Extra Tiefenregelung mit Hub/Senk -> eingetragend im Technologie-Editor.
									TempTechnologie.Tiefenregelung = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefenregelung;

									//Extra Übernahme Wendeldaten falls benötigt:
									//wenn helixEintauchen auf True gesetzt ist dann soll
									//auch im Technologieeditor die Datenübernahme bzw. den Datensatz vorhanden sein
									TempTechnologie.HelixEintauchen = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.HelixEintauchen;

									//Extra Anfahr- und Abfahrbewegungen von der Gruppendefinition.
									TempTechnologie.AnAbfahren = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.AnAbfahren;

									//Übernahmen von der Gruppendefinition.
									TempTechnologie.UeberlappFakEintauchen = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.UeberlappFakEintauchen;
									TempTechnologie.MitNullpunkt = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.MitNullpunkt;
									TempTechnologie.WinkelU = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelU;
									TempTechnologie.Nullpunktnummer = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Nullpunktnummer;
									TempTechnologie.VorschubU = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubU;
									TempTechnologie.WinkelB = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelB;
									TempTechnologie.VorschubB = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubB;
									TempTechnologie.Achsentausch = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Achsentausch;
									TempTechnologie.MitGrMassstab = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].MitGrMassstab;
									TempTechnologie.GrMassstab = DAT.A.CAD_Groups[DAT.A.FileNr][TempTechnologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GrMassstab;


									// The group scale multiplies the file scale. File scale 2 and
									// group scale 0.5 give 1 for this element, and the file value
									// is restored once the element is done.
									if (DAT.A.DevFlagScaleGroup == true && TempTechnologie.MitGrMassstab == true)
									{
										DAT.A.MitMassstab = true;
										DAT.A.Scale = DAT.A.Scale * TempTechnologie.GrMassstab;
									}

									//*******************************************************************************************
									//Teilapparat für Gruppe von Objekten
									//***********************************************************************************
									Teilapparat_Nullpunkt(TempTechnologie, fs);
									// Pockets with islands accept only BearbeitungsTyp 5 or 6 and
									// no TrueType text (Typ 9); anything else sets error 359 and
									// writes no geometry.
									if (TempTechnologie.TascheMitInseln == true)
									{
										//Nur bei Linien, Kreisbögen und Kreise ist es Möglich Taschen mit Inseln zu machen.
										if ((TempTechnologie.BearbeitungsTyp == 6 || TempTechnologie.BearbeitungsTyp == 5) && TempCAD_Daten[IxTeileR].Typ != 9)
										{
											//1. Schritt: Suche alle, zur Group zugehörige Linien
											//heraus und trage sie im Array 'Zugehoerige_Teile'
											//ein. Da zu viel Elemente angelegt und somit initialisiert
											//sind, wird im weiteren Zuge der Variable 'Zugehoerige_Teile_Count'
											//ein Wert größer Null zugewiesen.

											Zugehoerige_Teile_Count = -1;
											// Gathers unprocessed tree-visible elements of the
											// same group. Unlike the contour chaining further
											// down, this scan does not filter by plane.
											for (int xx = 1; xx <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; xx++)
											{
												if (TempTechnologie.Group == TempCAD_Daten[xx].Technologie.Group && TempCAD_Daten[xx].Bearbeitet == false && TempCAD_Daten[xx].nichtImBaumAnzeigen == false)
												{
													if ((IxTeileR != xx))
													{

														ObjektMitGleicherTechErmitteln(IxTeileR, xx);

													}
												}
											}
											//2.Schritt: Array in Bahnen Verarbeiten
											int Teile = 1;
											int xy = 0;
											// If no partner was added, the list holds just the
											// start element. The array is first enlarged to 10
											// slots when it has 2 or fewer.
											if (Zugehoerige_Teile_Count == -1)
											{
												Zugehoerige_Teile_Count = 0;
												if ((Zugehoerige_Teile.Length <= 2))
												{
													Array.Resize(ref Zugehoerige_Teile, 10);
												}
												Zugehoerige_Teile[0] = IxTeileR;

											}


											//Convert Array Data in Task Data (Groove or Island)
											for (int xx = 0; xx <= Zugehoerige_Teile_Count; xx++)
											{

												// IxTeileR is reused as the loop element, so after
												// this loop it points to the last listed element,
												// not to the one that started the group.
												IxTeileR = Zugehoerige_Teile[xx];
												if (TempCAD_Daten[IxTeileR].Bearbeitet == false)
												{
													// Rectangles, circles, slots and ellipses each form
													// a closed path by themselves and are marked
													// processed here. Other types go through
													// Bahn_ermitteln, which chains them from the partner
													// data.
													if (TempCAD_Daten[IxTeileR].Typ == 3)
													{
														//Rechteck
														Bahn_AusRechteck(IxTeileR);
														TempCAD_Daten[IxTeileR].Bearbeitet = true;
													}
													else if (TempCAD_Daten[IxTeileR].Typ == 4)
													{
														//Kreis
														Bahn_AusKreis(IxTeileR);
														TempCAD_Daten[IxTeileR].Bearbeitet = true;
													}
													else if (TempCAD_Daten[IxTeileR].Typ == 17)
													{
														//Langloch
														Bahn_AusLangloch(IxTeileR);
														TempCAD_Daten[IxTeileR].Bearbeitet = true;
													}
													else if (TempCAD_Daten[IxTeileR].Typ == 18)
													{
														//Ellipse
														Bahn_AusEllipse(IxTeileR);
														TempCAD_Daten[IxTeileR].Bearbeitet = true;
													}
													else
													{
														//Linien, andere Bahnen
														Bahn_ermitteln(IxTeileR);
													}
													//3. Schritt: Prüfen und Holen aller Bahnen
													Bahngeschlossen = Pruefe_BahnGeschlossen();
													// Each closed path is appended through
													// Bahn_TascheInseln_ermitteln, with Teile as its
													// 1-based contour number and xy as its write offset.
													// Paths of 12 and 8 segments land at offsets 0 and
													// 12, for 20 in total. An open path sets error 360
													// and is not appended.
													if (Bahngeschlossen == true)
													{
														Bahn_TascheInseln_ermitteln(Teile, xy);
														//Schreibmarker 'xy'um die Länge des Arrays
														//im Schritt höher setzen.
														xy += TempBahnList.Length;

														Teile += 1;
													}
													else
													{
														AktErrorCode = 360;
													}

												}
											}

											//Resize it again to the exact size
											Array.Resize<STRUDAT.Strukturen.BahnTyp>(ref TempBahnListTascheInsel, xy);
											//Templates für Taschen mit Inseln erstellen.
											CM_M.CAM.TascheMitInseln(TempTechnologie, TempBahnListTascheInsel, fs, tech_Zwischen_Ebene, ref ErrorCode);

										}
										else
										{
											AktErrorCode1 = 359;
										}

									}
									else
									{
										// Direct machining is used unless BearbeitungsTyp is 3 or
										// 4, or it is 5 or 6 on anything other than TrueType text
										// (Typ 9 or 10). For example, type 6 on a rectangle goes
										// to the chaining branch, while type 6 on Typ 9 text is
										// engraved directly.
										if (TempTechnologie.BearbeitungsTyp != 3 && TempTechnologie.BearbeitungsTyp != 4 && (TempTechnologie.BearbeitungsTyp != 6 || TempCAD_Daten[IxTeileR].Typ == 9 || TempCAD_Daten[IxTeileR].Typ == 10) && (!(TempTechnologie.BearbeitungsTyp == 5 && TempCAD_Daten[IxTeileR].Typ != 9) || TempCAD_Daten[IxTeileR].Typ == 10))
										{
											// The element is marked before the call, so a failing
											// call is not retried later in the same pass.
											TempCAD_Daten[IxTeileR].Bearbeitet = true;

											// Each branch hands the matching geometry to CM_M.CAM
											// and writes one log line; the ErrorCode returned by
											// the call picks the success or FEHLERHAFT wording.
											if (TempCAD_Daten[IxTeileR].Typ == 2)
											{
												//Linie
												CM_M.CAM.Linie(TempCAD_Daten[IxTeileR].Gerade.P1, TempCAD_Daten[IxTeileR].Gerade.P2, TempTechnologie, fs, ref ErrorCode, tech_Zwischen_Ebene);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Gerade: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Gerade: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 3)
											{
												//Rechteck
												CM_M.CAM.Rechteck(TempCAD_Daten[IxTeileR].Rechteck, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Rechteck: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Rechteck: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 4)
											{
												//Vollkreis
												CM_M.CAM.Kreis(TempCAD_Daten[IxTeileR].KreisBogen, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Kreis: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Kreis: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 5)
											{
												//Vollbogen
												CM_M.CAM.Kreisbogen(TempCAD_Daten[IxTeileR].KreisBogen, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Bogen: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Bogen: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 6)
											{
												//Polyline
												CM_M.CAM.Polygon(TempCAD_Daten[IxTeileR].Polygon, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Polygon: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Polygon: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 12)
											{
												//Punkt
												CM_M.CAM.Punkt(TempCAD_Daten[IxTeileR].Punkt, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Punkt: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Punkt: " + IxTeileR + " FEHLERHAFT");
												}

											}
											//Für die in NcCad3 Punkte-Handling neueingeführten Punkte-Typen (z.B. Spitzendetektion:
											else if (TempCAD_Daten[IxTeileR].Typ == 200)
											{
												// Typ 200 points are passed as the whole record
												// rather than one geometry field, and without the
												// intermediate plane height.
												CM_M.CAM.CNC_Punkt(TempCAD_Daten[IxTeileR], TempTechnologie, fs, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil NC-Punkt: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil NC-Punkt: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 13)
											{
												//PunkteListe
												CM_M.CAM.PunkteListe(TempCAD_Daten[IxTeileR].PunkteListe, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil PunkteListe: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil PunkteListe: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 7)
											{
												//Gravurtext
												CM_M.CAM.OldTextGravieren(TempCAD_Daten[IxTeileR].TreeName, TempCAD_Daten[IxTeileR].Rechteck, ref TempCAD_Daten[IxTeileR].GravurText, TempTechnologie, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData, fs, tech_Zwischen_Ebene, ref ErrorCode);
												// Counters updated by the engraving are written back
												// to both the live data and the template. Since the
												// next copy pass is re-cloned from the template, the
												// numbering continues across copies instead of
												// restarting.
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;

												//Damit die Sondergravur in NCCAD3 im 3D-Tree richtig angezeigt wird
												TempCAD_Daten_Orig[IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												TempCAD_Daten_Orig[IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;
												// Only when no further copy is pending are the
												// special-engraving flag and number in the live data
												// cleared.
												if (Flag_Kopie_aktiv == false && DAT.A.CopyCounterXY == 0)
												{
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sondergravur = false;
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sonderzahl = 0;
												}
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext max/ez: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext max/ez: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 8)
											{
												//MultilineGravurtext
												CM_M.CAM.OldTextMultilineGravieren(TempCAD_Daten[IxTeileR].TreeName, TempCAD_Daten[IxTeileR].Rechteck, ref TempCAD_Daten[IxTeileR].GravurText, TempTechnologie, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData, fs, tech_Zwischen_Ebene, ref ErrorCode);
												// Same counter write-back as for single-line text,
												// so multiline text also continues its numbering on
												// the next copy.
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;

												//Damit die Sondergravur in NCCAD3 im 3D-Tree richtig angezeigt wird
												TempCAD_Daten_Orig[IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												TempCAD_Daten_Orig[IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;
												if (Flag_Kopie_aktiv == false && DAT.A.CopyCounterXY == 0)
												{
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sondergravur = false;
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sonderzahl = 0;
												}
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext max/mz: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext max/mz: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 9)
											{
												//TrueType Gravurtext
												CM_M.CAM.TTGravieren(TempCAD_Daten[IxTeileR].TreeName, TempCAD_Daten[IxTeileR].Rechteck, ref TempCAD_Daten[IxTeileR].GravurText, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												// TrueType text shares the write-back: live data for
												// display, template for the next pass.
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;

												//Damit die Sondergravur in NCCAD3 im 3D-Tree richtig angezeigt wird
												TempCAD_Daten_Orig[IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												TempCAD_Daten_Orig[IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;
												if (Flag_Kopie_aktiv == false && DAT.A.CopyCounterXY == 0)
												{
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sondergravur = false;
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sonderzahl = 0;
												}
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 10)
											{
												//TT-Gravurtext am Bogen
												CM_M.CAM.TTAmBogenGravieren(TempCAD_Daten[IxTeileR].TreeName, TempCAD_Daten[IxTeileR].KreisBogen, ref TempCAD_Daten[IxTeileR].GravurText, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;

												//Damit die Sondergravur in NCCAD3 im 3D-Tree richtig angezeigt wird
												TempCAD_Daten_Orig[IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												TempCAD_Daten_Orig[IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;
												if (Flag_Kopie_aktiv == false && DAT.A.CopyCounterXY == 0)
												{
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sondergravur = false;
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sonderzahl = 0;
													// Arc text (Typ 10, and Typ 11 below) also resets
													// the next simulated value to
													// Zaehlerstand+Schrittweite, the same value seeded
													// at the start of the run.
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.Zaehlerstand + TempCAD_Daten[IxTeileR].GravurText.Schrittweite;
												}
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Gravurtext: " + IxTeileR + " FEHLERHAFT");
												}


											}
											else if (TempCAD_Daten[IxTeileR].Typ == 11)
											{
												//Gravurtext am Bogen
												CM_M.CAM.OldTextAmBogenGravieren(TempCAD_Daten[IxTeileR].TreeName, TempCAD_Daten[IxTeileR].KreisBogen, ref TempCAD_Daten[IxTeileR].GravurText, TempTechnologie, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData, fs, tech_Zwischen_Ebene, ref ErrorCode);
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;

												//Damit die Sondergravur in NCCAD3 im 3D-Tree richtig angezeigt wird
												TempCAD_Daten_Orig[IxTeileR].GravurText.LetzteNumSim = TempCAD_Daten[IxTeileR].GravurText.LetzteNumSim;
												TempCAD_Daten_Orig[IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.FolgeNumSim;
												if (Flag_Kopie_aktiv == false && DAT.A.CopyCounterXY == 0)
												{
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sondergravur = false;
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.Sonderzahl = 0;
													DAT.A.CAD_Daten[DAT.A.FileNr][IxTeileR].GravurText.FolgeNumSim = TempCAD_Daten[IxTeileR].GravurText.Zaehlerstand + TempCAD_Daten[IxTeileR].GravurText.Schrittweite;
												}
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil GravurtextBogen max/ez: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil GravurtextBogen max/ez: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 17)
											{
												// Slots take both the bounding rectangle and the
												// slot record.
												CM_M.CAM.Langloch(TempCAD_Daten[IxTeileR].Rechteck, TempCAD_Daten[IxTeileR].Langloch, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Rechteck: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Rechteck: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 49)
											{
												// Typ 49 receives the full element record and the
												// technology in front of the stream.
												CM_M.CAM.GewindeFraesen(TempTechnologie, TempCAD_Daten[IxTeileR], fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{

													fsprot.WriteLine("Zeichnungsteil Rechteck: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{

													fsprot.WriteLine("Zeichnungsteil Rechteck: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 14 || TempCAD_Daten[IxTeileR].Typ == 15)
											{
												//Neu Interpolation, Approximation
												CM_M.CAM.KurveInterpolationApproximation(TempCAD_Daten[IxTeileR].Polygon, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode, TempCAD_Daten[IxTeileR].Typ);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Polygon: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Polygon: " + IxTeileR + " FEHLERHAFT");
												}

											}
											//3D-Polygone
											else if (TempCAD_Daten[IxTeileR].Typ == 52)
											{
												// A Typ 52 polygon reaches this branch only when its
												// group is not chained; chained 3D polygons go
												// through the path route below.
												CM_M.CAM.D3DPolygon(TempCAD_Daten[IxTeileR].Polygon, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil 3D-Polygon: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil 3D-Polygon: " + IxTeileR + " FEHLERHAFT");
												}

											}
											else if (TempCAD_Daten[IxTeileR].Typ == 18)
											{
												CM_M.CAM.Ellipse(TempCAD_Daten[IxTeileR].Ellipse, TempTechnologie, fs, tech_Zwischen_Ebene, ref ErrorCode);
												if (ErrorCode == 0)
												{
													fsprot.WriteLine("Zeichnungsteil Ellipse: " + IxTeileR + " Erfolgreich abgeschlossen");
												}
												else
												{
													fsprot.WriteLine("Zeichnungsteil Ellipse: " + IxTeileR + " FEHLERHAFT");
												}

											}

										}
										else
										{
											// Only a BearbeitungsTyp 3 group with Bahnkorrektur 1
											// checks for 3D polygons: the start element itself, or
											// any same-plane partner for which
											// ObjektMitGleicherTechErmitteln_D3DPolygon returns
											// true.
											if (TempTechnologie.BearbeitungsTyp == 3 && TempTechnologie.Bahnkorrektur == 1)
											{
												if (TempCAD_Daten[IxTeileR].Typ == 52)
												{
													Flag_3DPolygon_mitAchsen = true;
												}
												Zugehoerige_Teile_Count = -1;
												for (int xx = 1; xx <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; xx++)
												{
													if (TempTechnologie.Group == TempCAD_Daten[xx].Technologie.Group && TempCAD_Daten[xx].Bearbeitet == false && TempCAD_Daten[xx].nichtImBaumAnzeigen == false && TempCAD_Daten[xx].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
													{
														if (IxTeileR != xx)
														{
															if (ObjektMitGleicherTechErmitteln_D3DPolygon(IxTeileR, xx))
															{
																Flag_3DPolygon_mitAchsen = true;
															}
														}
													}
												}
											}

											if (Flag_3DPolygon_mitAchsen == true)
											{
												Flag_3DPolygon_mitAchsen = false;
												// The 3D path is built from the collected partners
												// and then emitted only for BearbeitungsTyp 3 with
												// Bahnkorrektur 1, the only case that can set the
												// flag.
												Bahn_ermitteln_D3DPolygon(IxTeileR);
												if (TempTechnologie.BearbeitungsTyp == 3 && TempTechnologie.Bahnkorrektur == 1)
												{
													//Bahn in Gegenrichtung abfahren
													if (TempTechnologie.Bearbeitungsrichtung == 1)
													{
														Array.Reverse(TempBahnList);
														for (int k = 0; k < TempBahnList.Length; k++)
														{
															MAGL.Allgemein.Swap(ref TempBahnList[k].TeilBahn.XA, ref TempBahnList[k].TeilBahn.XE);
															MAGL.Allgemein.Swap(ref TempBahnList[k].TeilBahn.YA, ref TempBahnList[k].TeilBahn.YE);
															MAGL.Allgemein.Swap(ref TempBahnList[k].TeilBahn.ZA, ref TempBahnList[k].TeilBahn.ZE);
															if (TempBahnList[k].Befehl == 2 || TempBahnList[k].Befehl == 3)
															{
																TempBahnList[k].I = TempBahnList[k].TeilBahn.XM - TempBahnList[k].TeilBahn.XA;
																TempBahnList[k].J = TempBahnList[k].TeilBahn.YM - TempBahnList[k].TeilBahn.YA;
															}
															if (TempBahnList[k].Befehl == 2)
															{
																TempBahnList[k].Befehl = 3;
															}
															else if (TempBahnList[k].Befehl == 3)
															{
																TempBahnList[k].Befehl = 2;
															}
														}
													}
													CM_M.CAM.Bahn_offen_mitD3DPolygon(TempTechnologie, TempBahnList, fs, tech_Zwischen_Ebene, ref ErrorCode);
												}
											}
											else
											{
												// The 2D route collects same-group partners on the
												// active plane, and Bahn_ermitteln joins them into
												// TempBahnList starting from IxTeileR.
												Zugehoerige_Teile_Count = -1;
												for (int xx = 1; xx <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; xx++)
												{
													if (TempTechnologie.Group == TempCAD_Daten[xx].Technologie.Group && TempCAD_Daten[xx].Bearbeitet == false && TempCAD_Daten[xx].nichtImBaumAnzeigen == false && TempCAD_Daten[xx].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
													{
														if (IxTeileR != xx)
														{
															ObjektMitGleicherTechErmitteln(IxTeileR, xx);
														}
													}
												}
												Bahn_ermitteln(IxTeileR);
												if (TempTechnologie.BearbeitungsTyp == 3)
												{
													//Bahn in Gegenrichtung abfahren
													if (TempTechnologie.Bearbeitungsrichtung == 1)
													{
														Array.Reverse(TempBahnList);
														for (int k = 0; k < TempBahnList.Length; k++)
														{
															if (TempBahnList[k].Befehl == 2)
															{
																TempBahnList[k].Befehl = 3;
																TempBahnList[k].I = TempBahnList[k].TeilBahn.XM - TempBahnList[k].TeilBahn.XE;
																TempBahnList[k].J = TempBahnList[k].TeilBahn.YM - TempBahnList[k].TeilBahn.YE;
															}
															else if (TempBahnList[k].Befehl == 3)
															{
																TempBahnList[k].Befehl = 2;
																TempBahnList[k].I = TempBahnList[k].TeilBahn.XM - TempBahnList[k].TeilBahn.XE;
																TempBahnList[k].J = TempBahnList[k].TeilBahn.YM - TempBahnList[k].TeilBahn.YE;
															}
															MAGL.Allgemein.Swap(ref TempBahnList[k].TeilBahn.XA, ref TempBahnList[k].TeilBahn.XE);
															MAGL.Allgemein.Swap(ref TempBahnList[k].TeilBahn.YA, ref TempBahnList[k].TeilBahn.YE);
														}
													}
													// Open contours are cut along the path as built, or
													// reversed, without any closed-path check.
													CM_M.CAM.Bahn_offen(TempTechnologie, TempBahnList, fs, tech_Zwischen_Ebene, ref ErrorCode);
												}
												else if (TempTechnologie.BearbeitungsTyp == 4 || TempTechnologie.BearbeitungsTyp == 6 || TempTechnologie.BearbeitungsTyp == 5)
												{
													// Closed-contour work requires a closed path.
													// BearbeitungsTyp 4 cuts the contour, while 5 and 6
													// clear the pocket parallel to it.
													Bahngeschlossen = Pruefe_BahnGeschlossen();
													if (Bahngeschlossen == true)
													{
														if (TempTechnologie.BearbeitungsTyp == 4)
														{
															CM_M.CAM.Bahn_geschlossen(TempTechnologie, TempBahnList, fs, tech_Zwischen_Ebene, ref ErrorCode);
														}
														else if (TempTechnologie.BearbeitungsTyp == 6 || TempTechnologie.BearbeitungsTyp == 5)
														{
															CM_M.CAM.TascheWinkelKonturparallel(TempTechnologie, TempBahnList, fs, tech_Zwischen_Ebene, ref ErrorCode);
														}
													}
													else
													{
														//Bahn ist nicht geschlossen -> Abbruch
														string TempText = "";
														// An open path aborts the whole run. The CAM writer
														// is closed, and the message shows the group number
														// formatted without decimals in invariant culture,
														// so group 12 reads "12".
														fs.Flush();
														fs.Close();
														TempText = string.Format(CultureInfo.InvariantCulture, "{0:F0}", TempTechnologie.Group);
														TempText = TexteNccad.GetText("WH201") + " " + TempText + TexteNccad.GetText("WH246");
														MessageBox.Show(TempText);
														frmAnzeige.Close();
														return;
													}
												}
											}
										}
									}

									//Die Strukturen der Kopie wieder mit den orginal Werten initialisieren
									DAT.A.MitMassstab = DAT.A.File_Data[DAT.A.FileNr].MitMassstab;
									DAT.A.Scale = DAT.A.File_Data[DAT.A.FileNr].Massstab;
									break;
								}

							}
						}
					}

				}

				if (ErrorCode == 0)
				{
					// falls eine Kopie nötig ist. 
					Flag_Kopie_aktiv = CheckAndSetCopyParameter(out tech_Copy_X_Offset, out tech_Copy_Y_Offset);
					if (Flag_Kopie_aktiv == true)
					{
						fs.WriteLine(";--- Kopie " + (DAT.A.AnzahlCopyXY - DAT.A.CopyCounterXY) + " von " + DAT.A.AnzahlCopyXY + " ---");
					}
				}
				else
				{
					// After an error the copy counters are zeroed, so no further pass runs.
					DAT.A.CopyCounterX = 0;
					DAT.A.CopyCounterY = 0;
					Flag_Kopie_aktiv = false;
				}

			} while (!(ErrorCode != 0 && AktErrorCode != 0 && AktErrorCode1 != 0) && Flag_Kopie_aktiv == true);

			//************************* Fehlerbehandlung ****************************
			if (ErrorCode != 0 | AktErrorCode != 0 | AktErrorCode1 != 0)
			{
				if (ErrorCode != 0)
				{
					AktErrorText = AktErrorText + frmMaster.myMiscutil.GetNccadError(ErrorCode);
					ErrorCode = 0;
				}
				if (AktErrorCode != 0)
				{
					AktErrorText = AktErrorText + frmMaster.myMiscutil.GetNccadError(AktErrorCode);
					AktErrorCode = 0;
				}
				if (AktErrorCode1 != 0)
				{
					AktErrorText = AktErrorText + frmMaster.myMiscutil.GetNccadError(AktErrorCode1);
					AktErrorCode1 = 0;
				}

				MessageBox.Show(AktErrorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}


			//************************* Das CNC Ende wird geschrieben ****************************
			Spindel_RelaisAus(fs);

			//Arbeiten von Ausspannposition fräsen
			for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
			{
				// Visible Typ 25 elements with a group get their unclamp-position machining. They
				// are read from TempCAD_Daten as the final pass left it.
				if (TempCAD_Daten[i].Typ == 25)
				{
					//OrientPunkt
					if (TempCAD_Daten[i].Technologie.Group != 0 && TempCAD_Daten[i].Visible == true)
					{
						CM_M.CAM.AusspannpositionFraesen(TempCAD_Daten[i], TempCAD_Daten[i].Technologie, fs, ref ErrorCode);
					}
				}
			}

			// The program end comes last. The log and CAM writers are then flushed and closed,
			// which also closes the frmMaster streams they wrap.
			Programm_Ende(fs);

			fsprot.Flush();
			fsprot.Close();

			fs.Flush();
			fs.Close();

			// The marquee animation is stopped before the progress window closes.
			frmAnzeige.prbFortschritt.MarqueeAnimationSpeed = 0;
			frmAnzeige.Close();

			// Scale is returned to neutral so code running after CAM generation does not inherit
			// the file or group scale.
			DAT.A.MitMassstab = false;
			DAT.A.Scale = 1;
		}
	}
}
