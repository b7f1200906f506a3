/*
 * Lets the user edit a macro project: the master macro, three further macros, a work program file,
 * start-up flags and how the master macro is executed. On Load the current settings are copied
 * from the global DAT.A state into the tmp fields, and the Update methods push those fields into
 * the controls. Browse buttons and the checkbox and radio handlers then change only the tmp
 * fields. Speichern writes the tmp fields back to DAT.A and has myMakro persist them once a target
 * file was chosen. Laden reads another project through myMakro and refreshes the tmp fields from
 * DAT.A, while Abbrechen just closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using KOSY_UTILS;

namespace nccad
{
    public partial class frmMakroProjektDialog : Form
    {
        /// <summary>
        /// Does the project file work: CheckAutoStartMakro in btnLaden_Click reads a project, and
        /// the two save calls in btnSpeichern_Click persist it.
        /// </summary>
        private INTERPRETER.Makro myMakro;
        private KOSY_UTILS.StringUtils mySU;
        /// <summary>
        /// Staging copies of DAT.A settings. Edits land here and reach DAT.A only in
        /// btnSpeichern_Click, so closing any other way leaves those settings as they were. The
        /// project path is the exception, because Laden sets it directly.
        /// </summary>
        private string tmpMasterMakroPathFileName = "";
        private string tmpMakro1PathFileName = "";
        private string tmpMakro2PathFileName = "";
        private string tmpMakro3PathFileName = "";
        private string tmpMakroArbeitsProgrammPathFileName = "";
        private bool tmpLadeMakroProjekt = false;
        private bool tmpOpenManualControl = false;
        private int tmpExecuteMasterMakro = 0; // gibt an, ob und ggf. wie das ensprechende Master-Makro ausgeführt werden soll
        // 0 --> NEIN
        // 1 --> JA MIT NACHFRAGE
        // 2 --> JA OHNE NACHFRAGE
        private double[] tmpMakroParameterValuesGlobal;
        private string[] tmpMakroParameterNamesGlobal;
        /// <summary>
        /// Parameter entries addressed by parameter number. The constructor allocates an array
        /// here, but Load and Laden replace it with DAT.A.MakroParameterValuesNamesGlobal, so
        /// GetIndexOfParameterName scans whatever that holds.
        /// </summary>
        private DAT.A.MAKROPARAMETER[] tmpMakroParameterValuesNamesGlobal;
        private bool tmpZeigeMakroTestButton = false;
        private bool tmpZeigeStangenVorschubParameter = false;
        /// <summary>
        /// Set while UpdateAusfuehrung assigns Checked values, so Ausfuehren_CheckedChanged ignores
        /// the events those assignments raise instead of copying a half-updated control state into
        /// the tmp fields.
        /// </summary>
        private bool ChangedIntern = false;

        private int AnzParamTabs = 10; // legt die Anzahl der TabPages "Parameter x - Parameter y" fest
        private int AnzParams = 100; // legt die Anzahl der anpassbaren Parameter fest
        private TabPage[] tbpParams; // Array nötig, um dynamisch TabPages für die Parameter hinzufügen und anpassen zu können
        private GroupBox[] gbxParam; // Array nötig, um dynamisch GroupBoxes für die Parameter hinzufügen und anpassen zu können
        private Label[] lblParamNr; // Array nötig, für zu den Parameternummern gehörende Label(s)
        private Label[] lblParamWert; // Array nötig, für zu den Parameterwerten gehörende Label(s)
        private Label[] lblParamName; // Array nötig, für zu den Parametername gehörende Label(s)
        private Label[] lblParameterNummern; // Array nötig, sodass für jeden Parameter ein Label zur Anzeige der Parameternummer hinzugefügt werden kann
        private TextBox[] tbxParameterWert; // Array nötig, sodass für jeden Parameter ein Parameterwert(TextBox) hinzugefügt werden kann
        private TextBox[] tbxParameterName; // Array nötig, sodass für jeden Parameter ein Parametername(TextBox) hinzugefügt werden kann

        /// <summary>
        /// InitializeComponent must run first so the designer controls exist. The per-tab arrays
        /// get AnzParamTabs (10) slots and the per-parameter arrays get AnzParams (100) slots.
        /// </summary>
        public frmMakroProjektDialog()
        {
            InitializeComponent();
            myMakro = new INTERPRETER.Makro();
            mySU = new KOSY_UTILS.StringUtils();
            // AnzParams + 1 = 101 entries, so parameter numbers 1 to 100 can be used directly as
            // indices, as btnTest_Click does with 100.
            tmpMakroParameterValuesNamesGlobal = new DAT.A.MAKROPARAMETER[AnzParams+1];
            tbpParams = new TabPage[AnzParamTabs];
            gbxParam = new GroupBox[AnzParamTabs];
            lblParamNr = new Label[AnzParamTabs];
            lblParamWert = new Label[AnzParamTabs];
            lblParamName = new Label[AnzParamTabs];
            lblParameterNummern = new Label[AnzParams];
            tbxParameterWert = new TextBox[AnzParams];
            tbxParameterName = new TextBox[AnzParams];
        }

        /// <summary>
        /// The title shows only the file name of the current project path. All tmp fields are
        /// seeded from DAT.A before the Update methods run, because those methods read the tmp
        /// fields, not DAT.A.
        /// </summary>
        private void frmMakroProjektDialog_Load(object sender, EventArgs e)
        {
            this.Text = "Makro-Projekt-Dialog   " + System.IO.Path.GetFileName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
            tmpMasterMakroPathFileName = DAT.A.Pfade.pfnMAKROS_MASTER_MAKRO;
            tmpMakro1PathFileName = DAT.A.Pfade.pfnMAKROS_MAKRO_1;
            tmpMakro2PathFileName = DAT.A.Pfade.pfnMAKROS_MAKRO_2;
            tmpMakro3PathFileName = DAT.A.Pfade.pfnMAKROS_MAKRO_3;
            tmpMakroArbeitsProgrammPathFileName = DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM;
            tmpLadeMakroProjekt = DAT.A.LadeMakroProjekt;

            tmpZeigeStangenVorschubParameter = DAT.A.CustSet.ZeigeStangenVorschubParameter;
            tmpOpenManualControl = DAT.A.CustSet.OpenManualControl;
            tmpZeigeMakroTestButton = DAT.A.CustSet.ZeigeMakroTestButton;
            tmpExecuteMasterMakro = DAT.A.ExecuteMasterMakro;
            tmpMakroParameterValuesNamesGlobal = DAT.A.MakroParameterValuesNamesGlobal;
            UpdateMakroProjektFiles();
            UpdateAusfuehrung();
            UpdateParameter();
        }

        /// <summary>
        /// Rebuilds the parameter tab strip from scratch. The existing pages, including the
        /// designer-made ones, are cleared, then AnzParamTabs new pages are created, each holding a
        /// group box and header labels.
        /// </summary>
        private void InitParameter()
        {
            String tmpTabText = "";
            tbcParameter.TabPages.Clear();


            for (int i = 0; i < AnzParamTabs; i++)
            {
                tmpTabText = "";
                // Bereich für Ansprechen der Textboxen
                tbpParams[i] = new TabPage();
                gbxParam[i] = new GroupBox();
                lblParamNr[i] = new Label();
                lblParamWert[i] = new Label();
                lblParamName[i] = new Label();

                gbxParam[i].SetBounds(5, 5, 305, 545);
                lblParamNr[i].SetBounds(7, 16, 60, 30);
                lblParamNr[i].Text = "Parameter-Nr.:";

                tbcParameter.Controls.Add(tbpParams[i]);
                tbpParams[i].Controls.Add(gbxParam[i]);
                tbpParams[i].Controls.Add(lblParamNr[i]);
                tbpParams[i].Controls.Add(lblParamWert[i]);
                tbpParams[i].Controls.Add(lblParamName[i]);
                // Only the first tab gets the "Parameter " prefix, giving "Parameter #1 - #10" for
                // i = 0 but "#31 - #40" for i = 3.
                if (i == 0)
                {
                    tmpTabText = "Parameter ";
                }
                
                // The range starts at (i + 1) * 10 - 9 and ends at (i + 1) * 10, so i = 9 yields
                // "#91 - #100". The ten parameters per tab are fixed here and not derived from
                // AnzParams or AnzParamTabs.
                tmpTabText = tmpTabText + "#" + ((i + 1) * 10 - (10 - 1)).ToString() + " - #" + ((i + 1) * 10).ToString();
                tbpParams[i].Text = tmpTabText;
            }
        } // InitParameter()


        #region GUI-UPDATE-METHODEN ...

        /// <summary>
        /// Shows each stored full path in its box through PathShorten, which gets that box's width
        /// and font so the text can be fitted to it. It must be called again after any path change,
        /// since the boxes are not bound to the fields.
        /// </summary>
        private void UpdateMakroProjektFiles()
        {
            tbxMasterMakro.Text = mySU.PathShorten(tmpMasterMakroPathFileName, tbxMasterMakro.Width, tbxMasterMakro.Font);
            tbxMakro1.Text = mySU.PathShorten(tmpMakro1PathFileName, tbxMakro1.Width, tbxMakro1.Font);
            tbxMakro2.Text = mySU.PathShorten(tmpMakro2PathFileName, tbxMakro2.Width, tbxMakro2.Font);
            tbxMakro3.Text = mySU.PathShorten(tmpMakro3PathFileName, tbxMakro3.Width, tbxMakro3.Font);
            tbxMakroArbeitsProgramm.Text = mySU.PathShorten(tmpMakroArbeitsProgrammPathFileName, tbxMakroArbeitsProgramm.Width, tbxMakroArbeitsProgramm.Font);
        }

        /// <summary>
        /// Mirrors the tmp start-up settings into the checkboxes and radio buttons while
        /// ChangedIntern mutes the shared handler.
        /// </summary>
        private void UpdateAusfuehrung()
        {
            ChangedIntern = true;
            if (tmpLadeMakroProjekt) cbxMakroProjektLaden.Checked = true;
            else cbxMakroProjektLaden.Checked = false;

            if (tmpZeigeStangenVorschubParameter) cbxZeigeStangenVorschubParameter.Checked = true;
            else cbxZeigeStangenVorschubParameter.Checked = false;

            if (tmpOpenManualControl) cbxHandsteuerungOeffnen.Checked = true;
            else cbxHandsteuerungOeffnen.Checked = false;

            if (tmpZeigeMakroTestButton) cbxMakroTestButton.Checked = true;
            else cbxMakroTestButton.Checked = false;

            // Any value other than 1 or 2 selects Nein. tmpExecuteMasterMakro itself keeps such a
            // value until the user touches a control, because the handler is muted here.
            switch (tmpExecuteMasterMakro)
            {
                case 1:
                    rbtMakroStartNachfrage.Checked = true;
                    break;
                case 2:
                    rbtMakroStartJa.Checked = true;
                    break;
                default:
                    rbtMakroStartNein.Checked = true;
                    break;
            }

            ChangedIntern = false;
        }

        private void UpdateParameter()
        {
        }

        #endregion ... GUI-UPDATE-METHODEN


        #region Event-Methoden ...

        /// <summary>
        /// The Abbrechen button closes without writing the tmp fields to DAT.A, so edits made in
        /// the dialog are dropped.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region BTN- ...

        /// <summary>
        /// Starts in the folder of the path currently stored in DAT.A if that file exists,
        /// otherwise in the individual macros folder. Only an OK result changes the tmp path and
        /// refreshes the display. The three Makro buttons below follow the same steps for their own
        /// path.
        /// </summary>
        private void btnMasterMakro_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpenMakroDatei = new OpenFileDialog();
            ofdOpenMakroDatei.DefaultExt = "ncm";
            ofdOpenMakroDatei.Filter = "CNC-Makro-Datei (*.ncm)|*.ncm|Alle Dateien (*.*)|*.*";
            // The dialog refuses names of files that do not exist, so only existing files reach
            // the tmp field.
            ofdOpenMakroDatei.CheckFileExists = true;

            if (System.IO.File.Exists(DAT.A.Pfade.pfnMAKROS_MASTER_MAKRO))
                ofdOpenMakroDatei.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MASTER_MAKRO);
            else
                ofdOpenMakroDatei.InitialDirectory = DAT.A.Pfade.pMAKROS_INDIVIDUAL;

            ofdOpenMakroDatei.FileName = "*.ncm";

            if (ofdOpenMakroDatei.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tmpMasterMakroPathFileName = ofdOpenMakroDatei.FileName;
                UpdateMakroProjektFiles();
            }
        }

        private void btnMakro1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpenMakroDatei = new OpenFileDialog();
            ofdOpenMakroDatei.DefaultExt = "ncm";
            ofdOpenMakroDatei.Filter = "CNC-Makro-Datei (*.ncm)|*.ncm|Alle Dateien (*.*)|*.*";
            ofdOpenMakroDatei.CheckFileExists = true;

            if (System.IO.File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_1))
                ofdOpenMakroDatei.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_1);
            else
                ofdOpenMakroDatei.InitialDirectory = DAT.A.Pfade.pMAKROS_INDIVIDUAL;

            ofdOpenMakroDatei.FileName = "*.ncm";

            if (ofdOpenMakroDatei.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tmpMakro1PathFileName = ofdOpenMakroDatei.FileName;
                UpdateMakroProjektFiles();
            }
        }

        private void btnMakro2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpenMakroDatei = new OpenFileDialog();
            ofdOpenMakroDatei.DefaultExt = "ncm";
            ofdOpenMakroDatei.Filter = "CNC-Makro-Datei (*.ncm)|*.ncm|Alle Dateien (*.*)|*.*";
            ofdOpenMakroDatei.CheckFileExists = true;

            if (System.IO.File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_2))
                ofdOpenMakroDatei.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_2);
            else
                ofdOpenMakroDatei.InitialDirectory = DAT.A.Pfade.pMAKROS_INDIVIDUAL;

            ofdOpenMakroDatei.FileName = "*.ncm";

            if (ofdOpenMakroDatei.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tmpMakro2PathFileName = ofdOpenMakroDatei.FileName;
                UpdateMakroProjektFiles();
            }
        }

        private void btnMakro3_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpenMakroDatei = new OpenFileDialog();
            ofdOpenMakroDatei.DefaultExt = "ncm";
            ofdOpenMakroDatei.Filter = "CNC-Makro-Datei (*.ncm)|*.ncm|Alle Dateien (*.*)|*.*";
            ofdOpenMakroDatei.CheckFileExists = true;

            if (System.IO.File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_3))
                ofdOpenMakroDatei.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_3);
            else
                ofdOpenMakroDatei.InitialDirectory = DAT.A.Pfade.pMAKROS_INDIVIDUAL;

            ofdOpenMakroDatei.FileName = "*.ncm";

            if (ofdOpenMakroDatei.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tmpMakro3PathFileName = ofdOpenMakroDatei.FileName;
                UpdateMakroProjektFiles();
            }
        }

        /// <summary>
        /// Same flow as the macro buttons for the work program, with a wider filter list and the
        /// same fallback folder.
        /// </summary>
        private void btnMakroArbeitsProgramm_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOpenArbeitsProgramm = new OpenFileDialog();
            ofdOpenArbeitsProgramm.DefaultExt = "knc";
            ofdOpenArbeitsProgramm.Filter = "KosyCNC Datei (*.knc)|*.knc|CNC-Datei (*.din)|*.din|CNC-Datei (*.cnc)|*.cnc|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            ofdOpenArbeitsProgramm.CheckFileExists = true;
            ofdOpenArbeitsProgramm.FileName = "*.knc";

            if (System.IO.File.Exists(DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM))
            {
                ofdOpenArbeitsProgramm.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM);
            }
            else
            {
                ofdOpenArbeitsProgramm.InitialDirectory = DAT.A.Pfade.pMAKROS_INDIVIDUAL;
            }

            if (ofdOpenArbeitsProgramm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tmpMakroArbeitsProgrammPathFileName = ofdOpenArbeitsProgramm.FileName;
                UpdateMakroProjektFiles();
            }
        }

        /// <summary>
        /// Picks a project file and reloads every setting shown in the dialog from it.
        /// </summary>
        private void btnLaden_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdLadeMakroProjektFile = new OpenFileDialog();
            ofdLadeMakroProjektFile.DefaultExt = "mpr";
            ofdLadeMakroProjektFile.Filter = "Makro-Projekt-Datei (*.mpr)|*.mpr|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            ofdLadeMakroProjektFile.CheckFileExists = true;
            ofdLadeMakroProjektFile.FileName = "*.mpr";

            if (System.IO.File.Exists(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT))
                ofdLadeMakroProjektFile.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
            else
                ofdLadeMakroProjektFile.InitialDirectory = DAT.A.Pfade.pMAKROS_INDIVIDUAL;

            // On cancel the path stays as it was, so the current project file is read again below.
            // On OK the new path goes straight into DAT.A, ahead of any save, so it stays set even
            // if the dialog is later closed with Abbrechen.
            if (ofdLadeMakroProjektFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT = ofdLadeMakroProjektFile.FileName;

            // The tmp fields are refreshed from DAT.A after this call, so the displays below
            // show the values of the loaded project.
            myMakro.CheckAutoStartMakro(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
            tmpMasterMakroPathFileName = DAT.A.Pfade.pfnMAKROS_MASTER_MAKRO;
            tmpMakro1PathFileName = DAT.A.Pfade.pfnMAKROS_MAKRO_1;
            tmpMakro2PathFileName = DAT.A.Pfade.pfnMAKROS_MAKRO_2;
            tmpMakro3PathFileName = DAT.A.Pfade.pfnMAKROS_MAKRO_3;
            tmpMakroArbeitsProgrammPathFileName = DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM;
            tmpLadeMakroProjekt = DAT.A.LadeMakroProjekt;
            tmpZeigeStangenVorschubParameter = DAT.A.CustSet.ZeigeStangenVorschubParameter;
            tmpOpenManualControl = DAT.A.CustSet.OpenManualControl;
            tmpZeigeMakroTestButton = DAT.A.CustSet.ZeigeMakroTestButton;
            tmpExecuteMasterMakro = DAT.A.ExecuteMasterMakro;
            tmpMakroParameterValuesNamesGlobal = DAT.A.MakroParameterValuesNamesGlobal;

            // Controls and title are refreshed from the reloaded state. The title follows the
            // project path, which may now name the newly chosen file.
            UpdateAusfuehrung();
            UpdateMakroProjektFiles();
            this.Text = "Makro-Projekt-Dialog   " + System.IO.Path.GetFileName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
        }

        /// <summary>
        /// Chooses the target project file, then commits the tmp fields to DAT.A and persists them.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Starts in the current project's folder when it exists; otherwise it uses the
            // directory part of pMAKROS_INDIVIDUAL.
            if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT)))
                sfdMakroProjekt.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT);
            else
                sfdMakroProjekt.InitialDirectory = System.IO.Path.GetDirectoryName(DAT.A.Pfade.pMAKROS_INDIVIDUAL);

            sfdMakroProjekt.Filter = "Makro-Projekt-Datei (*.mpr)|*.mpr|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            sfdMakroProjekt.Title = "Makro-Projekt-Datei speichern";
            sfdMakroProjekt.FileName = "*.mpr";
            sfdMakroProjekt.FilterIndex = 0;
            sfdMakroProjekt.DefaultExt = "mpr";
            sfdMakroProjekt.AddExtension = true;
            // AddExtension with DefaultExt appends .mpr to a name typed without an extension.
            // OverwritePrompt asks before replacing an existing file.
            sfdMakroProjekt.OverwritePrompt = true;

            if (sfdMakroProjekt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT = sfdMakroProjekt.FileName;
                // Creates the target folder if it is missing, before anything is stored there.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnMAKROS_MAKRO_PROJEKT));

                // The DAT.A assignments come before the two save calls, which take no arguments,
                // so the new values are in place when those calls run.
                DAT.A.Pfade.pfnMAKROS_MASTER_MAKRO = tmpMasterMakroPathFileName;
                DAT.A.Pfade.pfnMAKROS_MAKRO_1 = tmpMakro1PathFileName;
                DAT.A.Pfade.pfnMAKROS_MAKRO_2 = tmpMakro2PathFileName;
                DAT.A.Pfade.pfnMAKROS_MAKRO_3 = tmpMakro3PathFileName;
                DAT.A.Pfade.pfnMAKROS_ARBEITSPROGRAMM = tmpMakroArbeitsProgrammPathFileName;

                DAT.A.LadeMakroProjekt = tmpLadeMakroProjekt;

                DAT.A.CustSet.ZeigeStangenVorschubParameter = tmpZeigeStangenVorschubParameter;
                DAT.A.CustSet.OpenManualControl = tmpOpenManualControl;
                DAT.A.CustSet.ZeigeMakroTestButton = tmpZeigeMakroTestButton;
                DAT.A.ExecuteMasterMakro = tmpExecuteMasterMakro;
                DAT.A.MakroParameterValuesNamesGlobal = tmpMakroParameterValuesNamesGlobal;

                myMakro.SaveMakroStartParams();
                myMakro.SaveMakroProjektParams();
            }
            // Runs whether or not the save dialog returned OK, so cancelling it also closes the
            // form and discards the edits.
            this.Close();
        }

        #endregion BTN- ...

        /// <summary>
        /// Shared by all four checkboxes and the three radio buttons. Each event rereads the full
        /// control state rather than just the sender. Switching radio buttons raises events on both
        /// the old and the new button, and whichever comes last sees the final selection, so the
        /// result always matches the checked button.
        /// </summary>
        private void Ausfuehren_CheckedChanged(object sender, EventArgs e)
        {
            if (!ChangedIntern)
            {
                tmpLadeMakroProjekt = cbxMakroProjektLaden.Checked;
                tmpZeigeStangenVorschubParameter = cbxZeigeStangenVorschubParameter.Checked;
                tmpOpenManualControl = cbxHandsteuerungOeffnen.Checked;
                tmpZeigeMakroTestButton = cbxMakroTestButton.Checked;

                // Ja is tested first, then Nachfrage. With no button checked the value falls to 0,
                // the same as Nein.
                if (rbtMakroStartJa.Checked)
                {
                    tmpExecuteMasterMakro = 2;
                }
                else if (rbtMakroStartNachfrage.Checked)
                {
                    tmpExecuteMasterMakro = 1;
                }
                else
                {
                    tmpExecuteMasterMakro = 0;
                }
            }
        }


        /// <summary>
        /// Writes the name into entry 100, then checks that the lookup finds it there. A beep of
        /// 2500 Hz for 500 ms signals success. There is no beep if a lower entry already carries
        /// the same name, since the lookup returns the first match.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            int i = 100; // zu testender Parameter 1...100
            string s = "durchmesser";
            tmpMakroParameterValuesNamesGlobal[i].Name = s;
            int GetIndex = GetIndexOfParameterName(s);
            if (GetIndex == i) Console.Beep(2500, 500);
        } // private void btnTest_Click(object sender, EventArgs e)

        /// <summary>
        /// Linear search by name that ignores case. It returns the lowest index whose Name matches,
        /// or -1 when none does. For example, with entry 7 named "Durchmesser" and entry 100 named
        /// "durchmesser", searching "DURCHMESSER" returns 7.
        /// </summary>
        private int GetIndexOfParameterName(string _parameterName)
        {
            int index = -1;
            for (int idx = 0; idx < tmpMakroParameterValuesNamesGlobal.Length; idx++)
            {
                // Both sides are lowered with the current culture, so the match follows that
                // culture's casing rules.
                if (_parameterName.ToLower().Equals(tmpMakroParameterValuesNamesGlobal[idx].Name.ToLower()))
                {
                    index = idx;
                    break;
                }
            }
            return index;
        } // private int GetIndexOfParameterName(string _parameterName)

        #endregion
    }
} // namespace nccad
