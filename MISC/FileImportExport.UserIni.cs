using System;
using System.Xml;
using INI_FILE_HANDLING;

namespace MISC
{
    /// <summary>
    /// The window sections of the user ini (nccaduser.ini) that LoadUserXMLFile reads; each takes
    /// the Left, Top, Height and Width that SaveUserIniXMLFile writes for its window.
    /// </summary>
    public partial class FileImportExport
    {
        /// <summary>Reads the four placement values of one window section (Prefix_Left, _Top, _Height, _Width).</summary>
        private static bool ReadFensterLage(XmlReader reader, string Name, string Prefix, ref int Left, ref int Top, ref int Height, ref int Width)
        {
            int l = Left, t = Top, h = Height, w = Width;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                if (n == Prefix + "_LEFT") return Xml.ReadElementWithSimpleAttribute(reader, ref l);
                if (n == Prefix + "_TOP") return Xml.ReadElementWithSimpleAttribute(reader, ref t);
                if (n == Prefix + "_HEIGHT") return Xml.ReadElementWithSimpleAttribute(reader, ref h);
                if (n == Prefix + "_WIDTH") return Xml.ReadElementWithSimpleAttribute(reader, ref w);
                return null;
            });
            Left = l; Top = t; Height = h; Width = w;
            return ok;
        }

        private static bool ReadMasterform(XmlReader reader, string Name)
        {
            return ReadFensterLage(reader, Name, "WINDOW_MASTER", ref DAT.A.Window_Master_Left, ref DAT.A.Window_Master_Top, ref DAT.A.Window_Master_Height, ref DAT.A.Window_Master_Width);
        }

        private static bool ReadTree(XmlReader reader, string Name)
        {
            return ReadFensterLage(reader, Name, "WINDOW_TREE", ref DAT.A.Window_Tree_Left, ref DAT.A.Window_Tree_Top, ref DAT.A.Window_Tree_Height, ref DAT.A.Window_Tree_Width);
        }

        private static bool ReadDrawingpart(XmlReader reader, string Name)
        {
            return ReadFensterLage(reader, Name, "WINDOW_DRAWINGPART", ref DAT.A.Window_Zeichnungsteil_Left, ref DAT.A.Window_Zeichnungsteil_Top, ref DAT.A.Window_Zeichnungsteil_Height, ref DAT.A.Window_Zeichnungsteil_Width);
        }

        private static bool ReadTechnology(XmlReader reader, string Name)
        {
            return ReadFensterLage(reader, Name, "WINDOW_TECHNOLOGY", ref DAT.A.Window_Technologie_Left, ref DAT.A.Window_Technologie_Top, ref DAT.A.Window_Technologie_Height, ref DAT.A.Window_Technologie_Width);
        }

        private static bool ReadNCEditor(XmlReader reader, string Name)
        {
            return ReadFensterLage(reader, Name, "WINDOW_NC", ref DAT.A.Window_NC_Left, ref DAT.A.Window_NC_Top, ref DAT.A.Window_NC_Height, ref DAT.A.Window_NC_Width);
        }

        private static bool ReadSTLViewerPosition(XmlReader reader, string Name)
        {
            return ReadFensterLage(reader, Name, "WINDOW_STLVIEWER", ref DAT.A.Window_STLViewer_Left, ref DAT.A.Window_STLViewer_Top, ref DAT.A.Window_STLViewer_Height, ref DAT.A.Window_STLViewer_Width);
        }

        /// <summary>
        /// MACHINE: SaveUserIniXMLFile writes no such section, and nothing of the machine is kept in
        /// the user ini (the machine comes from the machine parameter file), so its children are
        /// passed over.
        /// </summary>
        private static bool ReadMachine(XmlReader reader, string Name)
        {
            return ReadChildElements(reader, Name, n => null);
        }

        /// <summary>Index of Text in Liste (paths compared without regard to case), -1 if it is not there.</summary>
        private static int StringIstInArrayEnthalten(string[] Liste, string Text)
        {
            for (int i = 0; i < Liste.Length; i++)
            {
                if (string.Equals(Liste[i], Text, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
