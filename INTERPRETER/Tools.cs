/*
 * Loads a tool definition text file into the shared DAT.A state and turns it into a list of
 * NC_DATEN command records that the rest of the program reads from DAT.A.ToolsNcDaten. InitTools
 * allocates the line buffer, the record array and the label list, and must run before loading,
 * because ToolsLaden writes lines into that buffer by index. ToolsLaden then calls
 * ToolsNcDatenStructAusArrayList, which parses each line, passes plain address words to
 * GeneriereToolsNcDatenStruct, notes where tool labels start in DAT.A.ToolsPos, and finally
 * resolves label names used by jumps and loops into record indices. Errors are reported in message
 * boxes and the record array is cleared. Separate helpers parse "#n=value" parameter strings and
 * "[#n]" references.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace INTERPRETER
{
    /// <summary>
    /// Keeps no parse state of its own apart from two helper instances; every result is written
    /// into the shared DAT.A fields.
    /// </summary>
    public class Tools
    {

        /// <summary>
        /// Array.Clear throws if an array is still null, for example before the first allocation;
        /// the empty catch lets the fresh allocation below go ahead anyway. Afterwards a tool file
        /// can hold at most ToolsMaxZeilen lines, and ToolsNcDaten starts with a single slot that
        /// the parser grows later.
        /// </summary>
        public void InitTools()
        {
            try
            {
                Array.Clear(DAT.A.ToolsArray, 0, DAT.A.ToolsArray.Length);
                Array.Clear(DAT.A.ToolsNcDaten, 0, DAT.A.ToolsNcDaten.Length);
                Array.Clear(DAT.A.ToolsLabelListe, 0, DAT.A.ToolsLabelListe.Length);
            }
            catch { }
            DAT.A.ToolsArray = new string[DAT.A.ToolsMaxZeilen];
            DAT.A.ToolsNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
            DAT.A.ToolsLabelListe = new STRUDAT.Strukturen.TOOLSLABEL[DAT.A.ToolsMaxZeilen];
        }

        // Laden der Tools
        public void ToolsLaden()
        {
            // Loads from the path configured in DAT.A.ToolsLadePfad.
            ToolsLaden(DAT.A.ToolsLadePfad);
        }

        // Tool-Datei laden
        public void ToolsLaden(string pfad)
        {
            try
            {
                // Lines go into ToolsArray from index 0. A file with more lines than the array
                // allocated by InitTools makes the assignment throw IndexOutOfRangeException,
                // which the catch below reports.
                StreamReader sr = new StreamReader(pfad);
                string s = "";
                int index = 0;
                while (s != null)
                {
                    s = sr.ReadLine();
                    if (s != null)
                    {
                        DAT.A.ToolsArray[index] = s;
                        index++;
                    }
                }
                sr.Close();
                // Shrinks the buffer to the number of lines actually read, so the parser's loop
                // bound equals the file length.
                Array.Resize<String>(ref DAT.A.ToolsArray, index); 
            }
            catch(Exception e)
            {
                MessageBox.Show("Fehler beim Lesen der Tools.knc\n\r" + e.Message);
            }
            // Parsing runs even when reading failed. Any non-zero result means the parser has
            // already cleared the records, and this message tells the user that the file was
            // discarded.
            if ( ToolsNcDatenStructAusArrayList() != 0 )
            {
                MessageBox.Show("Es sind Fehler beim Laden der Tools-Datei aufgetreten!\n\r" +
                    "Die Tools-Datei wurde verworfen!", "Fehler in Tools-Datei", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds DAT.A.ToolsNcDaten from DAT.A.ToolsArray in one pass, stopping at the first
        /// error. Each non-empty line becomes one record at index posC. Labels are collected with
        /// their record index, and the names used by jumps and loops are collected with the record
        /// that refers to them. Both lists are matched after the pass. Returns 0 on success,
        /// otherwise the error code whose text is looked up through GetNccadError.
        /// </summary>
        private int ToolsNcDatenStructAusArrayList()
        {
            int errorCode = 0;
            try
            {
                int AnzParams = 0;
                int CmdNummer = -1;
                string Param = "";
                string Func = "";
                string[] Argumente = new string[] {""};
                // Words are split on a space or a tab (character 9).
                char[] splitChar = new Char[] { ' ' , Convert.ToChar(9)};

                int posC = 0;
                int cZBolts = 0, cLabels = 0;
                int CtToGo = -1;
                string CtLoop = "";
                // Parallel lists: LabelListeStr/LabelListeLinenr hold label names with their
                // record index, ZBolzenStr/ZBolzenLinenr hold referenced names with the referring
                // record index, and LabelListeFileLinenr holds the file index used when reporting
                // an unresolved name. Each list holds at most ToolsMaxZeilen entries.
                string[] LabelListeStr = new string[DAT.A.ToolsMaxZeilen];
                string[] ZBolzenStr = new string[DAT.A.ToolsMaxZeilen];
                int[] ZBolzenLinenr = new int[DAT.A.ToolsMaxZeilen];
                int[] LabelListeLinenr = new int[DAT.A.ToolsMaxZeilen];
                int[] LabelListeFileLinenr = new int[DAT.A.ToolsMaxZeilen];
                bool isToolLabel = false;
                int ii;

                // One slot more than the file has lines, so the end record (Befehl 99) always fits
                // even when every line yields a record.
                Array.Resize<STRUDAT.Strukturen.NC_DATEN>(ref DAT.A.ToolsNcDaten, DAT.A.ToolsArray.Length + 1);
                Array.Resize<STRUDAT.Strukturen.TOOLSLABEL>(ref DAT.A.ToolsLabelListe, DAT.A.ToolsArray.Length);
                // -1 marks a tool position whose label does not appear in the file.
                for (int i = 0; i < DAT.A.ToolsPos.Length; i++)
                    DAT.A.ToolsPos[i].Index = -1;

                // Tooldatei aufbereiten
                Array.Clear(LabelListeStr, 0, LabelListeStr.Length-1);
                Array.Clear(ZBolzenStr, 0, ZBolzenStr.Length-1);

                string newLine;
                // Die ersten beiden Zeilen der Tooldatei überspringen
                for (ii = 2; ii < DAT.A.ToolsArray.Length; ii++)
                {
                    // Starts at index 2, so the first two lines of the file are never parsed.
                    newLine = DAT.A.ToolsArray[ii];
                    newLine = newLine.Replace(Convert.ToChar(9), ' ');  // Tabs raus
                    int tool_nbr = 0;
                    newLine = newLine.Trim();
                    // Blank lines produce no record and do not advance posC, so record indices can
                    // lag behind file line indices; Found_At_Line keeps the file index for each
                    // record.
                    if (newLine.Length > 0)
                    {
                        isToolLabel = false;
                        // ZeileZerlegen fills Func, Param, AnzParams and Argumente. Below, Func is
                        // used as the line's label name, Param is turned into the command number,
                        // and Argumente[0..AnzParams-1] are the remaining words.
                        errorCode = myNCEditorFunk.ZeileZerlegen(newLine, splitChar, ref Func, ref Param, ref AnzParams, ref Argumente);
                        if (errorCode == 0)
                        {
                            DAT.A.ToolsNcDaten[posC].Found_At_Line = ii;
                            // Overwrites the splitter's result with the lookup result, so an
                            // unknown command word shows up as a non-zero errorCode at the check
                            // after the label handling.
                            CmdNummer = NcDatenInterpreter.BefehlZuNummer(Param, out errorCode);
                            if (Func.Length > 0)
                            {
                                // Labels of four characters or fewer skip the tool switch and
                                // always go into the label list.
                                if (Func.Length > 4)
                                {
                                    // Any label starting with LOADTOOL, in any case, is routed to
                                    // the LOADTOOL case so that its numeric suffix can be read.
                                    // Other labels are matched in upper case.
                                    switch (Func.ToUpper().StartsWith("LOADTOOL") ? "LOADTOOL" : Func.ToUpper())
                                    {
                                        case "TMEASURE":
                                            DAT.A.ToolsPos[0].Index = posC;
                                            isToolLabel = true;
                                            break;
                                        case "TEMPTY":
                                            DAT.A.ToolsPos[44].Index = posC;
                                            isToolLabel = true;
                                            break;
                                        case "LOADTOOL":
                                            DAT.A.ToolBestuecken = true;
                                            // Reads the number after the first eight characters of
                                            // Func. Numbered labels such as "LOADTOOL5" reach this
                                            // case; for a bare "LOADTOOL" this Substring yields an
                                            // empty string and Convert.ToInt32 throws; the outer
                                            // catch then reports it.
                                            tool_nbr = Convert.ToInt32(Func.Substring(8));
                                            if (tool_nbr > 0 && tool_nbr <= 20)
                                            {
                                                // Loading positions use slots 21..40; for example,
                                                // LOADTOOL5 gives ToolsPos[25] = posC.
                                                DAT.A.ToolsPos[20 + tool_nbr].Index = posC;
                                                isToolLabel = true;
                                            }
                                            else
                                                errorCode = 167;
                                            break;
                                        case "CLOSEMAGAZINE":
                                            // Unlike the other tool labels, the magazine labels
                                            // keep isToolLabel false, so they also go into the
                                            // label list and can be jump targets.
                                            DAT.A.ToolsPos[42].Index = posC;  // CLOSETOOLMAGAZINE
                                            isToolLabel = false;
                                            break;
                                        case "OPENMAGAZINE":
                                            DAT.A.ToolsPos[43].Index = posC;  // OPENTOOLMAGAZINE
                                            isToolLabel = false;
                                            break;
                                        default: // TOOL1 bis TOOL20
                                            if (Func.ToUpper().StartsWith("TOOL"))
                                            {
                                                // TOOL7 gives ToolsPos[7]. A longer label whose
                                                // suffix after TOOL is not an integer makes
                                                // Convert.ToInt32 throw, and the outer catch returns
                                                // error 28.
                                                tool_nbr = Convert.ToInt32(Func.Substring(4));
                                                if (tool_nbr > 0 && tool_nbr <= 20)
                                                {
                                                    DAT.A.ToolsPos[tool_nbr].Index = posC;  // TOOL1 bis TOOL20
                                                    isToolLabel = true;
                                                }
                                                else
                                                    errorCode = 167;
                                            }
                                            break;
                                    }
                                    // This break leaves the line loop, not only the switch,
                                    // because the switch has already ended.
                                    if (errorCode != 0)
                                        break;
                                }
                                // Only labels that are not tool labels can be resolved as jump or
                                // loop targets later.
                                if (!isToolLabel)
                                {
                                    LabelListeStr[cLabels] = Func;
                                    LabelListeLinenr[cLabels] = posC;
                                    cLabels++;
                                }
                            }

                            if (errorCode == 0)
                            {

                                DAT.A.ToolsNcDaten[posC].Befehl = CmdNummer;
                                // For a text label the words are joined back with single spaces
                                // into Text, and Text_gel is set only when there is at least one
                                // word.
                                if (DAT.A.ToolsNcDaten[posC].Befehl == 201)  // Label
                                {
                                    if (AnzParams > 0)
                                    {
                                        DAT.A.ToolsNcDaten[posC].Text_gel = true;
                                        for (int tt = 0; tt < AnzParams; tt++)
                                        {
                                            DAT.A.ToolsNcDaten[posC].Text += Argumente[tt];
                                            if( tt < AnzParams - 1 )
                                                DAT.A.ToolsNcDaten[posC].Text += " ";
                                        }
                                    }
                                }
                                else
                                {
                                    switch (CmdNummer)
                                    {
                                        // The single word is queued for resolution against the
                                        // label list. This case also records the file index used
                                        // if the name is not found.
                                        case 20:  // Label L
                                            if (AnzParams == 1)
                                            {
                                                ZBolzenStr[cZBolts] = Argumente[0];
                                                ZBolzenLinenr[cZBolts] = posC;
                                                LabelListeFileLinenr[cZBolts] = ii;
                                                cZBolts++;
                                            }
                                            else if (AnzParams > 1)
                                                errorCode = 24;  // zu viele Parameter
                                            else
                                                errorCode = 25;  // zu wenig Parameter
                                            break;
                                
                                        case 21:  // Loop LB
                                            if (AnzParams == 2)
                                            {
                                                // The counter word must begin with an upper-case B;
                                                // anything else gives error 18.
                                                if (Argumente[0].StartsWith("B"))
                                                {
                                                   // B=Loop Anzahl parsen
                                                    CtLoop = Argumente[0].Substring(1);
                                                    // The integer part of the number after B is the
                                                    // counter and must be 1..16; for example, "B3" gives
                                                    // CtToGo 3. Text that does not parse as a number
                                                    // throws, and the outer catch returns error 28.
                                                    CtToGo = (int)float.Parse(CtLoop, NumberFormatInfo.InvariantInfo);
                                                    if (CtToGo < 1 || CtToGo > 16)
                                                    {
                                                        errorCode = 19;  // falsche Zählervariable
                                                        // This break leaves only the switch; the errorCode
                                                        // check after the switch then stops the line loop.
                                                        break;
                                                    }
                                                    DAT.A.ToolsNcDaten[posC].B_gel = true;
                                                    DAT.A.ToolsNcDaten[posC].BParam = CtToGo;
                                                    // C=Loop Max parsen
                                                    int ttt = (int)((float.Parse(CtLoop, NumberFormatInfo.InvariantInfo) * 10) - (CtToGo * 10));
                                                    if (ttt != 0 && ttt != 1)
                                                    {
                                                        errorCode = 19;  // falsche Zählervariable
                                                        break;
                                                    }
                                                    DAT.A.ToolsNcDaten[posC].C_gel = true;
                                                    DAT.A.ToolsNcDaten[posC].CParam = ttt;
                                                    // The second word is the loop target label, resolved
                                                    // after the pass like any jump.
                                                    ZBolzenStr[cZBolts] = Argumente[1];
                                                    ZBolzenLinenr[cZBolts] = posC;
                                                    cZBolts++;
                                                }
                                                else
                                                {
                                                    errorCode = 18;  // falsche Zählervariable
                                                    break;
                                                }
                                            }
                                            else if (AnzParams > 2)
                                                errorCode = 24;  // zu viele Parameter
                                            else
                                                errorCode = 23;  // zu wenig Parameter
                                            break;

                                        case 22:  // Jump LF
                                            if (AnzParams == 1)
                                            {
                                                ZBolzenStr[cZBolts] = Argumente[0];
                                                ZBolzenLinenr[cZBolts] = posC;
                                                cZBolts++;
                                            }
                                            else if (AnzParams > 1)
                                                errorCode = 24;  // zu viele Parameter
                                            else
                                                errorCode = 25;  // zu wenig Parameter
                                            break;

                                        default:
                                            // ii + 1 is the one-based file line shown in this
                                            // method's error messages.
                                            GeneriereToolsNcDatenStruct(ref DAT.A.ToolsNcDaten[posC], AnzParams, Argumente, ii + 1, out errorCode);
                                            break;
                                    }
                                }
                                if (errorCode != 0)
                                    break;

                                // Advances only after a record has been built without error.
                                posC++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // A positive code from the splitter ends the pass. Any other non-zero
                            // value drops the line silently without producing a record.
                            if (errorCode > 0)
                                break;
                        }
                    }
                }
                if (errorCode != 0)
                {
                    // ii still holds the index of the failing line after the break, so adding 1
                    // gives its one-based file line; an error in the third line of the file gives
                    // FehlerZeile 3.
                    DAT.A.FehlerZeile = ii+1;
                    MISC.SplashScreen.CloseSplashScreen();
                    string message = "Fehler in Zeile Nr." + DAT.A.FehlerZeile.ToString() + "\n\r" + myMiscutil.GetNccadError(errorCode) + "\n\r" + DAT.A.ErrorHinweis;
                    MessageBox.Show(message, "Fehler in Tools-Datei", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DAT.A.ErrorHinweis = string.Empty;
                }
                else
                {
                    // The end record with Befehl 99 terminates the list, and ToolsEndNummer holds
                    // its index.
                    DAT.A.ToolsNcDaten[posC].Befehl = 99;
                    DAT.A.ToolsEndNummer = posC;

                    // Nummern der Zbolzenpositionen ermitteln
                    if (cZBolts != 0)
                    {
                        // Resolves each referenced name to the record index of its label and
                        // stores it in N of the referring record.
                        for (int iii = 0; iii < cZBolts; iii++)
                        {
                            int found2 = -1;
                            for (int jj = 0; jj < cLabels; jj++)
                            {
                                // Names are compared case-insensitively and the first matching
                                // label wins, so with duplicate labels the earlier one is used.
                                if (LabelListeStr[jj].ToUpperInvariant().Equals(ZBolzenStr[iii].ToUpperInvariant()))
                                {
                                    DAT.A.ToolsNcDaten[ZBolzenLinenr[iii]].N_gel = true;
                                    DAT.A.ToolsNcDaten[ZBolzenLinenr[iii]].N = LabelListeLinenr[jj];
                                    found2 = 0;
                                    break;
                                }

                            }
                            if (found2 != 0)
                            {
                                // An unresolved name gives error 25 without a message here;
                                // ToolsLaden shows its general rejection message.
                                errorCode = 25;
                                DAT.A.FehlerZeile = LabelListeFileLinenr[iii];
                                break;
                            }
                        }
                    }
                }

                // On success the array is cut to posC + 1, which keeps the end record set above;
                // on any error all records are cleared so the file is discarded.
                if (errorCode == 0)
                    Array.Resize<STRUDAT.Strukturen.NC_DATEN>(ref DAT.A.ToolsNcDaten, posC + 1);
                else
                    Array.Clear(DAT.A.ToolsNcDaten, 0, DAT.A.ToolsNcDaten.Length);
            }
            catch (Exception ex)
            {
                // Any unexpected exception during parsing, such as a non-numeric suffix or an
                // overflowing list, ends up here and is reported as error 28.
                MISC.SplashScreen.CloseSplashScreen();
                MessageBox.Show("Beim Laden der Tools.knc sind Fehler aufgetreten\n\r" + ex.Message, "Entwickler-Info",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                errorCode = 28; // falscher Wert
                if (DAT.A.ToolsNcDaten != null)
                    Array.Clear(DAT.A.ToolsNcDaten, 0, DAT.A.ToolsNcDaten.Length);
            }

            // Non-zero means the tool file was rejected; an exception caught above returns
            // error 28.
            return errorCode;
        }

        /// <summary>
        /// Fills one record from address words such as "X10" or "F100": the first character selects
        /// the field and the rest must be a number. An empty value or a character outside the
        /// allowed set shows a message, sets ErrorCode and returns at once.
        /// </summary>
        public void GeneriereToolsNcDatenStruct(ref STRUDAT.Strukturen.NC_DATEN ToolsNcDaten, int AnzParameter, string[] lokalNcWorte, int ZeilenNummer, out int ErrorCode)
        {
            string Adresse = "";
            string Wert = "";
            string ErrorLocalStr = "";
            int tt = -1;
            double dd = 0.0;
            string NcErrorString = "Fehler beim Laden der Tools-Datei\n\r";
            ErrorCode = 0;
            for (int ii = 0; ii < AnzParameter; ii++)
            {
                // The address is the word's first character and the value is everything after it;
                // for "X-2.5" this gives Adresse "X" and Wert "-2.5".
                Adresse = lokalNcWorte[ii].Substring(0, 1);
                Wert = lokalNcWorte[ii].Substring(1, lokalNcWorte[ii].Length - 1);
                if (Wert.Length == 0)
                {
                    ErrorCode = 23; // zu wenig Parameter
                    NcErrorString = NcErrorString + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                    MessageBox.Show(NcErrorString);
                    return;
                }
                // Allows only digits and the characters . - [ # ], checked one by one.
                foreach (Char pp in Wert)
                {
                    if (!Char.IsDigit(pp) && !Object.Equals(pp, Convert.ToChar(".")) && !Object.Equals(pp, Convert.ToChar("-")) &&
                        !Object.Equals(pp, Convert.ToChar("[")) && !Object.Equals(pp, Convert.ToChar("#")) && !Object.Equals(pp, Convert.ToChar("]")))
                    {
                        ErrorCode = 28; // falscher Wert
                        NcErrorString = NcErrorString + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                        MessageBox.Show(NcErrorString);
                        return;
                    }
                }
                // Parsed with the invariant culture, so the decimal separator is always a point
                // regardless of system settings.
                dd = Convert.ToDouble(Wert, System.Globalization.CultureInfo.InvariantCulture);
                switch (Adresse.ToUpper())
                {
                    case "A":
                        ToolsNcDaten.A = dd;
                        ToolsNcDaten.A_gel = true;
                        break;

                    case "B":
                        ToolsNcDaten.B = dd;
                        ToolsNcDaten.B_gel = true;
                        break;

                    case "C":
                        ToolsNcDaten.C = dd;
                        ToolsNcDaten.C_gel = true;
                        break;

                    case "D":
                        ToolsNcDaten.D = dd;
                        ToolsNcDaten.D_gel = true;
                        break;
                  
                    case "F":
                        ToolsNcDaten.F = dd;
                        ToolsNcDaten.F_gel = true;
                        break;

                    // G and M words are accepted but not stored.
                    case "G":
                        break;

                    case "I":
                        if (DAT.A.IsDrehBank && (ToolsNcDaten.Befehl != 215))
                        {
                            ToolsNcDaten.K = dd;
                            ToolsNcDaten.K_gel = true;
                        }
                        else
                        {
                            ToolsNcDaten.I = dd;
                            ToolsNcDaten.I_gel = true;
                        }
                        break;

                    case "J":
                        ToolsNcDaten.J = dd;
                        ToolsNcDaten.J_gel = true;
                        break;

                    case "K":
                        // On a lathe, K is stored as I.
                        if (DAT.A.IsDrehBank)
                        {
                            ToolsNcDaten.I = dd;
                            ToolsNcDaten.I_gel = true;
                        }
                        else
                        {
                            ToolsNcDaten.K = dd;
                            ToolsNcDaten.K_gel = true;
                        }
                        break;

                    case "M":
                        break;

                    case "N":
                        // N and P are truncated to integers; for example, N12.7 stores 12.
                        ToolsNcDaten.N = (int)dd;
                        ToolsNcDaten.N_gel = true;
                        break;

                    case "O":
                        ToolsNcDaten.O = dd;
                        ToolsNcDaten.O_gel = true;
                        break;

                    case "P":
                        ToolsNcDaten.P = (int)dd;
                        ToolsNcDaten.P_gel = true;
                        break;

                    case "R":
                        ToolsNcDaten.R = dd;
                        ToolsNcDaten.R_gel = true;
                        break;

                    case "S":
                        ToolsNcDaten.S = dd;
                        ToolsNcDaten.S_gel = true;
                        break;

                    case "T":
                        ToolsNcDaten.T = dd;
                        ToolsNcDaten.T_gel = true;
                        break;

                    case "U":
                        // For command 225 the U value goes into Spannung instead of U.
                        if(ToolsNcDaten.Befehl == 225)
                        {
                            ToolsNcDaten.Spannung_gel = true;
                            ToolsNcDaten.Spannung = dd;
                        }
                        else
                        {
                            ToolsNcDaten.U = dd;
                            ToolsNcDaten.U_gel = true;
                        }
                        break;

                    case "V":
                        ToolsNcDaten.V = dd;
                        ToolsNcDaten.V_gel = true;
                        break;

                    case "W":
                        ToolsNcDaten.W = dd;
                        ToolsNcDaten.W_gel = true;
                        break;

                    case "X":
                        if (DAT.A.IsDrehBank)
                        {
                            // On a lathe, X is halved into Z; for example, X40 stores Z = 20.
                            ToolsNcDaten.Z = dd / 2.0;
                            ToolsNcDaten.Z_gel = true;
                        }
                        else
                        {
                            ToolsNcDaten.X = dd;
                            ToolsNcDaten.X_gel = true;
                        }
                        break;

                    case "Y":
                        ToolsNcDaten.Y = dd;
                        ToolsNcDaten.Y_gel = true;
                        break;

                    // On a lathe, Z is stored into X, the mirror of the X case above.
                    case "Z":
                        if (DAT.A.IsDrehBank)
                        {
                            ToolsNcDaten.X = dd;
                            ToolsNcDaten.X_gel = true;
                        }
                        else
                        {
                            ToolsNcDaten.Z = dd;
                            ToolsNcDaten.Z_gel = true;
                        }
                        break;

                    // An unknown address shows a message and sets error 18, but the loop still
                    // processes the remaining words, so a later error can replace this code.
                    default:
                        ErrorCode = 18; // falscher Befehl in NC-Datei
                        NcErrorString = NcErrorString + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                        MessageBox.Show(NcErrorString);
                        break;

                }  // End Switch
            }   // End FOR-Schleife
        }

        /// <summary>
        /// One parsed pair from a parameter string: the number after '#' and the value after '='.
        /// </summary>
        public struct ToolsParameter
        {
            public int paramNummer;
            public float paramValue;
        };


        /// <summary>
        /// Parses strings of the form "#1=2.5#2=3" into number/value pairs; any text before the
        /// first '#' is ignored. For that input the result is {1, 2.5}, {2, 3}. If nothing is
        /// parsed, the single element keeps paramNummer -1. A number below 1, a missing number
        /// between '#' and '=', or a parse failure sets ErrorCode 28 and returns the pairs
        /// collected so far.
        /// </summary>
        public ToolsParameter[] GetToolsParameter(string ToolsString, out int ErrorCode)
        {
            ToolsParameter[] rlist = new ToolsParameter[1];
            int anzParams = 0;

            string chD = ToolsString;
            string chN = "";
            int paramNum = 0;
            string paramVal = "";
            float paramValFlt = 0f;
            int Index1 = 0;
            int Index2 = 0;
            ErrorCode = 0;

            // Init zur Sicherheit:
            rlist[0].paramNummer = -1;

            try
            {
                while (true)
                {
                    // Index2 is the position of the previous '=', or 0 before the first pair, so
                    // the branch below decides whether a value is pending.
                    Index1 = chD.IndexOf("#", Index2);
                    if (Index2 > 0)
                    {
                        if (Index1 == -1)
                        {
                            if( Index2 < chD.Length - 1)
                            {
                                // The last value runs to the end of the string. It is written into
                                // the slot created by the previous resize without growing the
                                // array again. A trailing '=' with nothing after it stores
                                // nothing.
                                paramVal = chD.Substring(Index2 + 1, chD.Length-Index2-1);
                                rlist[anzParams].paramValue = float.Parse(paramVal, CultureInfo.InvariantCulture);
                                rlist[anzParams].paramNummer = paramNum;
                            }
                            break;
                        }
                        else if (Index1 - Index2 > 1)
                        {
                            // The value lies between the previous '=' and this '#'.
                            paramVal = chD.Substring(Index2 + 1, Index1 - Index2 - 1);
                            rlist[anzParams].paramValue = float.Parse(paramVal, CultureInfo.InvariantCulture);
                            rlist[anzParams].paramNummer = paramNum;
                            anzParams++;
                            Array.Resize<ToolsParameter>(ref rlist, anzParams + 1);    // letztes Item ist der ParamNummer.-1 Endstring
                        }
                    }
                    else
                    {
                        if (Index1 == -1)
                        {
                            break;
                        }
                    }
                    // Looks for the '=' that follows the current '#'. If there is none, parsing
                    // ends without an error.
                    Index2 = chD.IndexOf("=", Index1);
                    if (Index2 == -1)
                    {
                        break;
                    }
                    else if (Index2 - Index1 > 1)
                    {
                        chN = chD.Substring(Index1 + 1, Index2 - Index1 - 1);
                        paramNum = int.Parse(chN, CultureInfo.InvariantCulture);
                        if (paramNum < 1)
                        {
                            ErrorCode = 28; // falscher Wert
                            break;
                        }
                    }
                    else
                    {
                        ErrorCode = 28; // falscher Wert
                        break;
                    }
                }
            }
            catch
            {
                ErrorCode = 28; // falscher Wert
            }

            return rlist;
        }

        /// <summary>
        /// Reads the integer between '#' and the following ']', for example 12 from "[#12]", or
        /// returns -1 when nothing is between them. The string must contain '#' followed later by
        /// ']'; otherwise IndexOf or Substring throws.
        /// </summary>
        public int GetToolsParameterNummer(string ParamString)
        {
            int retNbr = -1;
            string sNbr = "";
            int Index1 = 0;
            int Index2 = 0;

            Index1 = ParamString.IndexOf("#", Index2);
            Index2 = ParamString.IndexOf("]", Index1);
            sNbr = ParamString.Substring(Index1 + 1, Index2 - Index1 - 1);
            if (sNbr.Length > 0)
            {
                retNbr = int.Parse(sNbr, CultureInfo.InvariantCulture);
            }
            return retNbr;
        }

        public void TestTools()
        {
            int erg = 0;
            STRUDAT.Strukturen.NC_DATEN[] fromShort = new STRUDAT.Strukturen.NC_DATEN[10];
            fromShort[0].Befehl = 76;
            fromShort[1].Befehl = 1;
            fromShort[1].F = 100.0;
            fromShort[1].F_gel = true;
            fromShort[1].Z = 11;
            fromShort[1].Z_gel = true;
            fromShort[1].X = 11;
            fromShort[1].X_gel = true;
            fromShort[1].Y = 22;
            fromShort[1].Y_gel = true;
            fromShort[2].Befehl = 0;
            fromShort[2].XParam = 1;
            fromShort[2].YParam = 3;
            fromShort[3].Befehl = 1;
            fromShort[3].ZParam = 100;
            fromShort[3].F = 100.0;
            fromShort[3].F_gel = true;

            erg = erg;
        }

        #region HelperFunctions

        /// <summary>
        /// Supplies the error texts looked up by code in the messages above.
        /// </summary>
        private MISC.MiscUtils myMiscutil = new MISC.MiscUtils();
        /// <summary>
        /// Provides ZeileZerlegen, which splits each tool line for the parser.
        /// </summary>
        private NCEditorFunktionen myNCEditorFunk = new NCEditorFunktionen();

        /// <summary>
        /// Returns the input cut or padded with spaces on the right to exactly length characters;
        /// for example, ("AB", 4) gives "AB  " and ("ABCDEF", 4) gives "ABCD". A null input is
        /// treated as empty.
        /// </summary>
        private string GetFixedLengthString(string input, int length)
        {
            input = input ?? string.Empty;
            input = input.Length > length ? input.Substring(0, length) : input;
            return String.Format("{0,-" + length + "}", input);
        }

        #endregion
    }
}
