/*
 * Generates a machining program for the active plane of the current drawing and writes it to a
 * temporary file held by frmMaster, along with a report file that gets one success or failure line
 * per directly machined entry. The single method works on a working copy of the drawing entries
 * (TempCAD_Daten). It snapshots that copy first and restores it at the end, so the Bearbeitet
 * marks set during generation are gone after the call. Entries are taken in manufacturing order:
 * for each order number, the first eligible entry on the active plane gets its group's technology
 * settings and goes to the CM_M.CAM routines that write the code, alone or with the other entries
 * of its group. Pending error codes end the pass and are shown together in one message box, after
 * which Spindel_RelaisAus, the release-position entries and Programm_Ende are written.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using KOSY_UTILS;
using STRUDAT.Strukturen;
using DAT;
using MAGL;
using CodeConverter;
using INTERPRETER;
using DEV_UTILS;

namespace nccad
{
    public partial class CAM
    {
        #region 3.Achs CAM allgemein

        /// <summary>
        /// ErrorCode is cleared before generation, and every error found is turned into message
        /// text and reset. On return it is nonzero only if the user declined at the Pruefe_BAE
        /// prompt (200) or the closing AusspannpositionFraesen calls left a code. The myMaster
        /// parameter is not read in the body; the static frmMaster members supply the streams and
        /// file names.
        /// </summary>
        public static void CAM_erzeugen_OBSOLET_hhs191114(ref int ErrorCode, frmMaster myMaster)
        {
            #region definitionen

            // Holds the latest Pruefe_BahnGeschlossen result. An open path in the island-pocket
            // branch only records error 360, while an open path in the closed-contour branch
            // aborts the whole run.
            bool BahnGeschlossen = true;
            bool BahnOffen = false;
            // Working technology for the entry being machined: the entry's own settings, with
            // twelve fields overwritten from its group on the active plane.
            STRUDAT.Strukturen.TECHNOLOGIE MyTechnologie = new STRUDAT.Strukturen.TECHNOLOGIE();
            // Collects the texts for all pending error codes so they appear together in a single
            // message box.
            string CAM_ErrorMessage = "";

            // Z of the last Typ 25 entry in list order; it stays 0 when there is none. It is
            // passed as the height argument to the CAM routines that take one.
            double tmpHoehe = 0;
            // The A fields are shared state read by the CAM routines, so they are reset here and
            // no value from an earlier run carries into this program.
            A.AusspannposGesetzt = false;
            // Two error slots besides ErrorCode: 360 for an open path among island-pocket parts,
            // 359 for an island pocket with an unsuitable machining type or entry type. Any
            // nonzero slot stops the order loop at its next pass.
            int BearbTypTextNichtDefiniert = 0;
            int ErrorInBatchModus = 0;
            A.CAMSpeedCurrent = 0;
            A.CAMWZNr = 0;
			A.CAMSchreibeF = false;

            // Largest safety distance and largest Z zero offset over all eligible entries; their
            // sum becomes A.AktSichAbstand.
            double SichAbstZeichnRueckzug = 0;
            double ZoffsetMax = 0;
            // Set when the path must go through the D3DPolygon builder. It is cleared as soon as
            // it is used, so it cannot carry over to the next entry.
            bool FlagFahreZ2Abstand=false;
            bool FlagSchnParallelOpt = false;
            bool FlagClipperFill = false;

            #endregion definitionen
            
            // The progress window is closed on every return path of this method, including the
            // three early returns.
            MISC.frmFortschrittsAnzeige FrFortschritt = new MISC.frmFortschrittsAnzeige(Sprache_nccad.TexteNccad.GetText(10082), Sprache_nccad.TexteNccad.GetText(10083), Sprache_nccad.TexteNccad.GetText(10085));
            FrFortschritt.Show();
            // Lets the window paint before the blocking work starts; DoEvents is called again for
            // each processed entry.
            Application.DoEvents();

            // Index 0 is not used: entries live at 1..CAD_Daten_Count, so the array gets Count+1
            // slots. For a count of 5 the array has 6 slots and slots 1 to 5 are filled; a count
            // of -1 gives an empty array and leads to the early return further down.
            Array.Resize<CAD_DATEN>(ref TempCAD_Daten,A.File_Data[A.FileNr].CAD_Daten_Count + 1);			
            for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
            {
                // Fills the working slots from the current file's drawing entries; the loops below
                // read and mark TempCAD_Daten.
                TempCAD_Daten[i] = A.CAD_Daten[A.FileNr][i];
            }

            // Deep copies of the working entries are kept in TempCAD_Daten_FrMas. The last loop of
            // the method copies them back, undoing the Bearbeitet marks and any by-ref changes the
            // CAM routines make during this run.
            for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
            {
                TempCAD_Daten_FrMas[i] = (STRUDAT.Strukturen.CAD_DATEN)MISC.MiscUtils.MachTiefeKopie(TempCAD_Daten[i]);
            }
            // Runs after the snapshot, so the snapshot holds the entries as they were before this
            // reset.
            CAM_Bearbeitung_Zuruecksetzen();

            // The largest group count over planes 1..CAD_Planes_Count decides how far the
            // per-group flag tables must reach.
            int AnzahlGroups = 0;
            for (int i = 1; i <= A.CAD_Planes_Count[A.FileNr]; i++)
            {
                AnzahlGroups = Math.Max(AnzahlGroups, A.CAD_Planes[A.FileNr][i].CAD_Groups_Count);
            }
            // The tables are indexed [group, plane]. They are grown only when the group dimension
            // is too small, to AnzahlGroups+1 by plane count+1, so indexes 0..AnzahlGroups and
            // 0..plane count are valid for the clearing loop. Example: 4 groups on 2 planes gives
            // a 5 x 3 table.
            if (AnzahlGroups > A.CAD_Groups_StopHandb[A.FileNr].GetUpperBound(0))
                AllgUtils.ResizeMultidArrayBool(ref A.CAD_Groups_StopHandb[A.FileNr], AnzahlGroups + 1, A.CAD_Planes_Count[A.FileNr] + 1);
            if (AnzahlGroups > A.CAD_Groups_MitNullpunkt[A.FileNr].GetUpperBound(0))
                AllgUtils.ResizeMultidArrayBool(ref A.CAD_Groups_MitNullpunkt[A.FileNr], AnzahlGroups + 1, A.CAD_Planes_Count[A.FileNr] + 1);

            // Clears the stop and zero-point flags for every group on every plane, including group
            // 0 and plane 0, before any code is generated.
            for (int Ebene = 0; Ebene <= A.CAD_Planes_Count[A.FileNr]; Ebene++)
            {
                for (int Group = 0; Group <= AnzahlGroups; Group++)
                {
                    A.CAD_Groups_StopHandb[A.FileNr][Group, Ebene] = false;
                    A.CAD_Groups_MitNullpunkt[A.FileNr][Group, Ebene] = false;
                }
            }

            //'##################################################################################
            //'CAM Code erzeugen

            ErrorCode = 0;
            uint Bt = 0;     //'Zumindest 10 ä Zeichen pro Zeile  im Listing
            uint ZeilenNr = 0;


            // Empties the list of group members that ObjektMitGleicherTechErmitteln works with; a
            // count of -1 means the list holds nothing.
            for (int Index = 0; Index <= Zugehoerige_Teile_Count; Index++)
            {
                Zugehoerige_Teile[Index] = 0;
            }
            Zugehoerige_Teile_Count = -1;

            // The output file is closed, deleted and reopened so each run starts from an empty
            // file. Without the delete, OpenOrCreate would keep the old length and leave stale
            // bytes after a shorter program.
            frmMaster.fsTempCam.Close();
            File.Delete(frmMaster.TempCamFileName);
            // The new stream is stored back on frmMaster; the writer created on it closes it again
            // at the end.
            frmMaster.fsTempCam = new FileStream(frmMaster.TempCamFileName, FileMode.OpenOrCreate, FileAccess.Write); //'und das Datenfile für das System1000
            frmMaster.fsTempCam.Position = 0;
            // FS_ is the writer that every CAM routine below appends machining code to.
            StreamWriter FS_ = new StreamWriter(frmMaster.fsTempCam);
            //'wint CAM
            FS_.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_1"));
            // The header comes from localized text keys; the third line inserts the product name.
            FS_.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_2"));
            FS_.WriteLine(Sprache_nccad.TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
            FS_.WriteLine(";");
            // With no entries (count below 0) only the header is written. The report file has not
            // been reopened yet on this path, and generation stops here.
            if (A.File_Data[A.FileNr].CAD_Daten_Count < 0)
            {
                FS_.Flush();
                FS_.Close();
                FrFortschritt.Close();
                return;
            }

            // G90 selects absolute positioning in the usual G-code sense, so the coordinates
            // written after it are absolute.
            FS_.WriteLine("G90");

            frmMaster.fsTempCamRep.Close();
            File.Delete(frmMaster.TempCamRepFileName);
            // The report file gets the same close, delete and reopen treatment and the same header
            // as the code file.
            frmMaster.fsTempCamRep = new FileStream(frmMaster.TempCamRepFileName, FileMode.OpenOrCreate, FileAccess.Write); //'und das Datenfile für das System1000
            frmMaster.fsTempCamRep.Position = 0;
            StreamWriter sw_Rep = new StreamWriter(frmMaster.fsTempCamRep);
            sw_Rep.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_1"));
            sw_Rep.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_2"));
            sw_Rep.WriteLine(Sprache_nccad.TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
            sw_Rep.WriteLine(";");

            ZeilenNr += 1;

            // When Pruefe_BAE reports a problem, the user is asked whether to continue only in
            // operating modes 1, 4 and 7; in every other mode generation proceeds without asking.
            if (! (Pruefe_BAE()))
            {
                if (A.File_Data[A.FileNr].Betriebsmode == 1 || A.File_Data[A.FileNr].Betriebsmode == 4 || A.File_Data[A.FileNr].Betriebsmode == 7)
                {
                    string S = Sprache_nccad.TexteNccad.GetText("WH231");
                    string T = Sprache_nccad.TexteNccad.GetText(5341);
                    MessageBoxButtons button = MessageBoxButtons.YesNo;
                    DialogResult dr = System.Windows.Forms.MessageBox.Show(S, T, button);
                    if (dr == System.Windows.Forms.DialogResult.No)
                    {
                        FS_.Flush();
                        FS_.Close();
                        frmMaster.Flag_CAD_Changed = true;
                        // Answering No marks the drawing as changed and returns 200, the only
                        // nonzero code this method assigns to ErrorCode itself.
                        ErrorCode = 200;
                        FrFortschritt.Close();
                        return;
                    }

                }
            }
            // Machine state words shared with the CAM routines get their start values: 255 for the
            // output words and 0 for times and spindle RPM.
            A.MainSpindleLastRPM = 0;
            A.RelaisWort = 255;
            A.DoutWort = 255;
            A.DoutWortAchsen = 255;
            A.DosierRelais = 255;
            A.DosierZeit = 0;
            A.WarteZeit = 0;
            A.MMDosierungFlag = false;

            // A zero-point shift is written at the start only when NEbene and automatic multi-side
            // mode are both set and at least one entry exists.
            if (A.File_Data[A.FileNr].NEbene)
            {
                if (A.File_Data[A.FileNr].AutomMehrseitenbetrieb && A.File_Data[A.FileNr].CAD_Daten_Count > 0)
                {
                    NullpunktVerschieben(FS_);
                }
            }


            // Each matching entry overwrites tmpHoehe, so the Z of the last Typ 25 entry in list
            // order is kept.
            for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
            {
                if (TempCAD_Daten[i].Typ == 25) //' Aussspannposition
                    tmpHoehe = TempCAD_Daten[i].Punkt.Z; //'Maximale Höhe ermitteln für den Zeichnungsrückzug bei Teilapparat
            }


            for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
            {
                // The chained if statements without braces act as one combined condition: not
                // machined, visible, not documentation, group other than 0, technology defined.
                if (! TempCAD_Daten[i].Bearbeitet && TempCAD_Daten[i].Visible)
                if (! TempCAD_Daten[i].Dokumentation)
                if (TempCAD_Daten[i].Technologie.Group != 0)
                if (TempCAD_Daten[i].Technologie.Definiert)
                {

                    SichAbstZeichnRueckzug = Math.Max(SichAbstZeichnRueckzug, TempCAD_Daten[i].Technologie.SichAbstand);
                    ZoffsetMax = Math.Max(ZoffsetMax, TempCAD_Daten[i].Technologie.ZNullpunktVersch);
                }
            }
            // The retract height adds the largest safety distance to the largest Z zero offset.
            // Example: SichAbstand values 2 and 5 with offsets 0 and 3 give 5 + 3 = 8. Both maxima
            // start at 0, so the result is never below 0.
            A.AktSichAbstand = SichAbstZeichnRueckzug + ZoffsetMax;

            // AktZoffs runs over manufacturing order numbers from 1 up to the entry count. Each
            // pass machines at most one start entry whose NR_Fertigung equals it, so an entry
            // whose order number lies outside that range is never machined.
            for (int AktZoffs = 1; AktZoffs <= A.File_Data[A.FileNr].CAD_Daten_Count; AktZoffs++)
            {
                // Errors from the previous pass end the loop here. ErrorCode -1 is cleared without
                // a message. Any other pending codes are turned into text, reset to 0 and shown
                // together, so the check after the loop finds nothing more to report.
                if ((ErrorCode != 0) || (BearbTypTextNichtDefiniert != 0) || (ErrorInBatchModus != 0))
                {
                    if (ErrorCode == -1)
                        ErrorCode = 0;
                    else
                    {
                        if (ErrorCode != 0)
                        {
                            CAM_ErrorMessage += frmMaster.myMiscutil.GetNccadError(ErrorCode);
                            ErrorCode = 0;
                        }

                        if (BearbTypTextNichtDefiniert != 0)
                        {
                            CAM_ErrorMessage += frmMaster.myMiscutil.GetNccadError(BearbTypTextNichtDefiniert);
                            BearbTypTextNichtDefiniert = 0;
                        }

                        if (ErrorInBatchModus != 0)
                        {
                            CAM_ErrorMessage += frmMaster.myMiscutil.GetNccadError(ErrorInBatchModus);
                            ErrorInBatchModus = 0;
                        }

                        MessageBox.Show(CAM_ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                }

                for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
                {
                    // If the scan reaches an already machined entry with this order number before
                    // an unmachined one, nothing more is processed for this number in this pass.
                    if (TempCAD_Daten[i].Technologie.NR_Fertigung == AktZoffs && TempCAD_Daten[i].Bearbeitet)
                        break;

                    // Same eligibility filter as the safety-distance loop, plus the entry must lie
                    // on the active plane.
                    if (!TempCAD_Daten[i].Bearbeitet && TempCAD_Daten[i].Visible)
                    if (!TempCAD_Daten[i].Dokumentation)
                    if (TempCAD_Daten[i].Technologie.Group != 0)
                    if (TempCAD_Daten[i].Technologie.Definiert)
                    if (TempCAD_Daten[i].EbeneNr == A.File_Data[A.FileNr].ActivePlane)
                    {
                        if (TempCAD_Daten[i].Technologie.NR_Fertigung == AktZoffs)
                        {
                            // Keeps the progress window responsive between entries.
                            Application.DoEvents();

                            // These entries write no code; they are only marked as machined.
                            if (TempCAD_Daten[i].Typ == 31)   // ' ToolMarkerDeaktivieren
                            {
                                TempCAD_Daten[i].Bearbeitet = true;
                            }

                            else if (! TempCAD_Daten[i].Bearbeitet)
                            {
                                // Group settings on the active plane override these twelve fields,
                                // while every other field, such as BearbeitungsTyp and
                                // NR_Fertigung, comes from the entry itself. The group index comes
                                // from the entry's technology, which these lines do not change.
                                MyTechnologie = TempCAD_Daten[i].Technologie;
                                MyTechnologie.STOPHandb = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.STOPHandb;
                                MyTechnologie.Tiefenregelung = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.Tiefenregelung;
                                MyTechnologie.HelixEintauchen = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.HelixEintauchen;
                                MyTechnologie.AnAbfahren = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.AnAbfahren;
                                MyTechnologie.UeberlappFakEintauchen = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.UeberlappFakEintauchen;
                                MyTechnologie.MitNullpunkt = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.MitNullpunkt;
                                MyTechnologie.WinkelU = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.WinkelU;
                                MyTechnologie.Nullpunktnummer = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.Nullpunktnummer;
                                MyTechnologie.VorschubU = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.VorschubU;
                                MyTechnologie.WinkelB = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.WinkelB;
                                MyTechnologie.VorschubB = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.VorschubB;
                                MyTechnologie.Achsentausch = A.CAD_Groups[A.FileNr][MyTechnologie.Group, A.File_Data[A.FileNr].ActivePlane].Technologie.Achsentausch;


                                // Called for every machined start entry, with the merged
                                // technology, before its own code is written.
                                Teilapparat_Nullpunkt(MyTechnologie, FS_);


                                // An island pocket needs BearbeitungsTyp 5 or 6 and an entry Typ
                                // other than 9; otherwise error 359 is set and reported at the
                                // start of the next pass.
                                if (MyTechnologie.TascheMitInseln)
                                {
                                    if ((MyTechnologie.BearbeitungsTyp == 6 || MyTechnologie.BearbeitungsTyp == 5) && TempCAD_Daten[i].Typ != 9)
                                    {
                                        Zugehoerige_Teile_Count = -1;
                                        // Gathers the other unmachined, tree-visible entries of
                                        // the same group through ObjektMitGleicherTechErmitteln.
                                        // Unlike the later gathering loops, this one does not test
                                        // the plane.
                                        for (int ObjNr = 1; ObjNr <= A.File_Data[A.FileNr].CAD_Daten_Count; ObjNr++)
                                        {
                                            if (MyTechnologie.Group == TempCAD_Daten[ObjNr].Technologie.Group)
                                            if (! TempCAD_Daten[ObjNr].Bearbeitet)
                                            if (! TempCAD_Daten[ObjNr].nichtImBaumAnzeigen)
                                            {

                                                if (i != ObjNr)
                                                {
                                                    ObjektMitGleicherTechErmitteln(i, ObjNr);
                                                }
                                            }
                                        }


                                        int BahnNr = 1;
                                        int BahnListAnzGes = 0;

                                        // If nothing was gathered, the count is still -1 and the
                                        // list is seeded with the start entry alone. The array is
                                        // first grown to 10 slots if it has 2 or fewer.
                                        if (Zugehoerige_Teile_Count == -1)
                                        {
                                            Zugehoerige_Teile_Count = 0;
                                            if (Zugehoerige_Teile.Length <= 2) Array.Resize<int>(ref Zugehoerige_Teile, 10);

                                            Zugehoerige_Teile[Zugehoerige_Teile_Count] = i;
                                        }


                                        // i is reused for each member in turn. The break that
                                        // follows this branch ends the entry scan, so the changed
                                        // value does not shift it.
                                        for (int Index1 = 0; Index1 <= Zugehoerige_Teile_Count; Index1++)
                                        {

                                            i = Zugehoerige_Teile[Index1];
                                            if (! TempCAD_Daten[i].Bearbeitet)
                                            {
                                                // Typ 3, 4, 17 and 18 use their dedicated path
                                                // builders and are marked machined here. Every other
                                                // Typ goes through Bahn_ermitteln and is not marked
                                                // in this loop.
                                                if (TempCAD_Daten[i].Typ == 3)
                                                //Rechteck
                                                {
                                                    Bahn_AusRechteck(i);
                                                    TempCAD_Daten[i].Bearbeitet = true;
                                                }

                                                else if (TempCAD_Daten[i].Typ == 4)
                                                //Kreis
                                                {
                                                    Bahn_AusKreis(i);
                                                    TempCAD_Daten[i].Bearbeitet = true;
                                                }

                                                else if (TempCAD_Daten[i].Typ == 17)
                                                //Langloch
                                                {
                                                    Bahn_AusLangloch(i);
                                                    TempCAD_Daten[i].Bearbeitet = true;
                                                }

                                                else if (TempCAD_Daten[i].Typ == 18)
                                                //Ellipse
                                                {
                                                    Bahn_AusEllipse(i);
                                                    TempCAD_Daten[i].Bearbeitet = true;
                                                }

                                                else
                                                    Bahn_ermitteln(i);



                                                // Each closed path is appended to
                                                // TempBahnListTascheInsel at offset BahnListAnzGes
                                                // under a running path number. Example: an outer
                                                // path of 8 segments followed by one of 4 are added
                                                // as path 1 at offset 0 and path 2 at offset 8,
                                                // giving 12 in total. An open path is left out and
                                                // records error 360.
                                                BahnGeschlossen = Pruefe_BahnGeschlossen();
                                                if (BahnGeschlossen)
                                                {
                                                    Bahn_TascheInseln_ermitteln(BahnNr, BahnListAnzGes);
                                                    BahnListAnzGes += TempBahnList.Length;
                                                    BahnNr += 1;
                                                }
                                                else
                                                    BearbTypTextNichtDefiniert = 360;
                                            }

                                        }
                                        // Trims the combined list to the segments actually added.
                                        System.Array.Resize(ref TempBahnListTascheInsel, BahnListAnzGes);

                                        // Called with the combined closed paths even when one of
                                        // the paths was open; the 360 error is only reported at
                                        // the next pass.
                                        CM_M.CAM.TascheMitInseln(MyTechnologie, TempBahnListTascheInsel, FS_, tmpHoehe, ref ErrorCode);
                                    }
                                    else
                                        ErrorInBatchModus = 359;
                                }
                                else
                                if (!((MyTechnologie.BearbeitungsTyp == 3 || MyTechnologie.BearbeitungsTyp == 4 || 
                                       (MyTechnologie.BearbeitungsTyp == 6 && TempCAD_Daten[i].Typ != 9 && TempCAD_Daten[i].Typ != 10) || 
                                       (MyTechnologie.BearbeitungsTyp == 5 && TempCAD_Daten[i].Typ != 9 && TempCAD_Daten[i].Typ != 10))))
                                {
                                    // This branch takes every BearbeitungsTyp other than 3 to 6,
                                    // and takes 5 or 6 only for Typ 9 and 10; for example, Typ 9
                                    // with BearbeitungsTyp 6 lands here and goes to TTGravieren.
                                    // The entry is marked machined first. A Typ not listed below
                                    // gets the mark but no output and no report line.
                                    TempCAD_Daten[i].Bearbeitet = true;

                                    // Each routine appends to FS_ and sets ErrorCode. The report
                                    // line records success when ErrorCode is 0, and a nonzero code
                                    // ends the order loop at its next pass.
                                    if (TempCAD_Daten[i].Typ == 2)
                                    {
                                        CM_M.CAM.Linie(TempCAD_Daten[i].Gerade.P1, TempCAD_Daten[i].Gerade.P2, MyTechnologie, FS_, ref ErrorCode, tmpHoehe);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Gerade: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Gerade: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 3)
                                    {
                                        CM_M.CAM.Rechteck(TempCAD_Daten[i].Rechteck, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Rechteck: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Rechteck: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 4)
                                    {
                                        CM_M.CAM.Kreis(TempCAD_Daten[i].KreisBogen, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Kreis: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Kreis: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 5)
                                    {
                                        CM_M.CAM.Kreisbogen(TempCAD_Daten[i].KreisBogen, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Bogen: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Bogen: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 6)
                                    {
                                        CM_M.CAM.Polygon(TempCAD_Daten[i].Polygon, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Polygon: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Polygon: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 12)
                                    {
                                        CM_M.CAM.Punkt(TempCAD_Daten[i].Punkt, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Punkt: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Punkt: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 200)
                                    {
                                        // This routine receives the whole entry and no height
                                        // argument.
                                        CM_M.CAM.CNC_Punkt(TempCAD_Daten[i], MyTechnologie, FS_, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil NC-Punkt: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil NC-Punkt: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 13)
                                    {
                                        CM_M.CAM.PunkteListe(TempCAD_Daten[i].PunkteListe, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil PunkteListe: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil PunkteListe: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 7)
                                    {
                                        // The text routines receive GravurText by ref, so they may
                                        // change the working entry; the final restore from the
                                        // snapshot replaces it again.
                                        CM_M.CAM.OldTextGravieren(TempCAD_Daten[i].TreeName, TempCAD_Daten[i].Rechteck, ref TempCAD_Daten[i].GravurText, MyTechnologie, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext max/ez: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext max/ez: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 8)
                                    {
                                        CM_M.CAM.OldTextMultilineGravieren(TempCAD_Daten[i].TreeName, TempCAD_Daten[i].Rechteck, ref TempCAD_Daten[i].GravurText, MyTechnologie, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext max/mz: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext max/mz: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 9)
                                    {
                                        CM_M.CAM.TTGravieren(TempCAD_Daten[i].TreeName, TempCAD_Daten[i].Rechteck, ref TempCAD_Daten[i].GravurText, MyTechnologie , FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 10)
                                    {
                                        CM_M.CAM.TTAmBogenGravieren(TempCAD_Daten[i].TreeName, TempCAD_Daten[i].KreisBogen, ref TempCAD_Daten[i].GravurText, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Gravurtext: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 11)
                                    {
                                        CM_M.CAM.OldTextAmBogenGravieren(TempCAD_Daten[i].TreeName, TempCAD_Daten[i].KreisBogen, ref TempCAD_Daten[i].GravurText, MyTechnologie, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil GravurtextBogen max/ez: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil GravurtextBogen max/ez: " + i + " FEHLERHAFT");
                                    }


                                    else if (TempCAD_Daten[i].Typ == 17)
                                    {
                                        CM_M.CAM.Langloch(TempCAD_Daten[i].Rechteck, TempCAD_Daten[i].Langloch, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Rechteck: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Rechteck: " + i + " FEHLERHAFT");
                                    }


                                    else if ((TempCAD_Daten[i].Typ == 49))
                                    {
                                        CM_M.CAM.GewindeFraesen(MyTechnologie, TempCAD_Daten[i], FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Rechteck: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Rechteck: " + i + " FEHLERHAFT");
                                    }

                                    else if ((TempCAD_Daten[i].Typ == 14) || (TempCAD_Daten[i].Typ == 15))
                                    {
                                        // Typ 14 and 15 share one routine, which receives the Typ
                                        // to tell them apart.
                                        CM_M.CAM.KurveInterpolationApproximation(TempCAD_Daten[i].Polygon, MyTechnologie, FS_, tmpHoehe, ref ErrorCode, TempCAD_Daten[i].Typ);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Polygon: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Polygon: " + i + " FEHLERHAFT");
                                    }


                                    else if ((TempCAD_Daten[i].Typ == 52))
                                    {
                                        CM_M.CAM.D3DPolygon(TempCAD_Daten[i].Polygon, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil 3D-Polygon: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil 3D-Polygon: " + i + " FEHLERHAFT");
                                    }

                                    else if (TempCAD_Daten[i].Typ == 18)
                                    {
                                        CM_M.CAM.Ellipse(TempCAD_Daten[i].Ellipse, MyTechnologie, FS_, tmpHoehe, ref ErrorCode);
                                        if (ErrorCode == 0)
                                            sw_Rep.WriteLine("Zeichnungsteil Ellipse: " + i + " Erfolgreich abgeschlossen");
                                        else
                                            sw_Rep.WriteLine("Zeichnungsteil Ellipse: " + i + " FEHLERHAFT");
                                    }
                                }
                                else
                                {
                                    // For BearbeitungsTyp 3 with Bahnkorrektur 1, the D3DPolygon
                                    // path is chosen when the start entry has Typ 52 or when
                                    // ObjektMitGleicherTechErmitteln_D3DPolygon returns true for
                                    // any gathered partner on the active plane.
                                    if (MyTechnologie.BearbeitungsTyp == 3 && MyTechnologie.Bahnkorrektur == 1)
                                    {
                                        if (TempCAD_Daten[i].Typ == 52)
                                            FlagFahreZ2Abstand = true;

                                        Zugehoerige_Teile_Count = -1;
                                        for (int Index = 1; Index <= A.File_Data[A.FileNr].CAD_Daten_Count; Index++)
                                        {
                                            if (MyTechnologie.Group == TempCAD_Daten[Index].Technologie.Group)
                                            if (! TempCAD_Daten[Index].Bearbeitet)
                                            if (! TempCAD_Daten[Index].nichtImBaumAnzeigen)
                                            if (TempCAD_Daten[Index].EbeneNr == A.File_Data[A.FileNr].ActivePlane)
                                            {

                                                if (i != Index)
                                                    if (ObjektMitGleicherTechErmitteln_D3DPolygon(i, Index))   //'Fuer 3D Arrays.
                                                        FlagFahreZ2Abstand = true;
                                            }
                                        }
                                    }

                                    // When the D3DPolygon path is not taken, the list from the
                                    // loop above is dropped and the group is gathered again with
                                    // ObjektMitGleicherTechErmitteln.
                                    if (FlagFahreZ2Abstand)
                                    {
                                        FlagFahreZ2Abstand = false;
                                        // Builds the path into TempBahnList, which the following
                                        // lines read.
                                        Bahn_ermitteln_D3DPolygon(i); //'Fuer 3D Arrays

                                        if (MyTechnologie.BearbeitungsTyp == 3 && MyTechnologie.Bahnkorrektur == 1)
                                        {
                                            if (MyTechnologie.Bearbeitungsrichtung == 1)
                                            {
                                                System.Array.Reverse(TempBahnList);
                                                for (int Index1 = 0; Index1 < TempBahnList.Length; Index1++)
                                                {
                                                    MAGL.Allgemein.Swap(ref TempBahnList[Index1].TeilBahn.XA, ref TempBahnList[Index1].TeilBahn.XE);
                                                    MAGL.Allgemein.Swap(ref TempBahnList[Index1].TeilBahn.YA, ref TempBahnList[Index1].TeilBahn.YE);
                                                    MAGL.Allgemein.Swap(ref TempBahnList[Index1].TeilBahn.ZA, ref TempBahnList[Index1].TeilBahn.ZE);
                                                    if (TempBahnList[Index1].Befehl == 2 || TempBahnList[Index1].Befehl == 3)
                                                    {
                                                        TempBahnList[Index1].I = TempBahnList[Index1].TeilBahn.XM - TempBahnList[Index1].TeilBahn.XA;
                                                        TempBahnList[Index1].J = TempBahnList[Index1].TeilBahn.YM - TempBahnList[Index1].TeilBahn.YA;
                                                    }
                                                    if (TempBahnList[Index1].Befehl == 2)
                                                        TempBahnList[Index1].Befehl = 3;
                                                    else if (TempBahnList[Index1].Befehl == 3)
                                                        TempBahnList[Index1].Befehl = 2;
                                                }
                                            }
                                            CM_M.CAM.Bahn_offen_mitD3DPolygon(MyTechnologie, TempBahnList, FS_, tmpHoehe, ref ErrorCode);
                                        }
                                    }

                                    else
                                    {
                                        // Gathers same-group, unmachined, tree-visible partners on
                                        // the active plane; Bahn_ermitteln then builds the path in
                                        // TempBahnList.
                                        Zugehoerige_Teile_Count = -1;
                                        for (int Index = 1; Index <= A.File_Data[A.FileNr].CAD_Daten_Count; Index++)
                                        {
                                            if (MyTechnologie.Group == TempCAD_Daten[Index].Technologie.Group)
                                            if (! TempCAD_Daten[Index].Bearbeitet)
                                            if (! TempCAD_Daten[Index].nichtImBaumAnzeigen)
                                            if (TempCAD_Daten[Index].EbeneNr == A.File_Data[A.FileNr].ActivePlane)
                                            {

                                                if (i != Index)
                                                    ObjektMitGleicherTechErmitteln(i, Index);
                                            }
                                        }


                                        Bahn_ermitteln(i);


                                        // BearbeitungsTyp 3 writes the path as an open path.
                                        if (MyTechnologie.BearbeitungsTyp == 3)
                                        {
                                            if (MyTechnologie.Bearbeitungsrichtung == 1)
                                            {
                                                System.Array.Reverse(TempBahnList);

                                                for (int Index1 = 0; Index1 < TempBahnList.Length; Index1++)
                                                {

                                                    if (TempBahnList[Index1].Befehl == 2)
                                                    {
                                                        TempBahnList[Index1].Befehl = 3;
                                                        TempBahnList[Index1].I = TempBahnList[Index1].TeilBahn.XM - TempBahnList[Index1].TeilBahn.XE;
                                                        TempBahnList[Index1].J = TempBahnList[Index1].TeilBahn.YM - TempBahnList[Index1].TeilBahn.YE;

                                                    }
                                                    else if (TempBahnList[Index1].Befehl == 3)
                                                    {
                                                        TempBahnList[Index1].Befehl = 2;
                                                        TempBahnList[Index1].I = TempBahnList[Index1].TeilBahn.XM - TempBahnList[Index1].TeilBahn.XE;
                                                        TempBahnList[Index1].J = TempBahnList[Index1].TeilBahn.YM - TempBahnList[Index1].TeilBahn.YE;
                                                    }

                                                    MAGL.Allgemein.Swap(ref TempBahnList[Index1].TeilBahn.XA, ref TempBahnList[Index1].TeilBahn.XE);
                                                    MAGL.Allgemein.Swap(ref TempBahnList[Index1].TeilBahn.YA, ref TempBahnList[Index1].TeilBahn.YE);

                                                }
                                            }

                                            CM_M.CAM.Bahn_offen(MyTechnologie, TempBahnList, FS_, tmpHoehe, ref ErrorCode);
                                        }
                                        else if (MyTechnologie.BearbeitungsTyp == 4 || (MyTechnologie.BearbeitungsTyp == 6 && TempCAD_Daten[i].Typ != 9 && TempCAD_Daten[i].Typ != 10) || (MyTechnologie.BearbeitungsTyp == 5 && TempCAD_Daten[i].Typ != 9 && TempCAD_Daten[i].Typ != 10))
                                        {
                                            // Both remaining cases need a closed path:
                                            // BearbeitungsTyp 4 writes a closed contour, while 5
                                            // and 6 write a pocket with
                                            // TascheWinkelKonturparallel.
                                            BahnGeschlossen = Pruefe_BahnGeschlossen();
                                            if (BahnGeschlossen)
                                            {
                                                if (MyTechnologie.BearbeitungsTyp == 4)
                                                {
                                                    CM_M.CAM.Bahn_geschlossen(MyTechnologie, TempBahnList, FS_, tmpHoehe, ref ErrorCode);
                                                }
                                                else if (MyTechnologie.BearbeitungsTyp == 6 || (MyTechnologie.BearbeitungsTyp == 5 && TempCAD_Daten[i].Typ != 9 && TempCAD_Daten[i].Typ != 10))
                                                {

                                                    CM_M.CAM.TascheWinkelKonturparallel(MyTechnologie, TempBahnList, FS_, tmpHoehe, ref ErrorCode);
                                                }

                                            }
                                            else
                                            {
                                                // An open path here aborts the whole run. The code
                                                // file is closed, and the message names the group
                                                // number formatted without decimals in the invariant
                                                // culture, so group 7 gives "7". This return comes
                                                // before the closing steps at the end of the method.
                                                String MsgStr = "";
                                                FS_.Flush();
                                                FS_.Close();
                                                CultureInfo ci = CultureInfo.InvariantCulture;
                                                MsgStr = String.Format(ci, "{0:F0}", (float)MyTechnologie.Group);
                                                MsgStr = Sprache_nccad.TexteNccad.GetText("WH201") + " " + MsgStr + Sprache_nccad.TexteNccad.GetText("WH246");
                                                MessageBox.Show(MsgStr);

                                                FrFortschritt.Close();
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // Only one start entry is processed per order number. The break lies
                            // after the type checks, so it also ends the scan after a Typ 31
                            // entry.
                            break;
                        }
                    }

                }
            }

            // Reports errors from the final pass, which the check at the top of the loop never
            // sees once the loop runs out. Each code is reset after it is turned into text.
            if (ErrorCode != 0 || BearbTypTextNichtDefiniert != 0 || ErrorInBatchModus != 0)
            {
                if (ErrorCode != 0)
                {
                    CAM_ErrorMessage += frmMaster.myMiscutil.GetNccadError(ErrorCode);
                    ErrorCode = 0;
                }

                if (BearbTypTextNichtDefiniert != 0)
                {
                    CAM_ErrorMessage += frmMaster.myMiscutil.GetNccadError(BearbTypTextNichtDefiniert);
                    BearbTypTextNichtDefiniert = 0;
                }

                if (ErrorInBatchModus != 0)
                {
                    CAM_ErrorMessage += frmMaster.myMiscutil.GetNccadError(ErrorInBatchModus);
                    ErrorInBatchModus = 0;
                }


                MessageBox.Show(CAM_ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Written even after an error, before the release positions and the program end.
            Spindel_RelaisAus(FS_);


            // Every visible Typ 25 entry in a group other than 0 is written after all other
            // machining, whether or not it is marked machined or lies on the active plane. Any
            // code these calls set stays in ErrorCode for the caller.
            for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
            {
                if (TempCAD_Daten[i].Typ == 25)
                {
                    //' Aussspannposition

                    if (TempCAD_Daten[i].Technologie.Group != 0)
                    if (TempCAD_Daten[i].Visible)
                    {
                        CM_M.CAM.AusspannpositionFraesen(TempCAD_Daten[i], TempCAD_Daten[i].Technologie, FS_, ref ErrorCode);
                    }
                }
            }

            // Writes the program end into FS_ before the writers are flushed and closed.
            Programm_Ende(FS_);
            
            // Closing each writer also closes the stream stored on frmMaster that it wraps.
            sw_Rep.Flush();
            sw_Rep.Close();

            FS_.Flush();
            FS_.Close();

            // Stops the marquee animation before the window closes.
            FrFortschritt.prbFortschritt.MarqueeAnimationSpeed = 0;
            FrFortschritt.Close();

            // Copies the snapshot back, so after the call TempCAD_Daten holds the entries as they
            // were right after the copy from the drawing, with no Bearbeitet marks from this run.
            for (int i = 1; i <= A.File_Data[A.FileNr].CAD_Daten_Count; i++)
            {
                TempCAD_Daten[i] = (STRUDAT.Strukturen.CAD_DATEN)MISC.MiscUtils.MachTiefeKopie(TempCAD_Daten_FrMas[i]);
            }

        } //' CAM_erzeugen_OBSOLET_hhs191114
        #endregion
    }
}
