using System;
using System.IO;

namespace LOG_UTIL
{
    /// <summary>
    /// Trace of the controller communication (OutCOM writes the start and end of its commands
    /// here while its COM log is on): each line is appended to the program log file
    /// (DAT.A.Pfade.pfnLogFilePathFileName). Without a log file name nothing is written.
    /// </summary>
    public class COMLog
    {
        private readonly object sync = new object();

        public void WriteToLogFile(string Text)
        {
            string datei = DAT.A.Pfade.pfnLogFilePathFileName;
            if (string.IsNullOrEmpty(datei)) return;
            lock (sync)
            {
                File.AppendAllText(datei, Text + Environment.NewLine);
            }
        }
    }
}
