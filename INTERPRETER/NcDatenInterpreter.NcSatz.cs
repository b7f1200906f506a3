/*
 * Executes one NC block given as text. NcSatzAusfuehren splits it into words, checks their first
 * characters, validates the first word and, for blocks without free text, rejects repeated
 * addresses; it then builds NC data with GeneriereNcDatenStruct and runs it through
 * NcDatenAusfuehren. The words go to NcWorte and the data to DAT.A.NcDatenDirekt, and DAT.A.Quit
 * and related flags are set before execution and reset after it. BefehlZuNummer maps one command
 * word to an internal number, refusing some cycles unless DAT.A device flags allow them. Failures
 * are numeric error codes shown through OnNcDI_ShowError.
 */
using DEV_UTILS;

namespace INTERPRETER
{
    public partial class NcDatenInterpreter
    {
        /// <summary>
        /// Scans the words of one block for an address letter or "#" parameter that occurs twice.
        /// It sets ErrorCode 27 on a repeat, 19 when ValidiereAdressen rejects an address, and 0
        /// when every word passes. Each error is shown through OnNcDI_ShowError here, before
        /// returning, whatever the caller's display setting. Example: words "X10", "Y5", "X20" give
        /// 27 at "X20", and "G01", "G90" also give 27, since both start with "G".
        /// </summary>
        public void PruefeNcAdressenMehrfachVorkommen(string[] lokalNcWorte, out int ErrorCode)
        {
            string s1 = "";
            string s2 = "";
            int k1 = -1, k2 = -1;

            ErrorCode = 0;
            // Lets pending Windows Forms messages be handled before the scan starts.
            System.Windows.Forms.Application.DoEvents();
            for (int i = 0; i < lokalNcWorte.Length; i++)
            {
                //Parameterdefinition (#0, #1, #2,... #9999) ist immmer in Nachbarspalte zu finden
                //Buchstaben der NC-Adressen stehen immer in Spalte 0
                if (lokalNcWorte[i].Length > 0 &&
                    (char.IsLetter(lokalNcWorte[i], 0) || lokalNcWorte[i].StartsWith("#")) &&
                    (lokalNcWorte[i].Length < 2 || !(char.IsLetter(lokalNcWorte[i], 1))))
                {
                    // Only words whose first character is a letter or "#", and whose second
                    // character, if any, is not a letter, are taken as word i. So "X10" is checked
                    // but a word with two leading letters is skipped here. For a letter address
                    // the key is that single first character.
                    s1 = lokalNcWorte[i].Substring(0, 1);
                    if (s1.Equals("#"))
                    {
                        // For a parameter word such as "#12=5", k1 is 0 and k2 is 3, the index of
                        // "=", so Substring(0, 3) makes the key "#12". The value after "=" plays
                        // no part in the comparison.
                        k1 = lokalNcWorte[i].IndexOf("#", 0);
                        k2 = lokalNcWorte[i].IndexOf("=", k1);
                        s1 = lokalNcWorte[i].Substring(k1, k2);
                    }
                    // ValidiereAdressen decides whether the key is an allowed address; when it
                    // returns false, its ErrorCode is replaced by 19.
                    if (ValidiereAdressen(s1, out ErrorCode))
                    {
                        // Only later words are compared against word i, so each pair is checked
                        // once. The first repeat found ends the check with ErrorCode 27.
                        for (int j = i + 1; j < lokalNcWorte.Length; j++)
                        {
                            // Leaves the comparison loop if ValidiereAdressen returned true but
                            // set a non-zero ErrorCode. The outer loop then goes on with the next
                            // word, whose validation sets ErrorCode again.
                            if (ErrorCode != 0) break;
                            if (s1.StartsWith("#"))
                            {
                                // A later word is keyed the same way, by the text from its "#" up
                                // to "=", and a word without "#" or "=" is compared whole. So
                                // "#12=5" followed by "#12=7" gives 27, while "#12=5" followed by
                                // "#120=1" does not, because "#120" differs from "#12".
                                k1 = lokalNcWorte[j].IndexOf("#", 0);
                                k2 = k1 < 0 ? -1 : lokalNcWorte[j].IndexOf("=", k1);
                                s2 = k2 < 0 ? lokalNcWorte[j] : lokalNcWorte[j].Substring(k1, k2);
                                if (s1.Equals(s2))
                                {
                                    ErrorCode = 27;
                                    OnNcDI_ShowError(ErrorCode);
                                    return;
                                }
                            }
                            else
                            {
                                // Letter addresses are matched by case-sensitive prefix against
                                // every later word, including words the outer filter skipped. So
                                // "X10" followed by "XA" counts as a repeat, but "X10" followed by
                                // "x5" does not.
                                if (lokalNcWorte[j].StartsWith(s1))
                                {
                                    ErrorCode = 27;
                                    OnNcDI_ShowError(ErrorCode);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An address rejected by ValidiereAdressen ends the scan at once, and the
                        // remaining words are not checked.
                        ErrorCode = 19;
                        OnNcDI_ShowError(ErrorCode);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Maps one command word to an internal number. G codes keep their own number (G1 and G01
        /// both give 1), and M codes below M1000 get 200 added (M03 gives 203, M600 gives 800).
        /// M1000 and above keep theirs, a word starting with upper-case "F" gives 400, and L77
        /// gives 977. Across the listed cases no two commands share a number.
        /// </summary>
        public static int BefehlZuNummer(string Befehl, out int ErrorCode)
        {
            // Result for unrecognised words; only the default case leaves it unchanged, and it
            // does so together with ErrorCode 18.
            int i = 999999;
            ErrorCode = 0;
            // The test is case-sensitive and looks only at the first character. So "F100" returns
            // 400 without reaching the switch, while "f100" goes to the switch, matches no case
            // and gets ErrorCode 18.
            if (Befehl.StartsWith("F"))
            {
                i = 400;
            }
            else
            {
                // Cases are matched after upper-casing, so "g01" and "m03" are accepted.
                // Single-digit M codes other than M0, M1 and M2 need their leading zero, so "M3"
                // gets ErrorCode 18.
                switch (Befehl.ToUpper())
                {
                    case "G00":
                    case "G0":
                        i = 0;
                        break;
                    case "G01":
                    case "G1":
                        i = 1;
                        break;
                    case "G02":
                    case "G2":
                        i = 2;
                        break;
                    case "G03":
                    case "G3":
                        i = 3;
                        break;
                    case "G05":
                    case "G5":
                        i = 5;
                        break;
                    case "G07":
                    case "G7":
                        i = 7;
                        break;
                    case "G08":
                    case "G8":
                        i = 8;
                        break;
                    case "G12":
                        i = 12;
                        break;
                    case "G13":
                        i = 13;
                        break;
                    case "G14":
                        i = 14;
                        break;
                    case "G15":
                        i = 15;
                        break;
                    case "G16":
                        i = 16;
                        break;
                    case "G17":
                        i = 17;
                        break;
                    case "G20":
                        i = 20;
                        break;
                    case "G21":
                        i = 21;
                        break;
                    case "G22":
                        i = 22;
                        break;
                    case "G24":
                        i = 24;
                        break;
                    case "G30":
                        i = 30;
                        break;
                    case "G31":
                        i = 31;
                        break;
                    case "G54":
                        i = 54;
                        break;
                    case "G60":
                        i = 60;
                        break;
                    case "G61":
                        i = 61;
                        break;
                    case "G65":
                        i = 65;
                        break;
                    case "G165":
                        i = 165;
                        break;
                    case "G265":
                        i = 265;
                        break;
                    case "G1053":
                        i = 1053;
                        break;
                    case "G1054":
                        i = 1054;
                        break;
                    case "G74":
                        i = 74;
                        break;
                    case "G76":
                        i = 76;
                        break;
                    case "G77":
                        i = 77;
                        break;
                    case "G78":
                        i = 78;
                        break;
                    case "G79":
                        // G79 is accepted when either the G87 or the G81 cycle flag is set,
                        // whereas G81 and G87 each need their own flag.
                        if (DAT.A.DevFlagZyklusG87 || DAT.A.DevFlagZyklusG81)
                        {
                            i = 79;
                        }
                        else
                        {
                            // A known command whose device flag is off returns -1 rather than
                            // 999999, still with ErrorCode 18.
                            i = -1;
                            ErrorCode = 18;
                            // Records the rejected command, after a line break and "Befehl = ", in
                            // DAT.A.ErrorHinweis.
                            DAT.A.ErrorHinweis = "\r\nBefehl = " + Befehl;
                        }
                        break;
                    case "G81":
                        if (DAT.A.DevFlagZyklusG81)
                        {
                            i = 81;
                        }
                        else
                        {
                            i = -1;
                            ErrorCode = 18;
                            DAT.A.ErrorHinweis = "\r\nBefehl = " + Befehl;
                        }
                        break;
                    case "G85":
                        i = 85;
                        break;
                    case "G87":
                        if (DAT.A.DevFlagZyklusG87)
                        {
                            i = 87;
                        }
                        else
                        {
                            i = -1;
                            ErrorCode = 18;
                            DAT.A.ErrorHinweis = "\r\nBefehl = " + Befehl;
                        }
                        break;
                    case "G90":
                        i = 90;
                        break;
                    case "G91":
                        i = 91;
                        break;
                    case "G94":
                        i = 94;
                        break;
                    case "G98":
                        i = 98;
                        break;
                    case "G99":
                        i = 99;
                        break;
                    case "G100":
                        // G100 and G101 are accepted only when DAT.A.DevFlagMNP is set.
                        if (DAT.A.DevFlagMNP)
                        {
                            i = 100;
                        }
                        else
                        {
                            i = -1;
                            ErrorCode = 18;
                            DAT.A.ErrorHinweis = "\r\nBefehl = " + Befehl;
                        }
                        break;
                    case "G101":
                        if (DAT.A.DevFlagMNP)
                        {
                            i = 101;
                        }
                        else
                        {
                            i = -1;
                            ErrorCode = 18;
                            DAT.A.ErrorHinweis = "\r\nBefehl = " + Befehl;
                        }
                        break;
                    case "G901":
                        i = 901;
                        break;
                    case "G999":
                        i = 999;
                        break;
                    // M0, M1 and M2 are matched with or without a leading zero, giving 200, 201
                    // and 202.
                    case "M0":
                    case "M00":
                        i = 200;
                        break;
                    case "M1":
                    case "M01":
                        i = 201;
                        break;
                    case "M2":
                    case "M02":
                        i = 202;
                        break;
                    case "M03":
                        i = 203;
                        break;
                    case "M04":
                        i = 204;
                        break;
                    case "M05":
                        i = 205;
                        break;
                    case "M06":
                        i = 206;
                        break;
                    case "M10":
                        i = 210;
                        break;
                    case "M11":
                        i = 211;
                        break;
                    case "M12":
                        i = 212;
                        break;
                    case "M13":
                        i = 213;
                        break;
                    case "M15":
                        i = 215;
                        break;
                    case "M20":
                        i = 220;
                        break;
                    case "M25":
                        i = 225;
                        break;
                    case "M26":
                        i = 226; //Software-Schalter M26 / M27 = ext. Gewindeschneiden/Drehen?
                        break;
                    case "M30":
                        i = 230;
                        break;
                    case "M70":
                        i = 270;
                        break;
                    case "M71":
                        i = 271;
                        break;
                    case "M72":
                        i = 272;
                        break;
                    case "M73":
                        i = 273;
                        break;
                    case "M74":
                        i = 274;
                        break;
                    case "M75":
                        i = 275;
                        break;
                    case "M76":
                        i = 276;
                        break;
                    case "M80":
                        i = 280;
                        break;
                    case "M81":
                        i = 281;
                        break;
                    case "M82":
                        i = 282;
                        break;
                    case "M83":
                        i = 283;
                        break;
                    case "M84":
                        i = 284;
                        break;
                    case "M85":
                        i = 285;
                        break;
                    case "M90":
                        i = 290;
                        break;
                    case "M95":
                        i = 295;//Programmpause
                        break;
                    case "M96":
                        i = 296;//oeffnet Startdatei fuer Direkteingabe 
                        break;
                    case "M97":
                        i = 297; //Unterprogramm unter Nummer aufrufen
                        break;
                    case "M98":
                        i = 298;//ist dazu da ein MView Programm nach einem Programmstart auszufuehren
                        break;
                    // Three-digit M codes keep the plus-200 rule: M100 gives 300, M198 gives 398,
                    // M280 gives 480, M810 gives 1010 and M915 gives 1115.
                    case "M100":
                        i = 300; //M-Befehl zum Oeffnen des Drehkopfs
                        break;
                    case "M198":
                        i = 398;                        //Drehkopf durch Wahl eines M-Code
                        break;
                    case "M280"://Polygon-Fraesen
                        i = 480;
                        break;
                    case "M281"://Polygon-Drehen
                        i = 481;
                        break;
                    case "M282":
                        i = 482; //Polygon-Fraesen mit Schaben, exakte Simulation ohne Biegung
                        break;
                    case "M298": //Polygon-Fraesen mit Schaben, exakte Simulation mit Biegung=gleiche Kurve wie ohne M-Funktion
                        i = 498; //wird ggf. fuer DKM mit Biegung verwendet
                        break;
                    case "M99":
                        i = 299; //Fehlermeldung fuer DKM funktion geht nicht
                        break;
                    case "M500":
                        i = 700;
                        break;
                    case "M600":
                        i = 800;
                        break;
                    case "M601":
                        i = 801;
                        break;
                    case "M602":
                        i = 802;
                        break;
                    case "M603":
                        i = 803;
                        break;
                    case "M604":
                        i = 804;
                        break;
                    case "M605":
                        i = 805;
                        break;
                    case "M810":
                        i = 1010;
                        break;
                    case "M900":
                        i = 1100;
                        break;
                    case "M915":
                        i = 1115;
                        break;
                    // From M1000 on, the code number is returned as it is, so M1000 gives 1000 and
                    // M10004 gives 10004.
                    case "M1000":
                        i = 1000;
                        break;
                    case "M1001":
                        i = 1001;
                        break;
                    case "M10000":
                        i = 10000;
                        break;
                    case "M10001":
                        i = 10001;
                        break;
                    case "M10002":
                        i = 10002;
                        break;
                    case "M10003":
                        i = 10003;
                        break;
                    case "M10004":
                        i = 10004;
                        break;
                    // Reached only by a lone lower-case "f". Upper-case F words return 400 before
                    // the switch, and other lower-case F words upper-case to something longer than
                    // "F".
                    case "F":
                        i = 400;
                        break;
                    case "L77":
                        i = 977;
                        break;
                    // ErrorCode 18 is set, and i keeps 999999.
                    default:
                        ErrorCode = 18;
                        DAT.A.ErrorHinweis = "\r\nBefehl = " + Befehl;
                        break;
                }
            }
            return i;
        }
        /// <summary>
        /// Runs a block with errors shown by passing true for mitFehlerAnzeige. In documentation
        /// mode nothing happens and ErrorCode stays 0.
        /// </summary>
        public void NcSatzAusfuehren(string NcSatz, ref int ErrorCode)
        {
            ErrorCode = 0;
            if (DAT.A.DokuMode) return;
            NcSatzAusfuehren(NcSatz, true, ref ErrorCode);
        }
        /// <summary>
        /// With mitFehlerAnzeige false, error codes are only returned, although
        /// PruefeNcAdressenMehrfachVorkommen still shows its own errors. The block's words are left
        /// in NcWorte for later steps.
        /// </summary>
        public void NcSatzAusfuehren(string NcSatz, bool mitFehlerAnzeige, ref int ErrorCode)
        {
            ErrorCode = 0;
            if (DAT.A.DokuMode) return;
            // Passed as the DirektEingabe argument of NcDatenAusfuehren.
            bool InRekursion = true; //->true = kein Start des Display-Timers
            System.Windows.Forms.Application.DoEvents();
            // Resets the first element of the previous direct-input data to its default before the
            // new block is parsed. The array itself is replaced by GeneriereNcDatenStruct when
            // parsing gets that far.
            System.Array.Clear(DAT.A.NcDatenDirekt, 0, 1);
            bool ohneText = false;
            // These commands carry free text after them that SplitString would break up, so the
            // rest of the line is kept as one word. Remove(0, 4) assumes one separator after "G61";
            // a line shorter than four characters gives an empty text word.
            if (NcSatz.StartsWith("G61"))
            {
                NcWorte = new string[2];
                NcWorte[0] = "G61";
                NcWorte[1] = NcSatz.Length >= 4 ? NcSatz.Remove(0, 4) : "";
            }
            else if (NcSatz.StartsWith("M01 "))
            {
                NcWorte = new string[2];
                NcWorte[0] = "M01";
                // "M01 " is four characters long, so Remove(0, 4) leaves exactly the text after
                // the space, which may be empty.
                NcWorte[1] = NcSatz.Remove(0, 4);
            }
            else if (NcSatz.StartsWith("M10 C0"))
            {
                NcWorte = new string[3];
                NcWorte[0] = "M10";
                NcWorte[1] = "C0";
                // Remove(0, 7) drops "M10 C0" and the one character after it. A block of exactly
                // "M10 C0" gives an empty text word.
                NcWorte[2] = NcSatz.Length >= 7 ? NcSatz.Remove(0, 7) : "";
            }
            else if (NcSatz.StartsWith("M15 C0"))
            {
                NcWorte = new string[3];
                NcWorte[0] = "M15";
                NcWorte[1] = "C0";
                NcWorte[2] = NcSatz.Length >= 7 ? NcSatz.Remove(0, 7) : "";
            }
            else
            {
                ohneText = true;
                // SplitString splits an ordinary block into words. Each word must start with a
                // letter or "#"; otherwise the method returns with 19 before any validation.
                NcWorte = myStrUtls.SplitString(NcSatz);
                for (int i = 0; i < NcWorte.Length; i++)
                {
                    if (!(char.IsLetter(NcWorte[i], 0)) && !(NcWorte[i].StartsWith("#")))
                    {
                        // This early return skips the display at the end, so the error is shown
                        // here, and only when mitFehlerAnzeige is set.
                        ErrorCode = 19;
                        if (mitFehlerAnzeige)
                        {
                            OnNcDI_ShowError(ErrorCode);
                        }
                        return;
                    }
                }
            }
            if (ErrorCode == 0)
            {
                // ValidiereNcSatzAnfang checks the first word alone. The ErrorCode it leaves
                // decides, through the checks below, whether anything runs and what is shown at
                // the end.
                if (ValidiereNcSatzAnfang(NcWorte[0], out ErrorCode))
                {
                    // The free text of G61, M01, M10 C0 and M15 C0 holds no addresses.
                    if (ohneText) PruefeNcAdressenMehrfachVorkommen(NcWorte, out ErrorCode);
                    if (ErrorCode == 0)
                    {
                        // The result is stored in DAT.A.NcDatenDirekt as soon as
                        // GeneriereNcDatenStruct returns, even when it reports an error, but it
                        // runs only on ErrorCode 0.
                        DAT.A.NcDatenDirekt = GeneriereNcDatenStruct(NcWorte, out ErrorCode);
                        if (ErrorCode == 0)
                        {
                            // Before execution, DAT.A.Quit is raised for serial or threaded
                            // communication, and for serial KosySchleifeAktiv is also cleared.
                            // Without either flag, touch-screen modes 25536 and 26002 do both. The
                            // same conditions choose the reset after execution.
                            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                            {
                                DAT.A.Quit = true;
                                if (DAT.A.DevFlagRS232) DAT.A.KosySchleifeAktiv = false;
                            }
                            else
                            {
                                if (DAT.A.CustSet.TouchScreenMode == 25536 ||
                                    DAT.A.CustSet.TouchScreenMode == 26002)
                                {
                                    DAT.A.Quit = true;
                                    DAT.A.KosySchleifeAktiv = false;
                                }
                            }
                            // Runs the generated data with both macro flags false and InRekursion
                            // as DirektEingabe. The ErrorCode this call returns is the one shown
                            // at the end of the method.
                            NcDatenAusfuehren(DAT.A.NcDatenDirekt, 0, 0, false, false, InRekursion, out ErrorCode);
                            // The reset runs whatever ErrorCode execution returned. Quit goes back
                            // to false, intKosySollInit to 0, and OnNcDI_Activate is raised.
                            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                            {
                                DAT.A.Quit = false;
                                DAT.A.intKosySollInit = 0;
                                OnNcDI_Activate();
                            }
                            else
                            {
                                if (DAT.A.CustSet.TouchScreenMode == 25536 ||
                                    DAT.A.CustSet.TouchScreenMode == 26002)
                                {
                                    DAT.A.Quit = false;
                                    DAT.A.intKosySollInit = 0;
                                    OnNcDI_Activate();
                                }
                            }
                        }
                    }
                }
            }
            // Shows any positive code from validation, data generation or execution. A code set by
            // PruefeNcAdressenMehrfachVorkommen was already shown once inside that method.
            if (ErrorCode > 0)
            {
                if (mitFehlerAnzeige)
                {
                    OnNcDI_ShowError(ErrorCode);
                }
            }
        }
        /// <summary>
        /// Forwards to the eight-argument overload with false as the extra final argument; the
        /// ErrorCode comes from that call.
        /// </summary>
        public void NcDatenAusfuehren(STRUDAT.Strukturen.NC_DATEN[] locNcDat, int Startindex,
            int Endindex, bool RunsAsIndividualMacro, bool RunsAsBasicMacro, bool DirektEingabe, out int ErrorCode)
        {
            ErrorCode = 0;
            NcDatenAusfuehren(locNcDat, Startindex, Endindex, RunsAsIndividualMacro, RunsAsBasicMacro, DirektEingabe, false, out ErrorCode);
        }
    }
}
