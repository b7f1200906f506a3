/*
 * Drives the manual-control window: the constructor connects it to the shared interpreter, hides
 * it in special operating modes and gathers the designer controls into arrays indexed by output or
 * coordinate number. Mouse-wheel events on the form or the direct-input control only set a global
 * flag, which the constructor clears first. SetzeVerwendungsDaten turns the application's product
 * version into four numbers and splits the second one into tens and units.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using INTERPRETER;
using OUTM;
using INI_FILE_HANDLING;
using KOSY_MOVE;
using KOSY_UTILS;
using CodeConverter;
namespace nccad
{
    public partial class frmHandsteuerung : Form
    {
        private System.ComponentModel.IContainer components = null;
        private int ErrorCode = 0;
        private bool MouseIsClipped = false;
        /// <summary>
        /// Both references are copied from frmMaster's static fields when this form is constructed.
        /// </summary>
        private OutCOM myOutCOM = frmMaster.myOutCOM;
        private StringUtils mySU = new StringUtils();
        private KeyboardUtils myKU = new KeyboardUtils();
        private IFH myIFH = new IFH();
        private Move_Kosy myMoveKosy = frmMaster.myMoveKosy;
        /// <summary>
        /// The primary screen's size is read once, when the form is created, and is not updated
        /// afterwards.
        /// </summary>
        private int DesktopWidth = Screen.PrimaryScreen.Bounds.Width;
        private int DeskTopHeigth = Screen.PrimaryScreen.Bounds.Height;
        private frmTMRanalog myTMRanalog = new frmTMRanalog();
        private NCEditorFunktionen myNCEditorFunkt = new NCEditorFunktionen();
        private frmMaster myMaster;
        private NcDatenInterpreter myNcDI;
        private frmHzTest myHzTest;
        private frmTaE_WzL mytewzl;
        private frmWebCamBild myWebCamBild;
        private string merkFensterText;
        private bool FullScreenControlsInitialized;
        // Outputs and coordinate rows indexed by number, filled in the constructor.
        private CheckBox[] cbxDoutRelais;
        private CheckBox[] cbxDoutAchsen;
        private Label[] arrLblRelais;
        private Label[] arrLblDOutRelais;
        private Label[] arrLblDoutAchsen;
        internal Panel[] pnlKoordinaten;
        internal Label[] lblKoordNamen;
        internal Label[] lblKoordWerte;
        // The relay check boxes of the open window; HSF switches them when a relay changes.
        public static CheckBox[] cboRelais;
        #region Business
        /// <summary>
        /// The control arrays below copy references to the designer's controls, so they must be
        /// built after InitializeComponent.
        /// </summary>
        public frmHandsteuerung(frmMaster meinMaster)
        {
            myMaster = meinMaster;
            this.InitializeComponent();
            // This must be assigned before the event subscription below, or the += would be made
            // on a null reference.
            myNcDI = frmMaster.myNcDI;
            // In QuatazaAuto mode the window is never subscribed to interpreter line updates, so
            // its progress bar does not advance.
            if (!DAT.A.QuatazaAuto)
                myNcDI.NcDI_NextLine += new NcDatenInterpreter.NcDI_NextLineHandler(UpdateProgressBarInterpreter);
            // In touch-screen, stealth or QuatazaAuto mode the window stays out of the taskbar
            // and is hidden right after construction.
            if ((DAT.A.CustSet.TouchScreenMode > 0) || (DAT.A.CustSet.StealthMode) || (DAT.A.QuatazaAuto))
            {
                this.ShowInTaskbar = false;
                this.Visible = false;
                this.Hide();
            }
            // The dummy box fills index 0, so axis outputs A1 to A7 sit at indexes 1 to 7, e.g.
            // cbxDoutAchsen[3] is cbxDoutA3. arrLblDoutAchsen instead starts with A1 at index 0.
            cbxDummy = new CheckBox();
            cbxDoutRelais = new CheckBox[] { cbxDoutR1, cbxDoutR2, cbxDoutR3, cbxDoutR4, cbxDoutR5, cbxDoutR6, cbxDoutR7, cbxDoutR8 };
            cbxDoutAchsen = new CheckBox[] { cbxDummy, cbxDoutA1, cbxDoutA2, cbxDoutA3, cbxDoutA4, cbxDoutA5, cbxDoutA6, cbxDoutA7 };
            arrLblRelais = new Label[] { lblRelais1, lblRelais2, lblRelais3, lblRelais4, lblRelais5, lblRelais6, lblRelais7, lblRelais8 };
            arrLblDOutRelais = new Label[] { lblDoutR1, lblDoutR2, lblDoutR3, lblDoutR4, lblDoutR5, lblDoutR6, lblDoutR7, lblDoutR8 };
            arrLblDoutAchsen = new Label[] { lblDoutA1, lblDoutA2, lblDoutA3, lblDoutA4, lblDoutA5, lblDoutA6, lblDoutA7, lblDoutA8 };

            // Because the field is static, each new window replaces it, so it holds the boxes of
            // the most recently constructed window.
            cboRelais = new CheckBox[] { cboAUSGABEIO1, cboAUSGABEIO2, cboAUSGABEIO3, cboAUSGABEIO4,
                                         cboAUSGABEIO5, cboAUSGABEIO6, cboAUSGABEIO7, cboAUSGABEIO8 };
            pnlKoordinaten = new Panel[]     { pnlKoord0, pnlKoord1, pnlKoord2, pnlKoord3, pnlKoord4, pnlKoord5 };
            lblKoordNamen = new Label[]      { lblKoordName0, lblKoordName1, lblKoordName2, lblKoordName3, lblKoordName4, lblKoordName5 };
            lblKoordWerte = new Label[]      { lblKoordWert0, lblKoordWert1, lblKoordWert2, lblKoordWert3, lblKoordWert4, lblKoordWert5 };
         

            this.MouseWheel += new MouseEventHandler(frmHandsteuerung_MouseWheel);
            this.COB_Direkteingabe.MouseWheel += new MouseEventHandler(frmHandsteuerung_MouseWheel);
           
            // Clearing the flag here means it only becomes true again after a wheel event on this
            // window.
            DAT.A.Mausrad = false;
            
            // Puts the extruder group in the same parent and position as the tool-change group, so
            // the two occupy the same area.
            gbxExtruder.Parent = gbxWzWechsel.Parent;
            gbxExtruder.Location = gbxWzWechsel.Location;
            this.merkFensterText = this.Text;
            FullScreenControlsInitialized = false;
        }
        #region Eventhandling
        private void frmHandsteuerung_MouseWheel(System.Object sender, System.EventArgs e)
        {
            DAT.A.Mausrad = true;
        }
        #endregion
        private void SetzeVerwendungsDaten()
        {
            // The version must have at least four numeric, dot-separated parts. Otherwise the
            // indexing or Convert.ToInt32 throws.
            DAT.A.ApplKey = System.Windows.Forms.Application.ProductVersion.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            DAT.A.OEMmajNccad = Convert.ToInt32(DAT.A.ApplKey[0]);
            DAT.A.OEMminNccad = Convert.ToInt32(DAT.A.ApplKey[1]);
            DAT.A.VersionHaupt = Convert.ToInt32(DAT.A.ApplKey[2]);
            DAT.A.VersionNeben = Convert.ToInt32(DAT.A.ApplKey[3]);
            // The tens digit of the minor version becomes AnwendungVers and the units digit
            // becomes LeistungsVers, e.g. 23 gives 2 and 3.
            DAT.A.AnwendungVers = Math.Abs(DAT.A.OEMminNccad / 10);
            DAT.A.LeistungsVers = DAT.A.OEMminNccad - DAT.A.AnwendungVers * 10;
        }
        #endregion
    }
}
