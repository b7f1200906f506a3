/*
 * Handles the entries of the milling tool dialog: digit filtering and reformatting of the geometry
 * boxes, enabling the panel of the checked hardness for finishing and for roughing, and showing
 * the geometry fields of the chosen cutter type. The cutter type index selects a row of
 * FelderJeTyp, Feld turns each name in it into its three controls, and the picture is then
 * redrawn. Saving copies every box into myMillTool, including the six technology sets through
 * Bearbeitung, then checks it with EingabePruefen and writes it to a file. FensterSchliessen
 * carries the result to the closing logic and is true only after a write.
 */
using System;
using System.Windows.Forms;
using KOSY_UTILS;
using Sprache_nccad;

namespace MISC
{
    /// <summary>
    /// The handlers of the milling tool dialog that its designer code wires and the pieces of the
    /// tool-taking dialog (constructor with a MillTool) lack: number entry of the remaining
    /// geometry fields, the cutter type, the material tabs and saving the tool.
    /// </summary>
    public partial class frmMillGeoMoWo
    {
        /// <summary>
        /// Each field has a pair of handlers. KeyDown passes the key to
        /// KeyboardUtils.IgnoriereAusserZahl, with false as the second argument for every field
        /// here. Leave hands the box by ref to KeyboardUtils.TextFormatieren.
        /// </summary>
        private void txtDurchmesser_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        private void txtDurchmesser_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtDurchmesser); }
        private void txtSchaftdurchmesser_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        private void txtSchaftdurchmesser_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtSchaftdurchmesser); }
        private void txtGesammtlaenge_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        /// <summary>
        /// The handler names are spelled Gesammtlaenge, but the box they format is txtGesamtlaenge.
        /// </summary>
        private void txtGesammtlaenge_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtGesamtlaenge); }
        private void txtSchaftlaenge_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        private void txtSchaftlaenge_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtSchaftlaenge); }
        private void txtSchneidenlaenge_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        private void txtSchneidenlaenge_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtSchneidenlaenge); }
        private void txtSchulterlaenge_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        private void txtSchulterlaenge_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtSchulterlaenge); }
        private void txtAchsellaenge_KeyDown(object sender, KeyEventArgs e) { KeyboardUtils.IgnoriereAusserZahl(e, false); }
        private void txtAchsellaenge_Leave(object sender, EventArgs e) { KeyboardUtils.TextFormatieren(ref txtAchsellaenge); }

        /// <summary>Of each material only the panel of the checked hardness can be edited.</summary>
        private void rbtnSchlichtWeich_CheckedChanged(object sender, EventArgs e) { SchlichtPanels(); }
        /// <summary>
        /// All three hardness buttons of one machining kind call the same refresh. The states of
        /// the three panels are therefore recomputed whichever button fired.
        /// </summary>
        private void rbtnSchlichtMittel_CheckedChanged(object sender, EventArgs e) { SchlichtPanels(); }
        private void rbtnSchlichtHart_CheckedChanged(object sender, EventArgs e) { SchlichtPanels(); }
        private void rbtnSchruppWeich_CheckedChanged(object sender, EventArgs e) { SchruppPanels(); }
        private void rbtnSchruppMittel_CheckedChanged(object sender, EventArgs e) { SchruppPanels(); }
        private void rbtnSchruppHart_CheckedChanged(object sender, EventArgs e) { SchruppPanels(); }

        /// <summary>
        /// Sets each finishing panel's Enabled from its own radio button rather than from the
        /// sender. It runs on the event of the button being unchecked as well as the one being
        /// checked, so the panels end up matching the final Checked states.
        /// </summary>
        private void SchlichtPanels()
        {
            panelSchlichtenWeich.Enabled = rbtnSchlichtWeich.Checked;
            panelSchlichtenMittel.Enabled = rbtnSchlichtMittel.Checked;
            panelSchlichtenHart.Enabled = rbtnSchlichtHart.Checked;
        }

        /// <summary>
        /// The roughing counterpart of SchlichtPanels, with the same rule applied to the three
        /// roughing panels.
        /// </summary>
        private void SchruppPanels()
        {
            panelSchruppenWeich.Enabled = rbtnSchruppWeich.Checked;
            panelSchruppenMittel.Enabled = rbtnSchruppMittel.Checked;
            panelSchruppenHart.Enabled = rbtnSchruppHart.Checked;
        }

        /// <summary>
        /// The geometry fields each cutter type shows (index = Fraesertyp), the ones
        /// FraeserBildAktualisieren_FelderPositionieren places for it; the shank fields follow the
        /// shank type and the corner radius its radio buttons.
        /// </summary>
        private static readonly string[][] FelderJeTyp = new string[][]
        {
            new[] { "Durchmesser", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "Durchmesser", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "Durchmesser", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "AeussererDurchmesser", "Durchmesser", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "Durchmesser", "Schneidenlaenge" },
            new[] { "Durchmesser", "Kegelwinkel", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "Durchmesser", "Kegelwinkel", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "AeussererDurchmesser", "Durchmesser", "Kegelwinkel", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "MaximalerDurchmesser", "ObererDurchmesser", "Profilradius", "Schaftlaenge", "Schneidenlaenge" },
            new[] { "Durchmesser", "Flachbereichdurchmesser", "Schaftlaenge", "Schneidenlaenge", "Stirnseitenradius" },
            new[] { "Durchmesser", "Schaftlaenge", "Schneidenlaenge", "Spitzenwinkel" },
            new string[0],
        };

        /// <summary>Text box, label and unit label of each type-dependent geometry field.</summary>
        private Control[] Feld(string Name)
        {
            // The default branch also catches any name that matches no case. A misspelled name in
            // FelderJeTyp or in the list in cboFraesertyp_SelectedIndexChanged would silently act
            // on the Spitzenwinkel controls.
            switch (Name)
            {
                case "Durchmesser": return new Control[] { txtDurchmesser, lblDurchmesser, lblUnit2 };
                case "Schaftlaenge": return new Control[] { txtSchaftlaenge, lblSchaftlaenge, lblUnit7 };
                case "Schneidenlaenge": return new Control[] { txtSchneidenlaenge, lblSchneidenlaenge, lblUnit10 };
                case "AeussererDurchmesser": return new Control[] { txtAeussererDurchmesser, lblAeussererDurchmesser, lblUnit13 };
                case "Kegelwinkel": return new Control[] { txtKegelwinkel, lblKegelwinkel, lblUnit8 };
                case "MaximalerDurchmesser": return new Control[] { txtMaximalerDurchmesser, lblMaximalerDurchmesser, lblUnit15 };
                case "ObererDurchmesser": return new Control[] { txtObererDurchmesser, lblObererDurchmesser, lblUnit14 };
                case "Profilradius": return new Control[] { txtProfilradius, lblProfilradius, lblUnit16 };
                case "Flachbereichdurchmesser": return new Control[] { txtFlachbereichdurchmesser, lblFlachbereichdurchmesser, lblUnit3 };
                case "Stirnseitenradius": return new Control[] { txtStirnseitenradius, lblStirnseitenradius, lblUnit4 };
                default: return new Control[] { txtSpitzenwinkel, lblSpitzenwinkel, lblUnit5 };
            }
        }

        /// <summary>
        /// Takes the chosen cutter type into the tool, shows the geometry fields of that type and
        /// redraws the picture with the fields in their places.
        /// </summary>
        private void cboFraesertyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Typ = cboFraesertyp.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected. An index past the rows of FelderJeTyp
            // (0 to 11) is ignored too, so the tool keeps its previous type and the fields stay as
            // they are.
            if (Typ < 0 || Typ >= FelderJeTyp.Length) return;
            myMillTool.myMillToolGeo.Fraesertyp = Typ;
            // These eleven names are every name used in FelderJeTyp. Each is shown only if it is
            // in the row of the chosen type, so row 11 (empty) hides all eleven.
            foreach (string Name in new[] { "Durchmesser", "Schaftlaenge", "Schneidenlaenge", "AeussererDurchmesser", "Kegelwinkel",
                "MaximalerDurchmesser", "ObererDurchmesser", "Profilradius", "Flachbereichdurchmesser", "Stirnseitenradius", "Spitzenwinkel" })
            {
                // Example: Typ 4 has the row {Durchmesser, Schneidenlaenge}. Durchmesser and
                // Schneidenlaenge become visible, while Schaftlaenge, Kegelwinkel and the other
                // seven become hidden.
                bool sichtbar = Array.IndexOf(FelderJeTyp[Typ], Name) >= 0;
                foreach (Control c in Feld(Name)) c.Visible = sichtbar;
            }
            // Runs after Fraesertyp and the visibilities are set, so the redraw sees the new type.
            FraeserBildAktualisieren_FelderPositionieren();
        }

        /// <summary>
        /// Takes the entries into the tool, checks them (EingabePruefen) and writes the tool file,
        /// whose name the user confirms. A failed check or a cancelled file choice keeps the dialog
        /// open (FormClosing cancels the close the button's DialogResult starts).
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            StringUtils su = new StringUtils();
            DAT.MillToolGeo G = myMillTool.myMillToolGeo;
            // The name is trimmed. Every geometry box is then read whether or not it is visible,
            // so hidden fields still write their current text into the tool.
            myMillTool.Name = txtMillToolName.Text.Trim();
            G.Durchmesser = su.StringToDouble(txtDurchmesser.Text);
            G.Schaftdurchmesser = su.StringToDouble(txtSchaftdurchmesser.Text);
            G.Gesamtlaenge = su.StringToDouble(txtGesamtlaenge.Text);
            G.Schaftlaenge = su.StringToDouble(txtSchaftlaenge.Text);
            G.Achsellaenge = su.StringToDouble(txtAchsellaenge.Text);
            G.Schneidenlaenge = su.StringToDouble(txtSchneidenlaenge.Text);
            G.Eckradius = su.StringToDouble(txtEckradius.Text);
            G.AeussererDurchmesser = su.StringToDouble(txtAeussererDurchmesser.Text);
            G.Kegelwinkel = su.StringToDouble(txtKegelwinkel.Text);
            G.Schulterlaenge = su.StringToDouble(txtSchulterlaenge.Text);
            G.Flachbereichdurchmesser = su.StringToDouble(txtFlachbereichdurchmesser.Text);
            G.ObererDurchmesser = su.StringToDouble(txtObererDurchmesser.Text);
            G.MaxDurchmesser = su.StringToDouble(txtMaximalerDurchmesser.Text);
            G.Profilradius = su.StringToDouble(txtProfilradius.Text);
            G.Strinseitenradius = su.StringToDouble(txtStirnseitenradius.Text);
            G.Spitzenwinkel = su.StringToDouble(txtSpitzenwinkel.Text);
            // Each call takes the same four boxes of one kind and hardness in the order Vorschub,
            // VorschubZ, Zustellung, Drehzahl. A box passed in the wrong position lands in the
            // wrong value without any error.
            Bearbeitung(myMillTool.mySchruppWeich, txtSchruppWeichToolVorschub, txtSchruppWeichToolVorschubZ, txtSchruppWeichToolZustellung, txtSchruppWeichBAE_Drehzahl);
            Bearbeitung(myMillTool.mySchruppMittel, txtSchruppMittelToolVorschub, txtSchruppMittelToolVorschubZ, txtSchruppMittelToolZustellung, txtSchruppMittelBAE_Drehzahl);
            Bearbeitung(myMillTool.mySchruppHart, txtSchruppHartToolVorschub, txtSchruppHartToolVorschubZ, txtSchruppHartToolZustellung, txtSchruppHartBAE_Drehzahl);
            Bearbeitung(myMillTool.mySchlichtWeich, txtSchlichtWeichToolVorschub, txtSchlichtWeichToolVorschubZ, txtSchlichtWeichToolZustellung, txtSchlichtWeichBAE_Drehzahl);
            Bearbeitung(myMillTool.mySchlichtMittel, txtSchlichtMittelToolVorschub, txtSchlichtMittelToolVorschubZ, txtSchlichtMittelToolZustellung, txtSchlichtMittelBAE_Drehzahl);
            Bearbeitung(myMillTool.mySchlichtHart, txtSchlichtHartToolVorschub, txtSchlichtHartToolVorschubZ, txtSchlichtHartToolZustellung, txtSchlichtHartBAE_Drehzahl);

            // Reset before the check, so that each early return below leaves the dialog open. If
            // SaveMillingToolDesc throws, the value also stays false.
            FensterSchliessen = false;
            // EingabePruefen sees the tool with all entries already copied in. A refused entry has
            // therefore already changed myMillTool, even though nothing is written.
            if (!EingabePruefen(myMillTool)) return;
            saveFileDialog.InitialDirectory = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
            // A tool without a FileName gets an empty suggestion instead of null.
            saveFileDialog.FileName = myMillTool.FileName ?? "";
            saveFileDialog.Filter = TexteNccad.GetText(4690);
            saveFileDialog.Title = TexteNccad.GetText(4682);
            // Any result other than OK, for example Cancel, returns with FensterSchliessen still
            // false.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            // The path the user picked is used as it stands. myMillTool.FileName is not updated
            // here.
            FileImportExport.SaveMillingToolDesc(saveFileDialog.FileName, myMillTool);
            FensterSchliessen = true;
        }

        /// <summary>
        /// Writes straight into the given MillToolTechno object, which changes the set held in
        /// myMillTool itself. Both feeds are parsed as float, the infeed as double and the spindle
        /// speed as Int32.
        /// </summary>
        private void Bearbeitung(DAT.MillToolTechno T, TextBox Vorschub, TextBox VorschubZ, TextBox Zustellung, TextBox Drehzahl)
        {
            StringUtils su = new StringUtils();
            T.Vorschub = su.StringToFloat(Vorschub.Text);
            T.VorschubZ = su.StringToFloat(VorschubZ.Text);
            T.Zustellung = su.StringToDouble(Zustellung.Text);
            T.Spindeldrehzahl = su.StringToInt32(Drehzahl.Text);
        }
    }
}
