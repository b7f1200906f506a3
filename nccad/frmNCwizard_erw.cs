/*
 * Shows a help window built from files in a numbered subfolder of "NC_Wizard" under the
 * application start folder. The constructor copies its height from frmMaster.myHandSteuerung, puts
 * the image panel on the upper half and the text panel on the lower half, then picks a layout by
 * mode. Mode 1 shows only the image over the whole window, mode 2 does the same at half height,
 * and mode 3 shows the image and the text. Any other mode keeps the split layout and loads
 * nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmNCwizard_erw : Form
    {
        // Parameter ncWizard
        int Mode = 0;
        int ParamNumber = 0;

        // Ordner
        private string NCwizardFolder = "NC_Wizard";

        /// <summary>
        /// InitializeComponent must run first because the sizing below changes the controls it
        /// creates. The mode layouts run last and can override this split.
        /// </summary>
        public frmNCwizard_erw(int mode, int paramNumber)
        {
            InitializeComponent();
            // Parameter ncWizard
            Mode = mode;
            ParamNumber = paramNumber;
            // Größe ist nicht fest vorgegeben
            this.Height = frmMaster.myHandSteuerung.Height;
            pnlBild.Width = this.ClientSize.Width;
            pnlBild.Height = this.ClientSize.Height / 2;
            pnlText.Height = (this.ClientSize.Height / 2) - 5;
            pnlText.Width = this.ClientSize.Width - 10;

            // The text panel starts where the image panel ends. For example, a client height of
            // 676 gives a 338-pixel image panel and a text panel at y = 338 with height 333.
            pnlText.Location = new Point(5, this.ClientSize.Height - pnlBild.Height);
            ZeigeNcWizard(Mode, ParamNumber);

        }
        private void ZeigeNcWizard (int mode, int paramNumber)
        {
            // A mode with no case leaves the default picture box and label content in place.
            switch (mode)
            {
                case 1:
                    ZeigeNcWizard_Mode1(paramNumber);
                    break;
                case 2:
                    ZeigeNcWizard_Mode2(paramNumber);
                    break;
                case 3:
                    ZeigeNcWizard_Mode3(paramNumber);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Uses "*.txt" as the default file pattern.
        /// </summary>
        private string LoadText(int paramNumber)
        {
            return LoadText(paramNumber, "*.txt");
        }
        /// <summary>
        /// Reads the first file that matches the pattern. If nothing matches, f stays empty and
        /// reading it throws, so the user sees a message and gets an empty string. An empty file
        /// returns its own path instead.
        /// </summary>
        private string LoadText(int paramNumber, string extension)
        {
            string text = "";
            string thePath = Path.Combine(Application.StartupPath, NCwizardFolder);
            string f = "";

            try
            {
                thePath = Path.Combine(thePath, paramNumber.ToString());
                DirectoryInfo di = new DirectoryInfo(thePath);

                foreach (var fl in di.GetFiles(extension))
                {
                    f = Path.Combine(thePath, fl.Name);
                    break;
                }

                text = File.ReadAllText(f, System.Text.Encoding.Default);

                if (text.Length < 1) text = f;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return text;
        }
        /// <summary>
        /// The 25×25 blank bitmap is what comes back if loading fails, so callers always get an
        /// image.
        /// </summary>
        private Image LoadPicture(int paramNumber, string extension)
        {
            Image pic = new Bitmap(25, 25);
            string thePath = Path.Combine(Application.StartupPath, NCwizardFolder);
            string f = "";

            try
            {
                thePath = Path.Combine(thePath, paramNumber.ToString());
                DirectoryInfo di = new DirectoryInfo(thePath);

                foreach (var fl in di.GetFiles(extension))
                {
                    f = Path.Combine(thePath, fl.Name);
                    break;
                }

                // Picturebox to stream (continue loading when form closed)(read only)
                FileStream fs = new FileStream(f, FileMode.Open, FileAccess.Read);
                // Copying into a new Bitmap lets the file stream be closed. An image read straight
                // from a stream needs that stream to stay open.
                using (Image tmp = Image.FromStream(fs)) pic = new Bitmap(tmp);
                fs.Close();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n" + f, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return pic;
        }
        private void ZeigeNcWizard_Mode1(int paramNumber)
        {
            // Textfenster ausblenden
            pnlText.Visible = false;
            // Bildschirm in ganzer Größe
            pnlBild.Size = this.ClientSize;

            pbxBild.BackgroundImage = LoadPicture(paramNumber, "*.jpg");

            
        }
        /// <summary>
        /// Both size changes happen before the image panel takes the new client size.
        /// </summary>
        private void ZeigeNcWizard_Mode2(int paramNumber)
        {
            // Textfenster ausblenden
            pnlText.Visible = false;
            // Bildschirm in halber Größe
            this.Height = this.Height / 2;
            this.Width = this.Width - 12;
            pnlBild.Size = this.ClientSize;

            pbxBild.BackgroundImage = LoadPicture(paramNumber, "*.jpg");


        }
        /// <summary>
        /// Keeps the split layout from the constructor. The image and the text come from the same
        /// numbered folder.
        /// </summary>
        private void ZeigeNcWizard_Mode3(int paramNumber)
        {
            // Bild zeigen
            pbxBild.BackgroundImage = LoadPicture(paramNumber, "*.jpg");

            // Text zeigen
            lblText.Text = LoadText(paramNumber, "*.txt");
        }


        private void frmNCwizard_erw_Load(object sender, EventArgs e)
        {

        }
    }
}
