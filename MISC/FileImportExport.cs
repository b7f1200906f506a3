using DEV_UTILS;
using ResNccad;
using STRUDAT;

using System.Windows.Forms;
using System.IO.Compression;
using System.Timers;
using INI_FILE_HANDLING;

namespace MISC
{
    public partial class FileImportExport
    {
        // Constants for return codes
        public const int cFALSE = 0;
        /// <summary>
        /// Return codes are plain ints rather than bool, with 1 for success and 0 for failure.
        /// </summary>
        public const int cTRUE = 1;

        /// <summary>
        /// These fields are static, so every read and write shares them and they keep their values
        /// from one call to the next.
        /// </summary>
        private static short Nummer, DrehKorrekt;
        private static bool intDrehenAktiv;
        private static int FillFlag, XSFlach, YSFlach, OldX, OldY, AktNummer, SurfFlag, GewindeFlag;
        private static int DrehKonturInnen, LayNum, GroupNumberCad8;
        private static int SymbolActFileVersion, UserIniFileVersion;

        /// <summary>
        /// Default text in day.month.year hour:minute:second form, used when no date is stored.
        /// </summary>
        private const string EmptyDefaultDateString = "01.01.1800 00:00:00";

        /// <summary>
        /// Legacy header and end records stay static, so they persist between files.
        /// </summary>
        private static OldNccadZeichHeaderTyp OldCadZeichHeader;
        private static OldNccadZeichEndTyp OldCadZeichEnd;
        private static OldNccadZeichEndTyp2 OldCadZeichEnd2;
        private static int OldCadZTeilNr, OldCadTechNr, OldCadTextNr, OldCadSTLNr, OldCadBMPNr, OldCadAddTechNr;
        private static int UsedLayers, UsedTechLayers;

        /// <summary>
        /// Flag indicating if the Aussspannpossition of the part have been changed during the reading of the zdat file
        /// </summary>
        private static bool AusspannPos;
    }
}
