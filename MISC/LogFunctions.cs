using System;
using System.Globalization;
using System.IO;

namespace MISC
{
    /// <summary>
    /// Bits of DAT.A.LogSettings.LogMode (the "LogMode" key of the [Logging] section).
    /// </summary>
    [Flags]
    public enum LogFlags
    {
        /// <summary>Bytes received on the serial line.</summary>
        logSerial = 1,
    }

    /// <summary>
    /// Logging of the serial traffic with the controller into the log file that OutCOM opens
    /// (DAT.A.LogSettings.logStreamWriter); callers check DevFlagLogging, LogType and LogMode.
    /// One line per byte: optional time stamp (TimeStampFormat), direction (TX sent, RX
    /// received), the byte in hex and, with showControlCodes, the name of an ASCII control code.
    /// Received bytes are logged either when they are put into the receive buffer or when they
    /// are read from it, never both: ignoreWriteRecBuf drops the first, ignoreReadRecBuf the
    /// second.
    /// </summary>
    public static class LogFunctions
    {
        private static readonly object sync = new object();

        private static readonly string[] Steuerzeichen =
        {
            "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
            "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US",
        };

        /// <summary>One byte; Senden is true for a sent byte, false for a received one.</summary>
        public static void LogData(int Data, bool Senden)
        {
            LogData(Data, Senden, false);
        }

        /// <summary>
        /// One byte; InEmpfangspuffer marks a received byte logged as it is put into the
        /// receive buffer (DataReceived), the other received bytes are logged as they are read.
        /// </summary>
        public static void LogData(int Data, bool Senden, bool InEmpfangspuffer)
        {
            if (!Senden)
            {
                if (InEmpfangspuffer && DAT.A.LogSettings.ignoreWriteRecBuf) return;
                if (!InEmpfangspuffer && DAT.A.LogSettings.ignoreReadRecBuf) return;
            }
            Schreibe(new[] { Zeile(Data, Senden) });
        }

        /// <summary>All bytes of a sent array.</summary>
        public static void LogData(byte[] Daten)
        {
            LogData(Daten, Daten.Length - 1);
        }

        /// <summary>The sent bytes Daten[0] to Daten[Count] (Count + 1 bytes).</summary>
        public static void LogData(byte[] Daten, int Count)
        {
            int anzahl = Math.Min(Count + 1, Daten.Length);
            if (anzahl <= 0) return;
            string[] zeilen = new string[anzahl];
            for (int i = 0; i < anzahl; i++)
                zeilen[i] = Zeile(Daten[i], true);
            Schreibe(zeilen);
        }

        private static string Zeile(int Data, bool Senden)
        {
            string zeile = string.Empty;
            if (DAT.A.LogSettings.withTimeStamp)
            {
                string format = DAT.A.LogSettings.TimeStampFormat;
                zeile = (string.IsNullOrEmpty(format) ? DateTime.Now.ToString(CultureInfo.InvariantCulture)
                                                     : DateTime.Now.ToString(format, CultureInfo.InvariantCulture)) + " ";
            }
            zeile += (Senden ? "TX " : "RX ") + (Data & 0xFF).ToString("X2", CultureInfo.InvariantCulture);
            if (DAT.A.LogSettings.showControlCodes)
            {
                int b = Data & 0xFF;
                if (b < Steuerzeichen.Length) zeile += " <" + Steuerzeichen[b] + ">";
                else if (b == 0x7F) zeile += " <DEL>";
            }
            return zeile;
        }

        private static void Schreibe(string[] Zeilen)
        {
            lock (sync)
            {
                TextWriter writer = DAT.A.LogSettings.logStreamWriter;
                if (writer == null) return;
                foreach (string zeile in Zeilen) writer.WriteLine(zeile);
                writer.Flush();
            }
        }
    }
}
