/*
 * Builds a turning-machine CAM program for the active file and writes it to a temporary CAM file,
 * with a header-only companion report file. CAM_Drehen_erzeugen copies the file's CAD elements
 * into TempCAD_Daten and resets the output state. It then walks production numbers in order and,
 * for each qualifying element, sends its technology to a contour, thread, groove or drilling
 * routine that writes to the CAM stream. The contour types first collect same-group elements into
 * Zugehoerige_Teile through ObjektMitGleicherTechErmitteln, then build TempBahnList and orient it
 * with RichtungBahnRechtsLinks or RichtungBahnAussenInnen before correction. The other helpers
 * share the static TempBahnList and AnzahlTeile: they reverse paths, turn rectangles or circles
 * into segment lists, copy a path into the pocket/island buffer under a contour number, or write
 * G54 offsets for the active plane.
 */
using KOSY_UTILS;
using MAGL;
using OpenGLSharp;
using STRUDAT;
using System;
using System.IO;
using System.Windows.Forms;

namespace nccad
{
    public partial class CAM
    {
        /// <summary>
        /// Adds element i to Zugehoerige_Teile when its technology matches element n; on the first
        /// call after Zugehoerige_Teile_Count was reset to -1, n itself becomes entry 0. For
        /// example, starting from -1 with a matching i, the list ends as [n, i] and the count is 1.
        /// Callers reset the count to -1 before a new collection, so the list always starts with
        /// the reference element.
        /// </summary>
        private static void ObjektMitGleicherTechErmitteln(int n, int i)
        {
            Strukturen.CAD_DATEN CTeil_n = default(Strukturen.CAD_DATEN);
            Strukturen.CAD_DATEN CTeil_i = default(Strukturen.CAD_DATEN);
            CTeil_n = TempCAD_Daten[n];
            CTeil_i = TempCAD_Daten[i];
            // Grows the buffer in blocks of 50 whenever the next free slot would fall outside it.
            if (!(Zugehoerige_Teile.Length > Zugehoerige_Teile_Count))
            {
                Array.Resize<int>(ref Zugehoerige_Teile, Zugehoerige_Teile_Count + 50);
            }
            if (Zugehoerige_Teile_Count == -1)
            {
                checked { ++Zugehoerige_Teile_Count; }
                Zugehoerige_Teile[Zugehoerige_Teile_Count] = n;
            }
            // All thirteen technology fields must be equal, including unit, direction, relay and
            // DIN settings, depth, feed, tool diameter, infeed and path correction; a single
            // difference leaves i out of the list.
            if (CTeil_n.Technologie.Bearbeitungseinheit == CTeil_i.Technologie.Bearbeitungseinheit && CTeil_n.Technologie.Bearbeitungsrichtung == CTeil_i.Technologie.Bearbeitungsrichtung && CTeil_n.Technologie.RelaisNach == CTeil_i.Technologie.RelaisNach && CTeil_n.Technologie.RelaisVor == CTeil_i.Technologie.RelaisVor && CTeil_n.Technologie.DINvorherOffen == CTeil_i.Technologie.DINvorherOffen && CTeil_n.Technologie.DINvorherGeschl == CTeil_i.Technologie.DINvorherGeschl && CTeil_n.Technologie.DINnachherOffen == CTeil_i.Technologie.DINnachherOffen && CTeil_n.Technologie.DINnachherGeschl == CTeil_i.Technologie.DINnachherGeschl && CTeil_n.Technologie.Tiefe == CTeil_i.Technologie.Tiefe && CTeil_n.Technologie.Vorschub == CTeil_i.Technologie.Vorschub && CTeil_n.Technologie.Werkzeugdurchmesser == CTeil_i.Technologie.Werkzeugdurchmesser && CTeil_n.Technologie.Zustellung == CTeil_i.Technologie.Zustellung && CTeil_n.Technologie.Bahnkorrektur == CTeil_i.Technologie.Bahnkorrektur)
            {
                // In operating modes 2 and 5, spindle speed is not compared; in every other mode,
                // elements whose speeds differ are not grouped even when all other fields match.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 2 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5)
                {
                    if (CTeil_n.Technologie.Spindeldrehzahl == CTeil_i.Technologie.Spindeldrehzahl)
                    {
                        // Increment first, then check capacity, so the new slot always exists
                        // before i is written to it.
                        checked { ++Zugehoerige_Teile_Count; }
                        if (!(Zugehoerige_Teile.Length > Zugehoerige_Teile_Count))
                        {
                            Array.Resize<int>(ref Zugehoerige_Teile, Zugehoerige_Teile_Count + 50);
                        }
                        Zugehoerige_Teile[Zugehoerige_Teile_Count] = i;
                    }
                }
                else
                {
                    // Same append as above, without the spindle-speed condition.
                    checked { ++Zugehoerige_Teile_Count; }
                    if (!(Zugehoerige_Teile.Length > Zugehoerige_Teile_Count))
                    {
                        Array.Resize<int>(ref Zugehoerige_Teile, Zugehoerige_Teile_Count + 50);
                    }
                    Zugehoerige_Teile[Zugehoerige_Teile_Count] = i;
                }
            }
        }
        /// <summary>
        /// Main entry for turning CAM generation. ErrorCode is set to 200 if the user refuses to
        /// continue after the Pruefe_BAE check; otherwise it carries whatever the last machining
        /// routine returned. Both temp files are recreated on each run, so earlier output is lost.
        /// </summary>
        internal static void CAM_Drehen_erzeugen(ref int ErrorCode)
        {
            frmWaitBusy frm = new frmWaitBusy();
            // Holds the technology of the current element, with group-level settings merged in
            // before each machining call.
            Strukturen.TECHNOLOGIE CTech = default(Strukturen.TECHNOLOGIE);
            // Clears feed, tool and unload-position state left by an earlier run, so the first
            // moves start from a known state.
            DAT.A.CAMSpeedCurrent = 0.0f;
            DAT.A.CAMWZNr = 0;
            DAT.A.CAMSchreibeF = false;
            DAT.A.AusspannposGesetzt = false;
            int MaxSequenzNr = 0;
            // Sized to count + 1 because elements are addressed from 1; slot 0 is not used. The
            // processed flags set during this run live in this array.
            Array.Resize<Strukturen.CAD_DATEN>(ref TempCAD_Daten, checked(DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + 1));
            checked
            {
                for (int X = 1; X <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++X)
                {
                    ref Strukturen.CAD_DATEN local = ref TempCAD_Daten[X];
                    local = DAT.A.CAD_Daten[DAT.A.FileNr][X];
                }
                // The busy form stays open for the whole run; DoEvents in the main loop keeps it
                // painting.
                frm.Show();
                Fortschritt_CAM_anzeigen(frm);
                frm.labStatus.Text = "Busy: ";
                frm.labReport.Text = "Start CAM";
                CAM_Bearbeitung_Zuruecksetzen();
                // Zeroes the entries from the previous collection; a count of -1 means the list is
                // empty and is required by ObjektMitGleicherTechErmitteln to seed the first entry.
                for (int X = 0; X <= Zugehoerige_Teile_Count; ++X)
                {
                    Zugehoerige_Teile[X] = 0;
                }
                Zugehoerige_Teile_Count = -1;
                // MaxSequenzNr becomes the largest group count over planes 1..CAD_Planes_Count;
                // for example, planes with 3, 7 and 5 groups give 7.
                for (int i = 1; i <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; ++i)
                {
                    MaxSequenzNr = Math.Max(MaxSequenzNr, DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count);
                }
                // The stop array is indexed [group, plane], so it is resized to (MaxSequenzNr + 1)
                // by (plane count + 1) only when the group dimension is too small.
                if (MaxSequenzNr > DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr].GetUpperBound(0))
                {
                    AllgUtils.ResizeMultidArrayBool(ref DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr], MaxSequenzNr + 1, DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
                }
                // Resets every stop flag, including row and column 0, so no stop carries over from
                // a previous generation.
                for (int i = 0; i <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; ++i)
                {
                    for (int j = 0; j <= MaxSequenzNr; ++j)
                    {
                        DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][j, i] = false;
                    }
                }
                // The shared stream is closed before the file is deleted. Reopening in Append mode
                // then starts from an empty file.
                frmMaster.fsTempCam.Close();
                File.Delete(frmMaster.TempCamFileName);
                frmMaster.fsTempCam = new FileStream(frmMaster.TempCamFileName, FileMode.Append, FileAccess.Write);
                StreamWriter TempCAM_Writer = new StreamWriter((Stream)frmMaster.fsTempCam);
                // The three header lines come from the language table; the third has the product
                // name inserted.
                TempCAM_Writer.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_1"));
                TempCAM_Writer.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_2"));
                TempCAM_Writer.WriteLine(Sprache_nccad.TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
                TempCAM_Writer.WriteLine(";");
                // G90 selects absolute coordinates for all following moves.
                TempCAM_Writer.WriteLine("G90");
                // The report file gets the same header, but no G90. After the delete, OpenOrCreate
                // always creates a new file.
                frmMaster.fsTempCamRep.Close();
                File.Delete(frmMaster.TempCamRepFileName);
                frmMaster.fsTempCamRep = new FileStream(frmMaster.TempCamRepFileName, FileMode.OpenOrCreate, FileAccess.Write);
                StreamWriter TempCAM_RepWriter = new StreamWriter((Stream)frmMaster.fsTempCamRep);
                TempCAM_RepWriter.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_1"));
                TempCAM_RepWriter.WriteLine(Sprache_nccad.TexteNccad.GetText("hhs121017_2"));
                TempCAM_RepWriter.WriteLine(Sprache_nccad.TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
                TempCAM_RepWriter.WriteLine(";");
                // Only in operating mode 2, and only when Pruefe_BAE fails, the user is asked
                // whether to continue. No closes the form and the CAM writer, marks the CAD data
                // as changed and returns with ErrorCode 200.
                if (!Pruefe_BAE() && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2)
                {
                    string text = Sprache_nccad.TexteNccad.GetText("WH231");
                    string sprachtext = Sprache_nccad.TexteNccad.GetText(5341);
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    if (MessageBox.Show(text, sprachtext, buttons) == DialogResult.No)
                    {
                        frm.Close();
                        TempCAM_Writer.Flush();
                        TempCAM_Writer.Close();
                        frmMaster.Flag_CAD_Changed = true;
                        ErrorCode = 200;
                        return;
                    }
                }
                // 255 sets all eight bits of each output word as the start state before the first
                // relay or output command is written.
                DAT.A.RelaisWort = byte.MaxValue;
                DAT.A.DoutWort = byte.MaxValue;
                DAT.A.DoutWortAchsen = byte.MaxValue;
                DAT.A.DosierRelais = byte.MaxValue;
                DAT.A.DosierZeit = 0;
                DAT.A.WarteZeit = 0;
                DAT.A.MMDosierungFlag = false;
                int i2;
                // n runs over production numbers from 1 up to the element count, so the element
                // count is treated as the upper bound for NR_Fertigung values.
                for (int n = 1; n <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++n)
                {
                    int i;
                    // The scan stops early when it reaches an element that already has production
                    // number n and is marked processed. If element 5 with number n is already
                    // processed, the scan ends there and elements 6 onward are not checked for n.
                    for (i2 = 1; i2 <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count && (TempCAD_Daten[i2].Technologie.NR_Fertigung != n || !TempCAD_Daten[i2].Bearbeitet); ++i2)
                    {
                        // Only unprocessed, visible, non-documentation elements with a group other
                        // than 0 and a defined technology take part.
                        if (!TempCAD_Daten[i2].Bearbeitet && TempCAD_Daten[i2].Visible && !TempCAD_Daten[i2].Dokumentation && (TempCAD_Daten[i2].Technologie.Group != 0 && TempCAD_Daten[i2].Technologie.Definiert))
                        {
                            if (TempCAD_Daten[i2].Technologie.NR_Fertigung == n)
                            {
                                Application.DoEvents();
                                // Type 31 elements are only marked as processed and produce no
                                // output. The scan then continues to the next element, which may
                                // still carry the same number.
                                if (TempCAD_Daten[i2].Typ == 31)
                                {
                                    TempCAD_Daten[i2].Bearbeitet = true;
                                }
                                else
                                {
                                    ErrorCode = 0;
                                    // Stop and depth-control settings come from the element's
                                    // group on the active plane, not from the element itself.
                                    CTech = TempCAD_Daten[i2].Technologie;
                                    CTech.STOPHandb = DAT.A.CAD_Groups[DAT.A.FileNr][CTech.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.STOPHandb;
                                    CTech.Tiefenregelung = DAT.A.CAD_Groups[DAT.A.FileNr][CTech.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefenregelung;
                                    // Safety distance for turning: half the outer diameter plus
                                    // the clearance. For example, Da 40 and SichAbstand 2 give 22.
                                    SichAbDreh = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2.0 + CTech.SichAbstand;
                                    // Types 10, 11 and 12 are contours. Each collects unprocessed,
                                    // tree-visible elements of the same group, other than the
                                    // element itself, builds the path, orients it, then corrects
                                    // it.
                                    if (CTech.BearbeitungsTyp == 10)
                                    {
                                        // Resets the collection so the first match seeds i2 as
                                        // entry 0; with no match the list stays empty.
                                        Zugehoerige_Teile_Count = -1;
                                        for (i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i)
                                        {
                                            if (CTech.Group == TempCAD_Daten[i].Technologie.Group && !TempCAD_Daten[i].Bearbeitet && !TempCAD_Daten[i].nichtImBaumAnzeigen && i2 != i)
                                            {
                                                ObjektMitGleicherTechErmitteln(i2, i);
                                            }
                                        }
                                        // Bahn_ermitteln builds TempBahnList from element i2. The
                                        // orientation step needs that list to exist and be
                                        // non-empty.
                                        Bahn_ermitteln(i2);
                                        RichtungBahnRechtsLinks(CTech.Bearbeitungsrichtung);
                                        // Bahnkorrektur 6 selects true for the first flag of the
                                        // correction call; every other value passes false.
                                        if (CTech.Bahnkorrektur == 6)
                                            CM_M.CAM.DrehKonturKorrigieren(CTech, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], true, true, TempCAM_Writer, ref ErrorCode);
                                        else
                                            CM_M.CAM.DrehKonturKorrigieren(CTech, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], false, true, TempCAM_Writer, ref ErrorCode);
                                    }
                                    else if (CTech.BearbeitungsTyp == 12)
                                    {
                                        // Type 12 uses the same collection, but orients the path
                                        // by its Y ends instead of its X ends.
                                        Zugehoerige_Teile_Count = -1;
                                        for (i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i)
                                        {
                                            if (CTech.Group == TempCAD_Daten[i].Technologie.Group && !TempCAD_Daten[i].Bearbeitet && !TempCAD_Daten[i].nichtImBaumAnzeigen && i2 != i)
                                            {
                                                ObjektMitGleicherTechErmitteln(i2, i);
                                            }
                                        }
                                        Bahn_ermitteln(i2);
                                        // Uses RichtungBahnAussenInnen, which reverses by
                                        // comparing Y at the path ends, directions 4 and 5.
                                        RichtungBahnAussenInnen(CTech.Bearbeitungsrichtung);
                                        if (CTech.Bahnkorrektur == 6)
                                            CM_M.CAM.DrehKonturKorrigierenPlan(CTech, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], true, TempCAM_Writer, ref ErrorCode);
                                        else
                                            CM_M.CAM.DrehKonturKorrigierenPlan(CTech, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], false, TempCAM_Writer, ref ErrorCode);
                                    }
                                    else if (CTech.BearbeitungsTyp == 11)
                                    {
                                        // Type 11 orients like type 10, but goes to the inner
                                        // contour correction.
                                        Zugehoerige_Teile_Count = -1;
                                        for (i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i)
                                        {
                                            if (CTech.Group == TempCAD_Daten[i].Technologie.Group && !TempCAD_Daten[i].Bearbeitet && !TempCAD_Daten[i].nichtImBaumAnzeigen && i2 != i)
                                            {
                                                ObjektMitGleicherTechErmitteln(i2, i);
                                            }
                                        }
                                        Bahn_ermitteln(i2);
                                        RichtungBahnRechtsLinks(CTech.Bearbeitungsrichtung);
                                        if (CTech.Bahnkorrektur == 6)
                                        {
                                            CM_M.CAM.DrehKonturKorrigierenInnen(CTech, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], true, TempCAM_Writer, ref ErrorCode);
                                        }
                                        else
                                        {
                                            CM_M.CAM.DrehKonturKorrigierenInnen(CTech, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], false, TempCAM_Writer, ref ErrorCode);
                                        }
                                    }
                                    else if (CTech.BearbeitungsTyp == 13)
                                    {
                                        // Types 13 to 17 work on the single element i2 and do not
                                        // use Zugehoerige_Teile or TempBahnList.
                                        CM_M.CAM.GewindeDrehenAussen(CTech, TempCAD_Daten[i2], SichAbDreh, TempCAM_Writer, ref ErrorCode);
                                    }
                                    else if (CTech.BearbeitungsTyp == 14)
                                    {
                                        // DevFlagInnenGewDrehenRevised chooses between the two
                                        // inner-thread routines.
                                        if (DAT.A.DevFlagInnenGewDrehenRevised) CM_M.CAM.GewindeDrehenInnen_revised(CTech, TempCAD_Daten[i2], SichAbDreh, TempCAM_Writer, ref ErrorCode); else CM_M.CAM.GewindeDrehenInnen(CTech, TempCAD_Daten[i2], SichAbDreh, TempCAM_Writer, ref ErrorCode);
                                    }
                                    else if (CTech.BearbeitungsTyp == 15)
                                    {
                                        CM_M.CAM.EinAbstechen(CTech, TempCAD_Daten[i2], SichAbDreh, TempCAM_Writer, ref ErrorCode);
                                    }
                                    else if (CTech.BearbeitungsTyp == 16)
                                    {
                                        CM_M.CAM.Bohren(CTech, TempCAD_Daten[i2], SichAbDreh, TempCAM_Writer, ref ErrorCode);
                                    }
                                    else if (CTech.BearbeitungsTyp == 17)
                                    {
                                        CM_M.CAM.Bohren_SpanbruchAusserhalb(CTech, TempCAD_Daten[i2], SichAbDreh, TempCAM_Writer, ref ErrorCode);
                                    }
                                    // Progress is refreshed once per element that produced output.
                                    Fortschritt_CAM_anzeigen(frm);
                                    frm.labStatus.Text = "Busy: ";
                                    frm.labReport.Text = "Start Line";
                                    // Ends the scan for this production number, so at most one
                                    // non-31 element is processed directly per value of n.
                                    break;
                                }
                            }
                        }
                    }
                }
                // Spindle and relays are switched off before any unload moves are written.
                Spindel_RelaisAus(TempCAM_Writer);
                // Every type 25 element gets an unload-position block. SichAbDreh is the value
                // from the last processed element, or the earlier field value if none was
                // processed.
                for (i2 = 1; i2 <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i2)
                {
                    if (TempCAD_Daten[i2].Typ == 25)
                        CM_M.CAM.Ausspannposition(TempCAD_Daten[i2], TempCAD_Daten[i2].Technologie, SichAbDreh, TempCAM_Writer, ref ErrorCode);
                }
                // The program end is written before the writers close. The report writer is
                // flushed and closed first, then the form, then the CAM writer.
                Programm_Ende(TempCAM_Writer);
                TempCAM_RepWriter.Flush();
                TempCAM_RepWriter.Close();
                frm.Close();
                TempCAM_Writer.Flush();
                TempCAM_Writer.Close();
            }
        }
        /// <summary>
        /// Reverses TempBahnList when its Y direction from the first start point to the last end
        /// point disagrees with the requested direction. Direction 5 wants the path not to fall in
        /// Y, and direction 4 wants it not to rise. For example, YA 30 to YE 10 with direction 5
        /// triggers a reversal. Equal Y values never reverse. The list must hold at least one
        /// segment, because elements 0 and AnzahlTeile - 1 are read.
        /// </summary>
        private static void RichtungBahnAussenInnen(int Bearbeitungsrichtung)
        {
            bool mit_umdrehen = false;
            Strukturen.BahnTyp[] my_TeilBahnListe = new Strukturen.BahnTyp[checked(9 + 1)];
            AnzahlTeile = TempBahnList.GetLength(0);
            Array.Resize<Strukturen.BahnTyp>(ref my_TeilBahnListe, AnzahlTeile);
            if (TempBahnList[0].TeilBahn.YA > TempBahnList[AnzahlTeile - 1].TeilBahn.YE && Bearbeitungsrichtung == 5 || TempBahnList[0].TeilBahn.YA < TempBahnList[AnzahlTeile - 1].TeilBahn.YE && Bearbeitungsrichtung == 4)
            {
                mit_umdrehen = true;
            }
            if (mit_umdrehen)
            {
                RichtungBahnAendern();
            }
        }
        private static void RichtungBahnAendern()
        {
            int j;
            checked
            {
                Strukturen.BahnTyp[] my_TeilBahnListe = new Strukturen.BahnTyp[9 + 1];
                AnzahlTeile = TempBahnList.GetLength(0);
                Array.Resize<Strukturen.BahnTyp>(ref my_TeilBahnListe, AnzahlTeile);
                // i fills the scratch list from the back, so input segment j lands at AnzahlTeile
                // - 1 - j. For example, A then B becomes B reversed then A reversed.
                int i = AnzahlTeile - 1;
                for (j = 0; j < AnzahlTeile; j++)
                {
                    ref Strukturen.BahnTyp local = ref my_TeilBahnListe[i];
                    local = TempBahnList[j];
                    // The swap happens on the copy, so TempBahnList itself stays unchanged until
                    // the final write-back.
                    Allgemein.Swap(ref my_TeilBahnListe[i].TeilBahn.XA, ref my_TeilBahnListe[i].TeilBahn.XE);
                    Allgemein.Swap(ref my_TeilBahnListe[i].TeilBahn.YA, ref my_TeilBahnListe[i].TeilBahn.YE);
                    if (my_TeilBahnListe[i].TeilBahn.Typ == 5)
                    {
                        if (my_TeilBahnListe[i].Befehl == 3)
                        {
                            my_TeilBahnListe[i].I = my_TeilBahnListe[i].TeilBahn.XM - my_TeilBahnListe[i].TeilBahn.XA;
                            my_TeilBahnListe[i].J = my_TeilBahnListe[i].TeilBahn.YM - my_TeilBahnListe[i].TeilBahn.YA;
                            my_TeilBahnListe[i].Befehl = 2;
                        }
                        else
                        {
                            my_TeilBahnListe[i].I = my_TeilBahnListe[i].TeilBahn.XM - my_TeilBahnListe[i].TeilBahn.XA;
                            my_TeilBahnListe[i].J = my_TeilBahnListe[i].TeilBahn.YM - my_TeilBahnListe[i].TeilBahn.YA;
                            my_TeilBahnListe[i].Befehl = 3;
                        }
                    }
                    --i;
                }
                // Writes the reversed list back element by element; the array length stays the
                // same.
                for (j = 0; j < AnzahlTeile; j++)
                {
                    ref Strukturen.BahnTyp local = ref TempBahnList[j];
                    local = my_TeilBahnListe[j];
                }
            }
        }
        /// <summary>
        /// Like RichtungBahnAussenInnen, but compares X at the path ends. Direction 3 wants the
        /// path not to fall in X, and direction 2 wants it not to rise. When a reversal is needed,
        /// it performs the same reverse-and-swap as RichtungBahnAendern inline.
        /// </summary>
        private static void RichtungBahnRechtsLinks(int Bearbeitungsrichtung)
        {
            bool mit_umdrehen = false;
            checked
            {
                Strukturen.BahnTyp[] my_TeilBahnListe = new Strukturen.BahnTyp[9 + 1];
                AnzahlTeile = TempBahnList.GetLength(0);
                Array.Resize<Strukturen.BahnTyp>(ref my_TeilBahnListe, AnzahlTeile);
                // For example, XA 50 at the first segment and XE 0 at the last with direction 3
                // means the path runs towards smaller X, so it is reversed.
                if (TempBahnList[0].TeilBahn.XA > TempBahnList[AnzahlTeile - 1].TeilBahn.XE && Bearbeitungsrichtung == 3 || TempBahnList[0].TeilBahn.XA < TempBahnList[AnzahlTeile - 1].TeilBahn.XE && Bearbeitungsrichtung == 2)
                {
                    mit_umdrehen = true;
                }
                if (mit_umdrehen)
                {
                    int i = AnzahlTeile - 1;
                    int j;
                    for (j = 0; j < AnzahlTeile; j++)
                    {
                        ref Strukturen.BahnTyp local = ref my_TeilBahnListe[i];
                        local = TempBahnList[j];
                        Allgemein.Swap(ref my_TeilBahnListe[i].TeilBahn.XA, ref my_TeilBahnListe[i].TeilBahn.XE);
                        Allgemein.Swap(ref my_TeilBahnListe[i].TeilBahn.YA, ref my_TeilBahnListe[i].TeilBahn.YE);
                        // Arcs need their centre offsets rebuilt from the swapped start point and
                        // their arc command flipped, because they are now run the other way.
                        if (my_TeilBahnListe[i].TeilBahn.Typ == 5)
                        {
                            if (my_TeilBahnListe[i].Befehl == 3)
                            {
                                my_TeilBahnListe[i].I = my_TeilBahnListe[i].TeilBahn.XM - my_TeilBahnListe[i].TeilBahn.XA;
                                my_TeilBahnListe[i].J = my_TeilBahnListe[i].TeilBahn.YM - my_TeilBahnListe[i].TeilBahn.YA;
                                my_TeilBahnListe[i].Befehl = 2;
                            }
                            else
                            {
                                my_TeilBahnListe[i].I = my_TeilBahnListe[i].TeilBahn.XM - my_TeilBahnListe[i].TeilBahn.XA;
                                my_TeilBahnListe[i].J = my_TeilBahnListe[i].TeilBahn.YM - my_TeilBahnListe[i].TeilBahn.YA;
                                my_TeilBahnListe[i].Befehl = 3;
                            }
                        }
                        --i;
                    }
                    for (j = 0; j < AnzahlTeile; j++)
                    {
                        ref Strukturen.BahnTyp local = ref TempBahnList[j];
                        local = my_TeilBahnListe[j];
                    }
                }
            }
        }
        /// <summary>
        /// Writes one or two G54 lines whose values are the workpiece maximum extents; which extent
        /// goes to which axis depends on the active plane, 1 to 6. Any other plane value writes
        /// nothing.
        /// </summary>
        private static void NullpunktVerschieben(StreamWriter writer)
        {
            if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
            {
                writer.WriteLine("G54 Z" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max));
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 2)
            {
                writer.WriteLine("G54 Z" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max));
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 3)
            {
                writer.WriteLine("G54 Z" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max));
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 4)
            {
                // Planes 4 to 6 write a second G54 line for another axis, taken from a different
                // maximum extent.
                writer.WriteLine("G54 Z" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max));
                writer.WriteLine("G54 X" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max));
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 5)
            {
                writer.WriteLine("G54 Z" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max));
                writer.WriteLine("G54 X" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max));
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 6)
            {
                writer.WriteLine("G54 Z" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max));
                writer.WriteLine("G54 Y" + StringUtils.DoubleInString(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max));
            }
        }
        /// <summary>
        /// Copies the current TempBahnList into TempBahnListTascheInsel starting at slot
        /// LastAnzahlProKontur, and tags each copied segment with contour number KNr. For example,
        /// an offset of 8 with 4 segments fills slots 8 to 11.
        /// </summary>
        private static void Bahn_TascheInseln_ermitteln(int KNr, int LastAnzahlProKontur)
        {
            // Resizes to exactly the offset plus the path length when the buffer is not already
            // larger than that; existing entries before the offset are kept.
            if (!(TempBahnListTascheInsel.Length > checked(LastAnzahlProKontur + TempBahnList.Length)))
            {
                Array.Resize<Strukturen.BahnTyp>(ref TempBahnListTascheInsel, checked(LastAnzahlProKontur + TempBahnList.Length));
            }
            checked
            {
                int my_stop = TempBahnList.Length - 1;
                for (int i = 0; i <= my_stop; i++)
                {
                    ref Strukturen.BahnTyp local = ref TempBahnListTascheInsel[LastAnzahlProKontur + i];
                    local = TempBahnList[i];
                    TempBahnListTascheInsel[LastAnzahlProKontur + i].TeilBahn.KonNr = KNr;
                }
            }
        }
        /// <summary>
        /// Rebuilds TempBahnList as four line segments (TeilBahn.Typ 2) around rectangle element k,
        /// in the order P1, P3, P2, P4 and back to P1. The list is cleared first, so if k is
        /// processed, hidden from the tree or not type 3, it keeps its length with all entries
        /// zeroed and AnzahlTeile stays 0.
        /// </summary>
        private static void Bahn_AusRechteck(int k)
        {
            double xa = 0.0;
            double ya = 0.0;
            double xe = 0.0;
            double ye = 0.0;
            Array.Clear((Array)TempBahnList, 0, TempBahnList.Length);
            AnzahlTeile = 0;
            checked
            {
                if (!TempCAD_Daten[k].Bearbeitet && !TempCAD_Daten[k].nichtImBaumAnzeigen && TempCAD_Daten[k].Typ == 3)
                {
                    xa = TempCAD_Daten[k].Rechteck.P1.X;
                    ya = TempCAD_Daten[k].Rechteck.P1.Y;
                    xe = TempCAD_Daten[k].Rechteck.P3.X;
                    ye = TempCAD_Daten[k].Rechteck.P3.Y;
                    // Grows the list by 50 slots when it is full; a list of length 0 becomes 50
                    // long before the first write.
                    if (!(TempBahnList.Length > AnzahlTeile))
                        Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, checked(AnzahlTeile + 50));
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = 2;
                    ++AnzahlTeile;
                    xa = TempCAD_Daten[k].Rechteck.P3.X;
                    ya = TempCAD_Daten[k].Rechteck.P3.Y;
                    xe = TempCAD_Daten[k].Rechteck.P2.X;
                    ye = TempCAD_Daten[k].Rechteck.P2.Y;
                    if (!(TempBahnList.Length > AnzahlTeile))
                        Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, checked(AnzahlTeile + 50));
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = 2;
                    ++AnzahlTeile;
                    xa = TempCAD_Daten[k].Rechteck.P2.X;
                    ya = TempCAD_Daten[k].Rechteck.P2.Y;
                    xe = TempCAD_Daten[k].Rechteck.P4.X;
                    ye = TempCAD_Daten[k].Rechteck.P4.Y;
                    if (!(TempBahnList.Length > AnzahlTeile))
                        Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, checked(AnzahlTeile + 50));
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = 2;
                    ++AnzahlTeile;
                    xa = TempCAD_Daten[k].Rechteck.P4.X;
                    ya = TempCAD_Daten[k].Rechteck.P4.Y;
                    xe = TempCAD_Daten[k].Rechteck.P1.X;
                    ye = TempCAD_Daten[k].Rechteck.P1.Y;
                    if (!(TempBahnList.Length > AnzahlTeile))
                        Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, checked(AnzahlTeile + 50));
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = 2;
                    ++AnzahlTeile;
                    // Trims the list to exactly the four segments, so GetLength(0) matches
                    // AnzahlTeile for later orientation code.
                    Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, AnzahlTeile);
                }
            }
        }
        /// <summary>
        /// Rebuilds TempBahnList as two half-circle arcs (TeilBahn.Typ 5) for circle element k,
        /// from the start point to the opposite point and back. Both halves use Befehl 2, so they
        /// turn the same way. As with the rectangle, a non-matching element leaves a cleared list
        /// and AnzahlTeile 0.
        /// </summary>
        private static void Bahn_AusKreis(int k)
        {
            double xa = 0.0;
            double ya = 0.0;
            double xe = 0.0;
            double ye = 0.0;
            double xm = 0.0;
            double ym = 0.0;
            Array.Clear((Array)TempBahnList, 0, TempBahnList.Length);
            AnzahlTeile = 0;
            checked
            {
                if (!TempCAD_Daten[k].Bearbeitet && !TempCAD_Daten[k].nichtImBaumAnzeigen && TempCAD_Daten[k].Typ == 4)
                {
                    xa = TempCAD_Daten[k].KreisBogen.Startpunkt.X;
                    ya = TempCAD_Daten[k].KreisBogen.Startpunkt.Y;
                    xm = TempCAD_Daten[k].KreisBogen.M.X;
                    ym = TempCAD_Daten[k].KreisBogen.M.Y;
                    // The end point is the start point mirrored through the centre. For example,
                    // start (10,0) with centre (0,0) gives end (-10,0).
                    xe = 2.0 * xm - xa;
                    ye = 2.0 * ym - ya;
                    if (!(TempBahnList.Length > AnzahlTeile))
                    {
                        Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, checked(AnzahlTeile + 50));
                    }
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.XM = xm;
                    TempBahnList[AnzahlTeile].TeilBahn.YM = ym;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = 5;
                    TempBahnList[AnzahlTeile].I = xm - xa;
                    TempBahnList[AnzahlTeile].J = ym - ya;
                    TempBahnList[AnzahlTeile].Befehl = 2;
                    ++AnzahlTeile;
                    Allgemein.Swap(ref xa, ref xe);
                    Allgemein.Swap(ref ya, ref ye);
                    if (!(TempBahnList.Length > AnzahlTeile))
                    {
                        Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, checked(AnzahlTeile + 50));
                    }
                    TempBahnList[AnzahlTeile].TeilBahn.XA = xa;
                    TempBahnList[AnzahlTeile].TeilBahn.YA = ya;
                    TempBahnList[AnzahlTeile].TeilBahn.XE = xe;
                    TempBahnList[AnzahlTeile].TeilBahn.YE = ye;
                    TempBahnList[AnzahlTeile].TeilBahn.XM = xm;
                    TempBahnList[AnzahlTeile].TeilBahn.YM = ym;
                    TempBahnList[AnzahlTeile].TeilBahn.Typ = 5;
                    TempBahnList[AnzahlTeile].I = xm - xa;
                    TempBahnList[AnzahlTeile].J = ym - ya;
                    TempBahnList[AnzahlTeile].Befehl = 2;
                    ++AnzahlTeile;
                    // Trims the list to the two arcs.
                    Array.Resize<Strukturen.BahnTyp>(ref TempBahnList, AnzahlTeile);
                }
            }
        }
    }
}
