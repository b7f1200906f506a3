/*
 * Edits the name and the fourteen geometry values of a turning tool and saves them to an INI-style
 * file. The constructor builds one labelled text box per key in Schluessel and fills it through
 * Lesen. Speichern parses each box back through Schreiben, reads the value again with Lesen to
 * write it under section Tool, and finally records the file name in the tool. btnSpeichern_Click
 * asks for a file only when the tool has none.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Geometry of a turning tool, the turning twin of frmMillGeoMoWo: the name and the values of
    /// LatheToolGeo of the tool given (DAT.A.myLatheToolTemp). Save writes them into the tool's
    /// file, section Tool under the keys FileImportExport.LoadTurningToolDesc reads (asking for a
    /// file when the tool has none yet), keeps them in the tool and closes with OK.
    /// </summary>
    public class frmLatheGeo : Form
    {
        /// <summary>
        /// Key order is the index order of Lesen and Schreiben: key i is read and written by case
        /// i, so all three must be changed together.
        /// </summary>
        private static readonly string[] Schluessel = { "Angle1", "Angle2", "Angle3", "Angle4", "Length1", "Length2", "Length3", "Length4", "Orientation", "CutAngle", "FreeAngle", "Height", "Radius", "Drill" };

        private readonly DAT.LatheTool myLatheTool;
        private TextBox txtName;
        /// <summary>
        /// txtWert[i] holds the value of Schluessel[i]; the name box takes row 0, so value i is in
        /// row i + 1.
        /// </summary>
        private TextBox[] txtWert = new TextBox[Schluessel.Length];
        private Button btnSpeichern;
        private Button btnAbbrechen;
        private SaveFileDialog saveFileDialog;
        private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();

        public frmLatheGeo(DAT.LatheTool meinLatheTool)
        {
            myLatheTool = meinLatheTool;
            SuspendLayout();
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Tool (*.Tool)|*.Tool|(*.*)|*.*";
            txtName = Feld("Name", 0);
            txtName.Text = myLatheTool.Name;
            for (int i = 0; i < Schluessel.Length; i++)
            {
                txtWert[i] = Feld(Schluessel[i], i + 1);
                // Shown in the invariant culture, so decimals always use a point.
                txtWert[i].Text = Lesen(i).ToString(CultureInfo.InvariantCulture);
            }
            // Fifteen rows of 28 pixels give y = 12 + 15 * 28 = 432 for the buttons and a client
            // height of 468.
            int y = 12 + (Schluessel.Length + 1) * 28;
            btnSpeichern = new Button();
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Text = "btnSpeichern";
            btnSpeichern.Location = new System.Drawing.Point(110, y);
            btnSpeichern.Click += btnSpeichern_Click;
            btnAbbrechen = new Button();
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Text = "btnAbbrechen";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new System.Drawing.Point(200, y);
            Controls.Add(btnSpeichern);
            Controls.Add(btnAbbrechen);
            CancelButton = btnAbbrechen;
            ClientSize = new System.Drawing.Size(290, y + 36);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLatheGeo";
            Text = "frmLatheGeo";
            ResumeLayout(false);
        }

        /// <summary>
        /// Places a label and a text box in row zeile; the text box sits 3 pixels higher so the two
        /// line up.
        /// </summary>
        private TextBox Feld(string name, int zeile)
        {
            Label l = new Label();
            l.Name = "lbl" + name;
            l.Text = name;
            l.Location = new System.Drawing.Point(12, 15 + zeile * 28);
            l.Size = new System.Drawing.Size(100, 20);
            TextBox t = new TextBox();
            t.Name = "txt" + name;
            t.Location = new System.Drawing.Point(120, 12 + zeile * 28);
            t.Size = new System.Drawing.Size(158, 20);
            Controls.Add(l);
            Controls.Add(t);
            return t;
        }

        private double Lesen(int i)
        {
            DAT.LatheToolGeo g = myLatheTool.myLatheToolGeo;
            switch (i)
            {
                case 0: return g.Angle1;
                case 1: return g.Angle2;
                case 2: return g.Angle3;
                case 3: return g.Angle4;
                case 4: return g.Length1;
                case 5: return g.Length2;
                case 6: return g.Length3;
                case 7: return g.Length4;
                case 8: return g.Orientation;
                case 9: return g.CutAngle;
                case 10: return g.FreeAngle;
                case 11: return g.Height;
                case 12: return g.Radius;
                // Index 13, and any index not listed above, falls to Drill.
                default: return g.Drill;
            }
        }

        private void Schreiben(int i, double v)
        {
            DAT.LatheToolGeo g = myLatheTool.myLatheToolGeo;
            switch (i)
            {
                case 0: g.Angle1 = v; break;
                case 1: g.Angle2 = v; break;
                case 2: g.Angle3 = v; break;
                case 3: g.Angle4 = v; break;
                case 4: g.Length1 = v; break;
                case 5: g.Length2 = v; break;
                case 6: g.Length3 = v; break;
                case 7: g.Length4 = v; break;
                case 8: g.Orientation = v; break;
                case 9: g.CutAngle = v; break;
                case 10: g.FreeAngle = v; break;
                case 11: g.Height = v; break;
                case 12: g.Radius = v; break;
                // Drill is stored as a whole number; Math.Round rounds halves to even, so 2.6
                // becomes 3 and 2.5 becomes 2.
                default: g.Drill = (int)Math.Round(v); break;
            }
        }

        /// <summary>
        /// Takes the fields into the tool and writes it to its file; without a file name the user
        /// picks one first, and cancelling that leaves the dialog open.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // An existing file name is used without asking.
            string datei = myLatheTool.FileName;
            if (string.IsNullOrEmpty(datei))
            {
                saveFileDialog.InitialDirectory = DAT.A.Pfade.pWERKZEUGE_DREHEN;
                // Cancelling the file dialog returns before anything is written and leaves this
                // window open.
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                datei = saveFileDialog.FileName;
            }
            Speichern(datei);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Takes the fields into the tool and writes name and geometry to file datei.</summary>
        public void Speichern(string datei)
        {
            INI_FILE_HANDLING.IFH ifh = new INI_FILE_HANDLING.IFH();
            myLatheTool.Name = txtName.Text.Trim();
            ifh.SavePrivateIniString("Tool", "Name", myLatheTool.Name, datei);
            for (int i = 0; i < Schluessel.Length; i++)
            {
                Schreiben(i, mySU.StringToDouble(txtWert[i].Text));
                // Writes what Lesen returns after Schreiben, formatted in the invariant culture,
                // rather than the raw text of the box.
                ifh.SavePrivateIniString("Tool", Schluessel[i], Lesen(i).ToString(CultureInfo.InvariantCulture), datei);
            }
            // FileName is set only after all keys are written, so later saves through
            // btnSpeichern_Click go to this file without the dialog.
            myLatheTool.FileName = datei;
        }
    }
}
