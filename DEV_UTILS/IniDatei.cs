using System.Collections;
using System.IO;

namespace DEV_UTILS
{
    /// <summary>
    /// Parameter files for the machines chosen in the parameter-file wizard (nccad
    /// frmAssistentParameterDatei). The wizard keeps its choice in the static lists (controller
    /// nccad.KOSYtype, interface IFtype, size SIZEtype, machining unit BAEtype, U axis
    /// UAxisType); GeneriereIniDateienForParamStruct writes the parameter set
    /// DAT.A.MachineParamStruct into one parameter file for each combination of the chosen types.
    /// The parameter values that belong to each machine type are not in the program; every file
    /// holds the set as the wizard prepared it.
    /// </summary>
    public class IniDatei
    {
        public static ArrayList allKosyType = new ArrayList();
        public static ArrayList allIFType = new ArrayList();
        public static ArrayList allSizeType = new ArrayList();
        public static ArrayList allBaeType = new ArrayList();
        public static ArrayList allUAxisType = new ArrayList();

        /// <summary>Forgets the chosen machine: empties all five lists.</summary>
        public static void ResetMaschinenWahl()
        {
            allKosyType.Clear();
            allIFType.Clear();
            allSizeType.Clear();
            allBaeType.Clear();
            allUAxisType.Clear();
        }

        /// <summary>
        /// Writes the files into the folder pfad, each named after its types (e.g.
        /// Kosy3_A4_IF6_UniFraesMot_XYZ.ini); with pfadIstDatei, pfad is the file itself. The other
        /// flags are the wizard's (test files, the copy in "Default"); they do not change what is
        /// written.
        /// </summary>
        public void GeneriereIniDateienForParamStruct(string pfad, bool pfadIstDatei, bool flag2, bool flag3, bool testDatei, bool defaultKopie)
        {
            if (pfadIstDatei)
                Generiere(Path.GetDirectoryName(pfad), Path.GetFileNameWithoutExtension(pfad));
            else
                Generiere(pfad, null);
        }

        /// <summary>
        /// As above; with mitDateiName the files in the folder pfad are named dateiName.ini.
        /// </summary>
        public void GeneriereIniDateienForParamStruct(string pfad, string dateiName, bool mitDateiName, bool flag2, bool flag3, bool testDatei, bool defaultKopie)
        {
            Generiere(pfad, mitDateiName ? dateiName : null);
        }

        private static void Generiere(string ordner, string dateiName)
        {
            Directory.CreateDirectory(ordner);
            foreach (object kosy in Wahl(allKosyType))
                foreach (object schnittstelle in Wahl(allIFType))
                    foreach (object groesse in Wahl(allSizeType))
                        foreach (object bae in Wahl(allBaeType))
                            foreach (object uAchse in Wahl(allUAxisType))
                            {
                                string name = dateiName ?? Name(kosy, groesse, schnittstelle, bae, uAchse);
                                MISC.FileImportExport.SavePrivateIniXMLFileUsingParamStruct(Path.Combine(ordner, name + ".ini"),
                                    DAT.A.MachineParamStruct, (uint)DAT.A.SaveSections.AllSection, out _);
                            }
        }

        /// <summary>The chosen types; a list left empty (nothing chosen, e.g. the interface of a KOSY2) counts once, as no type.</summary>
        private static IEnumerable Wahl(ArrayList liste)
        {
            return liste.Count > 0 ? liste : new ArrayList { null };
        }

        private static string Name(params object[] typen)
        {
            var teile = new ArrayList();
            foreach (object typ in typen)
                if (typ != null)
                    teile.Add(typ.ToString());
            return string.Join("_", (string[])teile.ToArray(typeof(string)));
        }
    }
}
