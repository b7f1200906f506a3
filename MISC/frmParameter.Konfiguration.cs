/*
 * Holds the event handlers of the parameter dialog. Key filters and leave checks keep numeric text
 * boxes within range, and check boxes and radio buttons copy their state into the shared settings
 * object DAT.A. Several combo boxes and text boxes recompute derived axis values, and a CSV list
 * of parameter sets can be loaded, browsed row by row and shown with a machine picture. Handlers
 * that show hints test ChangedByControl first, so only changes made by hand raise a message box.
 * Browsing needs LoadConfifFile to fill dt_params before SetzeAnzeige or LoadParamsFromConfigfile
 * read a row.
 */
using INI_FILE_HANDLING;
using KOSY_UTILS;
using ResNccad;
using Sprache_nccad;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace MISC
{
    public partial class frmParameter : Form
    {
        /// <summary>
        /// Starts as 13 null slots. Being static, it is shared by every instance of the form.
        /// </summary>
        public static ComboBox[] cboAdresse = new ComboBox[13];

        /// <summary>
        /// Starts as 8 null slots and, like cboAdresse, is shared by all form instances.
        /// </summary>
        public static CheckBox[] cbxBremsenAktiv = new CheckBox[8];

        //############Textbox-Auswertung TMRa:###########################################

        private void tbxTMRaWegProTMRaWert_KeyDown(object sender, KeyEventArgs e)
        {
            // Nur ganze Zahlen (0...9) dürfen eingegeben werden!
            if (!(((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105)) ||
                ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Delete) ||
                (e.KeyCode == Keys.OemPeriod && !((TextBox)sender).Text.Contains(".")))))
            {
                // This is reached for any key other than a main-row digit (KeyValue 48–57), a
                // numeric-keypad digit (96–105), Back, Left, Right, Delete, or a period while the
                // text has none yet. SuppressKeyPress keeps the character out of the box, so
                // typing "1.2." leaves "1.2".
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs when one of the TMRa text boxes loses focus. It works out the box from sender's
        /// Name, so one handler serves all four boxes.
        /// </summary>
        private void tbxTMRa_Leave(object sender, EventArgs e)
        {
            int charValue = 0;
            TextBox thisTbx = sender as TextBox;
            //einzulesende Zeichenkette holen:
            string charString = thisTbx.Text;
            // An empty box is refilled from the matching DAT.A value. A box whose name is not
            // listed keeps the "0" set just below.
            if (charString.Length < 1)
            {
                thisTbx.Text = "0";
                switch (thisTbx.Name)
                {
                    case "tbxTMRaMindAenderung":
                        thisTbx.Text = DAT.A.TMRaMindAenderung.ToString();
                        break;

                    case "tbxTMRaSchrittWeiteProZyklus":
                        thisTbx.Text = DAT.A.TMRaSchrittWeiteProZyklus.ToString();
                        break;

                    case "tbxTMRaMaxRegelSchritte":
                        thisTbx.Text = DAT.A.TMRaMaxRegelSchritte.ToString();
                        break;

                    case "tbxTMRaReferenz":
                        thisTbx.Text = DAT.A.TMRaReferenz.ToString();
                        break;
                }
            }
            else
            {
                // Convert.ToInt32 throws on text such as "1.5" or on values beyond the int range.
                // The catch shows the exception message and leaves the text as typed.
                try
                {
                    charValue = Convert.ToInt32(charString);
                    switch (thisTbx.Name)
                    {
                        case "tbxTMRaMindAenderung":
                            // Only tbxTMRaMindAenderung has a range check, 1 to 20 inclusive. For
                            // example, 0 and 21 are refused, while 20 is rewritten unchanged. The
                            // other three boxes are only normalised, so "007" becomes "7".
                            if (charValue >= 1 && charValue <= 20)
                            {
                                thisTbx.Text = charValue.ToString();
                            }
                            else
                            {
                                // After the message, focus and selection go back to the box so the
                                // user can type over the rejected value.
                                MessageBox.Show(TexteNccad.GetText(4375));
                                thisTbx.Focus();
                                thisTbx.SelectAll();
                            }
                            break;

                        case "tbxTMRaSchrittWeiteProZyklus":
                            thisTbx.Text = charValue.ToString();
                            break;

                        case "tbxTMRaMaxRegelSchritte":
                            thisTbx.Text = charValue.ToString();
                            break;

                        case "tbxTMRaReferenz":
                            thisTbx.Text = charValue.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //############ende Textbox-Auswertung TMRa:###########################################

        private void rbtnBremse_Click(object sender, EventArgs e)
        {
            // The two strings are passed to MessageBox.Show in the order (text, caption). Text
            // 10009 or 10010 becomes the message body and text 5212 the window title.
            string sTitle = "";
            string sCaption = "";
            //Bedienung nur dann zulassen, wenn die Änderung von Hand aus durchgeführt wurde:
            if (!ChangedByControl)
            {
                // ChangedByControl is set while settings are written into the controls by code, so
                // this branch runs only for changes made by hand.
                if (rbtnBremseOhneU.Checked)
                {
                    // The chained assignment gives all five properties the same value. Choosing
                    // the no-brake option unchecks and disables the U-axis brake box and its three
                    // text boxes. The else branch checks and enables them all.
                    cbxBremseAktivU.Checked = cbxBremseAktivU.Enabled = tbxPnbaU.Enabled = tbxPnbzU.Enabled = tbxPvbzU.Enabled = false;
                    sCaption = TexteNccad.GetText(5212);
                    sTitle = TexteNccad.GetText(10009);
                    MessageBox.Show(sTitle, sCaption);
                }
                else
                {
                    cbxBremseAktivU.Checked = cbxBremseAktivU.Enabled = tbxPnbaU.Enabled = tbxPnbzU.Enabled = tbxPvbzU.Enabled = true;
                    sCaption = TexteNccad.GetText(5212);
                    sTitle = TexteNccad.GetText(10010);
                    MessageBox.Show(sTitle, sCaption);
                }
            }
        }

        /* rbtnBremse_Click ENDE          ##############################################################################*/
        private void cbxAlleBremsenAufNachProgramm_Click(object sender, EventArgs e)
        {
            // The shared setting follows the box directly, with no further check.
            DAT.A.AlleBremsenAufNachProgramm = cbxAlleBremsenAufNachProgramm.Checked;
        }

        /// <summary>
        /// Runs the hash routine below on the current address table.
        /// </summary>
        private void btnEEPROM_Click(object sender, EventArgs e)
        {
            //aktuelle Parameter ins EEPROM speichern:
            EEPROM_ParameterSpeichern();
        }

        /// <summary>
        /// Builds one string from DAT.A.InitAdresse by joining the ToString of each element with no
        /// separator. For example, {1, 23} gives "123", the same as {12, 3}. It then computes an
        /// MD5 hash of that string. The hash is checked against the same string at once, and on
        /// success both strings are shown in a message box.
        /// </summary>
        private void EEPROM_ParameterSpeichern()
        {
            //aktuelle Parameter ins EEPROM speichern:
            string strParam = "";
            string strMd5Hash = "";

            for (int I = 0; I < DAT.A.InitAdresse.Length; I++)
            {
                strParam += DAT.A.InitAdresse[I].ToString();
            }
            strMd5Hash = Pruefsumme.getMd5HashAsString(strParam);

            // The verify call gets the hash just computed from strParam, so the message box
            // depends only on what verifyMd5Hash returns for that matching pair.
            if (Pruefsumme.verifyMd5Hash(strParam, strMd5Hash))
                MessageBox.Show("Parameter-String: " + strParam + "\r\nHash-String: " + strMd5Hash, "HASH-WERT-BERECHNUNG");
        }

        private void cbxEEPROM_CheckedChanged(object sender, EventArgs e)
        {
            // Only stores the flag in DAT.A; nothing is written here.
            DAT.A.EEPROMParameterSpeichern = cbxEEPROM.Checked;
        }

        /* KOMMUNIKATION ENDE          ##############################################################################*/

        /*TAB: ## Achsen: ##############################################################################*/

        /* V-Achse START                 ##############################################################################*/

        //Sonderzeichen unterdrücken:
        private void txtGeschwindigkeitsfaktorV_KeyDown(object sender, KeyEventArgs e)
        {
            // The V-axis text boxes all use the same KeyboardUtils filter with the same second
            // argument.
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtVAchse_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtWegProSchrittV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtMaximalerLoesewegV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtSicherheitsabstandV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtImpulslaengeV_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// Switches the V-axis inputs between stepper-motor and spindle-motor mode. Passing true or
        /// false here is the same as passing rbtnSchrittmotorAktivV.Checked.
        /// </summary>
        private void rbtnMotorAktivV_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchrittmotorAktivV.Checked)
            {
                EnableVAchseSchrittmotor(true);
            }
            else   //rBtnSpindelMotorAktivV.Checked
            {
                EnableVAchseSchrittmotor(false);
            }
        }

        /// <summary>
        /// Same key filter as tbxTMRaWegProTMRaWert_KeyDown: digits from both key blocks, Back,
        /// Left, Right, Delete and at most one period.
        /// </summary>
        private void tbxAntastweg_KeyDown(object sender, KeyEventArgs e)
        {
            // Nur ganze Zahlen (0...9) dürfen eingegeben werden!
            if (!(((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105)) ||
                ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Delete) ||
                (e.KeyCode == Keys.OemPeriod && !((TextBox)sender).Text.Contains(".")))))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only checks the text; it is not stored or rewritten here. The invariant culture makes
        /// the period the decimal separator, so "2.5" parses to 2.5 whatever the system locale.
        /// With AllowThousands a comma counts as a group separator, so pasted "1,5" parses to 15.
        /// The key filter already keeps a comma from being typed.
        /// </summary>
        private void tbxAntastweg_Leave(object sender, EventArgs e)
        {
            double tmpWert = 0.0;
            // The text is parsed with the invariant culture, so the period is the decimal
            // separator. Empty or non-numeric text is treated as an invalid entry.
            bool parsed = Double.TryParse(tbxAntastweg.Text, NumberStyles.Float | NumberStyles.AllowThousands,
                                          CultureInfo.InvariantCulture, out tmpWert);  //stellfehlerfrei umwandeln (bei Komma als Dezimaltrenner

            //Prüfung auf Plausibilität der Eingabe:
            if (!parsed || tmpWert < 0.0)
            {
                // Text that does not parse, and negative numbers, both lead here. Focus goes back
                // to the box so the user cannot leave the field quietly.
                MessageBox.Show("Die Eingabe ist unzulässig!\nDer Wert muss größer als/ gleich 0 sein!");
                tbxAntastweg.Focus();
            }
        }

        //X-Achse, Faktor fein
        private void cboXFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of these factor handlers multiplies the axis factor from DAT.A by the whole
            // number chosen in its combo box. For example, AchsFaktorX = 0.25 and a choice of "4"
            // show "1" in lblXFein. Convert.ToInt32 needs the combo text to be an integer.
            int intWert = 0;
            intWert = Convert.ToInt32(cboXFaktorFein.Text);
            // The invariant culture keeps the period as the decimal separator in the label,
            // whatever the system locale.
            lblXFein.Text = (DAT.A.AchsFaktorX * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //Y-Achse, Faktor fein
        private void cboYFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboYFaktorFein.Text);
            lblYFein.Text = (DAT.A.AchsFaktorY * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //Z-Achse, Faktor fein
        private void cboZFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboZFaktorFein.Text);
            lblZFein.Text = (DAT.A.AchsFaktorZ * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //U-Achse, Faktor fein
        private void cboUFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboUFaktorFein.Text);
            lblUFein.Text = (DAT.A.AchsFaktorU * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //X-Achse, Faktor grob
        private void cboXFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboXFaktorGrob.Text);
            // Same calculation as the fine factor, but for the coarse label of the X axis.
            lblXGrob.Text = (DAT.A.AchsFaktorX * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //Y-Achse, Faktor grob
        private void cboYFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboYFaktorGrob.Text);
            lblYGrob.Text = (DAT.A.AchsFaktorY * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //Z-Achse, Faktor grob
        private void cboZFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboZFaktorGrob.Text);
            lblZGrob.Text = (DAT.A.AchsFaktorZ * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //U-Achse, Faktor grob
        private void cboUFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboUFaktorGrob.Text);
            // The U-axis factor is handled the same way; A, B and C follow the same pattern below.
            lblUGrob.Text = (DAT.A.AchsFaktorU * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //A-Achse, Faktor fein
        private void cboAFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboAFaktorFein.Text);
            lblAFein.Text = (DAT.A.AchsFaktorA * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //B-Achse, Faktor fein
        private void cboBFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboBFaktorFein.Text);
            lblBFein.Text = (DAT.A.AchsFaktorB * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //C-Achse, Faktor fein
        private void cboCFaktorFein_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboCFaktorFein.Text);
            lblCFein.Text = (DAT.A.AchsFaktorC * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //A-Achse, Faktor grob
        private void cboAFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboAFaktorGrob.Text);
            lblAGrob.Text = (DAT.A.AchsFaktorA * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //B-Achse, Faktor grob
        private void cboBFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboBFaktorGrob.Text);
            lblBGrob.Text = (DAT.A.AchsFaktorB * intWert).ToString(CultureInfo.InvariantCulture);
        }

        //C-Achse, Faktor grob
        private void cboCFaktorGrob_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intWert = 0;
            intWert = Convert.ToInt32(cboCFaktorGrob.Text);
            lblCGrob.Text = (DAT.A.AchsFaktorC * intWert).ToString(CultureInfo.InvariantCulture);
        }

        /* Faktoren ENDE          ##############################################################################*/

        // Tb-Ctrl. ENDE          ##############################################################################*/

        /*TAB: ## Edit-Parmater   ##########################################################################*/

        // Eingabe "Skalierung (X-, Y-, Z-Achse)"
        private void tbxKorrFaktor_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.ZahleingabePositiv(e, false);
        }

        /// <summary>
        /// Shared by the X, Y and Z scaling boxes. The box is found by its lower-cased Name, so a
        /// differently capitalised control name still matches.
        /// </summary>
        private void tbxKorrFaktor_Leave(object sender, EventArgs e)
        {
            int intWert = 0;
            TextBox thisTbx = sender as TextBox;
            //einzulesende Zeichenkette holen:
            string charString = thisTbx.Text;

            // ######################################
            //Plausibilitätsprüfung des Maschinenfaktors X, Y & Z starten:
            // ######################################
            if (charString.Length < 1)
            {
                // An empty box is reset to "1". DAT.A is not changed in this case.
                thisTbx.Text = "1";
            }
            else
            {
                // Convert.ToInt32 runs outside any try block here. Besides digits, the key filter
                // ZahleingabePositiv decides what can reach this line.
                intWert = Convert.ToInt32(charString);

                // Values from 1 to 100 are accepted. For example, 0 and 101 show the warning,
                // while 100 is stored in the KorrFaktorCursorBetrieb field for the box's axis.
                if (!CheckValueKorrFaktor(intWert))
                {
                    MessageBox.Show(TexteNccad.GetText(4375) + "\r\n\t(0 < Korrekturwert <= 100)", "Ungültige Eingabe",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    thisTbx.Focus();
                    thisTbx.SelectAll();
                }
                else
                {
                    switch (thisTbx.Name.ToLowerInvariant())
                    {
                        case "tbxkorrfaktorx":
                            DAT.A.KorrFaktorCursorBetriebX = intWert;
                            break;

                        case "tbxkorrfaktory":
                            DAT.A.KorrFaktorCursorBetriebY = intWert;
                            break;

                        case "tbxkorrfaktorz":
                            DAT.A.KorrFaktorCursorBetriebZ = intWert;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true exactly when 0 &lt; valueToCheck ≤ 100. The range bounds are the same ones
        /// shown in the warning text.
        /// </summary>
        private bool CheckValueKorrFaktor(int valueToCheck)
        {
            bool retVal = false;

            if (0 < valueToCheck && valueToCheck <= 100)
                retVal = true;

            return retVal;
        }

        //Eingabe "Schnittstellenadresse"
        private void btnSearchCOM_Click(object sender, EventArgs e)
        {
            // The list index is zero-based and the stored port number one-based, so intKosyCOM = 3
            // selects index 2. A value of 0 gives index -1, which clears the selection.
            cboAnschluss.SelectedIndex = DAT.A.intKosyCOM - 1;
            // Update repaints the form at once, so the new selection is visible before the handler
            // returns.
            this.Update();
        }

        private void cboAnschluss_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a CSV file of parameter sets. After loading, browsing restarts at the
        /// first data row.
        /// </summary>
        private void btnLoadConfigFile_Click(object sender, EventArgs e)
        {
            //DateiÖffnen-Dialog öffnen:
            //(1) Eigenschaften des Dialogs festlegen

            ofdLoadConfigFile.CheckFileExists = true;
            // Together with CheckFileExists, the dialog accepts only existing paths, so
            // LoadConfifFile gets a file that existed when it was chosen.
            ofdLoadConfigFile.CheckPathExists = true;
            ofdLoadConfigFile.DefaultExt = "csv";
            ofdLoadConfigFile.FileName = "*.csv";
            ofdLoadConfigFile.Filter = "Config-Datei wählen (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
            ofdLoadConfigFile.FilterIndex = 1;
            ofdLoadConfigFile.InitialDirectory = Application.StartupPath;
            ofdLoadConfigFile.Multiselect = false;
            ofdLoadConfigFile.Title = "Bitte wählen Sie die Config-Datei ...";

            //(2) Dialog anzeigen und "OK" abfragen:

            if (ofdLoadConfigFile.ShowDialog() == DialogResult.OK)
            {
                // configfilename keeps the chosen path for the form after the dialog closes.
                configfilename = ofdLoadConfigFile.FileName;
                lblConfigFilePathFileName.Text = configfilename;
                LoadConfifFile(configfilename);
                //kopiere Werte in Variablen:
                ZeilenNummer = 0;
                // The first row is shown only if the load produced at least one data row. A file
                // with just a header line leaves the display as it was.
                if (dt_params != null && dt_params.Rows.Count > 0)
                {
                    LoadParamsFromConfigfile(ZeilenNummer);
                    SetzeAnzeige(ZeilenNummer);
                }
            }
        }

        /// <summary>
        /// Shows column 0 of the given row, the parameter file name. paramset must be a valid row
        /// index of dt_params.
        /// </summary>
        private void LoadParamsFromConfigfile(int paramset)
        {
            tbxParamFileName.Text = dt_params.Rows[paramset].ItemArray[0].ToString();
        }

        /// <summary>
        /// Reads the file line by line as UTF-8. The first line gives the column names and each
        /// later line one row. Fields are split on ";" and every single quote is removed. For
        /// example, 'Paramfile';'MachinePicture' creates the columns Paramfile and MachinePicture.
        /// Any exception, such as a row with more fields than columns or a repeated column name,
        /// ends the read and shows a message box.
        /// </summary>
        private void LoadConfifFile(string configPathFileName)
        {
            // lade Config-Datei (text-Datei im CSV-Format):
            /*
            ' '	* Die erste Zeile ist der Datenfeldname, z.B.:<sep> 'Paramfile';'MachinePicture'
            ' '	* Alle weiteren Zeilen enthalten die Parameter 
            */
            try
            {
                // The old table is replaced before reading, so after a failed read dt_params holds
                // only what was read up to the error.
                dt_params = new System.Data.DataTable();

                using (StreamReader oReader = new StreamReader(configPathFileName, System.Text.Encoding.UTF8))
                {
                    while (!oReader.EndOfStream)
                    {
                        // StringSplitOptions.None keeps empty fields, so ";;" gives three fields
                        // and the column positions stay the same.
                        string inputLine = oReader.ReadLine();
                        //jede Eingabezeile aufsplitten nach ";"
                        string[] fields = inputLine.Split(new string[] { ";" }, StringSplitOptions.None); ;
                        //alle Werte mit "'" eingegrenzt, also Anführungszeichen entfernen:
                        for (int i = 0; i < fields.Length; i++)
                        {
                            fields[i] = fields[i].Replace("'", "");
                        }

                        // With no columns yet, the current line is the header. Every later line is
                        // added as data.
                        if (dt_params.Columns.Count == 0)
                        {
                            //erste Eingabezeile beinhaltet die Aufteilung der Daten also Spalten der DatenTable erstellen:
                            for (int i = 0; i < fields.Length; i++)
                            {
                                // Columns added this way hold strings. All row values therefore
                                // stay text, and the readers call ToString on them.
                                dt_params.Columns.Add(fields[i]);
                            }
                        }
                        else
                        {
                            //jetzt die Werte in die neuen Zeilen der "DataTable" schreiben:
                            dt_params.Rows.Add(fields);
                        }
                    }
                    oReader.Close();
                    // The index of the last data row, used as the upper bound for btnNext. For a
                    // header-only file it becomes -1.
                    maxZeilenNummer = dt_params.Rows.Count - 1;
                }
            }
            catch (Exception oops)
            {
                // GetCurrentFunctionName(1) puts a function name into the error box title.
                MessageBox.Show(oops.Message, "Sorry! " + MiscUtils.GetCurrentFunctionName(1),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ZeilenNummer stops at maxZeilenNummer, so pressing Next on the last row shows that row
        /// again.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (ZeilenNummer < maxZeilenNummer)
                ZeilenNummer++;
            SetzeAnzeige(ZeilenNummer);
        }

        /// <summary>
        /// ZeilenNummer stops at 0; Previous on the first row shows it again.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (ZeilenNummer > 0)
                ZeilenNummer--;
            SetzeAnzeige(ZeilenNummer);
        }

        /// <summary>
        /// The guard needs dt_params to exist and the row to lie within it. Otherwise nothing
        /// changes. The buttons and the load handler pass ZeilenNummer, so the parameter and the
        /// field agree.
        /// </summary>
        private void SetzeAnzeige(int zeielennummer)
        {
            if (dt_params == null || zeielennummer >= dt_params.Rows.Count)
                return;
            // The row counter is shown one-based: ZeilenNummer 0 appears as "1".
            tbxZeilennummer.Text = (ZeilenNummer + 1).ToString();
            LoadParamsFromConfigfile(ZeilenNummer);
            // Column 1 of the row is used as the path handed to AktiveMaschinenBild_Anzeigen. The
            // machine type found from that file picks the image, and null clears the picture box.
            pbxLoadedMachine.Image = AktiveMaschinenBild_Anzeigen(dt_params.Rows[zeielennummer].ItemArray[1].ToString());
            this.Update();
        }

        /// <summary>
        /// zeigt schon mal das Bild der aktiven Maschine...
        /// </summary>
        public static Image AktiveMaschinenBild_Anzeigen(string parameterLadePfad)
        {
            // Finds the machine type of the given parameter file and returns the matching image.
            // On the way it overwrites DAT.A.Maschine.TempMaschinentyp, which is shared state.
            // size is only a by-reference output for the loader calls.
            int size = 0;

            if (File.Exists(parameterLadePfad))
            {
                // A positive result from CheckIniFileType selects the XML loader. Any other result
                // uses the ini loader of IFH, which writes the type into TempMaschinentyp through
                // its ref argument.
                if (FileImportExport.CheckIniFileType(parameterLadePfad, ref size) > 0)
                    FileImportExport.Load_IsDrehbank_Maschine_IniXMLFile(parameterLadePfad);
                else
                    IFH.Load_IsDrehbank_IniFile(parameterLadePfad, MiscConst.MAXINDIVALVARS, ref size,
                                                ref DAT.A.Maschine.TempMaschinentyp);
            }
            else
            {
                // A missing file sets type 0, which has no case in LadeMaschinenBild, so the
                // result is null.
                DAT.A.Maschine.TempMaschinentyp = 0;
            }
            // The image is chosen from TempMaschinentyp as it stands after the loaders ran.
            return LadeMaschinenBild(DAT.A.Maschine.TempMaschinentyp);
        }

        /// <summary>
        /// Maps a machine type code to an image from one of several image classes. For example,
        /// 3000 gives ImageMaschine.GetImage(1) and 4101 gives GetImage(4004). The code and the
        /// image index often differ, so a new machine type needs its own case.
        /// </summary>
        public static Image LadeMaschinenBild(int Maschinentyp)
        {
            switch (Maschinentyp)
            {
                case 3000: //grünebahn
                    return ImageMaschine.GetImage(1);

                case 2000: //rabe
                    return ImageMaschine.GetImage(2);

                case 9: //K3
                    return ImageMachineMELLADOR.GetImage(1);

                case 13: //N3
                    return ImageMachineMELLADOR.GetImage(2);

                case 14: //CX3
                    return ImageMachineMELLADOR.GetImage(3);

                case 10: //R2
                    return ImageMachineMELLADOR.GetImage(4);

                // Codes 12 and 602 share one image.
                case 12: //R3
                case 602: //RX3
                    return ImageMachineMELLADOR.GetImage(5);

                case 11: //V30XL
                    return ImageMachineMELLADOR.GetImage(7);

                case 8: //V60XL
                    return ImageMachineMELLADOR.GetImage(8);

                case 6: //V3
                    return ImageMachineMELLADOR.GetImage(9);

                case 3: // V6
                    return ImageMachineMELLADOR.GetImage(10);

                case 7: //S52XL
                    return ImageMachineMELLADOR.GetImage(11);

                case 4: //S81
                    return ImageMachineMELLADOR.GetImage(12);

                case 601: //SX1
                    return ImageMachineMELLADOR.GetImage(17);

                case 15: //SX2
                    return ImageMachineMELLADOR.GetImage(19);

                case 16: //SX2L
                    return ImageMachineMELLADOR.GetImage(20);

                case 17: //SX2E
                    return ImageMachineMELLADOR.GetImage(21);

                case 18: //SX3
                    return ImageMachineMELLADOR.GetImage(22);

                case 19: //ST40
                    return ImageMachineMELLADOR.GetImage(23);

                case 20: //ST42
                    return ImageMachineMELLADOR.GetImage(24);

                case 21: //F30
                    return ImageMachineMELLADOR.GetImage(25);

                case 22: //F40
                    return ImageMachineMELLADOR.GetImage(26);

                case 23: //F52
                    return ImageMachineMELLADOR.GetImage(27);

                case 24: //F58
                    return ImageMachineMELLADOR.GetImage(28);

                case 25: //S51DQ
                    return ImageMachineMELLADOR.GetImage(29);

                case 26: //S51ZPM
                    return ImageMachineMELLADOR.GetImage(30);

                case 27: //ST20
                    return ImageMachineMELLADOR.GetImage(31);

                case 28: //SX2LE
                    return ImageMachineMELLADOR.GetImage(32);

                case 29: //c8
                    return ImageMachineMELLADOR.GetImage(33);

                case 5: //c60
                    return ImageMachineMELLADOR.GetImage(34);

                case 2: //mes
                    return ImageMachineMELLADOR.GetImage(35);

                case 401: // //V60
                    return ImageMachineMELLADOR.GetImage(40);

                case 402: // //V90
                    return ImageMachineMELLADOR.GetImage(41);

                case 3001: //grünebahn
                    return ImageOEM1.GetImage(1);

                case 2001: //rabe
                    return ImageOEM1.GetImage(2);

                case 2003: //rabe
                    return ImageOEM1.GetImage(3);

                case 3002: //grünebahn 18.7
                    return ImageOEM2.GetImage(1);

                case 2002: //rabe 18.7
                    return ImageOEM2.GetImage(2);

                case 4000: //fv25
                    return ImageMachineMELLADOR.GetImage(4000);

                case 4001: //FHVE
                    return ImageMachineMELLADOR.GetImage(4001);

                case 4002: //FV34MC
                    return ImageMachineMELLADOR.GetImage(4002);

                case 4003: //FV26PLUS
                    return ImageMachineMELLADOR.GetImage(4003);

                case 4101: //FU32XL
                    return ImageMachineMELLADOR.GetImage(4004);

                case 4100: //FU32M
                    return ImageMachineMELLADOR.GetImage(4005);

                case 4200: //MF3XL
                    return ImageMachineMELLADOR.GetImage(4010);

                // Any unlisted code, including 0, returns null, and the caller shows an empty
                // picture.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The Shown event fires after the form first appears, so focus lands on the warning button
        /// at that point.
        /// </summary>
        private void frmParameter_Shown(object sender, EventArgs e)
        {
            btnWarnungOK.Focus();
        }

        private void btnBasicMakros_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both B-axis boxes recompute AchsFaktorB = 360.0 × BAxisSpindel /
        /// (SchritteProUmdrehungBAchsenMotors × BAxisMotor), so the order in which they are edited
        /// does not matter. For example, 200 steps, motor 1 and spindle 1 give 1.8.
        /// </summary>
        private void txtMotorB_Leave(object sender, EventArgs e)
        {
            DAT.A.BAxisMotor = myStrUtls.StringToDouble(txtMotorB.Text);
            // With a zero product the factor is not recomputed. It keeps its earlier value, which
            // is still written to the text box below.
            if (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor != 0)
                DAT.A.AchsFaktorB = 360.0 * DAT.A.BAxisSpindel /
                                    (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor);
            txtWegProSchrittB.Text = DAT.A.AchsFaktorB.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same calculation as txtMotorB_Leave, started from the spindle value.
        /// </summary>
        private void txtSpindelB_Leave(object sender, EventArgs e)
        {
            DAT.A.BAxisSpindel = myStrUtls.StringToDouble(txtSpindelB.Text);
            if (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor != 0)
                DAT.A.AchsFaktorB = 360.0 * DAT.A.BAxisSpindel /
                                    (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor);
            txtWegProSchrittB.Text = DAT.A.AchsFaktorB.ToString(CultureInfo.InvariantCulture);
        }

        private void tbxWzLtoleranz_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahlUndPunkt(sender, e);
        }

        /* Betriebsart-Tab-Ende############################################*/
        private void cbxSecModeFlag1_CheckedChanged(object sender, EventArgs e)
        {
            // Sets or clears only bit 0 of SecModeFlag and leaves the other bits alone. For
            // example, 0b110 becomes 0b111 when checked and stays 0b110 when cleared.
            if (cbxSecModeFlag1.Checked)
                DAT.A.SecModeFlag = DAT.A.SecModeFlag | 0b1;
            else
                DAT.A.SecModeFlag = DAT.A.SecModeFlag & ~0b1;
        }

        /// <summary>
        /// Shows a fixed German hint that, depending on the limit-switch type, the ES2 input may
        /// have to be adapted in hardware.
        /// </summary>
        private void ZeigeHinweisEndschaltertyp()
        {
            string sTitle = string.Empty;
            string sCaption = string.Empty;

            sTitle = "Hinweis Endschalter-Typ";
            sCaption = "ACHTUNG:";
            sCaption += "\r\nAbhängig vom gewählten/ verbauten Endschalter-Typ";
            sCaption += "\r\n(Öffner/ Schließer)";
            sCaption += "\r\nmuss der Eingang für den Endschalter 2 (ES2)";
            sCaption += "\r\nggf. in der Hardware angepaßt werden!";
            sCaption += "\r\n\r\n(Öffner ==> Kurzschlußbrücke (Jumper)";
            sCaption += "\r\nSchließer ==> offener Kontakt)";
            MessageBox.Show(sCaption, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void rbtnEndschalterTyp_CheckedChanged(object sender, EventArgs e)
        {
            // The hint appears only for a change made by hand, not while the form is being filled
            // by code.
            if (!ChangedByControl)
                ZeigeHinweisEndschaltertyp();
        }

        /// <summary>
        /// The async settings group is usable only while the communication-mode box is checked.
        /// </summary>
        private void cbxKommModus_Click(object sender, EventArgs e)
        {
            gbxAsynchron.Enabled = cbxKommModus.Checked;
        }

        private void cbxHigh_CheckedChanged(object sender, EventArgs e)
        {
            SetTestblankHigh();
        }

        /// <summary>
        /// Enables the test-blank text box to match cbxHigh. The return value is always equal to
        /// cbxHigh.Checked.
        /// </summary>
        private bool SetTestblankHigh()
        {
            bool erfolg = false;

            if (cbxHigh.Checked)
            {
                tbxTestBlankHigh.Enabled = true;
                erfolg = true;
            }
            else
            {
                tbxTestBlankHigh.Enabled = false;
                erfolg = false;
            }
            return erfolg;
        }

        /// <summary>
        /// Werkzeugkoorektur einfach speichern und andere 
        /// augenblicklicken Einstellungen zurücksetzen...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBetriebsarten5_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the simple store option clears cbxWzKorrSpeicher, so both are never left
            // checked by this path. Unchecking it changes nothing else.
            if (cbxWzKorrSpeicherEinfach.Checked)
            {
                // Clearing the other box happens even during a change made by code. Only the hint
                // depends on ChangedByControl.
                cbxWzKorrSpeicher.Checked = false;
                if (!ChangedByControl)
                    ZeigeHinweisWzKoorSpeicher();
            }
        }

        private void ZeigeHinweisWzKoorSpeicher()
        {
            string sTitle = string.Empty;
            string sCaption = string.Empty;

            sTitle = TexteNccad.GetText(10719);
            sCaption = TexteNccad.GetText(10720);
            MessageBox.Show(sCaption, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //ATLD / Tool-Touching-Off //Z-Achse-Tote Zone - Eingabefelder rein / raus blenden
        private void cbxTEWzLRefLauf_CheckedChanged(object sender, EventArgs e)
        {
            // Reads cbxATLD_OhneRefLauf, not the sender. The distance box is enabled exactly while
            // the setting skips the Z reference run, and DAT.A gets the same flag.
            if (cbxATLD_OhneRefLauf.Checked)
            {
                DAT.A.ATLD_OhneReferenzlaufZ = true;
                tbxATLD_AbstandZ.Enabled = true;
            }
            else
            {
                DAT.A.ATLD_OhneReferenzlaufZ = false;
                tbxATLD_AbstandZ.Enabled = false;
            }
        }

        // alle Daten für die Korrekturwerte der Achsbewegungen auf Gültigkeit prüfen:
        private void tbxKorrWerte_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }
    }
}
