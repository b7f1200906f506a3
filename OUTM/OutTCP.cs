using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.IO;
using System.Text;
using System.Collections;
using DEV_UTILS;



/**
OUTTCP.CS - OUTM TCP-Server
mit diesem Server kommuniziert Nccad

Pro TCP-Client wird automatisch ein Thread erzeugt.
ein Thread lässt sich nur einmal starten.
ein Thread lässt sich nur einmal abschalten.

Bei interner Fehlerbehandlung wird keine Exception weitergeleitet
int ErrorCode vorbelegen mit 0 (=fehlerfrei) und an alle Unterroutinen übergeben.

Nachrichten:

HELLOSERVER / WELCOMECLIENT
HELLO / WELCOMEAGAIN
TIME
BYE / BYEBYE

**/
namespace OUTM{

    /// <summary>
    /// Server side: a listener thread accepts one client at a time and hands it to a ServerThread.
    /// Messages are exchanged through the shared flags in DAT.A rather than through return values.
    /// </summary>
    public class OutTCP{
        #region Definitionen
        public static DAT.COMD myCOMD = new DAT.COMD();
        public static TcpListener listener = null;
        internal static ArrayList threads = new ArrayList();
        /// <summary>
        /// Gate for Run: false while a client is connected. It is set back to true by ServerThread
        /// when its client leaves and by StopServer.
        /// </summary>
        public static bool clientAllowed = true;
        public static TcpClient client;
        private Thread th;
        public delegate void OutCOM_ValueChangedHandler(object sender, OutCOM_ValueChangedEventArgs e);
        public event OutCOM_ValueChangedHandler OutCOM_ValueChanged;
        protected void OnOutCOM_ValueChanged(int sections){
            if (OutCOM_ValueChanged != null) OutCOM_ValueChanged(this, new OutCOM_ValueChangedEventArgs(sections));
        }//END protected void OnOutCOM_ValueChanged(int sections)

        //Event Nothalt
        public delegate void OutCOM_NothaltHandler(object sender, OutCOM_NothaltEventArgs e);
        public event OutCOM_NothaltHandler OutCOM_Nothalt;
        protected void OnOutCOM_Nothalt(){
            if (OutCOM_Nothalt != null) OutCOM_Nothalt(this, new OutCOM_NothaltEventArgs());
        }//END protected void OnOutCOM_Nothalt()

        //Event NothaltError
        public delegate void OutCOM_NothaltErrorHandler(object sender, OutCOM_NothaltErrorEventArgs e);
        public event OutCOM_NothaltErrorHandler OutCOM_NothaltError;
        protected void OnOutCOM_NothaltError(){
            if (OutCOM_NothaltError != null) OutCOM_NothaltError(this, new OutCOM_NothaltErrorEventArgs());
        }//END protected void OnOutCOM_NothaltError()

        //Event RelaisAnAus
        public delegate void OutCOM_RelaisAnAusHandler(object sender, OutCOM_RelaisAnAusEventArgs e);
        public event OutCOM_RelaisAnAusHandler OutCOM_RelaisAnAus;
        protected void OnOutCOM_RelaisAnAus(int relNr, int anAus){
            if (OutCOM_RelaisAnAus != null) OutCOM_RelaisAnAus(this, new OutCOM_RelaisAnAusEventArgs(relNr, anAus));
        }//END protected void OnOutCOM_RelaisAnAus(int relNr, int anAus)

        //Status CNCI
        public const int tcpStarted = 0;
        public const int tcpManual = 1;
        public const int tcpCompiling = 2;
        public const int tcpRunning = 3;
        public const int tcpWaiting = 4;
        public const int tcpError = 5;
        public const int tcpFinished = 6;
        #endregion
               
        public void SendTcpCommand(int NccadCommand, string Description){
        }//END public void SendTcpCommand(int NccadCommand, string Description)

        /// <summary>
        /// ErrorCode is 0 when the listener and accept thread started, -1 otherwise; the error is
        /// shown in a message box instead of being thrown.
        /// </summary>
        public void StartServer(int portnummer, out int ErrorCode){
            ErrorCode = -1;
            IPHostEntry host = Dns.Resolve("localhost");
            IPAddress adresse = host.AddressList[0];

            try{
                listener = new TcpListener(portnummer);
                listener.Start();
                // Must be set before the thread starts, since Run exits at once while
                // TCPserverRuns is false.
                DAT.A.TCPserverRuns = true;

                th = new Thread(new ThreadStart(Run));
                th.Start();
                ErrorCode = 0;
            }
            catch(Exception e){
                System.Windows.Forms.MessageBox.Show("Fehler: \r\n" + e.Message, "ERROR OCCURED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorCode = -1;
                DAT.A.TCPserverRuns = false;
            }//END try catch

        }//END public void StartServer(int portnummer, out int ErrorCode)

        /// <summary>
        /// Blocks until every ServerThread has reset running, polling once a second; the current
        /// client connection is closed first so that a thread blocked in ReadLine ends.
        /// </summary>
        public void StopServer(){
            th.Abort();
            if (client != null) client.Close();

            //alle Threads anhalten.
            IEnumerator ie = threads.GetEnumerator();
            while (ie.MoveNext()){
                ServerThread serverThread = (ServerThread)ie.Current;
                serverThread.stop = true; //Thread wird automatisch beendet.
                while (serverThread.running){
                    Thread.Sleep(1000);
                }//END while (serverThread.running)
            }//END while (ie.MoveNext())

            listener.Stop();
            DAT.A.TCPserverRuns = false;
            clientAllowed = true;
        }//END public void StopServer()

        /// <summary>
        /// Accept loop. While a client is connected (clientAllowed false) it spins without sleeping
        /// until TCPserverRuns drops or the client leaves.
        /// </summary>
        public static void Run(){

            while (DAT.A.TCPserverRuns){
                if (clientAllowed){
                    //Wenn der Listener nicht gestarted ist kommt eine Exception.
                    try{
                    // Restarts the listener after the previous client stopped it; the empty catch
                    // covers the case where it is already running.
                    listener.Start();
                    }catch{}

                    TcpClient connection = listener.AcceptTcpClient();//blockierend! 
                    client = connection;
                    clientAllowed = false;//Der OUTM soll zuerst die Verbindung dicht machen und dann starten....dann erst wieder ein neuer client
                    // The listener is stopped so that further connection attempts are refused
                    // until the current client has said goodbye; both before the client's thread
                    // starts, as that thread opens the gate and the listener again on its goodbye.
                    listener.Stop();
                    new ServerThread(connection);
                }//END if (clientAllowed)
            }//END while (DAT.A.TCPserverRuns)

        }//END public void Run()

        /// <summary>
        /// Only queues the message: the ServerThread picks up TCPdoSend on its next loop pass and
        /// clears it.
        /// </summary>
        public static void SendeMessage(string message)
        {
            DAT.A.TCPoutMessage = message;
            DAT.A.TCPdoSend = true;
        }//END public static void SendeMessage(string message)

        /// <summary>
        /// Returns 0 once the expected line arrives and -1 if an emergency stop (intNothalt) or
        /// StopFlag ended the wait first. It pumps UI messages while waiting, so it can be called
        /// on the UI thread.
        /// </summary>
        public static int WarteAufMessage(string message)
        {
            int retVal = -1;
            ServerThread.received = false;
            DAT.A.TCPinMessage = message;
            DAT.A.TCPdoReceive = true;
            do{
                Application.DoEvents();
            } while (!ServerThread.received && (!DAT.A.intNothalt && !DAT.A.StopFlag));
            if (ServerThread.received) retVal=0;
            // Reset so the next wait does not see this result.
            ServerThread.received = false;
            return retVal;
        }//END public static int WarteAufMessage(string message)

    /// <summary>
    /// Client-side counterpart of WarteAufMessage: repeatedly opens a connection, sends an empty
    /// line and compares the reply with servermessage; an empty reply is no message, an empty
    /// servermessage takes any. The reply taken is left in DAT.A.TCPinMessage. Returns 0 on a
    /// match and -1 on a TCP error or stop.
    /// </summary>
    public static int WarteAufServerMessage(string servermessage)
    {
        
            int ErrorCode = 0;
            int retVal = -1;
            bool data_available = false;
            string strin = "";

            //Das Verhalten ähnelt nun dem Server
            DAT.A.TCPinMessage = servermessage;
            do
            {
                Application.DoEvents();
                strin = TCP_Client.SendAndWait("", true, out ErrorCode);
                if (ErrorCode != 0)
                {
                    break;
                }
                if (strin.Length > 0 && (servermessage.Length == 0 || servermessage.ToLower().Equals(strin.ToLower())))
                {
                    DAT.A.TCPinMessage = strin;
                    data_available = true;
                    retVal = 0;
                }
            } while (!data_available && (!DAT.A.intNothalt && !DAT.A.StopFlag));

            return retVal;
        }//END public static int WarteAufServerMessage(string servermessage)

        public string addCrLf(string str){
            str = str + "\r\n";
            return str;
        }//END public string addCrLf(string str)
    }//END public class OutTCP


    /// <summary>
    /// One instance per accepted client, running on its own thread. received is static and shared
    /// with OutTCP.WarteAufMessage, so only one client can be served at a time.
    /// </summary>
    class ServerThread{
        #region Definitionen
        public static bool received = false;
        public bool stop = false;
        public bool running = false;
        private TcpClient connection;
        #endregion
                

        /// <summary>
        /// Konstruktor der Thread-Klasse - Default-Konstruktor
        /// </summary>
        public ServerThread(TcpClient connection){
            this.connection = connection;
            Thread t = new Thread(new ThreadStart(Run));
            // Listed before it starts: StopServer stops the listed threads, and its Abort of the
            // accept loop may fall right after this constructor.
            OutTCP.threads.Add(this);
            t.Start();
        }//END public ServerThread(TcpClient connection)

        /// <summary>
        /// Reduced loop without the handshake and HELLO/TIME answers.
        /// </summary>
        public void Run_short()
        {
            running = true;

            Stream stClientStream = connection.GetStream();
            StreamReader reader = new StreamReader(connection.GetStream());
            bool doOp = true;
            while (doOp)
            {
                Application.DoEvents();
                if (DAT.A.TCPdoSend)
                {
                    DAT.A.TCPdoSend = false;

                    try
                    {
                        string outstr = DAT.A.TCPoutMessage;
                        if (outstr.Length > 0)
                        {
                            TextDatei.BugPrint("TCP-SendBytes;strOut: " + outstr, true);
                            Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(outstr + "\r\n");
                            stClientStream.Write(bytes, 0, bytes.Length);
                            Console.Beep(2500, 150);
                        }
                        doOp = !stop;
                    }
                    catch (Exception)
                    {
                        doOp = false;
                    }//END try catch


                }//END if (DAT.TCPdoSend)

                if (DAT.A.TCPdoReceive)
                {
                    // received is cleared before every blocking read, so a waiter only sees a
                    // match from the current read.
                    received = false;

                    try
                    {

                        // ReadLine blocks here; the stop flag is only checked after a line arrives
                        // or the connection drops.
                        string strin = reader.ReadLine();
                        Byte[] streamIn = System.Text.Encoding.ASCII.GetBytes(strin);
                        TextDatei.BugPrint("Thread.Run() => strIn: " + strin, true);

                        if (strin.Length > 0)
                        {
                            if (strin.ToLower().Equals(DAT.A.TCPinMessage.ToLower()))
                            {
                                DAT.A.TCPdoReceive = false;
                                received = true;
                            }
                            else if (strin.ToLower().Equals("BYE".ToLower()))
                            {
                                DAT.A.TCPdoReceive = false;
                                received = false;
                                // Re-enables accepting so Run can take the next client once this
                                // thread ends; the gate opens after the listener runs, as Run
                                // starts it too when it finds the gate open.
                                OutTCP.listener.Start();
                                OutTCP.clientAllowed = true;
                                doOp = false;
                                break;
                            }
                        }
                        doOp = !stop;
                    }
                    catch (Exception)
                    {
                        doOp = false;
                        received = false;
                    }
                }//END if (DAT.TCPdoReceive) 

            }//END while (doOp)

            connection.Close();
            Console.Beep(1500, 500);

            running = false;

        }//END public void Run_short()

        /// <summary>
        /// Full protocol loop. It first queues WELCOMECLIENT and expects HELLOSERVER. The send
        /// branch runs before the receive branch in each pass, so a queued reply leaves before the
        /// next read.
        /// </summary>
        public void Run()
        {
            running = true;

            Stream stClientStream = connection.GetStream();
            StreamReader reader = new StreamReader(connection.GetStream());
            bool eigeneAntwort = false;
            string outstr = "";
            string strin = "";
            bool doOp = true;
            // The greeting is sent before anything is read, so the client receives WELCOMECLIENT
            // even before its HELLOSERVER is processed.
            DAT.A.TCPoutMessage = "WELCOMECLIENT";
            DAT.A.TCPdoSend = true;
            DAT.A.TCPinMessage = "HELLOSERVER";
            DAT.A.TCPdoReceive = true;
            while (doOp)
            {
                Application.DoEvents();
                if (DAT.A.TCPdoSend)
                {
                    DAT.A.TCPdoSend = false;

                    try
                    {
                        // eigeneAntwort set means this thread chose the reply itself
                        // (WELCOMEAGAIN, BYEBYE, time); it must not be overwritten by
                        // TCPoutMessage.
                        if (!eigeneAntwort)
                        {
                            outstr = DAT.A.TCPoutMessage;
                        }
                        eigeneAntwort = false;
                        if (outstr.Length > 0)
                        {
                            Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(outstr + "\r\n");
                            stClientStream.Write(bytes, 0, bytes.Length);
                        }
                        doOp = !stop;
                        // BYEBYE is checked after it was written, so the client receives the
                        // farewell before the connection closes and the listener reopens.
                        if (outstr.ToLower().Equals("BYEBYE".ToLower()))
                        {
                            DAT.A.TCPdoReceive = false;
                            DAT.A.TCPdoSend = false;
                            received = false;
                            // The gate opens at the end of Run, once this connection is closed.
                            OutTCP.listener.Start();
                            doOp = false;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        doOp = false;
                    }//END try catch
                }//END if (DAT.TCPdoSend)

                if (DAT.A.TCPdoReceive)
                {
                    received = false;

                    try
                    {
                        strin = reader.ReadLine();
                        if (strin.Length > 0)
                        {
                            // Cleared for any non-empty line; the branches below set it again when
                            // the conversation continues.
                            DAT.A.TCPdoReceive = false;
                            if (strin.ToLower().Equals(DAT.A.TCPinMessage.ToLower()))
                            {//das erwartete Teilprogramm.
                                received = true;
                            }
                            else if (strin.ToLower().Equals("HELLO".ToLower()))
                            {//Verbindung erneut erklären
                                outstr = "WELCOMEAGAIN";
                                eigeneAntwort = true;
                                DAT.A.TCPdoReceive = DAT.A.TCPdoSend = true;
                            }
                            else if ((strin.ToLower().Equals("BYE".ToLower())) || (strin.ToLower().Equals("BYEBYE".ToLower())))
                            {
                                outstr = "BYEBYE";
                                eigeneAntwort = true;
                                DAT.A.TCPdoReceive = DAT.A.TCPdoSend = true;
                            }
                            else if (strin.ToLower().Equals("TIME".ToLower()))
                            {
                                // The time text follows the current culture's format, so clients
                                // must not expect a fixed layout.
                                outstr = System.DateTime.Now.ToString();
                                eigeneAntwort = true;
                                DAT.A.TCPdoReceive = DAT.A.TCPdoSend = true;
                            }
                            else
                            {//keine bekannte Nachricht
                                // Unknown lines are ignored and reading resumes; an empty line
                                // does the same because TCPdoReceive is not touched.
                                DAT.A.TCPdoReceive = true;
                            }
                        }
                        doOp = !stop;
                    }
                    catch (Exception)
                    {
                        // A null from ReadLine (client disconnected) also ends here through the
                        // exception on strin.Length.
                        doOp = false;
                        received = false;
                    }
                }//END if (DAT.TCPdoReceive)



            }//END while (doOp)


            // Closed on every exit from the loop; running is cleared last so that StopServer can
            // stop waiting.
            connection.Close();
            Console.Beep(1500, 500);
            OutTCP.clientAllowed = true;
            running = false;

            
        }//END public void Run()

        private static void delay(int zeit)
        {
            int t = Environment.TickCount;
            while ((Environment.TickCount - t) < zeit)
            { Application.DoEvents(); }
        }

    }//END class ServerThread

}
