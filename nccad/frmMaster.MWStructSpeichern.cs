/*
 * Turns the current STL file's settings into roughing and finishing pass parameters.
 * WerteAusSpeicherErmitteln first loads the chosen roughing and finishing tool files and copies
 * their feeds and geometry into the EasyRunSTL record for DAT.A.FileNr. The main method then fills
 * one MWSchruppen and one MWSchlichten entry per pass, choosing the init and fill routines by
 * Bearbeitungsart, and hands the record to TechnologieSpeichern. The fill methods read tool data
 * only from that record, so extraction has to run first. In Arbeitsmodus 1, heights come from
 * DAT.A.Werkstueckabmessungen, using Z for the 0/180 sides and Y for the 90/270 sides.
 */
using System;
using System.IO;
using System.Windows.Forms;
using STRUDAT;
using MISC;
using DEV_UTILS;

namespace nccad
{
    public partial class frmMaster : Form
    {
#region "EasyRunSTL"

        /// <summary>
        /// Builds all pass parameter sets for the file at DAT.A.FileNr. It runs in a fixed order:
        /// resolve tool values, check the diameters, fill the roughing passes, fill the finishing
        /// passes, then store the technology.
        /// </summary>
        public void DatenMWStructTechnologieSpeichern()
        {
            // The array element is passed by ref, so the extracted values land in the stored
            // record. Every later step reads EasyRunSTL[DAT.A.FileNr] again and sees them.
            WerteAusSpeicherErmitteln(ref EasyRunSTL[DAT.A.FileNr]);

            // A tool number outside 1–20, a missing file or a failed load leaves that tool's
            // diameter untouched. If the diameter is still zero, error 178 is shown and no passes
            // or technology are written.
            if (EasyRunSTL[DAT.A.FileNr].DurchmesserSchruppen == 0 || EasyRunSTL[DAT.A.FileNr].DurchmesserSchlichten == 0)
            {
                // Returning here leaves MWSchruppen, MWSchlichten and DAT.A.TechMW exactly as they
                // were before the call.
                MessageBox.Show(myMiscutil.GetNccadError(178));
                return;
            }

            // The loop index becomes Nummer in the fill method, and there it selects which side
            // (0, 90, 180 or 270) gets its own start and end heights.
            for (int i = 0; i < AnzahlSchruppen; i++)
            {
                //Differenzieren nach Arbeitsweise 
                if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0 || EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1)
                {
                    // Bearbeitungsart 0 and 1 both use triangle-mesh roughing. The fill method
                    // itself tells them apart through MachiningAreaMode.
                    MWFunktionen.MWInitSchruppen(ref MWSchruppen[i]);
                    DatenInMWStructSchruppenSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchruppen[i], i);
                }
                else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 2)
                {
                    // Bearbeitungsart 2 and 3 take exactly the same rotation init and fill path
                    // for roughing.
                    MWFunktionen.MWInitSchruppenRotation(ref MWSchruppen[i]);
                    DatenInMWStructRotationSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchruppen[i], i);
                }
                else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 3)
                {
                    MWFunktionen.MWInitSchruppenRotation(ref MWSchruppen[i]);
                    DatenInMWStructRotationSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchruppen[i], i);
                }

                // InitialisiereSchruppen runs for every index. If Bearbeitungsart is outside 0–3,
                // no init or fill ran first, so it gets the entry as it stood before.
                InitialisiereSchruppen(MWSchruppen[i], i);
            }

            // Each finishing type has its own routine: 0 parallel cuts, 1 constant Z, 2 and 3
            // rotation. The parallel init is the only one that also receives the pass index.
            for (int i = 0; i < AnzahlSchlichten; i++)
            {
                if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0)
                {
                    // The parallel fill reads Nummer in pairs (0/1, 2/3, …) unless Bearbeitungsart
                    // is 1. From this loop that holds, so two consecutive finishing entries share
                    // one side.
                    MWFunktionen.MWInitSchlichtenParallel(ref MWSchlichten[i], i);
                    DatenInMWStructSchlichtenParallelSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
                }
                else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1)
                {
                    MWFunktionen.MWInitSchlichtenKonstanZ(ref MWSchlichten[i]);
                    DatenInMWStructSchlichtenKonstantZSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
                }
                else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 2)
                {
                    MWFunktionen.MWInitSchlichtenRotation(ref MWSchlichten[i]);
                    DatenInMWStructRotationSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
                }
                else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 3)
                {
                    MWFunktionen.MWInitSchlichtenRotation(ref MWSchlichten[i]);
                    DatenInMWStructRotationSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
                }

                // Like the roughing loop, this runs for every index, whatever branch ran above.
                InitialisiereSchlichten(MWSchlichten[i], i);
            }


            // Called only after both loops, with the record that now holds the extracted tool
            // values.
            TechnologieSpeichern(EasyRunSTL[DAT.A.FileNr], ref DAT.A.TechMW);
        }

        /// <summary>
        /// Resolves the roughing and finishing tools by number. It looks up each tool's file in
        /// DAT.A.ToolsPos, loads it, and copies the feeds for the selected material plus the full
        /// geometry into the record. Fields are written only on a successful load, so any failure
        /// keeps earlier values.
        /// </summary>
        public void WerteAusSpeicherErmitteln(ref STRUDAT.Strukturen.EASYRUNSTL EasyRunStl)
        {
            string sPath = "";
            // Despite its name, a true result from LoadMillingToolDesc is treated as a successful
            // load.
            bool bErr = true;
            //---Extrahieren der Werte aus dem DokuSpeicher

            for (int i = 1; i <= 20; i++)
            {
                // Only tool numbers 1 to 20 can match. Any other number leaves all roughing fields
                // unchanged, and the break stops the search at the first match.
                if (EasyRunStl.WerkzeugNrSchruppen == i)
                {
                    sPath = DAT.A.ToolsPos[i].FileName;
                    if (System.IO.File.Exists(sPath))
                    {
                        // The loaded description lands in the shared DAT.A.myMillToolTemp. The
                        // finishing load below overwrites it, so the roughing values must be
                        // copied out inside this block.
                        bErr = MISC.FileImportExport.LoadMillingToolDesc(sPath);
                        if (bErr)
                        {
                            // Material chooses one of three cutting-data sets (0 Weich, 1 Mittel,
                            // 2 Hart). Any other value skips the feeds, spindle speed and depth
                            // step but still copies the geometry below.
                            if (EasyRunStl.Material == 0)
                            {
                                EasyRunStl.VorschubSchruppen = DAT.A.myMillToolTemp.mySchruppWeich.Vorschub;
                                EasyRunStl.VorschubZSchruppen = DAT.A.myMillToolTemp.mySchruppWeich.VorschubZ;
                                EasyRunStl.ZustellungSchruppen = DAT.A.myMillToolTemp.mySchruppWeich.Zustellung;
                                EasyRunStl.SpindeldrehzahlSchruppen = DAT.A.myMillToolTemp.mySchruppWeich.Spindeldrehzahl;
                            }
                            else if (EasyRunStl.Material == 1)
                            {
                                EasyRunStl.VorschubSchruppen = DAT.A.myMillToolTemp.mySchruppMittel.Vorschub;
                                EasyRunStl.VorschubZSchruppen = DAT.A.myMillToolTemp.mySchruppMittel.VorschubZ;
                                EasyRunStl.ZustellungSchruppen = DAT.A.myMillToolTemp.mySchruppMittel.Zustellung;
                                EasyRunStl.SpindeldrehzahlSchruppen = DAT.A.myMillToolTemp.mySchruppMittel.Spindeldrehzahl;

                            }
                            else if (EasyRunStl.Material == 2)
                            {
                                EasyRunStl.VorschubSchruppen = DAT.A.myMillToolTemp.mySchruppHart.Vorschub;
                                EasyRunStl.VorschubZSchruppen = DAT.A.myMillToolTemp.mySchruppHart.VorschubZ;
                                EasyRunStl.ZustellungSchruppen = DAT.A.myMillToolTemp.mySchruppHart.Zustellung;
                                EasyRunStl.SpindeldrehzahlSchruppen = DAT.A.myMillToolTemp.mySchruppHart.Spindeldrehzahl;
                            }

                            // The geometry is copied regardless of Material. DurchmesserSchruppen,
                            // set here, is the value the caller checks against zero.
                            EasyRunStl.FraesertypSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp;
                            EasyRunStl.SchaftartSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Schaftart;
                            EasyRunStl.DurchmesserSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Durchmesser;
                            EasyRunStl.SchaftlaengeSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Schaftlaenge;
                            EasyRunStl.SchneidelaengeSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Schneidenlaenge;
                            EasyRunStl.EckradiusSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Eckradius;
                            EasyRunStl.SchulterlaengeSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Schulterlaenge;
                            EasyRunStl.SchaftdurchmesserSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Schaftdurchmesser;
                            EasyRunStl.AeussererDurchmesserSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.AeussererDurchmesser;
                            EasyRunStl.EckradiusTypeSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.EckradiusTyp;
                            EasyRunStl.KegelwinkelSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Kegelwinkel; ;
                            EasyRunStl.ObererDurchmesserSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.ObererDurchmesser;
                            EasyRunStl.MaxDurchmesserSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.MaxDurchmesser;
                            EasyRunStl.ProfilradiusSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Profilradius;
                            EasyRunStl.StirnseitenradiusSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Strinseitenradius;
                            EasyRunStl.SpitzenwinkelSchruppen = DAT.A.myMillToolTemp.myMillToolGeo.Spitzenwinkel;


                        }
                        else
                        {
                            // Only a failed roughing load shows a message. The finishing loop
                            // below ignores a failed load without telling the user.
                            MessageBox.Show("Laden von " + sPath + " nicht möglich, da diese Version nur Schaftfräsern unterstützt");
                        }
                    }
                    // The break sits outside the File.Exists check, so a missing file also ends
                    // the search without any message.
                    break;
                }
            }

            for (int i = 1; i <= 20; i++)
            {
                // Same lookup as for roughing, but for WerkzeugNrSchlichten. It reuses sPath and
                // bErr and reloads into the same temporary tool object.
                if (EasyRunStl.WerkzeugNrSchlichten == i)
                {
                    sPath = DAT.A.ToolsPos[i].FileName;
                    if (System.IO.File.Exists(sPath))
                    {
                        // This overwrites DAT.A.myMillToolTemp, which is why the roughing values
                        // were copied before this point.
                        bErr = MISC.FileImportExport.LoadMillingToolDesc(sPath);
                        if (bErr)
                        {
                            // Same material selection as for roughing, but read from the Schlicht
                            // cutting-data sets.
                            if (EasyRunStl.Material == 0)
                            {
                                EasyRunStl.VorschubSchlichten = DAT.A.myMillToolTemp.mySchlichtWeich.Vorschub;
                                EasyRunStl.VorschubZSchlichten = DAT.A.myMillToolTemp.mySchlichtWeich.VorschubZ;
                                EasyRunStl.ZustellungSchlichten = DAT.A.myMillToolTemp.mySchlichtWeich.Zustellung;
                                EasyRunStl.SpindeldrehzahlSchlichten = DAT.A.myMillToolTemp.mySchlichtWeich.Spindeldrehzahl;
                            }
                            else if (EasyRunStl.Material == 1)
                            {
                                EasyRunStl.VorschubSchlichten = DAT.A.myMillToolTemp.mySchlichtMittel.Vorschub;
                                EasyRunStl.VorschubZSchlichten = DAT.A.myMillToolTemp.mySchlichtMittel.VorschubZ;
                                EasyRunStl.ZustellungSchlichten = DAT.A.myMillToolTemp.mySchlichtMittel.Zustellung;
                                EasyRunStl.SpindeldrehzahlSchlichten = DAT.A.myMillToolTemp.mySchlichtMittel.Spindeldrehzahl;
                            }
                            else if (EasyRunStl.Material == 2)
                            {
                                EasyRunStl.VorschubSchlichten = DAT.A.myMillToolTemp.mySchlichtHart.Vorschub;
                                EasyRunStl.VorschubZSchlichten = DAT.A.myMillToolTemp.mySchlichtHart.VorschubZ;
                                EasyRunStl.ZustellungSchlichten = DAT.A.myMillToolTemp.mySchlichtHart.Zustellung;
                                EasyRunStl.SpindeldrehzahlSchlichten = DAT.A.myMillToolTemp.mySchlichtHart.Spindeldrehzahl;
                            }

                            EasyRunStl.FraesertypSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Fraesertyp;
                            EasyRunStl.SchaftartSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Schaftart;
                            EasyRunStl.DurchmesserSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Durchmesser;
                            EasyRunStl.SchaftlaengeSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Schaftlaenge;
                            EasyRunStl.SchneidelaengeSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Schneidenlaenge;
                            EasyRunStl.EckradiusSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Eckradius;
                            EasyRunStl.SchulterlaengeSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Schulterlaenge;
                            EasyRunStl.SchaftdurchmesserSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Schaftdurchmesser;
                            EasyRunStl.AeussererDurchmesserSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.AeussererDurchmesser;
                            EasyRunStl.EckradiusTypeSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.EckradiusTyp;
                            EasyRunStl.KegelwinkelSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Kegelwinkel; ;
                            EasyRunStl.ObererDurchmesserSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.ObererDurchmesser;
                            EasyRunStl.MaxDurchmesserSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.MaxDurchmesser;
                            EasyRunStl.ProfilradiusSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Profilradius;
                            EasyRunStl.StirnseitenradiusSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Strinseitenradius;
                            EasyRunStl.SpitzenwinkelSchlichten = DAT.A.myMillToolTemp.myMillToolGeo.Spitzenwinkel;
                        }
                    }
                    // As above, the search ends after the matching number whether or not the file
                    // existed or loaded.
                    break;
                }
            }

        }

        /// <summary>
        /// Fills one triangle-mesh roughing entry from the record: tool, feeds, depth step,
        /// stepover, and, in Arbeitsmodus 1, start and end heights for the side selected by Nummer.
        /// </summary>
        public void DatenInMWStructSchruppenSpeichern(STRUDAT.Strukturen.EASYRUNSTL EasyRun, ref STRUDAT.StrukturenMW.MW_CAMSCHRUPPEN CAMSchruppen, int Nummer)
        {

            //CAMParameter - Werkzeug
            CAMSchruppen.MwTool.ToolType = EasyRun.FraesertypSchruppen;
            CAMSchruppen.MwTool.ShaftType = EasyRun.SchaftartSchruppen;
            CAMSchruppen.MwTool.Diameter = EasyRun.DurchmesserSchruppen;
            CAMSchruppen.MwTool.FluteLength = EasyRun.SchneidelaengeSchruppen;
            CAMSchruppen.MwTool.ShaftLength = EasyRun.SchaftlaengeSchruppen;
            CAMSchruppen.MwTool.CornerRadius = EasyRun.EckradiusSchruppen;
            CAMSchruppen.MwTool.ShoulderBase = EasyRun.SchulterlaengeSchruppen;
            CAMSchruppen.MwTool.ShoulderDiameter = EasyRun.SchaftdurchmesserSchruppen;
            // FlachbereichdurchmesserSchruppen is not written by WerteAusSpeicherErmitteln, so
            // this carries whatever value the record already held.
            CAMSchruppen.MwTool.FlatnessDiameter = EasyRun.FlachbereichdurchmesserSchruppen;
            CAMSchruppen.MwTool.OutsideDiameter = EasyRun.AeussererDurchmesserSchruppen;
            CAMSchruppen.MwTool.CornerRadiusType = EasyRun.EckradiusTypeSchruppen;
            CAMSchruppen.MwTool.TaperAngle = EasyRun.KegelwinkelSchruppen;
            CAMSchruppen.MwTool.UpperDiameter = EasyRun.ObererDurchmesserSchruppen;
            CAMSchruppen.MwTool.MaximumDiameter = EasyRun.MaxDurchmesserSchruppen;
            CAMSchruppen.MwTool.ProfileRadius = EasyRun.ProfilradiusSchruppen;
            CAMSchruppen.MwTool.ConvexTipRadius = EasyRun.StirnseitenradiusSchruppen;

            //CAMParameter - Vorschübe
            CAMSchruppen.MwFeeds.FeedRate = EasyRun.VorschubSchruppen;
            CAMSchruppen.MwFeeds.PlungeRate = EasyRun.VorschubZSchruppen;
            // The retract rate takes the XY feed, not the plunge feed. With RapidRetract set, the
            // retract is done at rapid rate.
            CAMSchruppen.MwFeeds.RetractRate = EasyRun.VorschubSchruppen;
            CAMSchruppen.MwFeeds.RapidRetract = true;

            //CAMParameter - Arbeitsgang
            CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.DepthStep = EasyRun.ZustellungSchruppen;
            // The stepover is 45% of the tool diameter. For example, a 10 mm cutter gives 10 ×
            // 0.45 = 4.5 mm.
            CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.MaxStepoverDistance = CAMSchruppen.MwTool.Diameter * 0.45;
            // This reads the form's record for the current file, not the EasyRun parameter. The
            // two agree only when the caller passes that same record, as
            // DatenMWStructTechnologieSpeichern does.
            if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0)
            {
                // Bearbeitungsart 0 keeps area mode 0. Any other value switches to mode 1 and also
                // machines flat areas.
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.MachiningAreaMode = 0;
            }
            else
            {
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.MachiningAreaMode = 1;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.MachineFlatlandsFlg = true;
            }


            // Arbeitsmodus 0 leaves the heights automatic. Other values besides 0 and 1 set
            // neither heights nor offsets.
            if (EasyRun.Arbeitsmodus == 0)
            {
                // The finishing stepover (ZustellungSchlichten) serves as the stock left by
                // roughing.
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.RoughingOffset = EasyRun.ZustellungSchlichten;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.SilhouetteContainmentFlg = false;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.IsUsedFlg = true;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.HeightsType = 0;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.AutomaticHeightsType = 1;
            }
            else if (EasyRun.Arbeitsmodus == 1)
            {
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.RoughingOffset = EasyRun.ZustellungSchlichten;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.SilhouetteContainmentFlg = false;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.IsUsedFlg = true;
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.HeightsType = 1;
                // The default start is the top of a stock centred on the part, plus one depth
                // step. Example: Z_min 0, Z_max 20, StockSize.Z 30, ZustellungSchruppen 2 give 20
                // + (30 − 20) / 2 + 2 = 27.
                CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + ((EasyRun.StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2)+ EasyRun.ZustellungSchruppen;


                // A side override applies only when its Winkel flag is set and Nummer matches its
                // index (0 for 0°, 1 for 90°, 2 for 180°, 3 for 270°). Otherwise the default start
                // stays and EndHeight keeps its value from init.
                if (EasyRun.Winkel0 && Nummer == 0)
                {
                        // The end depth is measured down from the part top. Example: Z_max 20 and
                        // Tiefe0 8 give EndHeight 12.
                        CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + ((EasyRun.StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2)+ EasyRun.ZustellungSchruppen;
                        CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe0;
                }
                else if (EasyRun.Winkel90 && Nummer == 1)
                {

                    // The 90° side uses the Y extent in place of Z. Example: Y_min 0, Y_max 40,
                    // StockSize.Y 50, depth step 2 give 40 + 5 + 2 = 47.
                    CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + ((EasyRun.StockSize.Y - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min)) / 2) + EasyRun.ZustellungSchruppen;

                    CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe90;
                }
                else if (EasyRun.Winkel180 && Nummer == 2)
                {
                        // The 180° side uses the same Z-based formula as 0°, but its end depth
                        // comes from Tiefe180.
                        CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + ((EasyRun.StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2) + EasyRun.ZustellungSchruppen;
                        CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe180;
                }
                else if (EasyRun.Winkel270 && Nummer == 3)
                {

                    // The 270° side mirrors the 90° side on the Y extent, with its end depth from
                    // Tiefe270.
                    CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + ((EasyRun.StockSize.Y - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min)) / 2) + EasyRun.ZustellungSchruppen;

                    CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe270;
                }

                CAMSchruppen.MWRoughingTriangleMesh.StockOffsetMode = 1;
                // The stock definition tolerance takes the roughing depth step.
                CAMSchruppen.MWRoughingTriangleMesh.StockDefTolerance = EasyRun.ZustellungSchruppen;
                // The clearance plane copies the final StartHeight, so it must come after the side
                // overrides above.
                CAMSchruppen.MWLinkRoughing.MW_ClearanceArea.MW_ClearencePlane.ClearancePlaneHeight = CAMSchruppen.MWSurfacePath.MWTriangleMeshRoughing.StartHeight;
            }
        }
        /// <summary>
        /// Fills one parallel-cuts finishing entry. It takes tool and feeds from the record and, in
        /// Arbeitsmodus 1, heights from the part bounding box with no stock allowance.
        /// </summary>
        public void DatenInMWStructSchlichtenParallelSpeichern(STRUDAT.Strukturen.EASYRUNSTL EasyRun, ref STRUDAT.StrukturenMW.MW_CAMSCHLICHTEN CAMSchlichten, int Nummer)
        {
            //CAMParameter - Werkzeug
            CAMSchlichten.MwTool.ToolType = EasyRun.FraesertypSchlichten;
            CAMSchlichten.MwTool.ShaftType = EasyRun.SchaftartSchlichten;
            CAMSchlichten.MwTool.Diameter = EasyRun.DurchmesserSchlichten;
            CAMSchlichten.MwTool.FluteLength = EasyRun.SchneidelaengeSchlichten;
            CAMSchlichten.MwTool.ShaftLength = EasyRun.SchaftlaengeSchlichten;
            CAMSchlichten.MwTool.CornerRadius = EasyRun.EckradiusSchlichten;
            CAMSchlichten.MwTool.ShoulderBase = EasyRun.SchulterlaengeSchlichten;
            CAMSchlichten.MwTool.ShoulderDiameter = EasyRun.SchaftdurchmesserSchlichten;
            // As with roughing, FlachbereichdurchmesserSchlichten is not filled by
            // WerteAusSpeicherErmitteln and keeps its earlier value.
            CAMSchlichten.MwTool.FlatnessDiameter = EasyRun.FlachbereichdurchmesserSchlichten;
            CAMSchlichten.MwTool.OutsideDiameter = EasyRun.AeussererDurchmesserSchlichten;
            CAMSchlichten.MwTool.CornerRadiusType = EasyRun.EckradiusTypeSchlichten;
            CAMSchlichten.MwTool.TaperAngle = EasyRun.KegelwinkelSchlichten;
            CAMSchlichten.MwTool.UpperDiameter = EasyRun.ObererDurchmesserSchlichten;
            CAMSchlichten.MwTool.MaximumDiameter = EasyRun.MaxDurchmesserSchlichten;
            CAMSchlichten.MwTool.ProfileRadius = EasyRun.ProfilradiusSchlichten;
            CAMSchlichten.MwTool.ConvexTipRadius = EasyRun.StirnseitenradiusSchlichten;

            //CAMParameter - Vorschübe
            CAMSchlichten.MwFeeds.FeedRate = EasyRun.VorschubSchlichten;
            CAMSchlichten.MwFeeds.PlungeRate = EasyRun.VorschubZSchlichten;
            // The retract again uses the XY feed rather than the plunge feed.
            CAMSchlichten.MwFeeds.RetractRate = EasyRun.VorschubSchlichten;
            CAMSchlichten.MwFeeds.RapidRetract = true;

            //CAMParameter - Arbeitsgang
            CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.MaxStepoverDistance = EasyRun.ZustellungSchlichten;

            // In Arbeitsmodus 0 the heights are automatic. Other values besides 0 and 1 leave
            // heights, flags and clearance as init set them.
            if (EasyRun.Arbeitsmodus == 0)
            {
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.HeightsType = 0;
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.SilhouetteContainmentFlg = false;
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.IsUsedFlg = true;
            }
            else if (EasyRun.Arbeitsmodus == 1)
            {
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.SilhouetteContainmentFlg = false;
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.IsUsedFlg = true;
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.HeightsType = 1;
                // Unlike roughing, the default start is the part top itself, with no stock excess
                // and no depth step added.
                CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;


            // With Bearbeitungsart 1, each side owns a single index (0–3). Otherwise each side
            // owns two consecutive indices (0–7).
            if (EasyRun.Bearbeitungsart == 1)
            {
                if (EasyRun.Winkel0 && Nummer == 0)
                {


                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe0;
                }
                else if (EasyRun.Winkel90 && Nummer == 1)
                {
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max;

                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe90;
                }
                else if (EasyRun.Winkel180 && Nummer == 2)
                {
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe180;
                }
                else if (EasyRun.Winkel270 && Nummer == 3)
                {
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max;


                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe270;
                }
            }
            else
            {
                // With paired indices, both entries of a pair get the same heights. Example:
                // Nummer 5 with Winkel180 set gives start Z_max and end Z_max − Tiefe180.
                if (EasyRun.Winkel0 && (Nummer == 0 || Nummer==1))
                {


                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe0;
                }
                else if (EasyRun.Winkel90 && (Nummer == 2 || Nummer==3))
                {
                    // The 90° and 270° sides measure their heights on Y in place of Z, as in
                    // roughing.
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max;

                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe90;
                }
                else if (EasyRun.Winkel180 && (Nummer == 4 || Nummer==5))
                {
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe180;
                }
                else if (EasyRun.Winkel270 && (Nummer == 6 || Nummer == 7))
                {
                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max;


                    CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe270;
                }
            }


            // The clearance plane follows the resolved start height. Because it is set only inside
            // the Arbeitsmodus 1 branch, mode 0 keeps the value from init.
            CAMSchlichten.MWLink.MW_ClearanceArea.MW_ClearencePlane.ClearancePlaneHeight = CAMSchlichten.MWSurfacePath.MWTriangleMeshParallelCuts.StartHeight;
            }
        }



#endregion
    }
}
