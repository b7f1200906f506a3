/*
 * Shows a help page for one parameter number as a picture and, in mode 3, a text, both read from a
 * numbered subfolder of the NC_Wizard folder under the application's startup path. The constructor
 * sizes the form from the height of frmMaster.myHandSteuerung and splits the client area into a
 * picture panel on top and a text panel below. It then hands the mode to ZeigeNcWizard, which
 * picks a layout and calls LoadPicture and LoadText. Load errors show a message box and leave a
 * blank bitmap or an empty string in place.
 */
using System;
using System.Windows.Forms;

namespace nccad

{
    ///-------------------------------------------------------------------------------
    /// <summary>
    /// This Modul displays the NC-wizard.
    /// Dependend on the selected wizard mode 
    /// wizard will be displayed.
    /// </summary>
    ///-------------------------------------------------------------------------------
    public  class frmNCwizard : System.Windows.Forms.Form
    {
        #region "Konstruktor - Diese Form ist Formular spezifisch"
        ///-------------------------------------------------------------------------------
        /// <summary>
        /// With the constructor the internal variables
        /// will be intialized.
        /// </summary>
        /// 
        /// <param name="mode"></param>
        /// <param name="paramNumber"></param>
        ///-------------------------------------------------------------------------------
        public frmNCwizard( int mode, int paramNumber)
        {
            InitializeComponent();
            Mode = mode;
            ParamNumber = paramNumber;
            // The height is copied from frmMaster.myHandSteuerung, and the width is derived from
            // it. For example, a height of 700 gives a width of 344.
            Height = frmMaster.myHandSteuerung.Height;
            this.Width = Height / 2 - 6;

            
            
            // The picture panel spans the full client width and the top half of the client height.
            this.pnlBild.Width = this.ClientSize.Width;
            this.pnlBild.Height = this.ClientSize.Height / 2;
            
            
            this.pnlText.Height = this.ClientSize.Height / 2 - 5;
            this.pnlText.Width = this.ClientSize.Width - 10;
            // The text panel starts where the picture panel ends. For a client height of 677,
            // pnlBild is 338 high, so the text panel sits at y 339 with height 333.
            this.pnlText.Location = new System.Drawing.Point(5, this.ClientSize.Height-this.pnlBild.Height);
            // This must run after the layout above, because modes 1 and 2 resize the panels from
            // the current ClientSize.
            ZeigeNcWizard(Mode, ParamNumber);
        }
        #endregion

        private void ZeigeNcWizard(int mode, int paramNumber)
        {
            // Any mode other than 1, 2 or 3 loads nothing, so the form keeps the designer's
            // default label text and an empty picture.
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
            }
        }

        private string LoadText(int paramNumber)
        {
            return LoadText(paramNumber, "*.txt");
        }

        private string LoadText(int paramNumber, string extension)
        {
            string s = "";
            // The full folder path is built as StartupPath, then NC_Wizard, then the parameter
            // number.
            string currentDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, NCwizardFolder);

            string destFile = "";

            try
            {
                currentDirectory = System.IO.Path.Combine(currentDirectory, paramNumber.ToString());

                // Load content
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(currentDirectory);
                System.IO.FileInfo[] fil = dir.GetFiles(extension);
                // Only the first file that GetFiles returns is used, and any other matching files
                // are ignored.
                foreach (System.IO.FileInfo fi in fil)
                {
                    destFile = System.IO.Path.Combine(currentDirectory, fi.Name);
                    break;
                }
                // If no file matched, destFile is still empty, so ReadAllText throws. The catch
                // block then reports the error and the method returns an empty string.
                s = System.IO.File.ReadAllText(destFile, System.Text.Encoding.Default);
                // When the file is empty, its path is returned in place of the text.
                if (s.Length < 1) s = destFile;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return s;
        }


        private System.Drawing.Image LoadPicture(int paramNumber, string extension)
        {
            // This blank 25x25 bitmap is what the method returns if any step below fails.
            System.Drawing.Image im = new System.Drawing.Bitmap(25, 25);
            string currentDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, NCwizardFolder);

            string destFile = "";
            try
            {
                currentDirectory = System.IO.Path.Combine(currentDirectory, paramNumber.ToString());

                // Load content
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(currentDirectory);
                // Only the first match for the pattern is read, as in LoadText.
                System.IO.FileInfo[] fil = dir.GetFiles(extension);
        
                foreach (System.IO.FileInfo fi in fil)
                {
                    destFile = System.IO.Path.Combine(currentDirectory, fi.Name);
                    break;
                }

                System.IO.FileStream sr = new System.IO.FileStream(destFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The decoded image is copied into a new Bitmap, so the result no longer depends
                // on the file stream after it is closed.
                using (System.Drawing.Image tmp = System.Drawing.Image.FromStream(sr)) im = new System.Drawing.Bitmap(tmp);
                sr.Close();
            }
            catch (Exception ex)
            {
                // The file path is appended to the error text and is empty when no file matched.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n"
                + destFile, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return im;
        }

        /// <summary>
        /// Mode 1 hides the text and lets the picture fill the whole client area.
        /// </summary>
        private void ZeigeNcWizard_Mode1(int paramNumber)
        {
            pnlText.Visible = false;
            pnlBild.Size = this.ClientSize;
            pbxBild.BackgroundImage = LoadPicture(paramNumber, "*.jpg");
        }

        private void ZeigeNcWizard_Mode2(int paramNumber)
        {
            pnlText.Visible = false;
            // Mode 2 halves the form height and narrows it by 12 before the picture fills the
            // client area. A 700-high form becomes 350.
            this.Height /= 2;
            this.Width -= 12;
            pnlBild.Size = this.ClientSize;
            pbxBild.BackgroundImage = LoadPicture(paramNumber, "*.jpg");
        }

        private void ZeigeNcWizard_Mode3(int paramNumber)
        {
            // Mode 3 keeps the constructor's split layout and replaces the designer's default
            // label text with the loaded text.
            pbxBild.BackgroundImage = LoadPicture(paramNumber, "*.jpg");
            lblText.Text = LoadText(paramNumber, "*.txt");
        }

        #region Windows Form-Designer generated code

        ///-------------------------------------------------------------------------------
        /// <summary>
        /// Form overrides dispose to clean up the component list.
        /// </summary>
        /// <param name="disposing"></param>
        ///-------------------------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        ///-------------------------------------------------------------------------------
        /// <summary>
        /// NOTE: The content between this line and the corresponding line beginning with 
        /// #endregion is managed by the Windows Form Designer. Be careful! Do not change
        /// existing code. Code may be added. It is easy to destroy forms with wrong code.
        /// </summary>
        ///-------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.pnlBild = new System.Windows.Forms.Panel();
            this.pbxBild = new System.Windows.Forms.PictureBox();
            this.pnlText = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.pnlBild.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).BeginInit();
            this.pnlText.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBild
            // 
            this.pnlBild.Controls.Add(this.pbxBild);
            this.pnlBild.Location = new System.Drawing.Point(0, 0);
            this.pnlBild.Name = "pnlBild";
            this.pnlBild.Size = new System.Drawing.Size(300, 300);
            this.pnlBild.TabIndex = 2;
            // 
            // pbxBild
            // 
            this.pbxBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxBild.Location = new System.Drawing.Point(0, 0);
            this.pbxBild.Name = "pbxBild";
            this.pbxBild.Size = new System.Drawing.Size(300, 300);
            this.pbxBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBild.TabIndex = 1;
            this.pbxBild.TabStop = false;
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.lblText);
            this.pnlText.Location = new System.Drawing.Point(5, 335);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(345, 345);
            this.pnlText.TabIndex = 3;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(345, 345);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Bewegen Sie den Fräser mit den Cursortasten.\r\nX ==> links <-> rechts\r\nY ==> " +
    "vor <-> zurück\r\n\r\nDRÜCKEN SIE DIE TASTE [F9]";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmNCwizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 676);
            this.ControlBox = false;
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.pnlBild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNCwizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NC-Wizard";
            this.pnlBild.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).EndInit();
            this.pnlText.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Mode and ParamNumber hold the constructor arguments that select the layout and the
        /// subfolder.
        /// </summary>
        private int Mode = 0;
        private int ParamNumber = 0;
        /// <summary>
        /// This is the subfolder name under the startup path where the numbered help folders are
        /// looked up.
        /// </summary>
        private string NCwizardFolder = "NC_Wizard";

        private System.Windows.Forms.Panel pnlBild;
        private System.Windows.Forms.PictureBox pbxBild;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.Label lblText;

        ///-------------------------------------------------------------------------------
        /// <summary>Required designer variable.</summary>
        ///-------------------------------------------------------------------------------
        private System.ComponentModel.IContainer components = null;

    }
}
