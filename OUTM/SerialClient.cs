using System;
using System.IO.Ports;
using System.Threading;

namespace OUTM
{
    /// <summary>
    /// The controller line with its own receive thread (DAT.A.DevFlagComThreading): the thread
    /// moves every received byte into DAT.A.SerReceiveBuffer, from which OutCOM's read functions
    /// take them (ReadAndRemove); Transmit writes on the caller's thread.
    /// </summary>
    public class SerialClient : IDisposable
    {
        public SerialPort _serialPort;
        private Thread empfangsThread;
        private volatile bool laeuft;

        public SerialClient(string port, int baudRate)
        {
            _serialPort = new SerialPort(port, baudRate);
            // Short reads let the thread see Dispose without waiting for a byte.
            _serialPort.ReadTimeout = 50;
        }

        /// <summary>Rate of the line.</summary>
        public int BaudRate
        {
            get { return _serialPort.BaudRate; }
        }

        /// <summary>True while the line is open and its receive thread runs.</summary>
        public bool isRunning
        {
            get { return laeuft && _serialPort.IsOpen; }
        }

        /// <summary>Opens the line and starts the receive thread; a line that will not open throws.</summary>
        public void OpenConn()
        {
            _serialPort.Open();
            laeuft = true;
            empfangsThread = new Thread(Empfangen);
            empfangsThread.IsBackground = true;
            empfangsThread.Start();
        }

        public void Transmit(byte[] daten)
        {
            _serialPort.Write(daten, 0, daten.Length);
        }

        private void Empfangen()
        {
            byte[] puffer = new byte[4096];
            while (laeuft)
            {
                int anzahl;
                try
                {
                    anzahl = _serialPort.Read(puffer, 0, puffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The line was closed (Dispose) or is gone.
                    break;
                }
                var liste = DAT.A.SerReceiveBuffer;
                lock (liste)
                {
                    for (int i = 0; i < anzahl; i++)
                    {
                        liste.Add(puffer[i]);
                        if (DAT.A.DevFlagLogging && DAT.A.LogSettings.LogType == 1 && (DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                            MISC.LogFunctions.LogData(puffer[i], false, true);
                    }
                }
            }
            laeuft = false;
        }

        /// <summary>Stops the receive thread and closes the line.</summary>
        public void Dispose()
        {
            laeuft = false;
            if (empfangsThread != null && empfangsThread != Thread.CurrentThread)
                empfangsThread.Join(1000);
            try
            {
                _serialPort.Close();
            }
            catch (Exception)
            {
            }
            _serialPort.Dispose();
        }
    }
}
