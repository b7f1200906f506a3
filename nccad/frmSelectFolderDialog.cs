/*
 * Lets the user view and change fifteen folder and file paths held in the shared DAT.A settings.
 * Paths are copied from DAT.A.Pfade or DAT.A.DefaultPfade into strArray, a working copy whose
 * indices 1 to 15 match VerzIndex and the numbered group boxes, labels and buttons. The folder
 * browser edits strArray, and UpdatePfadAnzeige shows it in the labels. OK writes strArray back
 * into DAT.A.Pfade. Save does the same, then also copies the paths into DAT.A.InitPfade and writes
 * them to the ini file. The checkbox switches the working copy between current and default paths
 * and enables or disables the whole path group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmSelectFolderDialog : Form
    {

        /// <summary>
        /// Each value is a position in the four arrays and equals the number in the names of its
        /// group box, label and button, so btn07 edits the BILDER slot; btnArray_Click depends on
        /// this match.
        /// </summary>
        private enum VerzIndex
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
            LIZENZ = 15,
        }
        #region Dialog-Steuerelemente und vorbesetzte Variablen/Objekte
        /// <summary>
        /// The arrays have 16 slots: slot 0 holds a dummy control, so a VerzIndex value can be used
        /// as an index directly.
        /// </summary>
        private GroupBox[] gbxArray;
        private Label[] lblArray;
        private Button[] btnArray;
        /// <summary>
        /// Edits stay in this working copy and reach DAT.A only when StringArrayInPfade runs from
        /// OK or Save.
        /// </summary>
        private string[] strArray;
        /// <summary>
        /// Placeholders for slot 0 that are never added to the form; strDummy receives strArray[0]
        /// in StringArrayInPfade.
        /// </summary>
        private GroupBox gbxDummy;
        private Label lblDummy;
        private Button btnDummy;
        private string strDummy;
        /// <summary>
        /// Shortens paths to fit their labels and parses the number out of button names.
        /// </summary>
        private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();
        #endregion
        #region Dialog-Init/Load/Close
        public frmSelectFolderDialog()
        {
            // Must come first, because the array initialisers below read the designer fields,
            // which are null until this call.
            InitializeComponent();
            gbxDummy = new GroupBox();
            lblDummy = new Label();
            btnDummy = new Button();
            //
            gbxArray = new GroupBox[16] { gbxDummy, gbx01, gbx02, gbx03, gbx04, gbx05, gbx06, gbx07, gbx08, gbx09, gbx10, gbx11, gbx12, gbx13, gbx14, gbx15 };
            lblArray = new Label[16] { lblDummy, lbl01, lbl02, lbl03, lbl04, lbl05, lbl06, lbl07, lbl08, lbl09, lbl10, lbl11, lbl12, lbl13, lbl14, lbl15 };
            btnArray = new Button[16] { btnDummy, btn01, btn02, btn03, btn04, btn05, btn06, btn07, btn08, btn09, btn10, btn11, btn12, btn13, btn14, btn15 };
            //
            strArray = new string[16];
            // Starts every entry as an empty string, so the array holds no nulls before one of the
            // loaders fills it.
            for (int i = 0; i < strArray.Length; i++) strArray[i] = "";
            //
            Button btnN1, btnN2, btnN3, btnN4, btnN5;
            // These five buttons are hidden unless AllPathesEditable is set; their labels stay
            // visible, so the path is shown but the folder browser cannot be opened for it.
            btnN1 = btnArray[(int)VerzIndex.HILFE];
            btnN2 = btnArray[(int)VerzIndex.LERNVIDEO];
            btnN3 = btnArray[(int)VerzIndex.S3D_SCANPROJEKTE];
            btnN4 = btnArray[(int)VerzIndex.MAKROS_BASIC];
            btnN5 = btnArray[(int)VerzIndex.LIZENZ];
            btnN5.Visible = btnN4.Visible = btnN3.Visible = btnN2.Visible = btnN1.Visible = DAT.A.CustSet.AllPathesEditable;
        }
        /// <summary>
        /// Texts are set before the paths are displayed. Setting Checked last fires CheckedChanged
        /// only if the value changes from the designer default of false; then PfadeInStringArray
        /// and UpdatePfadAnzeige run a second time. If the saved flag is false, no event fires and
        /// strArray keeps the current paths rather than the defaults.
        /// </summary>
        private void frmSelectFolderDialog_Load(object sender, EventArgs e)
        {
            SetzeTexte();
            PfadeInStringArray();
            UpdatePfadAnzeige();
            cbxUseIndivPathes.Checked = DAT.A.Pfade.UseIndividualPathes;
        }
        private void UpdatePfadAnzeige()
        {
            // Starts at 1 to skip the dummy slot. Each label shows a shortened path that fits its
            // width and font, and its tooltip holds the full path.
            for (int i = 1; i < strArray.Length; i++)
            {
                lblArray[i].Text = mySU.PathShorten(strArray[i], lblArray[i].Width, lblArray[i].Font);
                toolTip1.SetToolTip(lblArray[i], strArray[i]);
            }
        }
        /// <summary>
        /// Reads from InitPfade and takes pWERKZEUGE directly, without the machine-type branch that
        /// the other two loaders use.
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
            // The WERKZEUGE slot holds one of three tool paths: DREHEN when IsDrehBank, DRUCKEN
            // when IndexBAE is 7 or 12, otherwise FRAESEN. StringArrayInPfade uses the same test,
            // so the slot is written back to the field it was read from.
            if (DAT.A.IsDrehBank)
            {
                strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.Pfade.pWERKZEUGE_DREHEN;
            }
            else
            {
                if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12)) strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.Pfade.pWERKZEUGE_DRUCKEN;
                else strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
            }
            strArray[(int)VerzIndex.MAKROS_BASIC] = DAT.A.Pfade.pMAKROS_BASIC;
            strArray[(int)VerzIndex.MAKROS_INDIVIDUAL] = DAT.A.Pfade.pMAKROS_INDIVIDUAL;
            strArray[(int)VerzIndex.LIZENZ] = DAT.A.Pfade.pfnLIZENZ;
        }
        /// <summary>
        /// Same mapping as PfadeInStringArray, including the tool-path branch, but reads from
        /// DefaultPfade.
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
                if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12)) strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.DefaultPfade.pWERKZEUGE_DRUCKEN;
                else strArray[(int)VerzIndex.WERKZEUGE] = DAT.A.DefaultPfade.pWERKZEUGE_FRAESEN;
            }
            strArray[(int)VerzIndex.MAKROS_BASIC] = DAT.A.DefaultPfade.pMAKROS_BASIC;
            strArray[(int)VerzIndex.MAKROS_INDIVIDUAL] = DAT.A.DefaultPfade.pMAKROS_INDIVIDUAL;
            strArray[(int)VerzIndex.LIZENZ] = DAT.A.DefaultPfade.pfnLIZENZ;
        }
        /// <summary>
        /// Only the tool-path variant chosen by the machine-type test is overwritten; the other two
        /// keep their values.
        /// </summary>
        private void StringArrayInPfade()
        {
            strDummy = strArray[0];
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
            if (DAT.A.IsDrehBank)
            {
                DAT.A.Pfade.pWERKZEUGE_DREHEN = strArray[(int)VerzIndex.WERKZEUGE];
            }
            else
            {
                if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12)) DAT.A.Pfade.pWERKZEUGE_DRUCKEN = strArray[(int)VerzIndex.WERKZEUGE];
                else DAT.A.Pfade.pWERKZEUGE_FRAESEN = strArray[(int)VerzIndex.WERKZEUGE];
            }
            DAT.A.Pfade.pMAKROS_BASIC = strArray[(int)VerzIndex.MAKROS_BASIC];
            DAT.A.Pfade.pMAKROS_INDIVIDUAL = strArray[(int)VerzIndex.MAKROS_INDIVIDUAL];
            DAT.A.Pfade.pfnLIZENZ = strArray[(int)VerzIndex.LIZENZ];
        }
        #endregion
        #region Button-Events
        /// <summary>
        /// Applies the edits to DAT.A.Pfade for this session without writing the ini file.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UebernehmenUndSpeichern(false);
        }
        /// <summary>
        /// Applies the edits and also persists them.
        /// </summary>
        private void btnSaveFolders_Click(object sender, EventArgs e)
        {
            UebernehmenUndSpeichern(true);
        }
        /// <summary>
        /// StringArrayInPfade must run first so that DAT.A.Pfade holds the edited values before
        /// they are copied into InitPfade. The form closes whether or not it saves.
        /// </summary>
        private void UebernehmenUndSpeichern(bool speichern)
        {
            StringArrayInPfade();
            DAT.A.Pfade.UseIndividualPathes = cbxUseIndivPathes.Checked;
            if (speichern)
            {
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
                DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
                // pWERKZEUGE is taken from the lathe, printing or milling field using the same
                // tests as above, and only then copied to InitPfade.
                if (DAT.A.IsDrehBank) DAT.A.Pfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE_DREHEN;
                else if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12)) DAT.A.Pfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE_DRUCKEN;
                else DAT.A.Pfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
                DAT.A.InitPfade.pWERKZEUGE = DAT.A.Pfade.pWERKZEUGE;
                DAT.A.InitPfade.pMAKROS_BASIC = DAT.A.Pfade.pMAKROS_BASIC;
                DAT.A.InitPfade.pMAKROS_INDIVIDUAL = DAT.A.Pfade.pMAKROS_INDIVIDUAL;
                DAT.A.InitPfade.pfnLIZENZ = DAT.A.Pfade.pfnLIZENZ;
                DAT.A.InitPfade.UseIndividualPathes = DAT.A.Pfade.UseIndividualPathes;
                //
                MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.InitPfade, ref frmMaster.ErrorCode);
            }
            Close();
        }
        /// <summary>
        /// Closes without calling StringArrayInPfade, so edits made in strArray never reach
        /// DAT.A.Pfade.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Shared handler for all fifteen "change" buttons. It gets the slot from the sender's
        /// name. For example, "btn12" is lowercased to "btn12", stripping "btn" leaves "12", and
        /// StringToInt32 gives 12, which is VerzIndex.WERKZEUGE. A button renamed away from this
        /// pattern would map to a different slot.
        /// </summary>
        private void btnArray_Click(object sender, EventArgs e)
        {
            Button btn;
            string strMeinName;
            int intHelper;
            //
            btn = sender as Button;
            strMeinName = btn.Name.ToLower();
            strMeinName = strMeinName.Replace("btn", "");
            intHelper = mySU.StringToInt32(strMeinName);
            ZeigeOrdnerAuswahlDialog(intHelper);
        }
        #region Code-Sense Cutter
        /// <summary>
        /// The current path is used both as the start folder and as the description text. Only an
        /// OK result replaces the entry; the labels are refreshed either way.
        /// </summary>
        private void ZeigeOrdnerAuswahlDialog(int intHelper)
        {
            fbdFilesFolders.SelectedPath = strArray[intHelper];
            fbdFilesFolders.Description = strArray[intHelper];
            if (fbdFilesFolders.ShowDialog() == DialogResult.OK)
                strArray[intHelper] = fbdFilesFolders.SelectedPath;
            UpdatePfadAnzeige();
        }
        /// <summary>
        /// Replaces the designer captions with language texts looked up by numeric id.
        /// </summary>
        private void SetzeTexte()
        {
            this.Text = Sprache_nccad.TexteNccad.GetText(3128);
            //
            btnCancel.Text = Sprache_nccad.TexteNccad.GetText(4318);
            btnSaveFolders.Text = Sprache_nccad.TexteNccad.GetText(4320);
            btnDefaultPfadeSetzen.Text = Sprache_nccad.TexteNccad.GetText(10378);
            //
            gbx01.Text = Sprache_nccad.TexteNccad.GetText(3142);
            gbx02.Text = Sprache_nccad.TexteNccad.GetText(3130);
            gbx03.Text = Sprache_nccad.TexteNccad.GetText(3132);
            gbx04.Text = Sprache_nccad.TexteNccad.GetText(3133);
            gbx05.Text = Sprache_nccad.TexteNccad.GetText(4507);
            gbx06.Text = Sprache_nccad.TexteNccad.GetText(10379);
            gbx07.Text = Sprache_nccad.TexteNccad.GetText(10380);
            gbx08.Text = Sprache_nccad.TexteNccad.GetText(10381);
            gbx09.Text = Sprache_nccad.TexteNccad.GetText(10382);
            gbx10.Text = Sprache_nccad.TexteNccad.GetText(10383);
            gbx11.Text = Sprache_nccad.TexteNccad.GetText(10384);
            gbx12.Text = Sprache_nccad.TexteNccad.GetText(10385);
            gbx13.Text = Sprache_nccad.TexteNccad.GetText(10386);
            gbx13.Text = Sprache_nccad.TexteNccad.GetText(10387);
            gbx14.Text = Sprache_nccad.TexteNccad.GetText(10388);
            gbx15.Text = Sprache_nccad.TexteNccad.GetText(10389);
            // Starts at 1 so the dummy button in slot 0 is skipped.
            for (int i = 1; i < btnArray.Length; i++)
                btnArray[i].Text = Sprache_nccad.TexteNccad.GetText(3136);
            gbxUserSettings.Text = Sprache_nccad.TexteNccad.GetText(10506);
            cbxUseIndivPathes.Text = Sprache_nccad.TexteNccad.GetText(10507);
        }
        #endregion Code-Sense Cutter
        #endregion Button-Events
        /// <summary>
        /// Loads the defaults only into the working copy. DAT.A is unchanged until OK or Save, and
        /// Cancel discards them.
        /// </summary>
        private void btnDefaultPfadeSetzen_Click(object sender, EventArgs e)
        {
            DefaultPfadeInStringArray();
            UpdatePfadAnzeige();
        }

        /// <summary>
        /// Each toggle reloads strArray from DAT.A.Pfade or DefaultPfade, so path edits not yet
        /// applied are replaced. The path group stays editable only while the box is checked.
        /// </summary>
        private void cbxUseIndivPathes_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxUseIndivPathes.Checked) PfadeInStringArray();
            else DefaultPfadeInStringArray();
            UpdatePfadAnzeige();
            gbxPathSettings.Enabled = cbxUseIndivPathes.Checked;
        }

        /// <summary>
        /// Sets the enabled state again on every repaint. This covers the case in Load where
        /// Checked is set without CheckedChanged firing, which would otherwise leave the group at
        /// its designer state.
        /// </summary>
        private void frmSelectFolderDialog_Paint(object sender, PaintEventArgs e)
        {
            gbxPathSettings.Enabled = cbxUseIndivPathes.Checked;
        }
    }
}
