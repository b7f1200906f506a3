/*
 * Lets the user edit eight drawing colours that DAT.A holds as float arrays. The constructor
 * builds one label and swatch per colour through Feld, which converts the array to a Color with
 * AlsFarbe. Clicking a swatch opens the shared ColorDialog, and OK converts every swatch back into
 * the same arrays with Uebernehmen. Cancel closes without touching DAT.A, because the swatches
 * only hold Color copies.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Colours of the drawing view: one swatch per colour of DAT.A (paper, selected and loaded
    /// part, main and minor grid, the two individual workpiece colours, STL bodies). The swatches
    /// start with the colours in DAT.A; a click picks a new colour, OK writes all swatches back as
    /// RGB in 0..1 (the alpha of each colour is kept).
    /// </summary>
    public class frmFarben : Form
    {
        public PictureBox Color_PaperCAD;
        public PictureBox Color_ZT_selektiert;
        public PictureBox Color_ZT_geladen;
        public PictureBox Color_GitterHaupt;
        public PictureBox Color_GitterNeben;
        public PictureBox picColor_WerkstueckIndiv1;
        public PictureBox picColor_WerkstueckIndiv2;
        public PictureBox picColorSTL;
        private Button btnOK;
        private Button btnAbbrechen;
        private ColorDialog colorDialog1;

        public frmFarben()
        {
            colorDialog1 = new ColorDialog();
            SuspendLayout();
            // Running row position; each Feld call adds 30, so after eight swatches y is 252, the
            // buttons sit at 260 and the client height is 296.
            int y = 12;
            Color_PaperCAD = Feld("Color_PaperCAD", DAT.A.OPGL_ColorZeichenpapier, ref y);
            Color_ZT_selektiert = Feld("Color_ZT_selektiert", DAT.A.OPGL_ColorSelectObject, ref y);
            Color_ZT_geladen = Feld("Color_ZT_geladen", DAT.A.OPGL_ColorLoadObject, ref y);
            Color_GitterHaupt = Feld("Color_GitterHaupt", DAT.A.OPGL_ColorGitterHaupt, ref y);
            Color_GitterNeben = Feld("Color_GitterNeben", DAT.A.OPGL_ColorGitterNeben, ref y);
            picColor_WerkstueckIndiv1 = Feld("picColor_WerkstueckIndiv1", DAT.A.OPGL_ColorWerkstueckIndiv1, ref y);
            picColor_WerkstueckIndiv2 = Feld("picColor_WerkstueckIndiv2", DAT.A.OPGL_ColorWerkstueckIndiv2, ref y);
            picColorSTL = Feld("picColorSTL", DAT.A.OPGL_ColorSTL, ref y);
            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(120, y + 8);
            btnOK.Click += btnOK_Click;
            btnAbbrechen = new Button();
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Text = "Cancel";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(200, y + 8);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(290, y + 44);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFarben";
            Text = "frmFarben";
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds one label showing name and one clickable swatch at row y, then moves y on to the
        /// next row.
        /// </summary>
        private PictureBox Feld(string name, float[] farbe, ref int y)
        {
            Label l = new Label();
            l.Name = "lbl" + name;
            l.Text = name;
            l.Location = new Point(12, y + 4);
            l.Size = new Size(180, 20);
            PictureBox p = new PictureBox();
            p.Name = name;
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Location = new Point(200, y);
            p.Size = new Size(76, 24);
            p.BackColor = AlsFarbe(farbe);
            p.Click += Farbfeld_Click;
            Controls.Add(l);
            Controls.Add(p);
            y += 30;
            return p;
        }

        private static Color AlsFarbe(float[] f)
        {
            // Scales each 0..1 component by 255 and truncates, so 0.5 gives 127; a component
            // outside 0..1 gives a value FromArgb rejects with an ArgumentException. Only the
            // first three entries are read.
            return Color.FromArgb((int)(f[0] * 255), (int)(f[1] * 255), (int)(f[2] * 255));
        }

        /// <summary>
        /// Writes only entries 0 to 2, so any further entry, such as an alpha value, stays as it
        /// was.
        /// </summary>
        private static void Uebernehmen(Color c, float[] f)
        {
            f[0] = c.R / 255f;
            f[1] = c.G / 255f;
            f[2] = c.B / 255f;
        }

        private void Farbfeld_Click(object sender, System.EventArgs e)
        {
            // Every swatch's Click is routed here, and sender is the swatch that was clicked.
            PictureBox p = (PictureBox)sender;
            // The dialog opens on the swatch's current colour; cancelling it leaves the swatch
            // unchanged.
            colorDialog1.Color = p.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                p.BackColor = colorDialog1.Color;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Every colour is rewritten, unchanged ones included, so a stored 0.5 comes back as
            // 127/255, about 0.498.
            Uebernehmen(Color_PaperCAD.BackColor, DAT.A.OPGL_ColorZeichenpapier);
            Uebernehmen(Color_ZT_selektiert.BackColor, DAT.A.OPGL_ColorSelectObject);
            Uebernehmen(Color_ZT_geladen.BackColor, DAT.A.OPGL_ColorLoadObject);
            Uebernehmen(Color_GitterHaupt.BackColor, DAT.A.OPGL_ColorGitterHaupt);
            Uebernehmen(Color_GitterNeben.BackColor, DAT.A.OPGL_ColorGitterNeben);
            Uebernehmen(picColor_WerkstueckIndiv1.BackColor, DAT.A.OPGL_ColorWerkstueckIndiv1);
            Uebernehmen(picColor_WerkstueckIndiv2.BackColor, DAT.A.OPGL_ColorWerkstueckIndiv2);
            Uebernehmen(picColorSTL.BackColor, DAT.A.OPGL_ColorSTL);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
