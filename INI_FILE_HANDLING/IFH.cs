/*
 * Reads and writes INI files through the ANSI private-profile functions in kernel32, and adds a
 * few helpers that tidy text split by spaces. The section checks call SectionNames, which copies
 * the null-separated list of names into unmanaged memory and splits it. GetPrivateSection instead
 * scans the raw file text. Value reads use 512-character buffers. GetPrivateIniStringPath writes
 * the caller's value back to the file when the value it read equals the default.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using STRUDAT;
using DEV_UTILS;
using System.Globalization;

namespace INI_FILE_HANDLING
{
    public partial class IFH
    {

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA")]
        public static extern int GetPrivateProfileStringA(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);


        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringA")]
        public static extern int WritePrivateProfileStringA(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSectionNamesA")]
        private static extern int GetPrivateProfileSectionNames(byte[] lpszReturnBuffer, int nSize, string lpFileName);

        /// <summary>
        /// With no A or W suffix in the entry point, the default ANSI lookup binds this to the A
        /// export.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionNames")]
        private static extern uint GetPrivateProfileSectionNames(IntPtr pszReturnBuffer, uint nSize, string lpFileName);

        [DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatus", SetLastError = true)]
        internal static extern bool GlobalMemoryStatus(MEMORYSTATUS buffer);

        /// <summary>
        /// Compares names without regard to case, so "main" matches a section written as [MAIN];
        /// returns false when SectionNames gives null for a missing file or a file with no
        /// sections.
        /// </summary>
        public static bool ContainsSection(string iniFile, string section)
        {
            bool up;
            string[] arr;
            int indx;

            up = false;
            arr = SectionNames(iniFile);
            if (arr == null)
                return up;
            for (indx = 0; indx < arr.Length; indx++)
            {
                if (section.ToLowerInvariant().Equals(arr[indx].ToLowerInvariant()))
                {
                    up = true;
                    break;
                }
            }
            return up;
        }

        /// <summary>
        /// Gives the same result as ContainsSection; it skips non-matches with continue instead of
        /// testing for a match.
        /// </summary>
        public static bool IniContainsSection(string iniFile, string section)
        {
            bool up;
            string[] arr;
            int indx;

            up = false;
            arr = SectionNames(iniFile);
            if (arr == null)
                return up;
            for (indx = 0; indx < arr.Length; indx++)
            {
                if (section.ToLowerInvariant().Equals(arr[indx].ToLowerInvariant()) == false)
                    continue;
                up = true;
                break;
            }
            return up;

        }

        public static string[] SectionNames(string m_iniFile)
        {
            string[] result;
            uint maxbuffersize = 32767; // ...2^15-1 max.(copied from .net string)
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)maxbuffersize);
            // The count excludes the final terminator: for a buffer "A\0B\0\0" it returns 4.
            uint bytesreturned = GetPrivateProfileSectionNames(pReturnedString, maxbuffersize, m_iniFile);
            // Zero means no section names were copied; the buffer is freed before returning null,
            // and callers treat null as no match.
            if (bytesreturned == 0)
            {
                Marshal.FreeCoTaskMem(pReturnedString);
                return null;
            }
            string local = Marshal.PtrToStringAnsi(pReturnedString, (int)bytesreturned).ToString();
            Marshal.FreeCoTaskMem(pReturnedString);
            //use of Substring below removes terminating null for split
            string str = local.Substring(0, local.Length - 1);
            char[] deli = new char[1];
            // The one-element array holds '\0', so the split happens on nulls: "A\0B" gives
            // ["A","B"].
            result = str.Split(deli);
            return result;
        }


        /// <summary>
        /// Searches the raw text for "[section]" with exact case, so a match inside a comment or
        /// value also counts; File.OpenText throws if the file is missing.
        /// </summary>
        public static bool GetPrivateSection(string section, string FileINI)
        {
            int pos;
            string s = "";
            System.IO.StreamReader r;
            bool res = false;
            r = File.OpenText(FileINI);
            s = r.ReadToEnd();
            if (s != null)
            {
                pos = s.IndexOf("[" + section + "]", 0);
                if (pos >= 0)
                    res = true;
            }
            r.Close();
            return (res);
        }



        /// <summary>
        /// The API's return value is discarded, so a failed write goes unnoticed.
        /// </summary>
        public static void IniWriteValue(string Path, string Section, string Key, string Value)
        {
            WritePrivateProfileStringA(Section, Key, Value, Path);
            return;
        }


        public static string IniReadValue(string Path, string Section, string Key)
        {
            int Result;
            StringBuilder Temp;
            string result;
            Temp = new StringBuilder(512);
            // Values longer than 511 characters are cut off; a missing key gives "" because the
            // default passed in is "".
            Result = GetPrivateProfileStringA(Section, Key, "", Temp, 512, Path);

            result = Temp.ToString();
            return result;
        }
        /// <summary>
        /// Example: "  ab " becomes " ab".
        /// </summary>
        public static string AddSpace(string Text)
        {
            Text = Text.Trim();
            Text = " " + Text;
            return Text;
        }

        /// <summary>
        /// Trims Text, folds each run of spaces and tabs into one space, writes the result back
        /// through ref, and returns the word count. Example: "a \t b" becomes "a b" with count 2.
        /// Blank input gives 0 and "".
        /// </summary>
        public static int CountDelimit(ref string Text)
        {
            int i, count;
            bool Flag;
            string S, QText;
            count = 0;
            Text = Text.Trim();
            QText = "";
            Flag = true;
            if (!(Strings.Trim(Text) == ""))
            {
                for (i = 0; i < Text.Length; i++)
                {
                    S = Strings.Mid(Text, i + 1, 1);
                    if (S == Convert.ToString(' '))
                    {
                        if (Flag)
                        {
                            QText = QText + S;
                            count = count + 1;
                            Flag = false;
                        }
                    }
                    else if (S == Convert.ToString(Strings.ChrW(9)))
                    {
                        if (Flag)
                        {
                            QText = QText + ' ';
                            count = count + 1;
                            Flag = false;
                        }
                    }
                    else
                    {
                        QText = QText + S;
                        Flag = true;
                    }
                }
                // Adds one for the last word, which has no separator after it.
                count = count + 1;
            }
            Text = QText;
            return count;
        }

        /// <summary>
        /// Fills each slot but the last with one space-separated token; the last slot filled gets
        /// the rest of the text. Example: "a b c" into a 2-slot array gives ["a","b c"].
        /// </summary>
        public static string[] GetDelimits(string Text, string[] Delimits)
        {
            int i, j, count;

            string nText = Strings.Trim(Text);
            count = Delimits.GetUpperBound(0);
            for (i = 0; i <= count - 1; i++)
            {
                Delimits[i] = "";
                // InStr is 1-based, so Left(nText, j) includes the space, and Mid(nText, j) starts
                // at it; both results are trimmed.
                j = Strings.InStr(nText, " ", CompareMethod.Text);
                if ((j == 0))
                    break;
                Delimits[i] = Strings.Trim(Strings.Left(nText, j));
                nText = Strings.Trim(Strings.Mid(nText, j));
            }
            // Runs after a break as well, so the rest of the text goes into the slot where no
            // space was found.
            Delimits[i] = Strings.Trim(nText);
            return Delimits;
        }



        /// <summary>
        /// The incoming Soll is ignored and overwritten. The API copies Default when the key is
        /// missing, so Default comes back trimmed.
        /// </summary>
        public static string GetPrivateIniString(string IniName, string Abschnitt, string Bezeichner, string Default, string Soll)
        {
            StringBuilder Puffer ;
            int Laenge;
            string returnValue;

            // Made with its full capacity, so the buffer is one piece: Mono hands a StringBuilder
            // grown in several pieces back from native code as zeros.
            Puffer = new StringBuilder(513);
            Puffer.Insert(0, Strings.Space(513));
            // The API gets 512 as the size; Laenge is the number of characters copied, which is
            // used to cut off the spaces filled in before the call.
            Laenge = GetPrivateProfileStringA(Abschnitt, Bezeichner, Default, Puffer, 512, IniName);
            if ((Laenge > 0))
                returnValue = Strings.Trim(Strings.Left(Puffer.ToString(), Laenge));
            else
                returnValue = "";
            Soll = returnValue;
            return Soll;
        }

        /// <summary>
        /// Returns the stored value when it differs from Default. Otherwise it writes Soll into the
        /// file and returns it. Example: a missing key with Default "" and Soll "abc" stores and
        /// returns "abc".
        /// </summary>
        public static string GetPrivateIniStringPath(string IniName, string Abschnitt, string Bezeichner, string Default, string Soll)
        {
            StringBuilder Puffer;
            int Laenge;
            string returnValue;
            Puffer = new StringBuilder(513);
            Puffer.Insert(0, Strings.Space(513));
            Laenge = GetPrivateProfileStringA(Abschnitt, Bezeichner, Default, Puffer, 512, IniName);
            if ((Laenge > 0))
                returnValue = Strings.Trim(Strings.Left(Puffer.ToString(), Laenge));
            else
                returnValue = "";

            // The read value has been trimmed, so a Default with spaces at either end never
            // matches.
            if (!returnValue.Equals(Default))
                Soll = returnValue;
            else
                Laenge = WritePrivateProfileStringA(Abschnitt, Bezeichner, Soll, IniName);

            return Soll;
        }

        /// <summary>
        /// Returns the API result as text: "0" when the write failed, and a nonzero number on
        /// success.
        /// </summary>
        public string SavePrivateIniString(string Abschnitt, string Bezeichner, string Soll, string IniName)
        {
            int ret;
            ret = WritePrivateProfileStringA(Abschnitt, Bezeichner, Soll, IniName);
            return ret.ToString(CultureInfo.InvariantCulture);
        }
    }
}
