/*
 * Lets the user view and change fifteen stored folder and file paths, and writes the result back
 * into the shared DAT.A path objects. Three parallel control arrays and the string array strArray
 * are indexed by the VerzIndex values 1 to 15. Slot 0 holds dummy controls so that each index
 * equals its enum value. Paths are loaded from DAT.A.Pfade, DAT.A.InitPfade or DAT.A.DefaultPfade
 * into strArray, edited there and shown shortened in the labels. They reach DAT.A.Pfade only when
 * UebernehmenUndSpeichern runs, and saving also copies them to InitPfade and writes the settings
 * file.
 */
using System;
using System.Windows.Forms;

using KOSY_UTILS;
using Sprache_nccad;



namespace nccad
{
    /// <summary>
    /// strArray is the working copy of all paths: Load fills it, the path buttons, the default
    /// button, the checkbox and the radio buttons overwrite it, OK or save commits it, and Cancel
    /// drops it.
    /// </summary>
    public class frmSelectFolderDialog_Portable: System.Windows.Forms.Form
    {
#region  " private "

        // wenn im Designer etwas geändert wird, die InitializeComponent
        // im private-Region ändern.

        GroupBox[] gbxArray;
        /// <summary>
        /// The label and button arrays, like gbxArray, run parallel, so lblArray[i], btnArray[i]
        /// and strArray[i] all belong to the same VerzIndex value i.
        /// </summary>
        Label[] lblArray;
        Button[] btnArray;
        /// <summary>
        /// Holds one path per slot; slot 0 is never shown and is not written to any DAT.A field.
        /// </summary>
        string[] strArray;

        /// <summary>
        /// Each value must match the two-digit suffix of its designer controls (btn07, lbl07, gbx07
        /// for BILDER = 7), because btnArray_Click turns the button name back into this number.
        /// </summary>
        private enum VerzIndex: int
        {
            CAD = 1,
            CNC = 2,
            DXF = 3,
            HPGL = 4,
            STL = 5,
            ABTAST = 6,
            BILDER = 7,
            SYMBOLE = 8,
            HILFE = 9,
            LERNVIDEO = 10,
            S3D_SCANPROJEKTE = 11,
            WERKZEUGE = 12,
            MAKROS_BASIC = 13,
            MAKROS_INDIVIDUAL = 14,
            LIZENZ = 15
        }

        /// <summary>
        /// These controls exist only to fill slot 0 of the arrays and are never added to the form.
        /// </summary>
        private GroupBox gbxDummy;
        private Label lblDummy;
        private Button btnDummy;
        private string strDummy;

        /// <summary>
        /// Used to shorten paths for the labels and to parse the number out of a button name.
        /// </summary>
        StringUtils mySU = new StringUtils();
        // um den Designer iterativ zu unterstützen:
        private GroupBox gbx01;
        private Label lbl01;
        private Button btn01;
        private GroupBox gbx02;
        private Button btn02;
        private Label lbl02;
        private GroupBox gbx03;
        private Button btn03;
        private Label lbl03;
        private Button btnSaveFolders;
        private Button btnCancel;
        private FolderBrowserDialog fbdFilesFolders;
        private GroupBox gbx05;
        private Button btn05;
        private Label lbl05;
        private ToolTip toolTip1;
        private GroupBox gbx04;
        private Button btn04;
        private Label lbl04;
        private GroupBox gbx06;
        private Button btn06;
        private Label lbl06;
        private GroupBox gbx07;
        private Button btn07;
        private Label lbl07;
        private GroupBox gbx08;
        private Button btn08;
        private Label lbl08;
        private GroupBox gbx09;
        private Button btn09;
        private Label lbl09;
        private GroupBox gbx10;
        private Button btn10;
        private Label lbl10;
        private GroupBox gbx11;
        private Button btn11;
        private Label lbl11;
        private GroupBox gbx12;
        private Button btn12;
        private Label lbl12;
        private GroupBox gbx13;
        private Button btn13;
        private Label lbl13;
        private GroupBox gbx14;
        private Button btn14;
        private Label lbl14;
        private GroupBox gbx15;
        private Button btn15;
        private Label lbl15;
        private Button btnOK;
        private Button btnDefaultPfadeSetzen;
        private GroupBox gbxUserSettings;
        private CheckBox cbxUseIndivPathes;
        /// <summary>
        /// Holds the fifteen path rows and is enabled only while cbxUseIndivPathes is checked,
        /// which blocks editing of individual paths otherwise.
        /// </summary>
        private GroupBox gbxPathSettings;
        /// <summary>
        /// Holds the two radio buttons that switch the shown set between DAT.A.Pfade and
        /// DAT.A.InitPfade.
        /// </summary>
        private GroupBox gbxPathSelect;
        private RadioButton rbtnInit;
        private RadioButton rbtnPortable;
        private Label lblInfo;
        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


#endregion  " private "

#region  " public "

        /// <summary>
        /// Builds the index-aligned arrays once and fixes the initial button state before Load
        /// fills any paths.
        /// </summary>
        public frmSelectFolderDialog_Portable()
        {
            // Must run first, because the arrays below copy the designer fields; before this call
            // those fields are still null.
            InitializeComponent();

            gbxDummy = new GroupBox();
            lblDummy = new Label();
            btnDummy = new Button();

            gbxArray = new GroupBox[] {
                    gbxDummy, gbx01, gbx02, gbx03, gbx04, gbx05,
                    gbx06, gbx07, gbx08, gbx09, gbx10, gbx11,
                    gbx12, gbx13, gbx14, gbx15 };

            lblArray = new Label [] {
                    lblDummy, lbl01, lbl02, lbl03, lbl04, lbl05,
                    lbl06, lbl07, lbl08, lbl09, lbl10, lbl11,
                    lbl12, lbl13, lbl14, lbl15 };

            btnArray = new Button [] {
                    btnDummy, btn01, btn02, btn03, btn04, btn05,
                    btn06, btn07, btn08, btn09, btn10, btn11,
                    btn12, btn13, btn14, btn15 };
            // Sixteen entries: fifteen paths plus the unused slot 0.
            strArray = new string[16];

            // Start every slot as an empty string so that display code never meets null before the
            // first load.
            for (int i = 0; i < strArray.Length; i++)
                strArray[i]  = "";
            // All path buttons, the dummy included, start disabled.
            for (int i = 0; i < btnArray.Length; i++)
                btnArray[i].Enabled = false;

            // These five rows keep their button only when AllPathesEditable is true; the other ten
            // buttons stay visible in every case.
            btnArray[(int)VerzIndex.HILFE].Visible = DAT.A.CustSet.AllPathesEditable;
            btnArray[(int)VerzIndex.LERNVIDEO].Visible = DAT.A.CustSet.AllPathesEditable;
            btnArray[(int)VerzIndex.S3D_SCANPROJEKTE].Visible = DAT.A.CustSet.AllPathesEditable;
            btnArray[(int)VerzIndex.MAKROS_INDIVIDUAL].Visible = DAT.A.CustSet.AllPathesEditable;
            btnArray[(int)VerzIndex.LIZENZ].Visible = DAT.A.CustSet.AllPathesEditable;
        }

        /// <summary>
        /// Order matters: texts first, then the radio state, then the paths, and the checkbox last.
        /// The designer leaves the checkbox unchecked, so assigning true fires
        /// cbxUseIndivPathes_CheckedChanged, which reloads DAT.A.Pfade and enables the path group.
        /// Assigning false fires nothing, and the Paint handler then disables the group.
        /// </summary>
        private void frmSelectFolderDialog_Portable_Load(
            object sender, 
            System.EventArgs e)
        {
            SetzeTexte();
            // rbtnPortable is already checked in the designer, so these two assignments normally
            // raise no CheckedChanged events.
            rbtnPortable.Checked = true;
            rbtnInit.Checked = false;
            btnSaveFolders.Visible = false;
            btnDefaultPfadeSetzen.Visible = false;
            btnOK.Visible = false;
            cbxUseIndivPathes.Enabled = false;

            // The portable set, DAT.A.Pfade, is what the dialog shows first, matching the checked
            // radio button.
            PfadeInStringArray();
            UpdatePfadAnzeige();

            cbxUseIndivPathes.Checked = DAT.A.Pfade.UseIndividualPathes; 
        }

        private void UpdatePfadAnzeige()
        {
            // (i: 1..15) ==> Indizes wie im Formular des Original-AZ-Verzeichnis-Dialogs
            for (int i = 1; i < strArray.Length; i++)
            {
                // The label text is fitted to the label's pixel width and font, so a long path no
                // longer overflows its fixed-size row.
                lblArray[i].Text = mySU.PathShorten(
                    strArray[i], lblArray[i].Width, lblArray[i].Font);
                
                // The tooltip always carries the full, unshortened path, so nothing is lost by the
                // shortening above.
                toolTip1.SetToolTip(lblArray[i], strArray[i]);
            }
        }

        /// <summary>
        /// Unlike the other two loaders, this one reads the general pWERKZEUGE field for the tool
        /// slot and applies no machine-type selection.
        /// </summary>
        private void InitPfadeInStringArray()
        {
            strArray[0] = "";
            strArray[(int)VerzIndex.CAD] = DAT.A.InitPfade.pCADpfad;
            strArray[(int)VerzIndex.CNC] = DAT.A.InitPfade.pCNCpfad;
            strArray[(int)VerzIndex.DXF] = DAT.A.InitPfade.pDXFpfad;
            strArray[(int)VerzIndex.HPGL] = DAT.A.InitPfade.pHPGLpfad;
            strArray[(int)VerzIndex.STL] = DAT.A.InitPfade.pSTLpfad;
            strArray[(int)VerzIndex.ABTAST] = DAT.A.InitPfade.pABTASTPfad;
            strArray[(int)VerzIndex.BILDER] = DAT.A.InitPfade.pBILDERpfad;
            strArray[(int)VerzIndex.SYMBOLE] = DAT.A.InitPfade.pSYMBOLEpfad;
            strArray[(int)VerzIndex.HILFE] = DAT.A.InitPfade.pHILFE;
            strArray[(int)VerzIndex.LERNVIDEO] = DAT.A.InitPfade.pLERNVIDEO;
            strArray[(int)VerzIndex.S3D_SCANPROJEKTE] = DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.InitPfade.pWERKZEUGE;
            strArray[(int)VerzIndex.MAKROS_BASIC] = DAT.A.InitPfade.pMAKROS_BASIC;
            strArray[(int)VerzIndex.MAKROS_INDIVIDUAL] = DAT.A.InitPfade.pMAKROS_INDIVIDUAL;
            strArray[(int)VerzIndex.LIZENZ] = DAT.A.InitPfade.pfnLIZENZ;
        }

        /// <summary>
        /// Fills slot i from the matching DAT.A.Pfade field. The tool slot depends on the machine
        /// type, so the same slot 12 can stand for three different stored fields.
        /// </summary>
        private void PfadeInStringArray()
        {
            strArray[0] = "";
            strArray[(int)VerzIndex.CAD] = DAT.A.Pfade.pCADpfad;
            strArray[(int)VerzIndex.CNC] = DAT.A.Pfade.pCNCpfad;
            strArray[(int)VerzIndex.DXF] = DAT.A.Pfade.pDXFpfad;
            strArray[(int)VerzIndex.HPGL] = DAT.A.Pfade.pHPGLpfad;
            strArray[(int)VerzIndex.STL] = DAT.A.Pfade.pSTLpfad;
            strArray[(int)VerzIndex.ABTAST] = DAT.A.Pfade.pABTASTPfad;
            strArray[(int)VerzIndex.BILDER] = DAT.A.Pfade.pBILDERpfad;
            strArray[(int)VerzIndex.SYMBOLE] = DAT.A.Pfade.pSYMBOLEpfad;
            strArray[(int)VerzIndex.HILFE] = DAT.A.Pfade.pHILFE;
            strArray[(int)VerzIndex.LERNVIDEO] = DAT.A.Pfade.pLERNVIDEO;
            strArray[(int)VerzIndex.S3D_SCANPROJEKTE] = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            // IsDrehBank is tested first, so a lathe gets the DREHEN field even when IndexBAE is
            // 7; otherwise IndexBAE 7 or 12 selects DRUCKEN and any other value, for example 3,
            // selects FRAESEN.
            if (DAT.A.IsDrehBank)
            {
                strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.Pfade.pWERKZEUGE_DREHEN;
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.Pfade.pWERKZEUGE_DRUCKEN;
                else
                    strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
            };
            strArray[(int)VerzIndex.MAKROS_BASIC] = DAT.A.Pfade.pMAKROS_BASIC;
            strArray[(int)VerzIndex.MAKROS_INDIVIDUAL] = DAT.A.Pfade.pMAKROS_INDIVIDUAL;
            // VerzIndex.LIZENZ * 1 is still 15, so this fills the same slot as in the other
            // loaders.
            strArray[(int)VerzIndex.LIZENZ*1] = DAT.A.Pfade.pfnLIZENZ;
        }

        /// <summary>
        /// Same layout and tool-slot rule as PfadeInStringArray, but the source is
        /// DAT.A.DefaultPfade, so it replaces any unsaved edits in strArray.
        /// </summary>
        private void DefaultPfadeInStringArray()
        {
            strArray[0] = "";
            strArray[(int)VerzIndex.CAD] = DAT.A.DefaultPfade.pCADpfad;
            strArray[(int)VerzIndex.CNC] = DAT.A.DefaultPfade.pCNCpfad;
            strArray[(int)VerzIndex.DXF] = DAT.A.DefaultPfade.pDXFpfad;
            strArray[(int)VerzIndex.HPGL] = DAT.A.DefaultPfade.pHPGLpfad;
            strArray[(int)VerzIndex.STL] = DAT.A.DefaultPfade.pSTLpfad;
            strArray[(int)VerzIndex.ABTAST] = DAT.A.DefaultPfade.pABTASTPfad;
            strArray[(int)VerzIndex.BILDER] = DAT.A.DefaultPfade.pBILDERpfad;
            strArray[(int)VerzIndex.SYMBOLE] = DAT.A.DefaultPfade.pSYMBOLEpfad;
            strArray[(int)VerzIndex.HILFE] = DAT.A.DefaultPfade.pHILFE;
            strArray[(int)VerzIndex.LERNVIDEO] = DAT.A.DefaultPfade.pLERNVIDEO;
            strArray[(int)VerzIndex.S3D_SCANPROJEKTE] = DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            if (DAT.A.IsDrehBank)
            {
                strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.DefaultPfade.pWERKZEUGE_DREHEN;
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.DefaultPfade.pWERKZEUGE_DRUCKEN;
                else
                    strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.DefaultPfade.pWERKZEUGE_FRAESEN;
            };
            strArray[(int)VerzIndex.MAKROS_BASIC] = DAT.A.DefaultPfade.pMAKROS_BASIC;
            strArray[(int)VerzIndex.MAKROS_INDIVIDUAL] = DAT.A.DefaultPfade.pMAKROS_INDIVIDUAL;
            strArray[(int)VerzIndex.LIZENZ * 1] = DAT.A.DefaultPfade.pfnLIZENZ;
        }

        /// <summary>
        /// Reverse of PfadeInStringArray: copies slots 1 to 15 into DAT.A.Pfade.
        /// </summary>
        private void StringArrayInPfade()
        {
            // Slot 0 goes only into strDummy, so it never reaches a DAT.A field.
            strDummy = strArray[0] ;
            DAT.A.Pfade.pCADpfad = strArray[(int)VerzIndex.CAD];
            DAT.A.Pfade.pCNCpfad = strArray[(int)VerzIndex.CNC];
            DAT.A.Pfade.pDXFpfad = strArray[(int)VerzIndex.DXF];
            DAT.A.Pfade.pHPGLpfad = strArray[(int)VerzIndex.HPGL];
            DAT.A.Pfade.pSTLpfad = strArray[(int)VerzIndex.STL];
            DAT.A.Pfade.pABTASTPfad = strArray[(int)VerzIndex.ABTAST];
            DAT.A.Pfade.pBILDERpfad = strArray[(int)VerzIndex.BILDER];
            DAT.A.Pfade.pSYMBOLEpfad = strArray[(int)VerzIndex.SYMBOLE];
            DAT.A.Pfade.pHILFE = strArray[(int)VerzIndex.HILFE];
            DAT.A.Pfade.pLERNVIDEO = strArray[(int)VerzIndex.LERNVIDEO];
            DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = strArray[(int)VerzIndex.S3D_SCANPROJEKTE];
            // Uses the same machine-type test as the loaders, so the edited tool path goes back
            // into the field it was read from.
            if (DAT.A.IsDrehBank)
            {
                DAT.A.Pfade.pWERKZEUGE_DREHEN = strArray[(int)VerzIndex.WERKZEUGE];
            }
            else
            {
                if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    DAT.A.Pfade.pWERKZEUGE_DRUCKEN = strArray[(int)VerzIndex.WERKZEUGE];
                else
                    DAT.A.Pfade.pWERKZEUGE_FRAESEN = strArray[(int)VerzIndex.WERKZEUGE];
            };
            DAT.A.Pfade.pMAKROS_BASIC = strArray[(int)VerzIndex.MAKROS_BASIC];
            DAT.A.Pfade.pMAKROS_INDIVIDUAL = strArray[(int)VerzIndex.MAKROS_INDIVIDUAL];
            DAT.A.Pfade.pfnLIZENZ = strArray[(int)VerzIndex.LIZENZ];
        }

        /// <summary>
        /// Commits strArray to DAT.A.Pfade and closes without writing the settings file.
        /// </summary>
        private void btnOK_Click(
            object sender, 
            System.EventArgs e)
        {
            UebernehmenUndSpeichern(false);
        }

        /// <summary>
        /// Commits strArray and also persists the values through InitPfade and the settings file.
        /// </summary>
        private void btnSaveFolders_Click(
            object sender, 
            System.EventArgs e)
        {
            UebernehmenUndSpeichern(true);
        }

        /// <summary>
        /// Always writes the working paths and the checkbox state into DAT.A.Pfade before any
        /// optional saving, so the saved InitPfade values are the ones just edited.
        /// </summary>
        private void UebernehmenUndSpeichern(bool speichern)
        {
            // ===============================================
            // =========       Pfade umschreiben    ==========
            // ===============================================
            StringArrayInPfade();
            // führt auch dazu, dass die Pfade gespeichert werden, wenn zuvor auf 
            // "Standard-Pfade setzen" geklickt wurde
            DAT.A.Pfade.UseIndividualPathes = cbxUseIndivPathes.Checked;

            // Mirrors every DAT.A.Pfade entry into DAT.A.InitPfade, because that InitPfade section
            // is the one written to the ini XML file below.
            if (speichern)
            {
                // ===============================================
                // =========      Pfade-Init-Werte      ==========
                // ===============================================
                DAT.A.InitPfade.pCADpfad = DAT.A.Pfade.pCADpfad;
                DAT.A.InitPfade.pCNCpfad = DAT.A.Pfade.pCNCpfad;
                DAT.A.InitPfade.pDXFpfad = DAT.A.Pfade.pDXFpfad;
                DAT.A.InitPfade.pHPGLpfad = DAT.A.Pfade.pHPGLpfad;
                DAT.A.InitPfade.pSTLpfad = DAT.A.Pfade.pSTLpfad;
                DAT.A.InitPfade.pABTASTPfad = DAT.A.Pfade.pABTASTPfad;
                DAT.A.InitPfade.pBILDERpfad = DAT.A.Pfade.pBILDERpfad;
                DAT.A.InitPfade.pSYMBOLEpfad = DAT.A.Pfade.pSYMBOLEpfad;
                DAT.A.InitPfade.pHILFE = DAT.A.Pfade.pHILFE;
                DAT.A.InitPfade.pLERNVIDEO = DAT.A.Pfade.pLERNVIDEO;
                DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = 
                    DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
                // pWERKZEUGE is taken from the field StringArrayInPfade wrote: lathe, printing or
                // milling.
                if (DAT.A.IsDrehBank)
                    DAT.A.Pfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE_DREHEN;
                else if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
                    DAT.A.Pfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE_DRUCKEN;
                else
                    DAT.A.Pfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
                // Copied only after pWERKZEUGE has been set from the machine-specific field chosen
                // above.
                DAT.A.InitPfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE;
                DAT.A.InitPfade.pMAKROS_BASIC = DAT.A.Pfade.pMAKROS_BASIC;
                DAT.A.InitPfade.pMAKROS_INDIVIDUAL = DAT.A.Pfade.pMAKROS_INDIVIDUAL;
                DAT.A.InitPfade.pfnLIZENZ = DAT.A.Pfade.pfnLIZENZ;
                // The individual-path flag is saved together with the paths, so the next load sees
                // the same checkbox state.
                DAT.A.InitPfade.UseIndividualPathes = DAT.A.Pfade.UseIndividualPathes;

                // ===============================================
                // =========     Settings-Datei speichern  =======
                // ===============================================
                     MISC.FileImportExport.SavePrivateIniXMLFile(
                        DAT.A.IniPathFileName,
                        DAT.A.SaveSections.InitPfade,
                        ref nccad.frmMaster.ErrorCode);
            }

            // ------------------------------------------------
            // ---------   Dialog schließen               -----
            // ------------------------------------------------
            this.Close();
        }

        /// <summary>
        /// Closes without touching DAT.A, so every change held only in strArray is discarded.
        /// </summary>
        private void btnCancel_Click(
            object sender, 
            System.EventArgs e)
        {
            // ------------------------------------------------
            // ---------   Dialog schließen               -----
            // ------------------------------------------------
            this.Close();
        }

        /// <summary>
        /// Shared Click handler for btn01 to btn15; it finds the row from the button's Name rather
        /// than from array position.
        /// </summary>
        private void btnArray_Click(
            object sender, 
            System.EventArgs e)
        {
            // button-Name auswerten:
            Button myBTN = sender as Button;
            // Lower-casing makes the prefix removal below work for a name such as "BTN07" too.
            string strName = myBTN.Name.ToLower(); // i.e. btn01
            strName = strName.Replace("btn", ""); //i.e. 01

            // "btn07" becomes "07" and then 7, which is VerzIndex.BILDER.
            int intHelp = mySU.StringToInt32(strName);

            // The parsed number is used directly as the strArray index.
            ZeigeOrdnerAuswahlDialog(intHelp);
        }

        /// <summary>
        /// The browser starts at the row's current path and keeps the old value unless the user
        /// confirms with OK.
        /// </summary>
        private void ZeigeOrdnerAuswahlDialog(int intHelper)
        {
            // =====================     FolderSelect-Dialog     =======================
            // 
            // INPUT:  intHelper  die Nr. des Verzeichnis-Indizes, 
            //                    der gerade bearbeitet wird
            fbdFilesFolders.SelectedPath = strArray[intHelper];
            // The current path doubles as the dialog's description text.
            fbdFilesFolders.Description = strArray[intHelper];

            if (fbdFilesFolders.ShowDialog() == DialogResult.OK)
                strArray[intHelper] = fbdFilesFolders.SelectedPath; 
            // Runs after OK and after cancel; on cancel it simply redraws the unchanged values.
            UpdatePfadAnzeige();
        }

        /// <summary>
        /// All visible texts come from TexteNccad by numeric id, replacing the German designer
        /// defaults.
        /// </summary>
        private void SetzeTexte()
        {
            // The trailing comments give each text id's designer default.
            Text = TexteNccad.GetText(3128); // "CAD-Verzeichnisse"
            btnCancel.Text = TexteNccad.GetText(4318); // "Abbrechen"
            btnSaveFolders.Text  = TexteNccad.GetText(4320); // "OK && Speichern"
            btnDefaultPfadeSetzen.Text = TexteNccad.GetText(10378); // "Standard-Pfade\r\nsetzen"
            // gbx-texte
            gbx01.Text = TexteNccad.GetText(3142); 
            gbx02.Text = TexteNccad.GetText(3130); 
            gbx03.Text = TexteNccad.GetText(3132); 
            gbx04.Text = TexteNccad.GetText(3133); 
            gbx05.Text = TexteNccad.GetText(4507); 
            gbx06.Text = TexteNccad.GetText(10379); 
            gbx07.Text = TexteNccad.GetText(10380); 
            gbx08.Text = TexteNccad.GetText(10381); 
            gbx09.Text = TexteNccad.GetText(10382); 
            gbx10.Text = TexteNccad.GetText(10383); 
            gbx11.Text = TexteNccad.GetText(10384); 
            gbx12.Text = TexteNccad.GetText(10385); 
            gbx13.Text = TexteNccad.GetText(10386); 
            gbx13.Text = TexteNccad.GetText(10387); 
            gbx14.Text = TexteNccad.GetText(10388); 
            gbx15.Text = TexteNccad.GetText(10389); 
            // btn-texte
            for (int i = 1; i < btnArray.Length; i ++)
            {
                // Every path button from index 1 upward gets the same caption; the dummy at index
                // 0 is skipped.
                btnArray[i].Text = TexteNccad.GetText(3136);
            }
            // gbxUserSettings
            gbxUserSettings.Text = TexteNccad.GetText(10506);  // "Benutzer-Einstellungen.";
            cbxUseIndivPathes.Text = TexteNccad.GetText(10507); // "eigene Pfade\r\nbenutzen";
        }

        /// <summary>
        /// Loads the default set into strArray only; DAT.A stays unchanged until OK or save commits
        /// it.
        /// </summary>
        private void btnDefaultPfadeSetzen_Click(
            object sender, 
            EventArgs e)
        {
            DefaultPfadeInStringArray();
            this.UpdatePfadAnzeige();
        }

        /// <summary>
        /// Switches the shown set: checked loads the stored individual paths from DAT.A.Pfade,
        /// unchecked loads the defaults. Either way unsaved edits in strArray are overwritten.
        /// </summary>
        private void cbxUseIndivPathes_CheckedChanged(
            object sender, 
            EventArgs e)
        {
            if (cbxUseIndivPathes.Checked)
                PfadeInStringArray();
            else
                DefaultPfadeInStringArray();
            this.UpdatePfadAnzeige();
            // Editing rows is allowed only while individual paths are in use.
            gbxPathSettings.Enabled = cbxUseIndivPathes.Checked;
        }

        /// <summary>
        /// Keeps gbxPathSettings in step with the checkbox on every repaint. This covers the case
        /// where Load leaves the checkbox unchecked and CheckedChanged never fires.
        /// </summary>
        private void frmSelectFolderDialog_Portable_Paint(
            object sender, 
            PaintEventArgs e)
        {
            gbxPathSettings.Enabled = cbxUseIndivPathes.Checked;
        }

        private void rbtnPortable_CheckedChanged(
            object sender, 
            EventArgs e)
        {
            // Checking this button forces rbtnInit off and shows DAT.A.Pfade; unchecking it forces
            // rbtnInit on. CheckedChanged fires only when a value changes, so the two handlers
            // stop after at most one round of updates.
            if(rbtnPortable.Checked)
            {
                rbtnInit.Checked = false;
                PathShow(true);
            }
            else
                rbtnInit.Checked = true;
        }

        private void rbtnInit_CheckedChanged(
            object sender, 
            EventArgs e)
        {
            // Mirror of rbtnPortable_CheckedChanged: checking this one loads the InitPfade set.
            if (rbtnInit.Checked)
            {
                rbtnPortable.Checked = false;
                PathShow(false);
            }
            else
                rbtnPortable.Checked = true;
        }

        /// <summary>
        /// true shows DAT.A.Pfade and false shows DAT.A.InitPfade; both branches refresh the labels
        /// at once.
        /// </summary>
        private void PathShow(bool loadPortable)
        {
            if (loadPortable)
            {
                PfadeInStringArray();
                UpdatePfadAnzeige();
            }
            else
            {
                InitPfadeInStringArray();
                UpdatePfadAnzeige();
            }
        }
#endregion  " public "

#region " Designer generated Code"

        //Die Form überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            // Disposes components, which releases toolTip1, before the base form disposes its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Wird vom Windows Form-Designer benötigt.
        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Sie können sie mit dem Windows Form-Designer ändern.  Verwenden Sie nicht den Code-Editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbx01 = new System.Windows.Forms.GroupBox();
            this.btn01 = new System.Windows.Forms.Button();
            this.lbl01 = new System.Windows.Forms.Label();
            this.gbx02 = new System.Windows.Forms.GroupBox();
            this.btn02 = new System.Windows.Forms.Button();
            this.lbl02 = new System.Windows.Forms.Label();
            this.gbx03 = new System.Windows.Forms.GroupBox();
            this.btn03 = new System.Windows.Forms.Button();
            this.lbl03 = new System.Windows.Forms.Label();
            this.btnSaveFolders = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdFilesFolders = new System.Windows.Forms.FolderBrowserDialog();
            this.gbx05 = new System.Windows.Forms.GroupBox();
            this.btn05 = new System.Windows.Forms.Button();
            this.lbl05 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbx04 = new System.Windows.Forms.GroupBox();
            this.btn04 = new System.Windows.Forms.Button();
            this.lbl04 = new System.Windows.Forms.Label();
            this.gbx06 = new System.Windows.Forms.GroupBox();
            this.btn06 = new System.Windows.Forms.Button();
            this.lbl06 = new System.Windows.Forms.Label();
            this.gbx07 = new System.Windows.Forms.GroupBox();
            this.btn07 = new System.Windows.Forms.Button();
            this.lbl07 = new System.Windows.Forms.Label();
            this.gbx08 = new System.Windows.Forms.GroupBox();
            this.btn08 = new System.Windows.Forms.Button();
            this.lbl08 = new System.Windows.Forms.Label();
            this.gbx09 = new System.Windows.Forms.GroupBox();
            this.btn09 = new System.Windows.Forms.Button();
            this.lbl09 = new System.Windows.Forms.Label();
            this.gbx10 = new System.Windows.Forms.GroupBox();
            this.btn10 = new System.Windows.Forms.Button();
            this.lbl10 = new System.Windows.Forms.Label();
            this.gbx11 = new System.Windows.Forms.GroupBox();
            this.btn11 = new System.Windows.Forms.Button();
            this.lbl11 = new System.Windows.Forms.Label();
            this.gbx12 = new System.Windows.Forms.GroupBox();
            this.btn12 = new System.Windows.Forms.Button();
            this.lbl12 = new System.Windows.Forms.Label();
            this.gbx13 = new System.Windows.Forms.GroupBox();
            this.btn13 = new System.Windows.Forms.Button();
            this.lbl13 = new System.Windows.Forms.Label();
            this.gbx14 = new System.Windows.Forms.GroupBox();
            this.btn14 = new System.Windows.Forms.Button();
            this.lbl14 = new System.Windows.Forms.Label();
            this.gbx15 = new System.Windows.Forms.GroupBox();
            this.btn15 = new System.Windows.Forms.Button();
            this.lbl15 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDefaultPfadeSetzen = new System.Windows.Forms.Button();
            this.gbxUserSettings = new System.Windows.Forms.GroupBox();
            this.cbxUseIndivPathes = new System.Windows.Forms.CheckBox();
            this.gbxPathSettings = new System.Windows.Forms.GroupBox();
            this.gbxPathSelect = new System.Windows.Forms.GroupBox();
            this.rbtnPortable = new System.Windows.Forms.RadioButton();
            this.rbtnInit = new System.Windows.Forms.RadioButton();
            this.lblInfo = new System.Windows.Forms.Label();
            this.gbx01.SuspendLayout();
            this.gbx02.SuspendLayout();
            this.gbx03.SuspendLayout();
            this.gbx05.SuspendLayout();
            this.gbx04.SuspendLayout();
            this.gbx06.SuspendLayout();
            this.gbx07.SuspendLayout();
            this.gbx08.SuspendLayout();
            this.gbx09.SuspendLayout();
            this.gbx10.SuspendLayout();
            this.gbx11.SuspendLayout();
            this.gbx12.SuspendLayout();
            this.gbx13.SuspendLayout();
            this.gbx14.SuspendLayout();
            this.gbx15.SuspendLayout();
            this.gbxUserSettings.SuspendLayout();
            this.gbxPathSettings.SuspendLayout();
            this.gbxPathSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbx01
            // 
            this.gbx01.Controls.Add(this.btn01);
            this.gbx01.Controls.Add(this.lbl01);
            this.gbx01.Location = new System.Drawing.Point(6, 19);
            this.gbx01.Name = "gbx01";
            this.gbx01.Size = new System.Drawing.Size(594, 40);
            this.gbx01.TabIndex = 0;
            this.gbx01.TabStop = false;
            this.gbx01.Text = "CAD-Zeichnungen";
            // 
            // btn01
            // 
            this.btn01.Location = new System.Drawing.Point(498, 12);
            this.btn01.Name = "btn01";
            this.btn01.Size = new System.Drawing.Size(88, 24);
            this.btn01.TabIndex = 1;
            this.btn01.Text = "Ändern...";
            this.btn01.UseVisualStyleBackColor = true;
            this.btn01.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl01
            // 
            this.lbl01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl01.Location = new System.Drawing.Point(8, 17);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(482, 16);
            this.lbl01.TabIndex = 0;
            this.lbl01.Text = "01";
            // 
            // gbx02
            // 
            this.gbx02.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx02.Controls.Add(this.btn02);
            this.gbx02.Controls.Add(this.lbl02);
            this.gbx02.Location = new System.Drawing.Point(6, 59);
            this.gbx02.Name = "gbx02";
            this.gbx02.Size = new System.Drawing.Size(594, 40);
            this.gbx02.TabIndex = 1;
            this.gbx02.TabStop = false;
            this.gbx02.Text = "CNC-Programme";
            // 
            // btn02
            // 
            this.btn02.Location = new System.Drawing.Point(498, 12);
            this.btn02.Name = "btn02";
            this.btn02.Size = new System.Drawing.Size(88, 24);
            this.btn02.TabIndex = 1;
            this.btn02.Text = "Ändern...";
            this.btn02.UseVisualStyleBackColor = true;
            this.btn02.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl02
            // 
            this.lbl02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl02.Location = new System.Drawing.Point(8, 17);
            this.lbl02.Name = "lbl02";
            this.lbl02.Size = new System.Drawing.Size(482, 16);
            this.lbl02.TabIndex = 0;
            this.lbl02.Text = "02";
            // 
            // gbx03
            // 
            this.gbx03.Controls.Add(this.btn03);
            this.gbx03.Controls.Add(this.lbl03);
            this.gbx03.Location = new System.Drawing.Point(6, 99);
            this.gbx03.Name = "gbx03";
            this.gbx03.Size = new System.Drawing.Size(594, 40);
            this.gbx03.TabIndex = 2;
            this.gbx03.TabStop = false;
            this.gbx03.Text = "DXF-Dateien";
            // 
            // btn03
            // 
            this.btn03.Location = new System.Drawing.Point(498, 12);
            this.btn03.Name = "btn03";
            this.btn03.Size = new System.Drawing.Size(88, 24);
            this.btn03.TabIndex = 1;
            this.btn03.Text = "Ändern...";
            this.btn03.UseVisualStyleBackColor = true;
            this.btn03.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl03
            // 
            this.lbl03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl03.Location = new System.Drawing.Point(8, 17);
            this.lbl03.Name = "lbl03";
            this.lbl03.Size = new System.Drawing.Size(482, 16);
            this.lbl03.TabIndex = 0;
            this.lbl03.Text = "03";
            // 
            // btnSaveFolders
            // 
            this.btnSaveFolders.Location = new System.Drawing.Point(114, 696);
            this.btnSaveFolders.Name = "btnSaveFolders";
            this.btnSaveFolders.Size = new System.Drawing.Size(87, 29);
            this.btnSaveFolders.TabIndex = 3;
            this.btnSaveFolders.Text = "Speichern";
            this.btnSaveFolders.UseVisualStyleBackColor = true;
            this.btnSaveFolders.Click += new System.EventHandler(this.btnSaveFolders_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 696);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbx05
            // 
            this.gbx05.Controls.Add(this.btn05);
            this.gbx05.Controls.Add(this.lbl05);
            this.gbx05.Location = new System.Drawing.Point(6, 179);
            this.gbx05.Name = "gbx05";
            this.gbx05.Size = new System.Drawing.Size(594, 40);
            this.gbx05.TabIndex = 5;
            this.gbx05.TabStop = false;
            this.gbx05.Text = "STL-Dateien";
            // 
            // btn05
            // 
            this.btn05.Location = new System.Drawing.Point(498, 12);
            this.btn05.Name = "btn05";
            this.btn05.Size = new System.Drawing.Size(88, 24);
            this.btn05.TabIndex = 1;
            this.btn05.Text = "Ändern...";
            this.btn05.UseVisualStyleBackColor = true;
            this.btn05.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl05
            // 
            this.lbl05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl05.Location = new System.Drawing.Point(8, 17);
            this.lbl05.Name = "lbl05";
            this.lbl05.Size = new System.Drawing.Size(482, 16);
            this.lbl05.TabIndex = 0;
            this.lbl05.Text = "05";
            // 
            // gbx04
            // 
            this.gbx04.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx04.Controls.Add(this.btn04);
            this.gbx04.Controls.Add(this.lbl04);
            this.gbx04.Location = new System.Drawing.Point(6, 139);
            this.gbx04.Name = "gbx04";
            this.gbx04.Size = new System.Drawing.Size(594, 40);
            this.gbx04.TabIndex = 7;
            this.gbx04.TabStop = false;
            this.gbx04.Text = "HPGL-Dateien";
            // 
            // btn04
            // 
            this.btn04.Location = new System.Drawing.Point(498, 12);
            this.btn04.Name = "btn04";
            this.btn04.Size = new System.Drawing.Size(88, 24);
            this.btn04.TabIndex = 1;
            this.btn04.Text = "Ändern...";
            this.btn04.UseVisualStyleBackColor = true;
            this.btn04.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl04
            // 
            this.lbl04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl04.Location = new System.Drawing.Point(8, 17);
            this.lbl04.Name = "lbl04";
            this.lbl04.Size = new System.Drawing.Size(482, 16);
            this.lbl04.TabIndex = 0;
            this.lbl04.Text = "04";
            // 
            // gbx06
            // 
            this.gbx06.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx06.Controls.Add(this.btn06);
            this.gbx06.Controls.Add(this.lbl06);
            this.gbx06.Location = new System.Drawing.Point(6, 219);
            this.gbx06.Name = "gbx06";
            this.gbx06.Size = new System.Drawing.Size(594, 40);
            this.gbx06.TabIndex = 8;
            this.gbx06.TabStop = false;
            this.gbx06.Text = "STL-Dateien";
            // 
            // btn06
            // 
            this.btn06.Location = new System.Drawing.Point(498, 12);
            this.btn06.Name = "btn06";
            this.btn06.Size = new System.Drawing.Size(88, 24);
            this.btn06.TabIndex = 1;
            this.btn06.Text = "Ändern...";
            this.btn06.UseVisualStyleBackColor = true;
            this.btn06.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl06
            // 
            this.lbl06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl06.Location = new System.Drawing.Point(8, 17);
            this.lbl06.Name = "lbl06";
            this.lbl06.Size = new System.Drawing.Size(482, 16);
            this.lbl06.TabIndex = 0;
            this.lbl06.Text = "06";
            // 
            // gbx07
            // 
            this.gbx07.Controls.Add(this.btn07);
            this.gbx07.Controls.Add(this.lbl07);
            this.gbx07.Location = new System.Drawing.Point(6, 259);
            this.gbx07.Name = "gbx07";
            this.gbx07.Size = new System.Drawing.Size(594, 40);
            this.gbx07.TabIndex = 9;
            this.gbx07.TabStop = false;
            this.gbx07.Text = "STL-Dateien";
            // 
            // btn07
            // 
            this.btn07.Location = new System.Drawing.Point(498, 12);
            this.btn07.Name = "btn07";
            this.btn07.Size = new System.Drawing.Size(88, 24);
            this.btn07.TabIndex = 1;
            this.btn07.Text = "Ändern...";
            this.btn07.UseVisualStyleBackColor = true;
            this.btn07.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl07
            // 
            this.lbl07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl07.Location = new System.Drawing.Point(8, 17);
            this.lbl07.Name = "lbl07";
            this.lbl07.Size = new System.Drawing.Size(482, 16);
            this.lbl07.TabIndex = 0;
            this.lbl07.Text = "07";
            // 
            // gbx08
            // 
            this.gbx08.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx08.Controls.Add(this.btn08);
            this.gbx08.Controls.Add(this.lbl08);
            this.gbx08.Location = new System.Drawing.Point(6, 299);
            this.gbx08.Name = "gbx08";
            this.gbx08.Size = new System.Drawing.Size(594, 40);
            this.gbx08.TabIndex = 10;
            this.gbx08.TabStop = false;
            this.gbx08.Text = "STL-Dateien";
            // 
            // btn08
            // 
            this.btn08.Location = new System.Drawing.Point(498, 12);
            this.btn08.Name = "btn08";
            this.btn08.Size = new System.Drawing.Size(88, 24);
            this.btn08.TabIndex = 1;
            this.btn08.Text = "Ändern...";
            this.btn08.UseVisualStyleBackColor = true;
            this.btn08.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl08
            // 
            this.lbl08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl08.Location = new System.Drawing.Point(8, 17);
            this.lbl08.Name = "lbl08";
            this.lbl08.Size = new System.Drawing.Size(482, 16);
            this.lbl08.TabIndex = 0;
            this.lbl08.Text = "08";
            // 
            // gbx09
            // 
            this.gbx09.Controls.Add(this.btn09);
            this.gbx09.Controls.Add(this.lbl09);
            this.gbx09.Location = new System.Drawing.Point(6, 339);
            this.gbx09.Name = "gbx09";
            this.gbx09.Size = new System.Drawing.Size(594, 40);
            this.gbx09.TabIndex = 11;
            this.gbx09.TabStop = false;
            this.gbx09.Text = "Hilfe-Dateien";
            // 
            // btn09
            // 
            this.btn09.Location = new System.Drawing.Point(498, 12);
            this.btn09.Name = "btn09";
            this.btn09.Size = new System.Drawing.Size(88, 24);
            this.btn09.TabIndex = 1;
            this.btn09.Text = "Ändern...";
            this.btn09.UseVisualStyleBackColor = true;
            this.btn09.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl09
            // 
            this.lbl09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl09.Location = new System.Drawing.Point(8, 17);
            this.lbl09.Name = "lbl09";
            this.lbl09.Size = new System.Drawing.Size(482, 16);
            this.lbl09.TabIndex = 0;
            this.lbl09.Text = "09";
            // 
            // gbx10
            // 
            this.gbx10.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx10.Controls.Add(this.btn10);
            this.gbx10.Controls.Add(this.lbl10);
            this.gbx10.Location = new System.Drawing.Point(6, 379);
            this.gbx10.Name = "gbx10";
            this.gbx10.Size = new System.Drawing.Size(594, 40);
            this.gbx10.TabIndex = 12;
            this.gbx10.TabStop = false;
            this.gbx10.Text = "Video";
            // 
            // btn10
            // 
            this.btn10.Location = new System.Drawing.Point(498, 12);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(88, 24);
            this.btn10.TabIndex = 1;
            this.btn10.Text = "Ändern...";
            this.btn10.UseVisualStyleBackColor = true;
            this.btn10.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl10
            // 
            this.lbl10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl10.Location = new System.Drawing.Point(8, 18);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(482, 16);
            this.lbl10.TabIndex = 0;
            this.lbl10.Text = "10";
            // 
            // gbx11
            // 
            this.gbx11.Controls.Add(this.btn11);
            this.gbx11.Controls.Add(this.lbl11);
            this.gbx11.Location = new System.Drawing.Point(6, 419);
            this.gbx11.Name = "gbx11";
            this.gbx11.Size = new System.Drawing.Size(594, 40);
            this.gbx11.TabIndex = 13;
            this.gbx11.TabStop = false;
            this.gbx11.Text = "Ablage Scan-Projekte";
            // 
            // btn11
            // 
            this.btn11.Location = new System.Drawing.Point(498, 12);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(88, 24);
            this.btn11.TabIndex = 1;
            this.btn11.Text = "Ändern...";
            this.btn11.UseVisualStyleBackColor = true;
            this.btn11.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl11
            // 
            this.lbl11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl11.Location = new System.Drawing.Point(8, 17);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(482, 16);
            this.lbl11.TabIndex = 0;
            this.lbl11.Text = "11";
            // 
            // gbx12
            // 
            this.gbx12.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx12.Controls.Add(this.btn12);
            this.gbx12.Controls.Add(this.lbl12);
            this.gbx12.Location = new System.Drawing.Point(6, 459);
            this.gbx12.Name = "gbx12";
            this.gbx12.Size = new System.Drawing.Size(594, 40);
            this.gbx12.TabIndex = 14;
            this.gbx12.TabStop = false;
            this.gbx12.Text = "Werkzeug-Dateien (*.tol)";
            // 
            // btn12
            // 
            this.btn12.Location = new System.Drawing.Point(498, 12);
            this.btn12.Name = "btn12";
            this.btn12.Size = new System.Drawing.Size(88, 24);
            this.btn12.TabIndex = 1;
            this.btn12.Text = "Ändern...";
            this.btn12.UseVisualStyleBackColor = true;
            this.btn12.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl12
            // 
            this.lbl12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl12.Location = new System.Drawing.Point(8, 17);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(482, 16);
            this.lbl12.TabIndex = 0;
            this.lbl12.Text = "12";
            // 
            // gbx13
            // 
            this.gbx13.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx13.Controls.Add(this.btn13);
            this.gbx13.Controls.Add(this.lbl13);
            this.gbx13.Location = new System.Drawing.Point(6, 499);
            this.gbx13.Name = "gbx13";
            this.gbx13.Size = new System.Drawing.Size(594, 40);
            this.gbx13.TabIndex = 16;
            this.gbx13.TabStop = false;
            this.gbx13.Text = "Makros Basic";
            // 
            // btn13
            // 
            this.btn13.Location = new System.Drawing.Point(498, 12);
            this.btn13.Name = "btn13";
            this.btn13.Size = new System.Drawing.Size(88, 24);
            this.btn13.TabIndex = 1;
            this.btn13.Text = "Ändern...";
            this.btn13.UseVisualStyleBackColor = true;
            this.btn13.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl13
            // 
            this.lbl13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl13.Location = new System.Drawing.Point(8, 16);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(482, 16);
            this.lbl13.TabIndex = 0;
            this.lbl13.Text = "13";
            // 
            // gbx14
            // 
            this.gbx14.Controls.Add(this.btn14);
            this.gbx14.Controls.Add(this.lbl14);
            this.gbx14.Location = new System.Drawing.Point(6, 539);
            this.gbx14.Name = "gbx14";
            this.gbx14.Size = new System.Drawing.Size(594, 40);
            this.gbx14.TabIndex = 17;
            this.gbx14.TabStop = false;
            this.gbx14.Text = "Makros Individual";
            // 
            // btn14
            // 
            this.btn14.Location = new System.Drawing.Point(498, 12);
            this.btn14.Name = "btn14";
            this.btn14.Size = new System.Drawing.Size(88, 24);
            this.btn14.TabIndex = 1;
            this.btn14.Text = "Ändern...";
            this.btn14.UseVisualStyleBackColor = true;
            this.btn14.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl14
            // 
            this.lbl14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl14.Location = new System.Drawing.Point(8, 17);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(482, 16);
            this.lbl14.TabIndex = 0;
            this.lbl14.Text = "14";
            // 
            // gbx15
            // 
            this.gbx15.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx15.Controls.Add(this.btn15);
            this.gbx15.Controls.Add(this.lbl15);
            this.gbx15.Location = new System.Drawing.Point(6, 579);
            this.gbx15.Name = "gbx15";
            this.gbx15.Size = new System.Drawing.Size(594, 40);
            this.gbx15.TabIndex = 18;
            this.gbx15.TabStop = false;
            this.gbx15.Text = "Lizenz-Datei";
            // 
            // btn15
            // 
            this.btn15.Location = new System.Drawing.Point(498, 12);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(88, 24);
            this.btn15.TabIndex = 1;
            this.btn15.Text = "Ändern...";
            this.btn15.UseVisualStyleBackColor = true;
            this.btn15.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl15
            // 
            this.lbl15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl15.Location = new System.Drawing.Point(8, 17);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(482, 16);
            this.lbl15.TabIndex = 0;
            this.lbl15.Text = "15";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 696);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDefaultPfadeSetzen
            // 
            this.btnDefaultPfadeSetzen.Location = new System.Drawing.Point(170, 13);
            this.btnDefaultPfadeSetzen.Name = "btnDefaultPfadeSetzen";
            this.btnDefaultPfadeSetzen.Size = new System.Drawing.Size(102, 34);
            this.btnDefaultPfadeSetzen.TabIndex = 20;
            this.btnDefaultPfadeSetzen.Text = "Standard-Pfade setzen";
            this.btnDefaultPfadeSetzen.UseVisualStyleBackColor = true;
            this.btnDefaultPfadeSetzen.Click += new System.EventHandler(this.btnDefaultPfadeSetzen_Click);
            // 
            // gbxUserSettings
            // 
            this.gbxUserSettings.Controls.Add(this.cbxUseIndivPathes);
            this.gbxUserSettings.Controls.Add(this.btnDefaultPfadeSetzen);
            this.gbxUserSettings.Location = new System.Drawing.Point(330, 687);
            this.gbxUserSettings.Name = "gbxUserSettings";
            this.gbxUserSettings.Size = new System.Drawing.Size(290, 53);
            this.gbxUserSettings.TabIndex = 21;
            this.gbxUserSettings.TabStop = false;
            this.gbxUserSettings.Text = "Benutzer-Einstellungen";
            // 
            // cbxUseIndivPathes
            // 
            this.cbxUseIndivPathes.Location = new System.Drawing.Point(15, 13);
            this.cbxUseIndivPathes.Name = "cbxUseIndivPathes";
            this.cbxUseIndivPathes.Size = new System.Drawing.Size(124, 34);
            this.cbxUseIndivPathes.TabIndex = 21;
            this.cbxUseIndivPathes.Text = "eigene Pfade\r\nbenutzen";
            this.cbxUseIndivPathes.UseVisualStyleBackColor = true;
            this.cbxUseIndivPathes.CheckedChanged += new System.EventHandler(this.cbxUseIndivPathes_CheckedChanged);
            // 
            // gbxPathSettings
            // 
            this.gbxPathSettings.Controls.Add(this.gbx01);
            this.gbxPathSettings.Controls.Add(this.gbx02);
            this.gbxPathSettings.Controls.Add(this.gbx03);
            this.gbxPathSettings.Controls.Add(this.gbx05);
            this.gbxPathSettings.Controls.Add(this.gbx04);
            this.gbxPathSettings.Controls.Add(this.gbx06);
            this.gbxPathSettings.Controls.Add(this.gbx15);
            this.gbxPathSettings.Controls.Add(this.gbx07);
            this.gbxPathSettings.Controls.Add(this.gbx14);
            this.gbxPathSettings.Controls.Add(this.gbx08);
            this.gbxPathSettings.Controls.Add(this.gbx13);
            this.gbxPathSettings.Controls.Add(this.gbx09);
            this.gbxPathSettings.Controls.Add(this.gbx10);
            this.gbxPathSettings.Controls.Add(this.gbx12);
            this.gbxPathSettings.Controls.Add(this.gbx11);
            this.gbxPathSettings.Location = new System.Drawing.Point(5, 61);
            this.gbxPathSettings.Name = "gbxPathSettings";
            this.gbxPathSettings.Size = new System.Drawing.Size(615, 626);
            this.gbxPathSettings.TabIndex = 22;
            this.gbxPathSettings.TabStop = false;
            this.gbxPathSettings.Text = "Pfad-Einstellungen";
            // 
            // gbxPathSelect
            // 
            this.gbxPathSelect.Controls.Add(this.rbtnInit);
            this.gbxPathSelect.Controls.Add(this.rbtnPortable);
            this.gbxPathSelect.Location = new System.Drawing.Point(330, 4);
            this.gbxPathSelect.Name = "gbxPathSelect";
            this.gbxPathSelect.Size = new System.Drawing.Size(290, 51);
            this.gbxPathSelect.TabIndex = 23;
            this.gbxPathSelect.TabStop = false;
            this.gbxPathSelect.Text = "Pfad-Auswahl";
            // 
            // rbtnPortable
            // 
            this.rbtnPortable.AutoSize = true;
            this.rbtnPortable.Checked = true;
            this.rbtnPortable.Location = new System.Drawing.Point(21, 20);
            this.rbtnPortable.Name = "rbtnPortable";
            this.rbtnPortable.Size = new System.Drawing.Size(95, 17);
            this.rbtnPortable.TabIndex = 0;
            this.rbtnPortable.TabStop = true;
            this.rbtnPortable.Text = "Portable-Pfade";
            this.rbtnPortable.UseVisualStyleBackColor = true;
            this.rbtnPortable.CheckedChanged += new System.EventHandler(this.rbtnPortable_CheckedChanged);
            // 
            // rbtnInit
            // 
            this.rbtnInit.AutoSize = true;
            this.rbtnInit.Location = new System.Drawing.Point(183, 20);
            this.rbtnInit.Name = "rbtnInit";
            this.rbtnInit.Size = new System.Drawing.Size(70, 17);
            this.rbtnInit.TabIndex = 1;
            this.rbtnInit.TabStop = true;
            this.rbtnInit.Text = "Init-Pfade";
            this.rbtnInit.UseVisualStyleBackColor = true;
            this.rbtnInit.CheckedChanged += new System.EventHandler(this.rbtnInit_CheckedChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(28, 13);
            this.lblInfo.TabIndex = 24;
            this.lblInfo.Text = "Text";
            // 
            // frmSelectFolderDialog_Portable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 746);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.gbxPathSelect);
            this.Controls.Add(this.gbxUserSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveFolders);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxPathSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectFolderDialog_Portable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectFolder";
            this.Load += new System.EventHandler(this.frmSelectFolderDialog_Portable_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSelectFolderDialog_Portable_Paint);
            this.gbx01.ResumeLayout(false);
            this.gbx02.ResumeLayout(false);
            this.gbx03.ResumeLayout(false);
            this.gbx05.ResumeLayout(false);
            this.gbx04.ResumeLayout(false);
            this.gbx06.ResumeLayout(false);
            this.gbx07.ResumeLayout(false);
            this.gbx08.ResumeLayout(false);
            this.gbx09.ResumeLayout(false);
            this.gbx10.ResumeLayout(false);
            this.gbx11.ResumeLayout(false);
            this.gbx12.ResumeLayout(false);
            this.gbx13.ResumeLayout(false);
            this.gbx14.ResumeLayout(false);
            this.gbx15.ResumeLayout(false);
            this.gbxUserSettings.ResumeLayout(false);
            this.gbxPathSettings.ResumeLayout(false);
            this.gbxPathSelect.ResumeLayout(false);
            this.gbxPathSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion " Designer generated Code"
    }

}
