/*
 * Loads NC macro files and turns their text lines into NC_DATEN records, which are kept in shared
 * arrays on A. Each loader reads a file line by line into an ArrayList and passes it to
 * NcDatenStructAusArrayList. That method splits each non-blank line with
 * NCEditorFunktionen.ZeileZerlegen, maps the command word through
 * NcDatenInterpreter.BefehlZuNummer and fills one record per accepted line. Numbered macros are
 * found by their upper-cased file name in A.MakroNamen, so InitMakro has to run before any
 * MakroLaden call; the master macro is also copied into A.NC_Daten from index 1 on. Macro-project
 * settings are read from and written to INI files, and CheckAutoStartMakro and CheckBasicMakro
 * load the macros that those settings and the MakroManager flags name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using DAT;

using OUTM;

using STRUDAT.Strukturen;

namespace INTERPRETER
{
    public class Makro
    {
        /// <summary>
        /// A parameter number paired with its value, as returned by GetMakroParameter; a
        /// paramNummer of -1 in the first element means no pair was read.
        /// </summary>
        public struct MakroParameter
        {
            public int paramNummer;
            /// <summary>
            /// Parsed with float.Parse, so the value has single precision, while the NC_DATEN
            /// fields filled elsewhere in this class hold doubles.
            /// </summary>
            public float paramValue;
        };

        // Instanziiere meine MISCUtil-Klasse:
        MISC.MiscUtils myMiscutil = new MISC.MiscUtils();
        /// <summary>
        /// Shared helper for splitting lines (ZeileZerlegen), building records from ordinary lines
        /// (GeneriereNcDatenStructAusZeile) and reading bracketed parameter numbers
        /// (GetMakroParameterNummer).
        /// </summary>
        NCEditorFunktionen myNCEditorFunkt = new NCEditorFunktionen();

        /// <summary>
        /// Set to true in GeneriereNcDatenStructMakro when an M word resolves to command 225;
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool UalsSpannung = false;

        /// <summary>
        /// Setzt die nowendigen Anfangswerte für die Makros (Dynamisches ResizeArray)
        /// </summary>
        public void InitMakro()
        {
            //Makrodaten
            A.MakroArrayList = new System.Collections.ArrayList[A.MaxAnzMakros];
            // Every name slot starts as an empty string, so the Array.IndexOf lookups in the load
            // methods compare against strings and never hit null entries.
            A.MakroNamen = new string[A.MaxAnzMakros];
            for (int i = 0; i < A.MakroNamen.Length; i++)
            {
                A.MakroNamen[i] = "";
            }
            // The array has 101 entries so that indices 1 to 100 are usable; the parameter loops
            // in LadeMakroProjektParameter and SaveMakroStartParams run from 1 to 100 and leave
            // index 0 untouched.
            A.MakroParameterValuesNamesGlobal = new A.MAKROPARAMETER[101];
            for (int i = 0; i < A.MakroParameterValuesNamesGlobal.Length; i++)
            {
                A.MakroParameterValuesNamesGlobal[i].Name = "";
                A.MakroParameterValuesNamesGlobal[i].Value = 0.0;
            }

            // Each macro slot starts as a one-element array. NcDatenStructAusArrayList(int) later
            // resizes it to the line count of the loaded file and then to the number of records
            // actually produced.
            A.MakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[A.MaxAnzMakros][];

            for (int i = 0; i < A.MaxAnzMakros; i++)
            {
                A.MakroNcDaten[i] = new STRUDAT.Strukturen.NC_DATEN[1];
            }

            // The master and work-program arrays also start with one element;
            // MasterMakroNcDatenStructAusArrayList and
            // MakroArbeitsProgrammNcDatenStructAusArrayList resize them when a file is converted.
            A.MasterMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
            A.MakroArbeitsProgrammNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
        }

        /// <summary>
        /// Initialisiert den MakroManager
        /// </summary>
        public void InitMakroManager()
        {
            // Two instances are created, but MakroManagerInit is overwritten by the assignment at
            // the end of this method, so only the state set below ends up in it.
            A.MakroManager = new A.MAKRO_VERW();
            A.MakroManagerInit = new A.MAKRO_VERW();

            // The Active flags decide in CheckBasicMakro whether each event macro is loaded from
            // its file or has its array cut back to one cleared element.
            A.MakroManager.BAEstartActive = false;
            A.MakroManager.BAEstopActive = false;
            A.MakroManager.G76active = false;
            A.MakroManager.G77active = false;
            A.MakroManager.G78active = false;
            A.MakroManager.ManualCtrlCloseActive = false;
            A.MakroManager.ManualCtrlOpenActive = false;
            A.MakroManager.ProgEndActive = false;
            A.MakroManager.ProgEndAlways = false;
            A.MakroManager.ProgStartActive = false;

            // CheckBasicMakro sets a Loaded flag to true only when MakroLadenAusPfadInStructArray
            // returns ErrorCode 0. Only the flags listed here are set explicitly; the G65 loaded
            // flags keep whatever the new instance starts with.
            A.MakroManager.BAEstartLoaded = false;
            A.MakroManager.BAEstopLoaded = false;
            A.MakroManager.G76loaded = false;
            A.MakroManager.G77loaded = false;
            A.MakroManager.G78loaded = false;
            A.MakroManager.ManualCtrlCloseLoaded = false;
            A.MakroManager.ManualCtrlOpenLoaded = false;
            A.MakroManager.ProgEndLoaded = false;
            A.MakroManager.ProgStartLoaded = false;

            // MakroManagerInit receives the state set above, so it holds the all-false starting
            // values of the manager.
            A.MakroManagerInit = A.MakroManager;
        }

        /// <summary>
        /// Öffnet einen Dateidialog und lädt das ausgewählte Makro
        /// </summary>
        public void MakroLaden()
        {
            // Stays -1 when the file cannot be read. The check after the two branches treats that
            // as a failed load and skips the conversion.
            int selMakro = -1;
            // Eine OpenFileDialog anlegen:
            OpenFileDialog ofd = new OpenFileDialog();

            // Den DefaultEXT-Wert setzen:
            ofd.DefaultExt = "ncm";

            // Den Filter setzen:
            ofd.Filter = Sprache_nccad.TexteNccad.GetText(10096);

            // CheckFileExist auf true setzen:
            ofd.CheckFileExists = true;

            // Den Initialordner setzen:
            ofd.InitialDirectory = A.Pfade.pMAKROS_INDIVIDUAL;

            // Den Initialfilenamen setzen:
            ofd.FileName = @"*.ncm";

            // Dialog aufrufen:
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //Makro ins ArrayList einlesen ...
                A.MakroLadePfad = ofd.FileName;
                // A macro is identified by its file name without extension, upper-cased with the
                // invariant culture. For example, drill.ncm and DRILL.NCM in different folders
                // both map to the name DRILL and share one slot.
                string strmakro = Path.GetFileNameWithoutExtension(A.MakroLadePfad);
                // IndexOf returns -1 when no slot holds this name yet, which selects the branch
                // that adds a new macro.
                int nmakro = Array.IndexOf(A.MakroNamen, strmakro.ToUpperInvariant());
                if (nmakro < 0)///Noch nicht geladen. Neues Makro Laden
                {
                    try
                    {
                        // Any exception while opening or reading goes to the empty catch below,
                        // and selMakro stays -1. The line list is stored in the slot after the
                        // current count, and the count is raised only once the whole file has been
                        // read.
                        StreamReader sr = new StreamReader(A.MakroLadePfad);
                        string Zei = "";
                        //Makrodaten
                        A.MakroArrayList[A.MakroAnzahlGeladen + 1] = new ArrayList();
                        while (Zei != null)
                        {
                            Zei = sr.ReadLine();
                            // Blank lines are stored as well; NcDatenStructAusArrayList skips them
                            // when it converts the list.
                            if (Zei != null) A.MakroArrayList[A.MakroAnzahlGeladen + 1].Add(Zei);
                        }
                        sr.Close();

                        A.MakroAnzahlGeladen++;
                        // The count (-1 while none is loaded) is raised before it is used as the
                        // index, so the first macro takes slot 0.
                        A.MakroNamen[A.MakroAnzahlGeladen] = strmakro.ToUpperInvariant();
                        // selMakro is set only after both the line list and the name have been
                        // stored, so a value of 0 or more marks a complete read.
                        selMakro = A.MakroAnzahlGeladen;
                    }
                    catch
                    {
                    }
                }
                else//Dieses Makro wurde bereits geladen. Makro überschreiben? ...
                {
                    // selMakro is set before the question, so when the user answers No the method
                    // returns with the old lines and records of this slot unchanged, and no
                    // message is shown.
                    selMakro = nmakro;
                    if (MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("WH276", strmakro), Sprache_nccad.TexteNccad.GetText("WH277"), MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    try
                    {
                        StreamReader sr = new StreamReader(A.MakroLadePfad);
                        string zei = "";
                        // The old line list is replaced before reading. If the reader cannot be
                        // opened, the slot keeps this empty list, and the conversion below still
                        // runs on it.
                        A.MakroArrayList[nmakro] = new ArrayList();

                        while (zei != null)
                        {
                            zei = sr.ReadLine();
                            if (zei != null) A.MakroArrayList[nmakro].Add(zei);
                        }
                        sr.Close();
                    }
                    catch
                    {
                    }
                }

                //Und jetzt noch das Makro aktivieren ...
                if (selMakro < 0 || NcDatenStructAusArrayList(selMakro) != 0)
                {
                    // After a failed read or conversion, the name of the affected macro is cleared.
                    // The count drops by one only for a newly added macro.
                    if (selMakro >= 0) A.MakroNamen[selMakro] = "";
                    if (selMakro >= 0 && nmakro < 0) A.MakroAnzahlGeladen--;

                    // MessageBox ausgeben:
                    Console.Beep(7500, 500);
                    // Reached when the read failed (selMakro -1; the || short-circuit skips the
                    // conversion) or when the conversion returned a nonzero code. The failure beep
                    // is higher and longer than the success beep: 7500 Hz for 500 ms against 2500
                    // Hz for 100 ms.
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("WH278", strmakro));
                }
                else
                {
                    // Success: the slot's NC_DATEN array now holds one record for each accepted
                    // line of the file.
                    Console.Beep(2500, 100);
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("HHS277", strmakro));
                }
            }
        }

        /// <summary>
        /// Lädt ein Makro in die NC-Datenstruktur
        /// </summary>
        /// <param name="ladePfad">Pfad zum Makro</param>
        /// <param name="ErrorCode">Wird bis jetzt noch nicht verwendet</param>
        public void MakroLadenAusPfad(string ladePfad, out int ErrorCode)
        {
            // Delegates with mitErfolgsMeldung true, so the overwrite question and the success
            // message both appear. ErrorCode always comes back 0, because the three-argument
            // overload never changes it after setting it to 0.
            MakroLadenAusPfad(ladePfad, true, out ErrorCode); 
        }

        /// <summary>
        /// Works like MakroLaden but takes the path from the caller. With mitErfolgsMeldung false,
        /// an already loaded macro is overwritten without asking and no success beep or message
        /// appears, but the failure beep and message still appear.
        /// </summary>
        public void MakroLadenAusPfad(string ladePfad, bool mitErfolgsMeldung, out int ErrorCode)
        {
            // Nothing in this method sets ErrorCode to anything else; failures are reported only
            // through the message box.
            ErrorCode = 0;
            // Makro ins ArrayList einlesen ...
            int selMakro = -1;
            A.MakroLadePfad = ladePfad;
            string strmakro = Path.GetFileNameWithoutExtension(A.MakroLadePfad);
            int nmakro = Array.IndexOf(A.MakroNamen, strmakro.ToUpperInvariant());
            if (nmakro < 0)///noch nicht geladen. neues Makro Laden	
            {
                try
                {
                    StreamReader sr = new StreamReader(A.MakroLadePfad);
                    string Zei = "";
                    //Makrodaten
                    A.MakroArrayList[A.MakroAnzahlGeladen + 1] = new ArrayList();
                    while (Zei != null)
                    {
                        Zei = sr.ReadLine();
                        if (Zei != null) A.MakroArrayList[A.MakroAnzahlGeladen + 1].Add(Zei);
                    }
                    sr.Close();

                    A.MakroAnzahlGeladen++;
                    A.MakroNamen[A.MakroAnzahlGeladen] = strmakro.ToUpperInvariant();
                    selMakro = A.MakroAnzahlGeladen;
                }
                catch
                {
                }
            }
            else//Dieses Makro wurde bereits geladen. Makro überschreiben? ...
            {
                selMakro = nmakro;
                // The Yes/No question is tied to the same flag as the success message, so a silent
                // call also skips the confirmation before overwriting.
                if (mitErfolgsMeldung == true)
                {
                    string meldung = Sprache_nccad.TexteNccad.GetTextVar1("WH276", strmakro);
                    string titel = Sprache_nccad.TexteNccad.GetText("WH277");
                    MessageBoxButtons knoepfe = MessageBoxButtons.YesNo;
                    if (MessageBox.Show(meldung, titel, knoepfe) == DialogResult.No)
                    {
                        return;
                    }
                }
                try
                {
                    StreamReader sr = new StreamReader(A.MakroLadePfad);
                    string Zei = "";
                    //Makrodaten
                    A.MakroArrayList[nmakro] = new ArrayList();
                    while (Zei != null)
                    {
                        Zei = sr.ReadLine();
                        if (Zei != null) A.MakroArrayList[nmakro].Add(Zei);
                    }
                    sr.Close();
                }
                catch
                {
                }
            }
            //Und jetzt noch das Makro aktivieren ...
            if (selMakro < 0 || NcDatenStructAusArrayList(selMakro) != 0)
            {
                // After a failed read or conversion, the name of the affected macro is cleared and,
                // for a newly added macro only, the count drops by one, just as in MakroLaden.
                if (selMakro >= 0) A.MakroNamen[selMakro] = "";
                if (selMakro >= 0 && nmakro < 0) A.MakroAnzahlGeladen--;

                // MessageBox ausgeben:
                Console.Beep(7500, 500);
                MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("WH278", strmakro));
            }
            else
            {
                // Only the success feedback depends on the flag; the failure branch above shows
                // its message in every case.
                if (mitErfolgsMeldung == true)  
                {
                    Console.Beep(2500, 100);
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("HHS277", strmakro));
                }
                
            }
        }

        /// <summary>
        /// Lädt ein Makro in die angegebene Datenstruktur.
        /// 
        /// Als Parameter muss ein Verzeichnis zu einer gültigen Makrodatei übergeben
        /// werden und ein leeres NC_DATEN'struct'-Array.
        /// 
        /// Der Inhalt der Makrodatei wird im angegebenen NC_DATEN-Array zurückgegeben.
        /// </summary>
        /// <param name="ladePfad">Pfad zum Makro</param>
        /// <param name="NcDatenStructArray">NC_DATEN-Datenstruktur für den Rückgabewert</param>
        /// <param name="mitErfolgsmeldung">Kann eine Erfolgsmeldung angezeigt werden</param>
        /// <param name="ErrorCode">ErrorCode bei einem Ladefehler</param>
        public void MakroLadenAusPfadInStructArray(string ladePfad, ref STRUDAT.Strukturen.NC_DATEN[] NcDatenStructArray, bool mitErfolgsmeldung, out int ErrorCode)
        {
            // Unlike the other loaders, this one does not touch A.MakroNamen or A.MakroArrayList.
            // Lines are read into a local list and converted straight into the array the caller
            // passes.
            ErrorCode = 0;
            // Returns at once for these two NCCADVERSION values, leaving the caller's array
            // untouched and ErrorCode at 0.
            if (A.NCCADVERSION == 0 ||
                A.NCCADVERSION == 2) return;            //nc-t hat hierfür keine Befehlsliste
            // A fresh local list, so nothing from an earlier call is carried into this conversion.
            System.Collections.ArrayList Makro = new ArrayList();
            string mName = System.IO.Path.GetFileNameWithoutExtension(ladePfad);
            try
            {
                StreamReader sr = new StreamReader(ladePfad);
                string Zei = "";
                while (Zei != null)
                {
                    Zei = sr.ReadLine();
                    if (Zei != null) Makro.Add(Zei);
                }
                sr.Close();
            }
            catch
            {
                // Ups. Da wurde wohl der falsche Pfad angegeben ...
                ErrorCode = -1;
            }

            // The conversion also runs when reading failed. With no lines read, it returns 0 and
            // leaves an empty array, so ErrorCode -1 is then the only sign of the failure.
            if (NcDatenStructAusArrayList(Makro, ref NcDatenStructArray) != 0)
            {
                string meldung = Sprache_nccad.TexteNccad.GetTextVar1("WH278", mName);
                // A conversion error does not change ErrorCode. The array comes back at its full
                // line count with every entry cleared, not shrunk to zero.
                MessageBox.Show(meldung);
            }
            else
            {
                if (mitErfolgsmeldung == true)
                {
                    string meldung = Sprache_nccad.TexteNccad.GetTextVar1("HHS277", mName);
                    MessageBox.Show(meldung);
                }
            }
        }

        /// <summary>
        /// Konvertiert einen NC_Code in die Struktur NC_DATEN
        /// </summary>
        /// <param name="arList">Zeilen des NC-Codes</param>
        /// <param name="NcDatenStructArray">Ausgabestruktur</param>
        /// <returns>Ungleich Null im Fehlerfall</returns>
        public int NcDatenStructAusArrayList(System.Collections.ArrayList arList, ref STRUDAT.Strukturen.NC_DATEN[] NcDatenStructArray)
        {
            int erg = 0;
            int zaehler = 0;
            int nc_n;
            // Counts the records actually written. It advances only for accepted lines, so blank
            // lines leave no gaps and the final resize trims the array to the real count.
            int newzaehler = 0;
            int param = -1;
            double paramwert = 0.0;
            string nc_wort = "";
            string nc_val = "";
            string strzeile = "";

            // Replaced through the ref argument by ZeileZerlegen with the tokens of the current
            // line; the M65 and C0 branches below read its elements.
            string[] arString = new string[1] {""};

            // Space and tab (character 9) are the separators passed to ZeileZerlegen.
            char[] trenner1 = { ' ', Convert.ToChar(9) };

            // Clearing first makes sure no old record survives in the part that Resize keeps.
            // Because each line yields at most one record, the line count is an upper bound. For
            // example, 10 lines with 3 blank give an array of 10 during the loop, and the resize
            // at the end trims it to 7.
            Array.Clear(NcDatenStructArray, 0, NcDatenStructArray.Length);
            Array.Resize(ref NcDatenStructArray, arList.Count);

            for (int n = 0; n < arList.Count; n++)
            {
                strzeile = (string)arList[n];
                // Tabs become spaces before Trim, so a line of only whitespace has length 0 and is
                // skipped.
                strzeile = strzeile.Replace(Convert.ToChar(9), ' ');
                strzeile = strzeile.Trim();

                if (strzeile.Length > 0)
                {
                    // A nonzero result skips the line without a message. erg is then overwritten
                    // by the next non-blank line, so a failure here reaches the final check only
                    // when it happens on the last non-blank line.
                    erg = myNCEditorFunkt.ZeileZerlegen(strzeile, trenner1, ref nc_val, ref nc_wort, ref zaehler, ref arString);

                    if (erg == 0)
                    {
                        // An unknown command word shows WH239 with the word in parentheses and
                        // stops the whole conversion through the break below. erg stays nonzero,
                        // so the array is cleared.
                        nc_n = NcDatenInterpreter.BefehlZuNummer(nc_wort, out erg);
                        if (erg == 0)
                        {
                            NcDatenStructArray[newzaehler].Befehl = nc_n;
                            // Orginalzeile abspeichern (hier nur wenn die Zeile als Text ausgegeben wird):
                            if (NcDatenStructArray[newzaehler].Befehl == 61) // G61 : Text 
                            {
                                NcDatenStructArray[newzaehler].Text_gel = true;
                                // The text starts after the first "G61 " in the line. For example,
                                // "N10 G61 Hallo" finds "G61 " at 4, and Substring(8) gives
                                // "Hallo".
                                NcDatenStructArray[newzaehler].Text = strzeile.Substring(strzeile.IndexOf("G61 ") + 4);
                            }
                            else if (NcDatenStructArray[newzaehler].Befehl == 20) // Invisible
                            {
                                NcDatenStructArray[newzaehler].Text_gel = true;
                                // For these two commands, the text is the nc_val that
                                // ZeileZerlegen produced, not a substring of the raw line.
                                NcDatenStructArray[newzaehler].Text = nc_val;
                            }
                            else if (NcDatenStructArray[newzaehler].Befehl == 22)// Toolpath Macros
                            {
                                NcDatenStructArray[newzaehler].Text_gel = true;
                                NcDatenStructArray[newzaehler].Text = nc_val;
                            }
                            else if (NcDatenStructArray[newzaehler].Befehl == 65) //M65
                            {
                                int samp = 0;
                                int nMakroParam = 0;
                                // When the first token does not start with "#", it is taken as the
                                // macro name: it goes to Text, Makro_gel is set, and samp moves
                                // the parameter scan to the next token.
                                if (arString[0].StartsWith("#") == false)
                                {
                                    samp++;
                                    NcDatenStructArray[newzaehler].Text = arString[0];
                                    NcDatenStructArray[newzaehler].Makro_gel = true;
                                }

                                // nMakroParam is raised before the number is parsed, so a token
                                // that GetParamNummer or GetParamValue rejects still uses up a
                                // position. If the second token fails, B stays unset and the third
                                // token goes to C.
                                for (int i = samp; i < arString.Length; i++)
                                {
                                    nMakroParam++;
                                    param = NcDatenInterpreter.GetParamNummer(arString[i], out erg);
                                    if (erg == 0)
                                    {
                                        paramwert = NcDatenInterpreter.GetParamValue(arString[i], out erg);
                                        if (erg == 0)
                                        {
                                            // The n-th parameter fills the n-th field in the order
                                            // A B C D F I J K N O P R S T U V W X Y Z, so the
                                            // first goes to A and the twentieth to Z. A 21st sets
                                            // erg 24, but the next token's GetParamNummer call
                                            // overwrites erg again.
                                            switch (nMakroParam)
                                            {
                                                case 1:
                                                    NcDatenStructArray[newzaehler].A_gel = true;
                                                    NcDatenStructArray[newzaehler].AParam = param;
                                                    NcDatenStructArray[newzaehler].A = paramwert;
                                                    break;
                                                case 2:
                                                    NcDatenStructArray[newzaehler].B_gel = true;
                                                    NcDatenStructArray[newzaehler].BParam = param;
                                                    NcDatenStructArray[newzaehler].B = paramwert;
                                                    break;
                                                case 3:
                                                    NcDatenStructArray[newzaehler].C_gel = true;
                                                    NcDatenStructArray[newzaehler].CParam = param;
                                                    NcDatenStructArray[newzaehler].C = paramwert;
                                                    break;
                                                case 4:
                                                    NcDatenStructArray[newzaehler].D_gel = true;
                                                    NcDatenStructArray[newzaehler].DParam = param;
                                                    NcDatenStructArray[newzaehler].D = paramwert;
                                                    break;
                                                case 5:
                                                    NcDatenStructArray[newzaehler].F_gel = true;
                                                    NcDatenStructArray[newzaehler].FParam = param;
                                                    NcDatenStructArray[newzaehler].F = paramwert;
                                                    break;
                                                case 6:
                                                    NcDatenStructArray[newzaehler].I_gel = true;
                                                    NcDatenStructArray[newzaehler].IParam = param;
                                                    NcDatenStructArray[newzaehler].I = paramwert;
                                                    break;
                                                case 7:
                                                    NcDatenStructArray[newzaehler].J_gel = true;
                                                    NcDatenStructArray[newzaehler].JParam = param;
                                                    NcDatenStructArray[newzaehler].J = paramwert;
                                                    break;
                                                case 8:
                                                    NcDatenStructArray[newzaehler].K_gel = true;
                                                    NcDatenStructArray[newzaehler].KParam = param;
                                                    NcDatenStructArray[newzaehler].K = paramwert;
                                                    break;
                                                case 9:
                                                    NcDatenStructArray[newzaehler].N_gel = true;
                                                    NcDatenStructArray[newzaehler].NParam = param;
                                                    NcDatenStructArray[newzaehler].N = paramwert;
                                                    break;
                                                case 10:
                                                    NcDatenStructArray[newzaehler].O_gel = true;
                                                    NcDatenStructArray[newzaehler].OParam = param;
                                                    NcDatenStructArray[newzaehler].O = paramwert;
                                                    break;
                                                case 11:
                                                    NcDatenStructArray[newzaehler].P_gel = true;
                                                    NcDatenStructArray[newzaehler].PParam = param;
                                                    NcDatenStructArray[newzaehler].P = paramwert;
                                                    break;
                                                case 12:
                                                    NcDatenStructArray[newzaehler].R_gel = true;
                                                    NcDatenStructArray[newzaehler].RParam = param;
                                                    NcDatenStructArray[newzaehler].R = paramwert;
                                                    break;
                                                case 13:
                                                    NcDatenStructArray[newzaehler].S_gel = true;
                                                    NcDatenStructArray[newzaehler].SParam = param;
                                                    NcDatenStructArray[newzaehler].S = paramwert;
                                                    break;
                                                case 14:
                                                    NcDatenStructArray[newzaehler].T_gel = true;
                                                    NcDatenStructArray[newzaehler].TParam = param;
                                                    NcDatenStructArray[newzaehler].T = paramwert;
                                                    break;
                                                case 15:
                                                    NcDatenStructArray[newzaehler].U_gel = true;
                                                    NcDatenStructArray[newzaehler].UParam = param;
                                                    NcDatenStructArray[newzaehler].U = paramwert;
                                                    break;
                                                case 16:
                                                    NcDatenStructArray[newzaehler].V_gel = true;
                                                    NcDatenStructArray[newzaehler].VParam = param;
                                                    NcDatenStructArray[newzaehler].V = paramwert;
                                                    break;
                                                case 17:
                                                    NcDatenStructArray[newzaehler].W_gel = true;
                                                    NcDatenStructArray[newzaehler].WParam = param;
                                                    NcDatenStructArray[newzaehler].W = paramwert;
                                                    break;
                                                case 18:
                                                    NcDatenStructArray[newzaehler].X_gel = true;
                                                    NcDatenStructArray[newzaehler].XParam = param;
                                                    NcDatenStructArray[newzaehler].X = paramwert;
                                                    break;
                                                case 19:
                                                    NcDatenStructArray[newzaehler].Y_gel = true;
                                                    NcDatenStructArray[newzaehler].YParam = param;
                                                    NcDatenStructArray[newzaehler].Y = paramwert;
                                                    break;
                                                case 20:
                                                    NcDatenStructArray[newzaehler].Z_gel = true;
                                                    NcDatenStructArray[newzaehler].ZParam = param;
                                                    NcDatenStructArray[newzaehler].Z = paramwert;
                                                    break;
                                                default:
                                                    //Zu viele im Makro enthaltene Parameter
                                                    erg = 24;
                                                    break;
                                            }
                                        }
                                    }
                                }

                            }
                            else if (NcDatenStructArray[newzaehler].Befehl == 210 && arString[0].ToUpper().Equals("C0"))// eigentlich immer nur 0, reste noch von einrechnung bei nc-ccad
                            {
                                NcDatenStructArray[newzaehler].Text_gel = true;
                                // The text starts seven characters after "M10 ", which skips that
                                // word and the three characters that follow. For example, "M10 C0
                                // Abc" finds "M10 " at 0, and Substring(7) gives "Abc". C is fixed
                                // to 0 and flagged as set.
                                NcDatenStructArray[newzaehler].Text = strzeile.Substring(strzeile.IndexOf("M10 ") + 7);
                                NcDatenStructArray[newzaehler].C_gel = true;
                                NcDatenStructArray[newzaehler].C = 0;
                            }
                            else if (NcDatenStructArray[newzaehler].Befehl == 215 && arString[0].ToUpper().Equals("C0"))// eigentlich immer nur 0, reste noch von einrechnung bei nc-ccad
                            {
                                NcDatenStructArray[newzaehler].Text_gel = true;
                                // Same slicing as the branch above, anchored on "M15 ": "M15 C0
                                // Abc" gives the text "Abc", with C set to 0.
                                NcDatenStructArray[newzaehler].Text = strzeile.Substring(strzeile.IndexOf("M15 ") + 7);
                                NcDatenStructArray[newzaehler].C_gel = true;
                                NcDatenStructArray[newzaehler].C = 0;
                            }
                            else if (NcDatenStructArray[newzaehler].Befehl == 201) // Kommentare
                            {
                                NcDatenStructArray[newzaehler].Text_gel = true;
                                // The text is everything after the first "M01 " in the trimmed
                                // line.
                                NcDatenStructArray[newzaehler].Text = strzeile.Substring(strzeile.IndexOf("M01 ") + 4);
                            }
                            else
                            {
                                // Every other command is built by the editor helper from the
                                // tokens; n + 1 is passed as the 1-based line number. A nonzero
                                // erg stops the loop before newzaehler advances, so the partly
                                // filled record is cleared with the rest below.
                                myNCEditorFunkt.GeneriereNcDatenStructAusZeile(ref NcDatenStructArray[newzaehler], zaehler, arString, (n + 1), out erg);
                                if (erg != 0)
                                {
                                    break;
                                }
                            }

                            // Reached for every accepted line, including the text, M65 and C0
                            // lines, which are handled here without the editor helper.
                            newzaehler++;
                        }
                        else
                        {
                            //Zeile hat versucht ungültigen Befehl zu generieren
                            string meldung = Sprache_nccad.TexteNccad.GetText("WH239");
                            MessageBox.Show(meldung + "\n(" + nc_wort + ")");
                            break;
                        }
                    }
                }
            }
            // On success the array shrinks to the records written. On failure it keeps its full
            // length and every entry is cleared, so callers cannot tell an error from the array
            // length alone.
            if (erg == 0)
            {
                Array.Resize(ref NcDatenStructArray, newzaehler);
            }
            else
            {
                // Aus Sicherheitsgründen zurücksetzen, da im Fehlerfall auch die Datenstruktur gelöscht wird
                Array.Clear(NcDatenStructArray, 0, NcDatenStructArray.Length);
            }
            // Returns 0 on success; otherwise the last nonzero code set by ZeileZerlegen,
            // BefehlZuNummer, the parameter parsers, the M65 overflow (24) or
            // GeneriereNcDatenStructAusZeile.
            return erg;
        }

        /// <summary>
        /// Konvertiert einen NC_Code in die Struktur NC_DATEN
        /// </summary>
        /// <param name="Index">Aus welcher Datenstruktur entnehmen?</param>
        /// <returns>Ungleich Null im Fehlerfall</returns>
        public int NcDatenStructAusArrayList(int Index)
        {
            int erg = 0;
            // Index must be a slot whose A.MakroArrayList entry has been filled by a load method;
            // otherwise Count is read from a null list.
            Array.Resize(ref A.MakroNcDaten[Index], A.MakroArrayList[Index].Count);
            // The slot is passed by ref, so the Resize calls inside the conversion replace the
            // array stored in A.MakroNcDaten[Index] itself.
            erg = NcDatenStructAusArrayList(A.MakroArrayList[Index], ref A.MakroNcDaten[Index]);
            return erg;
        }

        /// <summary>
        /// Konvertiert im Makro vorhande Parameter in Festwerte
        /// </summary>
        /// <param name="MakroNcDaten">NC_DATEN-Datenstruktur zur Speicherung der Werte</param>
        /// <param name="AnzParameter">Anzahl der vorhandenan Parameter</param>
        /// <param name="lokalNcWorte">Liste mit NC_Worten</param>
        /// <param name="ZeilenNummer">Für welchen Zeile es ist</param>
        /// <param name="ErrorCode">ErrorCode wenn möglich, Makroparameter werden generiert wenn diese benutzt werden.</param>
        public void GeneriereNcDatenStructMakro(ref STRUDAT.Strukturen.NC_DATEN MakroNcDaten, int AnzParameter, string[] lokalNcWorte, int ZeilenNummer, out int ErrorCode)
        {
            // lWort1 gets the address letter and lWort2 the rest of each word.
            string lWort1 = "";
            string lWort2 = "";
            double zahl = 0.0;
            // Holds the number from GetMakroParameterNummer for a bracketed value; it is written
            // only into the matching Param field, never into the value field.
            int A_Parameter = -1;

            // meldung is built up on every error, so a later message in the same call also carries
            // the earlier text.
            string meldung = Sprache_nccad.TexteNccad.GetText("HHS278");

            ErrorCode = 0;

            // Only the first AnzParameter words are read, so AnzParameter must not exceed the
            // length of lokalNcWorte.
            for (int i = 0; i < AnzParameter; i++)
            {
                // Each word is split after its first character. For example, "X12.5" gives the
                // letter "X" and the value text "12.5".
                lWort1 = lokalNcWorte[i].Substring(0, 1);
                lWort2 = lokalNcWorte[i].Substring(1, lokalNcWorte[i].Length - 1);


                // A word of a single letter has no value text. It ends the method with ErrorCode
                // 23 and a message that carries the line number and GetNccadError's text.
                if (lWort2.Length == 0)
                {
                    ErrorCode = 23;
                    meldung = meldung + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                    MessageBox.Show(meldung);
                    return;
                }
                foreach (char ch in lWort2)
                {
                    // The value text may hold only digits, '.', '-', '[', '#' and ']'. For
                    // example, "X1e3" or "X+5" ends the method with ErrorCode 28.
                    if (!char.IsDigit(ch) && ch != Convert.ToChar(".") &&
                        ch != Convert.ToChar("-") && ch != Convert.ToChar("[") &&
                        ch != Convert.ToChar("#") && ch != Convert.ToChar("]"))
                    {			//letzteres für Parameter
                        ErrorCode = 28;
                        meldung = meldung + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                        MessageBox.Show(meldung);
                        return;
                    }
                }

                // A value that starts with "[" is a parameter reference. Its number goes to the
                // Param field of the letter; the value and its _gel flag stay as they were.
                if (lWort2.StartsWith("["))
                {
                    A_Parameter = myNCEditorFunkt.GetMakroParameterNummer(lWort2);

                    // When A.IsDrehBank is set, X and Z references are swapped. G, M and any
                    // letter not listed fall to the default and give ErrorCode 18.
                    switch (lWort1.ToUpper())	// A bis Z entsprechend den Parametern im eigentlichen Makro
                    {
                        case "A":
                            {
                                MakroNcDaten.AParam = A_Parameter;
                                break;
                            }
                        case "B":
                            {
                                MakroNcDaten.BParam = A_Parameter;
                                break;
                            }
                        case "C":
                            {
                                MakroNcDaten.CParam = A_Parameter;
                                break;
                            }
                        case "D":
                            {
                                MakroNcDaten.DParam = A_Parameter;
                                break;
                            }
                        case "F":
                            {
                                MakroNcDaten.FParam = A_Parameter;
                                break;
                            }
                        case "I":
                            {
                                MakroNcDaten.IParam = A_Parameter;
                                break;
                            }
                        case "J":
                            {
                                MakroNcDaten.JParam = A_Parameter;
                                break;
                            }
                        case "K":
                            {
                                MakroNcDaten.KParam = A_Parameter;
                                break;
                            }
                        case "N":
                            {
                                MakroNcDaten.NParam = A_Parameter;
                                break;
                            }
                        case "O":
                            {
                                MakroNcDaten.OParam = A_Parameter;
                                break;
                            }
                        case "P":
                            {
                                MakroNcDaten.PParam = A_Parameter;
                                break;
                            }
                        case "R":
                            {
                                MakroNcDaten.RParam = A_Parameter;
                                break;
                            }
                        case "S":
                            {
                                MakroNcDaten.SParam = A_Parameter;
                                break;
                            }
                        case "T":
                            {
                                MakroNcDaten.TParam = A_Parameter;
                                break;
                            }
                        case "U":
                            {
                                MakroNcDaten.UParam = A_Parameter;
                                break;
                            }
                        case "V":
                            {
                                MakroNcDaten.VParam = A_Parameter;
                                break;
                            }
                        case "W":
                            {
                                MakroNcDaten.WParam = A_Parameter;
                                break;
                            }
                        case "X":
                            {
                                if (A.IsDrehBank)
                                {
                                    MakroNcDaten.ZParam = A_Parameter;
                                }
                                else
                                {
                                    MakroNcDaten.XParam = A_Parameter;
                                }
                                break;
                            }
                        case "Y":
                            {
                                MakroNcDaten.YParam = A_Parameter;
                                break;
                            }
                        case "Z":
                            {
                                if (A.IsDrehBank)
                                {
                                    MakroNcDaten.XParam = A_Parameter;
                                }
                                else
                                {
                                    MakroNcDaten.ZParam = A_Parameter;
                                }
                                break;
                            }
                        default:
                            {
                                // Unlike codes 23 and 28, code 18 does not return: the loop goes
                                // on with the next word, and a later M word can replace ErrorCode
                                // through BefehlZuNummer.
                                ErrorCode = 18;
                                meldung = meldung + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                                MessageBox.Show(meldung);

                                break;
                            }
                    }
                }
                else
                {
                    zahl = System.Convert.ToDouble(lWort2, CultureInfo.InvariantCulture);

                    switch (lWort1.ToUpper())
                    {
                        case "A":
                            {
                                MakroNcDaten.A = zahl;
                                MakroNcDaten.A_gel = true;
                                break;
                            }
                        case "B":
                            {
                                MakroNcDaten.B = zahl;
                                MakroNcDaten.B_gel = true;
                                break;
                            }
                        case "C":
                            {
                                MakroNcDaten.C = zahl;
                                MakroNcDaten.C_gel = true;
                                break;
                            }
                        case "D":
                            {
                                MakroNcDaten.D = zahl;
                                MakroNcDaten.D_gel = true;
                                break;
                            }
                        case "F":
                            {
                                MakroNcDaten.F = zahl;
                                MakroNcDaten.F_gel = true;
                                break;
                            }
                        case "G":
                            {
                                // A G word is accepted and ignored in the value form, so it causes
                                // no error here.
                                break;
                            }
                        case "I":
                            {
                                //Bei Zyklus 215(F&F) bei M10 wird I für mindestradius verwendet also trotzdem setzten
                                if (A.IsDrehBank && MakroNcDaten.Befehl != 215)
                                {
                                    MakroNcDaten.K = zahl;
                                    MakroNcDaten.K_gel = true;
                                }
                                else
                                {
                                    MakroNcDaten.I = zahl;
                                    MakroNcDaten.I_gel = true;
                                }
                                break;
                            }
                        case "J":
                            {
                                MakroNcDaten.J = zahl;
                                MakroNcDaten.J_gel = true;
                                break;
                            }
                        case "K":
                            {
                                if (A.IsDrehBank)
                                {
                                    MakroNcDaten.I = zahl;
                                    MakroNcDaten.I_gel = true;
                                }
                                else
                                {
                                    MakroNcDaten.K = zahl;
                                    MakroNcDaten.K_gel = true;
                                }
                                break;
                            }
                        case "M":
                            {	//G75-Befehl:
                                // The whole word, such as "M10", goes to BefehlZuNummer, and its
                                // error code replaces ErrorCode, which clears an earlier 18 from
                                // this call.
                                MakroNcDaten.Befehl = NcDatenInterpreter.BefehlZuNummer(lokalNcWorte[i], out ErrorCode);
                                if (MakroNcDaten.Befehl == 225)
                                {
                                    UalsSpannung = true;
                                }
                                break;
                            }
                        case "N":
                            {
                                // The cast drops the fraction toward zero: N12.9 stores 12.
                                MakroNcDaten.N = (int)zahl;
                                MakroNcDaten.N_gel = true;
                                break;
                            }
                        case "O":
                            {
                                MakroNcDaten.O = zahl;
                                MakroNcDaten.O_gel = true;
                                break;
                            }
                        case "P":
                            {
                                // For command 230, P is cut to a whole number (P3.7 stores 3); for
                                // any other command the double is kept.
                                if (MakroNcDaten.Befehl == 230)
                                {
                                    MakroNcDaten.P = (int)zahl;
                                }
                                else
                                {
                                    MakroNcDaten.P = zahl;
                                }
                                MakroNcDaten.P_gel = true;
                                break;
                            }
                        case "R":
                            {
                                MakroNcDaten.R = zahl;
                                MakroNcDaten.R_gel = true;
                                break;
                            }
                        case "S":
                            {
                                MakroNcDaten.S = zahl;
                                MakroNcDaten.S_gel = true;
                                break;
                            }
                        case "T":
                            {
                                MakroNcDaten.T = zahl;
                                MakroNcDaten.T_gel = true;
                                break;
                            }
                        case "U":
                            {
                                // U counts as Spannung only if Befehl is already 225 when this
                                // word is read, so the M word has to come before U in the list.
                                if (MakroNcDaten.Befehl == 225)
                                {	// NUR BEI G75-Befehl
                                    MakroNcDaten.Spannung_gel = true;
                                    MakroNcDaten.Spannung = zahl;
                                }
                                else
                                {
                                    MakroNcDaten.U = zahl;
                                    MakroNcDaten.U_gel = true;
                                }
                                break;
                            }
                        case "V":
                            {
                                MakroNcDaten.V = zahl;
                                MakroNcDaten.V_gel = true;
                                break;
                            }
                        case "W":
                            {
                                MakroNcDaten.W = zahl;
                                MakroNcDaten.W_gel = true;
                                break;
                            }
                        case "X":
                            {
                                if (A.IsDrehBank)
                                {
                                    // With A.IsDrehBank, the X value is halved and stored as Z:
                                    // X40 gives Z 20. Z below is stored in X unchanged.
                                    MakroNcDaten.Z = zahl / 2.0;
                                    MakroNcDaten.Z_gel = true;
                                }
                                else
                                {
                                    MakroNcDaten.X = zahl;
                                    MakroNcDaten.X_gel = true;
                                }
                                break;
                            }
                        case "Y":
                            {
                                MakroNcDaten.Y = zahl;
                                MakroNcDaten.Y_gel = true;
                                break;
                            }
                        case "Z":
                            {
                                if (A.IsDrehBank)
                                {
                                    MakroNcDaten.X = zahl;
                                    MakroNcDaten.X_gel = true;
                                }
                                else
                                {
                                    MakroNcDaten.Z = zahl;
                                    MakroNcDaten.Z_gel = true;
                                }
                                break;
                            }
                        default:
                            {
                                // Letters with no case here, such as E, H, L or Q, end up here
                                // with ErrorCode 18 and a message; the loop goes on.
                                ErrorCode = 18;
                                meldung = meldung + Sprache_nccad.TexteNccad.GetText("WH279") + ZeilenNummer + "\n\r" + myMiscutil.GetNccadError(ErrorCode);
                                MessageBox.Show(meldung);
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Zerlegt einen Makrostring in die einzelnen Nummern-Wert Paare
        /// </summary>
        /// <param name="MakroString">String</param>
        /// <param name="ErrorCode">ErrorCode</param>
        /// <returns>Parameter Array mit Nummern-Wert Paaren</returns>
        public MakroParameter[] GetMakroParameter(string MakroString, out int ErrorCode)
        {
            // ES MUESSEN IMMER WERTE VORHANDEN SEIN! #1234=1.2345#1235=0 wäre z.B. falsch!!!		
            MakroParameter[] MakroUebergabe = new MakroParameter[1];
            // Index of the element currently being filled; the array is always one element longer
            // than the number of completed pairs.
            int anzahl = 0;
            string temp = MakroString;
            string param_nr = "";
            int param = 0;
            String param_val = "";
            int gleich = 0;
            int endhashtag = 0;

            ErrorCode = 0;

            // An input without any '#' returns this one element with paramNummer -1 and ErrorCode
            // 0. For an empty string, the first IndexOf gives -1 and the loop ends at once.
            MakroUebergabe[0].paramNummer = -1;

            try
            {
                // Trace for "#1=2.5#3=4": the first pass finds '#' at 0 and '=' at 2, so param is
                // 1. The second finds '#' at 6 and stores 2.5 for #1, then '=' at 8 gives param 3.
                // The third finds no '#' and stores 4 for #3, which gives two pairs.
                while (true)
                {
                    // The next '#' is searched from the last '='; on the first pass gleich is 0,
                    // so the search starts at the beginning, and any text before the first '#' is
                    // ignored.
                    endhashtag = temp.IndexOf("#", gleich);
                    if (gleich > 0)
                    {
                        if (endhashtag == -1) //letzter Wert
                        {
                            if (gleich < temp.Length - 1)//OK ist korrekt mit <
                            {
                                // The last value runs to the end of the string. A trailing "="
                                // with nothing after it stores nothing, and the element keeps its
                                // default or -1 number.
                                param_val = temp.Substring(gleich + 1, (temp.Length - gleich) - 1);
                                MakroUebergabe[anzahl].paramValue = float.Parse(param_val, CultureInfo.InvariantCulture);
                                MakroUebergabe[anzahl].paramNummer = param;
                            }
                            break;
                        }
                        else if (endhashtag - gleich > 1)//OK
                        {	//zwischenwerte
                            // The value is the text between '=' and the next '#'. A value of zero
                            // length, as in "#1=#2=3", stores nothing for #1, so only #2 with 3
                            // comes back.
                            param_val = temp.Substring(gleich + 1, (endhashtag - gleich) - 1);
                            MakroUebergabe[anzahl].paramValue = float.Parse(param_val, CultureInfo.InvariantCulture);
                            MakroUebergabe[anzahl].paramNummer = param;
                            anzahl = anzahl + 1;
                            Array.Resize(ref MakroUebergabe, anzahl + 1);
                        }
                    }
                    else if (endhashtag == -1)
                    {
                        break;
                    }

                    // When no '=' follows a '#', the loop ends without an error, and the number
                    // read after that '#' is dropped.
                    gleich = temp.IndexOf("=", endhashtag);

                    if (gleich == -1)
                    {
                        break;
                    }

                    // The number must have at least one character and be 1 or more. "#=5" and
                    // "#0=5" both set ErrorCode 28; text Int32.Parse rejects goes to the catch
                    // with the same code.
                    if (gleich - endhashtag > 1)//OK
                    {
                        param_nr = temp.Substring(endhashtag + 1, (gleich - endhashtag) - 1);
                        param = Int32.Parse(param_nr, CultureInfo.InvariantCulture);
                        if (param < 1)
                        {
                            ErrorCode = 28;
                            break;
                        }
                    }
                    else
                    {
                        ErrorCode = 28;
                        break;
                    }
                }
            }
            catch
            {
                // Float or integer parse errors land here, and the array read so far is still
                // returned.
                ErrorCode = 28;
            }
            // After a Resize, a slot that never got a value keeps paramNummer 0, not -1. Callers
            // should check ErrorCode before using the last element.
            return MakroUebergabe;
        }

        /// <summary>
        /// Lädt das MasterMakro aus dem angegebenen Pfad
        /// </summary>
        /// <param name="ladePfad">Pfad des MasterMakros</param>
        /// <param name="ErrorCode">ErrorCode</param>
        public void MasterMakroLadenAusPfad(string ladePfad, out int ErrorCode)
        {
            // Nothing in this method changes ErrorCode; the outcome is shown only by the message
            // below.
            ErrorCode = 0;
            
            // Makro ins ArrayList einlesen ...
            try
            {
                // If the reader cannot be opened, the exception comes before the list is replaced,
                // so the previous MasterMakroArrayList stays and is converted again below.
                StreamReader sr = new StreamReader(ladePfad);
                string Zei = "";
                //Makrodaten
                A.MasterMakroArrayList = new ArrayList();
                while (Zei != null)
                {
                    Zei = sr.ReadLine();
                    if (Zei != null) A.MasterMakroArrayList.Add(Zei);
                }
                sr.Close();
            }
            catch
            {
            }
            
            // Und jetzt noch das Makro aktivieren ...
            if (MasterMakroNcDatenStructAusArrayList() != 0)
            {
                string meldung = Sprache_nccad.TexteNccad.GetTextVar1("WH278", "MasterMakro");
                MessageBox.Show(meldung);
            }
        }

        /// <summary>
        /// Macht aus dem geladenen ArrayList eine NC_DATEN
        /// </summary>
        /// <returns>Ungleich Null im fehlerfall</returns>
        public int MasterMakroNcDatenStructAusArrayList()
        {
            int erg = 0;
            // The resize to the line count is repeated inside NcDatenStructAusArrayList, which
            // then trims the array to the records produced.
            Array.Resize(ref A.MasterMakroNcDaten, A.MasterMakroArrayList.Count);
            erg = NcDatenStructAusArrayList(A.MasterMakroArrayList, ref A.MasterMakroNcDaten);

            if (erg == 0)
            {       // MasterMakro an erste Stelle kopieren: 
                // Array.Resize keeps the existing element 0 of A.NC_Daten and drops anything
                // beyond the new length. The master records are then copied from index 1 on; for
                // example, 5 master records give NC_Daten a length of 6 with entries 1 to 5 from
                // the master.
                Array.Resize(ref A.NC_Daten, A.MasterMakroNcDaten.Length + 1);
                Array.Copy(A.MasterMakroNcDaten, 0, A.NC_Daten, 1, A.MasterMakroNcDaten.Length);
                // Points the counter at the last copied record: 5 for the example above.
                A.NC_Daten_Zaehler = A.NC_Daten.Length - 1;
            }
            else
            {//MasterMakro Löschen
                // On failure the master array keeps its length with cleared entries, and
                // A.NC_Daten is left as it was.
                Array.Clear(A.MasterMakroNcDaten, 0, A.MasterMakroNcDaten.Length);
            }
            return erg;
        }

        /// <summary>
        /// Lädt das ArbeitsProgrammMakro
        /// </summary>
        /// <param name="ladePfad">Pfad des MakroArbeitsProgramms</param>
        /// <param name="ErrorCode">ErrorCode</param>
        public void MakroArbeitsProgrammLadenAusPfad(string ladePfad, out int ErrorCode)
        {
            // Follows the same pattern as MasterMakroLadenAusPfad, but the converted records stay
            // in A.MakroArbeitsProgrammNcDaten and are not copied into A.NC_Daten.
            ErrorCode = 0;

            try
            {
                StreamReader sr = new StreamReader(ladePfad);
                string Zei = "";
                //Makrodaten
                A.MakroArbeitsProgrammArrayList = new ArrayList();
                while (Zei != null)
                {
                    Zei = sr.ReadLine();
                    if (Zei != null) A.MakroArbeitsProgrammArrayList.Add(Zei);
                }
                sr.Close();
            }
            catch
            {
            }

            // Und jetzt noch das MakroArbeitsProgramm aktivieren ...
            if (MakroArbeitsProgrammNcDatenStructAusArrayList() != 0)
            {
                // This message is a fixed German string rather than a text looked up through
                // Sprache_nccad.
                string meldung = "Es sind Fehler beim Laden des MakroArbeitsProgramms aufgetreten!\n\rDas MakroArbeitsProgramm wurde verworfen!";
                MessageBox.Show(meldung);
            }
        }

        /// <summary>
        /// Datenstruktur vom geladene ArrayList wird jetzt eine NC_DATEN.
        /// </summary>
        /// <returns>Ungleich Null</returns>
        public int MakroArbeitsProgrammNcDatenStructAusArrayList()
        {
            int erg = 0;
            // The resize to the line count is repeated inside NcDatenStructAusArrayList, which
            // then trims the array to the records produced.
            Array.Resize(ref A.MakroArbeitsProgrammNcDaten, A.MakroArbeitsProgrammArrayList.Count);
            erg = NcDatenStructAusArrayList(A.MakroArbeitsProgrammArrayList, ref A.MakroArbeitsProgrammNcDaten);
            return erg;
        }

        /// <summary>
        /// Liest die Startparameter des falls ein Makroprojekt ausgewählt ist.
        /// Vermerkt diese in A.LadeMasterMakro usw.
        /// </summary>
        public void LadeMakroProjektParameter()
        {
            // The keys read here match those that SaveMakroStartParams writes to the same section
            // of the project file.
            string lSektion = "MakroProjekt";
            
            // A new 101-entry array is built on each call, so no start parameters from an earlier
            // project survive, even when the file below does not exist.
            A.StartMakroParameterValuesNamesGlobal = new A.MAKROPARAMETER[101];
            for (int i = 0; i < A.StartMakroParameterValuesNamesGlobal.Length; i++)
            {
                A.StartMakroParameterValuesNamesGlobal[i].Name = "";
                A.StartMakroParameterValuesNamesGlobal[i].Value = 0.0;
            }
            string myRetString = "";
            try
            {
                // Without the project file, only the reset above takes effect; the flags, paths
                // and A.MakroParameterValuesNamesGlobal keep their earlier values.
                if (File.Exists(A.Pfade.pfnMAKROS_MAKRO_PROJEKT) == true)
                {
                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "LoadMasterMakro");
                    // A flag changes only when its key has a value. Text that Convert.ToInt32
                    // rejects throws, so the catch at the end shows a message and every later key
                    // is skipped.
                    if (myRetString.Length > 0)
                    {
                        if (Convert.ToInt32(myRetString) != 0) A.LadeMasterMakro = true;
                        else A.LadeMasterMakro = false;
                    }


                    // Setzt den Pfad des MasterMakros 
                    A.Pfade.pfnMAKROS_MASTER_MAKRO = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "MasterMakro");
                    // ExecuteMasterMakro keeps its earlier value when the key is empty.
                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "ExecuteMasterMakro");
                    if (myRetString.Length > 0)
                        A.ExecuteMasterMakro = Convert.ToInt32(myRetString);


                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "LoadStartMakros");
                    if (myRetString.Length > 0)
                    {
                        if (Convert.ToInt32(myRetString) != 0) A.LoadStartMakros = true;
                        else A.LoadStartMakros = false;
                    }

                    // The three start-macro paths are taken as read, even when empty;
                    // CheckAutoStartMakro loads only those for which File.Exists is true.
                    A.Pfade.pfnMAKROS_MAKRO_1 = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "StartMakro1");
                    A.Pfade.pfnMAKROS_MAKRO_2 = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "StartMakro2");
                    A.Pfade.pfnMAKROS_MAKRO_3 = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "StartMakro3");


                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "LoadMakroArbeitsProgramm");
                    if (myRetString.Length > 0)
                    {
                        if (Convert.ToInt32(myRetString) != 0) A.LoadMakroArbeitsProgramm = true;
                        else A.LoadMakroArbeitsProgramm = false;
                    }

                    A.Pfade.pfnMAKROS_ARBEITSPROGRAMM = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "MakroArbeitsProgramm");

                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "ZeigeStangenVorschubParameter");
                    if (myRetString.Length > 0)
                    {
                        if (Convert.ToInt32(myRetString) != 0) A.CustSet.ZeigeStangenVorschubParameter = true;
                        else A.CustSet.ZeigeStangenVorschubParameter = false;
                    }

                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "ZeigeMakroTestButton");
                    if (myRetString.Length > 0)
                    {
                        if (Convert.ToInt32(myRetString) != 0)
                        {
                            A.CustSet.ZeigeMakroTestButton = true;
                        }
                        else
                        {
                            A.CustSet.ZeigeMakroTestButton = false;
                        }
                    }

                    // Runs from 1 to 100, matching the write loop in SaveMakroStartParams; index 0
                    // keeps the empty name and 0.0 set above.
                    for (int i = 1; i <= 100; i++)
                    {
                        double myNum = 0.0;
                        myRetString = "";
                        try
                        {
                            myNum = Convert.ToDouble(INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "StartMakroParameterValue" + i.ToString()), CultureInfo.InvariantCulture);
                            myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "StartMakroParameterName" + i.ToString());
                        }
                        catch
                        {
                        }
                        A.StartMakroParameterValuesNamesGlobal[i].Value = myNum;
                        A.StartMakroParameterValuesNamesGlobal[i].Name = myRetString;
                    }
                    // Both fields now refer to the same array, so a later change through either
                    // one shows in the other.
                    A.MakroParameterValuesNamesGlobal = A.StartMakroParameterValuesNamesGlobal;

                    myRetString = INI_FILE_HANDLING.IFH.IniReadValue(A.Pfade.pfnMAKROS_MAKRO_PROJEKT, lSektion, "OpenManualControl");
                    if (myRetString.Length > 0)
                    {
                        if (Convert.ToInt32(myRetString) != 0)
                        {
                            A.CustSet.OpenManualControl = true;
                        }
                        else
                        {
                            A.CustSet.OpenManualControl = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // myRetString holds the last value read before the exception, which helps to find
                // the key that failed.
                MessageBox.Show("Fehler beim Laden von Makro-Startparametern!\n\rRückgabewert: " + myRetString + "\n\r" + ex.Message);
            }
        }

        /// <summary>
        /// Informationen rund um das Makroprojekt rausschreiben in den Parameter ebene
        /// </summary>
        public void SaveMakroProjektParams()
        {
            // Writes to section "Makro" of A.AppStartParamPathFileName, not to the project file,
            // which SaveMakroStartParams writes under "MakroProjekt".
            string lSektion = "Makro";
            if (A.LadeMakroProjekt == true)
            {
                INI_FILE_HANDLING.IFH.IniWriteValue(A.AppStartParamPathFileName, lSektion, "LadeMakroProjekt", "1");
            }
            else
            {
                INI_FILE_HANDLING.IFH.IniWriteValue(A.AppStartParamPathFileName, lSektion, "LadeMakroProjekt", "0");
            }
            if (A.Pfade.pfnMAKROS_MAKRO_PROJEKT.Length > 0)
                INI_FILE_HANDLING.IFH.IniWriteValue(A.AppStartParamPathFileName, lSektion, "MakroProjekt", A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
            else
                INI_FILE_HANDLING.IFH.IniWriteValue(A.AppStartParamPathFileName, lSektion, "MakroProjekt", "");

            // ZeigeMakroTestButton is stored in this file and, through SaveMakroStartParams, in
            // the project file too.
            if (A.CustSet.ZeigeMakroTestButton == true)
                INI_FILE_HANDLING.IFH.IniWriteValue(A.AppStartParamPathFileName, lSektion, "ZeigeMakroTestButton", "1");
            else
                INI_FILE_HANDLING.IFH.IniWriteValue(A.AppStartParamPathFileName, lSektion, "ZeigeMakroTestButton", "0");
        }

        /// <summary>
        /// Startparameter für das Makroprojekt ins Projektfile schreiben
        /// </summary>
        public void SaveMakroStartParams()
        {
            // The keys written here match those that LadeMakroProjektParameter reads back.
            string lSektion = "MakroProjekt";
            string myRetString = "";

            // The target is the project file path in A.Pfade.pfnMAKROS_MAKRO_PROJEKT, the same
            // file that LadeMakroProjektParameter reads.
            string myFN = A.Pfade.pfnMAKROS_MAKRO_PROJEKT;
            try
            {
                // Only the folder is checked. If the folder is missing, the method shows an error
                // box and writes nothing.
                if (Directory.Exists(Path.GetDirectoryName(myFN)) == true)
                {
                    if (A.LadeMasterMakro == true)
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "LoadMasterMakro", "1");
                    }
                    else
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "LoadMasterMakro", "0");
                    }
                    if (A.Pfade.pfnMAKROS_MASTER_MAKRO.Length > 0)
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "MasterMakro", A.Pfade.pfnMAKROS_MASTER_MAKRO);
                    else
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "MasterMakro", "");
                    
                    // Written as an integer string, which LadeMakroProjektParameter reads back
                    // with Convert.ToInt32.
                    INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "ExecuteMasterMakro", A.ExecuteMasterMakro.ToString());

                    if (A.Pfade.pfnMAKROS_ARBEITSPROGRAMM.Length > 0)
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "MakroArbeitsProgramm", A.Pfade.pfnMAKROS_ARBEITSPROGRAMM);
                    else
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "MakroArbeitsProgramm", "");

                    if (A.LoadStartMakros == true)
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "LoadStartMakros", "1");
                    }
                    else
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "LoadStartMakros", "0");
                    }
                    if (A.Pfade.pfnMAKROS_MAKRO_1.Length > 0)
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakro1", A.Pfade.pfnMAKROS_MAKRO_1);
                    else
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakro1", "");
                    if (A.Pfade.pfnMAKROS_MAKRO_2.Length > 0)
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakro2", A.Pfade.pfnMAKROS_MAKRO_2);
                    else
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakro2", "");
                    if (A.Pfade.pfnMAKROS_MAKRO_3.Length > 0)
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakro3", A.Pfade.pfnMAKROS_MAKRO_3);
                    else
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakro3", "");

                    if (A.LoadMakroArbeitsProgramm == true)
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "LoadMakroArbeitsProgramm", "1");
                    }
                    else
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "LoadMakroArbeitsProgramm", "0");
                    }

                    if (A.CustSet.OpenManualControl == true)
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "OpenManualControl", "1");
                    }
                    else
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "OpenManualControl", "0");
                    }

                    if (A.CustSet.ZeigeStangenVorschubParameter == true)
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "ZeigeStangenVorschubParameter", "1");
                    }
                    else
                    {
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "ZeigeStangenVorschubParameter", "0");
                    }

                    if (A.CustSet.ZeigeMakroTestButton == true)
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "ZeigeMakroTestButton", "1");
                    else
                        INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "ZeigeMakroTestButton", "0");

                    // Indices 1 to 100 mirror the read loop, and index 0 is not written.
                    int n = 1;
                    while (n <= 100)
                    {
                        try
                        {
                            // Values are written with the invariant culture (2.5 becomes "2.5"),
                            // which is the culture the read loop uses. The try around each entry
                            // lets a failed write skip only that entry.
                            INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakroParameterValue" + n.ToString(), A.StartMakroParameterValuesNamesGlobal[n].Value.ToString(CultureInfo.InvariantCulture));
                            if (A.StartMakroParameterValuesNamesGlobal[n].Name.Length > 0)
                                INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakroParameterName" + n.ToString(), A.StartMakroParameterValuesNamesGlobal[n].Name);
                            else
                                INI_FILE_HANDLING.IFH.IniWriteValue(myFN, lSektion, "StartMakroParameterName" + n.ToString(), "");
                        }
                        catch
                        {
                        }
                        n = n + 1;
                    }
                }
                else
                {
                    MessageBox.Show("Das Verzeichnis für die Makro-Projekt-Datei existiert nicht!\n\rDie Parameter konnten nicht gespeichert werden!", "Makro-Projekt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Laden von Makro-Startparametern!\n\rRückgabewert: " + myRetString + "\n\r" + ex.Message);
            }
        }

        /// <summary>
        /// Lädt im Makro-Modus die im Makroprojekt eingestellten Makros, wenn das Makroprojekt existiert.
        /// </summary>
        /// <param name="path">Pfad</param>
        public void CheckAutoStartMakro(string path)
        { 

            // The error codes of the loads below are not checked, because each loader shows its
            // own messages.
            int ErrCode = 0;
            //wird nur im MakroProjekt-Modus geladen!
            if ((A.CustSet.FeatureFlag & 1) == 1)
            {
                // Runs only when bit 0 of A.CustSet.FeatureFlag is set. The existence test uses
                // path, but LadeMakroProjektParameter reads from A.Pfade.pfnMAKROS_MAKRO_PROJEKT.
                if (File.Exists(path))
                {
                    // Has to come first, because it sets the flags and paths that the loads below
                    // test.
                    LadeMakroProjektParameter();
                    // Masterprogramm laden falls im Makroprojekt eins eingestellt wurde:
                    if (A.LadeMasterMakro == true)
                    {
                        //MasterMakro laden falls eins definiert wurde
                        if (System.IO.File.Exists(A.Pfade.pfnMAKROS_MASTER_MAKRO))
                            MasterMakroLadenAusPfad(A.Pfade.pfnMAKROS_MASTER_MAKRO, out ErrCode);
                    }

                    //Makro-Arbeitsprogramm-Makro laden falls noch eins definiert wurde
                    if (A.LoadMakroArbeitsProgramm == true)
                    {
                        //Makro-Arbeitsprogramm-Makro laden falls noch eins definiert wurde
                        if (System.IO.File.Exists(A.Pfade.pfnMAKROS_ARBEITSPROGRAMM))
                            MakroArbeitsProgrammLadenAusPfad(A.Pfade.pfnMAKROS_ARBEITSPROGRAMM, out ErrCode);
                    }
                    // Start macros go through the two-argument MakroLadenAusPfad, so the overwrite
                    // question and success message appear for each one, and InitMakro must already
                    // have run.
                    if (A.LoadStartMakros == true)
                    {
                        if (System.IO.File.Exists(A.Pfade.pfnMAKROS_MAKRO_1))
                            MakroLadenAusPfad(A.Pfade.pfnMAKROS_MAKRO_1, out ErrCode);
                        if (System.IO.File.Exists(A.Pfade.pfnMAKROS_MAKRO_2))
                            MakroLadenAusPfad(A.Pfade.pfnMAKROS_MAKRO_2, out ErrCode);
                        if (System.IO.File.Exists(A.Pfade.pfnMAKROS_MAKRO_3))
                            MakroLadenAusPfad(A.Pfade.pfnMAKROS_MAKRO_3, out ErrCode);
                    }
                }
            }
        }

        /// <summary>
        /// MakroManager lädt die Grundmakros.
        /// Makros zu den jeweiligen Bereichen
        /// </summary>
        public void CheckBasicMakro()
        {
            // Each macro below is handled in its own try block, so an exception in one block does
            // not stop the others.
            int ErrCode = 0;

            // G76-MAKRO laden:
            try
            {
                // When the flag is off, the else branch cuts an existing array to one cleared
                // element instead of loading.
                if (A.MakroManager.G76active)
                {
                    //Makro-G76-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_G76))
                    {
                        // The array is created before it is passed by ref, so the length checks
                        // below never see null.
                        if (A.G76MakroNcDaten == null) A.G76MakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        // For NCCADVERSION 0 or 2 the loader returns at once with ErrCode 0. The
                        // flag below is then set even though nothing was read, and the one-element
                        // array does not trigger the empty-file warning.
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_G76, ref A.G76MakroNcDaten, false, out ErrCode);
                        // The flag is only ever set to true here; a later failed load leaves an
                        // earlier true in place.
                        if (ErrCode == 0) A.MakroManager.G76loaded = true;
                        // The length is 0 when conversion succeeded on a file with no code lines,
                        // or when reading failed and an empty list was converted. After a
                        // conversion error the array keeps its length, so that case shows only the
                        // loader's WH278 message.
                        if (A.G76MakroNcDaten.Length <= 0)
                        {
                            // The splash screen is closed first, so the warning does not appear
                            // while the splash screen is still up.
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "G76Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G76;
                            A.MsgbxText += "\r\n\r\nDer Befehl G76 wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "G76Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G76;
                        A.MsgbxText += "\r\n\r\nDer Befehl G76 wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // The array is kept at one element, as it was first created, rather than set
                    // to null, so code that indexes element 0 still finds an entry.
                    if (A.G76MakroNcDaten != null)
                    {
                        Array.Resize(ref A.G76MakroNcDaten, 1);
                        Array.Clear(A.G76MakroNcDaten, 0, A.G76MakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown only when A.EwigUpdate is set; otherwise they are dropped
                // silently.
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // G77-MAKRO laden:
            try
            {
                if (A.MakroManager.G77active)
                {
                    //Makro-G77-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_G77))
                    {
                        if (A.G77MakroNcDaten == null) A.G77MakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_G77, ref A.G77MakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.G77loaded = true;
                        if (A.G77MakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "G77Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G77;
                            A.MsgbxText += "\r\n\r\nDer Befehl G77 wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "G77Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G77;
                        A.MsgbxText += "\r\n\r\nDer Befehl G77 wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.G77MakroNcDaten != null)
                    {
                        Array.Resize(ref A.G77MakroNcDaten, 1);
                        Array.Clear(A.G77MakroNcDaten, 0, A.G77MakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //G78-Zyklusmakro laden:
            try
            {
                if (A.MakroManager.G78active)
                {
                    //Makro-G78-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_G78))
                    {
                        if (A.G78MakroNcDaten == null) A.G78MakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_G78, ref A.G78MakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.G78loaded = true;
                        if (A.G78MakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "G78Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G78;
                            A.MsgbxText += "\r\n\r\nDer Befehl G78 wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "G78Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G78;
                        A.MsgbxText += "\r\n\r\nDer Befehl G78 wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.G78MakroNcDaten != null)
                    {
                        Array.Resize(ref A.G78MakroNcDaten, 1);
                        Array.Clear(A.G78MakroNcDaten, 0, A.G78MakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Manual-Zange-Öffnen-Makro laden:
            try
            {
                if (A.MakroManager.ManualCtrlOpenActive)
                {
                    //Makro-Manual-Open-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_MANUAL_OPEN))
                    {
                        if (A.ManualOpenMakroNcDaten == null) A.ManualOpenMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_MANUAL_OPEN, ref A.ManualOpenMakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.ManualCtrlOpenLoaded = true;
                        if (A.ManualOpenMakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "ManualOpen-Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_MANUAL_OPEN;
                            A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "ManualOpen-Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_MANUAL_OPEN;
                        A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.ManualOpenMakroNcDaten != null)
                    {
                        Array.Resize(ref A.ManualOpenMakroNcDaten, 1);
                        Array.Clear(A.ManualOpenMakroNcDaten, 0, A.ManualOpenMakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Manual-Zange-Schließen-Makro laden:
            try
            {
                if (A.MakroManager.ManualCtrlCloseActive)
                {
                    //Makro-Manual-Close-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_MANUAL_CLOSE))
                    {
                        if (A.ManualCloseMakroNcDaten == null) A.ManualCloseMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_MANUAL_CLOSE, ref A.ManualCloseMakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.ManualCtrlCloseLoaded = true;
                        if (A.ManualCloseMakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "ManualClose-Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_MANUAL_CLOSE;
                            A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "ManualClose-Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_MANUAL_CLOSE;
                        A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.ManualCloseMakroNcDaten != null)
                    {
                        Array.Resize(ref A.ManualCloseMakroNcDaten, 1);
                        Array.Clear(A.ManualCloseMakroNcDaten, 0, A.ManualCloseMakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //ProgStart-Makro laden:
            try
            {
                if (A.MakroManager.ProgStartActive)
                {
                    //Makro-Program-Start-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_PROGRAM_START))
                    {
                        if (A.ProgramStartMakroNcDaten == null) A.ProgramStartMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_PROGRAM_START, ref A.ProgramStartMakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.ProgStartLoaded = true;
                        if (A.ProgramStartMakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "ProgramStart-Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_PROGRAM_START;
                            A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "ProgramStart-Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_PROGRAM_START;
                        A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.ProgramStartMakroNcDaten != null)
                    {
                        Array.Resize(ref A.ProgramStartMakroNcDaten, 1);
                        Array.Clear(A.ProgramStartMakroNcDaten, 0, A.ProgramStartMakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //ProgEnd-Makro laden:
            try
            {
                if (A.MakroManager.ProgEndActive)
                {
                    //Makro-Program-End-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_PROGRAM_END))
                    {
                        if (A.ProgramEndMakroNcDaten == null) A.ProgramEndMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_PROGRAM_END, ref A.ProgramEndMakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.ProgEndLoaded = true;
                        if (A.ProgramEndMakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "ProgramEnd-Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_PROGRAM_END;
                            A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "ProgramEnd-Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_PROGRAM_END;
                        A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.ProgramEndMakroNcDaten != null)
                    {
                        Array.Resize(ref A.ProgramEndMakroNcDaten, 1);
                        Array.Clear(A.ProgramEndMakroNcDaten, 0, A.ProgramEndMakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //G65-Makro-Up-Down laden (LG-Vorschubmakro):
            try
            {
                // The two G65 blocks depend on A.IndexBAE rather than an Active flag of the
                // manager; they follow the same load-or-reset pattern as the blocks above.
                if (A.IndexBAE == 11)	//Makro nur bei den Bewegungen mit Numerik-Endschalter laden!
                {
                    //G65UP-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_G65_UP))
                    {
                        if (A.G65UpMakroNcDaten == null) A.G65UpMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_G65_UP, ref A.G65UpMakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.G65UpLoaded = true;
                        if (A.G65UpMakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "G65Up-Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G65_UP;
                            A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "G65Up-Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G65_UP;
                        A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.G65UpMakroNcDaten != null)
                    {
                        Array.Resize(ref A.G65UpMakroNcDaten, 1);
                        Array.Clear(A.G65UpMakroNcDaten, 0, A.G65UpMakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //G65DOWN-Makro laden falls noch eins definiert wurde:
            try
            {
                if (A.IndexBAE == 11)	//Makro nur bei den Bewegungen mit Numerik-Endschalter laden!
                {
                    //G65DOWN-Makro laden falls noch eins definiert wurde
                    if (File.Exists(A.Pfade.pfnMAKROS_G65_DOWN))
                    {
                        if (A.G65DownMakroNcDaten == null) A.G65DownMakroNcDaten = new STRUDAT.Strukturen.NC_DATEN[1];
                        MakroLadenAusPfadInStructArray(A.Pfade.pfnMAKROS_G65_DOWN, ref A.G65DownMakroNcDaten, false, out ErrCode);
                        if (ErrCode == 0) A.MakroManager.G65DownLoaded = true;
                        if (A.G65DownMakroNcDaten.Length <= 0)
                        {
                            MISC.SplashScreen.CloseSplashScreen();
                            A.MsgbxCaption = "ACHTUNG";
                            A.MsgbxText = "G65Down-Makro-Datei enthält keinen ausführbaren CNC-Code!";
                            A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G65_UP;	//Pfad bleibt gleich, da Up und Down in der selben Datei geschrieben werden!
                            A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                            MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MISC.SplashScreen.CloseSplashScreen();
                        A.MsgbxCaption = "ACHTUNG";
                        A.MsgbxText = "G65Down-Makro-Datei nicht gefunden!";
                        A.MsgbxText = A.MsgbxText + "\r\n\t" + A.Pfade.pfnMAKROS_G65_UP;		//Pfad bleibt gleich, da Up und Down in der selben Datei geschrieben werden!
                        A.MsgbxText += "\r\n\r\nDas Makro wird nicht ausgeführt!";
                        MessageBox.Show(A.MsgbxText, A.MsgbxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (A.G65DownMakroNcDaten != null)
                    {
                        Array.Resize(ref A.G65DownMakroNcDaten, 1);
                        Array.Clear(A.G65DownMakroNcDaten, 0, A.G65DownMakroNcDaten.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (A.EwigUpdate)
                    MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
