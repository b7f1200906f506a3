/*
 * Creates and sets up a new drawing file in the DrehenUndFraesen operating mode, and switches the
 * CAD dialogs and toolbar to fit the chosen plane. CADCAMDrehenUndFraesen_Neu saves the current
 * view and NC data, moves DAT.A.FileNr to a new slot, and can show a workpiece dialog. It then
 * calls BetriebsmodusDrehenUndFraesen_Initialisieren, which builds the plane and group tables of
 * that slot once, guarded by the file's Initialisiert flag. DAT.A.FileNr indexes every per-file
 * array used here, so it must point at the new slot before those tables are written.
 * ObjektdatenFelderEbeneAnzeigen and MenueIconsAnpassenDrehkontur only change the visibility,
 * layout and texts of controls, and ZTeilGruppeEbene_Zuruecksetzen clears the markers for what is
 * loaded for editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
using Microsoft.VisualBasic;
using STRUDAT;
using DEV_UTILS;
using XPExplorerBar;
using System.Windows.Forms.Design;

namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{

        #region Neue Datei (Drehen - Fräsen)
            /// <summary>
            /// Returns true once a new file slot is fully set up. Returns false, leaving the
            /// previous file active, when PruefeDateiAnzahl_SchliesseLetzteDatei refuses or the
            /// user cancels the workpiece dialog. Werkstueckdialog decides whether
            /// frmWerkstueckLathe is shown at all; with false the current or default workpiece
            /// sizes are used without asking.
            /// </summary>
            private bool CADCAMDrehenUndFraesen_Neu(bool Werkstueckdialog)
            {
                bool result = default(bool);

                // All work depends on this check. When it returns false, nothing below runs and
                // the method only reports false.
                if (PruefeDateiAnzahl_SchliesseLetzteDatei()) {

                // The view is stored while FileNr still names the old file, so that the cancel
                // path can bring it back with OPGL_Ansicht_laden.
                OPGL_Ansicht_speichern();


                    // Both search counters start again from zero for the new file.
                    DurchsuchteZTeile = 0;
                    DurchsuchtePunkte = 0;

                    // Saving must happen before FileNrCount and FileNr change. Afterwards these
                    // calls would address the new, empty slot instead of the file being left.
                    Abfrage_Bearbeitung_sichern();
                    Sichere_aktive_NC_Datei(DAT.A.FileNr);
                    //Neue Datei anlegen
                    DAT.A.FileNrCount++;
                    // The new file always takes the next number after the highest one in use. With
                    // two files open, FileNrCount goes from 2 to 3 and FileNr becomes 3, so every
                    // DAT.A array indexed by FileNr now refers to slot 3.
                    DAT.A.FileNr = DAT.A.FileNrCount;

                    // Clearing this flag makes BetriebsmodusDrehenUndFraesen_Initialisieren build
                    // the planes and groups for this slot. A true value left over from an earlier
                    // use of the slot would make it skip that step.
                    DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;
                    // An X_max outside 1..99999 is treated as unset. For example 0 in a fresh slot
                    // is replaced by the whole default record WerksAbmesDrehenFraesen_Vorgabe,
                    // while a value such as 120 keeps the stored sizes.
                    if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max < 1 || DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max > 99999) {
                        DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.WerksAbmesDrehenFraesen_Vorgabe;
                    }

                    if (Werkstueckdialog) {
                        frmWerkstueckLathe frmWerskAB = new frmWerkstueckLathe(true);
                        labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH66");
                        frmWerskAB.ShowDialog();

                        // Cancel undoes the increment: FileNrCount goes from 3 back to 2 and
                        // FileNr follows it. Tabs count from 0 and file numbers from 1, so file 2
                        // is tab 1. With FileNr 1 or less the tab selection is left as it is.
                        if (frmWerskAB.DialogResult == DialogResult.Cancel) {
                            DAT.A.FileNrCount--;
                            DAT.A.FileNr = DAT.A.FileNrCount;
                            if (DAT.A.FileNr > 1) {
                                tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                            }
                            tabctrlProzesskette.SelectedTab = tabpageSTART;
                            tabpageSTART.Show();
                            OPGL_Ansicht_laden();
                            //Dann mit dem vorher aktuellen Programm
                            return false;
                        } else {
                            // The status labels are made visible only after a confirmed dialog.
                            // When Werkstueckdialog is false, their visibility is not touched
                            // here.
                            labStatus1.Visible = true;
                            labStatus2.Visible = true;
                            labStatusAnweisung.Visible = true;
                        }
                    }
                    // Rendern_GUI_sperren stays true while the grid, scale and mode of the new
                    // file are set up, and is cleared again before the view is reset.
                    Rendern_GUI_sperren = true;
                    // Plane 1 is made active before the tables are built. It is the XZ plane
                    // created by BetriebsmodusDrehenUndFraesen_Initialisieren.
                    DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;

                    RasterFangLinealInitialisieren();
                    BemassMasstabInitialisieren();

                    // Order matters: the mode and plane tables are written first, then
                    // Betriebsmodusumgebung_umstellen is called for the same FileNr.
                    BetriebsmodusDrehenUndFraesen_Initialisieren();
                    Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);

                    VorbelegungDefaultTechno();

                    Rendern_GUI_sperren = false;
                    // A new file starts with no unsaved NC, CAD or CAM changes, and its NC counter
                    // starts at zero.
                    Flag_NC_Changed = false;
                    Flag_CAD_Changed = false;
                    Flag_CAM_Changed = false;

                    DAT.A.NC_Daten_Zaehler = 0;

                    // The scale factor is set to 1.0 before OPGL_Ansicht_zuruecksetzen, so the
                    // reset view starts at that scale.
                    OPGL_Panel_Anzeigeflaeche_setzen(false);
                    DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1.0f;
                    OPGL_Ansicht_zuruecksetzen();
                    tabctrlProzesskette.SelectedTab = tabpageCAD;
                    tabpageCAD.Show();
                    // -1 means that no plane and no group is selected.
                    DAT.A.CAD_Plane_Select = -1;
                    DAT.A.CAD_Group_Select = -1;

                    // Entry 1 set to -1 together with a count of -1 means that no objects are
                    // marked.
                    DAT.A.Marked_Objects[1] = -1;
                    Marked_Objects_Count = -1;

                    // The editing markers are cleared, and group 1 is made active, which matches
                    // the first group created on each plane.
                    ZTeilGruppeEbene_Zuruecksetzen();
                    Gruppe_aktiv = 1;

                    ExpandoCADCAMSetzen(true);

                    AnsichtWerkstueckUnbearbeitet();

                    // Reached only after the setup above has completed. Both outcomes go through
                    // this single return.
                    result = true;
                } else {
                    result = false;
                }

                return result;
            }

        #endregion

        #region Zeichnungsteil erzeugen
            /// <summary>
            /// Lays out the plane section of DialogZeichnungsteil for plane EbeneNr. If EbeneNr is
            /// 0 or less, only gboTechEbene is hidden and nothing else changes. Plane 1 shows the
            /// assignment box alone; planes above 1 also show the technology box and the auxiliary
            /// line fields. The texts filled in below are read from the file's ActivePlane, not
            /// from EbeneNr, so the two should agree when this is called.
            /// </summary>
            internal void ObjektdatenFelderEbeneAnzeigen(int EbeneNr)
        {

            DialogZeichnungsteil.gboTechEbene.Visible = false;
            if (EbeneNr > 0) {
                DialogZeichnungsteil.gboEigenschaften.Visible = false;
                DialogZeichnungsteil.gboZuordnung.Visible = false;
                DialogZeichnungsteil.gboZuordnungGruppen.Visible = false;
                DialogZeichnungsteil.gboZuordnungEbene.Visible = true;
                // The box is moved into pnl_Zeichnungsteil at its top-left corner. gboTechEbene is
                // placed below it, at Top 100.
                DialogZeichnungsteil.gboZuordnungEbene.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
                DialogZeichnungsteil.gboZuordnungEbene.Top = -1;
                DialogZeichnungsteil.gboZuordnungEbene.Left = 0;
                if (EbeneNr > 1) {
                    DialogZeichnungsteil.gboTechEbene.Visible = true;
                    DialogZeichnungsteil.gboTechEbene.Parent = DialogZeichnungsteil.pnl_Zeichnungsteil;
                    DialogZeichnungsteil.gboTechEbene.Top = 100;
                    DialogZeichnungsteil.gboTechEbene.Left = 0;
                    DialogZeichnungsteil.lblHilfsachseEbene.Visible = true;
                    DialogZeichnungsteil.txtPosYHilfslinie.Visible = true;
                    DialogZeichnungsteil.label9.Visible = true;
                } else {
                    DialogZeichnungsteil.lblHilfsachseEbene.Visible = false;
                    DialogZeichnungsteil.txtPosYHilfslinie.Visible = false;
                    DialogZeichnungsteil.label9.Visible = false;
                }
                expandoCAD1.Text = Sprache_nccad.TexteNccad.GetText("WH126") + DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name;

                DialogZeichnungsteil.Text = Sprache_nccad.TexteNccad.GetText("WH126") + DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name;
                DialogZeichnungsteil.txtEbeneName.Text = DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name;
                // Uses invariant culture with three decimals, so 37.5 becomes "37.500" with a
                // point on any system locale. GesamtAnzahlU uses F0, which rounds, so 4 shows as
                // "4".
                DialogZeichnungsteil.txtPosYHilfslinie.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].HilfsliniePosY);
                DialogZeichnungsteil.txtStartwinkelU.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.StartwinkelU);

                DialogZeichnungsteil.txtWinkelVersatzU.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelVersatzU);
                DialogZeichnungsteil.txtAnzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.GesamtAnzahlU);

            }


        }
        #endregion

        #region RibbonMenuesteuerung
            /// <summary>
            /// Resets the mode, marks the current file as DrehenUndFraesen, and builds the planes
            /// and groups only the first time for this file. Because of the Initialisiert guard, a
            /// later call for the same file keeps the user's planes and groups. Relies on
            /// DAT.A.FileNr already pointing at the file to set up.
            /// </summary>
            private void BetriebsmodusDrehenUndFraesen_Initialisieren()
        {
            Betriebsmodus_zuruecksetzen();
            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = Betriebsmodus_Hauptmenue.DrehenUndFraesen;
            if (!DAT.A.File_Data[DAT.A.FileNr].Initialisiert) {
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = true;

                // AnzahlEbenen 4 gives five planes, the XZ plane plus four XY planes. Any other
                // value gives three planes, XZ plus two XY.
                if (DAT.A.AnzahlEbenen == 4) {
                    DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 5;
                } else {
                    DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 3;
                }

                // The array gets count+1 elements because planes are addressed from 1 to count. A
                // count of 3 gives length 4, and element 0 is not set here. Array.Resize keeps
                // existing elements and drops any beyond the new length.
                System.Array.Resize(ref DAT.A.CAD_Planes[DAT.A.FileNr], DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);

                //ggf. Dimension anpassen, wenn Ebenenzahl in der Datei überhöht
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Name = Sprache_nccad.TexteNccad.GetText("WH415") + " XZ " + Sprache_nccad.TexteNccad.GetText("WH482");
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Nr = 1;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].PlaneOrderNr = 1;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].AusBezRefFlag = 0;

                DAT.A.CAD_Planes[DAT.A.FileNr][2].Name = Sprache_nccad.TexteNccad.GetText("WH415") + " XY 1 ";
                DAT.A.CAD_Planes[DAT.A.FileNr][2].Nr = 2;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].PlaneOrderNr = 2;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].AusBezRefFlag = 0;
                // Each XY plane's auxiliary line lies 1.5·Da further out, multiplied by its order
                // among the XY planes. For example, Da = 40 gives 60 for plane 2, 120 for plane 3,
                // and 180 and 240 for planes 4 and 5.
                DAT.A.CAD_Planes[DAT.A.FileNr][2].HilfsliniePosY = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2;

                DAT.A.CAD_Planes[DAT.A.FileNr][3].Name = Sprache_nccad.TexteNccad.GetText("WH415") + " XY 2 ";
                DAT.A.CAD_Planes[DAT.A.FileNr][3].Nr = 3;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].PlaneOrderNr = 3;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].AusBezRefFlag = 0;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].HilfsliniePosY = (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2) * 2;

                //Wenn 4 Ebenen
                if (DAT.A.AnzahlEbenen == 4) {
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].Name = Sprache_nccad.TexteNccad.GetText("Ebene XY 3");
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].Nr = 4;
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].PlaneOrderNr = 4;
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].Visible = true;
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].Aktiv = true;
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].AusBezRefFlag = 0;
                    DAT.A.CAD_Planes[DAT.A.FileNr][4].HilfsliniePosY = (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2) * 3;

                    DAT.A.CAD_Planes[DAT.A.FileNr][5].Name = Sprache_nccad.TexteNccad.GetText("Ebene XY 4");
                    DAT.A.CAD_Planes[DAT.A.FileNr][5].Nr = 5;
                    DAT.A.CAD_Planes[DAT.A.FileNr][5].PlaneOrderNr = 5;
                    DAT.A.CAD_Planes[DAT.A.FileNr][5].Visible = true;
                    DAT.A.CAD_Planes[DAT.A.FileNr][5].Aktiv = true;
                    DAT.A.CAD_Planes[DAT.A.FileNr][5].AusBezRefFlag = 0;
                    DAT.A.CAD_Planes[DAT.A.FileNr][5].HilfsliniePosY = (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da / 2) * 4;
                }

                // Every created plane gets exactly two groups, whether there are three planes or
                // five.
                if (DAT.A.AnzahlEbenen == 4) {
                    for (int i = 1; i <= 5; i++) {
                        DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count = 2;
                    }
                } else {
                    for (int i = 1; i <= 3; i++) {
                        DAT.A.CAD_Planes[DAT.A.FileNr][i].CAD_Groups_Count = 2;
                    }
                }


                //Gruppe 1 Ebene 1
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Name = Sprache_nccad.TexteNccad.GetText("WH203");
                // Groups are addressed as [group, plane]. Each plane gets group 1 (text WH203) and
                // group 2 (text WH204) with its own RGBA colour, using components from 0 to 1.
                // Each group is then passed to Gruppentechnologie_zuruecksetzen with the same
                // indices.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Aktiv = true;
                // The colour uses float components; here R 1, G 0.64, B 0 and A 1. Plane 5 group 1
                // reuses this colour, and plane 5 group 2 reuses plane 1 group 2's blue.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.R = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.B = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].EbeneNr = 1;
                Gruppentechnologie_zuruecksetzen(1, 1);

                //Gruppe 2 Ebene 1
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Name = Sprache_nccad.TexteNccad.GetText("WH204");
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.G = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].EbeneNr = 1;
                Gruppentechnologie_zuruecksetzen(2, 1);

                //Gruppe 1 Ebene 2
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Name = Sprache_nccad.TexteNccad.GetText("WH203");
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.G = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].EbeneNr = 2;
                Gruppentechnologie_zuruecksetzen(1, 2);

                //Gruppe 2 Ebene 2
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Name = Sprache_nccad.TexteNccad.GetText("WH204");
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.R = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.G = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].EbeneNr = 2;
                Gruppentechnologie_zuruecksetzen(2, 2);

                //Gruppe 1 Ebene 3
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Name = Sprache_nccad.TexteNccad.GetText("WH203");
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.R = 0.75f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.G = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.B = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].EbeneNr = 3;
                Gruppentechnologie_zuruecksetzen(1, 3);

                //Gruppe 2 Ebene 3
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Name = Sprache_nccad.TexteNccad.GetText("WH204");
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.R = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.G = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.B = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].EbeneNr = 3;
                Gruppentechnologie_zuruecksetzen(2, 3);

                //Gruppe 1 Ebene 4
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Name = Sprache_nccad.TexteNccad.GetText("WH203");
                // This block and the ones for plane 5 run whatever AnzahlEbenen is. With three
                // planes, the group entries for planes 4 and 5 are still written, although
                // CAD_Planes_Count is 3.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.R = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.G = 0.85f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.B = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].EbeneNr = 4;
                Gruppentechnologie_zuruecksetzen(1, 4);

                //Gruppe 2 Ebene 4
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Name = Sprache_nccad.TexteNccad.GetText("WH204");
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.R = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.G = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].EbeneNr = 4;
                Gruppentechnologie_zuruecksetzen(2, 4);

                //Gruppe 1 Ebene 5
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Name = Sprache_nccad.TexteNccad.GetText("WH203");
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.R = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.B = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].EbeneNr = 5;
                Gruppentechnologie_zuruecksetzen(1, 5);

                //Gruppe 2 Ebene 5
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Name = Sprache_nccad.TexteNccad.GetText("WH204");
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.G = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.A = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].EbeneNr = 5;
                Gruppentechnologie_zuruecksetzen(2, 5);

                // Row 0 of CAD_Groups is made visible for planes 1 to 5 and tied to its plane
                // through EbeneNr. It has no name or colour set here.
                for (int i = 1; i <= 5; i++) {
                    DAT.A.CAD_Groups[DAT.A.FileNr][0, i].Visible = true;
                    DAT.A.CAD_Groups[DAT.A.FileNr][0, i].EbeneNr = i;
                }
            }
        }

        /// <summary>
        /// Switches CAD tools and technology dialog labels for a plane and contour state. Plane 1
        /// with Drehkontur hides most drawing, mirroring and gear tools, shows the placeholder
        /// buttons and expandoCADDrehenUndFraesen, and hides the depth field. In every other case
        /// the tools are shown again. With Drehkontur on another plane, the pad, outline and gear
        /// tools still stay hidden.
        /// </summary>
        public void MenueIconsAnpassenDrehkontur(int EbeneNr, bool Drehkontur)
        {

            if (EbeneNr == 1 && Drehkontur) {
                btnCADPunkt.Visible = false;
                btnCADPunkteListe.Visible = false;
                btnCADLangloch.Visible = false;
                btnCADKreis.Visible = false;
                btnCADRechteck2P.Visible = false;
                btnCADGravurtext.Visible = false;
                btnCADGravurtextmaxez.Visible = false;
                btnCADGravurtextmaxmz.Visible = false;
                btnKreisfoermigAnordnen.Visible = false;
                btnBearbeitenPlatzhalter1.Visible = true;

                btnSpiegelnHoriz.Visible = false;
                btnSpiegelnHorizKopie.Visible = false;

                btnCADEllipse.Visible = false;
                btnD3DPolygon.Visible = false;
                btnUmwandlungPlatzhalter4.Visible = true;

                btnCADPadBahnGenerierung.Visible = false;
                btnCADOutlineGenerierung.Visible = false;

                // 82 is used whenever the pad and outline buttons are hidden, and 112 when they
                // are shown, as in the else branch below.
                expandoCADBesonderes.ExpandedHeight = 82;

                btnCADZahnradAussenverzahnt.Visible = false;
                btnCADZahnradInnenverzahnt.Visible = false;
                btnCADZahnstange.Visible = false;

                // The depth input and its separator are hidden, and three labels take other text
                // keys. The else branch sets them back to keys 4331, 8260 and 8251.
                DialogTechnologie.txtToolTiefe.Visible = false;
                DialogTechnologie.labTiefeTrenner.Visible = false;
                DialogTechnologie.label17.Text = Sprache_nccad.TexteNccad.GetText(8508);
                DialogTechnologie.labToolTiefe.Text = Sprache_nccad.TexteNccad.GetText(8398);
                DialogTechnologie.labToolF.Text = Sprache_nccad.TexteNccad.GetText("Fx:");
                expandoCADBesonderes.Visible = true;
                expandoCADDrehenUndFraesen.Visible = true;
                expandoCADStandard.ExpandedHeight = 52;
            } else {
                // This branch undoes everything the first branch may have hidden, because a
                // previous call could have left those controls invisible. Enabled is also forced
                // to true on buttons that other code may have disabled.
                btnCADLangloch.Enabled = true;
                btnCADKreis.Enabled = true;
                btnCADRechteck2P.Enabled = true;
                btnCADEllipse.Enabled = true;
                btnCADPadBahnGenerierung.Enabled = true;
                btnCADOutlineGenerierung.Enabled = true;

                btnCADPunkt.Visible = true;
                btnCADPunkteListe.Visible = true;
                btnCADLangloch.Visible = true;
                btnCADKreis.Visible = true;
                btnCADRechteck2P.Visible = true;
                btnCADGravurtext.Visible = true;
                btnCADGravurtextmaxez.Visible = true;
                btnCADGravurtextmaxmz.Visible = true;
                btnBearbeitenPlatzhalter1.Visible = false;
                btnKreisfoermigAnordnen.Visible = true;

                btnSpiegelnHoriz.Visible = true;
                btnSpiegelnHorizKopie.Visible = true;

                btnCADEllipse.Visible = true;

                btnCADLangloch.Enabled = true;
                btnCADKreis.Enabled = true;
                btnCADRechteck2P.Enabled = true;

                // Drehkontur on a plane other than 1 still hides pad and outline generation,
                // keeping expandoCADBesonderes at the smaller height of 82.
                if (Drehkontur) {
                    btnCADPadBahnGenerierung.Visible = false;
                    btnCADOutlineGenerierung.Visible = false;
                    expandoCADBesonderes.ExpandedHeight = 82;
                } else {
                    btnCADPadBahnGenerierung.Visible = true;
                    btnCADOutlineGenerierung.Visible = true;
                    expandoCADBesonderes.ExpandedHeight = 112;
                }

                btnD3DPolygon.Visible = true;
                btnUmwandlungPlatzhalter4.Visible = false;
                // The three gear and rack tools follow the same rule: they are hidden while a
                // contour with Drehkontur is being edited, and shown otherwise.
                if (Drehkontur) {
                    btnCADZahnradAussenverzahnt.Visible = false;
                    //Zahnrad Außenverzahnt
                    btnCADZahnradInnenverzahnt.Visible = false;
                    //Zahnrad Innenverzahnt
                    btnCADZahnstange.Visible = false;
                    //Zahnstange
                } else {
                    btnCADZahnradAussenverzahnt.Visible = true;
                    //Zahnrad Außenverzahnt
                    btnCADZahnradInnenverzahnt.Visible = true;
                    //Zahnrad Innenverzahnt
                    btnCADZahnstange.Visible = true;
                    //Zahnstange
                }
                DialogTechnologie.txtToolTiefe.Visible = true;
                DialogTechnologie.labTiefeTrenner.Visible = true;
                DialogTechnologie.label17.Text = Sprache_nccad.TexteNccad.GetText(4331);
                DialogTechnologie.labToolTiefe.Text = Sprache_nccad.TexteNccad.GetText(8260);
                DialogTechnologie.labToolF.Text = Sprache_nccad.TexteNccad.GetText(8251);
                expandoCADBesonderes.Visible = true;
                // expandoCADDrehenUndFraesen is visible only in the plane 1 contour case. Here
                // expandoCADStandard goes back to the full height of 112.
                expandoCADDrehenUndFraesen.Visible = false;
                expandoCADStandard.ExpandedHeight = 112;


            }
        }
        #endregion

        #region Aufrufparameterabfrage nach Verarbeitung
            /// <summary>
            /// Marks that no drawing part, group or plane is loaded for editing. Part and plane use
            /// 0 and the group uses -1. CADCAMDrehenUndFraesen_Neu calls this so that a new file
            /// starts with none of the old file's markers.
            /// </summary>
            public void ZTeilGruppeEbene_Zuruecksetzen()
        {
            Zeichnungsteil_geladen_f_Bearbeitung = 0;
            Gruppe_geladen_f_Bearbeitung = -1;
            Ebene_geladen_f_Bearbeitung = 0;
        }
        #endregion
    }
}
