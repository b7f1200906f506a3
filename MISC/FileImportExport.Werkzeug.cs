using System;
using System.Globalization;
using System.Xml;
using INI_FILE_HANDLING;
using KOSY_UTILS;

namespace MISC
{
    /// <summary>
    /// Tool description files: the milling tool file that LoadMillingToolDesc reads (written here
    /// key for key), the turning tool file, and the U-axis turning direction of the technology.
    /// </summary>
    public partial class FileImportExport
    {
        private static string IniZahl(double Wert)
        {
            return Wert.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes Tool to FileName in the layout LoadMillingToolDesc reads: section Tool with the
        /// geometry and section Machining with feed, Z feed, infeed and speed for roughing and
        /// finishing in soft, medium and hard material. The file keeps the cone angle in full
        /// (Angle) and as the half the tool holds (TaperAngle), the grip length (total length less
        /// shank length) and the bevel length (shoulder length less free length), from which the
        /// loader builds the older values back. Tool.FileName becomes FileName.
        /// </summary>
        public static void SaveMillingToolDesc(string FileName, DAT.MillTool Tool)
        {
            string S = "Tool";
            DAT.MillToolGeo G = Tool.myMillToolGeo;
            myIFH.SavePrivateIniString(S, "Name", Tool.Name ?? "", FileName);
            myIFH.SavePrivateIniString(S, "ToolTypIndex", G.Fraesertyp.ToString(CultureInfo.InvariantCulture), FileName);
            myIFH.SavePrivateIniString(S, "ShaftTypeIndex", G.Schaftart.ToString(CultureInfo.InvariantCulture), FileName);
            myIFH.SavePrivateIniString(S, "CornerRadiusType", G.EckradiusTyp.ToString(CultureInfo.InvariantCulture), FileName);
            myIFH.SavePrivateIniString(S, "Diameter", IniZahl(G.Durchmesser), FileName);
            myIFH.SavePrivateIniString(S, "TipDiameter", IniZahl(G.Flachbereichdurchmesser), FileName);
            myIFH.SavePrivateIniString(S, "ShankDiameter", IniZahl(G.Schaftdurchmesser), FileName);
            myIFH.SavePrivateIniString(S, "Angle", IniZahl(G.Kegelwinkel * 2), FileName);
            myIFH.SavePrivateIniString(S, "Length", IniZahl(G.Gesamtlaenge), FileName);
            myIFH.SavePrivateIniString(S, "GripLength", IniZahl(G.Gesamtlaenge - G.Schaftlaenge), FileName);
            myIFH.SavePrivateIniString(S, "BevelLength", IniZahl(G.Schulterlaenge - G.Achsellaenge), FileName);
            myIFH.SavePrivateIniString(S, "FreeLength", IniZahl(G.Achsellaenge), FileName);
            myIFH.SavePrivateIniString(S, "CuttingLength", IniZahl(G.Schneidenlaenge), FileName);
            myIFH.SavePrivateIniString(S, "CornerRadius", IniZahl(G.Eckradius), FileName);
            myIFH.SavePrivateIniString(S, "OutsideDiameter", IniZahl(G.AeussererDurchmesser), FileName);
            myIFH.SavePrivateIniString(S, "TaperAngle", IniZahl(G.Kegelwinkel), FileName);
            myIFH.SavePrivateIniString(S, "ShoulderLength", IniZahl(G.Schulterlaenge), FileName);
            myIFH.SavePrivateIniString(S, "FlatnessDiameter", IniZahl(G.Flachbereichdurchmesser), FileName);
            myIFH.SavePrivateIniString(S, "UpperDiameter", IniZahl(G.ObererDurchmesser), FileName);
            myIFH.SavePrivateIniString(S, "MaximumDiameter", IniZahl(G.MaxDurchmesser), FileName);
            myIFH.SavePrivateIniString(S, "ProfileRadius", IniZahl(G.Profilradius), FileName);
            myIFH.SavePrivateIniString(S, "ConvexTipRadius", IniZahl(G.Strinseitenradius), FileName);
            myIFH.SavePrivateIniString(S, "TipAngle", IniZahl(G.Spitzenwinkel), FileName);

            SaveBearbeitung(FileName, "RoughingSoft", Tool.mySchruppWeich);
            SaveBearbeitung(FileName, "RoughingMedium", Tool.mySchruppMittel);
            SaveBearbeitung(FileName, "RoughingHard", Tool.mySchruppHart);
            SaveBearbeitung(FileName, "FinishingSoft", Tool.mySchlichtWeich);
            SaveBearbeitung(FileName, "FinishingMedium", Tool.mySchlichtMittel);
            SaveBearbeitung(FileName, "FinishingHard", Tool.mySchlichtHart);
            Tool.FileName = FileName;
        }

        private static void SaveBearbeitung(string FileName, string Art, DAT.MillToolTechno T)
        {
            myIFH.SavePrivateIniString("Machining", Art + "Feed", IniZahl(T.Vorschub), FileName);
            myIFH.SavePrivateIniString("Machining", Art + "FeedZ", IniZahl(T.VorschubZ), FileName);
            myIFH.SavePrivateIniString("Machining", Art + "DepthPart", IniZahl(T.Zustellung), FileName);
            myIFH.SavePrivateIniString("Machining", Art + "Revs", T.Spindeldrehzahl.ToString(CultureInfo.InvariantCulture), FileName);
        }

        /// <summary>
        /// Loads a turning tool description into DAT.A.myLatheToolTemp: section Tool with the name
        /// and the geometry of the tool (its angles and lengths, orientation, cutting and clearance
        /// angle, height, radius and whether it is a drill). Keys that are missing keep the values
        /// the temporary tool had. Returns false when the file has no Tool section.
        /// </summary>
        public static bool LoadTurningToolDesc(string FileName)
        {
            string val = "";
            StringUtils su = new StringUtils();
            DAT.LatheTool T = DAT.A.myLatheToolTemp;
            bool ok = false;
            if (myIFH.ReadPrivateIniString(FileName, "Tool", "Name", ref val)) { T.Name = val.Trim(); ok = true; }
            Func<string, double, double> Zahl = (Key, Alt) =>
            {
                string v = "";
                if (myIFH.ReadPrivateIniString(FileName, "Tool", Key, ref v) && v.Trim().Length > 0) { ok = true; return su.StringToDouble(v.Trim()); }
                return Alt;
            };
            T.myLatheToolGeo.Angle1 = Zahl("Angle1", T.myLatheToolGeo.Angle1);
            T.myLatheToolGeo.Angle2 = Zahl("Angle2", T.myLatheToolGeo.Angle2);
            T.myLatheToolGeo.Angle3 = Zahl("Angle3", T.myLatheToolGeo.Angle3);
            T.myLatheToolGeo.Angle4 = Zahl("Angle4", T.myLatheToolGeo.Angle4);
            T.myLatheToolGeo.Length1 = Zahl("Length1", T.myLatheToolGeo.Length1);
            T.myLatheToolGeo.Length2 = Zahl("Length2", T.myLatheToolGeo.Length2);
            T.myLatheToolGeo.Length3 = Zahl("Length3", T.myLatheToolGeo.Length3);
            T.myLatheToolGeo.Length4 = Zahl("Length4", T.myLatheToolGeo.Length4);
            T.myLatheToolGeo.Orientation = Zahl("Orientation", T.myLatheToolGeo.Orientation);
            T.myLatheToolGeo.CutAngle = Zahl("CutAngle", T.myLatheToolGeo.CutAngle);
            T.myLatheToolGeo.FreeAngle = Zahl("FreeAngle", T.myLatheToolGeo.FreeAngle);
            T.myLatheToolGeo.Height = Zahl("Height", T.myLatheToolGeo.Height);
            T.myLatheToolGeo.Radius = Zahl("Radius", T.myLatheToolGeo.Radius);
            T.myLatheToolGeo.Drill = (int)Math.Round(Zahl("Drill", T.myLatheToolGeo.Drill));
            T.FileName = FileName;
            return ok;
        }

        /// <summary>
        /// The U-axis turning direction of the technology (TurningDirectionU), written as CW or CCW;
        /// any other text leaves it clockwise.
        /// </summary>
        private static bool ReadTurningDir(XmlReader reader, string Name, out int DrehrichtungU)
        {
            string Str = "";
            bool ok = Xml.ReadTextElement(reader, Name, ref Str);
            DrehrichtungU = DAT.eTurningDirectionU.cTurningDirection_CW;
            if (Str.Equals("CCW")) DrehrichtungU = DAT.eTurningDirectionU.cTurningDirection_CCW;
            return ok;
        }
    }
}
