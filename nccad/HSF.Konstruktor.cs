/*
 * Wires this partial HSF class to events raised by the COM output, the axis mover and the NC data
 * interpreter, so their value changes, emergency stops, relay switches, waits and errors reach
 * handler methods of HSF. It also builds short NC command strings that switch one numbered relay
 * or digital output, and runs a ten-second progress dialog that blocks its caller while the
 * message loop keeps running. The constructor must run before the other members are used, because
 * it stores the injected collaborators and subscribes the handlers.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;


namespace nccad
{
    public partial class HSF
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these helper instances already
        /// exist when the constructor stores its four arguments and subscribes the event handlers.
        /// </summary>
        private OUTM.OutTCP myOutTCP = new OUTM.OutTCP();
        private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();
        private INTERPRETER.NCEditorFunktionen myNCEditorFunkt = new INTERPRETER.NCEditorFunktionen();
        private KOSY_UTILS.KeyboardUtils myKU = new KOSY_UTILS.KeyboardUtils();
        private KOSY_UTILS.KeyboardUtils myKBU = new KOSY_UTILS.KeyboardUtils();
        private INI_FILE_HANDLING.IFH myIFH = new INI_FILE_HANDLING.IFH();
        #region Constructor

        #region Event TeachIn
        /// <summary>
        /// Handler signature for teach-in notifications; the command text reaches subscribers
        /// inside HSF_TeachInEventArgs.
        /// </summary>
        public delegate void HSF_TeachInHandler(object sender, HSF_TeachInEventArgs Args);

        /// <summary>
        /// Custom accessors make adding and removing a subscriber synchronized on this instance, so
        /// concurrent subscriptions from several threads are serialized.
        /// </summary>
        public event HSF_TeachInHandler HSF_TeachIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { o += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { o -= value; }
        }

        /// <summary>
        /// Raises HSF_TeachIn with the given command; with no subscriber the call does nothing and
        /// no event arguments are created.
        /// </summary>
        protected void OnHSF_TeachIn(string befehl)
        {
            if (o != null)
            {
                o(this,new HSF_TeachInEventArgs(befehl));
            }
        }
        #endregion

        /// <summary>
        /// The arguments are stored first, because the handler hookups that follow read these
        /// fields to reach each event source.
        /// </summary>
        public HSF(
                        frmHandsteuerung meinHDSTRG,
                        OUTM.OutCOM meinOutCOM,
                        KOSY_MOVE.Move_Kosy meinMoveKosy,
                        INTERPRETER.NcDatenInterpreter meinNcDI
                  )
        {

            myHDSTRG = meinHDSTRG;
            myOutCOM = meinOutCOM;
            myMoveKosy = meinMoveKosy;
            myNcDI = meinNcDI;
            
            // Some handlers, such as ShowCurrentValues, Nothalt, NothaltError, ShowError and
            // RelaisAlleAus, are subscribed to more than one source, so each must work whichever
            // object raised the event.
            myOutCOM.OutCOM_ValueChanged += new OUTM.OutCOM.OutCOM_ValueChangedHandler(ShowCurrentValues);
            myOutCOM.OutCOM_Nothalt += new OUTM.OutCOM.OutCOM_NothaltHandler(Nothalt);
            myOutCOM.OutCOM_NothaltError += new OUTM.OutCOM.OutCOM_NothaltErrorHandler(NothaltError);
            myOutCOM.OutCOM_RelaisAnAus += new OUTM.OutCOM.OutCOM_RelaisAnAusHandler(RelaisAnAus);
            myOutCOM.OutCOM_RelaisAlleAus += new OUTM.OutCOM.OutCOM_RelaisAlleAusHandler(RelaisAlleAus);
            myNcDI.NcDI_RelaisAlleAus += new INTERPRETER.NcDatenInterpreter.NcDI_RelaisAlleAusHandler(RelaisAlleAus);
            myNcDI.NcDI_WaitReturn += new INTERPRETER.NcDatenInterpreter.NcDI_WaitReturnHandler(WaitReturn);

            myMoveKosy.MoveKosy_ValueChanged += new KOSY_MOVE.Move_Kosy.MoveKosy_ValueChangedHandler(ShowCurrentValues);
            myMoveKosy.MoveKosy_Nothalt += new KOSY_MOVE.Move_Kosy.MoveKosy_NothaltHandler(Nothalt);
            myMoveKosy.MoveKosy_NothaltError += new KOSY_MOVE.Move_Kosy.MoveKosy_NothaltErrorHandler(NothaltError);
            myMoveKosy.MoveKosy_ShowError += new KOSY_MOVE.Move_Kosy.MoveKosy_ShowErrorHandler(ShowError);

            myNcDI.NcDI_ValueChanged += new INTERPRETER.NcDatenInterpreter.NcDI_ValueChangedHandler(ShowCurrentValues);
            myNcDI.NcDI_ShowError += new INTERPRETER.NcDatenInterpreter.NcDI_ShowErrorHandler(ShowError);
            myNcDI.NcDI_WaitForDIN += new INTERPRETER.NcDatenInterpreter.NcDI_WaitForDINHandler(WarteAufSchalter);
            myNcDI.NcDI_WaitForParameter += new INTERPRETER.NcDatenInterpreter.NcDI_WaitForParameterHandler(WarteAufParameter);
            myNcDI.NcDI_CountDown += new INTERPRETER.NcDatenInterpreter.NcDI_CountDownHandler(CountDown);
            myNcDI.NcDI_ChangeTool += new INTERPRETER.NcDatenInterpreter.NcDI_ChangeToolHandler(ChangeTool);
            myNcDI.NcDI_WaitForTemperature += new INTERPRETER.NcDatenInterpreter.NcDI_WaitForTemperatureHandler(WarteAufTemperature);
            myNcDI.NcDI_WaitForTemperature_Typ2 += new INTERPRETER.NcDatenInterpreter.NcDI_WaitForTemperature_Typ2Handler(WarteAufTemperature_Typ2);
            myNcDI.NcDI_Activate += new INTERPRETER.NcDatenInterpreter.NcDI_ActivateHandler(ActivateHandsteuerung);
        }
        #endregion

        /// <summary>
        /// Builds "M10 O" plus relay number, a dot and 1 or 0; for example relay 3 with Einschalten
        /// true gives "M10 O3.1" and ErrorCode 0.
        /// </summary>
        public String GeneriereNcStringRelais(int RelaisNummer, Boolean Einschalten, out int ErrorCode)
        {
            String myResult = "";
            String myResult2 = "M10 O";
            String myResult3 = "";

            ErrorCode = 0;

            // Only relay numbers 1 to 8 are accepted; any other value, including 0 or a negative
            // number, sets ErrorCode 19 and leaves the result empty.
            switch (RelaisNummer)
            {
                case 1:
                    myResult3 = "1.";
                    break;
                case 2:
                    myResult3 = "2.";
                    break;
                case 3:
                    myResult3 = "3.";
                    break;
                case 4:
                    myResult3 = "4.";
                    break;
                case 5:
                    myResult3 = "5.";
                    break;
                case 6:
                    myResult3 = "6.";
                    break;
                case 7:
                    myResult3 = "7.";
                    break;
                case 8:
                    myResult3 = "8.";
                    break;
                default:
                    ErrorCode = 19;
                    myResult = "";
                    break;
            }
            // The state digit is appended only after a valid number, so a failed call never
            // returns a partial string such as "M10 O".
            if (ErrorCode == 0)
            {
                if (Einschalten)
                {
                    myResult3 = myResult3 + "1";
                }
                else
                {
                    myResult3 = myResult3 + "0";
                }

                myResult = myResult2 + myResult3;
            }
            return myResult;
        }

        /// <summary>
        /// Same layout as GeneriereNcStringRelais but with prefix "M11 O", or "M12 O" when
        /// fuerDoutAchse is true; for example output 5 with Einschalten false gives "M11 O5.0", or
        /// "M12 O5.0" for the axis variant.
        /// </summary>
        public String GeneriereNcStringDout(Boolean fuerDoutAchse, int DoutNummer, Boolean Einschalten, out int ErrorCode)
        {
            String myResult = "";
            String myResult2 = "M11 O";
            String myResult3 = "";

            ErrorCode = 0;

            if (fuerDoutAchse)
                myResult2 = "M12 O";
            // Output numbers outside 1 to 8 set ErrorCode 19 and the method returns an empty
            // string, so callers must check ErrorCode before sending the result.
            switch (DoutNummer)
            {
                case 1:
                    myResult3 = "1.";
                    break;
                case 2:
                    myResult3 = "2.";
                    break;
                case 3:
                    myResult3 = "3.";
                    break;
                case 4:
                    myResult3 = "4.";
                    break;
                case 5:
                    myResult3 = "5.";
                    break;
                case 6:
                    myResult3 = "6.";
                    break;
                case 7:
                    myResult3 = "7.";
                    break;
                case 8:
                    myResult3 = "8.";
                    break;
                default:
                    ErrorCode = 19;
                    myResult = "";
                    break;
            }
            if (ErrorCode == 0)
            {
                if (Einschalten)
                {
                    myResult3 = myResult3 + "1";
                }
                else
                {
                    myResult3 = myResult3 + "0";
                }

                myResult = myResult2 + myResult3;
            }
            return myResult;
        }

        /// <summary>
        /// Shows a progress form and returns only once ten seconds have passed, so the caller's
        /// code stays blocked while Application.DoEvents keeps the window responsive.
        /// </summary>
        public void WarteNachAlarm()
        {
            DateTime dtmNow;
            DateTime dtmMust;
            DateTime dtmStart;
            TimeSpan tspMust;
            TimeSpan tsp;
            // Starting at -1 guarantees that the first computed percentage, normally 0, is written
            // to the bar.
            int myResultOld = -1;
            int myResult = 1;
            int mySeconds = 0;
            int myMinutes = 0;
            int myHours = 0;
            int myResultSeconds = 0;
            dtmNow = DateTime.Now;
            // A span of 10000 milliseconds, so TotalSeconds is 10 in the percentage formula below.
            tspMust = new TimeSpan(0, 0, 0, 0, 10000);
            dtmMust = dtmNow.Add(tspMust);
            dtmStart = dtmNow;
            frmProgress myProgress = new frmProgress();
            myProgress.Show();

            do
            {
                Application.DoEvents();

                dtmNow = DateTime.Now;
                tsp = dtmNow - dtmStart;

                mySeconds = tsp.Seconds;
                myMinutes = tsp.Minutes;
                myHours = tsp.Hours;
                // Only whole seconds are counted, so the bar moves in steps of ten percent.
                myResultSeconds = myHours * 3600 + myMinutes * 60 + mySeconds;
                // Elapsed seconds are scaled to a percentage and rounded by adding 0.5; after 4
                // seconds this gives 40 * 1.0 + 0.5 = 40.5, truncated to 40.
                myResult = (int)((myResultSeconds * 100) / tspMust.TotalSeconds + 0.5);
                // Clamping to 0..100 keeps the value inside the range the progress bar accepts
                // even if elapsed time goes past the deadline.
                myResult = (int)Math.Min(100, Math.Max(0, myResult));

                // The bar is updated only when the percentage rises, which avoids rewriting the
                // same value on every loop pass.
                if (myResult > myResultOld)
                {
                    myProgress.progBarProgress.Value = myResult;
                    myResultOld = myResult;
                }
            }
            while (dtmMust > dtmNow);
            // The loop ends as soon as the current time is no longer before the deadline, and the
            // form is then hidden.
            myProgress.Hide();
        }
    }
}
