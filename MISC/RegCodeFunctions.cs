using System;
using System.Net.Sockets;

namespace MISC
{
    /// <summary>
    /// Stand-in for the maker's registration-code check, which is not in the tree and can't be
    /// had: no rule is known by which a code is valid, so every code is refused and
    /// DAT.A.IsRegistred, set from this check, stays false.
    /// </summary>
    public static partial class RegCodeFunctions
    {
        public static bool VerifyRegCode(string RegCode)
        {
            return false;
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
