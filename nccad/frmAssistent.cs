using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// The dialog assistant of the help menu for the topic in DAT.A.AssistentThema: its pages
    /// (tabctrlAssistent) show a hint picture with its text (ShowPictureText). Closing keeps the
    /// window position for the next assistant (DAT.A.Window_WizardDialog_Left/Top).
    /// </summary>
    public class frmAssistent : Form
    {
        private const int Seiten = 5;
        internal TabControl tabctrlAssistent;
        private readonly PictureBox[] picBild = new PictureBox[Seiten];
        private readonly Label[] lblText = new Label[Seiten];

        public frmAssistent()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = DAT.A.AssistentThema;
        }

        /// <summary>Shows hint picture Nr with its text on the page that is selected.</summary>
        internal void ShowPictureText(object sender, EventArgs e, int Nr)
        {
            int Seite = Math.Max(0, tabctrlAssistent.SelectedIndex);
            picBild[Seite].Image = ResNccad.Allgemein.GetImageHinweisbilder(Nr);
            lblText[Seite].Text = ResNccad.Texte.GetTextHinweisbilder(Nr);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            DAT.A.Window_WizardDialog_Left = Left;
            DAT.A.Window_WizardDialog_Top = Top;
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            tabctrlAssistent = new TabControl();
            SuspendLayout();
            tabctrlAssistent.Dock = DockStyle.Fill;
            tabctrlAssistent.Name = "tabctrlAssistent";
            for (int i = 0; i < Seiten; i++)
            {
                TabPage Seite = new TabPage((i + 1).ToString());
                picBild[i] = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Name = "picBild" + (i + 1) };
                lblText[i] = new Label { Dock = DockStyle.Bottom, Height = 80, Name = "lblText" + (i + 1) };
                Seite.Controls.Add(picBild[i]);
                Seite.Controls.Add(lblText[i]);
                tabctrlAssistent.TabPages.Add(Seite);
            }
            ClientSize = new Size(520, 440);
            Controls.Add(tabctrlAssistent);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            Name = "frmAssistent";
            ResumeLayout(false);
        }
    }
}
