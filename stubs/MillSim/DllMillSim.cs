// Stand-in for the milling-simulation library (MillSim: material-removal simulation drawn with
// OpenGL into the simulation window) and its callbacks. No simulation kernel is there: opening
// gives a handle, every other call is accepted and changes nothing, and no tool profile is
// returned, so the program's simulation code runs without a picture of the removal.
using STRUDAT;

namespace DllImport
{
    /// <summary>Called by the simulation while it runs, to keep the window responsive.</summary>
    public delegate void cbMillSimIdleProc();

    /// <summary>Called with the progress (Value 0 to 100) of a long step.</summary>
    public delegate void cbMillSimProgressProc(int State, int Value);

    public static class DllMillSim
    {
        static int lastHandle;

        /// <summary>Opens a simulation in the given windows; returns its handle.</summary>
        public static int MillSimOpen(int hwndParent, int hwndView, cbMillSimIdleProc idleProc, cbMillSimProgressProc progressProc)
        {
            return ++lastHandle;
        }

        public static void MillSimClose(int hMillSim) { }

        public static void MillSimMachine(int hMillSim, int machineType, int spindleType, int tableType, ref double size, double spindleDiameter, double spindleHeight) { }

        public static void MillSimClampPart(int hMillSim, int partType, int partShape, ref double size, ref double position, ref double rotation, double resolution) { }

        public static void MillSimClampMillingTool(int hMillSim, ref Strukturen.MILLSIMMILLINGTOOLDESC tool, int toolNumber) { }

        /// <summary>Outline points of a milling tool; 1 when points were given, here 0 (none).</summary>
        public static int MillSimMillingToolProfile(int points, ref int first, ref int count, Strukturen.MILLSIMMILLINGTOOLDESC tool)
        {
            return 0;
        }

        public static void MillSimSettings(int hMillSim, int perspective, int transparent, int boxMode, int showPart, int showTool, int showSpindle, int showPath, int showCutAway, int showAxes, int checkCollisions) { }

        public static void MillSimSetViewerMode(int hMillSim, int mode) { }

        public static void MillSimZoomAll(int hMillSim) { }

        public static void MillSimSetUpdate(int hMillSim, int skipNextUpdate) { }

        public static void MillSimUpdate(int hMillSim, int auto) { }

        public static void MillSimSpeed(int hMillSim, double factor) { }

        public static void MillSimResize(int hMillSim) { }

        public static void MillSimSetZero(int hMillSim, ref double zeroPoint) { }

        public static void MillSimMoveSkip(int hMillSim, ref double position) { }

        public static void MillSimMoveLin(int hMillSim, ref double position, double feedRate, ref double minPos, ref double maxPos, int minMaxOnly, ref double way, ref double qTotal, ref double qMax, ref int collision, int stopAtCollision, int fastMove) { }

        public static void MillSimMoveArc(int hMillSim, ref double position, ref double center, int ccw, int plane, double feedRate, ref double minPos, ref double maxPos, int minMaxOnly, ref double way, ref double qTotal, ref double qMax, ref int collision, int stopAtCollision) { }

        public static void MillSimStop(int hMillSim) { }
    }
}
