/*
 * Shows and edits a table of twenty lathe tool slots, T1 to T20, split over two tab pages, each
 * row holding a Z value, an X value, a width, a name, a geometry button and a remove button. On
 * Load the boxes are filled from the shared A.ToolsPos entries 1..20, and mode flags on A lock,
 * hide or disable parts of the form. Save parses the boxes back into A.ToolsPos, writes the
 * private ini file and marks the current file as changed. Clear table zeroes A.ToolsPos directly
 * and saves at once. The geometry button opens frmLatheGeo on A.myLatheToolTemp and stores the
 * result in A.myLatheTool for that slot. All per-row controls live in parallel arrays, so array
 * index k always means tool T(k+1).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CodeConverter;
using DAT;
using DEV_UTILS;
using KOSY_UTILS;
using MISC;
using Sprache_nccad;
using CM_M;

namespace nccad
{
    /// <summary>
    /// Rows are matched across the parallel arrays by position, so every array built in the
    /// constructor must list its controls in tool order 1..20.
    /// </summary>
    public class frmToolLathe : Form
    {

        #region UserSection

        /// <summary>
        /// Backs A.ToolsPos[i].Size; these boxes sit under the "Länge Z" header at x=89.
        /// </summary>
        private readonly TextBox[] Durchmesser;
        /// <summary>
        /// Backs A.ToolsPos[i].Length; these boxes sit under the "Länge X" header at x=174.
        /// </summary>
        private readonly TextBox[] Laenge;
        /// <summary>
        /// Backs A.ToolsPos[i].Width, the "Breite" column.
        /// </summary>
        private readonly TextBox[] Breite;
        private readonly TextBox[] WekzeugName;

        private readonly Button[] Entfernen;
        private readonly Button[] GeometrieAendern;

        /// <summary>
        /// Row captions; SetzeTexte fills entry k with the text for "T" + (k+1).
        /// </summary>
        private readonly Label[] Werkzeuge;
        /// <summary>
        /// Forty labels: entries 0..19 are the Z-column unit labels, 20..39 the X-column ones. The
        /// width column's unit labels (label1..label10, label12..label21) are not in this array.
        /// </summary>
        private readonly Label[] Units;


        private readonly StringUtils mySU = new StringUtils();
        private readonly TextDatei myTD = new TextDatei();

        #endregion UserSection


        #region Constructor

        /// <summary>
        /// The arrays can only be built after InitializeComponent, because the designer fields are
        /// null until then.
        /// </summary>
        public frmToolLathe()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();

            // The twenty-element length of these arrays is what the 1..20 loops below rely on when
            // they index with i - 1.
            Durchmesser = new[]
            {
                txtWzDiam1, txtWzDiam2, txtWzDiam3, txtWzDiam4, txtWzDiam5, txtWzDiam6,
                txtWzDiam7, txtWzDiam8, txtWzDiam9, txtWzDiam10,txtWzDiam11, txtWzDiam12,
                txtWzDiam13, txtWzDiam14, txtWzDiam15, txtWzDiam16,txtWzDiam17, txtWzDiam18,
                txtWzDiam19, txtWzDiam20
            };

            Laenge = new[]
                {
                    txtWzLength1, txtWzLength2, txtWzLength3, txtWzLength4, txtWzLength5, txtWzLength6,
                    txtWzLength7, txtWzLength8, txtWzLength9, txtWzLength10,txtWzLength11, txtWzLength12,
                    txtWzLength13, txtWzLength14, txtWzLength15, txtWzLength16,txtWzLength17, txtWzLength18,
                    txtWzLength19, txtWzLength20
                };

            Breite = new[]
                {
                    txtGeometrie1, txtGeometrie2, txtGeometrie3, txtGeometrie4, txtGeometrie5, txtGeometrie6,
                    txtGeometrie7, txtGeometrie8, txtGeometrie9, txtGeometrie10,txtGeometrie11, txtGeometrie12,
                    txtGeometrie13, txtGeometrie14, txtGeometrie15, txtGeometrie16,txtGeometrie17, txtGeometrie18,
                    txtGeometrie19, txtGeometrie20
                };

            Werkzeuge = new[]
            {
                lblWerkzeugT1, lblWerkzeugT2, lblWerkzeugT3, lblWerkzeugT4, lblWerkzeugT5, lblWerkzeugT6,
                lblWerkzeugT7, lblWerkzeugT8, lblWerkzeugT9, lblWerkzeugT10, lblWerkzeugT11, lblWerkzeugT12,
                lblWerkzeugT13, lblWerkzeugT14, lblWerkzeugT15, lblWerkzeugT16, lblWerkzeugT17, lblWerkzeugT18,
                lblWerkzeugT19, lblWerkzeugT20
            };

            Units = new[]
                {
                    lblMMDurchmesser1, lblMMDurchmesser2, lblMMDurchmesser3, lblMMDurchmesser4, lblMMDurchmesser5, lblMMDurchmesser6,
                    lblMMDurchmesser7, lblMMDurchmesser8, lblMMDurchmesser9, lblMMDurchmesser10,lblMMDurchmesser11, lblMMDurchmesser12,
                    lblMMDurchmesser13, lblMMDurchmesser14, lblMMDurchmesser15, lblMMDurchmesser16,lblMMDurchmesser17, lblMMDurchmesser18,
                    lblMMDurchmesser19, lblMMDurchmesser20,

                    lblMMLaenge1, lblMMLaenge2, lblMMLaenge3, lblMMLaenge4,lblMMLaenge5, lblMMLaenge6,
                    lblMMLaenge7, lblMMLaenge8, lblMMLaenge9, lblMMLaenge10, lblMMLaenge11, lblMMLaenge12,
                    lblMMLaenge13, lblMMLaenge14, lblMMLaenge15, lblMMLaenge16, lblMMLaenge17, lblMMLaenge18,
                    lblMMLaenge19, lblMMLaenge20
                };


            WekzeugName = new[]
                {
                    txtNameT1, txtNameT2, txtNameT3, txtNameT4, txtNameT5, txtNameT6,
                    txtNameT7, txtNameT8, txtNameT9, txtNameT10, txtNameT11, txtNameT12,
                    txtNameT13, txtNameT14, txtNameT15, txtNameT16, txtNameT17, txtNameT18,
                    txtNameT19, txtNameT20
                };

            GeometrieAendern = new[]
            {
                btnGeoTool1, btnGeoTool2, btnGeoTool3, btnGeoTool4, btnGeoTool5, btnGeoTool6, btnGeoTool7, btnGeoTool8, btnGeoTool9, btnGeoTool10,
                btnGeoTool11, btnGeoTool12,  btnGeoTool13, btnGeoTool14,  btnGeoTool15, btnGeoTool16, btnGeoTool17, btnGeoTool18,  btnGeoTool19, btnGeoTool20
            };

            Entfernen = new[]
            {
                btnEntfernen1, btnEntfernen2, btnEntfernen3, btnEntfernen4, btnEntfernen5, btnEntfernen6, btnEntfernen7, btnEntfernen8, btnEntfernen9, btnEntfernen10, 
                btnEntfernen11, btnEntfernen12, btnEntfernen13, btnEntfernen14, btnEntfernen15, btnEntfernen16, btnEntfernen17, btnEntfernen18, btnEntfernen19, btnEntfernen20
            };


            // Text Leave:
            foreach (var text in Durchmesser)
                text.Leave += allTxt_Leave;
            foreach (var text in Laenge)
                text.Leave += allTxt_Leave;
            foreach (var text in Breite)
                text.Leave += allTxt_Leave;

            // Button Click:
            foreach (var button in GeometrieAendern)
                button.Click += GeometrieAendern_Click;
            foreach (var button in Entfernen)
                button.Click += Entfernen_Click;

            // KeyDown:
            foreach (var text in Durchmesser)
                text.KeyDown += allTxt_KeyDown;
            foreach (var text in Laenge)
                text.KeyDown += allTxt_KeyDown;
            foreach (var text in Breite)
                text.KeyDown += allTxt_KeyDown;
        }

        #endregion Constructor



        #region Functions



        #endregion Functions

        #region Form

        // Form Load:
        private void frmToolLathe_Load(object sender, EventArgs e)
        {
            // SetzeTexte runs first so the title it sets can be overridden below in the Bestücken
            // case.
            SetzeTexte();

            // A.ToolsPos is read from index 1 to 20, and box i - 1 shows slot i; entry 0 of
            // A.ToolsPos is not touched by this form.
            for (int i = 1; i < 21; i++)
            {
                Durchmesser[i - 1].Text = StringUtils.DoubleInString(A.ToolsPos[i].Size);
                Laenge[i - 1].Text = StringUtils.DoubleInString(A.ToolsPos[i].Length);
                Breite[i - 1].Text = StringUtils.DoubleInString(A.ToolsPos[i].Width);
                WekzeugName[i - 1].Text = A.ToolsPos[i].Name;
            }

            // With A.ToolBestuecken set, the Z and X boxes are locked and Save is hidden, so the
            // values on screen cannot be written back through this form; the title switches to
            // text 5508.
            if (A.ToolBestuecken)
            {
                for (int i = 0; i < Laenge.Length; i++)
                    Laenge[i].Enabled = false;
                for (int i = 0; i < Durchmesser.Length; i++)
                    Durchmesser[i].Enabled = false;

                btnSpeichern.Visible = false;
                Text = TexteNccad.GetText(5508);
            }

            // While A.CheckWzKorrEinf_aktiv is set, the geometry buttons stay visible but cannot
            // be pressed.
            if (A.CheckWzKorrEinf_aktiv)
            {
                for (int i = 0; i < GeometrieAendern.Length; i++)
                    GeometrieAendern[i].Enabled = false;
            }

            // A.DevFlagDisableWzGeometrie removes the geometry column entirely, headers included,
            // on both tab pages.
            if (A.DevFlagDisableWzGeometrie)
            {
                lblGeoLadenAendern1.Visible = lblGeoLadenAendern2.Visible = false;
                for (int i = 0; i < GeometrieAendern.Length; i++)
                    GeometrieAendern[i].Visible = false;
            }

        }

        // Tabelle Löschen:
        private void btnTabelleLoeschen_Click(object sender, EventArgs e)
        {
            string sTmp;

            int ipgl = 0;

            // The table is only cleared after the user confirms with OK; Cancel leaves A and the
            // boxes unchanged.
            sTmp = TexteNccad.GetText("WH432");
            if (MessageBox.Show(sTmp, Application.ProductName + "-" + TexteNccad.GetText(3748), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                // Unlike Remove, this writes straight into A.ToolsPos for all twenty slots and
                // then refreshes the boxes from those zeroed values.
                for (ipgl = 1; ipgl <= 20; ipgl++)
                {
                    A.ToolsPos[ipgl].Size = 0.0;
                    A.ToolsPos[ipgl].Length = 0.0;
                    A.ToolsPos[ipgl].Width = 0.0;

                    Durchmesser[ipgl - 1].Text = StringUtils.DoubleInString(A.ToolsPos[ipgl].Size);
                    Laenge[ipgl - 1].Text = StringUtils.DoubleInString(A.ToolsPos[ipgl].Length);
                    WekzeugName[ipgl - 1].Text = TexteNccad.GetText(4158);
                    // The name stored in A.ToolsPos is the localized text of 4158, the same text
                    // Remove puts in the name box.
                    A.ToolsPos[ipgl].Name = WekzeugName[ipgl - 1].Text;
                    A.ToolsPos[ipgl].FileName = "";
                    A.ToolsFileName[ipgl - 1] = "";
                    Breite[ipgl - 1].Text = StringUtils.DoubleInString(A.ToolsPos[ipgl].Width);
                }
                // The stored X and Z reference values are reset and NoToolMeasured is set, since
                // no slot holds measured data any more.
                A.WLAbsZAlt = 0.0;
                A.NoToolMeasured = true;
                A.WLAbsXAlt = 0.0;

                // The cleared table is saved to the ini file before closing, so it persists even
                // though Save was never pressed.
                FileImportExport.SavePrivateIniFile();
                Close();
            }
        }

        // Abbrechen:
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Save:
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 20; i++)
            {
                A.ToolsPos[i].Size = Convert.ToDouble(Durchmesser[i - 1].Text, CultureInfo.InvariantCulture);
                A.ToolsPos[i].Length = Convert.ToDouble(Laenge[i - 1].Text, CultureInfo.InvariantCulture);
                A.ToolsPos[i].Name = WekzeugName[i - 1].Text;
                // The file name comes from A.ToolsFileName, which the geometry and remove handlers
                // update while the form is open.
                A.ToolsPos[i].FileName = A.ToolsFileName[i - 1];
                A.ToolsPos[i].Width = Convert.ToDouble(Breite[i - 1].Text, CultureInfo.InvariantCulture);
            }

            FileImportExport.SavePrivateIniFile();
            // Flags the current entry of A.File_Data as saved or changed via its Saveflag after
            // the ini file is written.
            A.File_Data[A.FileNr].Saveflag = true;
            Close();
        }

        #endregion Btn


        // Geometrie Ändern
        private void GeometrieAendern_Click(object sender, EventArgs e)
        {
            // Set before the search, so it is true even when no focused button is found.
            Geometrie.SpeichernUebernehmen = true;

            bool success = false;
            // The clicked button is found by focus, not by sender: a button takes focus when
            // clicked, so the focused one in GeometrieAendern is the one pressed. For example, a
            // click on btnGeoTool12 matches at i = 12.
            for (int i = 1; i <= 20; i++)
            {
                if (GeometrieAendern[i - 1].Focused)
                {
                    // If the slot already names an existing tool file, that file is loaded through
                    // LoadTurningToolDesc before A.myLatheToolTemp is shown. Otherwise
                    // Geometrie.SetTempTurningTool prepares the temp tool, and that is what the
                    // dialog edits.
                    if (File.Exists(A.ToolsFileName[i - 1]))
                    {
                        FileImportExport.LoadTurningToolDesc(A.ToolsFileName[i - 1]);
                        var newFrm = new frmLatheGeo(A.myLatheToolTemp);
                        if (newFrm.ShowDialog() == DialogResult.OK)
                        {
                            success = true;
                        }
                    }
                    else
                    {
                        Geometrie.SetTempTurningTool(A.myLatheToolTemp);
                        var newFrm = new frmLatheGeo(A.myLatheToolTemp);
                        if (newFrm.ShowDialog() == DialogResult.OK)
                        {
                            success = true;
                        }
                    }

                    // Both numbers are set to the slot after the dialog closes, whether it ended
                    // with OK or not.
                    Geometrie.AktWerkzeug = i;
                    Geometrie.Toolnr = i;

                    // Only an OK from frmLatheGeo commits anything; any other result leaves the
                    // slot's file name, name box and A.myLatheTool untouched.
                    if (success)
                    {
                        // After a committed geometry change the Cancel button is hidden for the
                        // rest of this form's life.
                        btnAbbrechen.Visible = false;
                        A.ToolsFileName[i - 1] = A.myLatheToolTemp.FileName;
                        // The name box takes the tool's name only when the file named by the temp
                        // tool exists on disk; otherwise the box keeps its old text.
                        if (File.Exists(A.ToolsFileName[i - 1]))
                        {
                            WekzeugName[i - 1].Text = A.myLatheToolTemp.Name;
                        }
                        // The slot in A.myLatheTool is indexed 1..20 like A.ToolsPos. It receives
                        // the object returned by MiscUtils.MachTiefeKopie, cast to LatheTool, not
                        // A.myLatheToolTemp itself.
                        A.myLatheTool[i] = (LatheTool)MiscUtils.MachTiefeKopie(A.myLatheToolTemp);
                    }
                    // At most one slot is handled per click.
                    break;
                }
            }
        }



        // Werkzeug Entfernen:
        private void Entfernen_Click(object sender, EventArgs e)
        {
            // Finds the pressed button by focus, as in GeometrieAendern_Click.
            for (int i = 1; i <= 20; i++)
            {
                if (Entfernen[i - 1].Focused)
                {
                    // Only the Z and X boxes and the name box of that row are reset, and
                    // A.ToolsPos is not changed until Save parses the boxes. A.ToolsFileName is
                    // cleared here at once, though, so Save then stores an empty file name for the
                    // slot.
                    Durchmesser[i - 1].Text = StringUtils.DoubleInString(0.0);
                    Laenge[i - 1].Text = StringUtils.DoubleInString(0.0);
                    WekzeugName[i - 1].Text = TexteNccad.GetText(4158);
                    A.ToolsFileName[i - 1] = "";
                    break;
                }
            }
        }


        /// <summary>
        /// KeyDown
        /// </summary>
        private void allTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key in the three numeric columns goes through
            // KeyboardUtils.IgnoriereAusserZahl with false; which keys pass is decided there.
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        // Leave:
        private void allTxt_Leave(object sender, EventArgs e)
        {
            // Leave fires after focus has moved on, so the box being left is taken from sender
            // rather than from Focused. Only a box in one of the three numeric
            // columns gets reformatted.
            for (int i = 1; i <= 20; i++)
            {
                // Each of the twenty rows is checked against all three columns; only the box that
                // equals sender is formatted.
                if (Durchmesser[i - 1] == sender)
                {
                    // The array slot is passed by ref to KeyboardUtils.TextFormatieren, so the
                    // call works on the element held in Durchmesser.
                    KeyboardUtils.TextFormatieren(ref Durchmesser[i - 1]);
                }
                else if (Laenge[i - 1] == sender)
                {
                    KeyboardUtils.TextFormatieren(ref Laenge[i - 1]);
                }
                else if (Breite[i - 1] == sender)
                {
                    KeyboardUtils.TextFormatieren(ref Breite[i - 1]);
                }
            }
        }
        




        /// <summary>
        /// Setzt die Texte passend für die Sprache
        /// </summary>
        private void SetzeTexte()
        {
            // This title is replaced by text 5508 in frmToolLathe_Load when A.ToolBestuecken is
            // set.
            Text = TexteNccad.GetText(3126);

            lblAchtung.Text = TexteNccad.GetText(4562);
            lblWarnung.Text = TexteNccad.GetText(4561);
            gbxWerkzeuge1.Text = TexteNccad.GetText(3126);
            gbxWerkzeuge2.Text = TexteNccad.GetText(3126);

            // Each header pair covers the same column on both tab pages, so both receive one text.
            lblLaengeZ1.Text = lblLaengeZ2.Text = TexteNccad.GetText(4588);
            lblLaengeX1.Text = lblLaengeX2.Text = TexteNccad.GetText(4589);
            // Runs i from 1 so the caption carries the tool number; for i = 7, entry 6 gets
            // GetTextVar1(3127, "T7").
            for (int i = 1; i <= Werkzeuge.Length; i++)
            {
                Werkzeuge[i - 1].Text = TexteNccad.GetTextVar1(3127, "T" + i.ToString());
            }

            // All forty Z and X unit labels get the same text 4328; the width column's unit labels
            // keep their designer text "[mm]".
            for (int i = 0; i < Units.Length; i++)
            {
                Units[i].Text = TexteNccad.GetText(4328);
            }


            btnSpeichern.Text = TexteNccad.GetText(4320);
            btnAbbrechen.Text = TexteNccad.GetText(4318);

            btnTabelleLoeschen.Text = TexteNccad.GetText(4940);


            // The two tab pages split the table into T1..T10 and T11..T20.
            tabPage1.Text = TexteNccad.GetText("WH427");
            tabPage2.Text = TexteNccad.GetText("WH428");


            lblBreite1.Text = lblBreite2.Text = TexteNccad.GetText(8976);
            lblName1.Text = lblName2.Text = TexteNccad.GetText(4704);
            lblGeoLadenAendern1.Text = lblGeoLadenAendern2.Text = TexteNccad.GetText("WH429");
            lblWerkzeugEntf1.Text = lblWerkzeugEntf2.Text = TexteNccad.GetText(4706);

            // Sets all twenty geometry buttons and all twenty remove buttons to one shared caption
            // per column.
            for (int i = 0; i < GeometrieAendern.Length; i++)
            {
                GeometrieAendern[i].Text = TexteNccad.GetText("WH430");
            }
            for (int i = 0; i < Entfernen.Length; i++)
            {
                Entfernen[i].Text = TexteNccad.GetText("WH431");
            }
        }

        /// <summary>
        /// Disposes the designer container, if any, and then lets the base Form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Dispose only touches this when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Holds tabPage1 with gbxWerkzeuge1 for T1..T10 and tabPage2 with gbxWerkzeuge2 for
        /// T11..T20. It sits at y=153, just below the warning panel.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox gbxWerkzeuge1;
        /// <summary>
        /// label1..label10 and label12..label21 are the "[mm]" labels beside the width boxes. No
        /// code refers to them after layout.
        /// </summary>
        private Label label1;
        private TextBox txtGeometrie10;
        private Label label2;
        private TextBox txtGeometrie9;
        private Label label3;
        private TextBox txtGeometrie8;
        private Label label4;
        private TextBox txtGeometrie7;
        private Label label5;
        private TextBox txtGeometrie6;
        private Label label6;
        private TextBox txtGeometrie5;
        private Label label7;
        private TextBox txtGeometrie4;
        private Label label8;
        private TextBox txtGeometrie3;
        private Label label9;
        private TextBox txtGeometrie2;
        private Label label10;
        private TextBox txtGeometrie1;
        private Label lblBreite1;
        private TextBox txtNameT10;
        private TextBox txtNameT9;
        private TextBox txtNameT8;
        private TextBox txtNameT7;
        private TextBox txtNameT6;
        private TextBox txtNameT5;
        private TextBox txtNameT4;
        private TextBox txtNameT3;
        private TextBox txtNameT2;
        private TextBox txtNameT1;
        private Label lblName1;
        private Label lblMMLaenge10;
        private TextBox txtWzLength10;
        private Label lblMMLaenge9;
        private TextBox txtWzLength9;
        private Label lblMMLaenge8;
        private TextBox txtWzLength8;
        private Label lblMMLaenge7;
        private TextBox txtWzLength7;
        private Label lblMMLaenge6;
        private TextBox txtWzLength6;
        private Label lblMMLaenge5;
        private TextBox txtWzLength5;
        private Label lblMMLaenge4;
        private TextBox txtWzLength4;
        private Label lblMMLaenge3;
        private TextBox txtWzLength3;
        private Label lblMMLaenge2;
        private TextBox txtWzLength2;
        private Label lblMMLaenge1;
        private TextBox txtWzLength1;
        private Label lblMMDurchmesser10;
        private TextBox txtWzDiam10;
        private Label lblWerkzeugT10;
        private Label lblMMDurchmesser9;
        private TextBox txtWzDiam9;
        private Label lblWerkzeugT9;
        private Label lblMMDurchmesser8;
        private TextBox txtWzDiam8;
        private Label lblWerkzeugT8;
        private Label lblMMDurchmesser7;
        private TextBox txtWzDiam7;
        private Label lblWerkzeugT7;
        private Label lblMMDurchmesser6;
        private TextBox txtWzDiam6;
        private Label lblWerkzeugT6;
        private Label lblMMDurchmesser5;
        private TextBox txtWzDiam5;
        private Label lblWerkzeugT5;
        private Label lblMMDurchmesser4;
        private TextBox txtWzDiam4;
        private Label lblWerkzeugT4;
        private Label lblMMDurchmesser3;
        private TextBox txtWzDiam3;
        private Label lblWerkzeugT3;
        private Label lblMMDurchmesser2;
        private TextBox txtWzDiam2;
        private Label lblWerkzeugT2;
        private Label lblMMDurchmesser1;
        private TextBox txtWzDiam1;
        private Label lblWerkzeugT1;
        private Label lblLaengeX1;
        private Label lblLaengeZ1;
        private GroupBox gbxWerkzeuge2;
        private Label label12;
        private TextBox txtGeometrie20;
        private Label label13;
        private TextBox txtGeometrie19;
        private Label label14;
        private TextBox txtGeometrie18;
        private Label label15;
        private TextBox txtGeometrie17;
        private Label label16;
        private TextBox txtGeometrie16;
        private Label label17;
        private TextBox txtGeometrie15;
        private Label label18;
        private TextBox txtGeometrie14;
        private Label label19;
        private TextBox txtGeometrie13;
        private Label label20;
        private TextBox txtGeometrie12;
        private Label label21;
        private TextBox txtGeometrie11;
        private Label lblBreite2;
        private TextBox txtNameT20;
        private TextBox txtNameT19;
        private TextBox txtNameT18;
        private TextBox txtNameT17;
        private TextBox txtNameT16;
        private TextBox txtNameT15;
        private TextBox txtNameT14;
        private TextBox txtNameT13;
        private TextBox txtNameT12;
        private TextBox txtNameT11;
        private Label lblName2;
        private Label lblMMLaenge20;
        private TextBox txtWzLength20;
        private Label lblMMLaenge19;
        private TextBox txtWzLength19;
        private Label lblMMLaenge18;
        private TextBox txtWzLength18;
        private Label lblMMLaenge17;
        private TextBox txtWzLength17;
        private Label lblMMLaenge16;
        private TextBox txtWzLength16;
        private Label lblMMLaenge15;
        private TextBox txtWzLength15;
        private Label lblMMLaenge14;
        private TextBox txtWzLength14;
        private Label lblMMLaenge13;
        private TextBox txtWzLength13;
        private Label lblMMLaenge12;
        private TextBox txtWzLength12;
        private Label lblMMLaenge11;
        private TextBox txtWzLength11;
        private Label lblMMDurchmesser20;
        private TextBox txtWzDiam20;
        private Label lblWerkzeugT20;
        private Label lblMMDurchmesser19;
        private TextBox txtWzDiam19;
        private Label lblWerkzeugT19;
        private Label lblMMDurchmesser18;
        private TextBox txtWzDiam18;
        private Label lblWerkzeugT18;
        private Label lblMMDurchmesser17;
        private TextBox txtWzDiam17;
        private Label lblWerkzeugT17;
        private Label lblMMDurchmesser16;
        private TextBox txtWzDiam16;
        private Label lblWerkzeugT16;
        private Label lblMMDurchmesser15;
        private TextBox txtWzDiam15;
        private Label lblWerkzeugT15;
        private Label lblMMDurchmesser14;
        private TextBox txtWzDiam14;
        private Label lblWerkzeugT14;
        private Label lblMMDurchmesser13;
        private TextBox txtWzDiam13;
        private Label lblWerkzeugT13;
        private Label lblMMDurchmesser12;
        private TextBox txtWzDiam12;
        private Label lblWerkzeugT12;
        private Label lblMMDurchmesser11;
        private TextBox txtWzDiam11;
        private Label lblWerkzeugT11;
        private Label lblLaengeX2;
        private Label lblLaengeZ2;
        /// <summary>
        /// Red banner with yellow text across the top 147 pixels, holding lblAchtung and
        /// lblWarnung; both texts are replaced in SetzeTexte.
        /// </summary>
        private Panel panel1;
        private Label lblWarnung;
        private Label lblAchtung;
        /// <summary>
        /// Wired to btnSpeichern_Click in InitializeComponent; hidden on Load when A.ToolBestuecken
        /// is set.
        /// </summary>
        private Button btnSpeichern;
        /// <summary>
        /// Hidden after any committed geometry change, as set in GeometrieAendern_Click.
        /// </summary>
        private Button btnAbbrechen;
        /// <summary>
        /// Wired to btnTabelleLoeschen_Click, which saves and closes on its own.
        /// </summary>
        private Button btnTabelleLoeschen;
        /// <summary>
        /// Remove buttons have no click wiring in InitializeComponent; the constructor attaches
        /// Entfernen_Click to all twenty.
        /// </summary>
        private Button btnEntfernen10;
        private Button btnEntfernen9;
        private Button btnEntfernen8;
        private Button btnEntfernen7;
        private Button btnEntfernen6;
        private Button btnEntfernen5;
        private Button btnEntfernen4;
        private Button btnEntfernen3;
        private Button btnEntfernen2;
        private Button btnEntfernen1;
        /// <summary>
        /// Hidden together with both geometry button columns when A.DevFlagDisableWzGeometrie is
        /// set.
        /// </summary>
        private Label lblGeoLadenAendern1;
        /// <summary>
        /// Geometry buttons get GeometrieAendern_Click from the constructor, not from the designer.
        /// </summary>
        private Button btnGeoTool10;
        private Button btnGeoTool9;
        private Button btnGeoTool8;
        private Button btnGeoTool7;
        private Button btnGeoTool6;
        private Button btnGeoTool5;
        private Button btnGeoTool4;
        private Button btnGeoTool3;
        private Button btnGeoTool2;
        private Button btnGeoTool1;
        private Button btnEntfernen20;
        private Button btnEntfernen19;
        private Button btnEntfernen18;
        private Button btnEntfernen17;
        private Button btnEntfernen16;
        private Button btnEntfernen15;
        private Button btnEntfernen14;
        private Button btnEntfernen13;
        private Button btnEntfernen12;
        private Button btnEntfernen11;
        private Label lblGeoLadenAendern2;
        private Button btnGeoTool20;
        private Button btnGeoTool19;
        private Button btnGeoTool18;
        private Button btnGeoTool17;
        private Button btnGeoTool16;
        private Button btnGeoTool15;
        private Button btnGeoTool14;
        private Button btnGeoTool13;
        private Button btnGeoTool12;
        private Button btnGeoTool11;
        private Label lblWerkzeugEntf1;
        private Label lblWerkzeugEntf2;

        /// <summary>
        /// Builds both tab pages with the same ten-row grid. Rows start at y=60 and step about 25
        /// pixels to y=287, and the columns sit at x=89 (Z), 174 (X), 260 (width), 344 (name), 469
        /// (geometry) and 580 (remove). KeyPreview is on, and the German designer texts are
        /// placeholders that SetzeTexte overwrites on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.gbxWerkzeuge1 = new GroupBox();
            this.lblWerkzeugEntf1 = new Label();
            this.btnEntfernen10 = new Button();
            this.btnEntfernen9 = new Button();
            this.btnEntfernen8 = new Button();
            this.btnEntfernen7 = new Button();
            this.btnEntfernen6 = new Button();
            this.btnEntfernen5 = new Button();
            this.btnEntfernen4 = new Button();
            this.btnEntfernen3 = new Button();
            this.btnEntfernen2 = new Button();
            this.btnEntfernen1 = new Button();
            this.lblGeoLadenAendern1 = new Label();
            this.btnGeoTool10 = new Button();
            this.btnGeoTool9 = new Button();
            this.btnGeoTool8 = new Button();
            this.btnGeoTool7 = new Button();
            this.btnGeoTool6 = new Button();
            this.btnGeoTool5 = new Button();
            this.btnGeoTool4 = new Button();
            this.btnGeoTool3 = new Button();
            this.btnGeoTool2 = new Button();
            this.btnGeoTool1 = new Button();
            this.label1 = new Label();
            this.txtGeometrie10 = new TextBox();
            this.label2 = new Label();
            this.txtGeometrie9 = new TextBox();
            this.label3 = new Label();
            this.txtGeometrie8 = new TextBox();
            this.label4 = new Label();
            this.txtGeometrie7 = new TextBox();
            this.label5 = new Label();
            this.txtGeometrie6 = new TextBox();
            this.label6 = new Label();
            this.txtGeometrie5 = new TextBox();
            this.label7 = new Label();
            this.txtGeometrie4 = new TextBox();
            this.label8 = new Label();
            this.txtGeometrie3 = new TextBox();
            this.label9 = new Label();
            this.txtGeometrie2 = new TextBox();
            this.label10 = new Label();
            this.txtGeometrie1 = new TextBox();
            this.lblBreite1 = new Label();
            this.txtNameT10 = new TextBox();
            this.txtNameT9 = new TextBox();
            this.txtNameT8 = new TextBox();
            this.txtNameT7 = new TextBox();
            this.txtNameT6 = new TextBox();
            this.txtNameT5 = new TextBox();
            this.txtNameT4 = new TextBox();
            this.txtNameT3 = new TextBox();
            this.txtNameT2 = new TextBox();
            this.txtNameT1 = new TextBox();
            this.lblName1 = new Label();
            this.lblMMLaenge10 = new Label();
            this.txtWzLength10 = new TextBox();
            this.lblMMLaenge9 = new Label();
            this.txtWzLength9 = new TextBox();
            this.lblMMLaenge8 = new Label();
            this.txtWzLength8 = new TextBox();
            this.lblMMLaenge7 = new Label();
            this.txtWzLength7 = new TextBox();
            this.lblMMLaenge6 = new Label();
            this.txtWzLength6 = new TextBox();
            this.lblMMLaenge5 = new Label();
            this.txtWzLength5 = new TextBox();
            this.lblMMLaenge4 = new Label();
            this.txtWzLength4 = new TextBox();
            this.lblMMLaenge3 = new Label();
            this.txtWzLength3 = new TextBox();
            this.lblMMLaenge2 = new Label();
            this.txtWzLength2 = new TextBox();
            this.lblMMLaenge1 = new Label();
            this.txtWzLength1 = new TextBox();
            this.lblMMDurchmesser10 = new Label();
            this.txtWzDiam10 = new TextBox();
            this.lblWerkzeugT10 = new Label();
            this.lblMMDurchmesser9 = new Label();
            this.txtWzDiam9 = new TextBox();
            this.lblWerkzeugT9 = new Label();
            this.lblMMDurchmesser8 = new Label();
            this.txtWzDiam8 = new TextBox();
            this.lblWerkzeugT8 = new Label();
            this.lblMMDurchmesser7 = new Label();
            this.txtWzDiam7 = new TextBox();
            this.lblWerkzeugT7 = new Label();
            this.lblMMDurchmesser6 = new Label();
            this.txtWzDiam6 = new TextBox();
            this.lblWerkzeugT6 = new Label();
            this.lblMMDurchmesser5 = new Label();
            this.txtWzDiam5 = new TextBox();
            this.lblWerkzeugT5 = new Label();
            this.lblMMDurchmesser4 = new Label();
            this.txtWzDiam4 = new TextBox();
            this.lblWerkzeugT4 = new Label();
            this.lblMMDurchmesser3 = new Label();
            this.txtWzDiam3 = new TextBox();
            this.lblWerkzeugT3 = new Label();
            this.lblMMDurchmesser2 = new Label();
            this.txtWzDiam2 = new TextBox();
            this.lblWerkzeugT2 = new Label();
            this.lblMMDurchmesser1 = new Label();
            this.txtWzDiam1 = new TextBox();
            this.lblWerkzeugT1 = new Label();
            this.lblLaengeX1 = new Label();
            this.lblLaengeZ1 = new Label();
            this.tabPage2 = new TabPage();
            this.gbxWerkzeuge2 = new GroupBox();
            this.lblWerkzeugEntf2 = new Label();
            this.btnEntfernen20 = new Button();
            this.btnEntfernen19 = new Button();
            this.btnEntfernen18 = new Button();
            this.btnEntfernen17 = new Button();
            this.btnEntfernen16 = new Button();
            this.btnEntfernen15 = new Button();
            this.btnEntfernen14 = new Button();
            this.btnEntfernen13 = new Button();
            this.btnEntfernen12 = new Button();
            this.btnEntfernen11 = new Button();
            this.lblGeoLadenAendern2 = new Label();
            this.btnGeoTool20 = new Button();
            this.btnGeoTool19 = new Button();
            this.btnGeoTool18 = new Button();
            this.btnGeoTool17 = new Button();
            this.btnGeoTool16 = new Button();
            this.btnGeoTool15 = new Button();
            this.btnGeoTool14 = new Button();
            this.btnGeoTool13 = new Button();
            this.btnGeoTool12 = new Button();
            this.btnGeoTool11 = new Button();
            this.label12 = new Label();
            this.txtGeometrie20 = new TextBox();
            this.label13 = new Label();
            this.txtGeometrie19 = new TextBox();
            this.label14 = new Label();
            this.txtGeometrie18 = new TextBox();
            this.label15 = new Label();
            this.txtGeometrie17 = new TextBox();
            this.label16 = new Label();
            this.txtGeometrie16 = new TextBox();
            this.label17 = new Label();
            this.txtGeometrie15 = new TextBox();
            this.label18 = new Label();
            this.txtGeometrie14 = new TextBox();
            this.label19 = new Label();
            this.txtGeometrie13 = new TextBox();
            this.label20 = new Label();
            this.txtGeometrie12 = new TextBox();
            this.label21 = new Label();
            this.txtGeometrie11 = new TextBox();
            this.lblBreite2 = new Label();
            this.txtNameT20 = new TextBox();
            this.txtNameT19 = new TextBox();
            this.txtNameT18 = new TextBox();
            this.txtNameT17 = new TextBox();
            this.txtNameT16 = new TextBox();
            this.txtNameT15 = new TextBox();
            this.txtNameT14 = new TextBox();
            this.txtNameT13 = new TextBox();
            this.txtNameT12 = new TextBox();
            this.txtNameT11 = new TextBox();
            this.lblName2 = new Label();
            this.lblMMLaenge20 = new Label();
            this.txtWzLength20 = new TextBox();
            this.lblMMLaenge19 = new Label();
            this.txtWzLength19 = new TextBox();
            this.lblMMLaenge18 = new Label();
            this.txtWzLength18 = new TextBox();
            this.lblMMLaenge17 = new Label();
            this.txtWzLength17 = new TextBox();
            this.lblMMLaenge16 = new Label();
            this.txtWzLength16 = new TextBox();
            this.lblMMLaenge15 = new Label();
            this.txtWzLength15 = new TextBox();
            this.lblMMLaenge14 = new Label();
            this.txtWzLength14 = new TextBox();
            this.lblMMLaenge13 = new Label();
            this.txtWzLength13 = new TextBox();
            this.lblMMLaenge12 = new Label();
            this.txtWzLength12 = new TextBox();
            this.lblMMLaenge11 = new Label();
            this.txtWzLength11 = new TextBox();
            this.lblMMDurchmesser20 = new Label();
            this.txtWzDiam20 = new TextBox();
            this.lblWerkzeugT20 = new Label();
            this.lblMMDurchmesser19 = new Label();
            this.txtWzDiam19 = new TextBox();
            this.lblWerkzeugT19 = new Label();
            this.lblMMDurchmesser18 = new Label();
            this.txtWzDiam18 = new TextBox();
            this.lblWerkzeugT18 = new Label();
            this.lblMMDurchmesser17 = new Label();
            this.txtWzDiam17 = new TextBox();
            this.lblWerkzeugT17 = new Label();
            this.lblMMDurchmesser16 = new Label();
            this.txtWzDiam16 = new TextBox();
            this.lblWerkzeugT16 = new Label();
            this.lblMMDurchmesser15 = new Label();
            this.txtWzDiam15 = new TextBox();
            this.lblWerkzeugT15 = new Label();
            this.lblMMDurchmesser14 = new Label();
            this.txtWzDiam14 = new TextBox();
            this.lblWerkzeugT14 = new Label();
            this.lblMMDurchmesser13 = new Label();
            this.txtWzDiam13 = new TextBox();
            this.lblWerkzeugT13 = new Label();
            this.lblMMDurchmesser12 = new Label();
            this.txtWzDiam12 = new TextBox();
            this.lblWerkzeugT12 = new Label();
            this.lblMMDurchmesser11 = new Label();
            this.txtWzDiam11 = new TextBox();
            this.lblWerkzeugT11 = new Label();
            this.lblLaengeX2 = new Label();
            this.lblLaengeZ2 = new Label();
            this.panel1 = new Panel();
            this.lblWarnung = new Label();
            this.lblAchtung = new Label();
            this.btnSpeichern = new Button();
            this.btnAbbrechen = new Button();
            this.btnTabelleLoeschen = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxWerkzeuge1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbxWerkzeuge2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(1, 153);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(680, 354);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbxWerkzeuge1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(672, 328);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Werkzeuge 1..10";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge1
            // 
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugEntf1);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen10);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen9);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen8);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen7);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen6);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen5);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen4);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen3);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen2);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen1);
            this.gbxWerkzeuge1.Controls.Add(this.lblGeoLadenAendern1);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool10);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool9);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool8);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool7);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool6);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool5);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool4);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool3);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool2);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool1);
            this.gbxWerkzeuge1.Controls.Add(this.label1);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie10);
            this.gbxWerkzeuge1.Controls.Add(this.label2);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie9);
            this.gbxWerkzeuge1.Controls.Add(this.label3);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie8);
            this.gbxWerkzeuge1.Controls.Add(this.label4);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie7);
            this.gbxWerkzeuge1.Controls.Add(this.label5);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie6);
            this.gbxWerkzeuge1.Controls.Add(this.label6);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie5);
            this.gbxWerkzeuge1.Controls.Add(this.label7);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie4);
            this.gbxWerkzeuge1.Controls.Add(this.label8);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie3);
            this.gbxWerkzeuge1.Controls.Add(this.label9);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie2);
            this.gbxWerkzeuge1.Controls.Add(this.label10);
            this.gbxWerkzeuge1.Controls.Add(this.txtGeometrie1);
            this.gbxWerkzeuge1.Controls.Add(this.lblBreite1);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT10);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT9);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT8);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT7);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT6);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT5);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT4);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT3);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT2);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT1);
            this.gbxWerkzeuge1.Controls.Add(this.lblName1);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge10);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength10);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge9);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength9);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge8);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength8);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge7);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength7);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge6);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength6);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge5);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength5);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge4);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength4);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge3);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength3);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge2);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge1);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength1);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser10);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam10);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT10);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser9);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam9);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT9);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser8);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam8);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT8);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser7);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam7);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT7);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser6);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam6);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT6);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser5);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam5);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT5);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser4);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam4);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT4);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser3);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam3);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT3);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser2);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam2);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser1);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam1);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT1);
            this.gbxWerkzeuge1.Controls.Add(this.lblLaengeX1);
            this.gbxWerkzeuge1.Controls.Add(this.lblLaengeZ1);
            this.gbxWerkzeuge1.Location = new Point(6, 6);
            this.gbxWerkzeuge1.Name = "gbxWerkzeuge1";
            this.gbxWerkzeuge1.Size = new Size(660, 320);
            this.gbxWerkzeuge1.TabIndex = 1;
            this.gbxWerkzeuge1.TabStop = false;
            this.gbxWerkzeuge1.Text = "Werkzeuge";
            // 
            // lblWerkzeugEntf1
            // 
            this.lblWerkzeugEntf1.Location = new Point(580, 16);
            this.lblWerkzeugEntf1.Name = "lblWerkzeugEntf1";
            this.lblWerkzeugEntf1.Size = new Size(68, 30);
            this.lblWerkzeugEntf1.TabIndex = 125;
            this.lblWerkzeugEntf1.Text = "Werkzeug entfernen";
            // 
            // btnEntfernen10
            // 
            this.btnEntfernen10.Location = new Point(580, 287);
            this.btnEntfernen10.Name = "btnEntfernen10";
            this.btnEntfernen10.Size = new Size(65, 20);
            this.btnEntfernen10.TabIndex = 60;
            this.btnEntfernen10.Text = "Entfernen";
            this.btnEntfernen10.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen9
            // 
            this.btnEntfernen9.Location = new Point(580, 261);
            this.btnEntfernen9.Name = "btnEntfernen9";
            this.btnEntfernen9.Size = new Size(65, 20);
            this.btnEntfernen9.TabIndex = 54;
            this.btnEntfernen9.Text = "Entfernen";
            this.btnEntfernen9.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen8
            // 
            this.btnEntfernen8.Location = new Point(580, 236);
            this.btnEntfernen8.Name = "btnEntfernen8";
            this.btnEntfernen8.Size = new Size(65, 20);
            this.btnEntfernen8.TabIndex = 48;
            this.btnEntfernen8.Text = "Entfernen";
            this.btnEntfernen8.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen7
            // 
            this.btnEntfernen7.Location = new Point(580, 211);
            this.btnEntfernen7.Name = "btnEntfernen7";
            this.btnEntfernen7.Size = new Size(65, 20);
            this.btnEntfernen7.TabIndex = 42;
            this.btnEntfernen7.Text = "Entfernen";
            this.btnEntfernen7.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen6
            // 
            this.btnEntfernen6.Location = new Point(580, 186);
            this.btnEntfernen6.Name = "btnEntfernen6";
            this.btnEntfernen6.Size = new Size(65, 20);
            this.btnEntfernen6.TabIndex = 36;
            this.btnEntfernen6.Text = "Entfernen";
            this.btnEntfernen6.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen5
            // 
            this.btnEntfernen5.Location = new Point(580, 162);
            this.btnEntfernen5.Name = "btnEntfernen5";
            this.btnEntfernen5.Size = new Size(65, 20);
            this.btnEntfernen5.TabIndex = 30;
            this.btnEntfernen5.Text = "Entfernen";
            this.btnEntfernen5.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen4
            // 
            this.btnEntfernen4.Location = new Point(580, 137);
            this.btnEntfernen4.Name = "btnEntfernen4";
            this.btnEntfernen4.Size = new Size(65, 20);
            this.btnEntfernen4.TabIndex = 24;
            this.btnEntfernen4.Text = "Entfernen";
            this.btnEntfernen4.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen3
            // 
            this.btnEntfernen3.Location = new Point(580, 111);
            this.btnEntfernen3.Name = "btnEntfernen3";
            this.btnEntfernen3.Size = new Size(65, 20);
            this.btnEntfernen3.TabIndex = 18;
            this.btnEntfernen3.Text = "Entfernen";
            this.btnEntfernen3.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen2
            // 
            this.btnEntfernen2.Location = new Point(580, 86);
            this.btnEntfernen2.Name = "btnEntfernen2";
            this.btnEntfernen2.Size = new Size(65, 20);
            this.btnEntfernen2.TabIndex = 12;
            this.btnEntfernen2.Text = "Entfernen";
            this.btnEntfernen2.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen1
            // 
            this.btnEntfernen1.Location = new Point(580, 60);
            this.btnEntfernen1.Name = "btnEntfernen1";
            this.btnEntfernen1.Size = new Size(65, 20);
            this.btnEntfernen1.TabIndex = 6;
            this.btnEntfernen1.Text = "Entfernen";
            this.btnEntfernen1.UseVisualStyleBackColor = true;
            // 
            // lblGeoLadenAendern1
            // 
            this.lblGeoLadenAendern1.Location = new Point(466, 16);
            this.lblGeoLadenAendern1.Name = "lblGeoLadenAendern1";
            this.lblGeoLadenAendern1.Size = new Size(76, 30);
            this.lblGeoLadenAendern1.TabIndex = 114;
            this.lblGeoLadenAendern1.Text = "Geometrie laden/ändern";
            // 
            // btnGeoTool10
            // 
            this.btnGeoTool10.Location = new Point(469, 287);
            this.btnGeoTool10.Name = "btnGeoTool10";
            this.btnGeoTool10.Size = new Size(90, 20);
            this.btnGeoTool10.TabIndex = 59;
            this.btnGeoTool10.Text = "Laden/Ändern";
            this.btnGeoTool10.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool9
            // 
            this.btnGeoTool9.Location = new Point(469, 261);
            this.btnGeoTool9.Name = "btnGeoTool9";
            this.btnGeoTool9.Size = new Size(90, 20);
            this.btnGeoTool9.TabIndex = 53;
            this.btnGeoTool9.Text = "Laden/Ändern";
            this.btnGeoTool9.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool8
            // 
            this.btnGeoTool8.Location = new Point(469, 236);
            this.btnGeoTool8.Name = "btnGeoTool8";
            this.btnGeoTool8.Size = new Size(90, 20);
            this.btnGeoTool8.TabIndex = 47;
            this.btnGeoTool8.Text = "Laden/Ändern";
            this.btnGeoTool8.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool7
            // 
            this.btnGeoTool7.Location = new Point(469, 211);
            this.btnGeoTool7.Name = "btnGeoTool7";
            this.btnGeoTool7.Size = new Size(90, 20);
            this.btnGeoTool7.TabIndex = 41;
            this.btnGeoTool7.Text = "Laden/Ändern";
            this.btnGeoTool7.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool6
            // 
            this.btnGeoTool6.Location = new Point(469, 186);
            this.btnGeoTool6.Name = "btnGeoTool6";
            this.btnGeoTool6.Size = new Size(90, 20);
            this.btnGeoTool6.TabIndex = 35;
            this.btnGeoTool6.Text = "Laden/Ändern";
            this.btnGeoTool6.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool5
            // 
            this.btnGeoTool5.Location = new Point(469, 162);
            this.btnGeoTool5.Name = "btnGeoTool5";
            this.btnGeoTool5.Size = new Size(90, 20);
            this.btnGeoTool5.TabIndex = 29;
            this.btnGeoTool5.Text = "Laden/Ändern";
            this.btnGeoTool5.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool4
            // 
            this.btnGeoTool4.Location = new Point(469, 137);
            this.btnGeoTool4.Name = "btnGeoTool4";
            this.btnGeoTool4.Size = new Size(90, 20);
            this.btnGeoTool4.TabIndex = 23;
            this.btnGeoTool4.Text = "Laden/Ändern";
            this.btnGeoTool4.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool3
            // 
            this.btnGeoTool3.Location = new Point(469, 111);
            this.btnGeoTool3.Name = "btnGeoTool3";
            this.btnGeoTool3.Size = new Size(90, 20);
            this.btnGeoTool3.TabIndex = 17;
            this.btnGeoTool3.Text = "Laden/Ändern";
            this.btnGeoTool3.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool2
            // 
            this.btnGeoTool2.Location = new Point(469, 86);
            this.btnGeoTool2.Name = "btnGeoTool2";
            this.btnGeoTool2.Size = new Size(90, 20);
            this.btnGeoTool2.TabIndex = 11;
            this.btnGeoTool2.Text = "Laden/Ändern";
            this.btnGeoTool2.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool1
            // 
            this.btnGeoTool1.Location = new Point(469, 60);
            this.btnGeoTool1.Name = "btnGeoTool1";
            this.btnGeoTool1.Size = new Size(90, 20);
            this.btnGeoTool1.TabIndex = 5;
            this.btnGeoTool1.Text = "Laden/Ändern";
            this.btnGeoTool1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(312, 294);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "[mm]";
            // 
            // txtGeometrie10
            // 
            this.txtGeometrie10.Location = new Point(260, 287);
            this.txtGeometrie10.Name = "txtGeometrie10";
            this.txtGeometrie10.Size = new Size(46, 20);
            this.txtGeometrie10.TabIndex = 57;
            this.txtGeometrie10.Text = "0.000";
            this.txtGeometrie10.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(312, 268);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "[mm]";
            // 
            // txtGeometrie9
            // 
            this.txtGeometrie9.Location = new Point(260, 261);
            this.txtGeometrie9.Name = "txtGeometrie9";
            this.txtGeometrie9.Size = new Size(46, 20);
            this.txtGeometrie9.TabIndex = 51;
            this.txtGeometrie9.Text = "0.000";
            this.txtGeometrie9.TextAlign = HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(312, 243);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 13);
            this.label3.TabIndex = 101;
            this.label3.Text = "[mm]";
            // 
            // txtGeometrie8
            // 
            this.txtGeometrie8.Location = new Point(260, 236);
            this.txtGeometrie8.Name = "txtGeometrie8";
            this.txtGeometrie8.Size = new Size(46, 20);
            this.txtGeometrie8.TabIndex = 45;
            this.txtGeometrie8.Text = "0.000";
            this.txtGeometrie8.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(312, 218);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 13);
            this.label4.TabIndex = 100;
            this.label4.Text = "[mm]";
            // 
            // txtGeometrie7
            // 
            this.txtGeometrie7.Location = new Point(260, 211);
            this.txtGeometrie7.Name = "txtGeometrie7";
            this.txtGeometrie7.Size = new Size(46, 20);
            this.txtGeometrie7.TabIndex = 39;
            this.txtGeometrie7.Text = "0.000";
            this.txtGeometrie7.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(312, 193);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 13);
            this.label5.TabIndex = 99;
            this.label5.Text = "[mm]";
            // 
            // txtGeometrie6
            // 
            this.txtGeometrie6.Location = new Point(260, 186);
            this.txtGeometrie6.Name = "txtGeometrie6";
            this.txtGeometrie6.Size = new Size(46, 20);
            this.txtGeometrie6.TabIndex = 33;
            this.txtGeometrie6.Text = "0.000";
            this.txtGeometrie6.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(312, 169);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 13);
            this.label6.TabIndex = 98;
            this.label6.Text = "[mm]";
            // 
            // txtGeometrie5
            // 
            this.txtGeometrie5.Location = new Point(260, 162);
            this.txtGeometrie5.Name = "txtGeometrie5";
            this.txtGeometrie5.Size = new Size(46, 20);
            this.txtGeometrie5.TabIndex = 27;
            this.txtGeometrie5.Text = "0.000";
            this.txtGeometrie5.TextAlign = HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(312, 144);
            this.label7.Name = "label7";
            this.label7.Size = new Size(29, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "[mm]";
            // 
            // txtGeometrie4
            // 
            this.txtGeometrie4.Location = new Point(260, 137);
            this.txtGeometrie4.Name = "txtGeometrie4";
            this.txtGeometrie4.Size = new Size(46, 20);
            this.txtGeometrie4.TabIndex = 21;
            this.txtGeometrie4.Text = "0.000";
            this.txtGeometrie4.TextAlign = HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(312, 118);
            this.label8.Name = "label8";
            this.label8.Size = new Size(29, 13);
            this.label8.TabIndex = 96;
            this.label8.Text = "[mm]";
            // 
            // txtGeometrie3
            // 
            this.txtGeometrie3.Location = new Point(260, 111);
            this.txtGeometrie3.Name = "txtGeometrie3";
            this.txtGeometrie3.Size = new Size(46, 20);
            this.txtGeometrie3.TabIndex = 15;
            this.txtGeometrie3.Text = "0.000";
            this.txtGeometrie3.TextAlign = HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(312, 93);
            this.label9.Name = "label9";
            this.label9.Size = new Size(29, 13);
            this.label9.TabIndex = 95;
            this.label9.Text = "[mm]";
            // 
            // txtGeometrie2
            // 
            this.txtGeometrie2.Location = new Point(260, 86);
            this.txtGeometrie2.Name = "txtGeometrie2";
            this.txtGeometrie2.Size = new Size(46, 20);
            this.txtGeometrie2.TabIndex = 9;
            this.txtGeometrie2.Text = "0.000";
            this.txtGeometrie2.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(312, 67);
            this.label10.Name = "label10";
            this.label10.Size = new Size(29, 13);
            this.label10.TabIndex = 94;
            this.label10.Text = "[mm]";
            // 
            // txtGeometrie1
            // 
            this.txtGeometrie1.Location = new Point(260, 60);
            this.txtGeometrie1.Name = "txtGeometrie1";
            this.txtGeometrie1.Size = new Size(46, 20);
            this.txtGeometrie1.TabIndex = 3;
            this.txtGeometrie1.Text = "0.000";
            this.txtGeometrie1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblBreite1
            // 
            this.lblBreite1.AutoSize = true;
            this.lblBreite1.Location = new Point(257, 30);
            this.lblBreite1.Name = "lblBreite1";
            this.lblBreite1.Size = new Size(34, 13);
            this.lblBreite1.TabIndex = 84;
            this.lblBreite1.Text = "Breite";
            // 
            // txtNameT10
            // 
            this.txtNameT10.Location = new Point(344, 287);
            this.txtNameT10.Name = "txtNameT10";
            this.txtNameT10.Size = new Size(110, 20);
            this.txtNameT10.TabIndex = 58;
            this.txtNameT10.Text = "unbenutzt";
            this.txtNameT10.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT9
            // 
            this.txtNameT9.Location = new Point(344, 261);
            this.txtNameT9.Name = "txtNameT9";
            this.txtNameT9.Size = new Size(110, 20);
            this.txtNameT9.TabIndex = 52;
            this.txtNameT9.Text = "unbenutzt";
            this.txtNameT9.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT8
            // 
            this.txtNameT8.Location = new Point(344, 236);
            this.txtNameT8.Name = "txtNameT8";
            this.txtNameT8.Size = new Size(110, 20);
            this.txtNameT8.TabIndex = 46;
            this.txtNameT8.Text = "unbenutzt";
            this.txtNameT8.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT7
            // 
            this.txtNameT7.Location = new Point(344, 211);
            this.txtNameT7.Name = "txtNameT7";
            this.txtNameT7.Size = new Size(110, 20);
            this.txtNameT7.TabIndex = 40;
            this.txtNameT7.Text = "unbenutzt";
            this.txtNameT7.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT6
            // 
            this.txtNameT6.Location = new Point(344, 186);
            this.txtNameT6.Name = "txtNameT6";
            this.txtNameT6.Size = new Size(110, 20);
            this.txtNameT6.TabIndex = 34;
            this.txtNameT6.Text = "unbenutzt";
            this.txtNameT6.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT5
            // 
            this.txtNameT5.Location = new Point(344, 162);
            this.txtNameT5.Name = "txtNameT5";
            this.txtNameT5.Size = new Size(110, 20);
            this.txtNameT5.TabIndex = 28;
            this.txtNameT5.Text = "unbenutzt";
            this.txtNameT5.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT4
            // 
            this.txtNameT4.Location = new Point(344, 137);
            this.txtNameT4.Name = "txtNameT4";
            this.txtNameT4.Size = new Size(110, 20);
            this.txtNameT4.TabIndex = 22;
            this.txtNameT4.Text = "unbenutzt";
            this.txtNameT4.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT3
            // 
            this.txtNameT3.Location = new Point(344, 111);
            this.txtNameT3.Name = "txtNameT3";
            this.txtNameT3.Size = new Size(110, 20);
            this.txtNameT3.TabIndex = 16;
            this.txtNameT3.Text = "unbenutzt";
            this.txtNameT3.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT2
            // 
            this.txtNameT2.Location = new Point(344, 86);
            this.txtNameT2.Name = "txtNameT2";
            this.txtNameT2.Size = new Size(110, 20);
            this.txtNameT2.TabIndex = 10;
            this.txtNameT2.Text = "unbenutzt";
            this.txtNameT2.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT1
            // 
            this.txtNameT1.Location = new Point(344, 60);
            this.txtNameT1.Name = "txtNameT1";
            this.txtNameT1.Size = new Size(110, 20);
            this.txtNameT1.TabIndex = 4;
            this.txtNameT1.Text = "unbenutzt";
            this.txtNameT1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new Point(341, 30);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new Size(35, 13);
            this.lblName1.TabIndex = 82;
            this.lblName1.Text = "Name";
            // 
            // lblMMLaenge10
            // 
            this.lblMMLaenge10.AutoSize = true;
            this.lblMMLaenge10.Location = new Point(226, 294);
            this.lblMMLaenge10.Name = "lblMMLaenge10";
            this.lblMMLaenge10.Size = new Size(29, 13);
            this.lblMMLaenge10.TabIndex = 81;
            this.lblMMLaenge10.Text = "[mm]";
            // 
            // txtWzLength10
            // 
            this.txtWzLength10.Location = new Point(174, 287);
            this.txtWzLength10.Name = "txtWzLength10";
            this.txtWzLength10.Size = new Size(46, 20);
            this.txtWzLength10.TabIndex = 56;
            this.txtWzLength10.Text = "0.000";
            this.txtWzLength10.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge9
            // 
            this.lblMMLaenge9.AutoSize = true;
            this.lblMMLaenge9.Location = new Point(226, 268);
            this.lblMMLaenge9.Name = "lblMMLaenge9";
            this.lblMMLaenge9.Size = new Size(29, 13);
            this.lblMMLaenge9.TabIndex = 79;
            this.lblMMLaenge9.Text = "[mm]";
            // 
            // txtWzLength9
            // 
            this.txtWzLength9.Location = new Point(174, 261);
            this.txtWzLength9.Name = "txtWzLength9";
            this.txtWzLength9.Size = new Size(46, 20);
            this.txtWzLength9.TabIndex = 50;
            this.txtWzLength9.Text = "0.000";
            this.txtWzLength9.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge8
            // 
            this.lblMMLaenge8.AutoSize = true;
            this.lblMMLaenge8.Location = new Point(226, 243);
            this.lblMMLaenge8.Name = "lblMMLaenge8";
            this.lblMMLaenge8.Size = new Size(29, 13);
            this.lblMMLaenge8.TabIndex = 77;
            this.lblMMLaenge8.Text = "[mm]";
            // 
            // txtWzLength8
            // 
            this.txtWzLength8.Location = new Point(174, 236);
            this.txtWzLength8.Name = "txtWzLength8";
            this.txtWzLength8.Size = new Size(46, 20);
            this.txtWzLength8.TabIndex = 44;
            this.txtWzLength8.Text = "0.000";
            this.txtWzLength8.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge7
            // 
            this.lblMMLaenge7.AutoSize = true;
            this.lblMMLaenge7.Location = new Point(226, 218);
            this.lblMMLaenge7.Name = "lblMMLaenge7";
            this.lblMMLaenge7.Size = new Size(29, 13);
            this.lblMMLaenge7.TabIndex = 75;
            this.lblMMLaenge7.Text = "[mm]";
            // 
            // txtWzLength7
            // 
            this.txtWzLength7.Location = new Point(174, 211);
            this.txtWzLength7.Name = "txtWzLength7";
            this.txtWzLength7.Size = new Size(46, 20);
            this.txtWzLength7.TabIndex = 38;
            this.txtWzLength7.Text = "0.000";
            this.txtWzLength7.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge6
            // 
            this.lblMMLaenge6.AutoSize = true;
            this.lblMMLaenge6.Location = new Point(226, 193);
            this.lblMMLaenge6.Name = "lblMMLaenge6";
            this.lblMMLaenge6.Size = new Size(29, 13);
            this.lblMMLaenge6.TabIndex = 73;
            this.lblMMLaenge6.Text = "[mm]";
            // 
            // txtWzLength6
            // 
            this.txtWzLength6.Location = new Point(174, 186);
            this.txtWzLength6.Name = "txtWzLength6";
            this.txtWzLength6.Size = new Size(46, 20);
            this.txtWzLength6.TabIndex = 32;
            this.txtWzLength6.Text = "0.000";
            this.txtWzLength6.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge5
            // 
            this.lblMMLaenge5.AutoSize = true;
            this.lblMMLaenge5.Location = new Point(226, 169);
            this.lblMMLaenge5.Name = "lblMMLaenge5";
            this.lblMMLaenge5.Size = new Size(29, 13);
            this.lblMMLaenge5.TabIndex = 71;
            this.lblMMLaenge5.Text = "[mm]";
            // 
            // txtWzLength5
            // 
            this.txtWzLength5.Location = new Point(174, 162);
            this.txtWzLength5.Name = "txtWzLength5";
            this.txtWzLength5.Size = new Size(46, 20);
            this.txtWzLength5.TabIndex = 26;
            this.txtWzLength5.Text = "0.000";
            this.txtWzLength5.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge4
            // 
            this.lblMMLaenge4.AutoSize = true;
            this.lblMMLaenge4.Location = new Point(226, 144);
            this.lblMMLaenge4.Name = "lblMMLaenge4";
            this.lblMMLaenge4.Size = new Size(29, 13);
            this.lblMMLaenge4.TabIndex = 69;
            this.lblMMLaenge4.Text = "[mm]";
            // 
            // txtWzLength4
            // 
            this.txtWzLength4.Location = new Point(174, 137);
            this.txtWzLength4.Name = "txtWzLength4";
            this.txtWzLength4.Size = new Size(46, 20);
            this.txtWzLength4.TabIndex = 20;
            this.txtWzLength4.Text = "0.000";
            this.txtWzLength4.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge3
            // 
            this.lblMMLaenge3.AutoSize = true;
            this.lblMMLaenge3.Location = new Point(226, 118);
            this.lblMMLaenge3.Name = "lblMMLaenge3";
            this.lblMMLaenge3.Size = new Size(29, 13);
            this.lblMMLaenge3.TabIndex = 67;
            this.lblMMLaenge3.Text = "[mm]";
            // 
            // txtWzLength3
            // 
            this.txtWzLength3.Location = new Point(174, 111);
            this.txtWzLength3.Name = "txtWzLength3";
            this.txtWzLength3.Size = new Size(46, 20);
            this.txtWzLength3.TabIndex = 14;
            this.txtWzLength3.Text = "0.000";
            this.txtWzLength3.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge2
            // 
            this.lblMMLaenge2.AutoSize = true;
            this.lblMMLaenge2.Location = new Point(226, 93);
            this.lblMMLaenge2.Name = "lblMMLaenge2";
            this.lblMMLaenge2.Size = new Size(29, 13);
            this.lblMMLaenge2.TabIndex = 65;
            this.lblMMLaenge2.Text = "[mm]";
            // 
            // txtWzLength2
            // 
            this.txtWzLength2.Location = new Point(174, 86);
            this.txtWzLength2.Name = "txtWzLength2";
            this.txtWzLength2.Size = new Size(46, 20);
            this.txtWzLength2.TabIndex = 8;
            this.txtWzLength2.Text = "0.000";
            this.txtWzLength2.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge1
            // 
            this.lblMMLaenge1.AutoSize = true;
            this.lblMMLaenge1.Location = new Point(226, 67);
            this.lblMMLaenge1.Name = "lblMMLaenge1";
            this.lblMMLaenge1.Size = new Size(29, 13);
            this.lblMMLaenge1.TabIndex = 63;
            this.lblMMLaenge1.Text = "[mm]";
            // 
            // txtWzLength1
            // 
            this.txtWzLength1.Location = new Point(174, 60);
            this.txtWzLength1.Name = "txtWzLength1";
            this.txtWzLength1.Size = new Size(46, 20);
            this.txtWzLength1.TabIndex = 2;
            this.txtWzLength1.Text = "0.000";
            this.txtWzLength1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMDurchmesser10
            // 
            this.lblMMDurchmesser10.AutoSize = true;
            this.lblMMDurchmesser10.Location = new Point(139, 294);
            this.lblMMDurchmesser10.Name = "lblMMDurchmesser10";
            this.lblMMDurchmesser10.Size = new Size(29, 13);
            this.lblMMDurchmesser10.TabIndex = 31;
            this.lblMMDurchmesser10.Text = "[mm]";
            // 
            // txtWzDiam10
            // 
            this.txtWzDiam10.Location = new Point(89, 287);
            this.txtWzDiam10.Name = "txtWzDiam10";
            this.txtWzDiam10.Size = new Size(46, 20);
            this.txtWzDiam10.TabIndex = 55;
            this.txtWzDiam10.Text = "0.000";
            this.txtWzDiam10.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT10
            // 
            this.lblWerkzeugT10.AutoSize = true;
            this.lblWerkzeugT10.Location = new Point(9, 294);
            this.lblWerkzeugT10.Name = "lblWerkzeugT10";
            this.lblWerkzeugT10.Size = new Size(81, 13);
            this.lblWerkzeugT10.TabIndex = 29;
            this.lblWerkzeugT10.Text = "Werkzeug T10:";
            // 
            // lblMMDurchmesser9
            // 
            this.lblMMDurchmesser9.AutoSize = true;
            this.lblMMDurchmesser9.Location = new Point(139, 268);
            this.lblMMDurchmesser9.Name = "lblMMDurchmesser9";
            this.lblMMDurchmesser9.Size = new Size(29, 13);
            this.lblMMDurchmesser9.TabIndex = 28;
            this.lblMMDurchmesser9.Text = "[mm]";
            // 
            // txtWzDiam9
            // 
            this.txtWzDiam9.Location = new Point(89, 261);
            this.txtWzDiam9.Name = "txtWzDiam9";
            this.txtWzDiam9.Size = new Size(46, 20);
            this.txtWzDiam9.TabIndex = 49;
            this.txtWzDiam9.Text = "0.000";
            this.txtWzDiam9.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT9
            // 
            this.lblWerkzeugT9.AutoSize = true;
            this.lblWerkzeugT9.Location = new Point(9, 268);
            this.lblWerkzeugT9.Name = "lblWerkzeugT9";
            this.lblWerkzeugT9.Size = new Size(75, 13);
            this.lblWerkzeugT9.TabIndex = 26;
            this.lblWerkzeugT9.Text = "Werkzeug T9:";
            // 
            // lblMMDurchmesser8
            // 
            this.lblMMDurchmesser8.AutoSize = true;
            this.lblMMDurchmesser8.Location = new Point(139, 243);
            this.lblMMDurchmesser8.Name = "lblMMDurchmesser8";
            this.lblMMDurchmesser8.Size = new Size(29, 13);
            this.lblMMDurchmesser8.TabIndex = 25;
            this.lblMMDurchmesser8.Text = "[mm]";
            // 
            // txtWzDiam8
            // 
            this.txtWzDiam8.Location = new Point(89, 236);
            this.txtWzDiam8.Name = "txtWzDiam8";
            this.txtWzDiam8.Size = new Size(46, 20);
            this.txtWzDiam8.TabIndex = 43;
            this.txtWzDiam8.Text = "0.000";
            this.txtWzDiam8.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT8
            // 
            this.lblWerkzeugT8.AutoSize = true;
            this.lblWerkzeugT8.Location = new Point(9, 243);
            this.lblWerkzeugT8.Name = "lblWerkzeugT8";
            this.lblWerkzeugT8.Size = new Size(75, 13);
            this.lblWerkzeugT8.TabIndex = 23;
            this.lblWerkzeugT8.Text = "Werkzeug T8:";
            // 
            // lblMMDurchmesser7
            // 
            this.lblMMDurchmesser7.AutoSize = true;
            this.lblMMDurchmesser7.Location = new Point(139, 218);
            this.lblMMDurchmesser7.Name = "lblMMDurchmesser7";
            this.lblMMDurchmesser7.Size = new Size(29, 13);
            this.lblMMDurchmesser7.TabIndex = 22;
            this.lblMMDurchmesser7.Text = "[mm]";
            // 
            // txtWzDiam7
            // 
            this.txtWzDiam7.Location = new Point(89, 211);
            this.txtWzDiam7.Name = "txtWzDiam7";
            this.txtWzDiam7.Size = new Size(46, 20);
            this.txtWzDiam7.TabIndex = 37;
            this.txtWzDiam7.Text = "0.000";
            this.txtWzDiam7.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT7
            // 
            this.lblWerkzeugT7.AutoSize = true;
            this.lblWerkzeugT7.Location = new Point(9, 218);
            this.lblWerkzeugT7.Name = "lblWerkzeugT7";
            this.lblWerkzeugT7.Size = new Size(75, 13);
            this.lblWerkzeugT7.TabIndex = 20;
            this.lblWerkzeugT7.Text = "Werkzeug T7:";
            // 
            // lblMMDurchmesser6
            // 
            this.lblMMDurchmesser6.AutoSize = true;
            this.lblMMDurchmesser6.Location = new Point(139, 193);
            this.lblMMDurchmesser6.Name = "lblMMDurchmesser6";
            this.lblMMDurchmesser6.Size = new Size(29, 13);
            this.lblMMDurchmesser6.TabIndex = 19;
            this.lblMMDurchmesser6.Text = "[mm]";
            // 
            // txtWzDiam6
            // 
            this.txtWzDiam6.Location = new Point(89, 186);
            this.txtWzDiam6.Name = "txtWzDiam6";
            this.txtWzDiam6.Size = new Size(46, 20);
            this.txtWzDiam6.TabIndex = 31;
            this.txtWzDiam6.Text = "0.000";
            this.txtWzDiam6.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT6
            // 
            this.lblWerkzeugT6.AutoSize = true;
            this.lblWerkzeugT6.Location = new Point(9, 193);
            this.lblWerkzeugT6.Name = "lblWerkzeugT6";
            this.lblWerkzeugT6.Size = new Size(75, 13);
            this.lblWerkzeugT6.TabIndex = 17;
            this.lblWerkzeugT6.Text = "Werkzeug T6:";
            // 
            // lblMMDurchmesser5
            // 
            this.lblMMDurchmesser5.AutoSize = true;
            this.lblMMDurchmesser5.Location = new Point(139, 169);
            this.lblMMDurchmesser5.Name = "lblMMDurchmesser5";
            this.lblMMDurchmesser5.Size = new Size(29, 13);
            this.lblMMDurchmesser5.TabIndex = 16;
            this.lblMMDurchmesser5.Text = "[mm]";
            // 
            // txtWzDiam5
            // 
            this.txtWzDiam5.Location = new Point(89, 162);
            this.txtWzDiam5.Name = "txtWzDiam5";
            this.txtWzDiam5.Size = new Size(46, 20);
            this.txtWzDiam5.TabIndex = 25;
            this.txtWzDiam5.Text = "0.000";
            this.txtWzDiam5.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT5
            // 
            this.lblWerkzeugT5.AutoSize = true;
            this.lblWerkzeugT5.Location = new Point(9, 169);
            this.lblWerkzeugT5.Name = "lblWerkzeugT5";
            this.lblWerkzeugT5.Size = new Size(75, 13);
            this.lblWerkzeugT5.TabIndex = 14;
            this.lblWerkzeugT5.Text = "Werkzeug T5:";
            // 
            // lblMMDurchmesser4
            // 
            this.lblMMDurchmesser4.AutoSize = true;
            this.lblMMDurchmesser4.Location = new Point(139, 144);
            this.lblMMDurchmesser4.Name = "lblMMDurchmesser4";
            this.lblMMDurchmesser4.Size = new Size(29, 13);
            this.lblMMDurchmesser4.TabIndex = 13;
            this.lblMMDurchmesser4.Text = "[mm]";
            // 
            // txtWzDiam4
            // 
            this.txtWzDiam4.Location = new Point(89, 137);
            this.txtWzDiam4.Name = "txtWzDiam4";
            this.txtWzDiam4.Size = new Size(46, 20);
            this.txtWzDiam4.TabIndex = 19;
            this.txtWzDiam4.Text = "0.000";
            this.txtWzDiam4.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT4
            // 
            this.lblWerkzeugT4.AutoSize = true;
            this.lblWerkzeugT4.Location = new Point(9, 144);
            this.lblWerkzeugT4.Name = "lblWerkzeugT4";
            this.lblWerkzeugT4.Size = new Size(75, 13);
            this.lblWerkzeugT4.TabIndex = 11;
            this.lblWerkzeugT4.Text = "Werkzeug T4:";
            // 
            // lblMMDurchmesser3
            // 
            this.lblMMDurchmesser3.AutoSize = true;
            this.lblMMDurchmesser3.Location = new Point(139, 118);
            this.lblMMDurchmesser3.Name = "lblMMDurchmesser3";
            this.lblMMDurchmesser3.Size = new Size(29, 13);
            this.lblMMDurchmesser3.TabIndex = 10;
            this.lblMMDurchmesser3.Text = "[mm]";
            // 
            // txtWzDiam3
            // 
            this.txtWzDiam3.Location = new Point(89, 111);
            this.txtWzDiam3.Name = "txtWzDiam3";
            this.txtWzDiam3.Size = new Size(46, 20);
            this.txtWzDiam3.TabIndex = 13;
            this.txtWzDiam3.Text = "0.000";
            this.txtWzDiam3.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT3
            // 
            this.lblWerkzeugT3.AutoSize = true;
            this.lblWerkzeugT3.Location = new Point(9, 118);
            this.lblWerkzeugT3.Name = "lblWerkzeugT3";
            this.lblWerkzeugT3.Size = new Size(75, 13);
            this.lblWerkzeugT3.TabIndex = 8;
            this.lblWerkzeugT3.Text = "Werkzeug T3:";
            // 
            // lblMMDurchmesser2
            // 
            this.lblMMDurchmesser2.AutoSize = true;
            this.lblMMDurchmesser2.Location = new Point(139, 93);
            this.lblMMDurchmesser2.Name = "lblMMDurchmesser2";
            this.lblMMDurchmesser2.Size = new Size(29, 13);
            this.lblMMDurchmesser2.TabIndex = 7;
            this.lblMMDurchmesser2.Text = "[mm]";
            // 
            // txtWzDiam2
            // 
            this.txtWzDiam2.Location = new Point(89, 86);
            this.txtWzDiam2.Name = "txtWzDiam2";
            this.txtWzDiam2.Size = new Size(46, 20);
            this.txtWzDiam2.TabIndex = 7;
            this.txtWzDiam2.Text = "0.000";
            this.txtWzDiam2.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT2
            // 
            this.lblWerkzeugT2.AutoSize = true;
            this.lblWerkzeugT2.Location = new Point(9, 93);
            this.lblWerkzeugT2.Name = "lblWerkzeugT2";
            this.lblWerkzeugT2.Size = new Size(75, 13);
            this.lblWerkzeugT2.TabIndex = 5;
            this.lblWerkzeugT2.Text = "Werkzeug T2:";
            // 
            // lblMMDurchmesser1
            // 
            this.lblMMDurchmesser1.AutoSize = true;
            this.lblMMDurchmesser1.Location = new Point(139, 67);
            this.lblMMDurchmesser1.Name = "lblMMDurchmesser1";
            this.lblMMDurchmesser1.Size = new Size(29, 13);
            this.lblMMDurchmesser1.TabIndex = 4;
            this.lblMMDurchmesser1.Text = "[mm]";
            // 
            // txtWzDiam1
            // 
            this.txtWzDiam1.Location = new Point(89, 60);
            this.txtWzDiam1.Name = "txtWzDiam1";
            this.txtWzDiam1.Size = new Size(46, 20);
            this.txtWzDiam1.TabIndex = 1;
            this.txtWzDiam1.Text = "0.000";
            this.txtWzDiam1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT1
            // 
            this.lblWerkzeugT1.AutoSize = true;
            this.lblWerkzeugT1.Location = new Point(9, 67);
            this.lblWerkzeugT1.Name = "lblWerkzeugT1";
            this.lblWerkzeugT1.Size = new Size(75, 13);
            this.lblWerkzeugT1.TabIndex = 2;
            this.lblWerkzeugT1.Text = "Werkzeug T1:";
            // 
            // lblLaengeX1
            // 
            this.lblLaengeX1.AutoSize = true;
            this.lblLaengeX1.Location = new Point(171, 30);
            this.lblLaengeX1.Name = "lblLaengeX1";
            this.lblLaengeX1.Size = new Size(47, 13);
            this.lblLaengeX1.TabIndex = 1;
            this.lblLaengeX1.Text = "Länge X";
            // 
            // lblLaengeZ1
            // 
            this.lblLaengeZ1.AutoSize = true;
            this.lblLaengeZ1.Location = new Point(84, 30);
            this.lblLaengeZ1.Name = "lblLaengeZ1";
            this.lblLaengeZ1.Size = new Size(47, 13);
            this.lblLaengeZ1.TabIndex = 0;
            this.lblLaengeZ1.Text = "Länge Z";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbxWerkzeuge2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(672, 328);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Werkzeuge 11 ... 20";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge2
            // 
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugEntf2);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen20);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen19);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen18);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen17);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen16);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen15);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen14);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen13);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen12);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen11);
            this.gbxWerkzeuge2.Controls.Add(this.lblGeoLadenAendern2);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool20);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool19);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool18);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool17);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool16);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool15);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool14);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool13);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool12);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool11);
            this.gbxWerkzeuge2.Controls.Add(this.label12);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie20);
            this.gbxWerkzeuge2.Controls.Add(this.label13);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie19);
            this.gbxWerkzeuge2.Controls.Add(this.label14);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie18);
            this.gbxWerkzeuge2.Controls.Add(this.label15);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie17);
            this.gbxWerkzeuge2.Controls.Add(this.label16);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie16);
            this.gbxWerkzeuge2.Controls.Add(this.label17);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie15);
            this.gbxWerkzeuge2.Controls.Add(this.label18);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie14);
            this.gbxWerkzeuge2.Controls.Add(this.label19);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie13);
            this.gbxWerkzeuge2.Controls.Add(this.label20);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie12);
            this.gbxWerkzeuge2.Controls.Add(this.label21);
            this.gbxWerkzeuge2.Controls.Add(this.txtGeometrie11);
            this.gbxWerkzeuge2.Controls.Add(this.lblBreite2);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT20);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT19);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT18);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT17);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT16);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT15);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT14);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT13);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT12);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT11);
            this.gbxWerkzeuge2.Controls.Add(this.lblName2);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge20);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength20);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge19);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength19);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge18);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength18);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge17);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength17);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge16);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength16);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge15);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength15);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge14);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength14);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge13);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength13);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge12);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge11);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength11);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser20);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam20);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT20);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser19);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam19);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT19);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser18);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam18);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT18);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser17);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam17);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT17);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser16);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam16);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT16);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser15);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam15);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT15);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser14);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam14);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT14);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser13);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam13);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT13);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser12);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam12);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser11);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam11);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT11);
            this.gbxWerkzeuge2.Controls.Add(this.lblLaengeX2);
            this.gbxWerkzeuge2.Controls.Add(this.lblLaengeZ2);
            this.gbxWerkzeuge2.Location = new Point(6, 6);
            this.gbxWerkzeuge2.Name = "gbxWerkzeuge2";
            this.gbxWerkzeuge2.Size = new Size(660, 320);
            this.gbxWerkzeuge2.TabIndex = 3;
            this.gbxWerkzeuge2.TabStop = false;
            this.gbxWerkzeuge2.Text = "Werkzeuge";
            // 
            // lblWerkzeugEntf2
            // 
            this.lblWerkzeugEntf2.Location = new Point(580, 16);
            this.lblWerkzeugEntf2.Name = "lblWerkzeugEntf2";
            this.lblWerkzeugEntf2.Size = new Size(68, 30);
            this.lblWerkzeugEntf2.TabIndex = 136;
            this.lblWerkzeugEntf2.Text = "Werkzeug entfernen";
            // 
            // btnEntfernen20
            // 
            this.btnEntfernen20.Location = new Point(580, 287);
            this.btnEntfernen20.Name = "btnEntfernen20";
            this.btnEntfernen20.Size = new Size(65, 20);
            this.btnEntfernen20.TabIndex = 120;
            this.btnEntfernen20.Text = "Entfernen";
            this.btnEntfernen20.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen19
            // 
            this.btnEntfernen19.Location = new Point(580, 261);
            this.btnEntfernen19.Name = "btnEntfernen19";
            this.btnEntfernen19.Size = new Size(65, 20);
            this.btnEntfernen19.TabIndex = 114;
            this.btnEntfernen19.Text = "Entfernen";
            this.btnEntfernen19.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen18
            // 
            this.btnEntfernen18.Location = new Point(580, 236);
            this.btnEntfernen18.Name = "btnEntfernen18";
            this.btnEntfernen18.Size = new Size(65, 20);
            this.btnEntfernen18.TabIndex = 108;
            this.btnEntfernen18.Text = "Entfernen";
            this.btnEntfernen18.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen17
            // 
            this.btnEntfernen17.Location = new Point(580, 211);
            this.btnEntfernen17.Name = "btnEntfernen17";
            this.btnEntfernen17.Size = new Size(65, 20);
            this.btnEntfernen17.TabIndex = 102;
            this.btnEntfernen17.Text = "Entfernen";
            this.btnEntfernen17.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen16
            // 
            this.btnEntfernen16.Location = new Point(580, 186);
            this.btnEntfernen16.Name = "btnEntfernen16";
            this.btnEntfernen16.Size = new Size(65, 20);
            this.btnEntfernen16.TabIndex = 96;
            this.btnEntfernen16.Text = "Entfernen";
            this.btnEntfernen16.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen15
            // 
            this.btnEntfernen15.Location = new Point(580, 162);
            this.btnEntfernen15.Name = "btnEntfernen15";
            this.btnEntfernen15.Size = new Size(65, 20);
            this.btnEntfernen15.TabIndex = 90;
            this.btnEntfernen15.Text = "Entfernen";
            this.btnEntfernen15.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen14
            // 
            this.btnEntfernen14.Location = new Point(580, 137);
            this.btnEntfernen14.Name = "btnEntfernen14";
            this.btnEntfernen14.Size = new Size(65, 20);
            this.btnEntfernen14.TabIndex = 84;
            this.btnEntfernen14.Text = "Entfernen";
            this.btnEntfernen14.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen13
            // 
            this.btnEntfernen13.Location = new Point(580, 111);
            this.btnEntfernen13.Name = "btnEntfernen13";
            this.btnEntfernen13.Size = new Size(65, 20);
            this.btnEntfernen13.TabIndex = 78;
            this.btnEntfernen13.Text = "Entfernen";
            this.btnEntfernen13.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen12
            // 
            this.btnEntfernen12.Location = new Point(580, 86);
            this.btnEntfernen12.Name = "btnEntfernen12";
            this.btnEntfernen12.Size = new Size(65, 20);
            this.btnEntfernen12.TabIndex = 72;
            this.btnEntfernen12.Text = "Entfernen";
            this.btnEntfernen12.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen11
            // 
            this.btnEntfernen11.Location = new Point(580, 60);
            this.btnEntfernen11.Name = "btnEntfernen11";
            this.btnEntfernen11.Size = new Size(65, 20);
            this.btnEntfernen11.TabIndex = 66;
            this.btnEntfernen11.Text = "Entfernen";
            this.btnEntfernen11.UseVisualStyleBackColor = true;
            // 
            // lblGeoLadenAendern2
            // 
            this.lblGeoLadenAendern2.Location = new Point(466, 16);
            this.lblGeoLadenAendern2.Name = "lblGeoLadenAendern2";
            this.lblGeoLadenAendern2.Size = new Size(76, 30);
            this.lblGeoLadenAendern2.TabIndex = 125;
            this.lblGeoLadenAendern2.Text = "Geometrie laden/ändern";
            // 
            // btnGeoTool20
            // 
            this.btnGeoTool20.Location = new Point(469, 287);
            this.btnGeoTool20.Name = "btnGeoTool20";
            this.btnGeoTool20.Size = new Size(90, 20);
            this.btnGeoTool20.TabIndex = 119;
            this.btnGeoTool20.Text = "Laden/Ändern";
            this.btnGeoTool20.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool19
            // 
            this.btnGeoTool19.Location = new Point(469, 261);
            this.btnGeoTool19.Name = "btnGeoTool19";
            this.btnGeoTool19.Size = new Size(90, 20);
            this.btnGeoTool19.TabIndex = 113;
            this.btnGeoTool19.Text = "Laden/Ändern";
            this.btnGeoTool19.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool18
            // 
            this.btnGeoTool18.Location = new Point(469, 236);
            this.btnGeoTool18.Name = "btnGeoTool18";
            this.btnGeoTool18.Size = new Size(90, 20);
            this.btnGeoTool18.TabIndex = 107;
            this.btnGeoTool18.Text = "Laden/Ändern";
            this.btnGeoTool18.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool17
            // 
            this.btnGeoTool17.Location = new Point(469, 211);
            this.btnGeoTool17.Name = "btnGeoTool17";
            this.btnGeoTool17.Size = new Size(90, 20);
            this.btnGeoTool17.TabIndex = 101;
            this.btnGeoTool17.Text = "Laden/Ändern";
            this.btnGeoTool17.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool16
            // 
            this.btnGeoTool16.Location = new Point(469, 186);
            this.btnGeoTool16.Name = "btnGeoTool16";
            this.btnGeoTool16.Size = new Size(90, 20);
            this.btnGeoTool16.TabIndex = 95;
            this.btnGeoTool16.Text = "Laden/Ändern";
            this.btnGeoTool16.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool15
            // 
            this.btnGeoTool15.Location = new Point(469, 162);
            this.btnGeoTool15.Name = "btnGeoTool15";
            this.btnGeoTool15.Size = new Size(90, 20);
            this.btnGeoTool15.TabIndex = 89;
            this.btnGeoTool15.Text = "Laden/Ändern";
            this.btnGeoTool15.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool14
            // 
            this.btnGeoTool14.Location = new Point(469, 137);
            this.btnGeoTool14.Name = "btnGeoTool14";
            this.btnGeoTool14.Size = new Size(90, 20);
            this.btnGeoTool14.TabIndex = 83;
            this.btnGeoTool14.Text = "Laden/Ändern";
            this.btnGeoTool14.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool13
            // 
            this.btnGeoTool13.Location = new Point(469, 111);
            this.btnGeoTool13.Name = "btnGeoTool13";
            this.btnGeoTool13.Size = new Size(90, 20);
            this.btnGeoTool13.TabIndex = 77;
            this.btnGeoTool13.Text = "Laden/Ändern";
            this.btnGeoTool13.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool12
            // 
            this.btnGeoTool12.Location = new Point(469, 86);
            this.btnGeoTool12.Name = "btnGeoTool12";
            this.btnGeoTool12.Size = new Size(90, 20);
            this.btnGeoTool12.TabIndex = 71;
            this.btnGeoTool12.Text = "Laden/Ändern";
            this.btnGeoTool12.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool11
            // 
            this.btnGeoTool11.Location = new Point(469, 60);
            this.btnGeoTool11.Name = "btnGeoTool11";
            this.btnGeoTool11.Size = new Size(90, 20);
            this.btnGeoTool11.TabIndex = 65;
            this.btnGeoTool11.Text = "Laden/Ändern";
            this.btnGeoTool11.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(312, 294);
            this.label12.Name = "label12";
            this.label12.Size = new Size(29, 13);
            this.label12.TabIndex = 104;
            this.label12.Text = "[mm]";
            // 
            // txtGeometrie20
            // 
            this.txtGeometrie20.Location = new Point(260, 287);
            this.txtGeometrie20.Name = "txtGeometrie20";
            this.txtGeometrie20.Size = new Size(46, 20);
            this.txtGeometrie20.TabIndex = 117;
            this.txtGeometrie20.Text = "0.000";
            this.txtGeometrie20.TextAlign = HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(312, 268);
            this.label13.Name = "label13";
            this.label13.Size = new Size(29, 13);
            this.label13.TabIndex = 103;
            this.label13.Text = "[mm]";
            // 
            // txtGeometrie19
            // 
            this.txtGeometrie19.Location = new Point(260, 261);
            this.txtGeometrie19.Name = "txtGeometrie19";
            this.txtGeometrie19.Size = new Size(46, 20);
            this.txtGeometrie19.TabIndex = 111;
            this.txtGeometrie19.Text = "0.000";
            this.txtGeometrie19.TextAlign = HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(312, 243);
            this.label14.Name = "label14";
            this.label14.Size = new Size(29, 13);
            this.label14.TabIndex = 102;
            this.label14.Text = "[mm]";
            // 
            // txtGeometrie18
            // 
            this.txtGeometrie18.Location = new Point(260, 236);
            this.txtGeometrie18.Name = "txtGeometrie18";
            this.txtGeometrie18.Size = new Size(46, 20);
            this.txtGeometrie18.TabIndex = 105;
            this.txtGeometrie18.Text = "0.000";
            this.txtGeometrie18.TextAlign = HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(312, 218);
            this.label15.Name = "label15";
            this.label15.Size = new Size(29, 13);
            this.label15.TabIndex = 101;
            this.label15.Text = "[mm]";
            // 
            // txtGeometrie17
            // 
            this.txtGeometrie17.Location = new Point(260, 211);
            this.txtGeometrie17.Name = "txtGeometrie17";
            this.txtGeometrie17.Size = new Size(46, 20);
            this.txtGeometrie17.TabIndex = 99;
            this.txtGeometrie17.Text = "0.000";
            this.txtGeometrie17.TextAlign = HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(312, 193);
            this.label16.Name = "label16";
            this.label16.Size = new Size(29, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "[mm]";
            // 
            // txtGeometrie16
            // 
            this.txtGeometrie16.Location = new Point(260, 186);
            this.txtGeometrie16.Name = "txtGeometrie16";
            this.txtGeometrie16.Size = new Size(46, 20);
            this.txtGeometrie16.TabIndex = 93;
            this.txtGeometrie16.Text = "0.000";
            this.txtGeometrie16.TextAlign = HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(312, 169);
            this.label17.Name = "label17";
            this.label17.Size = new Size(29, 13);
            this.label17.TabIndex = 99;
            this.label17.Text = "[mm]";
            // 
            // txtGeometrie15
            // 
            this.txtGeometrie15.Location = new Point(260, 162);
            this.txtGeometrie15.Name = "txtGeometrie15";
            this.txtGeometrie15.Size = new Size(46, 20);
            this.txtGeometrie15.TabIndex = 87;
            this.txtGeometrie15.Text = "0.000";
            this.txtGeometrie15.TextAlign = HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(312, 144);
            this.label18.Name = "label18";
            this.label18.Size = new Size(29, 13);
            this.label18.TabIndex = 98;
            this.label18.Text = "[mm]";
            // 
            // txtGeometrie14
            // 
            this.txtGeometrie14.Location = new Point(260, 137);
            this.txtGeometrie14.Name = "txtGeometrie14";
            this.txtGeometrie14.Size = new Size(46, 20);
            this.txtGeometrie14.TabIndex = 81;
            this.txtGeometrie14.Text = "0.000";
            this.txtGeometrie14.TextAlign = HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(312, 118);
            this.label19.Name = "label19";
            this.label19.Size = new Size(29, 13);
            this.label19.TabIndex = 97;
            this.label19.Text = "[mm]";
            // 
            // txtGeometrie13
            // 
            this.txtGeometrie13.Location = new Point(260, 111);
            this.txtGeometrie13.Name = "txtGeometrie13";
            this.txtGeometrie13.Size = new Size(46, 20);
            this.txtGeometrie13.TabIndex = 75;
            this.txtGeometrie13.Text = "0.000";
            this.txtGeometrie13.TextAlign = HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(312, 93);
            this.label20.Name = "label20";
            this.label20.Size = new Size(29, 13);
            this.label20.TabIndex = 96;
            this.label20.Text = "[mm]";
            // 
            // txtGeometrie12
            // 
            this.txtGeometrie12.Location = new Point(260, 86);
            this.txtGeometrie12.Name = "txtGeometrie12";
            this.txtGeometrie12.Size = new Size(46, 20);
            this.txtGeometrie12.TabIndex = 69;
            this.txtGeometrie12.Text = "0.000";
            this.txtGeometrie12.TextAlign = HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(312, 67);
            this.label21.Name = "label21";
            this.label21.Size = new Size(29, 13);
            this.label21.TabIndex = 95;
            this.label21.Text = "[mm]";
            // 
            // txtGeometrie11
            // 
            this.txtGeometrie11.Location = new Point(260, 60);
            this.txtGeometrie11.Name = "txtGeometrie11";
            this.txtGeometrie11.Size = new Size(46, 20);
            this.txtGeometrie11.TabIndex = 63;
            this.txtGeometrie11.Text = "0.000";
            this.txtGeometrie11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblBreite2
            // 
            this.lblBreite2.AutoSize = true;
            this.lblBreite2.Location = new Point(257, 30);
            this.lblBreite2.Name = "lblBreite2";
            this.lblBreite2.Size = new Size(34, 13);
            this.lblBreite2.TabIndex = 84;
            this.lblBreite2.Text = "Breite";
            // 
            // txtNameT20
            // 
            this.txtNameT20.Location = new Point(344, 287);
            this.txtNameT20.Name = "txtNameT20";
            this.txtNameT20.Size = new Size(110, 20);
            this.txtNameT20.TabIndex = 118;
            this.txtNameT20.Text = "unbenutzt";
            this.txtNameT20.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT19
            // 
            this.txtNameT19.Location = new Point(344, 261);
            this.txtNameT19.Name = "txtNameT19";
            this.txtNameT19.Size = new Size(110, 20);
            this.txtNameT19.TabIndex = 112;
            this.txtNameT19.Text = "unbenutzt";
            this.txtNameT19.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT18
            // 
            this.txtNameT18.Location = new Point(344, 236);
            this.txtNameT18.Name = "txtNameT18";
            this.txtNameT18.Size = new Size(110, 20);
            this.txtNameT18.TabIndex = 106;
            this.txtNameT18.Text = "unbenutzt";
            this.txtNameT18.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT17
            // 
            this.txtNameT17.Location = new Point(344, 211);
            this.txtNameT17.Name = "txtNameT17";
            this.txtNameT17.Size = new Size(110, 20);
            this.txtNameT17.TabIndex = 100;
            this.txtNameT17.Text = "unbenutzt";
            this.txtNameT17.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT16
            // 
            this.txtNameT16.Location = new Point(344, 186);
            this.txtNameT16.Name = "txtNameT16";
            this.txtNameT16.Size = new Size(110, 20);
            this.txtNameT16.TabIndex = 94;
            this.txtNameT16.Text = "unbenutzt";
            this.txtNameT16.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT15
            // 
            this.txtNameT15.Location = new Point(344, 162);
            this.txtNameT15.Name = "txtNameT15";
            this.txtNameT15.Size = new Size(110, 20);
            this.txtNameT15.TabIndex = 88;
            this.txtNameT15.Text = "unbenutzt";
            this.txtNameT15.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT14
            // 
            this.txtNameT14.Location = new Point(344, 137);
            this.txtNameT14.Name = "txtNameT14";
            this.txtNameT14.Size = new Size(110, 20);
            this.txtNameT14.TabIndex = 82;
            this.txtNameT14.Text = "unbenutzt";
            this.txtNameT14.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT13
            // 
            this.txtNameT13.Location = new Point(344, 111);
            this.txtNameT13.Name = "txtNameT13";
            this.txtNameT13.Size = new Size(110, 20);
            this.txtNameT13.TabIndex = 76;
            this.txtNameT13.Text = "unbenutzt";
            this.txtNameT13.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT12
            // 
            this.txtNameT12.Location = new Point(344, 86);
            this.txtNameT12.Name = "txtNameT12";
            this.txtNameT12.Size = new Size(110, 20);
            this.txtNameT12.TabIndex = 70;
            this.txtNameT12.Text = "unbenutzt";
            this.txtNameT12.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT11
            // 
            this.txtNameT11.Location = new Point(344, 60);
            this.txtNameT11.Name = "txtNameT11";
            this.txtNameT11.Size = new Size(110, 20);
            this.txtNameT11.TabIndex = 64;
            this.txtNameT11.Text = "unbenutzt";
            this.txtNameT11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Location = new Point(341, 30);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new Size(35, 13);
            this.lblName2.TabIndex = 83;
            this.lblName2.Text = "Name";
            // 
            // lblMMLaenge20
            // 
            this.lblMMLaenge20.AutoSize = true;
            this.lblMMLaenge20.Location = new Point(226, 294);
            this.lblMMLaenge20.Name = "lblMMLaenge20";
            this.lblMMLaenge20.Size = new Size(29, 13);
            this.lblMMLaenge20.TabIndex = 81;
            this.lblMMLaenge20.Text = "[mm]";
            // 
            // txtWzLength20
            // 
            this.txtWzLength20.Location = new Point(174, 287);
            this.txtWzLength20.Name = "txtWzLength20";
            this.txtWzLength20.Size = new Size(46, 20);
            this.txtWzLength20.TabIndex = 116;
            this.txtWzLength20.Text = "0.000";
            this.txtWzLength20.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge19
            // 
            this.lblMMLaenge19.AutoSize = true;
            this.lblMMLaenge19.Location = new Point(226, 268);
            this.lblMMLaenge19.Name = "lblMMLaenge19";
            this.lblMMLaenge19.Size = new Size(29, 13);
            this.lblMMLaenge19.TabIndex = 79;
            this.lblMMLaenge19.Text = "[mm]";
            // 
            // txtWzLength19
            // 
            this.txtWzLength19.Location = new Point(174, 261);
            this.txtWzLength19.Name = "txtWzLength19";
            this.txtWzLength19.Size = new Size(46, 20);
            this.txtWzLength19.TabIndex = 110;
            this.txtWzLength19.Text = "0.000";
            this.txtWzLength19.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge18
            // 
            this.lblMMLaenge18.AutoSize = true;
            this.lblMMLaenge18.Location = new Point(226, 243);
            this.lblMMLaenge18.Name = "lblMMLaenge18";
            this.lblMMLaenge18.Size = new Size(29, 13);
            this.lblMMLaenge18.TabIndex = 77;
            this.lblMMLaenge18.Text = "[mm]";
            // 
            // txtWzLength18
            // 
            this.txtWzLength18.Location = new Point(174, 236);
            this.txtWzLength18.Name = "txtWzLength18";
            this.txtWzLength18.Size = new Size(46, 20);
            this.txtWzLength18.TabIndex = 104;
            this.txtWzLength18.Text = "0.000";
            this.txtWzLength18.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge17
            // 
            this.lblMMLaenge17.AutoSize = true;
            this.lblMMLaenge17.Location = new Point(226, 218);
            this.lblMMLaenge17.Name = "lblMMLaenge17";
            this.lblMMLaenge17.Size = new Size(29, 13);
            this.lblMMLaenge17.TabIndex = 75;
            this.lblMMLaenge17.Text = "[mm]";
            // 
            // txtWzLength17
            // 
            this.txtWzLength17.Location = new Point(174, 211);
            this.txtWzLength17.Name = "txtWzLength17";
            this.txtWzLength17.Size = new Size(46, 20);
            this.txtWzLength17.TabIndex = 98;
            this.txtWzLength17.Text = "0.000";
            this.txtWzLength17.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge16
            // 
            this.lblMMLaenge16.AutoSize = true;
            this.lblMMLaenge16.Location = new Point(226, 193);
            this.lblMMLaenge16.Name = "lblMMLaenge16";
            this.lblMMLaenge16.Size = new Size(29, 13);
            this.lblMMLaenge16.TabIndex = 73;
            this.lblMMLaenge16.Text = "[mm]";
            // 
            // txtWzLength16
            // 
            this.txtWzLength16.Location = new Point(174, 186);
            this.txtWzLength16.Name = "txtWzLength16";
            this.txtWzLength16.Size = new Size(46, 20);
            this.txtWzLength16.TabIndex = 92;
            this.txtWzLength16.Text = "0.000";
            this.txtWzLength16.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge15
            // 
            this.lblMMLaenge15.AutoSize = true;
            this.lblMMLaenge15.Location = new Point(226, 169);
            this.lblMMLaenge15.Name = "lblMMLaenge15";
            this.lblMMLaenge15.Size = new Size(29, 13);
            this.lblMMLaenge15.TabIndex = 71;
            this.lblMMLaenge15.Text = "[mm]";
            // 
            // txtWzLength15
            // 
            this.txtWzLength15.Location = new Point(174, 162);
            this.txtWzLength15.Name = "txtWzLength15";
            this.txtWzLength15.Size = new Size(46, 20);
            this.txtWzLength15.TabIndex = 86;
            this.txtWzLength15.Text = "0.000";
            this.txtWzLength15.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge14
            // 
            this.lblMMLaenge14.AutoSize = true;
            this.lblMMLaenge14.Location = new Point(226, 144);
            this.lblMMLaenge14.Name = "lblMMLaenge14";
            this.lblMMLaenge14.Size = new Size(29, 13);
            this.lblMMLaenge14.TabIndex = 69;
            this.lblMMLaenge14.Text = "[mm]";
            // 
            // txtWzLength14
            // 
            this.txtWzLength14.Location = new Point(174, 137);
            this.txtWzLength14.Name = "txtWzLength14";
            this.txtWzLength14.Size = new Size(46, 20);
            this.txtWzLength14.TabIndex = 80;
            this.txtWzLength14.Text = "0.000";
            this.txtWzLength14.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge13
            // 
            this.lblMMLaenge13.AutoSize = true;
            this.lblMMLaenge13.Location = new Point(226, 118);
            this.lblMMLaenge13.Name = "lblMMLaenge13";
            this.lblMMLaenge13.Size = new Size(29, 13);
            this.lblMMLaenge13.TabIndex = 67;
            this.lblMMLaenge13.Text = "[mm]";
            // 
            // txtWzLength13
            // 
            this.txtWzLength13.Location = new Point(174, 111);
            this.txtWzLength13.Name = "txtWzLength13";
            this.txtWzLength13.Size = new Size(46, 20);
            this.txtWzLength13.TabIndex = 74;
            this.txtWzLength13.Text = "0.000";
            this.txtWzLength13.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge12
            // 
            this.lblMMLaenge12.AutoSize = true;
            this.lblMMLaenge12.Location = new Point(226, 93);
            this.lblMMLaenge12.Name = "lblMMLaenge12";
            this.lblMMLaenge12.Size = new Size(29, 13);
            this.lblMMLaenge12.TabIndex = 65;
            this.lblMMLaenge12.Text = "[mm]";
            // 
            // txtWzLength12
            // 
            this.txtWzLength12.Location = new Point(174, 86);
            this.txtWzLength12.Name = "txtWzLength12";
            this.txtWzLength12.Size = new Size(46, 20);
            this.txtWzLength12.TabIndex = 68;
            this.txtWzLength12.Text = "0.000";
            this.txtWzLength12.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge11
            // 
            this.lblMMLaenge11.AutoSize = true;
            this.lblMMLaenge11.Location = new Point(226, 67);
            this.lblMMLaenge11.Name = "lblMMLaenge11";
            this.lblMMLaenge11.Size = new Size(29, 13);
            this.lblMMLaenge11.TabIndex = 63;
            this.lblMMLaenge11.Text = "[mm]";
            // 
            // txtWzLength11
            // 
            this.txtWzLength11.Location = new Point(174, 60);
            this.txtWzLength11.Name = "txtWzLength11";
            this.txtWzLength11.Size = new Size(46, 20);
            this.txtWzLength11.TabIndex = 62;
            this.txtWzLength11.Text = "0.000";
            this.txtWzLength11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMDurchmesser20
            // 
            this.lblMMDurchmesser20.AutoSize = true;
            this.lblMMDurchmesser20.Location = new Point(139, 294);
            this.lblMMDurchmesser20.Name = "lblMMDurchmesser20";
            this.lblMMDurchmesser20.Size = new Size(29, 13);
            this.lblMMDurchmesser20.TabIndex = 31;
            this.lblMMDurchmesser20.Text = "[mm]";
            // 
            // txtWzDiam20
            // 
            this.txtWzDiam20.Location = new Point(89, 287);
            this.txtWzDiam20.Name = "txtWzDiam20";
            this.txtWzDiam20.Size = new Size(46, 20);
            this.txtWzDiam20.TabIndex = 115;
            this.txtWzDiam20.Text = "0.000";
            this.txtWzDiam20.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT20
            // 
            this.lblWerkzeugT20.AutoSize = true;
            this.lblWerkzeugT20.Location = new Point(9, 294);
            this.lblWerkzeugT20.Name = "lblWerkzeugT20";
            this.lblWerkzeugT20.Size = new Size(81, 13);
            this.lblWerkzeugT20.TabIndex = 29;
            this.lblWerkzeugT20.Text = "Werkzeug T20:";
            // 
            // lblMMDurchmesser19
            // 
            this.lblMMDurchmesser19.AutoSize = true;
            this.lblMMDurchmesser19.Location = new Point(139, 268);
            this.lblMMDurchmesser19.Name = "lblMMDurchmesser19";
            this.lblMMDurchmesser19.Size = new Size(29, 13);
            this.lblMMDurchmesser19.TabIndex = 28;
            this.lblMMDurchmesser19.Text = "[mm]";
            // 
            // txtWzDiam19
            // 
            this.txtWzDiam19.Location = new Point(89, 261);
            this.txtWzDiam19.Name = "txtWzDiam19";
            this.txtWzDiam19.Size = new Size(46, 20);
            this.txtWzDiam19.TabIndex = 109;
            this.txtWzDiam19.Text = "0.000";
            this.txtWzDiam19.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT19
            // 
            this.lblWerkzeugT19.AutoSize = true;
            this.lblWerkzeugT19.Location = new Point(9, 268);
            this.lblWerkzeugT19.Name = "lblWerkzeugT19";
            this.lblWerkzeugT19.Size = new Size(81, 13);
            this.lblWerkzeugT19.TabIndex = 26;
            this.lblWerkzeugT19.Text = "Werkzeug T19:";
            // 
            // lblMMDurchmesser18
            // 
            this.lblMMDurchmesser18.AutoSize = true;
            this.lblMMDurchmesser18.Location = new Point(139, 243);
            this.lblMMDurchmesser18.Name = "lblMMDurchmesser18";
            this.lblMMDurchmesser18.Size = new Size(29, 13);
            this.lblMMDurchmesser18.TabIndex = 25;
            this.lblMMDurchmesser18.Text = "[mm]";
            // 
            // txtWzDiam18
            // 
            this.txtWzDiam18.Location = new Point(89, 236);
            this.txtWzDiam18.Name = "txtWzDiam18";
            this.txtWzDiam18.Size = new Size(46, 20);
            this.txtWzDiam18.TabIndex = 103;
            this.txtWzDiam18.Text = "0.000";
            this.txtWzDiam18.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT18
            // 
            this.lblWerkzeugT18.AutoSize = true;
            this.lblWerkzeugT18.Location = new Point(9, 243);
            this.lblWerkzeugT18.Name = "lblWerkzeugT18";
            this.lblWerkzeugT18.Size = new Size(81, 13);
            this.lblWerkzeugT18.TabIndex = 23;
            this.lblWerkzeugT18.Text = "Werkzeug T18:";
            // 
            // lblMMDurchmesser17
            // 
            this.lblMMDurchmesser17.AutoSize = true;
            this.lblMMDurchmesser17.Location = new Point(139, 218);
            this.lblMMDurchmesser17.Name = "lblMMDurchmesser17";
            this.lblMMDurchmesser17.Size = new Size(29, 13);
            this.lblMMDurchmesser17.TabIndex = 22;
            this.lblMMDurchmesser17.Text = "[mm]";
            // 
            // txtWzDiam17
            // 
            this.txtWzDiam17.Location = new Point(89, 211);
            this.txtWzDiam17.Name = "txtWzDiam17";
            this.txtWzDiam17.Size = new Size(46, 20);
            this.txtWzDiam17.TabIndex = 97;
            this.txtWzDiam17.Text = "0.000";
            this.txtWzDiam17.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT17
            // 
            this.lblWerkzeugT17.AutoSize = true;
            this.lblWerkzeugT17.Location = new Point(9, 218);
            this.lblWerkzeugT17.Name = "lblWerkzeugT17";
            this.lblWerkzeugT17.Size = new Size(81, 13);
            this.lblWerkzeugT17.TabIndex = 20;
            this.lblWerkzeugT17.Text = "Werkzeug T17:";
            // 
            // lblMMDurchmesser16
            // 
            this.lblMMDurchmesser16.AutoSize = true;
            this.lblMMDurchmesser16.Location = new Point(139, 193);
            this.lblMMDurchmesser16.Name = "lblMMDurchmesser16";
            this.lblMMDurchmesser16.Size = new Size(29, 13);
            this.lblMMDurchmesser16.TabIndex = 19;
            this.lblMMDurchmesser16.Text = "[mm]";
            // 
            // txtWzDiam16
            // 
            this.txtWzDiam16.Location = new Point(89, 186);
            this.txtWzDiam16.Name = "txtWzDiam16";
            this.txtWzDiam16.Size = new Size(46, 20);
            this.txtWzDiam16.TabIndex = 91;
            this.txtWzDiam16.Text = "0.000";
            this.txtWzDiam16.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT16
            // 
            this.lblWerkzeugT16.AutoSize = true;
            this.lblWerkzeugT16.Location = new Point(9, 193);
            this.lblWerkzeugT16.Name = "lblWerkzeugT16";
            this.lblWerkzeugT16.Size = new Size(81, 13);
            this.lblWerkzeugT16.TabIndex = 17;
            this.lblWerkzeugT16.Text = "Werkzeug T16:";
            // 
            // lblMMDurchmesser15
            // 
            this.lblMMDurchmesser15.AutoSize = true;
            this.lblMMDurchmesser15.Location = new Point(139, 169);
            this.lblMMDurchmesser15.Name = "lblMMDurchmesser15";
            this.lblMMDurchmesser15.Size = new Size(29, 13);
            this.lblMMDurchmesser15.TabIndex = 16;
            this.lblMMDurchmesser15.Text = "[mm]";
            // 
            // txtWzDiam15
            // 
            this.txtWzDiam15.Location = new Point(89, 162);
            this.txtWzDiam15.Name = "txtWzDiam15";
            this.txtWzDiam15.Size = new Size(46, 20);
            this.txtWzDiam15.TabIndex = 85;
            this.txtWzDiam15.Text = "0.000";
            this.txtWzDiam15.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT15
            // 
            this.lblWerkzeugT15.AutoSize = true;
            this.lblWerkzeugT15.Location = new Point(9, 169);
            this.lblWerkzeugT15.Name = "lblWerkzeugT15";
            this.lblWerkzeugT15.Size = new Size(81, 13);
            this.lblWerkzeugT15.TabIndex = 14;
            this.lblWerkzeugT15.Text = "Werkzeug T15:";
            // 
            // lblMMDurchmesser14
            // 
            this.lblMMDurchmesser14.AutoSize = true;
            this.lblMMDurchmesser14.Location = new Point(139, 144);
            this.lblMMDurchmesser14.Name = "lblMMDurchmesser14";
            this.lblMMDurchmesser14.Size = new Size(29, 13);
            this.lblMMDurchmesser14.TabIndex = 13;
            this.lblMMDurchmesser14.Text = "[mm]";
            // 
            // txtWzDiam14
            // 
            this.txtWzDiam14.Location = new Point(89, 137);
            this.txtWzDiam14.Name = "txtWzDiam14";
            this.txtWzDiam14.Size = new Size(46, 20);
            this.txtWzDiam14.TabIndex = 79;
            this.txtWzDiam14.Text = "0.000";
            this.txtWzDiam14.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT14
            // 
            this.lblWerkzeugT14.AutoSize = true;
            this.lblWerkzeugT14.Location = new Point(9, 144);
            this.lblWerkzeugT14.Name = "lblWerkzeugT14";
            this.lblWerkzeugT14.Size = new Size(81, 13);
            this.lblWerkzeugT14.TabIndex = 11;
            this.lblWerkzeugT14.Text = "Werkzeug T14:";
            // 
            // lblMMDurchmesser13
            // 
            this.lblMMDurchmesser13.AutoSize = true;
            this.lblMMDurchmesser13.Location = new Point(139, 118);
            this.lblMMDurchmesser13.Name = "lblMMDurchmesser13";
            this.lblMMDurchmesser13.Size = new Size(29, 13);
            this.lblMMDurchmesser13.TabIndex = 10;
            this.lblMMDurchmesser13.Text = "[mm]";
            // 
            // txtWzDiam13
            // 
            this.txtWzDiam13.Location = new Point(89, 111);
            this.txtWzDiam13.Name = "txtWzDiam13";
            this.txtWzDiam13.Size = new Size(46, 20);
            this.txtWzDiam13.TabIndex = 73;
            this.txtWzDiam13.Text = "0.000";
            this.txtWzDiam13.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT13
            // 
            this.lblWerkzeugT13.AutoSize = true;
            this.lblWerkzeugT13.Location = new Point(9, 118);
            this.lblWerkzeugT13.Name = "lblWerkzeugT13";
            this.lblWerkzeugT13.Size = new Size(81, 13);
            this.lblWerkzeugT13.TabIndex = 8;
            this.lblWerkzeugT13.Text = "Werkzeug T13:";
            // 
            // lblMMDurchmesser12
            // 
            this.lblMMDurchmesser12.AutoSize = true;
            this.lblMMDurchmesser12.Location = new Point(139, 93);
            this.lblMMDurchmesser12.Name = "lblMMDurchmesser12";
            this.lblMMDurchmesser12.Size = new Size(29, 13);
            this.lblMMDurchmesser12.TabIndex = 7;
            this.lblMMDurchmesser12.Text = "[mm]";
            // 
            // txtWzDiam12
            // 
            this.txtWzDiam12.Location = new Point(89, 86);
            this.txtWzDiam12.Name = "txtWzDiam12";
            this.txtWzDiam12.Size = new Size(46, 20);
            this.txtWzDiam12.TabIndex = 67;
            this.txtWzDiam12.Text = "0.000";
            this.txtWzDiam12.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT12
            // 
            this.lblWerkzeugT12.AutoSize = true;
            this.lblWerkzeugT12.Location = new Point(9, 93);
            this.lblWerkzeugT12.Name = "lblWerkzeugT12";
            this.lblWerkzeugT12.Size = new Size(81, 13);
            this.lblWerkzeugT12.TabIndex = 5;
            this.lblWerkzeugT12.Text = "Werkzeug T12:";
            // 
            // lblMMDurchmesser11
            // 
            this.lblMMDurchmesser11.AutoSize = true;
            this.lblMMDurchmesser11.Location = new Point(139, 67);
            this.lblMMDurchmesser11.Name = "lblMMDurchmesser11";
            this.lblMMDurchmesser11.Size = new Size(29, 13);
            this.lblMMDurchmesser11.TabIndex = 4;
            this.lblMMDurchmesser11.Text = "[mm]";
            // 
            // txtWzDiam11
            // 
            this.txtWzDiam11.Location = new Point(89, 60);
            this.txtWzDiam11.Name = "txtWzDiam11";
            this.txtWzDiam11.Size = new Size(46, 20);
            this.txtWzDiam11.TabIndex = 61;
            this.txtWzDiam11.Text = "0.000";
            this.txtWzDiam11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT11
            // 
            this.lblWerkzeugT11.AutoSize = true;
            this.lblWerkzeugT11.Location = new Point(9, 67);
            this.lblWerkzeugT11.Name = "lblWerkzeugT11";
            this.lblWerkzeugT11.Size = new Size(81, 13);
            this.lblWerkzeugT11.TabIndex = 2;
            this.lblWerkzeugT11.Text = "Werkzeug T11:";
            // 
            // lblLaengeX2
            // 
            this.lblLaengeX2.AutoSize = true;
            this.lblLaengeX2.Location = new Point(171, 30);
            this.lblLaengeX2.Name = "lblLaengeX2";
            this.lblLaengeX2.Size = new Size(47, 13);
            this.lblLaengeX2.TabIndex = 1;
            this.lblLaengeX2.Text = "Länge X";
            // 
            // lblLaengeZ2
            // 
            this.lblLaengeZ2.AutoSize = true;
            this.lblLaengeZ2.Location = new Point(84, 30);
            this.lblLaengeZ2.Name = "lblLaengeZ2";
            this.lblLaengeZ2.Size = new Size(47, 13);
            this.lblLaengeZ2.TabIndex = 0;
            this.lblLaengeZ2.Text = "Länge Z";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Red;
            this.panel1.Controls.Add(this.lblWarnung);
            this.panel1.Controls.Add(this.lblAchtung);
            this.panel1.ForeColor = Color.Yellow;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(682, 147);
            this.panel1.TabIndex = 45;
            // 
            // lblWarnung
            // 
            this.lblWarnung.AutoSize = true;
            this.lblWarnung.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWarnung.Location = new Point(93, 55);
            this.lblWarnung.Name = "lblWarnung";
            this.lblWarnung.Size = new Size(468, 75);
            this.lblWarnung.TabIndex = 2;
            this.lblWarnung.Text = "Sie sollten den Korrekturspeicher nur benutzen,\r\n     wenn die Abmessungen der Werkzeuge\r\n       beim Umspannen reproduzierbar sind!";
            this.lblWarnung.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAchtung
            // 
            this.lblAchtung.AutoSize = true;
            this.lblAchtung.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAchtung.Location = new Point(251, 9);
            this.lblAchtung.Name = "lblAchtung";
            this.lblAchtung.Size = new Size(148, 31);
            this.lblAchtung.TabIndex = 1;
            this.lblAchtung.Text = "Achtung!!!";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new Point(1, 513);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new Size(111, 30);
            this.btnSpeichern.TabIndex = 61;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new Point(271, 513);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(111, 30);
            this.btnAbbrechen.TabIndex = 62;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // 
            // btnTabelleLoeschen
            // 
            this.btnTabelleLoeschen.Location = new Point(566, 513);
            this.btnTabelleLoeschen.Name = "btnTabelleLoeschen";
            this.btnTabelleLoeschen.Size = new Size(111, 30);
            this.btnTabelleLoeschen.TabIndex = 63;
            this.btnTabelleLoeschen.Text = "Tabelle löschen";
            this.btnTabelleLoeschen.UseVisualStyleBackColor = true;
            this.btnTabelleLoeschen.Click += new EventHandler(this.btnTabelleLoeschen_Click);
            // 
            // frmToolLathe
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(680, 547);
            this.Controls.Add(this.btnTabelleLoeschen);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToolLathe";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmToolLathe";
            this.Load += new EventHandler(this.frmToolLathe_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbxWerkzeuge1.ResumeLayout(false);
            this.gbxWerkzeuge1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbxWerkzeuge2.ResumeLayout(false);
            this.gbxWerkzeuge2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
