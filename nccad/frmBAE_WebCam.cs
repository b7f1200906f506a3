/*
 * Shows a live preview from a DirectShow video input device and lets the user set the save folder,
 * picture type, scan feed and turntable drive parameters, which are written to the INI file on
 * save. On load, the devices are enumerated into the combo box and the WEBCAM flag is set; the
 * first device is then started at its widest frame size. Frames arrive on the capture thread in
 * videoSource_NewFrame and are marshalled to the PictureBox through BeginInvoke. Settings are held
 * in the shared DAT.A object while the form is open. btnSpeichern_Click copies them into the init
 * and default sets and persists them. CloseVideoSource stops the device when the form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using AForge.Video.DirectShow;
using AForge.Video;

using KOSY_UTILS;
using MISC;      // INI-File-Handling, XML-Handling, ...
using Sprache_nccad;

namespace nccad
{
    public partial class frmBAE_WebCam : Form
    {
        #region ///////////////////////////////////////////////////[Enumerations]

        #endregion

        #region /////////////////////////////////////////////////////[Constants]

        /// <summary>
        /// Filter order sets the 1-based FilterIndex values 1 JPG, 2 BMP, 3 GIF, 4 PNG that
        /// GetImageFormat and checkPictureFormat rely on; reordering entries shifts those mappings.
        /// </summary>
        private const string FileFilter = "JPG Dateien (*.jpg, *.jpeg, *.jpe, *.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|Bitmap Dateien (*.bmp)|*.bmp|Gif Dateien (*.gif)|*.gif|Png Dateien (*.png)|*.png";
        private const string GraphicFileFilter = "Alle Bilddateien|*.jpg;*.jpeg;*.jpe;*.jfif;*.bmp;*.gif;*.png";
        private const string AllFileFilter = "Alle Dateien|*.*";
        /// <summary>
        /// Every JPEG spelling accepted unchanged by ValidateFileName; semicolon separated so it
        /// can be split.
        /// </summary>
        private const string JpegExtensions = ".jpg;.jpeg;.jpe;.jfif";

        #endregion

        #region //////////////////////////////////////////////////////[Members]

        /// <summary>
        /// Device list; rebuilt in both frmMain_Load and InitFormMain, and indexed by StarteKamera
        /// with the combo box index, so combo items and this collection must stay in the same
        /// order.
        /// </summary>
        private AForge.Video.DirectShow.FilterInfoCollection videosources;
        /// <summary>
        /// The running capture device, or null before the first start and after CloseVideoSource
        /// has stopped it.
        /// </summary>
        VideoCaptureDevice videoSource = null;
        StringUtils mySU = new StringUtils();

        /// <summary>
        /// True only when InitFormMain found at least one device; every path that starts a camera
        /// checks it first, so a missing camera never reaches the device index lookup.
        /// </summary>
        private bool WEBCAM = false;
        #endregion

        #region ///////////////////////////////////////////////////////[Events]

        // Initialisieren der Objekte des Formulars
        public frmBAE_WebCam()
        {
            // Must come first, because the dialogs and controls configured below are created here.
            InitializeComponent();

            // Init of saveFileDialog
            sfdSpeichern.Title                                    = "Bild speichern unter";
            sfdSpeichern.SupportMultiDottedExtensions    = true;
            sfdSpeichern.AddExtension                            = true;
            sfdSpeichern.Filter                                        = FileFilter;
            sfdSpeichern.InitialDirectory                        = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            // Index 4 is the PNG entry of FileFilter, so PNG is preselected when this dialog is
            // shown.
            sfdSpeichern.FilterIndex                              = 4;

            // Init of folderBrowserDialog
            fbdSpeicherortWaehlen.RootFolder                = Environment.SpecialFolder.MyComputer;
            fbdSpeicherortWaehlen.ShowNewFolderButton = true;
            // Start folder for the browse dialog; SpeicherpfadAnpassen overwrites it each time
            // before showing.
            fbdSpeicherortWaehlen.SelectedPath = Application.StartupPath;

            // useless editpath
            lblScan3DsoftwarePfad.Visible = false;
            // The Scan3D path label and text box are hidden, so the double click path editor in
            // Scan3DsoftwarePfadAnpassen cannot be reached from the UI.
            tbxScan3DsoftwarePfad.Visible = false;
        }// public frmBAE_WebCam()

        /// <summary>
        /// Order matters: the radio button comes from the stored extension, InitFormMain then fills
        /// the device list and sets WEBCAM, the camera is started, and SetzeTexte last replaces the
        /// designer texts.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // enumerate video sources
            videosources = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            // If the stored extension matches none of the four, no button is checked and
            // checkPictureFormat later falls back to ".pic" with index 1.
            if (DAT.A.S3D_PicExtension.Equals(".jpg"))
            {
                rbtnJpeg.Checked = true;
            }
            else if (DAT.A.S3D_PicExtension.Equals(".bmp"))
            {
                rbtnBmp.Checked = true;
            }
            else if (DAT.A.S3D_PicExtension.Equals(".gif"))
            {
                rbtnGif.Checked = true;
            }
            else if (DAT.A.S3D_PicExtension.Equals(".png"))
            {
                rbtnPng.Checked = true;
            }

            // Setting SelectedIndex inside InitFormMain already raises
            // cmbWebCam_SelectedIndexChanged; the start below then runs again, and StarteKamera
            // closes the running source before opening a new one.
            InitFormMain();
            if (WEBCAM) StarteKamera(cmbWebCam.SelectedIndex);
            SetzeTexte();
        }// private void frmMain_Load(object sender, EventArgs e)

        /// <summary>
        /// Picks the capability with the greatest frame width and starts the device at Index in
        /// videosources. Example: widths 320, 640, 1280, 1280 give index 2, because only a strictly
        /// greater width replaces the current best, so the first of equal widths wins.
        /// </summary>
        private void StarteKamera(int Index)
        {
            int indexMAXresolution = -1;
            if (WEBCAM)
            {
                // Stops and detaches any earlier device so only one source feeds the preview
                // handler.
                CloseVideoSource();
                // create video source
                videoSource = new VideoCaptureDevice(videosources[Index].MonikerString);
                // Any exception while reading capabilities or setting the resolution is swallowed,
                // and the device starts with whatever resolution it already has.
                try
                {
                    if (videoSource.VideoCapabilities.Length > 0)
                    {
                        // search for highest video resolution
                        // example: videoSource.VideoCapabilities[14].FrameSize.width
                        string highestResolution = "0;0";
                        for (int i = 0; i < videoSource.VideoCapabilities.Length; i++)
                        {
                            if (videoSource.VideoCapabilities[i].FrameSize.Width > Convert.ToInt32(highestResolution.Split(';')[0]))
                            {
                                highestResolution = videoSource.VideoCapabilities[i].FrameSize.Width.ToString() + ";" + i.ToString();
                                indexMAXresolution = i;
                            }
                        }

                        // set highest video resolution
                        videoSource.VideoResolution = videoSource.VideoCapabilities[indexMAXresolution];
                    }
                }
                catch
                {
                    // Nichts zuweisen
                }

                // set NewFrame event handler
                videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);

                    // start video
                    videoSource.Start();
            }
        }// private void StarteKamera(int Index)

        /// <summary>
        /// Stops capture before the form's controls go away, so no further frames are posted to a
        /// closed form.
        /// </summary>
        private void frmMain_FormClosed( object sender, FormClosedEventArgs e )
        {
            CloseVideoSource( );
        }// private void frmMain_FormClosed(object sender, FormClosedEventArgs e)

        #endregion

        #region /////////////////////////////////////////////////////[Methods]

        /// <summary>
        /// Fills the path boxes, tooltips and feed value from DAT.A, then lists the devices. With
        /// no device an ApplicationException sends control to the catch block, which shows a
        /// placeholder entry and leaves WEBCAM false.
        /// </summary>
        private void InitFormMain()
        {
            // die Infotexte der Pfadverweise beschreiben
            tbxSpeichernUnter.Text      = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            ttpToolTip.SetToolTip(tbxSpeichernUnter, DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
            tbxScan3DsoftwarePfad.Text  = DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD;
            ttpToolTip.SetToolTip(tbxScan3DsoftwarePfad, DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD);
            tbxVorschubScan.Text        = StringUtils.DoubleInString0(DAT.A.S3D_ScanSpeed);
            // init of WebCams
            try
            {
                videosources = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
                cmbWebCam.Items.Clear();
                if (videosources.Count == 0)
                {
                    throw new ApplicationException();
                }

                // Set before SelectedIndex is assigned, so the SelectedIndexChanged handler fired
                // by that assignment already sees a usable camera.
                WEBCAM = true;
                foreach (AForge.Video.DirectShow.FilterInfo device in videosources)
                {
                    cmbWebCam.Items.Add(device.Name);
                }

                cmbWebCam.SelectedIndex = 0;
            }
            catch (ApplicationException)
            {

                // Cleared before the placeholder is selected, so the change handler does not try
                // to start the placeholder as a device.
                WEBCAM = false;
                cmbWebCam.Items.Add("Keine  WebCam gefunden");
                cmbWebCam.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on the capture thread. The frame is cloned so that this form owns the copy, whose
        /// ownership then passes to the PictureBox.
        /// </summary>
        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            try
            {
                // BeginInvoke posts the update to the UI thread without blocking the capture
                // thread; when the form handle no longer exists it throws
                // InvalidOperationException and the clone is disposed below.
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (pbxVideo.IsDisposed) { frame.Dispose(); return; }
                    // The previous frame is disposed only after the new one is assigned, so the
                    // PictureBox never paints a disposed image.
                    Image old = pbxVideo.BackgroundImage;
                    pbxVideo.BackgroundImage = frame;
                    if (old != null) old.Dispose();
                }));
            }
            catch (InvalidOperationException)
            {
                frame.Dispose();
            }
        }// private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)

        /// <summary>
        /// Maps a SaveFileDialog FilterIndex in FileFilter order to a GDI+ format; 4 and any other
        /// value, including 0, give PNG.
        /// </summary>
        private static ImageFormat GetImageFormat(int filterIndex)
        {
            switch (filterIndex)
            {
                case 1:
                    return ImageFormat.Jpeg ;

                case 2:
                    return ImageFormat.Bmp;

                case 3:
                    return ImageFormat.Gif;

                case 4:
                    return ImageFormat.Png;

                default:
                    return ImageFormat.Png;
            }
        }// private static ImageFormat GetImageFormat(int filterIndex)

        /// <summary>
        /// Returns fileName when its extension fits format, otherwise swaps the extension. Example
        /// with PNG: "C:\Bilder\scan.txt" becomes "C:\Bilder\scan.png"; a name without extension
        /// gets ".png" added. Other formats return the name as given.
        /// </summary>
        private static string ValidateFileName(string fileName, ImageFormat format)
        {
            // Get allowed Extensions
            string expectedExtension = null;
            if ( format == ImageFormat.Jpeg)
                expectedExtension = ".jpg";
            else if ( format == ImageFormat.Bmp)
                expectedExtension = ".bmp";
            else if ( format == ImageFormat.Png )
                expectedExtension = ".png";
            else if (format == ImageFormat.Gif)
                expectedExtension = ".gif";
            else
                return fileName;

            // Compare Extensions
            string inputExtension = Path.GetExtension(fileName);
            if (inputExtension.Equals(expectedExtension, StringComparison.OrdinalIgnoreCase))
                return fileName;
            // For JPEG, all spellings in JpegExtensions count as valid, so "scan.jfif" stays as it
            // is instead of becoming "scan.jpg".
            if (format == ImageFormat.Jpeg)
            {
                foreach (string jpegExtension in JpegExtensions.Split(';'))
                {
                    if (inputExtension.Equals(jpegExtension, StringComparison.OrdinalIgnoreCase))
                        return fileName;
                }
            }

            // Replace extensions
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + expectedExtension);
        }// private static string ValidateFileName(string fileName, ImageFormat format)

        /// <summary>
        /// Reads the checked radio button and returns its extension together with its FileFilter
        /// index; with no button checked the result is ".pic" and 1.
        /// </summary>
        private string checkPictureFormat(out int formatIndex)
        {
            string ext = ".pic"; formatIndex = 1;

            if (rbtnJpeg.Checked == true)      {ext = ".jpg"; formatIndex = 1; }
            else if (rbtnBmp.Checked == true)   {ext = ".bmp"; formatIndex = 2; }
            else if (rbtnGif.Checked == true)   {ext = ".gif"; formatIndex = 3; }
            else if (rbtnPng.Checked == true)   {ext = ".png"; formatIndex = 4; }

            return ext;
        }

        // "restart camera" button click
        private void btnStartCamera_Click(object sender, EventArgs e)
        {
            if (WEBCAM)
            {          
                    // restart camera with selected index
                    StarteKamera(cmbWebCam.SelectedIndex);
            }
        }

        // combobox devices changed
        private void cmbWebCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WEBCAM)
            {
                    // restart camera with selected index
                    StarteKamera(cmbWebCam.SelectedIndex);
            }
        }// private void cmbWebCam_SelectedIndexChanged(object sender, EventArgs e)

        /// <summary>
        /// Order matters: the handler is removed first so no new frames are posted, then
        /// WaitForStop blocks until the capture thread has ended.
        /// </summary>
        private void CloseVideoSource()
        {
            // The reference is cleared only for a running source. The frame handler is detached
            // and the capture thread is waited for before returning.
            if (videoSource != null)

                if (videoSource.IsRunning)
                {
                    videoSource.NewFrame -= new NewFrameEventHandler(videoSource_NewFrame);
                    videoSource.SignalToStop();
                    videoSource.WaitForStop();
                    videoSource = null;
                }
        }

        /// <summary>
        /// Writes the current working paths into the init and default path sets, then stores
        /// picture extension, scan speed and camera index in DAT.A before SavePrivateIniXMLFile
        /// persists them.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            #region SpeicherorteAktualisieren
            int formatIndex = 0, intCheck = 0;

            DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD    = DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD;
            DAT.A.S3D_PicExtension = checkPictureFormat(out formatIndex);
            DAT.A.S3D_InitPicExtension = DAT.A.S3D_PicExtension;
            DAT.A.S3D_InitScanSpeed       = DAT.A.S3D_ScanSpeed;
            // For the "Keine WebCam gefunden" placeholder this stores index 0 as well.
            DAT.A.IndexKamera                 = cmbWebCam.SelectedIndex;

            // in die INI-Datei schreiben, namespace = MISC
            FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName,
                                                                    DAT.A.SaveSections.ErsterNCADStart,
                                                                    ref intCheck);
            #endregion SpeicherorteAktualisieren

            // Closing raises FormClosed, which stops the camera through CloseVideoSource.
            this.Close();
        }

        private void tbxSpeichernUnter_Click(object sender, EventArgs e)
        {
        }

        // Texbox Speicherpfad im Explorer-look, DoubleKlick auf Textfeld -> Dialogbox "Pfad wählen" wird geöffnet
        private void tbxSpeichernUnter_DoubleClick(object sender, EventArgs e)
        {
            SpeicherpfadAnpassen();
        }

        /// <summary>
        /// Opens the folder dialog at the stored path when it exists, else at the program folder.
        /// On OK the choice replaces the working path; the default path and the text box with its
        /// tooltip are refreshed in both cases.
        /// </summary>
        private void SpeicherpfadAnpassen()
        {
            // die Initskriptverzeichnis-Dialogbox ist ein WinForms-Control, wird angezeigt wenn auf der Textfeld Speicherpfad
            // doppelgeklickt wird; Titel, Verzeichnisse, Laufwerke im CommonDialog definiert
            if (Directory.Exists(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD))
                // Wenn der Pfad im Textfeld existiert, dann als root-Verzeichnis hernehmen,
                fbdSpeicherortWaehlen.SelectedPath = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD; // Initpath-default
            else
                // sonst das Verzeichnis der ausführenden Anwendung;
                fbdSpeicherortWaehlen.SelectedPath = Application.StartupPath;

            // öffnen der Dialogbox
            if (fbdSpeicherortWaehlen.ShowDialog() == DialogResult.OK)
                // Wenn eingegebene Pfad existiert, dann als Txt zuweisen
                DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD = fbdSpeicherortWaehlen.SelectedPath;

            // Wenn eingegebene Pfad nicht existiert, dann vorhandenen Wert holen und weiter
            DAT.A.DefaultPfade.pS3D_SCANPROJEKTESPEICHERPFAD = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            // Wert holen und im Textfeld des Speicherpfad die Verzeichnis-Aussage ausschreiben
            tbxSpeichernUnter.Text = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
            // Wenn der Cursor im Texteld ist, dann öffnet sich ein InfoFenster um den aktuellen Pfadverweis genau zu nennen
            ttpToolTip.SetToolTip(tbxSpeichernUnter, DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD);
        }// private void SpeicherpfadAnpassen()

        private void tbxScan3DsoftwarePfad_Click(object sender, EventArgs e)
        {
        }

        private void tbxScan3DsoftwarePfad_DoubleClick(object sender, EventArgs e)
        {
            Scan3DsoftwarePfadAnpassen();
        }

        /// <summary>
        /// Configures the file dialog for executables and stores the chosen file as the Scan3D
        /// software path; on cancel the stored path is kept and just shown again.
        /// </summary>
        private void Scan3DsoftwarePfadAnpassen()
        {
            // die Initdatei-Dialogbox ist ein WinForms-Control, wird angezeigt wenn auf der Textfeld InitPath
            // doppelgeklickt wird; Titel, Verzeichnisse, Laufwerke im CommonDialog definiert
            ofdScan3Dsoftware.CheckFileExists  = true;
            ofdScan3Dsoftware.CheckPathExists  = true;
            ofdScan3Dsoftware.DefaultExt          = "exe";
            ofdScan3Dsoftware.FileName             = "*.exe";
            ofdScan3Dsoftware.Filter =   "Scan3D-Anwendung (*.exe)|*.exe" +   "|Alle Dateien (*.*)|*.*";
            ofdScan3Dsoftware.FilterIndex        = 1;
            ofdScan3Dsoftware.InitialDirectory  = DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD;
            ofdScan3Dsoftware.Multiselect      = false;
            ofdScan3Dsoftware.Title                      = "Bitte wählen Sie die Scan3D-Software ...";

            // öffnen der Dialogbox
            if (ofdScan3Dsoftware.ShowDialog() == DialogResult.OK)
                // Wenn eingegebene Filepfad existiert, dann als Txt zuweisen
                DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD = ofdScan3Dsoftware.FileName;

            // Wenn eingegebene Filepfad nicht existiert, dann vorhandenen Wert holen und weiter
            tbxScan3DsoftwarePfad.Text = DAT.A.Pfade.pfnS3D_SCAN3DSOFTWAREPFAD;
        }

        /// <summary>
        /// The text is parsed, reformatted and parsed again, so the stored speed is always the
        /// value that survives the round trip through the displayed text.
        /// </summary>
        private void tbxVorschubScan_Leave(object sender, EventArgs e)
        {
            DAT.A.S3D_ScanSpeed     = mySU.StringToDouble(tbxVorschubScan.Text);
            tbxVorschubScan.Text   = StringUtils.DoubleInString0(DAT.A.S3D_ScanSpeed);
            DAT.A.S3D_ScanSpeed = mySU.StringToDouble(tbxVorschubScan.Text);
        }

        private void btnAntrieb_Click(object sender, EventArgs e)
        {
            ZeigeAntriebsParameter();
        }

        /// <summary>
        /// Opens the drive parameter form on the C axis tab with the DAT.A C axis flags set after
        /// it is built and before InitFormKosyPara runs.
        /// </summary>
        private void ZeigeAntriebsParameter()
        {
            DialogResult dr = DialogResult.Cancel;

            frmParameter frmAntriebsParameter = new frmParameter( Maschinen.LadeMaschinenBild(DAT.A.Maschine.Maschinentyp));
            // überschreiben der Werte im Upload-Form
            DAT.A.CAxisActivated            = -1; // nicht aktivieren, selbstständiges Fangen der Controls
            DAT.A.ServoCAxisActivated  = 0; // abstellen der LIVE-Ansicht der Antriebsparameter bei zugewiesenem True-Wert
            DAT.A.CheckCAchse         = -1; // erzwingen des Kontrollverhaltens
            frmAntriebsParameter.tabctrlParameter.Visible         = true;
            frmAntriebsParameter.btnOK.Visible                     = true;
            frmAntriebsParameter.btnAbbrechen.Visible         = true;
            frmAntriebsParameter.btnSpeichern.Visible         = true;
            // Einsprungpunkt im frmParameter = C-Achse
            frmAntriebsParameter.InitFormKosyPara();
            frmAntriebsParameter.tabctrlParameter.SelectedTab = frmAntriebsParameter.tbp11_C_Achse;

            // öffnen der frmParameter-Dialogbox
            dr = frmAntriebsParameter.ShowDialog();

            // Any result other than Cancel, such as OK or a save, marks the CAM data as changed
            // for frmMaster.
            if (dr != DialogResult.Cancel)
            {
                frmMaster.Flag_CAM_Changed = true;
            }

        }

        /// <summary>
        /// Each key event goes to KeyboardUtils.NurZahl before the text box processes it.
        /// </summary>
        private void tbxVorschubScan_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahl(e);
        }

        #endregion

        #region //////////////////////////////////////////////////////[Helpers]

        // Festlegen der angezeigten Texte in nccad.exe
        private void SetzeTexte()
        {
            // Controllnames & Static Labels
            this.Text                                       = TexteNccad.GetText(10448);
            // Runs last in frmMain_Load, so these texts replace the designer defaults; the numbers
            // are text identifiers passed to TexteNccad.GetText.
            gbxLiveBild.Text                              = TexteNccad.GetText(10216);
            gbxKameraauswahl.Text                     = TexteNccad.GetText(10449);
            btnStartCamera.Text                         = TexteNccad.GetText(10219);
            gbxEinstellungen.Text                     = TexteNccad.GetText(10318);
            lblScan3DsoftwarePfad.Text              = TexteNccad.GetText(10447);
            lblSpeicherpfadScanProjekte.Text          = TexteNccad.GetText(10319);
            gbxBildtyp.Text                                 = TexteNccad.GetText(10320);
            lblScanVorschub.Text                       = TexteNccad.GetText(10321);
            btnAntrieb.Text                                = TexteNccad.GetText(10322);
            btnSpeichern.Text                           = TexteNccad.GetText(4320);
            btnAbbrechen.Text                           = TexteNccad.GetText(4318);
        }// private void SetzeTexte()

        #endregion
    }
}
