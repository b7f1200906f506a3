/*
 * Provides static helpers: a timestamped log collected in one shared static string, and a deep
 * copy of an object made by a serialization round trip.
 */
using KOSY_UTILS;
using System;
using System.Windows.Forms;

namespace nccad
{
    class PARAMETER
    {

        public static string message = "";
        public static StringUtils mySU = new StringUtils();
        public static void CompleteIPCerrormessage(string message)
        {
            string hrtstrng = "";
            // The format gives hours, minutes, seconds and hundredths, e.g. 14:03:27:51.
            hrtstrng = DateTime.Now.ToString("HH:mm:ss:ff");
            // Collected on one line, as the LOGGING key of the job's [RETURN] section takes it.
            PARAMETER.message += hrtstrng + " " + message.Replace("\r\n", " ") + "; ";
        }
        /// <summary>
        /// Any serialization failure, such as a non-serializable type in the graph, shows a message
        /// box and returns null.
        /// </summary>
        public static object MachTiefeKopie(object original)
        {
            object result = null;
            try
            {
                using (System.IO.MemoryStream originalStream = new System.IO.MemoryStream())
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Serialize(originalStream, original);
                    // Rewinds the stream; otherwise Deserialize would start reading at the end.
                    originalStream.Position = 0;
                    result = bf.Deserialize(originalStream);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }
    }
}
