/*
 * Runs a text command loop over TCP that loads NC programs from disk and executes them, and also
 * opens the bar-feed parameter dialog. Each pass waits for a server message, picks a branch by
 * case-insensitive prefix, and sets a reply in DAT.A.TCPoutMessage before raising DAT.A.TCPdoSend.
 * The loaded program lives in the shared DAT.A.NC_Daten and DAT.A.NC_Daten_Zaehler, so an EXECFILE
 * command runs whatever an earlier LOADFILE left there. Execution is always framed by
 * SendRunMode(255) before and SendRunMode(0) after, with ProgAusfVorbereiten and
 * ProgAusfNachbereiten around it.
 */
namespace nccad
{
    public class TcpHandler
    {
        private frmTcpDialog myTcpDialog;
        private OUTM.OutCOM myOC = new OUTM.OutCOM();
        /// <summary>
        /// Reads NC files into DAT.A.NC_Daten for both load commands.
        /// </summary>
        private INTERPRETER.NCEditorFunktionen myNCEditorFunkt = new INTERPRETER.NCEditorFunktionen();

        public TcpHandler(frmTcpDialog meinTcpDialog)
        {
            myTcpDialog = meinTcpDialog;
        }
        /// <summary>
        /// Hier kommen alle TCP-Befehle für die G-Code-Bearbeitung an
        /// </summary>
        public void HandleTcpCommands()
        {
            string StartFilePath = "";
            int fehlercode=0;
            int runModeFehler = 0;
            int z = 0;

            // The bit with value 8 in FeatureFlag decides whether the HSF server is started, once,
            // before the first message is awaited.
            if ((DAT.A.CustSet.FeatureFlag & 8) == 8)
            {
                frmMaster.myHSF.StarteServer();
            }
            do
            {
                System.Windows.Forms.Application.DoEvents();
                myTcpDialog.ZeigeTcpMeldung("WARTE AUF TCP-MESSAGE");
                OUTM.OutTCP.WarteAufServerMessage("");
                // Both transfer flags are cleared right after a message arrives, so each pass
                // starts with no pending send.
                DAT.A.CustSet.TcpMessageReceived = false;
                DAT.A.TCPdoReceive = DAT.A.TCPdoSend = false;

                //--- Datei von Server holen --------------------------------------------
                if (DAT.A.TCPinMessage.ToLower().StartsWith("LOADFILE".ToLower()))
                {
                    myTcpDialog.ZeigeTcpMeldung("LOADFILE");
                    // Remove(0, 8) drops the eight characters of the prefix, so "loadfile
                    // part.nc" becomes "part.nc" after Trim.
                    StartFilePath = DAT.A.TCPinMessage.Remove(0, 8).Trim(); // LOADFILE abschneiden 
                    myTcpDialog.ZeigeTcpMeldung("LOADFILE: " + StartFilePath);
                    if (System.IO.File.Exists(StartFilePath))
                    {
                        // Loading a file also records it as the start file and sets RunOnce, even
                        // though this branch never executes it.
                        DAT.A.CustSet.LoadStartFile = true;
                        DAT.A.CustSet.StartFilePathFileName = StartFilePath;
                        DAT.A.CustSet.RunOnce = true;
                        // The count returned here decides the reply. Zero lines gives FILEEMPTY
                        // even when the file exists.
                        DAT.A.NC_Daten_Zaehler = myNCEditorFunkt.NC_einlesen(StartFilePath, ref z, ref fehlercode, true);
                        // A read error leaves no program to run (as the editor's check does).
                        if (fehlercode != 0) DAT.A.NC_Daten_Zaehler = 0;
                        if (DAT.A.NC_Daten_Zaehler > 0)
                        {
                            DAT.A.TCPoutMessage = "FILELOADED";
                        }
                        else
                        {
                            DAT.A.TCPoutMessage = "FILEEMPTY";
                        }//if (DAT.A.NC_Daten_Zaehler > 0)
                    }
                    else
                    {
                        DAT.A.TCPoutMessage = "FILENOTFOUND";
                    }
                } //if (DAT.A.TCPinMessage.ToLower().StartsWith("LOADFILE".ToLower()))
                // ------------Befehl Start---------------------
                else if (DAT.A.TCPinMessage.ToLower().StartsWith("EXECFILE".ToLower()))
                {
                    myTcpDialog.ZeigeTcpMeldung("EXECFILE");
                    // A count of 0 means no usable program is loaded, so nothing is sent to the
                    // machine.
                    if (DAT.A.NC_Daten_Zaehler > 0)
                    {
                        DAT.A.CustSet.RunOnce = true;
                        frmMaster.myHSF.ProgAusfVorbereiten(out fehlercode);

                        // The run-mode result replaces the preparation result in fehlercode. The
                        // program only runs if switching to run mode succeeded.
                        frmMaster.myOutCOM.SendRunMode(255, out fehlercode);

                        if (fehlercode == 0)
                        {
                            frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, false, out fehlercode);

                            // The error from leaving run mode goes into its own variable so it
                            // cannot overwrite an execution error.
                            frmMaster.myOutCOM.SendRunMode(0, out runModeFehler);

                            // Post-processing runs even when execution failed, and it can change
                            // fehlercode through ref.
                            frmMaster.myHSF.ProgAusfNachbereiten(ref fehlercode);

                            // An execution or post-processing error takes precedence. The run-mode
                            // error is reported only when everything else returned 0.
                            if (fehlercode == 0)
                                fehlercode = runModeFehler;
                            if (fehlercode == 0)
                            {
                                DAT.A.TCPoutMessage = "FILEEXECUTED";
                            }
                            else
                            {
                                DAT.A.TCPoutMessage = "ERROROCCURED (ERRORNUMBER: " + fehlercode.ToString() + ")";
                            }//if (fehlercode == 0)
                        }
                        else
                        {
                            DAT.A.TCPoutMessage = "ERROROCCURED (ERRORNUMBER: " + fehlercode.ToString() + ")";
                        } // if (fehlercode == 0)
                    }
                    else
                    {
                        DAT.A.TCPoutMessage = "FILEEMPTY";
                    } //if (DAT.A.NC_Daten_Zaehler > 0)
                    
                } //if (DAT.A.TCPinMessage == "EXECFILE")
                // ------------Befehl LOADEXECFILE---------------------
                else if (DAT.A.TCPinMessage.ToLower().StartsWith("LOADEXECFILE".ToLower()))
                {
                    myTcpDialog.ZeigeTcpMeldung("LOADEXECFILE");
                    // Remove(0, 12) strips the twelve-character LOADEXECFILE prefix before the
                    // path is trimmed.
                    StartFilePath = DAT.A.TCPinMessage.Remove(0, 12).Trim(); // LOADEXECFILE abschneiden 
                    myTcpDialog.ZeigeTcpMeldung("LOADFILE: \r\n" + StartFilePath);

                    if (System.IO.File.Exists(StartFilePath))
                    {
                        DAT.A.CustSet.LoadStartFile = true;
                        DAT.A.CustSet.StartFilePathFileName = StartFilePath;
                        DAT.A.CustSet.RunOnce = true;
                        DAT.A.NC_Daten_Zaehler = myNCEditorFunkt.NC_einlesen(StartFilePath, ref z, ref fehlercode, true);
                        // A read error leaves no program to run (as the editor's check does).
                        if (fehlercode != 0) DAT.A.NC_Daten_Zaehler = 0;
                        if (DAT.A.NC_Daten_Zaehler > 0)
                        {

                            myTcpDialog.ZeigeTcpMeldung("FILELOADED: \r\n" + StartFilePath);
                            // Before execution starts, the outgoing text is set to EXECFILE and
                            // the send flag is raised. The final result overwrites TCPoutMessage
                            // after the run.
                            DAT.A.TCPoutMessage = "EXECFILE";
                            DAT.A.TCPdoSend = true;
                            frmMaster.myHSF.ProgAusfVorbereiten(out fehlercode);

                            frmMaster.myOutCOM.SendRunMode(255, out fehlercode);

                            if (fehlercode == 0)
                            {
                                myTcpDialog.ZeigeTcpMeldung("EXECUTEFILE: \r\n" + StartFilePath);
                                frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, false, out fehlercode);

                                frmMaster.myOutCOM.SendRunMode(0, out runModeFehler);

                                frmMaster.myHSF.ProgAusfNachbereiten(ref fehlercode);

                                if (fehlercode == 0)
                                    fehlercode = runModeFehler;
                                if (fehlercode == 0)
                                {
                                    DAT.A.TCPoutMessage = "FILEEXECUTED";
                                }
                                else
                                {
                                    DAT.A.TCPoutMessage = "ERROROCCURED (ERRORNUMBER: " + fehlercode.ToString() + ")";
                                }//if (fehlercode == 0)
                            }
                            else
                            {
                                DAT.A.TCPoutMessage = "ERROROCCURED (ERRORNUMBER: " + fehlercode.ToString() + ")";
                            } // if (fehlercode == 0)
                        }
                        else
                        {
                            DAT.A.TCPoutMessage = "FILEEMPTY";
                        }//if (DAT.A.NC_Daten_Zaehler > 0)
                    }
                    else
                    {
                        DAT.A.TCPoutMessage = "FILENOTFOUND";
                    }
                } //if (DAT.A.TCPinMessage == "LOADEXECFILE")
                // -------------nicht anerkannter Befehl----------------------------
                else
                {
                    // Any other text, including an empty message, gets this reply.
                    DAT.A.TCPoutMessage = "NOTACKNOWLEDGE";
                    
                }
                // The reply is shown for every branch and then flagged for sending, one reply per
                // received message.
                myTcpDialog.ZeigeTcpMeldung(DAT.A.TCPoutMessage, true);
                DAT.A.TCPdoSend = true;



            } while (DAT.A.CustSet.TCPmode);

        }
    }
    /// <summary>
    /// Opens the bar-feed parameter dialog it was given at construction.
    /// </summary>
    class StangenVorschubHandling
    {

        private frmStangenVorschubParameter mySVP;

        public StangenVorschubHandling(frmStangenVorschubParameter meinSVP)
        {
            mySVP = meinSVP;
        }

        public void InitStangenVorschub()
        {
            // ShowDialog is modal, so this call returns only after the dialog is closed.
            mySVP.ShowDialog();
        }

    }
    //END CLASS StangenVorschubHandling
}
