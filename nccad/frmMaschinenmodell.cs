/*
 * Stores DAT.A.Maschine's model number, work table and rotary axes as XML and edits them in a
 * dialog. LoadEinstellungen copies a stored file into DAT.A.Maschine. OnLoad shows the current
 * values in a number box and two structure editors. OK writes the edits back into DAT.A.Maschine
 * and then rewrites the file. Reading and writing both go through the nested Einstellungen class,
 * so its public fields set the XML layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// The machine model of the 3D view and the simulation (DAT.A.Maschine): the model number,
    /// the work table (Arbeitsplatte) and the rotary axes (Drehachsen; frmBesonderes edits the
    /// same rotary axis data). The settings are kept in the parameter folder
    /// (Maschinenmodell.xml beside the application parameter file): LoadEinstellungen, called
    /// at start, reads them back; OK stores them.
    /// </summary>
    public class frmMaschinenmodell : Form
    {
        /// <summary>What the settings file holds: the parts of DAT.A.Maschine these dialogs edit.</summary>
        public class Einstellungen
        {
            /// <summary>
            /// XmlSerializer writes and reads these public fields by name, so renaming one leaves
            /// that value at its default when an older file is loaded.
            /// </summary>
            public int Maschinenmodell;
            public STRUDAT.Strukturen.ARBEITSPLATTE Arbeitsplatte;
            public STRUDAT.Strukturen.DREHACHSEN Drehachsen;
        }

        private StrukturEditor edtArbeitsplatte;
        private StrukturEditor edtDrehachsen;
        private NumericUpDown numModell;
        private Button btnOK;
        private Button btnAbbrechen;

        public frmMaschinenmodell()
        {
            InitializeComponent();
            Text = TexteNccad.GetText("Maschinenmodell");
            btnOK.Text = TexteNccad.GetText(3834);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
        }

        internal static string Datei
        {
            get { return Path.Combine(DAT.A.AppParamFilePath, "Maschinenmodell.xml"); }
        }

        /// <summary>Reads the stored machine model into DAT.A.Maschine; without a file the defaults stay.</summary>
        public void LoadEinstellungen()
        {
            // A missing file returns before any assignment, so DAT.A.Maschine keeps the values it
            // already holds.
            if (!File.Exists(Datei))
                return;
            try
            {
                Einstellungen E;
                // Only InvalidOperationException is caught, which is how XmlSerializer reports
                // malformed content; I/O errors such as a locked file still propagate.
                using (FileStream S = File.OpenRead(Datei))
                    E = (Einstellungen)new XmlSerializer(typeof(Einstellungen)).Deserialize(S);
                // The assignments run only after deserialization has succeeded, so a damaged file
                // never leaves DAT.A.Maschine partly updated.
                DAT.A.Maschine.Maschinenmodell = E.Maschinenmodell;
                DAT.A.Maschine.Arbeitsplatte = E.Arbeitsplatte;
                DAT.A.Maschine.Drehachsen = E.Drehachsen;
            }
            catch (InvalidOperationException)
            {
                // A damaged file leaves the defaults.
            }
        }

        /// <summary>Stores DAT.A.Maschine's model, work table and rotary axes in the settings file.</summary>
        internal static void SpeichereEinstellungen()
        {
            Einstellungen E = new Einstellungen
            {
                Maschinenmodell = DAT.A.Maschine.Maschinenmodell,
                Arbeitsplatte = DAT.A.Maschine.Arbeitsplatte,
                Drehachsen = DAT.A.Maschine.Drehachsen,
            };
            // This creates the parameter folder if it is missing, and File.Create then overwrites
            // any earlier file.
            Directory.CreateDirectory(Path.GetDirectoryName(Datei));
            using (FileStream S = File.Create(Datei))
                new XmlSerializer(typeof(Einstellungen)).Serialize(S, E);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The stored number is clamped because a Value outside 0..100 throws; 250 shows as
            // 100, and OK would then save 100.
            numModell.Value = Math.Max(numModell.Minimum, Math.Min(numModell.Maximum, DAT.A.Maschine.Maschinenmodell));
            edtArbeitsplatte.Anzeigen(DAT.A.Maschine.Arbeitsplatte);
            edtDrehachsen.Anzeigen(DAT.A.Maschine.Drehachsen);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both editors fill object-typed locals, which are cast back below, so DAT.A.Maschine
            // is assigned only after both have written their values.
            object Platte = DAT.A.Maschine.Arbeitsplatte;
            edtArbeitsplatte.Uebernehmen(Platte);
            object Achsen = DAT.A.Maschine.Drehachsen;
            edtDrehachsen.Uebernehmen(Achsen);
            DAT.A.Maschine.Maschinenmodell = (int)numModell.Value;
            DAT.A.Maschine.Arbeitsplatte = (STRUDAT.Strukturen.ARBEITSPLATTE)Platte;
            DAT.A.Maschine.Drehachsen = (STRUDAT.Strukturen.DREHACHSEN)Achsen;
            // A failing write throws here, before DialogResult is set, so the dialog stays open.
            SpeichereEinstellungen();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel closes through its DialogResult alone, leaving DAT.A.Maschine and the file
        /// unchanged.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblModell = new Label { Text = TexteNccad.GetText("Maschinenmodell"), Name = "lblModell" };
            numModell = new NumericUpDown { Minimum = 0, Maximum = 100, Name = "numModell" };
            edtArbeitsplatte = new StrukturEditor(typeof(STRUDAT.Strukturen.ARBEITSPLATTE), false) { Name = "edtArbeitsplatte" };
            edtDrehachsen = new StrukturEditor(typeof(STRUDAT.Strukturen.DREHACHSEN), false) { Name = "edtDrehachsen" };
            btnOK = new Button { Name = "btnOK" };
            btnAbbrechen = new Button { Name = "btnAbbrechen" };
            SuspendLayout();
            lblModell.SetBounds(12, 12, 200, 20);
            numModell.SetBounds(220, 10, 110, 20);
            edtArbeitsplatte.SetBounds(8, 40, 350, 480);
            edtDrehachsen.SetBounds(365, 40, 350, 480);
            btnOK.SetBounds(530, 530, 85, 25);
            btnOK.Click += btnOK_Click;
            btnAbbrechen.SetBounds(625, 530, 85, 25);
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblModell, numModell, edtArbeitsplatte, edtDrehachsen, btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(724, 566);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmMaschinenmodell";
            ResumeLayout(false);
        }
    }
}
