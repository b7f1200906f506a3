/*
 * Edits the batch list in DAT.A and switches batch processing on or off. On load the rows are
 * filled from DAT.A.BatchItems, which is created first if it is missing, and the mode radio
 * buttons are set from DAT.A.BatchMode. ModusAnzeigen then enables only the rows the chosen mode
 * uses. OK writes every row back and sets the mode and BatchActive, Off only clears BatchActive,
 * and Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Sets up the batch processing that the manual control runs at its program start
    /// (HSF, DAT.A.BatchActive): mode 1 runs the NC files of items 1 to 5 in turn, each from
    /// its workpiece zero point (StartWNP 1 to 20, 0 keeps the current one); mode 2 runs the
    /// play list file of item 0. OK switches the batch processing on, Off switches it off.
    /// </summary>
    public class frmBatchVerarbeitung : Form
    {
        /// <summary>
        /// Number of rows; the three control arrays are sized to it, and the data loops also stop
        /// at the length of DAT.A.BatchItems, whichever is smaller.
        /// </summary>
        private const int Posten = DAT.A.MaxBatchItems;
        private RadioButton rbtnListe;
        private RadioButton rbtnPlayList;
        private readonly TextBox[] txtDatei = new TextBox[Posten];
        private readonly NumericUpDown[] numWNP = new NumericUpDown[Posten];
        private readonly Button[] btnDatei = new Button[Posten];
        private Button btnOK;
        private Button btnAus;
        private Button btnAbbrechen;

        public frmBatchVerarbeitung()
        {
            InitializeComponent();
            Text = TexteNccad.GetText("Batch");
            rbtnListe.Text = DAT.A.BATCHMODE.GiveMeFive.ToString();
            rbtnPlayList.Text = DAT.A.BATCHMODE.KosyPlayList.ToString();
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
            btnAus.Text = "0";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DAT.A.BatchItems == null)
                DAT.ITEMS.InitBatchItems();
            rbtnPlayList.Checked = DAT.A.BatchMode == (int)DAT.A.BATCHMODE.KosyPlayList;
            rbtnListe.Checked = !rbtnPlayList.Checked;
            for (int i = 0; i < Posten && i < DAT.A.BatchItems.Length; i++)
            {
                txtDatei[i].Text = DAT.A.BatchItems[i].pfnDatei;
                // NumericUpDown throws when Value lies outside its 0..20 range, so the stored zero
                // point is clamped first: 25 shows as 20, -3 as 0.
                numWNP[i].Value = Math.Max(0, Math.Min(20, DAT.A.BatchItems[i].StartWNP));
            }
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // enabled states are set here once explicitly.
            ModusAnzeigen(null, EventArgs.Empty);
        }

        /// <summary>Mode 1 uses items 1 to 5, mode 2 only the play list of item 0.</summary>
        private void ModusAnzeigen(object sender, EventArgs e)
        {
            // Hooked only to rbtnListe.CheckedChanged, which still fires when rbtnPlayList is
            // picked, because the two radio buttons share a container and uncheck each other.
            for (int i = 0; i < Posten; i++)
            {
                // Play list enables only row 0, list mode enables rows 1 and up; the zero point of
                // row 0 is never editable.
                bool Aktiv = rbtnPlayList.Checked ? i == 0 : i > 0;
                txtDatei[i].Enabled = Aktiv;
                btnDatei[i].Enabled = Aktiv;
                numWNP[i].Enabled = Aktiv && i > 0;
            }
        }

        private void btnDatei_Click(object sender, EventArgs e)
        {
            // Finds the row of the clicked browse button by its position in btnDatei.
            int i = Array.IndexOf(btnDatei, sender as Button);
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                Dialog.InitialDirectory = DAT.A.Pfade.pCNCpfad;
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                    txtDatei[i].Text = Dialog.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disabled rows are written too, with the values they were loaded with; paths are
            // trimmed and ProcessStatus is reset to 0 on each row.
            for (int i = 0; i < Posten && i < DAT.A.BatchItems.Length; i++)
            {
                DAT.A.BatchItems[i].pfnDatei = txtDatei[i].Text.Trim();
                DAT.A.BatchItems[i].StartWNP = (int)numWNP[i].Value;
                DAT.A.BatchItems[i].ProcessStatus = 0;
            }
            DAT.A.BatchMode = (int)(rbtnPlayList.Checked ? DAT.A.BATCHMODE.KosyPlayList : DAT.A.BATCHMODE.GiveMeFive);
            DAT.A.BatchActive = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAus_Click(object sender, EventArgs e)
        {
            DAT.A.BatchActive = false;
            // Returns OK just as OK does, so only BatchActive tells the two apart; items and mode
            // stay as stored.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            rbtnListe = new RadioButton { Name = "rbtnListe" };
            rbtnPlayList = new RadioButton { Name = "rbtnPlayList" };
            btnOK = new Button { Name = "btnOK" };
            btnAus = new Button { Name = "btnAus" };
            btnAbbrechen = new Button { Name = "btnAbbrechen", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            rbtnListe.SetBounds(12, 10, 200, 22);
            rbtnListe.CheckedChanged += ModusAnzeigen;
            rbtnPlayList.SetBounds(220, 10, 200, 22);
            Controls.Add(rbtnListe);
            Controls.Add(rbtnPlayList);
            for (int i = 0; i < Posten; i++)
            {
                int y = 42 + i * 28;
                Label Nr = new Label { Text = i.ToString(CultureInfo.InvariantCulture), Name = "lblPosten" + i };
                Nr.SetBounds(12, y + 3, 20, 20);
                txtDatei[i] = new TextBox { Name = "txtDatei" + i };
                txtDatei[i].SetBounds(35, y, 330, 20);
                btnDatei[i] = new Button { Name = "btnDatei" + i, Text = "..." };
                btnDatei[i].SetBounds(370, y - 1, 30, 22);
                btnDatei[i].Click += btnDatei_Click;
                numWNP[i] = new NumericUpDown { Name = "numWNP" + i, Minimum = 0, Maximum = 20 };
                numWNP[i].SetBounds(410, y, 50, 20);
                Controls.AddRange(new Control[] { Nr, txtDatei[i], btnDatei[i], numWNP[i] });
            }
            int yKnopf = 42 + Posten * 28 + 10;
            btnAus.SetBounds(12, yKnopf, 85, 25);
            btnAus.Click += btnAus_Click;
            btnOK.SetBounds(280, yKnopf, 85, 25);
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(375, yKnopf, 85, 25);
            Controls.AddRange(new Control[] { btnAus, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(472, yKnopf + 37);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmBatchVerarbeitung";
            ResumeLayout(false);
        }
    }
}
