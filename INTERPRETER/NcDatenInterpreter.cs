/*
 * Turns one NC block, already split into words such as "G1", "X10.5" or "#3=2", into an NC_DATEN
 * record, and offers protected On... methods that raise the events the surrounding program listens
 * to. GeneriereNcDatenStruct reads the words left to right, maps each address letter to a field
 * and its _gel flag, and takes the command number from the first word or from BefehlZuNummer;
 * GetParamNummer and GetParamValue split "#nr=value" words for G65 macro calls.
 * ValidiereNcSatzAnfang and ValidiereAdressen check just the first letter of a word and answer
 * error 18 when it is not allowed. The record is held in the field localNcDaten and handed back by
 * reference, so every call writes into the same element. Errors travel as numeric codes in out
 * parameters, and GeneriereNcDatenStruct also reports some of them through NcDI_ShowError.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;

namespace INTERPRETER
{
    public partial class NcDatenInterpreter
    {
        #region Deklaration Variablen

        // interne Klassen
        private OUTM.OutCOM myOutCOM;
        private KOSY_MOVE.Move_Kosy myMoveKosy;

        // öffentliche Klassen
        private System.Diagnostics.Stopwatch moveTimer = new System.Diagnostics.Stopwatch();
        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        private DEV_UTILS.TextDatei myTextDatei = new DEV_UTILS.TextDatei();


        // WIN32 API Deklarationen
        [DllImport("nccad432.dll", EntryPoint = "PythagLong")]
        public static extern Int32 PythagLong(ref Int32 DX, ref Int32 DY);

        /// <summary>
        /// Each DllImport binds a static method to a named export of nccad432.dll. The library is
        /// loaded when one of these methods is first called, so a missing DLL or export shows up as
        /// DllNotFoundException or EntryPointNotFoundException at that call, not at construction.
        /// Both arguments go by ref, so the native code receives the addresses of the caller's
        /// Int32 variables.
        /// </summary>
        [DllImport("nccad432.dll", EntryPoint = "PythagSngI")]
        public static extern Single PythagSngI(ref Int32 DX, ref Int32 DY);

        [DllImport("nccad432.dll", EntryPoint = "PythagSngL")]
        public static extern Single PythagSngL(ref Int32 DX, ref Int32 DY);

        /// <summary>
        /// The swap imports also take both arguments by ref. Whatever the native code writes is
        /// visible in the caller's variables after the call, so the caller must pass assignable
        /// variables, not constants or expressions.
        /// </summary>
        [DllImport("nccad432.dll", EntryPoint = "cSwapLong")]
        public static extern void cSwapLong(ref Int32 Wert1, ref Int32 Wert2);

        [DllImport("nccad432.dll", EntryPoint = "cSwapShort")]
        public static extern void cSwapShort(ref Int32 Wert1, ref Int32 Wert2);

        [DllImport("nccad432.dll", EntryPoint = "cSwapSng")]
        public static extern void cSwapSng(ref Single Wert1, ref Single Wert2);



        // private Befehlsspeicher DLL
        private double tempOfloat = 0;
        private Int32 tempOint = 0;
        private Int32 tempDINNr = 0;
        private Int32 tempDINZustand = 0;
        private Int32 tempSpindelZustand = 0;
        private Int32 tempHaubeZustand = 0;
        private Int32 tempParameterZustand = 0;
        private double tempIfloat = 0;
        private double tempRfloat = 0;
        private double tempSfloat = 0;
        private double tempPfloat = 0;
        private Int32 tempIint = 0;
        #endregion Deklaration Variablen

        #region Deklaration Strukturen
        private string[] NcWorte;
        private string NcWort;
        #endregion Deklaration Strukturen

        #region Definition - Wertveränderungsevents
        #region NumberChangedHandler
        /// <summary>
        /// Change-Event.
        /// </summary>
        public delegate void NumberChangedHandler(object sender, NumberChangedEventArgs e);

        /// <summary>
        /// Handler für Change-Event.
        /// </summary>
        public event NumberChangedHandler NumberChanged;

        /// <summary>
        /// Änderung an number signalisieren
        /// </summary>
        protected void OnNumberChanged()
        {
            // The event is raised only while TouchScreenMode is 0 or negative. With any positive
            // value, subscribers to NumberChanged get nothing, whatever the field number holds.
            if (DAT.A.CustSet.TouchScreenMode <= 0)
            {
                // An event field with no subscribers is null, and invoking it would throw
                // NullReferenceException. For that reason this raiser and each On... method below
                // test for null before invoking.
                if (NumberChanged != null)
                {
                    // The argument is the current value of the field number, read at the moment of
                    // raising; the method takes no parameter of its own.
                    NumberChanged(this, new NumberChangedEventArgs(number));
                }
            }
        }
        #endregion NumberChangedHandler

        #region NcDI_NextLineHandler
        /// <summary>
        /// NcDI_NextLine-Event.
        /// </summary>
        public delegate void NcDI_NextLineHandler(object sender, NcDI_NextLineEventArgs e);

        /// <summary>
        /// Handler für NcDI_NextLine-Event.
        /// </summary>
        public event NcDI_NextLineHandler NcDI_NextLine;

        /// <summary>
        /// NcDI_NextLine-esignal
        /// </summary>
        protected void OnNcDI_NextLine(int currline, int lines)
        {
            // Handlers run synchronously on the calling thread. OnNcDI_NextLine therefore returns
            // only after every subscriber has returned, and an exception in a handler propagates
            // to the caller and skips the later subscribers.
            if (NcDI_NextLine != null)
            {
                // currline and lines are passed on unchanged; no range check is made here, so a
                // subscriber must accept whatever the caller sends.
                NcDI_NextLine(this, new NcDI_NextLineEventArgs(currline, lines));
            }
        }
        #endregion #region NcDI_NextLineHandler

        #region NcDI_ValueChangedHandler
        /// <summary>
        /// NcDI_ValueChanged-Event
        /// </summary>
        /// 
        public delegate void NcDI_ValueChangedHandler(object sender, NcDI_ValueChangedEventArgs e);

        /// <summary>
        /// Handler für NcDI_ValueChanged-Event.
        /// </summary>
        public event NcDI_ValueChangedHandler NcDI_ValueChanged;

        protected void OnNcDI_ValueChanged(int sections)
        {
            if (NcDI_ValueChanged != null)
            {
                // The parameter sections hides the field of the same name, so the event carries
                // the argument given by the caller and not the field's value.
                NcDI_ValueChanged(this, new NcDI_ValueChangedEventArgs(sections));
            }
        }
        #endregion NcDI_ValueChangedHandler
        #endregion Definition - Wertveränderungsevents

        #region hier beginnt das Gesterndings-Zeug !!!
        /// <summary>
        /// Anzeigen der Ausgabe an Error Form.
        /// </summary>
        public delegate void NcDI_ShowErrorHandler(object sender, NcDI_ShowErrorEventArgs e);

        /// <summary>
        /// Handler für Anzeigen des Errorcodes.
        /// </summary>
        public event NcDI_ShowErrorHandler NcDI_ShowError;

        /// <summary>
        /// Sonstige Funktionen
        /// </summary>
        protected void OnNcDI_ShowError(int error)
        {
            // GeneriereNcDatenStruct calls this raiser for error 23 and for the character-check
            // error 19. Its other codes (18, 24, 28 and the conversion 19) come back through its
            // out parameter without an event.
            if (NcDI_ShowError != null)
            {
                NcDI_ShowError(this, new NcDI_ShowErrorEventArgs(error));
            }
        }

        /// <summary>
        /// RelaisAlleAus-Event.
        /// </summary>
        public delegate void NcDI_RelaisAlleAusHandler(object sender, NcDI_RelaisAlleAusEventArgs e);

        /// <summary>
        /// Handler für RelaisAlleAus-Event.
        /// </summary>
        public event NcDI_RelaisAlleAusHandler NcDI_RelaisAlleAus;

        /// <summary>
        /// Relais ein/ausschalten.
        /// </summary>
        protected void OnNcDI_RelaisAlleAus()
        {
            if (NcDI_RelaisAlleAus != null)
            {
                // The args object is built with no constructor arguments, so a subscriber learns
                // that the event happened but receives no value from this method.
                NcDI_RelaisAlleAus(this, new NcDI_RelaisAlleAusEventArgs());
            }
        }

        /// <summary>
        /// WaitReturn-Event.
        /// </summary>
        public delegate void NcDI_WaitReturnHandler(object sender, NcDI_WaitReturnEventArgs e);

        /// <summary>
        /// Handler für WaitReturn-Event.
        /// </summary>
        public event NcDI_WaitReturnHandler NcDI_WaitReturn;

        /// <summary>
        /// Auf Rückmeldung warten.
        /// </summary>
        protected void OnNcDI_WaitReturn()
        {
            if (NcDI_WaitReturn != null)
            {
                // Like every raiser here, this call blocks until each subscriber has returned, so
                // any waiting a subscriber does holds up the code that raised it.
                NcDI_WaitReturn(this, new NcDI_WaitReturnEventArgs());
            }
        }

        /// <summary>
        /// WaitForDIN-Event.
        /// </summary>
        public delegate void NcDI_WaitForDINHandler(object sender, NcDI_WaitForDINEventArgs e);

        /// <summary>
        /// Handler für WaitForDIN-Event.
        /// </summary>
        public event NcDI_WaitForDINHandler NcDI_WaitForDIN;

        /// <summary>
        /// Auf digitalen Eingang warten.
        /// </summary>
        protected void OnNcDI_WaitForDIN(int din, bool on)
        {
            if (NcDI_WaitForDIN != null)
            {
                // din and on are handed over unchanged in NcDI_WaitForDINEventArgs; how the input
                // is watched is left entirely to the subscriber.
                NcDI_WaitForDIN(this, new NcDI_WaitForDINEventArgs(din, on));
            }
        }

        /// <summary>
        /// WaitForParameter-Event.
        /// </summary>
        public delegate void NcDI_WaitForParameterHandler(object sender, NcDI_WaitForParameterEventArgs e);

        /// <summary>
        /// Handler für WaitForParameter-Event.
        /// </summary>
        public event NcDI_WaitForParameterHandler NcDI_WaitForParameter;

        /// <summary>
        /// Auf Parameter warten.
        /// </summary>
        protected void OnNcDI_WaitForParameter(int param, bool zero)
        {
            if (NcDI_WaitForParameter != null)
            {
                // param and zero are passed into the event args as given; this method neither
                // checks the parameter number nor waits itself.
                NcDI_WaitForParameter(this, new NcDI_WaitForParameterEventArgs(param, zero));
            }
        }

        /// <summary>
        /// WaitForTemperature-Event.
        /// </summary>
        public delegate void NcDI_WaitForTemperatureHandler(object sender, NcDI_WaitForTemperatureEventArgs e);

        /// <summary>
        /// Handler für WaitForTemperature-Event.
        /// </summary>
        public event NcDI_WaitForTemperatureHandler NcDI_WaitForTemperature;

        /// <summary>
        /// Auf Temperatur warten.
        /// </summary>
        protected void OnNcDI_WaitForTemperature(int hzkreis, bool zero)
        {
            if (NcDI_WaitForTemperature != null)
            {
                // hzkreis and zero are passed on unchanged; the waiting, if any, happens in the
                // subscriber before this call returns.
                NcDI_WaitForTemperature(this, new NcDI_WaitForTemperatureEventArgs(hzkreis, zero));
            }
        }

        /// <summary>
        /// WaitForTemperature_Typ2-Event.
        /// </summary>
        public delegate void NcDI_WaitForTemperature_Typ2Handler(object sender, NcDI_WaitForTemperature_Typ2EventArgs e);

        /// <summary>
        /// Handler für WaitForTemperature_Typ2-Event.
        /// </summary>
        public event NcDI_WaitForTemperature_Typ2Handler NcDI_WaitForTemperature_Typ2;

        /// <summary>
        /// Auf Temperatur warten (Typ 2).
        /// </summary>
        protected void OnNcDI_WaitForTemperature_Typ2(bool zero)
        {
            if (NcDI_WaitForTemperature_Typ2 != null)
            {
                // This variant carries only the zero flag and no circuit number, unlike
                // OnNcDI_WaitForTemperature.
                NcDI_WaitForTemperature_Typ2(this, new NcDI_WaitForTemperature_Typ2EventArgs(zero));
            }
        }

        /// <summary>
        /// ChangeTool-Event.
        /// </summary>
        public delegate void NcDI_ChangeToolHandler(object sender, NcDI_ChangeToolEventArgs e, out int errcode);

        /// <summary>
        /// Handler für ChangeTool-Event.
        /// </summary>
        public event NcDI_ChangeToolHandler NcDI_ChangeTool;

        /// <summary>
        /// Werkzeug wechseln.
        /// </summary>
        protected void OnNcDI_ChangeTool(int tool, out int errcode)
        {
            // errcode is set to 0 first because an out parameter must be assigned on every path.
            // With no subscriber, the caller therefore sees 0.
            errcode = 0;
            if (NcDI_ChangeTool != null)
            {
                // All subscribers write through the same out slot. With several subscribers, the
                // caller receives the value written by the last one invoked, and the earlier
                // values are lost.
                NcDI_ChangeTool(this, new NcDI_ChangeToolEventArgs(tool), out errcode);
            }
        }

        /// <summary>
        /// ChangePrintHead-Event.
        /// </summary>
        public delegate void NcDI_ChangePrintHeadHandler(object sender, NcDI_ChangePrintHeadEventArgs e);

        /// <summary>
        /// Handler für ChangePrintHead-Event.
        /// </summary>
        public event NcDI_ChangePrintHeadHandler NcDI_ChangePrintHead;

        /// <summary>
        /// Druckkopf wechseln.
        /// </summary>
        protected void OnNcDI_ChangePrintHead(int printhead)
        {
            if (NcDI_ChangePrintHead != null)
            {
                // printhead goes into the args unchanged; no check of its range is made here.
                NcDI_ChangePrintHead(this, new NcDI_ChangePrintHeadEventArgs(printhead));
            }
        }

        /// <summary>
        /// CountDown-Event.
        /// </summary>
        public delegate void NcDI_CountDownHandler(object sender, NcDI_CountDownEventArgs e);

        /// <summary>
        /// Handler für CountDown-Event.
        /// </summary>
        public event NcDI_CountDownHandler NcDI_CountDown;

        /// <summary>
        /// Countdown signalisieren.
        /// </summary>
        protected void OnNcDI_CountDown(int countdown)
        {
            if (NcDI_CountDown != null)
            {
                // The countdown value comes from the parameter; the field countdown of this class
                // is hidden by it and not read.
                NcDI_CountDown(this, new NcDI_CountDownEventArgs(countdown));
            }
        }

        /// <summary>
        /// WaitForHeater-Event.
        /// </summary>
        public delegate void NcDI_WaitForHeaterHandler(object sender, NcDI_WaitForHeaterEventArgs e);

        /// <summary>
        /// Handler für WaitForHeater-Event.
        /// </summary>
        public event NcDI_WaitForHeaterHandler NcDI_WaitForHeater;

        /// <summary>
        /// Auf Heizung warten.
        /// </summary>
        protected void OnNcDI_WaitForHeater(int heater)
        {
            if (NcDI_WaitForHeater != null)
            {
                // heater is passed through as given; the call returns once every subscriber has
                // returned.
                NcDI_WaitForHeater(this, new NcDI_WaitForHeaterEventArgs(heater));
            }
        }

        /// <summary>
        /// ZeigeStaus-Event.
        /// </summary>
        public delegate void NcDI_ZeigeStatusHandler(object sender, NcDI_ZeigeStatusEventArgs e);

        /// <summary>
        /// Handler für ZeigeStatus-Event.
        /// </summary>
        public event NcDI_ZeigeStatusHandler NcDI_ZeigeStatus;

        /// <summary>
        /// Status anzeigen.
        /// </summary>
        protected void OnNcDI_ZeigeStatus(string caption, string meldung, int farbschema)
        {
            if (NcDI_ZeigeStatus != null)
            {
                // caption, meldung and farbschema are forwarded as they are; no null or range
                // check is made before raising.
                NcDI_ZeigeStatus(this, new NcDI_ZeigeStatusEventArgs(caption, meldung, farbschema));
            }
        }

        /// <summary>
        /// Activate-Event.
        /// </summary>
        public delegate void NcDI_ActivateHandler(object sender, NcDI_ActivateEventArgs e);

        /// <summary>
        /// Handler für Activate-Event.
        /// </summary>
        public event NcDI_ActivateHandler NcDI_Activate;

        /// <summary>
        /// Activate.
        /// </summary>
        protected void OnNcDI_Activate()
        {
            if (NcDI_Activate != null)
            {
                // Like OnNcDI_RelaisAlleAus, this raiser builds its args with no constructor
                // arguments.
                NcDI_Activate(this, new NcDI_ActivateEventArgs());
            }
        }
        #endregion zu Eventhandling Gesterndings.cs !!! =========================================================

        #region private Variabeln zur Realisierung der öffentlichen Methoden
        private Int32 tempRelaisNr = 0;
        private Int32 tempOutNr = 0;
        private Int32 tempSchaltZustand = 0;
        private Int32 tempDoutAchsNr = 0;
        private Int32 tempDoutAchsenZustand = 0;
        /// <summary>
        /// These flags start as false for each new instance.
        /// </summary>
        private bool kopfzeileGeschr = false;
        private bool fileExistGeprueft = false;
        private bool fileDeleted = false;
        private Int32 tempParamNr = 0;
        private Int32 tempParamZustand = 0;
        /// <summary>
        /// A one-element array shared by every call of GeneriereNcDatenStruct. All writes go to
        /// index 0, the array itself is returned to the caller, and GeneriereNcDatenStruct does not
        /// clear it, so a field not written in a call keeps the value it held before.
        /// </summary>
        private STRUDAT.Strukturen.NC_DATEN[] localNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
        #endregion

        #region Öffentliche Variabeln
        /// <summary>
        /// Public fixed-length arrays of 4 and 6 elements. Callers index them directly, and an
        /// index beyond the end throws IndexOutOfRangeException.
        /// </summary>
        public Int32[] KreisFeld = new Int32[4];
        public Int32[] DKreisFeld = new Int32[6];
        #endregion

        #region private Variabeln
        Int32 SpannungsWert = 0;
        /// <summary>
        /// Read by OnNumberChanged as the value sent with NumberChanged.
        /// </summary>
        int number = 0;
        int sections = 0;
        int countdown = 0;
        #endregion private Variabeln

        #region Methoden

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="meinOutCOM"></param>
        /// <param name="meinMoveKosy"></param>
        public NcDatenInterpreter(OUTM.OutCOM meinOutCOM, KOSY_MOVE.Move_Kosy meinMoveKosy )
        {
            // The two objects passed in are stored as given; no null check is made, so a null
            // argument fails later, where the field is used.
            myOutCOM = meinOutCOM;
            myMoveKosy = meinMoveKosy;
        }

        /// <summary>
        /// Interpretieren des NC-Datensatzes.
        /// </summary>
        /// <param name="lokalNcWorte">Zu interpretierender Datensatz</param>
        /// <param name="ErrorCode">Fehlercode: 0 = ok; 1..x = Errorcode</param>
        /// <returns>NC-Datenstruktur</returns>
        public STRUDAT.Strukturen.NC_DATEN[] GeneriereNcDatenStruct(string[] lokalNcWorte, out int ErrorCode)
        {
            string adresse = "";
            string wert = "";
            double Dvalue = 0;
            int paramnr = -1;
            double param = 0;
            // zaehlNcWorte is the index of the outer word loop, and the G65 branch moves it
            // forward past the words it consumes. zaehlNcWorte2 is the index of the parameter
            // scan.
            int zaehlNcWorte = 0;
            int zaehlNcWorte2 = 0;
            // ErrorCode is reset here but not inside the word loop. Once a word sets it, the
            // switch is skipped for every later word, while the empty-value and character checks
            // still run and can still raise NcDI_ShowError.
            ErrorCode = 0;

            // The G61, M01/M1, M10 C0 and M15 C0 forms carry free text, so they are handled before
            // the per-word loop, which would reject their text words as bad values. Each form is
            // taken only when its text word is present.
            if (lokalNcWorte[0].Equals("G61") && lokalNcWorte.Length >= 2)    // Fahrmode
            {
                // For G61 the second word is stored whole as Text, and no further words are read.
                // In "G61 abc X5", the X5 is not stored.
                localNcDaten[0].Befehl = 61;
                localNcDaten[0].Text = lokalNcWorte[1];
                localNcDaten[0].Text_gel = true;
            }
            else if ((lokalNcWorte[0].Equals("M01") || lokalNcWorte[0].Equals("M1")) && lokalNcWorte.Length >= 2) // Pause mit Text
            {
                // M01 and M1 both become command 201. The comparison is case-sensitive, so "m1"
                // does not match and goes through the word loop instead.
                localNcDaten[0].Befehl = 201;
                localNcDaten[0].Text = lokalNcWorte[1];
                localNcDaten[0].Text_gel = true;
            }
            else if (lokalNcWorte.Length >= 3 && lokalNcWorte[0].Equals("M10") && lokalNcWorte[1].Equals("C0"))
            {
                // In "M10 C0 text", C is fixed at 0 and marked as given, and the third word
                // becomes the message; words after the third are not read.
                localNcDaten[0].Befehl = 210;
                localNcDaten[0].C_gel = true;
                localNcDaten[0].C = 0;
                localNcDaten[0].Text = lokalNcWorte[2];       //Meldung
                localNcDaten[0].Text_gel = true;
            }
            else if (lokalNcWorte.Length >= 3 && lokalNcWorte[0].Equals("M15") && lokalNcWorte[1].Equals("C0"))
            {
                // Same shape as M10 C0, but with command 215. Any words beyond the message are
                // ignored.
                localNcDaten[0].Befehl = 215;
                localNcDaten[0].C_gel = true;
                localNcDaten[0].C = 0;
                localNcDaten[0].Text = lokalNcWorte[2];       //Meldung
                localNcDaten[0].Text_gel = true;
            }
            else
            {
                // The words are read strictly in order, and several cases below decide by the
                // Befehl already set. The command word must therefore come before the words that
                // depend on it; otherwise they see the command left from an earlier word or an
                // earlier call.
                for (zaehlNcWorte = 0; zaehlNcWorte < lokalNcWorte.Length; zaehlNcWorte++)
                {
                    // The first character is the address, and the rest is the value. An empty word
                    // makes Substring(0, 1) throw ArgumentOutOfRangeException, so every word must
                    // have at least one character.
                    adresse = lokalNcWorte[zaehlNcWorte].Substring(0, 1);
                    wert = lokalNcWorte[zaehlNcWorte].Substring(1, lokalNcWorte[zaehlNcWorte].Length - 1);
                    // A bare letter such as "X" has no value. Error 23 is reported, and the method
                    // returns at once with whatever the earlier words had already written into the
                    // record.
                    if (wert.Length == 0)
                    {
                        ErrorCode = 23;
                        OnNcDI_ShowError(ErrorCode);
                        return localNcDaten;
                    }

                    foreach (char c in wert)
                    {
                        // After the letter, only digits, '.', '-', '=' and '#' are allowed. For
                        // "X1e3" or "X+5", error 19 is raised once, at the first other character.
                        if (!Char.IsDigit(c) && !Equals(c, Convert.ToChar(".")) && !Equals(c, Convert.ToChar("-")) && !Equals(c, Convert.ToChar("=")) && !Equals(c, Convert.ToChar("#")))
                        {
                            ErrorCode = 19;
                            OnNcDI_ShowError(ErrorCode);
                            // break leaves only the character scan; the outer loop goes on to the
                            // next word, where the set ErrorCode keeps the switch from running.
                            break;
                        }
                    }

                    if (ErrorCode == 0)     // kein Fehler bei der Adresspr. ?
                    {
                        // A value that cannot be converted, such as "1.2.3", sets error 19.
                        try
                        {
                            // String in float umwandeln (falls es sich um einen Zahlenwert handelt)
                            Dvalue = System.Convert.ToDouble(wert, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            // soll keine Zahl enthalten, z.B. L-Wort
                            ErrorCode = 19;
                        }

                        // When the conversion failed, Dvalue still holds the previous word's value
                        // (0 for the first word) and the switch still runs. The G, L and leading-M
                        // cases then replace the 19 with the code from BefehlZuNummer. ToUpper
                        // lets lowercase letters reach the same cases.
                        switch (adresse.ToUpper())          // entsprechendem Wert zuordnen
                        {
                            case "A":           // Winkel Werkzeug
                                // As the first word of a block, A marks the record as command 1.
                                // After a command word, it only fills its field. B, C, U, W, X, Y
                                // and Z follow the same rule.
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                localNcDaten[0].A = Dvalue;
                                localNcDaten[0].A_gel = true;
                                break;

                            // B fills its own field and flag directly, with no lathe mapping or
                            // truncation.
                            case "B":            // Winkel Nebenachse - aktuell 3. Achse
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                localNcDaten[0].B = Dvalue;
                                localNcDaten[0].B_gel = true;
                                break;

                            // A C word fills C and C_gel the usual way, which is separate from the
                            // fixed C0 of the M10 and M15 forms above.
                            case "C":            // Winkel Gaswechsel
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                localNcDaten[0].C = Dvalue;
                                localNcDaten[0].C_gel = true;
                                break;

                            case "D":            // Leistung int
                                // D is truncated toward zero under command 225 or 226, so D3.7
                                // becomes 3 and D-3.7 becomes -3; under any other command the
                                // fraction is kept. The command has to be set by an earlier word
                                // for the truncation to apply.
                                if (localNcDaten[0].Befehl == 225 || localNcDaten[0].Befehl == 226)
                                    localNcDaten[0].D = (Int32)Dvalue;
                                else
                                    localNcDaten[0].D = Dvalue;
                                localNcDaten[0].D_gel = true;
                                break;

                            case "E":            // Speedcam-ID
                                // E is stored only under command 276, as an unsigned integer. With
                                // any other command, the word raises no error and is simply
                                // dropped.
                                if (localNcDaten[0].Befehl == 276)
                                {
                                    localNcDaten[0].E = (UInt32)Dvalue;      // $$SPEEDCAM_ID1
                                    localNcDaten[0].E_gel = true;
                                }
                                break;

                            case "F":           // Vorschub
                                // A feed word that opens the block becomes command 400, a block
                                // holding just a feed; later in a block it only sets F.
                                if (zaehlNcWorte == 0 && adresse == "F")
                                {
                                    localNcDaten[0].Befehl = 400;   // nur F-Wort (= "durchlaufender Vorschub")
                                }
                                localNcDaten[0].F = Dvalue;
                                localNcDaten[0].F_gel = true;
                                break;

                            case "G":           // G-Befehle
                                // A G word sets the command wherever it stands in the block,
                                // replacing one set by an earlier word. Its ErrorCode from
                                // BefehlZuNummer also replaces any error left by the value
                                // conversion.
                                localNcDaten[0].Befehl = BefehlZuNummer(lokalNcWorte[zaehlNcWorte], out ErrorCode);   // Kompatibilität zu alten NCP-Programmen (NCP executetext)     
                                // Bit 0 of FeatureFlag turns on macro-call parsing. Without it, a
                                // G65 word is stored as its command, and the following words go
                                // through the normal loop.
                                if ((DAT.A.CustSet.FeatureFlag & 1) != 0)
                                { 
                                    if(localNcDaten[0].Befehl == 65)
                                    {
                                        // If the word after G65 does not start with "#", it is
                                        // taken as the macro name and skipped over before
                                        // parameters are read. A G65 that is the last word of
                                        // the line has no name and no parameters.
                                        if (zaehlNcWorte + 1 < lokalNcWorte.Length && !lokalNcWorte[zaehlNcWorte + 1].StartsWith("#"))        // ist es ein externer Makroname?
                                        {
                                            // The name word and every parameter word are consumed
                                            // inside this branch, so none of them passes the
                                            // character check that ordinary words get.
                                            zaehlNcWorte++;                                     // nächstes Wort ist dann der Name
                                            localNcDaten[0].Text = lokalNcWorte[zaehlNcWorte];
                                            localNcDaten[0].Makro_gel = true;
                                        }

                                        // Parameters are positional. The first word after G65, or
                                        // after the macro name, fills A, followed by B, C, D, F,
                                        // I, J, K, N, O, P, R, S, T, U, V, W, X, Y and Z, so a
                                        // 21st parameter gives error 24. In "G65 NAME #3=1.5
                                        // #7=2", A becomes 1.5 with AParam 3, and B becomes 2 with
                                        // BParam 7.
                                        for (zaehlNcWorte2 = (zaehlNcWorte + 1); zaehlNcWorte2 < lokalNcWorte.Length; zaehlNcWorte2++)
                                        {
                                            // Each parameter word must have the form "#nr=value".
                                            // A word that fails here ends the parameter scan, and
                                            // its ErrorCode remains set.
                                            paramnr = GetParamNummer(lokalNcWorte[zaehlNcWorte2], out ErrorCode);
                                            if (ErrorCode == 0)
                                            {
                                                param = GetParamValue(lokalNcWorte[zaehlNcWorte2], out ErrorCode);
                                                if (ErrorCode == 0)
                                                {
                                                    // The field is chosen by the distance from
                                                    // zaehlNcWorte, not by the number after '#'. A
                                                    // "#7=2" written first still lands in A, with AParam
                                                    // 7.
                                                    switch (zaehlNcWorte2 - zaehlNcWorte)
                                                    {
                                                        case 1: //A
                                                            localNcDaten[0].A_gel = true;
                                                            localNcDaten[0].AParam = paramnr;
                                                            localNcDaten[0].A = param;
                                                            break;
                                                        case 2: //B
                                                            localNcDaten[0].B_gel = true;
                                                            localNcDaten[0].BParam = paramnr;
                                                            localNcDaten[0].B = param;
                                                            break;
                                                        case 3: //C
                                                            localNcDaten[0].C_gel = true;
                                                            localNcDaten[0].CParam = paramnr;
                                                            localNcDaten[0].C = param;
                                                            break;
                                                        case 4: //D
                                                            localNcDaten[0].D_gel = true;
                                                            localNcDaten[0].DParam = paramnr;
                                                            localNcDaten[0].D = param;
                                                            break;
                                                        case 5: //F
                                                            localNcDaten[0].F_gel = true;
                                                            localNcDaten[0].FParam = paramnr;
                                                            localNcDaten[0].F = param;
                                                            break;
                                                        case 6: //I
                                                            localNcDaten[0].I_gel = true;
                                                            localNcDaten[0].IParam = paramnr;
                                                            localNcDaten[0].I = param;
                                                            break;
                                                        case 7: //J
                                                            localNcDaten[0].J_gel = true;
                                                            localNcDaten[0].JParam = paramnr;
                                                            localNcDaten[0].J = param;
                                                            break;
                                                        case 8: //K
                                                            localNcDaten[0].K_gel = true;
                                                            localNcDaten[0].KParam = paramnr;
                                                            localNcDaten[0].K = param;
                                                            break;
                                                        case 9: //N
                                                            localNcDaten[0].N_gel = true;
                                                            localNcDaten[0].NParam = paramnr;
                                                            localNcDaten[0].N = param;
                                                            break;
                                                        case 10: //O
                                                            localNcDaten[0].O_gel = true;
                                                            localNcDaten[0].OParam = paramnr;
                                                            localNcDaten[0].O = param;
                                                            break;
                                                        case 11: //P
                                                            localNcDaten[0].P_gel = true;
                                                            localNcDaten[0].PParam = paramnr;
                                                            localNcDaten[0].P = param;
                                                            break;
                                                        case 12: //R
                                                            localNcDaten[0].R_gel = true;
                                                            localNcDaten[0].RParam = paramnr;
                                                            localNcDaten[0].R = param;
                                                            break;
                                                        case 13: //S
                                                            localNcDaten[0].S_gel = true;
                                                            localNcDaten[0].SParam = paramnr;
                                                            localNcDaten[0].S = param;
                                                            break;
                                                        case 14: //T
                                                            localNcDaten[0].T_gel = true;
                                                            localNcDaten[0].TParam = paramnr;
                                                            localNcDaten[0].T = param;
                                                            break;
                                                        case 15: //U
                                                            localNcDaten[0].U_gel = true;
                                                            localNcDaten[0].UParam = paramnr;
                                                            localNcDaten[0].U = param;
                                                            break;
                                                        case 16: //V
                                                            localNcDaten[0].V_gel = true;
                                                            localNcDaten[0].VParam = paramnr;
                                                            localNcDaten[0].V = param;
                                                            break;
                                                        case 17: //W
                                                            localNcDaten[0].W_gel = true;
                                                            localNcDaten[0].WParam = paramnr;
                                                            localNcDaten[0].W = param;
                                                            break;
                                                        case 18: //X
                                                            localNcDaten[0].X_gel = true;
                                                            localNcDaten[0].XParam = paramnr;
                                                            localNcDaten[0].X = param;
                                                            break;
                                                        case 19: //Y
                                                            localNcDaten[0].Y_gel = true;
                                                            localNcDaten[0].YParam = paramnr;
                                                            localNcDaten[0].Y = param;
                                                            break;
                                                        case 20: //Z
                                                            localNcDaten[0].Z_gel = true;
                                                            localNcDaten[0].ZParam = paramnr;
                                                            localNcDaten[0].Z = param;
                                                            break;
                                                        default:
                                                            // Offsets above 20 have no field, which ends the
                                                            // scan with error 24 at the first surplus word.
                                                            ErrorCode = 24;     // Makro-Syntaxfehler
                                                            break;
                                                    }
                                                }
                                            }
                                            // On a bad word, the scan stops at its index. The copy
                                            // below and the outer loop's increment then step past
                                            // that word, and the set ErrorCode keeps the rest of
                                            // the block from being stored. After a clean scan,
                                            // zaehlNcWorte2 equals the word count, which ends the
                                            // outer loop.
                                            if (ErrorCode != 0)
                                                break;
                                        } // for (zaehlNcWorte2 = ...

                                        // zaehlNcWorte auf  aktuelle Aresse setzen, damit bearbeitet wird die diese zeitweise übersprungen sind (MAKROS)
                                        zaehlNcWorte = zaehlNcWorte2; 
                                    } // if(localNcDaten[0].Befehl == 65)
                                }
                                break;

                            case "H":       // Hochgeschwindigkeits-Wort in mm/(min x U) oder /sec - Hsc
                                // H is stored as given, without changing the command.
                                localNcDaten[0].H = Dvalue; 
                                localNcDaten[0].H_gel = true;
                                break;

                            case "I":       // X-Wert (Drehbank) oder Kreismittelpunkt relativ X Mscan, int nur bei G276!
                                if (DAT.A.IsDrehBank && localNcDaten[0].Befehl != 215)
                                {
                                    localNcDaten[0].K = Dvalue;
                                    localNcDaten[0].K_gel = true;
                                }
                                else
                                {
                                    if (localNcDaten[0].Befehl == 276)
                                        localNcDaten[0].I = (Int32)Dvalue;
                                    else
                                        localNcDaten[0].I = Dvalue;
                                    localNcDaten[0].I_gel = true;
                                }
                                break;

                            case "J":      // Kreismittelpunkt relativ Y
                                // J has no lathe mapping and no truncation; it is always stored as
                                // read.
                                localNcDaten[0].J = Dvalue; 
                                localNcDaten[0].J_gel = true;
                                break;

                            case "K":       // Kreismittelpunkt relativ Z (Drehbank: I-Wert)
                                if (DAT.A.IsDrehBank)
                                {
                                    localNcDaten[0].I = Dvalue;
                                    localNcDaten[0].I_gel = true;
                                }
                                else
                                {
                                    localNcDaten[0].K = Dvalue;
                                    localNcDaten[0].K_gel = true;
                                }
                                break;

                            case "L":       // Unterprogramm-Aufruf
                                // Like G, an L word sets the command wherever it stands, replacing
                                // any earlier command, and takes its ErrorCode from
                                // BefehlZuNummer.
                                localNcDaten[0].Befehl = BefehlZuNummer(lokalNcWorte[zaehlNcWorte], out ErrorCode);    
                                break;

                            case "M":       // M-Befehle
                                // Only an M that opens the block sets the command. An M further on
                                // is stored as the M value of the command already set.
                                if (zaehlNcWorte == 0) // aktueller NC-Satz
                                {
                                    localNcDaten[0].Befehl = BefehlZuNummer(lokalNcWorte[zaehlNcWorte], out ErrorCode);
                                    // hier wird der M-Befehl ausgeführt, der alleine im NC-Satz steht!
                                }
                                else
                                {
                                    // Under command 15 or 17, the M value is truncated toward
                                    // zero, so M3.6 becomes 3; otherwise the fraction is kept.
                                    if (localNcDaten[0].Befehl == 15 || localNcDaten[0].Befehl == 17)
                                        localNcDaten[0].M = (Int32)Dvalue;    // int erwartet
                                    else
                                        localNcDaten[0].M = Dvalue;
                                    localNcDaten[0].M_gel = true;
                                }
                                break;

                            case "N":       // NC-Satz Nummer

                                // N is truncated toward zero except under command 482, where the
                                // fraction is kept. N12.5 therefore gives 12 normally and 12.5
                                // under 482.
                                if (localNcDaten[0].Befehl == 482)  // Makro-Definitions-Endewort
                                    localNcDaten[0].N = Dvalue; // UINT already checked in Parser!
                                else
                                    localNcDaten[0].N = (Int32)Dvalue;    // int erwartet
                                localNcDaten[0].N_gel = true;
                                break;

                            case "O":       // Unterprogramm-Ausführungshäufigkeit
                                // O is stored as read, with no truncation and no effect on the
                                // command.
                                localNcDaten[0].O = Dvalue;
                                localNcDaten[0].O_gel = true;
                                break;

                            case "P":       // Unterprogramm-Nummer oder Wartezeit
                                // Under commands 30, 230 and 226, P is truncated toward zero, so
                                // P2.9 becomes 2; under any other command P keeps its fraction.
                                if (localNcDaten[0].Befehl == 30 || localNcDaten[0].Befehl == 230 || localNcDaten[0].Befehl == 226)      // Wartezeit
                                    localNcDaten[0].P = (Int32)Dvalue; // hier int zwingend 
                                else
                                    localNcDaten[0].P = Dvalue;
                                localNcDaten[0].P_gel = true;
                                break;

                            case "R":       // Position (SolarCut)
                                // R is truncated toward zero under command 225 or 226, as D is;
                                // otherwise it keeps the value as read.
                                if (localNcDaten[0].Befehl == 225 || localNcDaten[0].Befehl == 226)
                                    localNcDaten[0].R = (Int32)Dvalue;    // int erwartet
                                else
                                    localNcDaten[0].R = Dvalue;
                                localNcDaten[0].R_gel = true;
                                break;

                            case "S":       // Spindelmode - für die Drehbank sowie Lasermaterialprozeß-Daten
                                // Only command 700 truncates S; under every other command the
                                // double is stored unchanged.
                                if (localNcDaten[0].Befehl == 700)
                                    localNcDaten[0].S = (Int32)Dvalue;
                                else
                                    localNcDaten[0].S = Dvalue;
                                localNcDaten[0].S_gel = true;
                                break;

                            case "T":       // Optokoppler Faktor
                                if (zaehlNcWorte == 0)
                                {
                                    // A T word that opens the block becomes command 206 only for
                                    // values 0 to 20 inclusive. T25 as the first word leaves the
                                    // command as it was, but still stores T.
                                    if (Dvalue >= 0 && Dvalue <= 20)       // 20 mal Option gibt es derzeit
                                    {
                                        localNcDaten[0].Befehl = 206;
                                    }
                                }
                                localNcDaten[0].T = Dvalue;
                                localNcDaten[0].T_gel = true;
                                break;

                            case "U":       // bei G0/1 Hoch-/Runterfahren, bei G225 Pulsdauer
                                // Under command 225, U is read as a single-precision Spannung and
                                // the U field is not written. Otherwise U is stored and
                                // Spannung_gel is cleared, which marks Spannung as not given for
                                // this record.
                                if (localNcDaten[0].Befehl == 225)
                                {
                                    localNcDaten[0].Spannung_gel = true;
                                    localNcDaten[0].Spannung = (Single)Dvalue;
                                }
                                else
                                {
                                    if (zaehlNcWorte == 0)
                                    {
                                        localNcDaten[0].Befehl = 1;     // nur Achsbefehl
                                    }
                                    localNcDaten[0].U = Dvalue;
                                    localNcDaten[0].U_gel = true;
                                    localNcDaten[0].Spannung_gel = false;
                                }
                                break;

                            case "V":       // Anfahrgeschwindigkeit Schweiß-V sowie Lasermaterialprozeß-Daten
                                // V is stored as read; there is no case that depends on the
                                // command.
                                localNcDaten[0].V = Dvalue;
                                localNcDaten[0].V_gel = true;
                                break;

                            case "W":       // Angabe der Winkelschritte im G2- und G3-Kreissatz
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                // A leading W marks command 1 like the axis words; the value is
                                // stored as read.
                                localNcDaten[0].W = Dvalue;
                                localNcDaten[0].W_gel = true;
                                break;

                            case "X":       // X-Wert (Drehbank: Durchmesserbestemmung)
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                // On a lathe, X is a diameter. X40 stores Z = 20 and marks Z as
                                // given, while the X field itself is not written.
                                if (DAT.A.IsDrehBank)
                                {
                                    localNcDaten[0].Z = Dvalue / 2;  // (Durchmesser)
                                    localNcDaten[0].Z_gel = true;
                                }
                                else
                                {
                                    localNcDaten[0].X = Dvalue;
                                    localNcDaten[0].X_gel = true;
                                }
                                break;

                            case "Y":       // Y-Wert
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                // Y has no lathe mapping and is always stored in the Y field.
                                localNcDaten[0].Y = Dvalue;
                                localNcDaten[0].Y_gel = true;
                                break;

                            case "Z":       // Z-Wert (Drehbank)
                                if (zaehlNcWorte == 0)
                                {
                                    localNcDaten[0].Befehl = 1;
                                }
                                // On a lathe, Z is stored in X, the counterpart of the X-to-Z
                                // mapping above; otherwise Z keeps its own field.
                                if (DAT.A.IsDrehBank)
                                {
                                    localNcDaten[0].X = Dvalue;
                                    localNcDaten[0].X_gel = true;
                                }
                                else
                                {
                                    localNcDaten[0].Z = Dvalue;
                                    localNcDaten[0].Z_gel = true;
                                }
                                break;

                            default:
                                // Letters with no case here, such as Q, a '#' word outside a G65
                                // call, and any non-letter give error 18. The loop continues, but
                                // no later word is stored.
                                ErrorCode = 18;
                                break;
                        }  // switch(...)
                    }
                }   // for (zaehlNcWorte = ...
            }
            // The returned array is the shared field, not a copy, so a caller that keeps it sees
            // what the next call writes.
            return localNcDaten;
        }

        public static double GetParamValue(string ParamString, out int ErrorCode)
        {
            double lokalParamWert = 0;
            string zahlenWert = "";
            int findPos = -1;

            ErrorCode = 0;

            try
            {
                findPos = ParamString.IndexOf('=');
                if (findPos >= 0)       // != -1
                {
                    zahlenWert = ParamString.Substring(findPos + 1);
                    if (zahlenWert.Length > 0)
                    {
                        // Invariant culture makes '.' the decimal separator whatever the machine's
                        // locale, so "1,5" is never read as one and a half.
                        lokalParamWert = Convert.ToDouble(zahlenWert, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    ErrorCode = 19;        // Error Invalid adresse value
                }
            }
            catch
            {
                ErrorCode = 28;     // Syntaxfehler
            }
            return lokalParamWert;
        }

        /// <summary>
        /// Returns the integer between the first '#' and the first '=', so "#3=1.5" gives 3. A
        /// missing '#', a missing '=', or a '=' before the '#' gives error 28 and -1. An empty
        /// number, as in "#=5", returns -1 with ErrorCode 0. Text that Int32.Parse rejects or that
        /// overflows Int32 also gives 28, through the catch.
        /// </summary>
        public static int GetParamNummer(string ParamString, out int ErrorCode)
        {
            int lokalParamnr = -1;
            string paramnr = "";
            int findPos1 = -1;
            int findPos2 = -1;

            ErrorCode = 0;
            try
            {
                findPos1 = ParamString.IndexOf('#');
                if (findPos1 >= 0)       // != -1
                {
                    findPos2 = ParamString.IndexOf('=');
                    if (findPos2 > findPos1)
                    {
                        // The length findPos2 - findPos1 - 1 takes just the characters between the
                        // two marks. For "#12=4", positions 0 and 3 give Substring(1, 2), which is
                        // "12".
                        paramnr = ParamString.Substring(findPos1 + 1, findPos2 - findPos1 - 1);
                        if (paramnr.Length > 0)
                        {
                            lokalParamnr = Int32.Parse(paramnr, System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        ErrorCode = 28;     // Syntaxfehler
                    }
                }
                else
                {
                    ErrorCode = 28;     // Syntaxfehler
                }
            }
            catch
            {
                ErrorCode = 28;     // Syntaxfehler
            }
            return lokalParamnr;
        }

        /// <summary>
        /// Es muss die 1. Adresse in einem NC-Satz sein!
        /// z.B.: G,F,L,M,T,X,Y, sowie A,B,C,U
        /// </summary>
        /// <param name="lokalNcWort"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool ValidiereNcSatzAnfang(string lokalNcWort, out int ErrorCode)
        {
            string lokAdresse = "";
            bool retwert = false;

            ErrorCode = 0;
            // DoEvents processes pending window messages before the check, so UI handlers can run
            // inside this call, including ones that call back into this object.
            Application.DoEvents();     // dem Visu eine Chance geben, auf der Insel auch Events zu empfangen!

            // Only the upper-cased first character is checked; the rest of the word is ignored. An
            // empty word makes Substring throw ArgumentOutOfRangeException.
            lokAdresse = lokalNcWort.Substring(0, 1).ToUpper();
            // Allowed as opening letters are G, F, L, M, T, X, Y, Z, A, B, C, U and W. Anything
            // else, including D, I, J, K, N, P and '#', returns false with error 18.
            switch (lokAdresse)
            {
                case "G":       // G-Funktion
                    retwert = true;
                    break;
                case "F":       // Vorschub, kann auch als einziges Wort im NC-Satz stehen !!!
                    retwert = true;
                    break;
                case "L":       // Unterprogramm-Call
                    retwert = true;
                    break;
                case "M":       // M-Funktionen
                    retwert = true;
                    break;
                case "T":       // Optionsbefehl
                    retwert = true;
                    break;

                case "X":       // X- Koordinaten / Drehbank Durchmesser
                    retwert = true;
                    break;
                case "Y":       // Y- Koordinaten
                    retwert = true;
                    break;
                case "Z":       // Z- Koordinaten / Drehbank
                    retwert = true;
                    break;

                case "A":       // Winkel Werkzeug A1 / 3D Scanner: Achse 4- Winkelschritt
                    retwert = true;
                    break;

                case "B":       // Winkel 3.Achse
                    retwert = true;
                    break;

                case "C":       // Winkel Gaswechsel
                    retwert = true;
                    break;

                case "U":       // Bei G0 und G1 U3 Aufwärtsfahrt und U2 U2 Abwärtsfahrt
                    //seit ST-V12:  U1 Aufwärtsfahrt und U0 Abwärtsfahrt
                    retwert = true;
                    break;

                case "W":           // Angabe der Anzahl Winkelschritte im G2- und G3-Kreissatz
                    retwert = true;
                    break;

                default:
                    // The NC sentence is not opened with a GXX- , M.. - oder L - or a X, Y, Z - or a L - Command 
                    ErrorCode = 18;
                    retwert = false;
                    break;
            }
            // true always comes with ErrorCode 0, and false always comes with 18.
            return retwert;
        }

        /// <summary>
        /// kann praktisch alles sein - bis auf die G-, M- und L-Wörter, da diese immer
        /// am Anfang jedes NC-Wortes stehen müssen
        /// </summary>
        /// <param name="lokalNcWort"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool ValidiereAdressen(string lokalNcWort, out int ErrorCode)
        {
            string lokAdresse = "";
            bool retwert = false;

            ErrorCode = 0;

            // As in ValidiereNcSatzAnfang, only the upper-cased first character is checked, and an
            // empty word throws in Substring. No DoEvents call is made here.
            lokAdresse = lokalNcWort.Substring(0, 1).ToUpper();
            // Accepts every letter from A to Z except E, H and Q, plus '#'. Every other first
            // character returns false with error 18.
            switch (lokAdresse)
            {
                case "A":       // A1 / 3D Scanner: Achse 4- Winkelschritt
                    retwert = true;
                    break;

                case "B":       // Drehbank, Fkt in Variabel
                    retwert = true;
                    break;

                case "C":
                    retwert = true;
                    break;
                case "D":       // #15
                    retwert = true;
                    break;

                case "F":       // Vorschub
                    retwert = true;
                    break;

                case "G":       // G- Funktion
                    retwert = true;
                    break;

                case "I":       // X-Wert (Drehbank)  Kreismittelpunkt relativ X
                    retwert = true;
                    break;

                case "J":      // Z-Wert (Drehbank)  Kreismittelpunkt relativ Y
                    retwert = true;
                    break;

                case "K":      // Kreismittelpunkt relativ Z
                    retwert = true;
                    break;

                case "L":       // Symble: cs von 5-Achsen-Kinematik
                    retwert = true;
                    break;

                case "M":       // M- Funktionen
                    retwert = true;
                    break;

                case "N":       // NC-Satz Nummer
                    retwert = true;
                    break;

                case "O":      // O-Wort ??
                    retwert = true;
                    break;

                case "P":       // Drehbank, Fkt in Variabel
                    retwert = true;
                    break;

                case "R":       // Position (SolarCut)
                    retwert = true;
                    break;

                case "S":       // Spindelmode
                    retwert = true;
                    break;

                case "T":       // Optokopplerfaktor
                    retwert = true;
                    break;

                case "U":       // Drehbank, Fkt in Variabel
                    retwert = true;
                    break;

                case "V":       // Drehbank, Fkt in Variabel
                    retwert = true;
                    break;

                case "W":       // Angabe der Winkelschritte im G2- und G3-Kreissatz; Drehbank
                    retwert = true;
                    break;

                case "X":       // X-Wert (Drehbank)
                    retwert = true;
                    break;

                case "Y":       // Y-Wert
                    retwert = true;
                    break;

                case "Z":       // Z-Wert (Drehbank)
                    retwert = true;
                    break;

                // A '#' word passes here, although GeneriereNcDatenStruct reads such words only as
                // G65 macro parameters and otherwise answers them with error 18.
                case "#":       // Parameter
                    retwert = true;
                    break;

                default:
                    // im 1. Buchstaben eines Satzes ist kein erlaubtes Symbol vorhanden 
                    ErrorCode = 18;
                    retwert = false;
                    break;
            }
            // As in ValidiereNcSatzAnfang, true pairs with ErrorCode 0 and false with 18.
            return retwert;
        }

        #endregion Methoden
    }
}
