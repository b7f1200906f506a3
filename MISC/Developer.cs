using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MISC
{
    /// <summary>
    /// Developer aid (Ctrl+double-click on a form while EwigUpdate is set).
    /// </summary>
    public static class Developer
    {
        /// <summary>
        /// Writes the control tree of a form into "&lt;form name&gt;_Controls.txt" in the folder
        /// of the bug-print file (pfnBugPrintPathFileName), one line per control, indented by
        /// depth: name, type, text, location, size, visible and enabled.
        /// </summary>
        public static void LogControlsToFile(Control Wurzel)
        {
            string ordner = Path.GetDirectoryName(DAT.A.Pfade.pfnBugPrintPathFileName ?? string.Empty);
            if (string.IsNullOrEmpty(ordner)) ordner = Application.StartupPath;
            StringBuilder text = new StringBuilder();
            Schreibe(Wurzel, 0, text);
            File.WriteAllText(Path.Combine(ordner, Wurzel.Name + "_Controls.txt"), text.ToString());
        }

        private static void Schreibe(Control c, int Tiefe, StringBuilder text)
        {
            text.Append(new string(' ', 2 * Tiefe))
                .Append(c.Name).Append('\t').Append(c.GetType().Name).Append('\t').Append(c.Text)
                .Append('\t').Append(c.Location.X).Append(',').Append(c.Location.Y)
                .Append('\t').Append(c.Size.Width).Append('x').Append(c.Size.Height)
                .Append('\t').Append(c.Visible).Append('\t').Append(c.Enabled)
                .AppendLine();
            foreach (Control kind in c.Controls)
                Schreibe(kind, Tiefe + 1, text);
        }
    }
}
