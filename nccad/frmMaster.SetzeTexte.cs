/*
 * Sets the localized captions, menu entries, tooltips, combo lists and RTF help texts of the main
 * form and of its child dialogs (DialogZeichnungsteil, DialogTechnologie, DialogBaum and the three
 * Gravur dialogs). Before any text is set, SetzeTexte calls Abfrage_Bearbeitung_sichern and then
 * resets the CAD functions, the selection and the CAD input fields. Which text keys and list
 * entries are used depends on shared state in DAT.A: the current file's Betriebsmode, IsDrehBank,
 * and version and customer flags. Combo lists are cleared before they are refilled, so repeated
 * calls do not duplicate entries. The whole body runs inside one try block with an empty catch and
 * a finally that calls Update, so a failure at any step leaves every later control with its
 * previous text, and the form is still repainted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Net.Sockets;
using UTIL;

using nccad;
using DEV_UTILS;

using INI_FILE_HANDLING;

using Sprache_nccad;



using MISC;


using AForge.Video;
using AForge.Video.DirectShow;

using ResNccad;
using MAGL;
using DRATAVAN;



namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{
        #region SetzeTexte

        /// <summary>
        /// Fills all user-visible texts in one pass by calling TexteNccad.GetText with numeric or
        /// string keys and assigning the results to controls. Controls not reached in a given state
        /// keep the text they already had, whether from the designer or from an earlier call.
        /// Examples are tooltips outside the active Betriebsmode branch, and btnAssistent outside
        /// modes 11, 12 and 16.
        /// </summary>
        private void SetzeTexte()
        {
            // The catch is empty and covers every statement. An exception at any assignment ends
            // the method silently at that point, so nothing after it is relabeled. The finally
            // block still calls Update.
            try
            {
                // These four calls run before any text is set. If one of them throws, no text in
                // the method is assigned at all, because they sit inside the same try block.
                Abfrage_Bearbeitung_sichern();

                // Resets the active CAD function, then the selection, then the input fields, in
                // that order. The texts below are applied with no CAD operation or selection
                // active.
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                CAD_Eingabefelder_leeren();

                // Adjusts the CAD/CAM tree panel only while the CAD tab is the selected tab of the
                // process chain. On any other tab this step is skipped.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD)
                {
                    // DAT.A.FileNr indexes File_Data, so it must be a valid index here. An
                    // out-of-range value throws, and the catch then skips every text assignment.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                    {
                        // Modes 7, 8, 9, 11, 12, 13 and 16 pass false as the third argument. All
                        // other modes pass true in the else branch. For example, Betriebsmode 2 on
                        // the CAD tab leads to the call with (false, false, true).
                        Bedienpanel_CAD_CAM_Tree_anpassen(false, false, false);
                    }
                    else
                    {
                        // Every mode outside the seven listed above ends up here, including modes
                        // that are never named in this method.
                        Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                    }
                }

                // Text key 10585 is shared by expandoCADCAM and expandoSimCAM, so both panels show
                // the same caption.
                expandoCADCAM.Text = TexteNccad.GetText(10585);
                expandoSIM.Text = TexteNccad.GetText(8673);
                expandoSimCAM.Text = TexteNccad.GetText(10585);

                expandoCADBesonderes.Text = TexteNccad.GetText(1024);
                expandoCADStandard.Text = TexteNccad.GetText(1020);
                expandoCADBearbeitung.Text = TexteNccad.GetText(4566);
                expandoCADHilfsmittel.Text = TexteNccad.GetText(8664);
                expandoCADUmwandlung.Text = TexteNccad.GetText(1017);
                expandoCAD3D.Text = TexteNccad.GetText(1028);
                expandoCADSTL.Text = TexteNccad.GetText(8670);
                expandoCADFang.Text = TexteNccad.GetText(8665);
                expandoCADSymbol.Text = TexteNccad.GetText(1032);
                expandoCADDrehenUndFraesen.Text = TexteNccad.GetText(1156);
                expandoCADDokumentation.Text = TexteNccad.GetText(1036);
                expandoCADInformation.Text = TexteNccad.GetText(1040);
                expandoMaschine.Text = TexteNccad.GetText(8654);
                expandoStartNew.Text = TexteNccad.GetText(8412);
                expandoStartOld.Text = TexteNccad.GetText(8413);
                expandoStartSpecial.Text = TexteNccad.GetText(8663);
                // These two captions are string literals rather than lookups, so they read the
                // same in every language.
                expandoRalraTianing.Text = "MAX 3D Scanning";
                expandoContourAndBody.Text = "Contour & Body STL";
                expandoNC_Code.Text = TexteNccad.GetText(8674);
                expandoNC_Statistik.Text = TexteNccad.GetText(8677);
                expandoCAD1.Text = TexteNccad.GetText(8688);

                // DialogZeichnungsteil's caption uses the same key, 8688, as expandoCAD1 just
                // above, so the panel and the dialog stay in step.
                DialogZeichnungsteil.Text = TexteNccad.GetText(8688);
                expandoSideTree.Text = TexteNccad.GetText(8687);
                // GetText is called with both numeric and string keys throughout this method.
                // DialogBaum takes a string key here.
                DialogBaum.Text = TexteNccad.GetText("WH180");

                expandoArbeitsmodus.Text = TexteNccad.GetText(10059);
                // The label reuses the panel's text (key 10059) with " :" appended. The same
                // pattern follows for lblBearbeitungsart with key 10060.
                lblArbeitsmodus.Text = TexteNccad.GetText(10059) + " :";
                expandoBearbeitungsart.Text = TexteNccad.GetText(10060);
                lblBearbeitungsart.Text = TexteNccad.GetText(10060) + " :";
                expandoBearbeitungsdaten.Text = TexteNccad.GetText(10061);
                expandoEasySTLInfo.Text = TexteNccad.GetText(10062);
                lblRotieren.Text = TexteNccad.GetText(10035);
                expandoBearbeitungsBedingungen.Text = TexteNccad.GetText(10063);

                // The button's caption depends on two flags. Key 8081 is used when SonderVersion
                // is 7 or NCCADVERSION is above 2, and "WH198" otherwise. For example,
                // NCCADVERSION 3 gives 8081, while NCCADVERSION 2 with SonderVersion 0 gives
                // "WH198".
                if (DAT.A.CustSet.SonderVersion == 7 || DAT.A.NCCADVERSION > 2)
                {
                    btnSTARTNeuFraesen.Text = TexteNccad.GetText(8081);
                }
                else
                {
                    btnSTARTNeuFraesen.Text = TexteNccad.GetText("WH198");
                }
                btnSTARTNeuNCFraesen.Text = TexteNccad.GetText(9000);
                btnSTARTNeuZeichnung.Text = TexteNccad.GetText(8658);
                // The open button always uses "WH198", the same key the new-milling button falls
                // back to above when neither flag holds.
                btnSTARTOeffnenFraesen.Text = TexteNccad.GetText("WH198");
                btnSTARTOeffnenNCFraesen.Text = TexteNccad.GetText(9000);
                btnSTARTNeuNCDrehen.Text = TexteNccad.GetText(8656);
                btnSTARTNeuDrehen.Text = TexteNccad.GetText(8082);
                btnSTARTNeuCAD2D.Text = "CAD 2D";
                btnSTARTOeffnenDrehen.Text = TexteNccad.GetText(8082);
                btnSTARTOeffnenNCDrehen.Text = TexteNccad.GetText(8660);
                btnSTARTNeuDrehenFraesen.Text = TexteNccad.GetText(8084);
                // The tooltip uses a separate key, 80841, distinct from the caption key 8084 set
                // on the line above.
                btnSTARTNeuDrehenFraesen.ToolTipText = TexteNccad.GetText(80841);
                btnSTARTNeuNEbeneFraesen.Text = TexteNccad.GetText("WH418");

                // Version-limit texts are set by myProgParamVerw. If that call throws, every text
                // from here to the end of the method keeps its previous value.
                myProgParamVerw.SetzeTexteVersionslimitierung();

                // This call is placed directly before the label reads
                // DAT.A.AnwendungsversionString. Keep the order, so the label shows whatever this
                // call leaves in that field.
                Lizenzierung.ErmittelnAnwendungsversionString();
                labAnwVersion.Text = DAT.A.AnwendungsversionString;
                gboVersion.Text = TexteNccad.GetText(8062);
                labVerwendungsschluessel.Text = TexteNccad.GetText(8063);
                labVersionNr.Text = TexteNccad.GetText(8065);
                labVersionDatum.Text = TexteNccad.GetText(8066);
                labStartAnwendungsfunktion.Text = TexteNccad.GetText(3004);

                gbxUserData.Text = TexteNccad.GetText(8072);
                // The same pairing as for the version string: ErmittelnLeistungstufeString runs
                // first, and the label then reads DAT.A.LeistungsstufeString.
                Lizenzierung.ErmittelnLeistungstufeString();
                labLeistungsstufe.Text = DAT.A.LeistungsstufeString;
                labStartFirma.Text = TexteNccad.GetText(8077);
                // The name label shows Application.ProductName in lower case, not a looked-up
                // text, so it does not vary with the language.
                labStartAnwendungsname.Text = System.Windows.Forms.Application.ProductName.ToLower();
                // The suffix label's visibility simply mirrors DAT.A.IsDrehBank: visible when it
                // is set, hidden when it is not.
                if (DAT.A.IsDrehBank) labStartAnwendungsnameSuffix.Visible = true; else labStartAnwendungsnameSuffix.Visible = false;

                btnSTART_STL.Text = TexteNccad.GetText(8100);
                btnSTART_DXF.Text = TexteNccad.GetText(8101);
                btnSTART_HPGL.Text = TexteNccad.GetText(8102);

                btnProzessStart.Text = TexteNccad.GetText(8039);
                // label3 and label2 further down carry the description texts next to the process
                // buttons (keys 8040 and 8048). They are numbered designer names, so match them by
                // key.
                label3.Text = TexteNccad.GetText(8040);

                btnCADZeichenpapier.Text = TexteNccad.GetText(8106);

                btnKurveInterpolation.Text = TexteNccad.GetText(1277);
                btnKurveApproximation.Text = TexteNccad.GetText(1281);
                btnCADPadBahnGenerierung.Text = TexteNccad.GetText(8126);
                btnCADOutlineGenerierung.Text = TexteNccad.GetText(1308);
                btnCADGravurtextBogen.Text = TexteNccad.GetText(1469);
                btnCADGravurtextBogenMaxEz.Text = TexteNccad.GetText(1477);
                btnCADGewinde.Text = TexteNccad.GetText(1464);
                btnCADSchnittBearbeiten.Text = TexteNccad.GetText(8130);

                btnCADSTL.Text = TexteNccad.GetText(8131);

                btnCADHilfslinienEinrichten.Text = TexteNccad.GetText(8135);
                btnCADHilfslinienFangen.Text = TexteNccad.GetText(8136);
                btnCADHilfslinienAnzeigen.Text = TexteNccad.GetText(8137);
                btnCADKonstruktionspunktFangen.Text = TexteNccad.GetText(8138);

                btnCAD_STL_Rotate.Text = TexteNccad.GetText(3307);
                btnCAD_STL_Move.Text = TexteNccad.GetText(8165);
                btnCAD_STL_Skale.Text = TexteNccad.GetText(3557);

                btnCADInformation.Text = TexteNccad.GetText(1416);

                btnProzessCAD.Text = TexteNccad.GetText(8047);
                label2.Text = TexteNccad.GetText(8048);

                btnSIMULATION_Aktualisieren.Text = TexteNccad.GetText(8197);
                btnSIMULATION_Run.Text = TexteNccad.GetText(8194);
                btnSIMULATION_Stop.Text = TexteNccad.GetText(8195);
                btnNC_Editor_oeffnen.Text = TexteNccad.GetText(8201);
                btnDIN_Befehlsliste.Text = TexteNccad.GetText(8675);
                btnHelpNC.Text = TexteNccad.GetText(8596);
                btnNC_Save.Text = TexteNccad.GetText(8203);
                btnNC_SaveAs.Text = TexteNccad.GetText(8204);
                btnNC_Search.Text = TexteNccad.GetText(8210);

                gboSimulationAbmessungen.Text = TexteNccad.GetText(8212);
                // label35, label33 and label31 all receive key 8213. Only the second label of each
                // pair (8214, 8216, 8218) differs.
                label35.Text = TexteNccad.GetText(8213);
                label36.Text = TexteNccad.GetText(8214);
                label33.Text = TexteNccad.GetText(8213);
                label34.Text = TexteNccad.GetText(8216);
                label31.Text = TexteNccad.GetText(8213);
                label32.Text = TexteNccad.GetText(8218);
                // The three dimension labels switch key sets on IsDrehBank: 3369, "WH416" and
                // "WH417" when it is set, and 3877, 3878 and 3880 when it is not.
                if (DAT.A.IsDrehBank)
                {
                    label19.Text = TexteNccad.GetText(3369);
                    label20.Text = TexteNccad.GetText("WH416");
                    label26.Text = TexteNccad.GetText("WH417");
                }
                else
                {
                    label19.Text = TexteNccad.GetText(3877);
                    label20.Text = TexteNccad.GetText(3878);
                    label26.Text = TexteNccad.GetText(3880);
                }
                gboSimulationWerkzeuge.Text = TexteNccad.GetText(8225);
                // This group box uses the string key "HHS130507_10", unlike its numerically keyed
                // neighbors.
                gboWerkzeugnr.Text = TexteNccad.GetText("HHS130507_10");
                // labWerkzeugwegeEilgang and labWerkzeugweg both get key 8226. Only their title
                // labels differ (8227 and 8229).
                labWerkzeugwegeEilgang.Text = TexteNccad.GetText(8226);
                labWerkzeugwegeEilgangTitel.Text = TexteNccad.GetText(8227);
                labWerkzeugweg.Text = TexteNccad.GetText(8226);
                labWerkzeugwegeSummeTitel.Text = TexteNccad.GetText(8229);
                gboSimulationZeit.Text = TexteNccad.GetText(8230);
                labFertigungszeit.Text = TexteNccad.GetText(8231);

                // All three macro slot labels share key 8682. Their distinction comes from their
                // position inside gboMakrosGeladen.
                gboMakrosGeladen.Text = TexteNccad.GetText(8681);
                labMakro3.Text = TexteNccad.GetText(8682);
                labMakro2.Text = TexteNccad.GetText(8682);
                labMakro1.Text = TexteNccad.GetText(8682);

                // Key 13 is also used for mnuParameterSimulation further down, so the process
                // button and the parameter menu share one caption.
                btnProzessSimulation.Text = TexteNccad.GetText(13);
                btnProzessAusgabe.Text = TexteNccad.GetText(8058);

                cboSIMULATIONMaschine.Text = TexteNccad.GetText(8238);

                tabpageZeichnungsteilLinie.Text = TexteNccad.GetText(8359);

                //Linienart
                gboLinienart.Text = TexteNccad.GetText(3466);
                // label12 sits in the line-style group. The radio buttons below use the same keys
                // (3467 to 3477 and 1244) as the context-menu line entries near the end of the
                // method, so both stay worded the same.
                label12.Text = TexteNccad.GetText(8361);
                rbtnLinestyle_Getrennt.Text = TexteNccad.GetText(3477);
                rbtnLinestyle_Rand.Text = TexteNccad.GetText(3476);
                rbtnLinestyle_Strichpunkt.Text = TexteNccad.GetText(3475);
                rbtnLinestyle_Punkt.Text = TexteNccad.GetText(1244);
                rbtnLinestyle_Mitte.Text = TexteNccad.GetText(3473);
                rbtnLinestyle_Verdeckt.Text = TexteNccad.GetText(3472);
                rbtnLinestyle_Gestrichelt.Text = TexteNccad.GetText(3471);
                rbtnLinestyle_Ausgezogen.Text = TexteNccad.GetText(3470);

                //Linienbreite
                gboLiniendicke.Text = TexteNccad.GetText(3465);
                // The spelling rbtnLinewith_Fein is the control's actual field name and must be
                // used as written.
                rbtnLinewidth_Dick.Text = TexteNccad.GetText(3469);
                rbtnLinewidth_Mittel.Text = TexteNccad.GetText(3468);
                rbtnLinewith_Fein.Text = TexteNccad.GetText(3467);

                //StatusLeiste Text
                labZeileSpalteNr.Text = TexteNccad.GetTextVar1(4093, "1") + " " + TexteNccad.GetTextVar1(4094, "1");

                // The start page labels for the user name, number, performance level and
                // application version use fixed string keys. Their values come from the licensing
                // lookups above.
                labStartBenutzerName.Text = TexteNccad.GetText("WH14");
                labStartBenutzerNr.Text = TexteNccad.GetText("WH15");
                labStartBenutzerLeistungsstufe.Text = TexteNccad.GetText("WH16");
                labStartBenutzerAnwendungsversion.Text = TexteNccad.GetText("WH17");

                // The main menu is relabeled top to bottom: file, machine, view, edit, parameters,
                // macros and help.
                mnuDatei.Text = TexteNccad.GetText(2);
                mnuNeu.Text = TexteNccad.GetText(3048);
                mnuFileLoad.Text = TexteNccad.GetText("WH18");
                mnuCADCAMZeichnungOeffnen.Text = TexteNccad.GetText(47);
                mnuCNCProgOeffnen.Text = TexteNccad.GetText(43);
                mnuNCProgrammNeu.Text = TexteNccad.GetText(9000);
                mnuFileSave.Text = TexteNccad.GetText(59);
                mnuFileSaveAs.Text = TexteNccad.GetText(62);
                mnuFileExport.Text = TexteNccad.GetText(67);
                mnuFileExportSTL.Text = TexteNccad.GetText(274);
                mnuFileExportDXF.Text = TexteNccad.GetText(3140);
                mnuFileExportHPGL.Text = TexteNccad.GetText(3141);
                mnuFileExportOberflaeche.Text = TexteNccad.GetText("WH19");
                mnuFileExportBild.Text = TexteNccad.GetText(303);
                mnuFileExportNC.Text = TexteNccad.GetText(8083);
                mnuRecent.Text = TexteNccad.GetText(55);
                bildToolStripMenuItem.Text = TexteNccad.GetText(4604);
                // The menu item and the context-menu item for closing a file share key "HHS497".
                mnuDateiSchliessen.Text = TexteNccad.GetText("HHS497");
                cmnuFileClose.Text = TexteNccad.GetText("HHS497");

                seiteEinrichtenToolStripMenuItem.Text = TexteNccad.GetText(71);
                druckenToolStripMenuItem.Text = TexteNccad.GetText(75);
                makroLadenToolStripMenuItem.Text = TexteNccad.GetText("WH20");
                mnuProgrammClose.Text = TexteNccad.GetText("WH21");

                mnuMaschine.Text = TexteNccad.GetText(9);
                mnuHandsteuerung.Text = TexteNccad.GetText("WH22");

                mnuAnsicht.Text = TexteNccad.GetText(17);
                mnuFarbeinstellungen.Text = TexteNccad.GetText(8543);
                mnuZeichenbereich.Text = TexteNccad.GetText(155);
                mnuKoordinaten.Text = TexteNccad.GetText("WH23");
                mnuMarker.Text = TexteNccad.GetText(347);
                mnuGitter.Text = TexteNccad.GetText("WH24");
                mnuHilfslinien.Text = TexteNccad.GetText(163);
                bildschirmToolStripMenuItem.Text = TexteNccad.GetText("WH25");
                mnuBildschirm1024x768.Text = TexteNccad.GetText("WH26");
                mnuFensteranordnungStandard.Text = TexteNccad.GetText("WH27");

                mnuBearbeiten.Text = TexteNccad.GetText(4566);
                MN_Undo.Text = TexteNccad.GetText(8418);
                MN_Redo.Text = TexteNccad.GetText(8419);
                MN_Kopieren.Text = TexteNccad.GetText(1160);
                MN_Ausschneiden.Text = TexteNccad.GetText(3497);
                MN_Einfuegen.Text = TexteNccad.GetText(3499);
                alleAuswählenToolStripMenuItem.Text = TexteNccad.GetText("WH28");

                mnuParameter.Text = TexteNccad.GetText(5119);
                // mnuParameterMaschine and mnuMaschine both use key 9.
                mnuParameterMaschine.Text = TexteNccad.GetText(9);
                mnuParameterPruefen.Text = TexteNccad.GetText(5180);
                mnuParameterLaden.Text = TexteNccad.GetText(5176);
                mnuParameterEditieren.Text = TexteNccad.GetText(5181);
                mnuParameterSpeichernUnter.Text = TexteNccad.GetText(10102);
                mnuParameterBearbeitungseinheiten.Text = TexteNccad.GetText(5288);
                parameterAssistentToolStripMenuItem.Text = TexteNccad.GetText("HHS661");

                mnuParameterMaschineBesonderes.Text = TexteNccad.GetText(191);
                mnuParameterMaschinenmodell.Text = TexteNccad.GetText("WH29");

                mnuParameterSimulation.Text = TexteNccad.GetText(13);
                mnuParameterSimulationWNP.Text = TexteNccad.GetText(195);
                mnuParameterSimulationAusschnitt.Text = TexteNccad.GetText(199);
                mnuParameterSimulationGeschwindigkeit.Text = TexteNccad.GetText(203);

                mnuParameterCAD.Text = TexteNccad.GetText("WH30");
                // DevFlagSchriftParameterErweitert switches the lettering parameter item between
                // key 10650 with " ..." appended and the plain key 327.
                if (DAT.A.DevFlagSchriftParameterErweitert)
                   mnuParameterCADBeschriftung.Text = TexteNccad.GetText(10650) + " ...";
                else
                   mnuParameterCADBeschriftung.Text = TexteNccad.GetText(327);
                mnuCADEinstellungen.Text = TexteNccad.GetText(1008);

                mnuParameterCAM.Text = TexteNccad.GetText("WH31");
                mnuParameterCAMFraesmassstab.Text = TexteNccad.GetText(215);
                mnuParameterCAMTechnologie.Text = TexteNccad.GetText(219);
                mnuParameterCAMWerkzeuge.Text = TexteNccad.GetText(223);
                mnuNCCodeGenerierung.Text = TexteNccad.GetText("WH466");
                kreisbogeninterpolationToolStripMenuItem.Text = TexteNccad.GetText(10737);

                mnuParameterCAMWerkzeugbeschreibung.Text = TexteNccad.GetText(307);
                mnuParameterCAMWerkzeugmagazine.Text = TexteNccad.GetText(319);
                mnuParameterCAM_Bez_IO.Text = TexteNccad.GetText(5227);

                mnuParameterDateien.Text = TexteNccad.GetText("WH32");
                mnuOrdnerWaehlen.Text = TexteNccad.GetText(227);
                mnuImportExport.Text = TexteNccad.GetText(231);

                mnuParameterSprache.Text = TexteNccad.GetText("WH33");
                // Each language menu item is labeled through the same lookup as everything else,
                // so its caption follows the currently active language. The Czech entry uses a
                // numeric key where the others use "WH" keys.
                mnuLanguage_de.Text = TexteNccad.GetText("WH34");
                mnuLanguage_en.Text = TexteNccad.GetText("WH35");
                mnuLanguage_fr.Text = TexteNccad.GetText("WH36");
                mnuLanguage_ru.Text = TexteNccad.GetText("WH37");
                mnuLanguage_sp.Text = TexteNccad.GetText("WH38");
                mnuLanguage_cz.Text = TexteNccad.GetText(10602);

                mnuHelp.Text = TexteNccad.GetText(29);
                mnuUseHelp.Text = TexteNccad.GetText(235);
                mnuLernvideos.Text = TexteNccad.GetText("WH40");
                mnuVideo_Bediengrundlagen.Text = TexteNccad.GetText("WH41");
                mnuVideo_CADCAM_im_Dialog.Text = TexteNccad.GetText(8047);
                mnuDiaAssistent.Text = TexteNccad.GetText("WH43");
                mnuDiaAssistent_CAD_Bediengrundlagen.Text = TexteNccad.GetText("WH41");
                mnuDiaAssistent_CADCAM_im_Dialog.Text = TexteNccad.GetText(8047);

                // IsDrehBank selects "WH408" or "WH42" for both the dialog-assistant item and the
                // video item, so the two entries always show the same text.
                if (DAT.A.IsDrehBank)
                {
                    mnuDiaAssistent_CAD_zeichnen_mit_nccad.Text = TexteNccad.GetText("WH408");
                    mnuVideo_CAD_zeichnen_mit_nccad.Text = TexteNccad.GetText("WH408");
                }

                else
                {
                    mnuDiaAssistent_CAD_zeichnen_mit_nccad.Text = TexteNccad.GetText("WH42");
                    mnuVideo_CAD_zeichnen_mit_nccad.Text = TexteNccad.GetText("WH42");
                }

                mnuHelpVersion.Text = TexteNccad.GetText(243);
                mnuHelpFileInfo.Text = TexteNccad.GetText(239);
                mnuHelpHotline.Text = TexteNccad.GetText(4792);
                mnuHelpServicedatei.Text = TexteNccad.GetText("WH44");
                mnuHelpWebpage.Text = TexteNccad.GetText("WH45");

                registrierungToolStripMenuItem.Text = TexteNccad.GetText(10590);
                zurRegistrierungToolStripMenuItem.Text = TexteNccad.GetText(10591);
                registrierungEingebenAnzeigenToolStripMenuItem.Text = TexteNccad.GetText(10592);

                // This key is a string containing a suffix, "10505_1", and is passed as such.
                mnuComPortSuchen.Text = TexteNccad.GetText("10505_1");

                // The standard and the OEM update items share key "HHS496". Any distinction
                // between them lies outside their captions.
                mnuHelpUpdate.Text = TexteNccad.GetText("HHS496");
                mnuHelpUpdateOEM.Text = TexteNccad.GetText("HHS496");
                mnuHelpDokumentation.Text = TexteNccad.GetText("WH46");

                mnuTopView.Text = TexteNccad.GetText("WH143");
                mnuFrontView.Text = TexteNccad.GetText("WH144");
                mnuRightView.Text = TexteNccad.GetText("WH145");
                mnuLeftView.Text = TexteNccad.GetText("WH146");
                mnuISOView.Text = TexteNccad.GetText("WH147");
                mnuBackView.Text = TexteNccad.GetText("WH148");
                mnuBottomView.Text = TexteNccad.GetText("WH149");

                mnuAnsichtWerkstueckUnbearbeitet.Text = TexteNccad.GetText("WH151");
                mnuAnsichtWerkstueckBearbeitet.Text = TexteNccad.GetText("WH152");
                mnuAnsichtWerkstueckBearbeitetFin.Text = TexteNccad.GetText("WH153");
                mnuAnsichtArbeitsplatte.Text = TexteNccad.GetText("WH154");
                mnuAnsichtWerkzeug.Text = TexteNccad.GetText("WH155");
                mnuAnsichtWerkstueck.Text = TexteNccad.GetText("WH157");
                mnuAnsichtWerkzeugwege.Text = TexteNccad.GetText("WH158");
                mnuAnsichtDrehfutter.Text = TexteNccad.GetText("WH159");

                maschinenauswahlToolStripMenuItem.Text = TexteNccad.GetText(8654);

                mnuMakros.Text = TexteNccad.GetText("WH351");
                mnuMakroLaden.Text = TexteNccad.GetText("WH20");
                mnuMakroProjekt.Text = TexteNccad.GetText("WH352");
                makroEinstellungenToolStripMenuItem.Text = TexteNccad.GetText(10561);

                mnuServiceFunktionen.Text = TexteNccad.GetText("WH399");

                // Both hand-control items start with text 3771. One appends the literal "
                // Standby", and the other appends text 3781 after a space.
                handSteuerungStandByToolStripMenuItem1.Text = TexteNccad.GetText(3771) + " Standby";
                handsteuerungMaschineLäuftToolStripMenuItem1.Text = TexteNccad.GetText(3771) + " " + TexteNccad.GetText(3781);

                // From here on, most toolbar entries get ToolTipText rather than Text, because
                // their captions are icons or are set elsewhere.
                btnCADPunkt.ToolTipText = TexteNccad.GetText(1245);

                btnCADPunkteListe.ToolTipText = TexteNccad.GetText("WH48");
                btnCADRechteck2P.ToolTipText = TexteNccad.GetText(3218);

                btnCADGerade.ToolTipText = TexteNccad.GetText(1225);
                btnCADKreis.ToolTipText = TexteNccad.GetText(1229);
                btnCADBogen.ToolTipText = TexteNccad.GetText(1233);
                btnCADGravurtextmaxez.ToolTipText = TexteNccad.GetText(1257);
                btnCADGravurtextmaxmz.ToolTipText = TexteNccad.GetText(1261);
                btnCADGravurtext.ToolTipText = TexteNccad.GetText(1253);
                btnCADPolygon.ToolTipText = TexteNccad.GetText(1237);

                btnCADLangloch.ToolTipText = TexteNccad.GetText(1249);
                // The arc engraving buttons get the same keys for their tooltips (1469, 1477) as
                // for their captions set earlier.
                btnCADGravurtextBogen.ToolTipText = TexteNccad.GetText(1469);
                btnCADGravurtextBogenMaxEz.ToolTipText = TexteNccad.GetText(1477);
                btnCADGewindeAussen.ToolTipText = TexteNccad.GetText("WH370");
                btnCADGewindeInnen.ToolTipText = TexteNccad.GetText("WH371");
                btnCADAbstechen.ToolTipText = TexteNccad.GetText(1473);
                btnCADEllipse.ToolTipText = TexteNccad.GetText(1313);

                btnCADZeichnungsteilEditieren.ToolTipText = TexteNccad.GetText("WH49");
                btnCADKnotenwerkzeug.ToolTipText = TexteNccad.GetText(3243);
                btnDelete.ToolTipText = TexteNccad.GetText(3205);
                btnDeleteLast.ToolTipText = TexteNccad.GetText(1141);
                btnCADVerschieben.ToolTipText = TexteNccad.GetText(1153);
                btnCADKopieren.ToolTipText = TexteNccad.GetText(1161);
                btnCADRotieren.ToolTipText = TexteNccad.GetText(1157);
                btnSpiegelnHoriz.ToolTipText = TexteNccad.GetText(1181);
                btnSpiegelnHorizKopie.ToolTipText = TexteNccad.GetText(1185);
                btnSpiegelnVerti.ToolTipText = TexteNccad.GetText(1173);
                btnSpiegelnVertiKopie.ToolTipText = TexteNccad.GetText(1177);
                btnCADSkalieren.ToolTipText = TexteNccad.GetText(1453);
                btnKreisfoermigAnordnen.ToolTipText = TexteNccad.GetText(1165);

                btnCADKonstruktionspunktFangen.ToolTipText = TexteNccad.GetText("WH1");
                btnCADGitterFangen.ToolTipText = TexteNccad.GetText("WH50");
                btnCADFangdistanz_klein.ToolTipText = TexteNccad.GetText("WH51");
                btnCADFangdistanz_mittel.ToolTipText = TexteNccad.GetText("WH52");
                btnCADFangdistanz_gross.ToolTipText = TexteNccad.GetText("WH53");

                btnCADCAMWerkstueck.ToolTipText = TexteNccad.GetText("WH169");
                btnCADAusspannposition.ToolTipText = TexteNccad.GetText(1061);
                btnCADBezugspunkt.ToolTipText = TexteNccad.GetText(8132);
                btnCADGitterAnzeigen.ToolTipText = TexteNccad.GetText(8133);
                btnCADRasterFang_einrichten.ToolTipText = TexteNccad.GetText("WH170");
                // The tooltip reuses the caption key 8137 but is converted to upper case, so it
                // differs from the button text.
                btnCADHilfslinienAnzeigen.ToolTipText = TexteNccad.GetText(8137).ToUpper();

                btnTrimmen.ToolTipText = TexteNccad.GetText(1481);
                btnTrimmenVerlaengern.ToolTipText = TexteNccad.GetText(1489);
                btnTrimmen2Zeichnungsteile.ToolTipText = TexteNccad.GetText(1493);
                btnVerlaengern.ToolTipText = TexteNccad.GetText(1485);
                btnVerlaengern2Zeichnungsteile.ToolTipText = TexteNccad.GetText(1497);
                btnCADAuftrennen.ToolTipText = TexteNccad.GetText(1457);

                // Key 1501 is given to both btnKonturVerfolgen and btnCADKonturVerfolgen further
                // down.
                btnKonturVerfolgen.ToolTipText = TexteNccad.GetText(1501);

                btnAbrunden.ToolTipText = TexteNccad.GetText(1209);
                btnAbrundenSelektiv.ToolTipText = TexteNccad.GetText(1213);
                btnFasen.ToolTipText = TexteNccad.GetText(1217);
                btnFasenSelektiv.ToolTipText = TexteNccad.GetText(1221);

                btnCADKonvertierung.ToolTipText = TexteNccad.GetText(10174);

                btnCADKonturVerfolgen.ToolTipText = TexteNccad.GetText(1501);
                btnCADVerduennen.ToolTipText = TexteNccad.GetText(1201);

                btnD3DPolygon.ToolTipText = TexteNccad.GetText(5407);

                btnCADStauchenStrecken.ToolTipText = TexteNccad.GetText(10336);

                btnCADBemassungHorizontal.ToolTipText = TexteNccad.GetText(1353);
                btnCADBemassungVertikal.ToolTipText = TexteNccad.GetText(1357);
                btnCADBemassungSchraeg.ToolTipText = TexteNccad.GetText(1361);
                btnCADBemassungRadius.ToolTipText = TexteNccad.GetText(1365);
                btnCADBemassungWinkel.ToolTipText = TexteNccad.GetText(1369);
                btnCADBemassungWinkel.ToolTipText = TexteNccad.GetText(1369);

                btnCADDateiname.ToolTipText = TexteNccad.GetText(1385);
                btnCADBearbeiter.ToolTipText = TexteNccad.GetText(1389);
                btnCADBearbeiterLetzteAenderung.ToolTipText = TexteNccad.GetText(1393);
                btnCADDatumErstellt.ToolTipText = TexteNccad.GetText(1397);
                btnCADDatumLetzteAenderung.ToolTipText = TexteNccad.GetText(1401);
                btnCADAktuellesDatum.ToolTipText = TexteNccad.GetText(1405);
                btnCADDatumAusdruck.ToolTipText = TexteNccad.GetText(1409);
                btnCadBeschriftugMaxEz.ToolTipText = TexteNccad.GetText(1377);
                btnCADBeschriftungMaxMz.ToolTipText = TexteNccad.GetText(1381);

                btnCADMessen.ToolTipText = TexteNccad.GetText(1413);

                btnCADSymbolAufloesen.ToolTipText = TexteNccad.GetText(1349);
                btnCADSymbolLaden.ToolTipText = TexteNccad.GetText(1341);
                btnCADSymbolSpeichern.ToolTipText = TexteNccad.GetText(1345);

                btnCADTangente.ToolTipText = TexteNccad.GetText(1265);
                btnCADTangente_Aussen.ToolTipText = TexteNccad.GetText(1269);
                btnCADTangente_Innen.ToolTipText = TexteNccad.GetText(1273);
                btnKurveInterpolation.ToolTipText = TexteNccad.GetText(1277);
                btnKurveApproximation.ToolTipText = TexteNccad.GetText(1281);
                btnCADZahnradAussenverzahnt.ToolTipText = TexteNccad.GetText(1293);
                btnCADZahnradInnenverzahnt.ToolTipText = TexteNccad.GetText(1297);
                btnCADZahnstange.ToolTipText = TexteNccad.GetText(1301);
                // The thread tooltip uses key 1465, while its caption earlier used 1464.
                btnCADGewinde.ToolTipText = TexteNccad.GetText(1465);

                btnCADPadBahnGenerierung.ToolTipText = TexteNccad.GetText(1305);
                btnCADOutlineGenerierung.ToolTipText = TexteNccad.GetText(1309);
                btnCAD_NCpunkt.ToolTipText = TexteNccad.GetText(10680);

                tabpageSTART.ToolTipText = TexteNccad.GetText("WH134");

                // Tab tooltips depend on Betriebsmode. Mode 12 sets Assistent and SIMULATION.
                // Modes 11 and 16 set Assistent, CAD, SIMULATION and AUSGABE. Modes 7, 8, 9 and 13
                // set SIMULATION, AUSGABE and Continue. Mode 2 sets only SIMULATION. Any other
                // mode sets CAD, SIMULATION, AUSGABE and Continue. Tabs a branch does not touch
                // keep their earlier tooltip.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)
                {
                    tabpageAssistent.ToolTipText = TexteNccad.GetText(10140);
                    // The SIMULATION tooltip here is looked up with the string key "10164", not a
                    // numeric key.
                    tabpageSIMULATION.ToolTipText = TexteNccad.GetText("10164");
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                {
                    tabpageAssistent.ToolTipText = TexteNccad.GetText(10140);
                    tabpageCAD.ToolTipText = TexteNccad.GetText(10162);
                    // In modes 11 and 16, QuickNSimpleprintStatus 6 selects "10165" and "10166"
                    // for the simulation and output tabs. Any other status selects "10163" and
                    // "WH138".
                    if (DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus == 6)
                    {
                        tabpageSIMULATION.ToolTipText = TexteNccad.GetText("10165");
                        tabpageAUSGABE.ToolTipText = TexteNccad.GetText("10166");
                    }
                    else
                    {
                        tabpageSIMULATION.ToolTipText = TexteNccad.GetText("10163");
                        tabpageAUSGABE.ToolTipText = TexteNccad.GetText("WH138");
                    }
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13)
                {
                    // For modes 7, 8, 9 and 13, the CAD and Assistent tab tooltips are not set.
                    tabpageSIMULATION.ToolTipText = TexteNccad.GetText("WH104");
                    tabpageAUSGABE.ToolTipText = TexteNccad.GetText("WH138");
                    tabpageContinue.ToolTipText = TexteNccad.GetText("WH139");
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2)
                {
                    // Mode 2 only relabels the simulation tab's tooltip.
                    tabpageSIMULATION.ToolTipText = TexteNccad.GetText("WH137");
                }
                else
                {
                    // This branch also catches modes never named in this method. For example, mode
                    // 0 sets four tab tooltips here.
                    tabpageCAD.ToolTipText = TexteNccad.GetText("WH135");
                    tabpageSIMULATION.ToolTipText = TexteNccad.GetText("WH137");
                    tabpageAUSGABE.ToolTipText = TexteNccad.GetText("WH138");
                    tabpageContinue.ToolTipText = TexteNccad.GetText("WH139");
                }

                btnNew.ToolTipText = TexteNccad.GetText(8412);
                btnLoad.ToolTipText = TexteNccad.GetText(8413);
                btnSave.ToolTipText = TexteNccad.GetText(4155);
                btnSaveAs.ToolTipText = TexteNccad.GetText(4312);
                SB_OPGLZoomTisch.ToolTipText = TexteNccad.GetText(8417);
                btnUndo.ToolTipText = TexteNccad.GetText(8418);
                btnRedo.ToolTipText = TexteNccad.GetText(8419);
                btnView2D.ToolTipText = TexteNccad.GetText("WH140");
                btnView3D.ToolTipText = TexteNccad.GetText("WH141");
                sbtnView.ToolTipText = TexteNccad.GetText("WH142");

                SB_OPGL_Pan.ToolTipText = TexteNccad.GetText(8421);
                SB_OPGL_Rotate.ToolTipText = TexteNccad.GetText(8422);
                SB_OPGL_Zoom.ToolTipText = TexteNccad.GetText(8423);
                SB_OPGLZoomAllObjekts.ToolTipText = TexteNccad.GetText(8424);
                btnISOView.ToolTipText = TexteNccad.GetText(8420);
                sbtnWerkstueckansicht.ToolTipText = TexteNccad.GetText("WH150");
                btnGrafik.ToolTipText = TexteNccad.GetText(8425);
                // The tooltip-window button joins two texts, "WH7" and 4075, with a space.
                btnToolTipWindow.ToolTipText = TexteNccad.GetText("WH7") + " " + TexteNccad.GetText(4075);

                btnHelpProzesskette.ToolTipText = TexteNccad.GetText("WH160");
                btnHilfeMaster.ToolTipText = TexteNccad.GetText(235);



                // The dialog's inner controls are set directly from here, so these members must be
                // reachable from frmMaster. Renaming them in the dialog also requires changes
                // here.
                DialogZeichnungsteil.gboZuordnung.Text = TexteNccad.GetText(8301);
                DialogZeichnungsteil.label46.Text = TexteNccad.GetText(8303);
                DialogZeichnungsteil.label45.Text = TexteNccad.GetText(8302);
                DialogZeichnungsteil.labLinienbreite.Text = TexteNccad.GetText("WH161");
                DialogZeichnungsteil.labLinienart.Text = TexteNccad.GetText("WH162");
                DialogZeichnungsteil.gboEigenschaften.Text = TexteNccad.GetText("WH163");

                DialogZeichnungsteil.gboZuordnungGruppen.Text = TexteNccad.GetText(8301);
                DialogZeichnungsteil.labGroupName.Text = TexteNccad.GetText(8357);
                DialogZeichnungsteil.chkGroupVisible.Text = TexteNccad.GetText(8355);
                DialogZeichnungsteil.chkGroupGesperrt.Text = TexteNccad.GetText(8354);
                DialogZeichnungsteil.labGroupColor.Text = TexteNccad.GetText(8356);

                // The plane and technology-plane groups of the drawing-part dialog use consecutive
                // keys, "WH487" to "WH493".
                DialogZeichnungsteil.gboZuordnungEbene.Text = TexteNccad.GetText("WH487");
                DialogZeichnungsteil.label4.Text = TexteNccad.GetText("WH488");
                DialogZeichnungsteil.lblHilfsachseEbene.Text = TexteNccad.GetText("WH489");

                DialogZeichnungsteil.gboTechEbene.Text = TexteNccad.GetText("WH490");
                DialogZeichnungsteil.label1.Text = TexteNccad.GetText("WH491");
                DialogZeichnungsteil.label11.Text = TexteNccad.GetText("WH492");
                DialogZeichnungsteil.label14.Text = TexteNccad.GetText("WH493");

                DialogZeichnungsteil.labZahnradAussen.Text = TexteNccad.GetText(3971);
                DialogZeichnungsteil.labZahnradInnen.Text = TexteNccad.GetText(3970);
                DialogZeichnungsteil.labZahnstange.Text = TexteNccad.GetText(1300);
                DialogZeichnungsteil.labModul.Text = TexteNccad.GetText(10169);

                // The list is cleared before adding so that repeated calls do not pile up entries.
                // After the two Add calls it holds key 3970 at index 0 and key 3971 at index 1.
                DialogZeichnungsteil.cboGewindetyp.Items.Clear();
                DialogZeichnungsteil.cboGewindetyp.Items.Add(TexteNccad.GetText(3970));
                DialogZeichnungsteil.cboGewindetyp.Items.Add(TexteNccad.GetText(3971));


                // DialogTechnologie is labeled tab by tab, then group by group, then its combo
                // list is rebuilt according to the machine type.
                DialogTechnologie.tabpageTechnoBearbeitung.Text = TexteNccad.GetText(4448);
                DialogTechnologie.tabpageTechnoSteuerung.Text = TexteNccad.GetText(3674);
                DialogTechnologie.tabpageTechnoBedingungen.Text = TexteNccad.GetText("WH380");

                DialogTechnologie.tabpageTechnoMMDosierung.Text = TexteNccad.GetText(8299);
                DialogTechnologie.tabpagePunktBahnDosieren.Text = TexteNccad.GetText(4450);

                DialogTechnologie.labSpindeldrehzahl.Text = TexteNccad.GetText(4024);
                DialogTechnologie.lblUnit1.Text = TexteNccad.GetText(8273);

                DialogTechnologie.gboWerkzeug.Text = TexteNccad.GetText(8266);
                DialogTechnologie.labToolDurchmesser.Text = TexteNccad.GetText(4023);
                DialogTechnologie.lblDurchm.Text = "Ø";

                DialogTechnologie.lblDurchmWerkzeugFase.Text = TexteNccad.GetText(10188);

                DialogTechnologie.gboBearbeitungsdaten.Text = TexteNccad.GetText(255);
                DialogTechnologie.labBearbeitung.Text = TexteNccad.GetText(8253);
                DialogTechnologie.labBahnkorrektur.Text = TexteNccad.GetText("WH103");
                DialogTechnologie.lblUeberAufmass.Text = TexteNccad.GetText(8259);

                if (DAT.A.IsDrehBank)
                {
                    // When IsDrehBank is set, the depth label uses key 8398 and the
                    // processing-unit list is rebuilt with exactly two entries, 10103 and 10104.
                    DialogTechnologie.labToolTiefe.Text = TexteNccad.GetText(8398);
                    //Bearbeitungseinheit
                    DialogTechnologie.cboBearbeitungseinheit.Items.Clear();
                    DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(10103));
                    DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(10104));
                }
                else
                {
                    // In the other case the depth label uses 8260 and the processing-unit list is
                    // rebuilt below. Its length depends on NCCADVERSION, OEMmajNccad and
                    // BLDCerlaubt.
                    DialogTechnologie.labToolTiefe.Text = TexteNccad.GetText(8260);
                    //Bearbeitungseinheit
                    DialogTechnologie.cboBearbeitungseinheit.Items.Clear();
                    // With NCCADVERSION 2 and OEMmajNccad 1, the list holds only the "Proxxon"
                    // text, plus "BLDC-Motor" when BLDCerlaubt is set: one or two entries in all.
                    if (DAT.A.NCCADVERSION == 2 && DAT.A.OEMmajNccad == 1) //Spezial-Maschine
                    {
                        DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText("Proxxon"));
                        if (DAT.A.CustSet.BLDCerlaubt)
                            DialogTechnologie.cboBearbeitungseinheit.Items.Add("BLDC-Motor");
                    }
                    else
                    {
                        // The general list has a fixed start: 5290, 5291, then "Proxxon" or 5293,
                        // then 5295, 5296 and 5297. Two optional literals follow. For example,
                        // NCCADVERSION 3, OEMmajNccad 0 and BLDCerlaubt true give eight entries,
                        // ending with "BLDC-Motor" and "G65 Up/Down verwenden".
                        DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(5290));
                        DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(5291));
                        // Only the third slot varies with OEMmajNccad: the "Proxxon" text when it
                        // is 1, and key 5293 otherwise. The entries before and after keep their
                        // positions.
                        if (DAT.A.OEMmajNccad == 1)  //Spezial-Maschine
                        {
                            DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText("Proxxon"));
                        }
                        else
                        {
                            DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(5293));
                        }
                        DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(5295));
                        DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(5296));
                        DialogTechnologie.cboBearbeitungseinheit.Items.Add(TexteNccad.GetText(5297));
                        // "BLDC-Motor" and the G65 entry are literals, not lookups, so they appear
                        // untranslated in every language. Because they are optional, the count of
                        // entries and the index of the last entry change with the flags.
                        if (DAT.A.CustSet.BLDCerlaubt)
                            DialogTechnologie.cboBearbeitungseinheit.Items.Add("BLDC-Motor");
                        
                        if (DAT.A.NCCADVERSION > 2)
                            DialogTechnologie.cboBearbeitungseinheit.Items.Add("G65 Up/Down verwenden");
                    }
                }

                // The relay, general and operation groups follow. gbxAllgemein and gboBedienungen
                // both use key 3440.
                DialogTechnologie.gbxRelais.Text = TexteNccad.GetText(3671);
                DialogTechnologie.labRelaisVorher.Text = TexteNccad.GetText(3903);
                DialogTechnologie.labRelaisNacher.Text = TexteNccad.GetText(3904);

                DialogTechnologie.gbxAllgemein.Text = TexteNccad.GetText(3440);
                DialogTechnologie.labSpannung.Text = TexteNccad.GetText(3926);
                DialogTechnologie.lblUnit3.Text = TexteNccad.GetText(4835);

                DialogTechnologie.lblSichAbstDrehenZ.Text = TexteNccad.GetText("WH379");

                DialogTechnologie.label10.Text = TexteNccad.GetText(4678);
                DialogTechnologie.lblVersatz.Text = TexteNccad.GetText(4599);

                DialogTechnologie.chkStopHandb.Text = TexteNccad.GetText(3906);
                DialogTechnologie.chkTiefenregelung.Text = TexteNccad.GetText(3907);
                DialogTechnologie.chkPulsfktAktiv.Text = TexteNccad.GetText("WH433");
                DialogTechnologie.labpulsAbstand.Text = TexteNccad.GetText("WH434");
                DialogTechnologie.gboBedienungen.Text = TexteNccad.GetText(3440);

                DialogTechnologie.chkTascheMitInseln.Text = TexteNccad.GetText("WH485");
                DialogTechnologie.labDurchmesser.Text = TexteNccad.GetText("WH486");

                // AnwendungVers picks one of two key sets for the four feed and overlap controls.
                // If it matches neither Lz.Version.NCCAD2 nor NCCAD3, these controls keep their
                // previous texts.
                if (DAT.A.AnwendungVers == (int)Lz.Version.NCCAD2)
                {
                    // The NCCAD2 set uses "WH384", 8251, 4331 and "WH383". The NCCAD3 set moves
                    // "WH383" to labToolF and uses "WH451" for the separate feed label.
                    DialogTechnologie.UeFaktWinkel.Text = TexteNccad.GetText("WH384");
                    DialogTechnologie.labToolF.Text = TexteNccad.GetText(8251);
                    DialogTechnologie.label17.Text = TexteNccad.GetText(4331);
                    DialogTechnologie.lblToolFSeparat.Text = TexteNccad.GetText("WH383");
                }
                else if (DAT.A.AnwendungVers == (int)Lz.Version.NCCAD3)
                {
                    DialogTechnologie.UeFaktWinkel.Text = TexteNccad.GetText(3984);
                    DialogTechnologie.labToolF.Text = TexteNccad.GetText("WH383");
                    DialogTechnologie.label17.Text = TexteNccad.GetText(8508);
                    DialogTechnologie.lblToolFSeparat.Text = TexteNccad.GetText("WH451");
                }

                // lblSicherAbs uses 3905 when IsDrehBank is set, and otherwise "WH379", the same
                // key already given to lblSichAbstDrehenZ above.
                if (DAT.A.IsDrehBank)
                    DialogTechnologie.lblSicherAbs.Text = TexteNccad.GetText(3905);//Sich.Abst. Fräsen, Drehen
                else
                    DialogTechnologie.lblSicherAbs.Text = TexteNccad.GetText("WH379");

                // The tool list in DialogTechnologie is refilled here, between the label texts, so
                // its entries are rebuilt on every call.
                DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();

                // The processing-direction texts are handed to the dialog's own method rather than
                // set from here.
                DialogTechnologie.TextBearbeitungsrichtungSetzen();

                DialogTechnologie.tabPageTechnoEintauchen.Text = TexteNccad.GetText("OL001");

                // The plunge group box is given an empty caption. Its tab carries the text
                // instead, under key "OL001".
                DialogTechnologie.gboEintauchen.Text = "";

                DialogTechnologie.gboHelix.Text = TexteNccad.GetText(4614);
                DialogTechnologie.gboAnAbfahren.Text = TexteNccad.GetText("WH484");

                DialogTechnologie.chkHelix.Text = TexteNccad.GetText(4615);
                DialogTechnologie.chkAnAbfahren.Text = TexteNccad.GetText("WH483");

                DialogTechnologie.lblUeberlappungsfaktor.Text = TexteNccad.GetText(3982);

                DialogTechnologie.gbxUAchse.Text = TexteNccad.GetText("WH494");
                // From (int)neu.Version.V2 upward, the roughing and finishing speed labels of the
                // U axis get distinct keys, "WH4951" and "WH4952". Below that version both show
                // "WH495".
                if (DAT.A.NCCADVERSION >= (int)neu.Version.V2)                          //ab NCCAD2-Version (Multifunkt.)
                {
                    DialogTechnologie.lblDrehzahlUAchseSchruppen.Text = TexteNccad.GetText("WH4951");
                    DialogTechnologie.lblDrehzahlUAchseSchlichten.Text = TexteNccad.GetText("WH4952");
                }
                else                                                //< NCCAD2-Version (Standard)
                {
                    DialogTechnologie.lblDrehzahlUAchseSchruppen.Text = TexteNccad.GetText("WH495");
                    DialogTechnologie.lblDrehzahlUAchseSchlichten.Text = TexteNccad.GetText("WH495");
                }
                // Both U-axis speed unit labels reuse 8273, the same unit key as lblUnit1 for
                // spindle speed.
                DialogTechnologie.lblUnitDrehzahlUSchruppen.Text = TexteNccad.GetText(8273);
                DialogTechnologie.lblUnitDrehzahlUSchlichten.Text = TexteNccad.GetText(8273);
                DialogTechnologie.lblDrehrichtungU.Text = TexteNccad.GetText(4565);

                DialogTechnologie.gboMMDosieren.Text = TexteNccad.GetText(1008);
                DialogTechnologie.lblDosRelVorher.Text = TexteNccad.GetText(3671);

                DialogTechnologie.lblIntervallzeitEIN.Text = TexteNccad.GetText(3935);
                DialogTechnologie.lblIntervallzeitAUS.Text = TexteNccad.GetText(3936);
                DialogTechnologie.lblReduzierwert.Text = TexteNccad.GetText(10471);
                DialogTechnologie.lblVerweilzeit.Text = TexteNccad.GetText(10472);


                // The multi-side machining tab uses the consecutive keys 10508 to 10515.
                DialogTechnologie.tabpageMehrseitenBearbeitung.Text = TexteNccad.GetText(10515);
                DialogTechnologie.chkNullpunkt.Text = TexteNccad.GetText(10513);
                DialogTechnologie.lblNullpunkt.Text = TexteNccad.GetText(10508);
                DialogTechnologie.lblWinkelU.Text = TexteNccad.GetText(10509);
                DialogTechnologie.lblFu.Text = TexteNccad.GetText(10511);
                DialogTechnologie.lblWinkelB.Text = TexteNccad.GetText(10510);
                DialogTechnologie.lblFb.Text = TexteNccad.GetText(10512);
                DialogTechnologie.chkAchsentausch.Text = TexteNccad.GetText(10514);


                // The tree dialog's visibility, lock and navigation buttons are labeled through
                // ToolTipText only.
                DialogBaum.tabpageBaum_1.Text = TexteNccad.GetText(8275);

                DialogBaum.btnNewGroup.ToolTipText = TexteNccad.GetText("WH165");
                DialogBaum.btnDeleteGroup.ToolTipText = TexteNccad.GetText("WH166");

                DialogBaum.btnZT_UP.ToolTipText = TexteNccad.GetText("WH167");
                DialogBaum.btnZT_Down.ToolTipText = TexteNccad.GetText("WH168");

                DialogBaum.btnUnsichtbarAuswahlSelektivEin.ToolTipText = TexteNccad.GetText(10444);
                DialogBaum.btnAlleZTeileGruppenSichtbar.ToolTipText = TexteNccad.GetText(10445);
                DialogBaum.btnVorherigesZTeil.ToolTipText = TexteNccad.GetText(10446);
                DialogBaum.btnNaechstesZTeil.ToolTipText = TexteNccad.GetText(8244);
                DialogBaum.btnAlleUnsichtbar.ToolTipText = TexteNccad.GetText(10463);
                DialogBaum.btnGruppenGesperrt.ToolTipText = TexteNccad.GetText(10464);
                DialogBaum.btnGruppenFrei.ToolTipText = TexteNccad.GetText(10465);

                DialogBaum.tbpZusatz.Text = TexteNccad.GetText(10746);
                DialogBaum.gbxFraesMassstab.Text = TexteNccad.GetText(10747);
                DialogBaum.cbxMitFrMassstab.Text = TexteNccad.GetText(10748);
                DialogBaum.lblZeichnungNatur.Text = TexteNccad.GetText(10749);
                // This text is stored in the form's ToolTipText2 field instead of on a control, so
                // the code that shows it picks up the language active at the last call.
                ToolTipText2 = TexteNccad.GetText(10745);


                // Each engraving dialog sets its own texts through its own SetzeTexte. An
                // exception in any of them ends this method before the context menus.
                GravurDialog_max_ez.SetzeTexte();
                GravurDialog_max_mz.SetzeTexte();
                GravurDialog.SetzeTexte();

                // The context menu reuses the toolbar keys 8417, 8421, 8422 and 8423, so the menu
                // and the toolbar read the same.
                cmnuRasterEinrichten.Text = TexteNccad.GetText("WH407");
                cmnuOPGLZoomTisch.Text = TexteNccad.GetText(8417);
                cmnuZoom.Text = TexteNccad.GetText(8423);
                cmnuRotieren.Text = TexteNccad.GetText(8422);
                cmnuVerschieben.Text = TexteNccad.GetText(8421);


                // The line-width and line-style context entries use the same keys as the radio
                // buttons in the line group box, in their own order.
                cmnuLinienbreite.Text = TexteNccad.GetText(3444);
                cmnuLinienart.Text = TexteNccad.GetText(3445);

                cmnuLinienbreite_Fein.Text = TexteNccad.GetText(3467);
                cmnuLinienbreite_Mittel.Text = TexteNccad.GetText(3468);
                cmnuLinienbreite_Dick.Text = TexteNccad.GetText(3469);

                cmnuLinienart_Ausgezogen.Text = TexteNccad.GetText(3470);
                cmnuLinienart_Gestrichelt.Text = TexteNccad.GetText(3471);
                cmnuLinienart_Getrennt.Text = TexteNccad.GetText(3477);
                cmnuLinienart_Mitte.Text = TexteNccad.GetText(3473);
                cmnuLinienart_Punkt.Text = TexteNccad.GetText(1244);
                cmnuLinienart_Rand.Text = TexteNccad.GetText(3476);
                cmnuLinienart_Strichpunkt.Text = TexteNccad.GetText(3475);
                cmnuLinienart_Verdeckt.Text = TexteNccad.GetText(3472);

                // The assistant panes receive RTF from Texte.GetTextAssistent, a different source
                // from TexteNccad. RichTextBox throws ArgumentException on text that is not valid
                // RTF, and the catch would then skip every assignment below.
                rtbDruckvorbereitung.Rtf = Texte.GetTextAssistent(1);
                rtbIniSTL1.Rtf = Texte.GetTextAssistent(2);
                rtbIniSTL2.Rtf = Texte.GetTextAssistent(3);
                rtbKonvertierung.Rtf = Texte.GetTextAssistent(4);

                btnSTARTNeuDrucken.Text = TexteNccad.GetText(10114);
                btnSTARTOeffnenFertigeDruckdatei.Text = TexteNccad.GetText(10115);
                btnSTARTOeffnenServicedatei.Text = TexteNccad.GetText(10116);

                gbxDruckenLageGroesse.Text = TexteNccad.GetText(10158);
                lblDruckenRotieren.Text = TexteNccad.GetText(10035);

                btnDruckenAnwenden.Text = TexteNccad.GetText(10015);
                lblDruckenSkalieren.Text = TexteNccad.GetText(1452);
                lblDruckenDateiwerkstueck.Text = TexteNccad.GetText(10159);

                // An image is set here as well, from ResNccad index 5, so this method also
                // refreshes the print panel's rotate picture.
                picDruckenRotieren.Image = ResNccad.Allgemein.GetImageEasyRunSTL(5);

                lblLaengePrint.Text = TexteNccad.GetText(4325);
                lblMin.Text = TexteNccad.GetText(4446);
                lblMax.Text = TexteNccad.GetText(4447);


                // These controls get their tooltips through the ttSTL3Dprint component via
                // SetToolTip, not through a ToolTipText property.
                ttSTL3Dprint.SetToolTip(btnZurueckAssistent, TexteNccad.GetText(10019));
                ttSTL3Dprint.SetToolTip(btnWeiterAssistent, TexteNccad.GetText(10020));
                ttSTL3Dprint.SetToolTip(btnAbbrechenAssistent, TexteNccad.GetText(4318));

                // The four preset configurations use keys 10132 to 10135. The individual option
                // and the slicer file button follow with 10155 to 10157.
                rbtnKonfig1.Text = TexteNccad.GetText(10132);
                rbtnKonfig2.Text = TexteNccad.GetText(10133);
                rbtnKonfig3.Text = TexteNccad.GetText(10134);
                rbtnKonfig4.Text = TexteNccad.GetText(10135);
                rbtnKonfigIndividual.Text = TexteNccad.GetText(10155);
                btnSlicerKonfigDatei.Text = TexteNccad.GetText(10156);
                ttSTL3Dprint.SetToolTip(btnSlicerKonfigDatei, TexteNccad.GetText(10157));

                gbxAssistent.Text = TexteNccad.GetText(10170);
                // The milling STL-load pane shows the same assistant text, index 1, as
                // rtbDruckvorbereitung above.
                rtbMoWoSTLLaden.Rtf = Texte.GetTextAssistent(1);
                tabPageSTLNeuLaden.Text = TexteNccad.GetText(10022);
                gbxMoWoSTLLaden.Text = TexteNccad.GetText(10012);
                tabPageAusgabeFormat.Text = TexteNccad.GetText(10023);
                // The axis radio buttons take placeholder values: "10027" with one blank, and
                // "10028" with two blanks through GetTextVar2.
                rbtn3Achsen.Text = TexteNccad.GetTextVar1("10027", " ");
                chkZuschlag.Text = TexteNccad.GetText(10029);
                rbtn4Achsen.Text = TexteNccad.GetTextVar2("10028", " ", " ");

                gbxQuickNSimpleArbeitsmodus.Text = TexteNccad.GetText(10013);
                lblTiefe0.Text = TexteNccad.GetText(10030);
                tabPageBauteil.Text = TexteNccad.GetText(10024);
                gbxBearbeitungsart.Text = TexteNccad.GetText(10031);
                lblFreiformteil.Text = TexteNccad.GetText(10032);
                lblMaschinenbauteil.Text = TexteNccad.GetText(10033);
                gbxLageGroesse.Text = TexteNccad.GetText(10158);

                lblRotieren.Text = TexteNccad.GetText(10035);

                btnQuickNSimpleAnwenden.Text = TexteNccad.GetText(10015);
                lblSkalieren.Text = TexteNccad.GetText(1452);
                lblDateiWerkstueck.Text = TexteNccad.GetText(10159);

                // lblRotieren, lblDruckenRotieren and lblRotierenQuick all use key 10035.
                lblRotierenQuick.Text = TexteNccad.GetText(10035);
                tabPageBearbeitung.Text = TexteNccad.GetText(10025);
                gbxMaterial.Text = TexteNccad.GetText(10036);

                rbtnWeich.Text = TexteNccad.GetText(10037);
                rbtnMittel.Text = TexteNccad.GetText(10038);
                rbtnHart.Text = TexteNccad.GetText(10039);
                gbxWerkzeuge.Text = TexteNccad.GetText(10040);
                lblSchruppen.Text = TexteNccad.GetText(10041);
                lblSchlichten.Text = TexteNccad.GetText(10042);
                lblSchruppenWerkz.Text = TexteNccad.GetText(10041);
                lblSchlichtenWerkz.Text = TexteNccad.GetText(10042);
                gbxMMDos.Text = TexteNccad.GetText(4451);
                lblSpeichernWeiter.Text = TexteNccad.GetText(10046);
                btnQuickNSimpleSpeichern.Text = TexteNccad.GetText(10018);
                tabPageBearbBedingungenAbmessungen.Text = TexteNccad.GetText(10026);
                gbxSTLkoerper.Text = TexteNccad.GetText(10047);
                gbxRohkoerper.Text = TexteNccad.GetText(10048);
                gbxZuschlag.Text = TexteNccad.GetText(10049);
                // These two check boxes are looked up with the bracketed string keys "[b]" and
                // "[c]".
                chkStegSpann.Text = TexteNccad.GetText("[b]");
                chkStegGegen.Text = TexteNccad.GetText("[c]");
                lblLinks.Text = TexteNccad.GetText(3972);
                lblRechts.Text = TexteNccad.GetText(3973);
                lblSeiteFreistellen.Text = TexteNccad.GetText(10050);
                lblStegSpannbereich.Text = TexteNccad.GetText(10052);
                lblSpannbereich.Text = TexteNccad.GetText(10054);
  
                lblSpeichernWeiter.Text = TexteNccad.GetText(10058);

                lblDosRelais.Text = TexteNccad.GetText(3671);

                lblIntervallzeitEIN.Text = TexteNccad.GetText(3935);
                lblIntervallzeitAUS.Text = TexteNccad.GetText(3936);

                // btnAssistent gets a text only in mode 12 (key 10139) and in modes 11 and 16 (key
                // 10160). In all other modes it keeps its previous caption.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)
                {
                    btnAssistent.Text = TexteNccad.GetText(10139);
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                {
                    btnAssistent.Text = TexteNccad.GetText(10160);
                }

                // The scan project buttons use the consecutive keys 10312 to 10316.
                btnNeuesScanProjekt.Text = TexteNccad.GetText(10312);
                btnScanProjektOeffnen.Text = TexteNccad.GetText(10313);
                btnScanProjektBearbeiten.Text = TexteNccad.GetText(10314);
                btnKonturZeichnenNeu.Text = TexteNccad.GetText(10315);
                btnScanergebnisLaden.Text = TexteNccad.GetText(10316);

                // This is the last assignment in the try block. After it, or after any exception
                // before it, the finally block calls Update to repaint the form at once.
                ToolTip_Dialog.Text = TexteNccad.GetText(4261);

            }
            catch (System.Exception) { }
            finally { this.Update(); }
        }

        #endregion
    }
}
