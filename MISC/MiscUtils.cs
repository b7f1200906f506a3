using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace MISC
{
    /// <summary>
    /// Helpers shared by the parts: axis and bus addresses, handwheel factors, help, deep copies
    /// and the start-up settings moved here from frmMaster and HSF.
    /// </summary>
    public class MiscUtils
    {
        #region Achsen und Busadressen

        // Axis letter of each index of DAT.A.Adresse (order of DAT.A.BUSADRESSINDEX; "R" is the
        // relay module). The parallel and free slots have no letter.
        private static readonly string[] AchseProIndex = { "X", "Y", "Z", "U", "C", "A", "B", "R", null, null, null, "V", "W" };

        /// <summary>
        /// Bus address of an axis ("X", "Y", "Z", "U", "C", "A", "B", "V", "W", or "R" for the
        /// relay module) from DAT.A.Adresse. Returns false for any other name and leaves
        /// Adresse unchanged.
        /// </summary>
        public static bool AchseZuAdresse(string Achse, ref int Adresse)
        {
            int index = Array.IndexOf(AchseProIndex, (Achse ?? string.Empty).Trim().ToUpperInvariant());
            if (index < 0) return false;
            Adresse = DAT.A.Adresse[index];
            return true;
        }

        /// <summary>
        /// The axis letter whose bus address is Adresse, the reverse of AchseZuAdresse.
        /// Returns false (and an empty letter) when no axis has that address.
        /// </summary>
        public static bool AdresseZuAchse(int Adresse, out string Achse)
        {
            Achse = string.Empty;
            for (int i = 0; i < AchseProIndex.Length; i++)
            {
                if (AchseProIndex[i] != null && DAT.A.Adresse[i] == Adresse)
                {
                    Achse = AchseProIndex[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Bus address of the axis given by its motor flag (DAT.A.Xaxis, Yaxis, Zaxis, Uaxis,
        /// Caxis, Baxis, Aaxis, Waxis, Vaxis: one bit each). Returns false for any other value.
        /// </summary>
        public static bool MotorFlagZuAdresse(int MotorFlag, ref int Adresse)
        {
            string achse;
            switch (MotorFlag)
            {
                case DAT.A.Xaxis: achse = "X"; break;
                case DAT.A.Yaxis: achse = "Y"; break;
                case DAT.A.Zaxis: achse = "Z"; break;
                case DAT.A.Uaxis: achse = "U"; break;
                case DAT.A.Caxis: achse = "C"; break;
                case DAT.A.Baxis: achse = "B"; break;
                case DAT.A.Aaxis: achse = "A"; break;
                case DAT.A.Waxis: achse = "W"; break;
                case DAT.A.Vaxis: achse = "V"; break;
                default: return false;
            }
            return AchseZuAdresse(achse, ref Adresse);
        }

        #endregion

        #region Handrad

        // Steps per handwheel detent. The coarse list has 11 entries, the fine list 6 (the lists
        // of the parameter dialog). Up to index 7 a coarse value fits the byte the IF5401-NC takes
        // (at most 240); the larger ones need a controller with adjustable handwheel values.
        private static readonly int[] HandradGrob = { 5, 10, 20, 25, 40, 50, 100, 200, 250, 500, 1000 };
        private static readonly int[] HandradFein = { 1, 2, 5, 10, 20, 50 };

        // A stored index outside the list counts as index 0, as in the parameter dialog.
        private static int HandradWert(int[] Liste, int Index)
        {
            return (Index >= 0 && Index < Liste.Length) ? Liste[Index] : Liste[0];
        }

        public static int GetIndexValue_HRFaktorGrobX(int Index) { return HandradWert(HandradGrob, Index); }
        public static int GetIndexValue_HRFaktorGrobY(int Index) { return HandradWert(HandradGrob, Index); }
        public static int GetIndexValue_HRFaktorGrobZ(int Index) { return HandradWert(HandradGrob, Index); }
        public static int GetIndexValue_HRFaktorGrobU(int Index) { return HandradWert(HandradGrob, Index); }
        public static int GetIndexValue_HRFaktorGrobA(int Index) { return HandradWert(HandradGrob, Index); }
        public static int GetIndexValue_HRFaktorGrobB(int Index) { return HandradWert(HandradGrob, Index); }
        public static int GetIndexValue_HRFaktorGrobC(int Index) { return HandradWert(HandradGrob, Index); }

        public static int GetIndexValue_HRFaktorFeinX(int Index) { return HandradWert(HandradFein, Index); }
        public static int GetIndexValue_HRFaktorFeinY(int Index) { return HandradWert(HandradFein, Index); }
        public static int GetIndexValue_HRFaktorFeinZ(int Index) { return HandradWert(HandradFein, Index); }
        public static int GetIndexValue_HRFaktorFeinU(int Index) { return HandradWert(HandradFein, Index); }
        public static int GetIndexValue_HRFaktorFeinA(int Index) { return HandradWert(HandradFein, Index); }
        public static int GetIndexValue_HRFaktorFeinB(int Index) { return HandradWert(HandradFein, Index); }
        public static int GetIndexValue_HRFaktorFeinC(int Index) { return HandradWert(HandradFein, Index); }

        #endregion

        #region Achsfaktoren, Softwareversion

        /// <summary>
        /// Recomputes the *_100 axis factors from the axis factors (moved here from HSF).
        /// </summary>
        public static void AbgleichAchsfaktoren()
        {
            DAT.A.AchsFaktorA_100 = DAT.A.AchsFaktorA * 100;
            DAT.A.AchsFaktorB_100 = DAT.A.AchsFaktorB * 100;
            // Axis C is divided by 100 while every other axis is multiplied by 100.
            DAT.A.AchsFaktorC_100 = DAT.A.AchsFaktorC / 100;
            DAT.A.AchsFaktorU_100 = DAT.A.AchsFaktorU * 100;
            DAT.A.AchsFaktorV_100 = DAT.A.AchsFaktorV * 100;
            DAT.A.AchsFaktorW_100 = DAT.A.AchsFaktorW * 100;
            DAT.A.AchsFaktorX_100 = DAT.A.AchsFaktorX * 100;
            DAT.A.AchsFaktorY_100 = DAT.A.AchsFaktorY * 100;
            DAT.A.AchsFaktorZ_100 = DAT.A.AchsFaktorZ * 100;
        }

        /// <summary>
        /// Resets the lathe flags and sets them only when AnwendungVers is 3 (the lathe
        /// version); for OEMmajNccad 9 that also makes the machine type 3000 (moved here from
        /// frmMaster).
        /// </summary>
        public static void Set_Softwareversion()
        {
            DAT.A.IsDrehBank = false;
            DAT.A.InitIsDrehBank = false;

            if (DAT.A.AnwendungVers == 3)
            {
                DAT.A.IsDrehBank = true;
                DAT.A.InitIsDrehBank = true;
                if (DAT.A.OEMmajNccad == 9)
                    DAT.A.Maschine.Maschinentyp = 3000;
            }
        }

        /// <summary>
        /// Interface suffix shown after the controller version, e.g. "  (IF4.5)" (moved here from
        /// frmSystemInfo). Versions 1 to 101 are plain IF3. For any other unknown version the
        /// suffix is the text 3309 and the result false.
        /// </summary>
        public static bool GetInterface(int controller, ref string IFstring)
        {
            bool result = true;
            switch (controller)
            {
                case 102: IFstring = "  (IF3 4A)"; break;
                case 103: IFstring = "  (IF3 TR)"; break;
                case 104: IFstring = "  (IF3 4A/TR)"; break;
                case 105: IFstring = "  (IF4.0)"; break;
                case 106: IFstring = "  (IF4.5)"; break;
                case 107: IFstring = "  (IF4.5 SK)"; break;
                case 108: IFstring = "  (KOSY1)"; break;
                case 109: IFstring = "  (IF4.5 SL)"; break;
                case 110: IFstring = "  (IF4.5 AT)"; break;
                case 111: IFstring = "  (IF4.5 SL/AT)"; break;
                case 112: IFstring = "  (IF4.5 DS)"; break;
                case 200:
                case 201:
                case 210:
                case 211:
                case 220:
                case 221: IFstring = "  (IF4.5 SP)"; break;
                default:
                    if (controller > 0 && controller <= 101)
                        IFstring = "  (IF3)";
                    else
                    {
                        IFstring = "  (" + Sprache_nccad.TexteNccad.GetText(3309) + ")";
                        result = false;
                    }
                    break;
            }
            return result;
        }

        #endregion

        #region Hilfe, Fehler, Diagnose

        /// <summary>Opens the help file (pHILFE holds the .chm file).</summary>
        public static void ZeigeHilfe(Control Parent, string HilfeDatei)
        {
            Help.ShowHelp(Parent, HilfeDatei);
        }

        /// <summary>Opens the help file at a topic, e.g. "Abschluss.html".</summary>
        public static void ZeigeHilfe(Control Parent, string HilfeDatei, HelpNavigator Navigator, string Parameter)
        {
            Help.ShowHelp(Parent, HilfeDatei, Navigator, Parameter);
        }

        /// <summary>
        /// Text of a program error number. No error texts ship with the program, so the text of
        /// an error is its number.
        /// </summary>
        public string GetNccadError(int ErrorCode)
        {
            return ErrorCode.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Name of the calling method (Ebene 1), or of the method that many frames further up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCurrentFunctionName(int Ebene)
        {
            StackFrame frame = new StackTrace().GetFrame(Ebene);
            return frame != null && frame.GetMethod() != null ? frame.GetMethod().Name : string.Empty;
        }

        /// <summary>
        /// Deep copy through binary serialization (the types copied are [Serializable]). A type
        /// that cannot be serialized shows the message and returns null.
        /// </summary>
        public static object MachTiefeKopie(object original)
        {
            object temp = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, original);
                    ms.Position = 0;
                    temp = formatter.Deserialize(ms);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return temp;
        }

        #endregion
    }
}
