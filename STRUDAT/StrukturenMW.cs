// Parameter blocks of the 3D roughing and finishing jobs handed to the ModuleWorks bridge
// (nccad MWFunktionen fills them, frmMaster keeps one per job).
namespace STRUDAT
{
    /// <summary>
    /// Has no members of its own and only groups nested struct types. Every type inside is a value
    /// type, so a default instance has its fields at zero, false or the enum's zero value.
    /// </summary>
    public static class StrukturenMW
    {
        /// <summary>
        /// Parameter set for one roughing job. It is a struct made only of other structs, so
        /// assigning it copies every nested block, and editing the copy leaves the original
        /// unchanged. An element read from a List must be written back, e.g. var j = list[0];
        /// j.MwFeeds.FeedRate = 500f; list[0] = j; writing list[0].MwFeeds.FeedRate directly does
        /// not compile.
        /// </summary>
        public struct MW_CAMSCHRUPPEN
        {
            /// <summary>
            /// This feed block has the same type as the one in the finishing set, so feed settings
            /// can be copied between the two job types by plain assignment of this field.
            /// </summary>
            public MW_FEEDS MwFeeds;
            public MW_GOUGECHECK MWGougeCheck;
            public MW_LINK MWLink;
            /// <summary>
            /// Only the roughing set carries this link block. The finishing set links through
            /// MW_LINK alone.
            /// </summary>
            public MW_LINKROUGHING MWLinkRoughing;
            /// <summary>
            /// Roughing-only mesh options. The finishing set holds MW_ROUGHINGTRIANGLEMESHCONSTZ in
            /// this place instead.
            /// </summary>
            public MW_ROUGHINGTRIANGLEMESH MWRoughingTriangleMesh;
            /// <summary>
            /// The same rotary block type also appears in the finishing set.
            /// </summary>
            public MW_ROUGHINGTRIANGLEMESHROTARY MWRoughingTriangleMeshRotary;
            public MW_SURFACEPATH MWSurfacePath;
            public MW_TOOL MwTool;
            public MW_TOOLAXISCONTROL MWToolAxisControl;
            public MW_UTILITY_TRIANGLEMESH MWUtilityTriangleMesh;
        }

        /// <summary>
        /// Parameter set for one finishing job. Like the roughing set, assigning it copies every
        /// nested block. It shares the feed, gouge, link, surface path, tool, axis and utility
        /// block types with the roughing set, so those fields can be assigned across from one set
        /// to the other.
        /// </summary>
        public struct MW_CAMSCHLICHTEN
        {
            public MW_FEEDS MwFeeds;
            public MW_GOUGECHECK MWGougeCheck;
            public MW_LINK MWLink;
            /// <summary>
            /// Holds a single int and is the only block type found in this set alone.
            /// </summary>
            public MW_ROUGHINGTRIANGLEMESHCONSTZ MWRoughingTriangleMeshConstZ;
            public MW_ROUGHINGTRIANGLEMESHROTARY MWRoughingTriangleMeshRotary;
            public MW_SURFACEPATH MWSurfacePath;
            public MW_TOOL MwTool;
            public MW_TOOLAXISCONTROL MWToolAxisControl;
            public MW_UTILITY_TRIANGLEMESH MWUtilityTriangleMesh;
        }

        /// <summary>
        /// Tool geometry as plain numbers. The three selectors CornerRadiusType, ShaftType and
        /// ToolType are ints, and a default instance has every dimension and selector at zero.
        /// </summary>
        public struct MW_TOOL
        {
            public double ConvexTipRadius;
            public double CornerRadius;
            public int CornerRadiusType;
            public double Diameter;
            public double FlatnessDiameter;
            public double FluteLength;
            public double MaximumDiameter;
            public double OutsideDiameter;
            public double ProfileRadius;
            public double ShaftLength;
            public int ShaftType;
            public double ShoulderBase;
            public double ShoulderDiameter;
            public double TaperAngle;
            public int ToolType;
            public double UpperDiameter;
        }

        /// <summary>
        /// Rates are float rather than double, so values taken from the double fields elsewhere in
        /// this file need an explicit cast, e.g. (float)1200.0. They keep about seven significant
        /// digits.
        /// </summary>
        public struct MW_FEEDS
        {
            public bool AdaptiveFeedRate;
            public float FeedRate;
            public float PlungeRate;
            public bool RapidRetract;
            public float RetractRate;
        }

        /// <summary>
        /// Method and Pattern are the only plain fields. The four mesh blocks beside them are
        /// always present in full, whether or not they are used, and nothing in these types records
        /// which one applies.
        /// </summary>
        public struct MW_SURFACEPATH
        {
            public int Method;
            public MW_TRIANGLEMESH_CONSTANTZ MWTriangleMeshConstantZ;
            public MW_TRIANGLEMESH_PARALLELCUTS MWTriangleMeshParallelCuts;
            public MW_TRIANGLEMESH_ROTARY MWTriangleMeshRotary;
            public MW_TRIANGLEMESH_ROUGHING MWTriangleMeshRoughing;
            public int Pattern;
        }

        /// <summary>
        /// Heights, tolerance, depth step, MinWidth and stepover are double, while MaxWidth,
        /// DraftAngle and both stock remain fields are int. Those int fields accept whole values
        /// only.
        /// </summary>
        public struct MW_TRIANGLEMESH_ROUGHING
        {
            public bool AdaptiveRoughingFlg;
            public bool ArcFitFactorFlag;
            public int AutomaticHeightsType;
            public int CurMachType;
            public double CutTolerance;
            public double DepthStep;
            public bool DistanceFlag;
            public int DraftAngle;
            public double EndHeight;
            public int HeightsType;
            public bool IsUsedFlg;
            public int MachDirForOneWay;
            public bool MachineFlatlandsFlg;
            public int MachiningAreaMode;
            public double MaxStepoverDistance;
            public int MaxWidth;
            public double MinWidth;
            public int NumberOfIntermediateSlices;
            public bool RestRoughFlg;
            public double RoughingOffset;
            public int SilhouetteContainmentCreationType;
            public bool SilhouetteContainmentFlg;
            public int SilhouetteStockRemain;
            public double StartHeight;
            public int StockRemain;
            public int ToolpathOutputType;
            public bool UseMaxWidthFlag;
        }

        /// <summary>
        /// MWCurOutput3axis nests one more struct that holds a single int. That value is reached as
        /// MWToolAxisControl.MWCurOutput3axis.ToolPlaneDirTypeFor3Axis.
        /// </summary>
        public struct MW_TOOLAXISCONTROL
        {
            public int Axis;
            public int CurOutputType;
            public double MaxAngleChange;
            public MW_CUROUTPUT3AXIS MWCurOutput3axis;
            public bool PointToolToRotAxisFlg;
        }

        /// <summary>
        /// Declares no fields, so every instance is identical and it carries no settings. Both job
        /// sets still reserve a field of this type.
        /// </summary>
        public struct MW_GOUGECHECK
        {
        }

        /// <summary>
        /// Distances and incremental plane values here are int. Each action selector has a bool
        /// ramp flag beside it, and the first entry and last exit also have home-position flags.
        /// </summary>
        public struct MW_LINKROUGHING
        {
            public int AirMoveSafetyDistance;
            public int BetweenGroupsAction;
            public bool BetweenGroupsUseRamp;
            public int BetweenRegionsAction;
            public bool BetweenregionsUseRamp;
            public int BetweenSliceAction;
            public bool BetweenSliceUseRamp;
            public int FeedPlaneIncremental;
            public int FirstEntryType;
            public bool FirstEntryUseHomePositionFlg;
            public bool FirstEntryUseRamp;
            public int LastExitType;
            public bool LastExitUseHomePositionFlg;
            /// <summary>
            /// This clearance block is separate from the one inside MW_LINK. A roughing job
            /// therefore holds two independent clearance settings, one per link block.
            /// </summary>
            public MW_CLEARANCEAREA MW_ClearanceArea;
            public int RetractPlaneIncremental;
            public int WithinGroupAction;
            public bool WithinGroupUseRamp;
        }

        /// <summary>
        /// Both the roughing and finishing sets embed this block. Gap and small-move sizes appear
        /// as a percent int and a value int next to an IsPercent flag. All three are stored
        /// independently, and nothing here keeps them consistent.
        /// </summary>
        public struct MW_LINK
        {
            public int AirMoveSafetyDistance;
            public int BetweenSliceLargeAction;
            public bool BetweenSliceLargeUseLeadInOut;
            public int BetweenSliceSmallAction;
            public bool BetweenSliceSmallUseLeadInOut;
            public int FeedPlaneIncremental;
            public int FirstEntryType;
            public bool FirstEntryUseHomePositionFlg;
            public bool FirstEntryUseLeadIn;
            public bool GapsIsPercent;
            public int GapsPercent;
            public int GapsValue;
            public int LargeGabsAction;
            public bool LargeGapsUseLeadInOut;
            public bool LastExitLeadOut;
            public int LastExitType;
            public bool LastExitUseHomePositionFlg;
            /// <summary>
            /// Clearance settings sit two levels down, e.g.
            /// MWLink.MW_ClearanceArea.MW_ClearencePlane.ClearancePlaneHeight. Because each level
            /// is a struct, the whole path must be written through a variable and not through a
            /// returned copy.
            /// </summary>
            public MW_CLEARANCEAREA MW_ClearanceArea;
            public int RetractPlaneIncremental;
            public int SmallGapsAction;
            public bool SmallGapsUseLeadInOut;
            public bool SmallMoveIsPercent;
            public int SmallMovePercent;
            public int SmallMoveValue;
        }

        public struct MW_CLEARANCEAREA
        {
            public int ClearanceType;
            public MW_CLEARENCEPLANE MW_ClearencePlane;
        }

        /// <summary>
        /// ClearancePlaneHeight is double but ClearancePlaneIncrementalHeight is int, so only the
        /// absolute height takes fractional values.
        /// </summary>
        public struct MW_CLEARENCEPLANE
        {
            public bool ChangeToolDir2ClearanceDirFlg;
            public int ClearanceAxis;
            public double ClearancePlaneHeight;
            public int ClearancePlaneIncrementalHeight;
            public bool LinkSmoothingFlg;
        }

        /// <summary>
        /// Ramp angle, ramp length, smoothing factors, filter threshold and clearance percent are
        /// int, while StockDefTolerance and StockTolerance are double.
        /// </summary>
        public struct MW_ROUGHINGTRIANGLEMESH
        {
            public bool AllowToolOutsideStockFlg;
            public bool CenterCuttingToolFlg;
            public bool DrillPositionsFlg;
            public int FilterThresholdValueInPercOfToolDiameter;
            public bool MinimizeLinksFlg;
            public int RampAngle;
            public int RampLengthPercent;
            public int RampType;
            public bool RemoveCornerPegsFlg;
            public int SmoothCornersFactor;
            public bool SmoothCornersFlg;
            public int SmoothFinalPassFactor;
            public bool SmoothFinalPassFlg;
            public bool SmoothLinksFlg;
            public int StockClearancePercent;
            public bool StockDefinitionStatus;
            public double StockDefTolerance;
            public int StockOffsetMode;
            public double StockTolerance;
            public int StockType;
        }

        /// <summary>
        /// Holds two flags and nothing else. In a default instance both are false.
        /// </summary>
        public struct MW_UTILITY_TRIANGLEMESH
        {
            public bool FeedControlZone;
            public bool RapidFeedFlg;
        }

        /// <summary>
        /// The largest strategy block. FirstDepthStep and FinalDepthStep are int and each has its
        /// own Flg bool, while DepthStep itself is double.
        /// </summary>
        public struct MW_TRIANGLEMESH_CONSTANTZ
        {
            public bool AdaptiveDepthStepFlg;
            public bool ArcFitFactorFlag;
            public int AutomaticHeightsType;
            public int ConstantZStart;
            public int CurMachType;
            public double CutTolerance;
            public double DepthStep;
            public int DepthStepMode;
            public bool DistanceFlag;
            public double EndHeight;
            public int FinalDepthStep;
            public bool FinalDepthStepFlg;
            public int FirstDepthStep;
            public bool FirstDepthStepFlg;
            public int HeightsType;
            public bool IsUsedFlg;
            public int MachDirForOneWay;
            public bool MachineFlatlandsFlg;
            public int MachiningAreaMode;
            public int NumberOfSlices4DepthStep;
            public bool RadiusFitFlg;
            public bool RestFinishingFlg;
            public int SilhouetteContainmentCreationType;
            public bool SilhouetteContainmentFlg;
            public int SilhouetteStockRemain;
            public double StartHeight;
            public bool StartPosFlag;
            public int StockRemain;
            public int ToolpathOutputType;
            public bool UseMinimumDistanceFlg;
            public bool ZValues4DepthStepFlg;
        }

        /// <summary>
        /// Uses the same int field name as MW_ROUGHINGTRIANGLEMESH, but holds it in its own
        /// one-field struct for the finishing set.
        /// </summary>
        public struct MW_ROUGHINGTRIANGLEMESHCONSTZ
        {
            public int FilterThresholdValueInPercOfToolDiameter;
        }

        /// <summary>
        /// ParallelMachAngleInYX and ParallelCutsStartCorner are int, so the cut angle takes whole
        /// values only. Stepover, tolerance and heights are double.
        /// </summary>
        public struct MW_TRIANGLEMESH_PARALLELCUTS
        {
            public bool AdaptiveFlg;
            public bool ArcFitFactorFlag;
            public int AutomaticHeightsType;
            public int CurMachType;
            public double CutTolerance;
            public bool DistanceFlag;
            public double EndHeight;
            public int HeightsType;
            public bool IsUsedFlg;
            public double MaxStepoverDistance;
            public int ParallelCutsStartCorner;
            public int ParallelMachAngleInYX;
            public bool RestFinishingFlg;
            public int SilhouetteContainmentCreationType;
            public bool SilhouetteContainmentFlg;
            public int SilhouetteStockRemain;
            public double StartHeight;
            public int StockRemain;
            public int ToolpathOutputType;
            public bool TrimToFluteLengthFlg;
            public bool UseMinimumDistanceFlg;
        }

        /// <summary>
        /// Unlike the other mesh strategy blocks, StartHeight and EndHeight here are int. The angle
        /// fields StartAngle, EndAngle and StepAngle are int too, while ArcFitFactor, Distance and
        /// MinimumDistance are double.
        /// </summary>
        public struct MW_TRIANGLEMESH_ROTARY
        {
            public double ArcFitFactor;
            public bool ArcFitFactorFlag;
            public int ArcFitPlaneType;
            public int AutomaticHeightsType;
            public int CupsHeight;
            public int CurMachType;
            public double CutTolerance;
            public double DeviationFactor;
            public double Distance;
            public bool DistanceFlag;
            public int EndAngle;
            public int EndHeight;
            public int HeightsType;
            public int MachDirForOneWay;
            public double MaxStepoverDistance;
            public double MinimumDistance;
            public int SideShift;
            public int StartAngle;
            public int StartHeight;
            public int StepAngle;
            public int StockRemain;
            /// <summary>
            /// This enum comes from the ModuleWorks library. A default instance holds the enum's
            /// zero value.
            /// </summary>
            public ModuleWorks.Axis4RotaryStyles Style;
            public int ToolpathOutputType;
            public bool UseMinimumDistanceFlg;
        }

        /// <summary>
        /// Rotary roughing options, present in both job sets. StockDefTolerance is int here, while
        /// the field of the same name in MW_ROUGHINGTRIANGLEMESH is double.
        /// </summary>
        public struct MW_ROUGHINGTRIANGLEMESHROTARY
        {
            public bool AllowSmallGapFlg;
            public double FinishPassSpacing;
            public bool IgnoreSmallContoursFlg;
            public bool MultiCutsRoughParamFlg;
            public int MultiCutsRoughSortType;
            public int NumberOfFinishCuts;
            public int NumberOfRoughCuts;
            public int RoughPassSpacing;
            public bool StockDefinitionStatus;
            public int StockDefTolerance;
            public int StockOffsetMode;
            public int StockType;
        }

        /// <summary>
        /// Wraps one int so that it sits inside MW_TOOLAXISCONTROL as its own block.
        /// </summary>
        public struct MW_CUROUTPUT3AXIS
        {
            public int ToolPlaneDirTypeFor3Axis;
        }
    }
}
