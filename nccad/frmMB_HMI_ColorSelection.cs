/*
 * Edits seven colors kept in DAT.A.MB_HMI_Status, plus a wallpaper image, through seven 25x25
 * picture boxes that serve as color swatches. Load copies the stored colors into the swatches. The
 * color, transparent and default buttons change only the swatches, and OK writes all seven back
 * while Cancel discards them. SelectColor and SetTransparent share integer codes: 1 ground, 2
 * header/footer, 3 panel 600, 4 touch panels, 5 labels, 6 picture boxes, 7 text color. A chosen or
 * removed wallpaper waits in the static imgWallpaper until OK copies it to DAT.A.imgWallpaper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Zusammenfassung für ColorSelection.
    /// </summary>
    public partial class frmMB_HMI_ColorSelection : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Static, so the pending wallpaper outlives this dialog instance. It is reset to null on
        /// each opening, and OK only copies it when a wallpaper button was used.
        /// </summary>
        public static Bitmap imgWallpaper;
        
        public frmMB_HMI_ColorSelection()
        {
            InitializeComponent();
        }


        private void frmMB_HMI_ColorSelection_Load(object sender, System.EventArgs e)
        {
            // Without this reset, a wallpaper picked in an earlier opening that was then cancelled
            // would still be applied by a later OK.
            imgWallpaper = null;
            // From here on, the swatch BackColor values are the working copy, and DAT.A is not
            // touched again until OK.
            this.pbxGrund.BackColor = DAT.A.MB_HMI_Status.bckClr_Groundpanels;
            this.pbxHeaderFooter.BackColor = DAT.A.MB_HMI_Status.bckClr_Headfootpanels;
            this.pbxPnl600.BackColor = DAT.A.MB_HMI_Status.bckClr_Panels600;
            this.pbxTchPanels.BackColor = DAT.A.MB_HMI_Status.bckClr_Touchpanels;
            this.pbxLabels.BackColor = DAT.A.MB_HMI_Status.bckClr_Labels;
            this.pbxPictureBoxes.BackColor = DAT.A.MB_HMI_Status.bckClr_PictureBoxes;
            this.pbxTextColor.BackColor = DAT.A.MB_HMI_Status.foreClr_Labels;
        }
        #region Click-Eventhandler für OK/Cancel/Transparent

        private void btnOK_Cancel_Click(object sender, System.EventArgs e)
        {
            // OK and Cancel share this handler, so the button text decides which was pressed; if
            // btnOK's Text changes, OK acts like Cancel.
            if ((sender as System.Windows.Forms.Button).Text == "OK")
            {
                DAT.A.MB_HMI_Status.bckClr_Groundpanels = this.pbxGrund.BackColor;
                DAT.A.MB_HMI_Status.bckClr_Headfootpanels = this.pbxHeaderFooter.BackColor;
                DAT.A.MB_HMI_Status.bckClr_Panels600 = this.pbxPnl600.BackColor;
                DAT.A.MB_HMI_Status.bckClr_Touchpanels = this.pbxTchPanels.BackColor;
                DAT.A.MB_HMI_Status.bckClr_Labels = this.pbxLabels.BackColor;
                DAT.A.MB_HMI_Status.bckClr_PictureBoxes = this.pbxPictureBoxes.BackColor;
                DAT.A.MB_HMI_Status.foreClr_Labels = this.pbxTextColor.BackColor;
                // This is null if neither wallpaper button was pressed in this opening; then the
                // current wallpaper is kept. After a removal, it is the blank bitmap.
                if (imgWallpaper != null)
                    DAT.A.imgWallpaper = imgWallpaper;
            }
            // Runs for both buttons; with ControlBox false the form has no title-bar close box, so
            // these two buttons are how it is left.
            this.Close();
        }
        private void btnDegaultColors_Click(object sender, System.EventArgs e)
        {
            // These defaults change only the swatches and take effect on OK; the pending wallpaper
            // is left as it is.
            this.pbxGrund.BackColor = System.Drawing.Color.Gold;
            this.pbxHeaderFooter.BackColor = System.Drawing.Color.MediumTurquoise;
            this.pbxPnl600.BackColor = System.Drawing.Color.PaleGreen;
            this.pbxTchPanels.BackColor = System.Drawing.Color.LightBlue;
            this.pbxLabels.BackColor = System.Drawing.Color.LightBlue;
            this.pbxPictureBoxes.BackColor = System.Drawing.Color.LightBlue;
            this.pbxTextColor.BackColor = System.Drawing.Color.Black;
        }
        #endregion

        #region Color Picker
        /// <summary>
        /// Opens the color dialog on the swatch's current color, and writes the result back only
        /// when the dialog returns OK. With a code outside 1–7, for example 9, neither switch
        /// matches: the dialog shows the color it last held and its result is dropped.
        /// </summary>
        private void SelectColor(int controls)
        {
            switch (controls)
            {
                case 1: this.colorDialog1.Color = this.pbxGrund.BackColor; break;
                case 2: this.colorDialog1.Color = this.pbxHeaderFooter.BackColor; break;
                case 3: this.colorDialog1.Color = this.pbxPnl600.BackColor; break;
                case 4: this.colorDialog1.Color = this.pbxTchPanels.BackColor; break;
                case 5: this.colorDialog1.Color = this.pbxLabels.BackColor; break;
                case 6: this.colorDialog1.Color = this.pbxPictureBoxes.BackColor; break;
                case 7: this.colorDialog1.Color = this.pbxTextColor.BackColor; break;
            }

            // Cancelling the color dialog leaves the swatch unchanged.
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                switch (controls)
                {
                    case 1: this.pbxGrund.BackColor = this.colorDialog1.Color; break;
                    case 2: this.pbxHeaderFooter.BackColor = this.colorDialog1.Color; break;
                    case 3: this.pbxPnl600.BackColor = this.colorDialog1.Color; break;
                    case 4: this.pbxTchPanels.BackColor = this.colorDialog1.Color; break;
                    case 5: this.pbxLabels.BackColor = this.colorDialog1.Color; break;
                    case 6: this.pbxPictureBoxes.BackColor = this.colorDialog1.Color; break;
                    case 7: this.pbxTextColor.BackColor = this.colorDialog1.Color; break;
                }
            }
            return;
        }
        private void btnGrund_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(1);
        }
        private void btnHeaderFooter_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(2);
        }
        private void btnPnl600_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(3);
        }
        private void btnTchPanels_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(4);
        }
        /// <summary>
        /// Picture boxes use code 6 and labels use code 5; the codes follow the switch cases, not
        /// the on-screen order of the rows.
        /// </summary>
        private void btnPictureBoxes_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(6);
        }
        private void btnLabels_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(5);
        }
        private void btnTextColor_Click(object sender, System.EventArgs e)
        {
            this.SelectColor(7);
        }
        #endregion

        #region Transparency
        /// <summary>
        /// Codes 1–6 set their swatch to Color.Transparent; code 7 sets the text swatch to black;
        /// any other code does nothing.
        /// </summary>
        private void SetTransparent(int controls)
        {
            switch (controls)
            {
                case 1:
                    this.pbxGrund.BackColor = System.Drawing.Color.Transparent;
                    break;
                case 2:
                    this.pbxHeaderFooter.BackColor = System.Drawing.Color.Transparent;
                    break;
                case 3:
                    this.pbxPnl600.BackColor = System.Drawing.Color.Transparent;
                    break;
                case 4:
                    this.pbxTchPanels.BackColor = System.Drawing.Color.Transparent;
                    break;
                case 5:
                    this.pbxLabels.BackColor = System.Drawing.Color.Transparent;
                    break;
                case 6:
                    this.pbxPictureBoxes.BackColor = System.Drawing.Color.Transparent;
                    break;
                case 7:
                    // The text swatch is reset to black rather than made transparent; the
                    // "Default-Farbe" button reaches this case through code 7.
                    this.pbxTextColor.BackColor = System.Drawing.Color.Black;
                    break;
            }
            return;
        }
        private void btnGrundTransparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(1);
        }
        private void btnHeaderFooterTransparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(2);
        }
        private void btnPnl600Transparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(3);
        }
        private void btnTchPanelsTransparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(4);
        }
        private void btnPictureBoxesTransparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(6);
        }
        private void btnLabelsTransparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(5);
        }
        private void btnTextColorDefault_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(7);
        }
        /// <summary>
        /// Covers codes 1–6 only, so the text color is kept.
        /// </summary>
        private void btnAlleTransparent_Click(object sender, System.EventArgs e)
        {
            this.SetTransparent(1);
            this.SetTransparent(2);
            this.SetTransparent(3);
            this.SetTransparent(4);
            this.SetTransparent(6);
            this.SetTransparent(5);
        }
        #endregion

        #region Wallpaper
        /// <summary>
        /// With true, asks for an image file, shows it at once as this form's stretched background,
        /// and holds a second Bitmap loaded from the same file as the pending wallpaper. With
        /// false, the pending wallpaper becomes a blank bitmap. Cancelling the file dialog changes
        /// nothing.
        /// </summary>
        private void ChooseWallpaper(bool wallp)
        {
            // On removal this blank 1024x768 bitmap becomes the pending wallpaper, so OK replaces
            // the stored wallpaper with it instead of keeping the old one.
            Bitmap imgWallpaperRemove = new Bitmap(1024, 768);
            if (wallp == true)
            {
                OpenFileDialog fileTousbConfigFile = new OpenFileDialog();
                // Description and pattern alternate between the "|" separators; the first pair,
                // all image types, is the one selected when the dialog opens.
                fileTousbConfigFile.Filter = @"All Images|*.BMP;*.JPG;*.JPEG;*.GIF;*.TIF;*.TIFF;*.PNG|
                        BMP Files: (*.BMP;|*.BMP;|
                        JPEG Files: (*.JPG;*.JPEG;)|*.JPG;*.JPEG;|
                        GIF Files: (*.GIF)|*.GIF|
                        TIFF Files: (*.TIF;*.TIFF)|*.TIF;*.TIFF|
                        PNG Files: (*.PNG)|*.PNG|
                        All Files|*.*";

                if (fileTousbConfigFile.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    // The form background is only a preview; DAT.A.imgWallpaper is set only when
                    // OK is pressed.
                    this.BackgroundImage = (Image)new Bitmap(fileTousbConfigFile.FileName);
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                    imgWallpaper = new Bitmap(fileTousbConfigFile.FileName); 
                }
                catch (ArgumentException)
                {
                    // The Bitmap constructor throws ArgumentException when the file is not a
                    // readable image; then the pending wallpaper stays as it was.
                    return;
                }
            }
            else
                imgWallpaper = imgWallpaperRemove;

            return;
        }

        private void btnChooseWallpaper_Click(object sender, EventArgs e)
        {
            this.ChooseWallpaper(true);
        }

        /// <summary>
        /// The removal is pending like a choice: Cancel keeps the current wallpaper.
        /// </summary>
        private void btnRemWallpaper_Click(object sender, EventArgs e)
        {
            this.ChooseWallpaper(false);
        }
        #endregion
    }
}
