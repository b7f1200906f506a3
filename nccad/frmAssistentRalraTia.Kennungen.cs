using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    // Working fields and code tables of the 3D scan wizard.
    public partial class frmAssistentRalraTia
    {
        private INTERPRETER.NcDatenInterpreter myNcDI;
        /// <summary>Step the wizard left last (0 before the first step is left).</summary>
        private int LastStepCounter = 0;
        /// <summary>Method choice buttons by method number (index 0 unused).</summary>
        private RadioButton[] rbtnScanMethode;
        /// <summary>Guidance panels per method, one per wizard step.</summary>
        private Panel[][] pnlAnzeigeBenutzerFuehrung;
        /// <summary>Tab pages the guidance panels of methods 3 and 5 belong to, per step.</summary>
        private TabPage[][] myTabpagesAssistent;
        /// <summary>Place of the shown guidance panel on the main panel.</summary>
        private Point PosBF;
        /// <summary>Extensions kept for a JPEG picture (as in frmBAE_WebCam).</summary>
        private const string JpegExtensions = ".jpg;.jpeg;.jpe;.jfif";

        /// <summary>Bits of A.CustSet.DevFlag.</summary>
        private static class DevFlagsEnum
        {
            internal enum DevFlags
            {
                /// <summary>
                /// Bit 0, which every window opened beside the manual control sets: the manual
                /// control does not hold the mouse in its window while the scan wizard works.
                /// </summary>
                No3DscanCom = 0x01
            }
        }

        /// <summary>Project types of the scan (M3DCAB_PROJECT.Projekttyp), numbered as the method buttons.</summary>
        private static class BaseFunctions
        {
            internal static class ProjektTypEnum
            {
                internal enum ProjektTyp
                {
                    Mess3DSchnittKurve = 3,     // 3 - section, rotated
                    Mess3DSchnittGerade = 4,    // 4 - section, linear
                    Mess3DOberflaeche = 5,      // 5 - 2D surface
                    CamBamRanderfassung = 6     // 6 - edge contour
                }
            }
        }
    }
}
