using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CodeConverter
{
    /// <summary>
    /// Converts a G-code file from the slicer into the machine's program file: in every line
    /// the search text (an axis letter, e.g. the extruder "E" or "A") is replaced by the
    /// replacement text (the machine axis, e.g. "C"). Comments after ';' stay as they are.
    /// The work is done by the constructor, which takes the arguments as the callers build
    /// them:
    ///   "imp:&lt;file&gt;"  the G-code file to read
    ///   "s"              silent (the conversion never shows a window)
    ///   "f:&lt;text&gt;"    search text ("F: Von")
    ///   "r:&lt;text&gt;"    replacement ("R: Nach")
    ///   "exp:&lt;file&gt;"  the file to write; empty gives the import file with extension .pnc
    /// A missing import file throws; the callers show the message.
    /// </summary>
    public class frmCodeConverter : Form
    {
        private string importDatei = string.Empty;
        private string exportDatei = string.Empty;
        private string suche = string.Empty;
        private string ersetze = string.Empty;

        public frmCodeConverter(string[] args)
        {
            foreach (string arg in args ?? new string[0])
            {
                if (arg == null) continue;
                if (arg.StartsWith("imp:", StringComparison.OrdinalIgnoreCase)) importDatei = arg.Substring(4);
                else if (arg.StartsWith("exp:", StringComparison.OrdinalIgnoreCase)) exportDatei = arg.Substring(4);
                else if (arg.StartsWith("f:", StringComparison.OrdinalIgnoreCase)) suche = arg.Substring(2);
                else if (arg.StartsWith("r:", StringComparison.OrdinalIgnoreCase)) ersetze = arg.Substring(2);
            }

            if (exportDatei.Length == 0) exportDatei = Path.ChangeExtension(importDatei, "pnc");
            Konvertiere();
        }

        private void Konvertiere()
        {
            string[] zeilen = File.ReadAllLines(importDatei);
            StringBuilder ziel = new StringBuilder();
            foreach (string zeile in zeilen)
                ziel.AppendLine(KonvertiereZeile(zeile));
            File.WriteAllText(exportDatei, ziel.ToString());
        }

        private string KonvertiereZeile(string zeile)
        {
            if (suche.Length == 0) return zeile;
            int kommentar = zeile.IndexOf(';');
            string code = kommentar >= 0 ? zeile.Substring(0, kommentar) : zeile;
            string rest = kommentar >= 0 ? zeile.Substring(kommentar) : string.Empty;
            return code.Replace(suche, ersetze) + rest;
        }
    }
}
