using System;
using System.Drawing;
using System.Windows.Forms;

namespace MISC
{
    /// <summary>
    /// The start window shown while the main form loads. ShowSplashScreen runs on its own
    /// background thread (started by frmMaster) and keeps the window's message loop there;
    /// UdpateStatusText and CloseSplashScreen are called from the loading thread and pass their
    /// work to the window's thread. Both may be called before the window exists or when no
    /// window was started at all (Develop mode): a status text is then kept for the window, and
    /// a close keeps the window from opening and returns once the window is closed. Once closed it does not open again; further
    /// closes do nothing.
    /// </summary>
    public class SplashScreen : Form
    {
        private static readonly object sync = new object();
        private static SplashScreen splash;
        private static bool geschlossen;
        private static string statusText = string.Empty;

        private Label lblTitel;
        private Label lblStatus;

        private SplashScreen()
        {
            InitializeComponent();
            lblTitel.Text = Application.ProductName + "  " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.lblTitel = new Label();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // lblTitel
            this.lblTitel.Dock = DockStyle.Fill;
            this.lblTitel.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.TextAlign = ContentAlignment.MiddleCenter;
            // lblStatus
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 28;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // SplashScreen
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 220);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Shown += new EventHandler(this.SplashScreen_Shown);
            this.ResumeLayout(false);
        }

        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            // A status text or a close that came while the window was being created is applied
            // now.
            lock (sync)
            {
                lblStatus.Text = statusText;
                if (geschlossen) Close();
            }
        }

        public static void ShowSplashScreen()
        {
            SplashScreen form;
            lock (sync)
            {
                if (geschlossen || splash != null) return;
                form = new SplashScreen();
                form.lblStatus.Text = statusText;
                splash = form;
            }
            Application.Run(form);
        }

        public static void UdpateStatusText(string Text)
        {
            lock (sync)
            {
                statusText = Text ?? string.Empty;
                SplashScreen form = splash;
                if (form != null && form.IsHandleCreated && !form.IsDisposed)
                {
                    string text = statusText;
                    form.BeginInvoke((MethodInvoker)delegate { form.lblStatus.Text = text; });
                }
            }
        }

        public static void CloseSplashScreen()
        {
            SplashScreen form;
            lock (sync)
            {
                if (geschlossen) return;
                geschlossen = true;
                form = splash;
            }
            // The close waits until the window's thread has closed it: a dialog that the loading
            // thread opens next goes through the open forms, which the close changes.
            if (form != null && form.IsHandleCreated && !form.IsDisposed)
                form.Invoke((MethodInvoker)delegate { form.Close(); });
        }
    }
}
