using System;
using System.IO;
using System.Windows.Forms;

using INI_FILE_HANDLING;

namespace MISC
{
    /// <summary>
    /// The registration code is kept in the licence file (DAT.A.Pfade.pfnLIZENZ), section
    /// "Registration", in the way Lizenzierung keeps the licence key there: the code itself
    /// and, as "verify_value", the code encrypted with Krypto. A code is loaded only when both
    /// agree; whether it is valid is decided afterwards by VerifyRegCode.
    /// </summary>
    public static partial class RegCodeFunctions
    {
        private const string Abschnitt = "Registration";
        private const string Passwort = "PasswortErstellt20090727";

        /// <summary>
        /// Loads the code into DAT.A.RegCode (and its stored verify value into
        /// DAT.A.VerifyRegCode). Returns 1 when a code other than the default was found and its
        /// verify value matches, else 0 and DAT.A.RegCode stays the default. With nurStartupPath
        /// only the licence file of that name in the program folder is read; otherwise the one
        /// at pfnLIZENZ, or the one in the program folder when that does not exist.
        /// </summary>
        public static int RegCodeLoadFromFile(bool nurStartupPath)
        {
            DAT.A.RegCode = DAT.A.DefaultRegCode;
            string datei = LizenzDatei(nurStartupPath);
            if (datei.Length == 0 || !File.Exists(datei)) return 0;

            try
            {
                string code = IFH.IniReadValue(datei, Abschnitt, "registration_code").Trim();
                if (code.Length == 0 || code.Equals(DAT.A.DefaultRegCode)) return 0;

                string verify = IFH.IniReadValue(datei, Abschnitt, "verify_value").Trim();
                string entschluesselt = verify.Length > 0 ? Krypto.Decrypt(verify, Passwort) : "";
                if (!code.Equals(entschluesselt)) return 0;

                DAT.A.RegCode = code;
                DAT.A.VerifyRegCode = verify;
                return 1;
            }
            catch (Exception)
            {
                DAT.A.RegCode = DAT.A.DefaultRegCode;
            }
            return 0;
        }

        /// <summary>
        /// Writes the code and its verify value into the licence file at pfnLIZENZ, creating
        /// its folder if needed. Returns 1 on success, 0 when the file could not be written.
        /// </summary>
        public static int RegCodeSaveToFile(string RegCode)
        {
            try
            {
                string datei = DAT.A.Pfade.pfnLIZENZ;
                string ordner = Path.GetDirectoryName(datei);
                if (!string.IsNullOrEmpty(ordner) && !Directory.Exists(ordner))
                    Directory.CreateDirectory(ordner);

                IFH.IniWriteValue(datei, Abschnitt, "registration_code", RegCode);
                IFH.IniWriteValue(datei, Abschnitt, "verify_value", Krypto.Encrypt(RegCode, Passwort));
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// After a failed load: the program counts as not registered and holds the default code.
        /// With Anzeigen, or when DAT.A.ShowRegCodeInfo is set, the licence file that was looked
        /// at is shown.
        /// </summary>
        public static void ShowRegCodeInfoLoadFromFile(bool Anzeigen)
        {
            DAT.A.RegCode = DAT.A.DefaultRegCode;
            DAT.A.IsRegistred = false;

            if (Anzeigen || DAT.A.ShowRegCodeInfo)
                MessageBox.Show(LizenzDatei(false), Sprache_nccad.TexteNccad.GetText(10593), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static string LizenzDatei(bool nurStartupPath)
        {
            string datei = DAT.A.Pfade.pfnLIZENZ ?? string.Empty;
            string imProgrammordner = datei.Length > 0 ? Path.Combine(Application.StartupPath, Path.GetFileName(datei)) : string.Empty;
            if (nurStartupPath || !File.Exists(datei)) return imProgrammordner;
            return datei;
        }
    }
}
