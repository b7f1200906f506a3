/*
 * Fills CAM parameter structures with default values for four kinds of operation: mesh roughing,
 * constant-Z finishing, parallel finishing and rotary roughing or finishing. It also turns
 * triangle buffers into triangle lists for the bridge layer. Each internal Init entry point runs a
 * fixed sequence of private helpers, and each helper writes into one sub-structure of the value
 * the caller passes by ref. The tool, feed, clearance and utility helpers are shared across the
 * operation types. The CreateCube and CreateTriangleList methods copy vertices, can rotate them
 * through CmodSTL.STL.Punkt_Drehen, and can widen a min/max box as they go. Nothing is kept
 * between calls: all members are static and work only through their parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using STRUDAT;
namespace nccad {
    class MWFunktionen {

        /// <summary>
        /// Prepares a planar (non-rotary) roughing parameter set by filling each of its
        /// sub-structures in place through ref. It uses the roughing link helper, which sets the
        /// clearance axis to 2, and it leaves the rotary and finishing-link sub-structures
        /// untouched. Any field that no helper writes keeps whatever value the caller's variable
        /// already held.
        /// </summary>
        internal static void MWInitSchruppen(ref StrukturenMW.MW_CAMSCHRUPPEN MW_Schruppen) {
        InitTool(ref MW_Schruppen.MwTool);
        InitFeed(ref MW_Schruppen.MwFeeds);
        InitSurfacePath(ref MW_Schruppen.MWSurfacePath);
        InitToolAxisControl(ref MW_Schruppen.MWToolAxisControl);
        InitGougeCheck(ref MW_Schruppen.MWGougeCheck);
        InitLinkRoughing(ref MW_Schruppen.MWLinkRoughing);
        InitRoughingTriangleMesh(ref MW_Schruppen.MWRoughingTriangleMesh);
        InitUtilityTriangleMesh(ref MW_Schruppen.MWUtilityTriangleMesh);
        }

        /// <summary>
        /// Every entry point in this class starts from this same tool geometry, so changing a value
        /// here changes the default tool for roughing, constant-Z, parallel and rotary alike.
        /// </summary>
        private static void InitTool(ref StrukturenMW.MW_TOOL Tool) {
        Tool.ToolType = 0;
        Tool.ShaftType = 0;
        Tool.Diameter = 3;
        Tool.FluteLength = 20;
        Tool.ShaftLength =40;
        Tool.CornerRadius =2;
        Tool.ShoulderBase = 20;
        Tool.ShoulderDiameter = 3;
        Tool.CornerRadiusType = 0;
        Tool.TaperAngle = 8;
        Tool.UpperDiameter = 5;
        Tool.MaximumDiameter = 6;
        Tool.ProfileRadius = 3;
        }

        /// <summary>
        /// Zeroes all three rates and clears both flags; these feed defaults are identical for
        /// every operation type.
        /// </summary>
        private static void InitFeed(ref StrukturenMW.MW_FEEDS Feeds) {
        Feeds.FeedRate = 0;
        Feeds.PlungeRate = 0;
        Feeds.RetractRate = 0;
        Feeds.RapidRetract = false;
        Feeds.AdaptiveFeedRate = false;
        }

        /// <summary>
        /// Method 1 with Pattern 0 is paired with filling only the MWTriangleMeshRoughing
        /// sub-structure. The constant-Z, parallel and rotary sub-structures of the same surface
        /// path are not written here.
        /// </summary>
        private static void InitSurfacePath(ref StrukturenMW.MW_SURFACEPATH Surfacepath) {
        Surfacepath.Method = 1;
        Surfacepath.Pattern = 0;
        InitTriangleMeshRoughing(ref Surfacepath.MWTriangleMeshRoughing);
        }
        /// <summary>
        /// Mesh-roughing slice settings. The silhouette values (flag on, remain 1, creation type
        /// 3), CurMachType 1, CutTolerance 0.01 and output type 0 match the constant-Z and parallel
        /// initializers, so keep them in step when one of them changes.
        /// </summary>
        private static void InitTriangleMeshRoughing(ref StrukturenMW.MW_TRIANGLEMESH_ROUGHING TriangleMesh) {
        TriangleMesh.DepthStep = 1;
        TriangleMesh.NumberOfIntermediateSlices = 0;
        TriangleMesh.StockRemain = 0;
        TriangleMesh.MachineFlatlandsFlg = false;
        TriangleMesh.AdaptiveRoughingFlg = false;
        TriangleMesh.HeightsType = 0;
        TriangleMesh.AutomaticHeightsType = 0;
        TriangleMesh.RestRoughFlg = false;
        TriangleMesh.IsUsedFlg = false;
        TriangleMesh.DraftAngle = 0;
        TriangleMesh.SilhouetteContainmentFlg = true;
        TriangleMesh.SilhouetteStockRemain = 1;
        TriangleMesh.SilhouetteContainmentCreationType = 3;
        TriangleMesh.MinWidth = 0.5;
        TriangleMesh.UseMaxWidthFlag = false;
        // MaxWidth gets a value even though UseMaxWidthFlag is false, so switching the flag on
        // later starts from 100 instead of 0.
        TriangleMesh.MaxWidth = 100;
        TriangleMesh.CurMachType = 1;
        TriangleMesh.MachDirForOneWay = 3;
        TriangleMesh.MachiningAreaMode = 0;
        TriangleMesh.CutTolerance = 0.01;
        TriangleMesh.ToolpathOutputType = 0;
        TriangleMesh.ArcFitFactorFlag = false;
        TriangleMesh.DistanceFlag = false;
        TriangleMesh.MaxStepoverDistance = 1;
        }


        /// <summary>
        /// Planar variant: output type 2 plus the 3-axis tool-plane setting. The rotary entry
        /// points use InitToolAxisControlRotation instead, which selects output type 1.
        /// </summary>
        private static void InitToolAxisControl(ref StrukturenMW.MW_TOOLAXISCONTROL ToolAxisControl) {
        ToolAxisControl.CurOutputType = 2;
        ToolAxisControl.MWCurOutput3axis.ToolPlaneDirTypeFor3Axis = 0;
        }

        /// <summary>
        /// Writes nothing, so the gouge-check fields keep the values the caller's structure already
        /// held.
        /// </summary>
        private static void InitGougeCheck(ref StrukturenMW.MW_GOUGECHECK GougeCheck) {
        }

        /// <summary>
        /// Roughing links use action 1 within a group and between groups, and action 0 between
        /// slices and regions, with ramps off everywhere. The clearance area is filled before the
        /// incremental plane heights are set.
        /// </summary>
        private static void InitLinkRoughing(ref StrukturenMW.MW_LINKROUGHING LinkRoughing) {
        LinkRoughing.FirstEntryType = 0;
        LinkRoughing.FirstEntryUseRamp = false;
        LinkRoughing.LastExitType = 0;
        LinkRoughing.FirstEntryUseHomePositionFlg = false;
        LinkRoughing.LastExitUseHomePositionFlg = false;
        LinkRoughing.WithinGroupAction = 1;
        LinkRoughing.WithinGroupUseRamp = false;
        LinkRoughing.BetweenGroupsAction = 1;
        LinkRoughing.BetweenGroupsUseRamp = false;
        LinkRoughing.BetweenSliceAction = 0;
        LinkRoughing.BetweenSliceUseRamp = false;
        LinkRoughing.BetweenRegionsAction = 0;
        LinkRoughing.BetweenregionsUseRamp = false;
        // Passes false, so the roughing clearance axis is always 2. Rotary roughing does not reach
        // this method; it goes through InitLinkFinishing with true.
        InitClearanceArea(ref LinkRoughing.MW_ClearanceArea, false);
        LinkRoughing.RetractPlaneIncremental = 2;
        LinkRoughing.FeedPlaneIncremental = 1;
        LinkRoughing.AirMoveSafetyDistance = 1;
        }

        /// <summary>
        /// The Rotation flag is the only input that changes the result: true gives ClearanceAxis 5
        /// (rotary entry points), and false gives 2 (planar ones). Both clearance heights are 5 in
        /// either case.
        /// </summary>
        private static void InitClearanceArea(ref StrukturenMW.MW_CLEARANCEAREA ClearanceArea, bool Rotation) {
        ClearanceArea.ClearanceType = 0;
        ClearanceArea.MW_ClearencePlane.ClearancePlaneHeight = 5;
        ClearanceArea.MW_ClearencePlane.ClearancePlaneIncrementalHeight = 5;
        if (Rotation) ClearanceArea.MW_ClearencePlane.ClearanceAxis = 5; 
        else ClearanceArea.MW_ClearencePlane.ClearanceAxis = 2;
        ClearanceArea.MW_ClearencePlane.LinkSmoothingFlg = false;
        ClearanceArea.MW_ClearencePlane.ChangeToolDir2ClearanceDirFlg = false;
        }

        /// <summary>
        /// Stock and smoothing defaults for mesh roughing. Corner smoothing factor 25, final-pass
        /// factor 20, ramp angle 5, ramp length 80 percent and stock clearance 100 percent are
        /// plain numbers taken over as they stand.
        /// </summary>
        private static void InitRoughingTriangleMesh(ref StrukturenMW.MW_ROUGHINGTRIANGLEMESH RoughingTriangleMesh) {
        RoughingTriangleMesh.StockDefinitionStatus = true;
        RoughingTriangleMesh.StockType = 1;
        RoughingTriangleMesh.StockTolerance = 0.01;
        RoughingTriangleMesh.StockOffsetMode = 1;
        RoughingTriangleMesh.StockDefTolerance = 0;
        RoughingTriangleMesh.SmoothCornersFlg = true;
        RoughingTriangleMesh.SmoothCornersFactor = 25;
        RoughingTriangleMesh.SmoothLinksFlg = true;
        RoughingTriangleMesh.MinimizeLinksFlg = false;
        RoughingTriangleMesh.SmoothFinalPassFlg = true;
        RoughingTriangleMesh.SmoothFinalPassFactor = 20;
        // Roughing filters at 10 percent of the tool diameter, while the constant-Z finishing set
        // gets 0 from InitRoughingFinishingTriangleMesh.
        RoughingTriangleMesh.FilterThresholdValueInPercOfToolDiameter = 10;
        RoughingTriangleMesh.RemoveCornerPegsFlg = false;
        RoughingTriangleMesh.RampType = 0;
        RoughingTriangleMesh.RampAngle = 5;
        RoughingTriangleMesh.RampLengthPercent = 80;
        RoughingTriangleMesh.CenterCuttingToolFlg = true;
        RoughingTriangleMesh.StockClearancePercent = 100;
        RoughingTriangleMesh.AllowToolOutsideStockFlg = true;
        RoughingTriangleMesh.DrillPositionsFlg = false;
        }

        /// <summary>
        /// Shared by all four entry points; both flags are cleared.
        /// </summary>
        private static void InitUtilityTriangleMesh(ref StrukturenMW.MW_UTILITY_TRIANGLEMESH Utility_TriangleMesh) {
            Utility_TriangleMesh.FeedControlZone = false;
            Utility_TriangleMesh.RapidFeedFlg = false;
        }

    /// <summary>
    /// Constant-Z finishing differs from roughing in three places: the surface-path pattern is 3,
    /// the links come from InitLinkFinishing with clearance axis 2, and only the filter threshold
    /// of the const-Z roughing block is written.
    /// </summary>
    internal static void MWInitSchlichtenKonstanZ(ref StrukturenMW.MW_CAMSCHLICHTEN MWSchlichten) {
        InitTool(ref MWSchlichten.MwTool);
        InitFeed(ref MWSchlichten.MwFeeds);
        InitSurfacePathKostZ(ref MWSchlichten.MWSurfacePath);
        InitToolAxisControl(ref MWSchlichten.MWToolAxisControl);
        InitGougeCheck(ref MWSchlichten.MWGougeCheck);
        InitLinkFinishing(ref MWSchlichten.MWLink,false);
        InitRoughingFinishingTriangleMesh(ref MWSchlichten.MWRoughingTriangleMeshConstZ);
        InitUtilityTriangleMesh(ref MWSchlichten.MWUtilityTriangleMesh);
        }

    /// <summary>
    /// Nummer only reaches the parallel-cuts angle. There is no roughing-mesh step here, so that
    /// sub-structure of MWSchlichten stays as the caller left it.
    /// </summary>
    internal static void MWInitSchlichtenParallel(ref StrukturenMW.MW_CAMSCHLICHTEN MWSchlichten ,int Nummer) {
        InitTool(ref MWSchlichten.MwTool);
        InitFeed(ref MWSchlichten.MwFeeds);
        InitSurfacePathParallel(ref MWSchlichten.MWSurfacePath, Nummer);
        InitToolAxisControl(ref MWSchlichten.MWToolAxisControl);
        InitGougeCheck(ref MWSchlichten.MWGougeCheck);
        InitLinkFinishing(ref MWSchlichten.MWLink, false);
        InitUtilityTriangleMesh(ref MWSchlichten.MWUtilityTriangleMesh);
        }



        /// <summary>
        /// Method 1 with Pattern 3 goes with the MWTriangleMeshConstantZ sub-structure, and that is
        /// the only pattern block filled.
        /// </summary>
        private static void InitSurfacePathKostZ(ref StrukturenMW.MW_SURFACEPATH Surfacepath) {
        Surfacepath.Method = 1;
        Surfacepath.Pattern = 3;
        InitTriangleMeshConstantZ(ref Surfacepath.MWTriangleMeshConstantZ);
        }

        /// <summary>
        /// Depth step 1 with one slice per step. The first, final and fixed-Z depth options are all
        /// switched off, with their values zeroed.
        /// </summary>
        private static void InitTriangleMeshConstantZ(ref StrukturenMW.MW_TRIANGLEMESH_CONSTANTZ TriangleMesh) {
        TriangleMesh.StockRemain = 0;
        TriangleMesh.MachineFlatlandsFlg = false;
        TriangleMesh.DepthStepMode = 0;
        TriangleMesh.DepthStep = 1;
        TriangleMesh.NumberOfSlices4DepthStep = 1;
        TriangleMesh.FirstDepthStepFlg = false;
        TriangleMesh.FirstDepthStep = 0;
        TriangleMesh.FinalDepthStepFlg = false;
        TriangleMesh.FinalDepthStep = 0;
        TriangleMesh.ZValues4DepthStepFlg = false;
        TriangleMesh.AdaptiveDepthStepFlg = false;
        TriangleMesh.HeightsType = 0;
        TriangleMesh.AutomaticHeightsType = 0;
        TriangleMesh.RadiusFitFlg = false;    
        TriangleMesh.IsUsedFlg = false;
        TriangleMesh.RestFinishingFlg = false;
        TriangleMesh.SilhouetteContainmentFlg = true;
        TriangleMesh.SilhouetteStockRemain = 1;
        TriangleMesh.SilhouetteContainmentCreationType = 3;
        TriangleMesh.CurMachType = 1;
        TriangleMesh.MachDirForOneWay = 3;
        // MachiningAreaMode is 1 here but 0 in the roughing initializer.
        TriangleMesh.MachiningAreaMode = 1;
        TriangleMesh.ConstantZStart = 0;
        TriangleMesh.StartPosFlag = false;
        TriangleMesh.CutTolerance = 0.01;
        TriangleMesh.ToolpathOutputType = 0;
        TriangleMesh.ArcFitFactorFlag = false;
        TriangleMesh.DistanceFlag = false;
        TriangleMesh.UseMinimumDistanceFlg = false;
        }

    
        /// <summary>
        /// Finishing link defaults shared by constant-Z, parallel and both rotary entry points.
        /// Rotation is passed through unchanged to InitClearanceArea and affects only the clearance
        /// axis.
        /// </summary>
        private static void InitLinkFinishing(ref StrukturenMW.MW_LINK Link,bool  Rotation) {
        Link.FirstEntryType = 0;
        Link.FirstEntryUseLeadIn = false;
        Link.LastExitType = 0;
        Link.LastExitLeadOut = false;
        Link.FirstEntryUseHomePositionFlg = false;
        Link.LastExitUseHomePositionFlg = false;
        Link.SmallGapsAction = 0;
        Link.SmallGapsUseLeadInOut = false;
        Link.LargeGabsAction = 0;
        Link.LargeGapsUseLeadInOut = false;
        // The gap and small-move limits are flagged as percentages (22 and 20), while the absolute
        // alternatives (3 and 0) are still stored beside them.
        Link.GapsPercent = 22;
        Link.GapsValue = 3;
        Link.GapsIsPercent = true;
        Link.BetweenSliceSmallAction = 0;
        Link.BetweenSliceSmallUseLeadInOut = false;
        Link.BetweenSliceLargeAction = 0;
        Link.BetweenSliceLargeUseLeadInOut = false;
        Link.SmallMovePercent =20;
        Link.SmallMoveValue = 0;
        Link.SmallMoveIsPercent = true;
        InitClearanceArea(ref Link.MW_ClearanceArea,Rotation);
        Link.RetractPlaneIncremental = 2;
        Link.FeedPlaneIncremental = 1;
        Link.AirMoveSafetyDistance = 1;
        }
        /// <summary>
        /// Only the filter threshold is written; every other field of this block keeps its prior
        /// value.
        /// </summary>
        private static void InitRoughingFinishingTriangleMesh(ref StrukturenMW.MW_ROUGHINGTRIANGLEMESHCONSTZ RoughingConstantZ)
        {
            RoughingConstantZ.FilterThresholdValueInPercOfToolDiameter =0;
        }

        /// <summary>
        /// Pattern 1 is paired with the parallel-cuts sub-structure, and Nummer is passed straight
        /// through to it.
        /// </summary>
        private static void InitSurfacePathParallel(ref StrukturenMW.MW_SURFACEPATH Surfacepath, int Nummer)
        {
        Surfacepath.Method = 1;
        Surfacepath.Pattern = 1;
        InitTriangleMeshParallelCuts(ref Surfacepath.MWTriangleMeshParallelCuts, Nummer);
        }

        private static void InitTriangleMeshParallelCuts(ref StrukturenMW.MW_TRIANGLEMESH_PARALLELCUTS TriangleMesh,int Nummer) {
        TriangleMesh.StockRemain = 0;
        // The low bit of Nummer alternates the cut direction: 0, 2 and 4 give 0, while 1, 3 and 5
        // give 90. A negative odd value such as -1 also gives 90, because -1 & 1 is 1 in two's
        // complement.
        if ((Nummer & 1) == 0) TriangleMesh.ParallelMachAngleInYX = 0; else TriangleMesh.ParallelMachAngleInYX = 90;
        TriangleMesh.HeightsType = 0;
        TriangleMesh.AutomaticHeightsType = 0;
        TriangleMesh.TrimToFluteLengthFlg = false;
        TriangleMesh.IsUsedFlg = false;
        TriangleMesh.RestFinishingFlg = false;
        TriangleMesh.SilhouetteContainmentFlg = true;
        TriangleMesh.SilhouetteStockRemain = 1;
        TriangleMesh.SilhouetteContainmentCreationType = 3;
        TriangleMesh.CurMachType = 1;
        TriangleMesh.ParallelCutsStartCorner = 0;
        TriangleMesh.CutTolerance = 0.01;
        TriangleMesh.ToolpathOutputType = 0;
        TriangleMesh.ArcFitFactorFlag = false;
        TriangleMesh.DistanceFlag = false;
        TriangleMesh.UseMinimumDistanceFlg = false;
        TriangleMesh.MaxStepoverDistance = 1;
        TriangleMesh.AdaptiveFlg = false;
        }

    /// <summary>
    /// Builds a box as 12 triangles, two per face, in this face order: top Z2, X1 side, Y1 side,
    /// bottom Z1, X2 side, Y2 side. Min and Max normalise each axis, so a negative size still
    /// works; for example, PMin.X 10 with CubeSize.X -4 gives X1 6 and X2 10. Each coordinate is
    /// cast to float before adding, so the corners carry float precision.
    /// </summary>
    internal static Strukturen.VERTEX_PUFFER[] CreateCube(Strukturen.PUNKT3D PMin, Strukturen.PUNKT3D CubeSize)
    {
        float X1, Y1, Z1; 
        float X2, Y2, Z2;
        X1 = Math.Min((float)PMin.X, (float)PMin.X + (float)CubeSize.X);
        Y1 = Math.Min((float)PMin.Y, (float)PMin.Y + (float)CubeSize.Y);
        Z1 = Math.Min((float)PMin.Z, (float)PMin.Z + (float)CubeSize.Z);
        X2 = Math.Max((float)PMin.X, (float)PMin.X + (float)CubeSize.X);
        Y2 = Math.Max((float)PMin.Y, (float)PMin.Y + (float)CubeSize.Y);
        Z2 = Math.Max((float)PMin.Z, (float)PMin.Z + (float)CubeSize.Z);
        Strukturen.VERTEX_PUFFER[] STL = new Strukturen.VERTEX_PUFFER[12];
        // Top face: both triangles lie at Z2 and share the normal (0,0,1).
        STL[0].NV.x = 0;
        STL[0].NV.y = 0;
        STL[0].NV.z = 1;
        STL[0].P1.x = X2;
        STL[0].P1.y = Y2;
        STL[0].P1.z = Z2;
        STL[0].P2.x = X1;
        STL[0].P2.y = Y2;
        STL[0].P2.z = Z2;
        STL[0].P3.x = X1;
        STL[0].P3.y = Y1;
        STL[0].P3.z = Z2;
        // The second triangle of each face takes the first one's P3 as its P1 and the first one's
        // P1 as its P3. The pair therefore shares that diagonal, and its own P2 is the remaining
        // corner of the rectangle.
        STL[1].NV = STL[0].NV;
        STL[1].P1 = STL[0].P3;
        STL[1].P2.x = X2;
        STL[1].P2.y = Y1;
        STL[1].P2.z = Z2;
        STL[1].P3 = STL[0].P1;
        STL[2].NV.x = -1;
        STL[2].NV.y = 0;
        STL[2].NV.z = 0;
        STL[2].P1.x = X1;
        STL[2].P1.y = Y1;
        STL[2].P1.z = Z2;
        STL[2].P2.x = X1;
        STL[2].P2.y = Y2;
        STL[2].P2.z = Z2;
        STL[2].P3.x = X1;
        STL[2].P3.y = Y2;
        STL[2].P3.z = Z1;
        STL[3].NV = STL[2].NV;
        STL[3].P1 = STL[2].P3;
        STL[3].P2.x = X1;
        STL[3].P2.y = Y1;
        STL[3].P2.z = Z1;
        STL[3].P3 = STL[2].P1;
        STL[4].NV.x = 0;
        STL[4].NV.y = -1;
        STL[4].NV.z = 0;
        STL[4].P1.x = X1;
        STL[4].P1.y = Y1;
        STL[4].P1.z = Z1;
        STL[4].P2.x = X2;
        STL[4].P2.y = Y1;
        STL[4].P2.z = Z1;
        STL[4].P3.x = X2;
        STL[4].P3.y = Y1;
        STL[4].P3.z = Z2;
        STL[5].NV = STL[4].NV;
        STL[5].P1 = STL[4].P3;
        STL[5].P2.x = X1;
        STL[5].P2.y = Y1;
        STL[5].P2.z = Z2;
        STL[5].P3 = STL[4].P1;
        STL[6].NV.x = 0;
        STL[6].NV.y = 0;
        STL[6].NV.z = -1;
        STL[6].P1.x = X1;
        STL[6].P1.y = Y2;
        STL[6].P1.z = Z1;
        STL[6].P2.x = X2;
        STL[6].P2.y = Y2;
        STL[6].P2.z = Z1;
        STL[6].P3.x = X2;
        STL[6].P3.y = Y1;
        STL[6].P3.z = Z1;
        STL[7].NV = STL[6].NV;
        STL[7].P1 = STL[6].P3;
        STL[7].P2.x = X1;
        STL[7].P2.y = Y1;
        STL[7].P2.z = Z1;
        STL[7].P3 = STL[6].P1;
        STL[8].NV.x = 1;
        STL[8].NV.y = 0;
        STL[8].NV.z = 0;
        STL[8].P1.x = X2;
        STL[8].P1.y = Y2;
        STL[8].P1.z = Z2;
        STL[8].P2.x = X2;
        STL[8].P2.y = Y1;
        STL[8].P2.z = Z2;
        STL[8].P3.x = X2;
        STL[8].P3.y = Y1;
        STL[8].P3.z = Z1;
        STL[9].NV = STL[8].NV;
        STL[9].P1 = STL[8].P3;
        STL[9].P2.x = X2;
        STL[9].P2.y = Y2;
        STL[9].P2.z = Z1;
        STL[9].P3 = STL[8].P1;
        STL[10].NV.x = 0;
        STL[10].NV.y = 1;
        STL[10].NV.z = 0;
        STL[10].P1.x = X2;
        STL[10].P1.y = Y2;
        STL[10].P1.z = Z1;
        STL[10].P2.x = X1;
        STL[10].P2.y = Y2;
        STL[10].P2.z = Z1;
        STL[10].P3.x = X1;
        STL[10].P3.y = Y2;
        STL[10].P3.z = Z2;
        STL[11].NV = STL[10].NV;
        STL[11].P1 = STL[10].P3;
        STL[11].P2.x = X2;
        STL[11].P2.y = Y2;
        STL[11].P2.z = Z2;
        STL[11].P3 = STL[10].P1;
        return STL;
    }

    /// <summary>
    /// Copies the three vertices of each buffer entry into a new bridge triangle; the stored normal
    /// NV is not carried over. An empty array yields an empty list. The list is pre-sized to
    /// STL.Length because exactly one triangle is added per entry.
    /// </summary>
    internal static List<ModuleWorksBridge.Triangle> CreateTriangleList(Strukturen.VERTEX_PUFFER[] STL) {
        List<ModuleWorksBridge.Triangle> Dreiecke = new List<ModuleWorksBridge.Triangle>(STL.Length);
        for (int i = 0; i < STL.Length; i++) {
        // Runs the Windows Forms message loop once per triangle so the window stays responsive on
        // large meshes. As a result, other event handlers can run between triangles.
        Application.DoEvents();
        ModuleWorksBridge.Triangle tri = new ModuleWorksBridge.Triangle();

        tri.Vertex1 = new Strukturen.PUNKT3D(STL[i].P1.x, STL[i].P1.y, STL[i].P1.z);
        tri.Vertex2 = new Strukturen.PUNKT3D(STL[i].P2.x, STL[i].P2.y, STL[i].P2.z);
        tri.Vertex3 = new Strukturen.PUNKT3D(STL[i].P3.x, STL[i].P3.y, STL[i].P3.z);
        Dreiecke.Add(tri);
         }
        return Dreiecke;
    }


    /// <summary>
    /// Same copy as the plain overload, but every vertex first goes through Punkt_Drehen with the
    /// same angle, axis flags and pivot. STLTemp is a single scratch value that is overwritten on
    /// every pass.
    /// </summary>
    internal static List<ModuleWorksBridge.Triangle> CreateTriangleList(Strukturen.VERTEX_PUFFER[] STL,double Drehwinkel,bool X_Achse_rot, bool Y_Achse_rot, bool Z_Achse_rot,Strukturen.PUNKT_FLOAT_XYZ Drehpunkt) {
    List<ModuleWorksBridge.Triangle> Dreiecke = new List<ModuleWorksBridge.Triangle>(STL.Length);
    Strukturen.VERTEX_PUFFER STLTemp = new Strukturen.VERTEX_PUFFER();
    for (int i = 0; i < STL.Length; i++) {
        Application.DoEvents();
        ModuleWorksBridge.Triangle tri = new ModuleWorksBridge.Triangle();

        STLTemp.P1 = CmodSTL.STL.Punkt_Drehen(STL[i].P1, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        STLTemp.P2 = CmodSTL.STL.Punkt_Drehen(STL[i].P2, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        STLTemp.P3 = CmodSTL.STL.Punkt_Drehen(STL[i].P3, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        STLTemp.NV = CmodSTL.STL.Punkt_Drehen(STL[i].NV, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
       
        tri.Vertex1 = new Strukturen.PUNKT3D(STLTemp.P1.x, STLTemp.P1.y, STLTemp.P1.z);
        tri.Vertex2 = new Strukturen.PUNKT3D(STLTemp.P2.x, STLTemp.P2.y, STLTemp.P2.z);
        tri.Vertex3 = new Strukturen.PUNKT3D(STLTemp.P3.x, STLTemp.P3.y, STLTemp.P3.z);
        Dreiecke.Add(tri);
        }
    return Dreiecke;
    }

    /// <summary>
    /// Widens PMin and PMax on each axis independently so they enclose P; a point already inside
    /// leaves both unchanged.
    /// </summary>
    private static void GetMinMaxFromPunkt3D(ref Strukturen.PUNKT3D PMin, ref  Strukturen.PUNKT3D PMax, Strukturen.PUNKT3D P)
    {
    PMin.X =  Math.Min(PMin.X, P.X);
    PMax.X = Math.Max(PMax.X, P.X);
    PMin.Y = Math.Min(PMin.Y, P.Y);
    PMax.Y = Math.Max(PMax.Y, P.Y);
    PMin.Z = Math.Min(PMin.Z, P.Z);
    PMax.Z =Math.Max(PMax.Z, P.Z);
    }


    /// <summary>
    /// Copies the triangles and returns their bounding box through PMin and PMax. Whatever the
    /// caller passed in is discarded at i == 0, when both are seeded from the first vertex, so the
    /// box covers only this mesh. With an empty array the loop never runs and PMin and PMax come
    /// back unchanged.
    /// </summary>
    internal static List<ModuleWorksBridge.Triangle> CreateTriangleList(Strukturen.VERTEX_PUFFER[] STL, ref Strukturen.PUNKT3D PMin, ref Strukturen.PUNKT3D PMax)
    {
    List<ModuleWorksBridge.Triangle> Dreiecke = new List<ModuleWorksBridge.Triangle>(STL.Length);
    for (int i = 0; i < STL.Length; i++) {
        Application.DoEvents();
        ModuleWorksBridge.Triangle tri = new ModuleWorksBridge.Triangle();

        tri.Vertex1 = new Strukturen.PUNKT3D(STL[i].P1.x, STL[i].P1.y, STL[i].P1.z);
        tri.Vertex2 = new Strukturen.PUNKT3D(STL[i].P2.x, STL[i].P2.y, STL[i].P2.z);
        tri.Vertex3 = new Strukturen.PUNKT3D(STL[i].P3.x, STL[i].P3.y, STL[i].P3.z);
        Dreiecke.Add(tri);
        // Seeding from a real vertex instead of from extreme constants keeps the box tight. For
        // example, with vertices (1,2,0), (3,0,5) and (2,1,1), the result is min (1,0,0) and max
        // (3,2,5).
        if (i==0) {
            PMin = tri.Vertex1;
            PMax = PMin;
        }
        GetMinMaxFromPunkt3D(ref PMin, ref PMax, tri.Vertex1);
        GetMinMaxFromPunkt3D(ref PMin, ref PMax, tri.Vertex2);
        GetMinMaxFromPunkt3D(ref PMin, ref PMax, tri.Vertex3);

    }
    return Dreiecke;
}


    /// <summary>
    /// Rotates each vertex exactly as the rotating overload does, then tracks the bounding box of
    /// the rotated positions. The box therefore describes the mesh after rotation, not the input
    /// buffer.
    /// </summary>
    internal static List<ModuleWorksBridge.Triangle> CreateTriangleList(Strukturen.VERTEX_PUFFER[] STL, double Drehwinkel, bool X_Achse_rot, bool Y_Achse_rot, bool Z_Achse_rot, Strukturen.PUNKT_FLOAT_XYZ Drehpunkt, ref Strukturen.PUNKT3D PMin, ref Strukturen.PUNKT3D PMax)
    {
    List<ModuleWorksBridge.Triangle> Dreiecke = new List<ModuleWorksBridge.Triangle>(STL.Length);
    Strukturen.VERTEX_PUFFER STLTemp = new Strukturen.VERTEX_PUFFER();
    for (int i = 0; i < STL.Length; i++)
    {
        Application.DoEvents();
        ModuleWorksBridge.Triangle tri = new ModuleWorksBridge.Triangle();

        STLTemp.P1 = CmodSTL.STL.Punkt_Drehen(STL[i].P1, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        STLTemp.P2 = CmodSTL.STL.Punkt_Drehen(STL[i].P2, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        STLTemp.P3 = CmodSTL.STL.Punkt_Drehen(STL[i].P3, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        STLTemp.NV = CmodSTL.STL.Punkt_Drehen(STL[i].NV, Drehwinkel, X_Achse_rot, Y_Achse_rot, Z_Achse_rot, Drehpunkt);
        tri.Vertex1 = new Strukturen.PUNKT3D(STLTemp.P1.x, STLTemp.P1.y, STLTemp.P1.z);
        tri.Vertex2 = new Strukturen.PUNKT3D(STLTemp.P2.x, STLTemp.P2.y, STLTemp.P2.z);
        tri.Vertex3 = new Strukturen.PUNKT3D(STLTemp.P3.x, STLTemp.P3.y, STLTemp.P3.z);
        Dreiecke.Add(tri);
        if (i == 0)
        {
            PMin = tri.Vertex1;
            PMax = PMin;
        }
        GetMinMaxFromPunkt3D(ref PMin, ref PMax, tri.Vertex1);
        GetMinMaxFromPunkt3D(ref PMin, ref PMax, tri.Vertex2);
        GetMinMaxFromPunkt3D(ref PMin, ref PMax, tri.Vertex3);

    }
    return Dreiecke;
}

    #region Rotation einstellungen
    /// <summary>
    /// Rotary finishing: pattern 11, rotary tool-axis control, finishing links with Rotation true
    /// (clearance axis 5), and the rotary roughing block in finishing mode (Schruppen false).
    /// </summary>
    internal static void MWInitSchlichtenRotation(ref StrukturenMW.MW_CAMSCHLICHTEN MWSchlichten) {
        InitTool(ref MWSchlichten.MwTool);
        InitFeed(ref MWSchlichten.MwFeeds);
        InitRotation(ref MWSchlichten.MWSurfacePath);
        InitToolAxisControlRotation(ref MWSchlichten.MWToolAxisControl);
        InitGougeCheck(ref MWSchlichten.MWGougeCheck);
        InitLinkFinishing(ref MWSchlichten.MWLink, true);
        InitRoughingFinishingTriangleMeshRotary(ref MWSchlichten.MWRoughingTriangleMeshRotary,false);
        InitUtilityTriangleMesh(ref MWSchlichten.MWUtilityTriangleMesh);
    }

    /// <summary>
    /// Output type 1 replaces the planar type 2. MaxAngleChange is 3.0, Axis is 0, and pointing the
    /// tool at the rotation axis is left off.
    /// </summary>
    private static void InitToolAxisControlRotation(ref StrukturenMW.MW_TOOLAXISCONTROL ToolAxisControl) {
        ToolAxisControl.CurOutputType = 1;
        ToolAxisControl.PointToolToRotAxisFlg = false;
        ToolAxisControl.MaxAngleChange = 3.0;
        ToolAxisControl.Axis = 0;
    }

    /// <summary>
    /// Method 1 with Pattern 11 is paired with the MWTriangleMeshRotary sub-structure; both rotary
    /// entry points share it.
    /// </summary>
    private static void InitRotation(ref StrukturenMW.MW_SURFACEPATH Surfacepath) {
        Surfacepath.Method = 1;
        Surfacepath.Pattern = 11;
        InitTriangleMeshRotary(ref Surfacepath.MWTriangleMeshRotary);
    }

    /// <summary>
    /// The angular range runs from 0 to 360 with StepAngle 1. The arc-fit, distance and
    /// minimum-distance values (0.5, 0.5 and 0.1) are stored even though their flags are off, so
    /// enabling a flag later starts from these numbers.
    /// </summary>
    private static void InitTriangleMeshRotary(ref StrukturenMW.MW_TRIANGLEMESH_ROTARY TriangleMesh) {
        TriangleMesh.HeightsType = 0;
        TriangleMesh.AutomaticHeightsType = 0;
        TriangleMesh.StartHeight = 0;
        TriangleMesh.EndHeight = 0;
        TriangleMesh.Style = 0;
        TriangleMesh.StockRemain = 0;
        TriangleMesh.SideShift = 0;
        TriangleMesh.StartAngle = 0;
        TriangleMesh.EndAngle = 360;
        TriangleMesh.StepAngle = 1;
        TriangleMesh.CurMachType = 1;
        TriangleMesh.MachDirForOneWay = 3;
        TriangleMesh.CutTolerance = 0.01;
        TriangleMesh.ToolpathOutputType = 0;
        TriangleMesh.ArcFitFactorFlag = false;
        TriangleMesh.ArcFitFactor = 0.5;
        TriangleMesh.ArcFitPlaneType = 0;
        TriangleMesh.DistanceFlag = false;
        TriangleMesh.Distance = 0.5;
        TriangleMesh.UseMinimumDistanceFlg = false;
        TriangleMesh.MinimumDistance = 0.1;
        TriangleMesh.DeviationFactor = 1.0;
        TriangleMesh.MaxStepoverDistance = 1.0;
        TriangleMesh.CupsHeight = 0;
    }

    /// <summary>
    /// The stock settings and the multi-cut flag are the same for both modes; Schruppen only
    /// decides which pass group is active. True gives 2 rough cuts spaced 4 and no finish cuts, and
    /// false gives no rough cuts and 2 finish cuts spaced 0.5.
    /// </summary>
    private static void InitRoughingFinishingTriangleMeshRotary(ref StrukturenMW.MW_ROUGHINGTRIANGLEMESHROTARY RoughingRotary, bool Schruppen)
    {
        RoughingRotary.StockDefinitionStatus = true;
        RoughingRotary.StockType = 1;
        RoughingRotary.StockOffsetMode = 1;
        RoughingRotary.StockDefTolerance = 0;
        RoughingRotary.AllowSmallGapFlg = false;
        RoughingRotary.IgnoreSmallContoursFlg = false;
        RoughingRotary.MultiCutsRoughParamFlg = true;
        if (Schruppen)
        {
            RoughingRotary.NumberOfRoughCuts = 2;
            RoughingRotary.RoughPassSpacing = 4;
            RoughingRotary.NumberOfFinishCuts = 0;
            RoughingRotary.FinishPassSpacing = 0;
        }
        else
        {
            RoughingRotary.NumberOfRoughCuts = 0;
            RoughingRotary.RoughPassSpacing = 0;
            RoughingRotary.NumberOfFinishCuts = 2;
            RoughingRotary.FinishPassSpacing = 0.5;
        }
        RoughingRotary.MultiCutsRoughSortType = 1;
    }

    /// <summary>
    /// Rotary roughing fills the MWLink block through InitLinkFinishing with Rotation true, rather
    /// than MWLinkRoughing through InitLinkRoughing as planar roughing does. Passing true to the
    /// rotary block selects 2 rough cuts spaced 4.
    /// </summary>
    internal static void MWInitSchruppenRotation(ref StrukturenMW.MW_CAMSCHRUPPEN MW_Schruppen)
    {
        InitTool(ref MW_Schruppen.MwTool);
        InitFeed(ref MW_Schruppen.MwFeeds);
        InitRotation(ref MW_Schruppen.MWSurfacePath);
        InitToolAxisControlRotation(ref MW_Schruppen.MWToolAxisControl);
        InitGougeCheck(ref MW_Schruppen.MWGougeCheck);
        InitLinkFinishing(ref MW_Schruppen.MWLink, true);
        InitRoughingFinishingTriangleMeshRotary(ref MW_Schruppen.MWRoughingTriangleMeshRotary,true);
        InitUtilityTriangleMesh(ref MW_Schruppen.MWUtilityTriangleMesh);
    }
    #endregion


}

}
