/*
 * Builds an NC program for combined turning and milling from the drawing parts of the current file
 * and writes it into the temporary CAM file. The work runs on the copy TempCAD_Daten, where the
 * Bearbeitet flag marks each part already turned into code. Parts are taken in order of their
 * manufacturing number. For each part, its technology type and drawing type choose how paths are
 * built through the shared lists TempBahnList, TempBahnListTascheInsel and Zugehoerige_Teile, and
 * which CM_M.CAM routine writes the code. A second temporary file gets a success or failure line
 * for each single part, and errors gathered in three codes are shown in one message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using CM_M;
using MAGL;
using Sprache_nccad;
using DAT;
using STRUDAT;
using STRUDAT.Strukturen;
using KOSY_UTILS;
using SU = KOSY_UTILS.StringUtils;

namespace nccad
{
    public partial class CAM
    {
        /// <summary>
        /// Runs one full CAM pass for DAT.A.FileNr. ErrorCode is reset to 0 at the start. It
        /// returns 200 when the user declines the turning prompt. After a run, it is usually 0
        /// again, because errors are reported and cleared inside, unless the final unclamp step
        /// sets it.
        /// </summary>
        public static void CAM_erzeugen_DrehenUndFraesen(ref int ErrorCode, frmMaster myMaster)
        {
            bool Update_CAD = true;
            bool BahnGeschlossen = false;
            frmWaitBusy frmBus = new frmWaitBusy();
            TECHNOLOGIE TmpTecho = new TECHNOLOGIE();
            StringUtils SU = new StringUtils();
            string SMessage = "";
            double ZNP = 0;

            // Resets the shared CAM state in DAT.A (unclamp flag, current speed, tool number, feed
            // flag) so that nothing is left over from an earlier run.
            DAT.A.AusspannposGesetzt = false;
            int WError = 0;
            int CAMErrorDW = 0;
            int lastEbeneNr = 0;

            DAT.A.CAMSpeedCurrent = 0;
            DAT.A.CAMWZNr = 0;
            DAT.A.CAMSchreibeF = false;

            double MaxSichAbstand = 0;
            double MaxNPVersch = 0;
            DAT.A.UAchseInRot = false;


            double GesamtNPVers = 0;
            bool Istginit = false;
            bool Istgallinit = false;
            bool Istabinit = false;

            // The copy has Count + 1 slots because parts are addressed from index 1 to Count and
            // slot 0 is kept too. Every Bearbeitet flag set below is set on this copy.
            Array.Resize(ref TempCAD_Daten, DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + 1);
            System.Array.Copy(DAT.A.CAD_Daten[DAT.A.FileNr], TempCAD_Daten, DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count + 1);

            // ZTeile und Drehhilfsachse
            ZTeileDrehhilfsachseVerschieben(ref TempCAD_Daten);

            // The progress window and the DoEvents call let it paint before the long loop starts.
            MISC.frmFortschrittsAnzeige prg = new MISC.frmFortschrittsAnzeige(TexteNccad.GetText(10082), TexteNccad.GetText(10083), TexteNccad.GetText(10085));
            prg.Show();
            Application.DoEvents();

            CAM_Bearbeitung_Zuruecksetzen();

            int lastPlanNr = DAT.A.CAD_Planes_Count[DAT.A.FileNr];

            int GroupCount = 0;
            // Finds the largest group count over planes 1..Count. For example, planes with 2, 5
            // and 4 groups give 5.
            for (int i = 1; i <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; i++)
            {
                GroupCount = Math.Max(GroupCount, DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count);
            }
            // Grows the stop-flag array to (GroupCount + 1) by (planes + 1) when its first
            // dimension is too small, so that the clearing loop below stays inside its bounds.
            if (GroupCount > DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr].GetUpperBound(0))
            {
                AllgUtils.ResizeMultidArrayBool(ref DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr], GroupCount + 1, DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
            }
            // Clears every stop flag for groups 0..GroupCount on planes 0..Count, including index
            // 0.
            for (int i = 0; i <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; i++)
            {
                for (int j = 0; j <= GroupCount; j++)
                {
                    DAT.A.CAD_Groups_StopHandb[DAT.A.FileNr][j, i] = false;
                }
            }

            ErrorCode = 0;
            UInt32 ii = 0;
            UInt32 ipc = 0;
            // Empties the related-parts list. A count of -1 means no entries, and the tests
            // further down rely on that value.
            for (int i = 0; i <= Zugehoerige_Teile_Count; i++)
            {
                Zugehoerige_Teile[i] = 0;
            }
            Zugehoerige_Teile_Count = -1;

            // Closing, deleting and then opening with OpenOrCreate gives a new empty file, so no
            // code from an earlier run is kept.
            frmMaster.fsTempCam.Close();
            File.Delete(frmMaster.TempCamFileName);
            frmMaster.fsTempCam = new FileStream(frmMaster.TempCamFileName, FileMode.OpenOrCreate, FileAccess.Write); //Process Temp neu aufbauen
            frmMaster.fsTempCam.Position = 0;

            StreamWriter strw = new StreamWriter(frmMaster.fsTempCam);

            // Header lines from the text resources, with the product name put into the third line,
            // then a ';' line.
            strw.WriteLine(TexteNccad.GetText("hhs121017_1"));
            strw.WriteLine(TexteNccad.GetText("hhs121017_2"));
            strw.WriteLine(TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
            strw.WriteLine(";");

            // With no parts, the writer is closed here and the method ends.
            if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count < 0)
            {
                frmBus.Close();
                prg.Close();
                strw.Flush();
                strw.Close();
                return;
            }

            // G90 switches the program to absolute coordinates before any motion is written.
            strw.WriteLine("G90");

            // The report file is rebuilt the same way and gets the same header. It is only opened
            // when there is at least one part.
            frmMaster.fsTempCamRep.Close();
            File.Delete(frmMaster.TempCamRepFileName);
            frmMaster.fsTempCamRep = new FileStream(frmMaster.TempCamRepFileName, FileMode.OpenOrCreate, FileAccess.Write); //Process Temp neu aufbauen
            frmMaster.fsTempCamRep.Position = 0;

            StreamWriter strwrep = new StreamWriter(frmMaster.fsTempCamRep);

            strwrep.WriteLine(TexteNccad.GetText("hhs121017_1"));
            strwrep.WriteLine(TexteNccad.GetText("hhs121017_2"));
            strwrep.WriteLine(TexteNccad.GetTextVar1("hhs121017_3", Application.ProductName));
            strwrep.WriteLine(";");

            ipc++;

            // Turning modes need Pruefe_BAE to succeed. If it fails, the user is asked whether to
            // go on. Answering No closes the CAM writer, marks the CAD data as changed and returns
            // with ErrorCode 200.
            if (!Pruefe_BAE() && (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == SimMode.Dreh || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == SimMode.FraesenDrehen || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == SimMode.DrehenIPC || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == SimMode.InterpolatorDreh))
            {
                string mes = TexteNccad.GetText("WH231");
                string cap = TexteNccad.GetText(5341);
                MessageBoxButtons but = MessageBoxButtons.YesNo;
                DialogResult res = MessageBox.Show(mes, cap, but);
                if (res == DialogResult.No)
                {
                    frmBus.Close();
                    prg.Close();
                    strw.Flush();
                    strw.Close();
                    frmMaster.Flag_CAD_Changed = true;
                    ErrorCode = 200;
                    return;
                }
            }
            // Output words and the dosing and wait times are reset before the first part, so the
            // first part does not take over output states from an earlier run.
            DAT.A.MainSpindleLastRPM = 0;
            DAT.A.RelaisWort = 0xFF;
            DAT.A.DoutWort = 0xFF;
            DAT.A.DoutWortAchsen = 0xFF;
            DAT.A.DosierRelais = 0xFF;
            DAT.A.DosierZeit = 0;
            DAT.A.WarteZeit = 0;

            DAT.A.MMDosierungFlag = false;
            // With multi-plane data and automatic multi-side mode, a zero point shift is written
            // before any part code. This needs more than one entry.
            if (DAT.A.File_Data[DAT.A.FileNr].NEbene)
            {
                if (DAT.A.File_Data[DAT.A.FileNr].AutomMehrseitenbetrieb && DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
                {
                    NullpunktVerschieben(strw);
                }
            }
            // ZNP comes from the Z of the last OLD5AX_ZTIEFE part, because later matches overwrite
            // earlier ones. It stays 0 when there is no such part.
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                if (TempCAD_Daten[i].Typ == (int)STRUDAT.CAD_TYPEN.OLD5AX_ZTIEFE)
                {
                    ZNP = TempCAD_Daten[i].Punkt.Z;
                }
            }

            // Den größten Sicherheitsabstand aller Gruppen ermitteln
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                // Only parts that are not yet done, visible, not documentation, in a group other
                // than 0 and with a defined technology count here. The main loop uses the same
                // filter.
                if (!TempCAD_Daten[i].Bearbeitet && TempCAD_Daten[i].Visible && !TempCAD_Daten[i].Dokumentation && TempCAD_Daten[i].Technologie.Group != 0 && TempCAD_Daten[i].Technologie.Definiert)
                {
                    MaxSichAbstand = Math.Max(MaxSichAbstand, TempCAD_Daten[i].Technologie.SichAbstand);
                    MaxNPVersch = Math.Max(MaxNPVersch, TempCAD_Daten[i].Technologie.ZNullpunktVersch);
                }
            }
            // The two maxima may come from different parts. For example, clearance 5 with offset 2
            // and clearance 3 with offset 10 give 5 + 10 = 15.
            DAT.A.AktSichAbstand = MaxSichAbstand + MaxNPVersch;

            // ind walks the manufacturing numbers 1..Count. Parts whose NR_Fertigung lies outside
            // that range are never reached.
            for (int ind = 1; ind <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ind++)
            {
                // Errors are checked at the start of each pass, so an error from one part stops
                // the loop before the next manufacturing number is handled.
                if (ErrorCode != 0 || WError != 0 || CAMErrorDW != 0)
                {
                    // -1 is cleared with no message, and the break below still ends the loop.
                    if (ErrorCode == -1)
                    {
                        ErrorCode = 0;
                    }
                    else
                    {
                        // Texts for up to three codes are joined into one message. Each code is
                        // set back to 0 so the check after the loop does not show it again.
                        if (ErrorCode != 0)
                        {
                            SMessage += frmMaster.myMiscutil.GetNccadError(ErrorCode);
                            ErrorCode = 0;
                        }

                        if (WError != 0)
                        {
                            SMessage += frmMaster.myMiscutil.GetNccadError(WError);
                            WError = 0;
                        }

                        if (CAMErrorDW != 0)
                        {
                            SMessage += frmMaster.myMiscutil.GetNccadError(CAMErrorDW);
                            CAMErrorDW = 0;
                        }
                        MessageBox.Show(SMessage, Application.ProductName, (MessageBoxButtons.OK), MessageBoxIcon.Error);
                    }
                    break;
                }

                // Scans all parts for the current manufacturing number. At most one group is
                // processed per pass, because of the break at the end of the branch.
                for (int indB = 1; indB <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; indB++)
                {
                    // A part with this number that is already done ends the scan, so that number
                    // is handled only once.
                    if (TempCAD_Daten[indB].Technologie.NR_Fertigung == ind && TempCAD_Daten[indB].Bearbeitet)
                    {
                        break;
                    }
                    if (!TempCAD_Daten[indB].Bearbeitet && TempCAD_Daten[indB].Visible && !TempCAD_Daten[indB].Dokumentation && (TempCAD_Daten[indB].Technologie.Group != 0 && TempCAD_Daten[indB].Technologie.Definiert))
                    {

                        if (TempCAD_Daten[indB].Technologie.NR_Fertigung == ind)
                        {
                            // Keeps the UI responsive while each part is handled.
                            System.Windows.Forms.Application.DoEvents();
                            // Five-axis lines are only marked as done and produce no code. There
                            // is no break here, so the scan goes on with the next part.
                            if (TempCAD_Daten[indB].Typ == (int)STRUDAT.CAD_TYPEN.FIVE_AXIS_LINE)
                            {
                                TempCAD_Daten[indB].Bearbeitet = true;
                            }

                            else
                            {
                                // Starts from the part's own technology and then takes some fields
                                // from its group and plane data.
                                TmpTecho = TempCAD_Daten[indB].Technologie;
                                // Stop and depth control come from the group on the part's own
                                // plane, EbeneNr.
                                TmpTecho.STOPHandb = DAT.A.CAD_Groups[DAT.A.FileNr][TmpTecho.Group, TempCAD_Daten[indB].EbeneNr].Technologie.STOPHandb;
                                TmpTecho.Tiefenregelung = DAT.A.CAD_Groups[DAT.A.FileNr][TmpTecho.Group, TempCAD_Daten[indB].EbeneNr].Technologie.Tiefenregelung;

                                // Helix plunge, approach mode and plunge overlap are read from the
                                // group on the file's ActivePlane, not from the part's plane.
                                TmpTecho.HelixEintauchen = DAT.A.CAD_Groups[DAT.A.FileNr][TmpTecho.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.HelixEintauchen;
                                TmpTecho.AnAbfahren = DAT.A.CAD_Groups[DAT.A.FileNr][TmpTecho.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.AnAbfahren;
                                TmpTecho.UeberlappFakEintauchen = DAT.A.CAD_Groups[DAT.A.FileNr][TmpTecho.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.UeberlappFakEintauchen;
                                // The U-axis count, start angle and angle offset come from the
                                // plane the part lies on.
                                TmpTecho.GesamtAnzahlU = DAT.A.CAD_Planes[DAT.A.FileNr][TempCAD_Daten[indB].EbeneNr].Technologie.GesamtAnzahlU;
                                TmpTecho.StartwinkelU = DAT.A.CAD_Planes[DAT.A.FileNr][TempCAD_Daten[indB].EbeneNr].Technologie.StartwinkelU;
                                TmpTecho.WinkelVersatzU = DAT.A.CAD_Planes[DAT.A.FileNr][TempCAD_Daten[indB].EbeneNr].Technologie.WinkelVersatzU;

                                // LastEbeneNr passes on the plane of the last part handled in the
                                // default branch, so plane changes can be seen downstream.
                                TmpTecho.LastEbeneNr = lastEbeneNr;
                                TmpTecho.EbeneNr = TempCAD_Daten[indB].EbeneNr;

                                if (TmpTecho.TascheMitInseln)
                                {
                                    // Pockets with islands are only supported for the two polygon
                                    // types. Any other type sets error 359.
                                    if (TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_GEOMETRIE || TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_PSEUDO5AX)
                                    {
                                        Zugehoerige_Teile_Count = -1;
                                        // Collects unprocessed parts of the same group that are
                                        // shown in the tree, on any plane, together with indB.
                                        for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                                        {
                                            if (TmpTecho.Group == TempCAD_Daten[i].Technologie.Group && TempCAD_Daten[i].Bearbeitet == false &&
                                                TempCAD_Daten[i].nichtImBaumAnzeigen == false)
                                            {
                                                if (indB != i)
                                                {
                                                    ObjektMitGleicherTechErmitteln(indB, i);
                                                }
                                            }
                                        }
                                        int zugehörigeTeileErmittelt = 1;
                                        int myMaxArrayOfTempBahnListTascheInsel = 0;

                                        // Bei Zugehoerige_Teile_Count -1 beginnen
                                        if (Zugehoerige_Teile_Count == -1)
                                        {
                                            Zugehoerige_Teile_Count = 0;
                                            if (Zugehoerige_Teile.Length <= 2)
                                            {
                                                Array.Resize(ref Zugehoerige_Teile, 10);
                                            }
                                            Zugehoerige_Teile[0] = indB;
                                        }

                                        // Each member contour becomes one path. The outer contour
                                        // and the islands are passed to the island routine one at
                                        // a time.
                                        for (int i = 0; i <= Zugehoerige_Teile_Count; i++)
                                        {
                                            // indB is reused for the list entry. After this loop
                                            // it points at the last member, and the break further
                                            // down still ends the scan.
                                            indB = Zugehoerige_Teile[i];
                                            if (!TempCAD_Daten[indB].Bearbeitet)
                                            {
                                                // Rectangles, circles, slots and ellipses have their
                                                // own path builders and are marked as done here.
                                                // Other types go through Bahn_ermitteln.
                                                if (TempCAD_Daten[indB].Typ == (int)STRUDAT.CAD_TYPEN.RECHTECK)
                                                {
                                                    Bahn_AusRechteck(indB);
                                                    TempCAD_Daten[indB].Bearbeitet = true;
                                                }
                                                else if (TempCAD_Daten[indB].Typ == (int)STRUDAT.CAD_TYPEN.KREIS)
                                                {
                                                    Bahn_AusKreis(indB);
                                                    TempCAD_Daten[indB].Bearbeitet = true;

                                                }
                                                else if (TempCAD_Daten[indB].Typ == (int)STRUDAT.CAD_TYPEN.LANGLOCH)
                                                {
                                                    Bahn_AusLangloch(indB);
                                                    TempCAD_Daten[indB].Bearbeitet = true;

                                                }
                                                else if (TempCAD_Daten[indB].Typ == (int)STRUDAT.CAD_TYPEN.ELLIPSE)
                                                {
                                                    Bahn_AusEllipse(indB);
                                                    TempCAD_Daten[indB].Bearbeitet = true;

                                                }
                                                else
                                                {
                                                    Bahn_ermitteln(indB);
                                                }
                                                // Only a closed path is added. An open one sets
                                                // error 360, and that error is reported at the next
                                                // pass.
                                                BahnGeschlossen = Pruefe_BahnGeschlossen();

                                                if (BahnGeschlossen)
                                                {
                                                    // The counter numbers each contour, starting at 1.
                                                    // The offset is the sum of earlier path lengths. For
                                                    // example, contours of 4 and 6 segments are written
                                                    // at offsets 0 and 4, and the array is trimmed to
                                                    // 10.
                                                    Bahn_TascheInseln_ermitteln(zugehörigeTeileErmittelt, myMaxArrayOfTempBahnListTascheInsel);
                                                    myMaxArrayOfTempBahnListTascheInsel += TempBahnList.Length;
                                                    zugehörigeTeileErmittelt += 1;
                                                }
                                                else
                                                {
                                                    WError = 360;
                                                }
                                            }
                                        }
                                        // Trims the combined array to the segments actually added
                                        // before the pocket code is written.
                                        Array.Resize(ref TempBahnListTascheInsel, myMaxArrayOfTempBahnListTascheInsel);
                                        CM_M.CAM.TascheMitInseln(TmpTecho, TempBahnListTascheInsel, strw, ZNP, ref ErrorCode);

                                    }
                                    else
                                    {
                                        CAMErrorDW = 359;
                                    }

                                }
                                else
                                {
                                    // Bei den nachfolgenden Objekten das Flag "Bearbeitet" auch auf "True"  setzen, wenn
                                    // Bearbeitungsstrategie nicht unterstützt wird -> sonst wird die gleich Prozedur nochmals durchlaufen
                                    if (TmpTecho.BearbeitungsTyp == WZ_BRT.CutterLine || TmpTecho.BearbeitungsTyp == WZ_BRT.CutterPolyLine || (TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_GEOMETRIE && TempCAD_Daten[indB].Typ != (int)STRUDAT.CAD_TYPEN.TEXTGRAVUR) || (TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_PSEUDO5AX && TempCAD_Daten[indB].Typ != (int)STRUDAT.CAD_TYPEN.TEXTGRAVUR))
                                        {
                                            // Collects unprocessed parts of the same group that
                                            // are shown in the tree, but only on the same plane as
                                            // indB.
                                            Zugehoerige_Teile_Count = -1;
                                            // Alle zugehörigen Teile werden in dieser Schleife zusammengesammelt
                                            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                                            {
                                                if (TmpTecho.Group == TempCAD_Daten[i].Technologie.Group && TempCAD_Daten[i].Bearbeitet == false && TempCAD_Daten[i].nichtImBaumAnzeigen == false && TempCAD_Daten[i].EbeneNr == TempCAD_Daten[indB].EbeneNr)
                                                {
                                                    if (indB != i)
                                                    {
                                                        ObjektMitGleicherTechErmitteln(indB, i);
                                                    }
                                                }
                                            }

                                                // Builds TempBahnList from indB. The open-path and
                                                // closed-path routines below read this list.
                                                Bahn_ermitteln(indB);

                                            if (TmpTecho.BearbeitungsTyp == WZ_BRT.CutterLine)
                                            {
                                                // For this direction the open path is run backwards.
                                                // Segment order is reversed, arcs swap G2 and G3,
                                                // and start and end points are exchanged.
                                                if (TmpTecho.Bearbeitungsrichtung == (int)ENUM_BEARBRICHTUNG.Links_Gleich)
                                                {
                                                    Array.Reverse(CAM.TempBahnList);
                                                    for (int i = 0; i < TempBahnList.Length; i++)
                                                    {
                                                        if (CAM.TempBahnList[i].Befehl == BAHNBEFEHLSWITCH.G2)
                                                        {
                                                            CAM.TempBahnList[i].Befehl = BAHNBEFEHLSWITCH.G3;
                                                            CAM.TempBahnList[i].I = CAM.TempBahnList[i].TeilBahn.XM - CAM.TempBahnList[i].TeilBahn.XE;
                                                            CAM.TempBahnList[i].J = CAM.TempBahnList[i].TeilBahn.YM - CAM.TempBahnList[i].TeilBahn.YE;
                                                        }
                                                        else if (CAM.TempBahnList[i].Befehl == BAHNBEFEHLSWITCH.G3)
                                                        {
                                                            CAM.TempBahnList[i].Befehl = BAHNBEFEHLSWITCH.G2;
                                                            CAM.TempBahnList[i].I = CAM.TempBahnList[i].TeilBahn.XM - CAM.TempBahnList[i].TeilBahn.XE;
                                                            CAM.TempBahnList[i].J = CAM.TempBahnList[i].TeilBahn.YM - CAM.TempBahnList[i].TeilBahn.YE;
                                                        }
                                                        Allgemein.Swap(ref CAM.TempBahnList[i].TeilBahn.XA, ref CAM.TempBahnList[i].TeilBahn.XE);
                                                        Allgemein.Swap(ref CAM.TempBahnList[i].TeilBahn.YA, ref CAM.TempBahnList[i].TeilBahn.YE);
                                                    }
                                                }
                                                CM_M.CAM.Bahn_offen(TmpTecho, TempBahnList, strw, ZNP, ref ErrorCode);
                                            }
                                            else if (TmpTecho.BearbeitungsTyp == WZ_BRT.CutterPolyLine || TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_GEOMETRIE || TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_PSEUDO5AX)
                                            {
                                                // Closed-contour strategies need a closed path. An
                                                // open one stops the whole run.
                                                BahnGeschlossen = Pruefe_BahnGeschlossen();
                                                if (BahnGeschlossen)
                                                {
                                                    if (TmpTecho.BearbeitungsTyp == WZ_BRT.CutterPolyLine)
                                                    {
                                                        CM_M.CAM.Bahn_geschlossen(TmpTecho, TempBahnList, strw, ZNP, ref ErrorCode);
                                                    }
                                                    else if (TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_GEOMETRIE || TmpTecho.BearbeitungsTyp == WZ_BRT.CUTTER_POLYGON_PSEUDO5AX)
                                                    {
                                                        CM_M.CAM.TascheWinkelKonturparallel(TmpTecho, TempBahnList, strw, ZNP, ref ErrorCode);
                                                    }

                                                }
                                                else
                                                {
                                                    // On an open contour the CAM writer is closed and
                                                    // the user sees the group number, formatted without
                                                    // decimals. The method returns without writing the
                                                    // program end.
                                                    string SDialogMessage = "";
                                                    frmBus.Close();
                                                    prg.Close();
                                                    strw.Flush();
                                                    strw.Close();

                                                    SDialogMessage = string.Format(CultureInfo.InvariantCulture, "{0:F0}", TmpTecho.Group);
                                                    SDialogMessage = TexteNccad.GetText("WH201") + " " + SDialogMessage + TexteNccad.GetText("WH246");
                                                    MessageBox.Show(SDialogMessage);
                                                    return;
                                                }

                                            }
                                        }


                                        else if (TmpTecho.BearbeitungsTyp == WZ_BRT.ROTSYMMETRISCHDREHEN)
                                        {
                                            // Turning clearance is half of the workpiece Da plus
                                            // the safety distance. For example, Da 40 and
                                            // clearance 2 give 22.
                                            SichAbDreh = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2 + TmpTecho.SichAbstand;
                                            Zugehoerige_Teile_Count = -1;
                                            // Alle zugehörigen Teile werden in dieser Schleife zusammengesammelt
                                            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                                            {
                                                // Collects unprocessed parts of the same group that
                                                // are shown in the tree, on any plane.
                                                if (TmpTecho.Group == TempCAD_Daten[i].Technologie.Group && TempCAD_Daten[i].Bearbeitet == false && TempCAD_Daten[i].nichtImBaumAnzeigen == false)
                                                {
                                                    if (indB != i)
                                                    {
                                                        ObjektMitGleicherTechErmitteln(indB, i);
                                                    }
                                                }
                                            }


                                            Bahn_ermitteln(indB);

                                            // The path is oriented to the chosen machining
                                            // direction before the turning contour is corrected.
                                            RichtungBahnRechtsLinks(TmpTecho.Bearbeitungsrichtung);
                                            // Once set, the U-axis rotation flag stays set for the
                                            // rest of the run. It is only cleared at the start.
                                            DAT.A.UAchseInRot = true;
                                            // Only path correction value 6 passes true as the
                                            // fifth argument. All other values pass false.
                                            if (TmpTecho.Bahnkorrektur == 6)
                                            {
                                                CM_M.CAM.DrehKonturKorrigieren(TmpTecho, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], true, false, strw, ref ErrorCode);
                                            }
                                            else
                                            {
                                                CM_M.CAM.DrehKonturKorrigieren(TmpTecho, TempBahnList, SichAbDreh, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], false, false, strw, ref ErrorCode);
                                            }

                                        }
                                        else if (TmpTecho.BearbeitungsTyp == WZ_BRT.THREADGEOMETRYDRILL)
                                        {
                                            // Thread turning takes only the single part indB. No
                                            // related parts are collected.
                                            CM_M.CAM.GewindeDrehen(TmpTecho, DAT.A.Werkstueckabmessungen[DAT.A.FileNr], TempCAD_Daten[indB], ZNP, strw, ref ErrorCode);
                                        }

                                        else
                                        {
                                            // The part is marked as done before its code is
                                            // written, so a failing part is not tried again in a
                                            // later pass.
                                            TempCAD_Daten[indB].Bearbeitet = true;

                                            if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.GERADE)
                                            {
                                                // One report line is written for each part. A
                                                // nonzero ErrorCode after the call marks the part as
                                                // failed.
                                                CM_M.CAM.Linie(TempCAD_Daten[indB].Gerade.P1, TempCAD_Daten[indB].Gerade.P2, TmpTecho, strw, ref ErrorCode, ZNP);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gerade: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gerade: " + indB + " FEHLERHAFT");
                                                }

                                                // Only straight lines update the busy window with
                                                // progress and status text.
                                                Fortschritt_CAM_anzeigen(frmBus);
                                                frmBus.labStatus.Text = "Busy: ";
                                                frmBus.labReport.Text = "Start Line";
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.RECHTECK)
                                            {
                                                CM_M.CAM.Rechteck(TempCAD_Daten[indB].Rechteck, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Rechteck: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Rechteck: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.KREIS)
                                            {
                                                CM_M.CAM.Kreis(TempCAD_Daten[indB].KreisBogen, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Kreis: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Kreis: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.BOGEN)
                                            {
                                                CM_M.CAM.Kreisbogen(TempCAD_Daten[indB].KreisBogen, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Bogen: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Bogen: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.POLYGON)
                                            {
                                                CM_M.CAM.Polygon(TempCAD_Daten[indB].Polygon, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Polygon: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Polygon: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.PUNKT)
                                            {
                                                CM_M.CAM.Punkt(TempCAD_Daten[indB].Punkt, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Punkt: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Punkt: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.NC_PUNKT)
                                            {
                                                // NC points get the whole part record and a fixed
                                                // true, and no Z zero value.
                                                CM_M.CAM.CNC_Punkt(TempCAD_Daten[indB], TmpTecho, strw, true, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil NC-Punkt: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil NC-Punkt: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.POLYLINE)
                                            {
                                                CM_M.CAM.PunkteListe(TempCAD_Daten[indB].PunkteListe, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil PunkteListe: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil PunkteListe: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                           
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.TEXTGRAVUR_MAXIMAL_EZ)
                                            {
                                                // Single-line and multi-line engraving use the old
                                                // font tables held in FontHandling. The text is
                                                // passed by ref.
                                                CM_M.CAM.OldTextGravieren(TempCAD_Daten[indB].TreeName, TempCAD_Daten[indB].Rechteck, ref TempCAD_Daten[indB].GravurText,
                                                    TmpTecho, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData,
                                                    strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gravurtext max/ez: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gravurtext max/ez: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.TEXTGRAVUR_MAXIMAL_MZ)
                                            {
                                                CM_M.CAM.OldTextMultilineGravieren(TempCAD_Daten[indB].TreeName, TempCAD_Daten[indB].Rechteck, ref TempCAD_Daten[indB].GravurText,
                                                    TmpTecho, FontHandling.OldFont, FontHandling.OldFontInfo, FontHandling.OldFontData,
                                                    strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gravurtext max/mz: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gravurtext max/mz: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.TEXTGRAVUR)
                                            {
                                                // TrueType engraving handles TEXTGRAVUR parts,
                                                // including those with polygon technology, which
                                                // were left out of the contour branch above.
                                                CM_M.CAM.TTGravieren(TempCAD_Daten[indB].TreeName, TempCAD_Daten[indB].Rechteck, ref TempCAD_Daten[indB].GravurText,
                                                    TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gravurtext: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gravurtext: " + indB + " FEHLERHAFT");
                                                }

                                            }

                                            else if (((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.LANGLOCH))
                                            {
                                                CM_M.CAM.Langloch(TempCAD_Daten[indB].Rechteck, TempCAD_Daten[indB].Langloch, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil LangLoch: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil LangLoch: " + indB + " FEHLERHAFT");
                                                }
                                            }
                                            else if (((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.THREAD_GEOMETRY))
                                            {
                                                CM_M.CAM.GewindeFraesen(TmpTecho, TempCAD_Daten[indB], strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gewinde: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Gewinde: " + indB + " FEHLERHAFT");
                                                }
                                            }

                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.SPLINE || (STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.INTERPOLATION)
                                            {
                                                // Splines and interpolation curves share one
                                                // routine. The part type is passed so the routine
                                                // can tell them apart, and both are logged as
                                                // Polygon.
                                                CM_M.CAM.KurveInterpolationApproximation(TempCAD_Daten[indB].Polygon, TmpTecho, strw, ZNP, ref ErrorCode, TempCAD_Daten[indB].Typ);

                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Polygon: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Polygon: " + indB + " FEHLERHAFT");
                                                }

                                            }

                                            else if ((STRUDAT.CAD_TYPEN)TempCAD_Daten[indB].Typ == STRUDAT.CAD_TYPEN.ELLIPSE)
                                            {
                                                CM_M.CAM.Ellipse(TempCAD_Daten[indB].Ellipse, TmpTecho, strw, ZNP, ref ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Ellipse: " + indB + " Erfolgreich abgeschlossen");
                                                }
                                                else
                                                {
                                                    strwrep.WriteLine("Zeichnungsteil Ellipse: " + indB + " FEHLERHAFT");
                                                }
                                            }


                                            // Only this branch updates the last plane number that
                                            // is passed on to the next part's technology.
                                            lastEbeneNr = TempCAD_Daten[indB].EbeneNr;
                                        }
                                    }
                                // Ends the scan after one group has been handled, so the outer
                                // loop moves on to the next manufacturing number.
                                break;
                            }

                        }

                    }
                }

            }
            // Reports errors from the last pass, which the check at the top of the loop never
            // sees. Codes already shown there were reset, so they are not shown again.
            if (ErrorCode != 0 || WError != 0 || CAMErrorDW != 0)
            {
                if (ErrorCode != 0)
                {
                    SMessage += frmMaster.myMiscutil.GetNccadError(ErrorCode);
                    ErrorCode = 0;
                }

                if (WError != 0)
                {
                    SMessage += frmMaster.myMiscutil.GetNccadError(WError);
                    WError = 0;
                }

                if (CAMErrorDW != 0)
                {
                    SMessage += frmMaster.myMiscutil.GetNccadError(CAMErrorDW);
                    CAMErrorDW = 0;
                }
                MessageBox.Show(SMessage, Application.ProductName, (MessageBoxButtons.OK), MessageBoxIcon.Error);
            }

            // Spindel Relais am Ende ausschalten
            Spindel_RelaisAus(strw);
            // For each visible OLD5AX_ZTIEFE part in a group, its unclamp position is written
            // after the spindle relay is switched off. An error here remains in ErrorCode for the
            // caller.
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                if (TempCAD_Daten[i].Typ == (int)STRUDAT.CAD_TYPEN.OLD5AX_ZTIEFE)
                {
                    if (TempCAD_Daten[i].Technologie.Group != 0 && TempCAD_Daten[i].Visible)
                    {
                        TmpTecho = TempCAD_Daten[i].Technologie;
                        CM_M.CAM.AusspannpositionFraesen(TempCAD_Daten[i], TmpTecho, strw, ref ErrorCode);
                    }
                }
            }

            // Writes the program end after all parts and unclamp moves.
            Programm_Ende(strw);

            // The report file is flushed and closed first. Then the windows close and the CAM file
            // is flushed and closed, which completes it.
            strwrep.Flush();
            strwrep.Close();

            frmBus.Close();
            prg.Close();
            strw.Flush();
            strw.Close();
        }
    }


}
