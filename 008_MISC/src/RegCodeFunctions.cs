using System;
using System.Net.Sockets;

namespace MISC
{
    /// <summary>
    /// Registration code: "NNNNN-VV", a five-digit number, '-', and two check digits (the two
    /// fields of frmRegCodeInsert). The check digits follow the rule of the licence key check in
    /// Lizenzierung.Decode_Lizenz_String: each digit of the number is weighted with the digit
    /// weights of the licence key, and the check digits are the hundreds and the tens digit of
    /// the weighted sum. A code that is not of this form or whose check digits do not match is
    /// refused; DAT.A.IsRegistred is set from this check.
    /// </summary>
    public static partial class RegCodeFunctions
    {
        public static bool VerifyRegCode(string RegCode)
        {
            if (RegCode == null) return false;
            string code = RegCode.Trim();

            if (code.Length != 8 || code[5] != '-') return false;
            for (int i = 0; i < code.Length; i++)
            {
                if (i == 5) continue;
                if (code[i] < '0' || code[i] > '9') return false;
            }

            int summe = 0;
            for (int i = 0; i < 5; i++)
                summe += Ziffergewicht(code[i]);

            int hunderter = (summe / 100) % 10;
            int zehner = (summe / 10) % 10;
            return (code[6] - '0') == hunderter && (code[7] - '0') == zehner;
        }

        // Digit weights of the licence key (Lizenzierung.Decode_Lizenz_Stelle).
        private static int Ziffergewicht(char Ziffer)
        {
            switch (Ziffer)
            {
                case '1': return 17;
                case '2': return 26;
                case '3': return 32;
                case '4': return 20;
                case '5': return 92;
                case '6': return 64;
                case '7': return 42;
                case '8': return 25;
                case '9': return 23;
                case '0': return 32;
                default: return 0;
            }
        }

        /// <summary>
        /// True when the vendor's web server (the host the update and registration links open)
        /// answers on port 80 within three seconds.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            return CheckInternetConnection("www.vendor.example");
        }

        public static bool CheckInternetConnection(string Host)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult ar = client.BeginConnect(Host, 80, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(3000)) return false;
                    client.EndConnect(ar);
                    return client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
