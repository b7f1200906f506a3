using System.Diagnostics;

namespace nccad
{
    /// <summary>Plays the learning videos of the help menu with the player the system has for the file.</summary>
    public class VideoManager
    {
        public void PlayVideo(string Pfad)
        {
            Process.Start(new ProcessStartInfo(Pfad) { UseShellExecute = true });
        }
    }
}
