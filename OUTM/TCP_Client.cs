/*
 * Acts as the TCP client side: each SendAndWait call opens a new connection to the host and port
 * held in DAT.A, writes one CR LF terminated ASCII line, reads at most one reply line if asked,
 * and then closes the socket. ContactServer uses it for the HELLOSERVER/WELCOMECLIENT greeting,
 * and OutTCP.WarteAufServerMessage polls it with empty lines. Errors are shown in a message box
 * and reported as ErrorCode 119, and an empty string is then returned.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;
using DEV_UTILS;

namespace OUTM
{
    public static class TCP_Client
    {
        public static string SendAndWait(string outMessage, bool waitForAnswer, out int ErrorCode)
        {
            ErrorCode = 0;
            string retVal = "";
            string strIn = "";
            try
            {
                TcpClient clientSocket = new TcpClient(DAT.A.TcpServerName, DAT.A.TcpServerPort);
                StreamReader reader = new StreamReader(clientSocket.GetStream());
                System.IO.Stream docStream = clientSocket.GetStream();
                bool waitFA = waitForAnswer;
                // An empty outMessage still goes out as a bare CR LF line, which is the form the
                // polling in WarteAufServerMessage sends.
                if (outMessage.Length >= 0)
                {
                    try
                    {
                        byte[] StreamArray = Encoding.ASCII.GetBytes(outMessage + "\r\n");
                        docStream.Write(StreamArray, 0, StreamArray.Length);
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("TCP-Fehler aufgetreten:\r\n\t" + e.Message);
                        ErrorCode = 119;
                        // With the write failed, no reply is read, so the method returns "" with
                        // ErrorCode 119.
                        waitFA = false;
                    }
                }

                while (waitFA)
                {
                    try
                    {
                        // The flag is cleared before reading, so the loop reads exactly one line
                        // whichever branch runs.
                        waitFA = false;
                        strIn = reader.ReadLine();
                        if (strIn.Length >= 0)
                        {
                            // A WELCOMECLIENT reply or any unknown line becomes the return value,
                            // while "stop" and "bye" leave it "", so callers see those two as no
                            // message; "bye" is also answered with BYE.
                            if (strIn.ToLower().Equals("welcomeclient"))
                            {
                                retVal = strIn;
                            }
                            else if (strIn.ToLower().Equals("stop"))
                            { }
                            else if (strIn.ToLower().Equals("bye"))
                            {
                                outMessage = "BYE";
                                try
                                {
                                    byte[] StreamArray = Encoding.ASCII.GetBytes(outMessage + "\r\n");
                                    docStream.Write(StreamArray, 0, StreamArray.Length);
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show("TCP-Fehler aufgetreten:\r\n\t" + ex.Message);
                                    ErrorCode = 119;
                                }

                            }
                            else
                            {
                                retVal = strIn;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("TCP-Fehler aufgetreten:\r\n\t" + e.Message);
                        waitFA = false;
                        ErrorCode = 119;
                    }//END try catch
                }//END while (waitFA)

                clientSocket.Close();
            }
            catch (Exception e)
            {
                ErrorCode = 119;
                System.Windows.Forms.MessageBox.Show("TCP-Fehler aufgetreten:\r\n\t" + e.Message);
            }
            return retVal;
        }//END SendAndWait(string outMessage, bool waitForAnswer, out int ErrorCode)

        /// <summary>
        /// Busy-waits zeit milliseconds by Environment.TickCount, pumping UI messages meanwhile.
        /// </summary>
        private static void delay(int zeit)
        {
            int t = Environment.TickCount;
            while ((Environment.TickCount - t) < zeit)
            { Application.DoEvents(); }
        }

        public static bool ContactServer()
        {
            int ErrorCode;
            bool retVal = false;
            string answer = "WELCOMECLIENT";
            string strIn = SendAndWait("HELLOSERVER", true, out ErrorCode);
            // The match ignores case; on any TCP error strIn is "", so the result is false.
            if (strIn.ToLower().Equals(answer.ToLower())) retVal = true;

            return retVal;
        }//END public static bool ContactServer()
    }//END public static class TCP_Client
}
