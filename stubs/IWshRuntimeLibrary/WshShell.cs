// Stand-in for the Windows Script Host shell-link COM library (IWshRuntimeLibrary): WshShell
// makes shortcuts. Linux has no .lnk shell links, so Save writes the shortcut, at the path asked
// for, as a freedesktop launcher (a [Desktop Entry] text file) that starts the target.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        /// <summary>A shortcut to be saved at pathLink.</summary>
        public object CreateShortcut(string pathLink) { return new WshShortcut(pathLink); }
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    class WshShortcut : IWshShortcut
    {
        readonly string fullName;

        internal WshShortcut(string fullName) { this.fullName = fullName; }

        public string TargetPath { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public string IconLocation { get; set; } = "";

        public void Save()
        {
            var text = new StringBuilder();
            text.Append("[Desktop Entry]\nType=Application\n");
            text.Append("Name=").Append(Path.GetFileNameWithoutExtension(fullName)).Append('\n');
            text.Append("Exec=\"").Append(TargetPath.Replace('\\', '/')).Append("\"\n");
            text.Append("Path=").Append(WorkingDirectory.Replace('\\', '/')).Append('\n');
            text.Append("Icon=").Append(IconLocation.Replace('\\', '/')).Append('\n');
            File.WriteAllText(fullName, text.ToString());
        }
    }
}
