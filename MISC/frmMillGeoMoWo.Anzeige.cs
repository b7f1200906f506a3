/*
 * Shows one milling tool's geometry and its six sets of cutting data in a dialog, and can load a
 * tool description from a file. The constructor keeps the tool in myMillTool. Every display
 * refresh reads that field and no other source. On Load the type combo boxes are filled first. The
 * tool's values are then copied into the controls, the type controls are enabled or locked
 * according to the version flags, and the captions are set. The static
 * Geometrie.SpeichernUebernehmen and Geometrie.Toolnr change the dialog title, the file dialog
 * title and the save button caption.
 */
using DAT;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Sprache_nccad;

namespace MISC
{
  public partial class frmMillGeoMoWo : Form
  {
   
    /// <summary>
    /// Only stores the tool; its values are not shown until the Load handler runs
    /// SetzeMillGeometrieInAnzeige.
    /// </summary>
    public frmMillGeoMoWo(MillTool meinMillTool)
    {
      InitializeComponent();
      myMillTool = meinMillTool;
    }
    private void btnLaden_Click(object sender, EventArgs e)
    {
      // Starts as true, so the reset branch below runs only when a file was chosen and the loader
      // returned false.
      bool hatDriver = true;
      openFileDialog.InitialDirectory = DAT.A.Pfade.pWERKZEUGE_FRAESEN;
      // Clearing the name keeps an earlier selection from being offered again.
      openFileDialog.FileName = string.Empty;
      openFileDialog.Filter = TexteNccad.GetText(4690);
      // When SpeichernUebernehmen is set, the title carries the tool number, e.g. the localized
      // text followed by " ToolNr. 5".
      if (Geometrie.SpeichernUebernehmen)
        openFileDialog.Title = TexteNccad.GetText(4688) + " ToolNr. " + Geometrie.Toolnr.ToString();
      else openFileDialog.Title = TexteNccad.GetText(4688);
      // FilterIndex is 1-based, so this picks the first entry of the localized filter string.
      openFileDialog.FilterIndex = 1;
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        // A false result means the file was not taken, because only shaft mills are supported. The
        // dialog then locks the type controls and resets them to the first mill type, the first
        // shank type and a flat corner.
        hatDriver = FileImportExport.LoadMillingToolDesc(openFileDialog.FileName);
        if (!hatDriver)
        {
          MessageBox.Show("Laden von " + openFileDialog.FileName + " nicht möglich, da diese Version nur Schaftfräsern unterstützt");
          cboFraesertyp.Enabled = false;
          cboSchaftart.Enabled = false;
          gbxEckradiusTyp.Enabled = false;
          cboFraesertyp.SelectedIndex = 0;
          cboSchaftart.SelectedIndex = 0;
          rbtnFlach.Checked = true;
        }
        // Runs whether the load succeeded or not, and after the reset above, so the controls are
        // rebuilt from myMillTool in both cases.
        SetzeMillGeometrieInAnzeige();
      }
    }
    /// <summary>
    /// Copies every value of myMillTool into the controls. Lengths, diameters, angles, feeds and
    /// infeeds use invariant culture with three decimals, so 6 becomes "6.000" with a decimal point
    /// whatever the Windows locale. Spindle speeds use F0 and are rounded to whole numbers, so
    /// 11999.7 becomes "12000".
    /// </summary>
    private void SetzeMillGeometrieInAnzeige()
    {
      this.SetzeFraesertyp(myMillTool.myMillToolGeo.Fraesertyp);
      this.SetzeSchaftart(myMillTool.myMillToolGeo.Schaftart);
      this.SetzeEckradiustyp(myMillTool.myMillToolGeo.EckradiusTyp);
      this.txtMillToolName.Text = myMillTool.Name;
      this.txtDurchmesser.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Durchmesser);
      this.txtSchaftdurchmesser.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Schaftdurchmesser);
      this.txtGesamtlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Gesamtlaenge);
      this.txtSchaftlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Schaftlaenge);
      this.txtAchsellaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Achsellaenge);
      this.txtSchneidenlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Schneidenlaenge);
      this.txtEckradius.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Eckradius);
      this.txtAeussererDurchmesser.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.AeussererDurchmesser);
      this.txtKegelwinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Kegelwinkel);
      this.txtSchulterlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Schulterlaenge);
      this.txtFlachbereichdurchmesser.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Flachbereichdurchmesser);
      this.txtObererDurchmesser.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.ObererDurchmesser);
      this.txtMaximalerDurchmesser.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.MaxDurchmesser);
      this.txtProfilradius.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Profilradius);
      this.txtStirnseitenradius.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Strinseitenradius);
      this.txtSpitzenwinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.myMillToolGeo.Spitzenwinkel);
      // The cutting data comes in six blocks: roughing and finishing, each for soft, medium and
      // hard material. Each block holds a feed, a Z feed, an infeed and a spindle speed.
      this.txtSchruppWeichToolVorschub.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppWeich.Vorschub);
      this.txtSchruppWeichToolVorschubZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppWeich.VorschubZ);
      this.txtSchruppWeichToolZustellung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppWeich.Zustellung);
      this.txtSchruppWeichBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}", myMillTool.mySchruppWeich.Spindeldrehzahl);
      this.txtSchruppMittelToolVorschub.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppMittel.Vorschub);
      this.txtSchruppMittelToolVorschubZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppMittel.VorschubZ);
      this.txtSchruppMittelToolZustellung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppMittel.Zustellung);
      this.txtSchruppMittelBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}", myMillTool.mySchruppMittel.Spindeldrehzahl);
      this.txtSchruppHartToolVorschub.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppHart.Vorschub);
      this.txtSchruppHartToolVorschubZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppHart.VorschubZ);
      this.txtSchruppHartToolZustellung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchruppHart.Zustellung);
      this.txtSchruppHartBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}", myMillTool.mySchruppHart.Spindeldrehzahl);
      this.txtSchlichtWeichToolVorschub.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtWeich.Vorschub);
      this.txtSchlichtWeichToolVorschubZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtWeich.VorschubZ);
      this.txtSchlichtWeichToolZustellung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtWeich.Zustellung);
      this.txtSchlichtWeichBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}", myMillTool.mySchlichtWeich.Spindeldrehzahl);
      this.txtSchlichtMittelToolVorschub.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtMittel.Vorschub);
      this.txtSchlichtMittelToolVorschubZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtMittel.VorschubZ);
      this.txtSchlichtMittelToolZustellung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtMittel.Zustellung);
      this.txtSchlichtMittelBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}", myMillTool.mySchlichtMittel.Spindeldrehzahl);
      this.txtSchlichtHartToolVorschub.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtHart.Vorschub);
      this.txtSchlichtHartToolVorschubZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtHart.VorschubZ);
      this.txtSchlichtHartToolZustellung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", myMillTool.mySchlichtHart.Zustellung);
      this.txtSchlichtHartBAE_Drehzahl.Text = String.Format(CultureInfo.InvariantCulture, "{0:F0}", myMillTool.mySchlichtHart.Spindeldrehzahl);
      // The window caption follows the same rule as the file dialog title and adds the tool number
      // only in SpeichernUebernehmen mode.
      if (Geometrie.SpeichernUebernehmen)
        this.Text = TexteNccad.GetText(4661) + " ToolNr. " + Geometrie.Toolnr.ToString();
      else this.Text = TexteNccad.GetText(4661);
    }
    private void btnAbbrechen_Click(object sender, EventArgs e)
    {
      // Sets the flag to true right before closing.
      FensterSchliessen = true;
      this.Close();
    }
    /// <summary>
    /// Starts as true; in this code it is only ever set to true again, by the cancel button.
    /// </summary>
    private bool FensterSchliessen = true;
    /// <summary>
    /// The order of the Add calls fixes the index of each entry: eleven mill types (index 0 to 10)
    /// and two shank types (index 0 and 1). Both lists are filled before
    /// SetzeMillGeometrieInAnzeige, so the combo boxes hold entries when the tool's types are
    /// applied.
    /// </summary>
    private void frmMillGeoMoWo_Load(object sender, EventArgs e)
    {
      // Clearing first keeps the lists from doubling if Load runs again on the same instance.
      cboFraesertyp.Items.Clear();
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH209"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH210"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH211"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH212"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH213"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH214"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH215"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH216"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH217"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH218"));
      cboFraesertyp.Items.Add(TexteNccad.GetText("WH219"));

      cboSchaftart.Items.Clear();
      cboSchaftart.Items.Add(TexteNccad.GetText("WH221"));
      cboSchaftart.Items.Add(TexteNccad.GetText("WH222"));

      SetzeMillGeometrieInAnzeige();

      // With DevFlagNccadVersions170209 set, version 3 or higher unlocks the type controls;
      // without it, version 4 or higher is needed. For example, NCCADVERSION 3 unlocks them only
      // when the flag is set.
      if ((DAT.A.DevFlagNccadVersions170209 && (DAT.A.NCCADVERSION >= 3)) || (!DAT.A.DevFlagNccadVersions170209 && (DAT.A.NCCADVERSION >= 4)))
      {
        cboFraesertyp.Enabled = true;
        cboSchaftart.Enabled = true;
        gbxEckradiusTyp.Enabled = true;
      }
      else {
        // Here cboSchaftart is left as it is. The mill type and the corner radius type are forced
        // back to the first entry and to flat, overriding what the display call has just set.
        cboFraesertyp.Enabled = false;
        gbxEckradiusTyp.Enabled = false;
        cboFraesertyp.SelectedIndex = 0;
        rbtnFlach.Checked = true;
      }
      // Captions come last; none of the earlier steps depend on them.
      SetzeTexte();
    }
    /// <summary>
    /// Sets every localized caption from numbered or keyed text entries. Only the text box values
    /// are written elsewhere.
    /// </summary>
    private void SetzeTexte()
    {
      gbxDaten.Text = TexteNccad.GetText(4663);
      lblName.Text = TexteNccad.GetText(4704);
      lblFraesertyp.Text = TexteNccad.GetText(10731);
      lblSchaftart.Text = TexteNccad.GetText(10732);
      lblGesamtlaenge.Text = TexteNccad.GetText(4669);
      lblDurchmesser.Text = TexteNccad.GetText(10733);
      lblUnit1.Text = TexteNccad.GetText(4328);
      lblUnit2.Text = TexteNccad.GetText(4328);
      lblUnit3.Text = TexteNccad.GetText(4328);
      lblUnit4.Text = TexteNccad.GetText(4328);
      // Unit label 5 takes its text from 4331, while the other nine unit labels share 4328.
      lblUnit5.Text = TexteNccad.GetText(4331);
      lblUnit6.Text = TexteNccad.GetText(4328);
      lblUnit7.Text = TexteNccad.GetText(4328);
      lblUnit8.Text = TexteNccad.GetText(4328);
      lblUnit9.Text = TexteNccad.GetText(4328);
      lblUnit10.Text = TexteNccad.GetText(4328);
      gbxSchruppen.Text = TexteNccad.GetText(10041);
      gbxSchlichten.Text = TexteNccad.GetText(10042);
      // Roughing and finishing use the same material captions, so each assignment chain sets both
      // radio buttons at once.
      rbtnSchruppWeich.Text = rbtnSchlichtWeich.Text = TexteNccad.GetText(10037);
      rbtnSchruppMittel.Text = rbtnSchlichtMittel.Text = TexteNccad.GetText(10038);
      rbtnSchruppHart.Text = rbtnSchlichtHart.Text = TexteNccad.GetText(10039);
      // One chain gives all six cutting-depth labels the same text; the spindle speed labels and
      // the rpm unit labels below are handled the same way.
      lblSchruppWeichToolTiefe.Text = lblSchruppMittelToolTiefe.Text = lblSchruppHartToolTiefe.Text = lblSchlichtWeichToolTiefe.Text = lblSchlichtMittelToolTiefe.Text = lblSchlichtHartToolTiefe.Text = TexteNccad.GetText(10153);
      lblSchruppWeichSpindeldrehzahl.Text = lblSchruppMittelSpindeldrehzahl.Text = lblSchruppHartSpindeldrehzahl.Text = lblSchlichtWeichSpindeldrehzahl.Text = lblSchlichtMittelSpindeldrehzahl.Text = lblSchlichtHartSpindeldrehzahl.Text = TexteNccad.GetText(8272);
      lblSchruppWeichUmin.Text = lblSchruppMittelUmin.Text = lblSchruppHartUmin.Text = lblSchlichtWeichUmin.Text = lblSchlichtMittelUmin.Text = lblSchlichtHartUmin.Text = TexteNccad.GetText(8273);
      lblSchulterlaenge.Text = TexteNccad.GetText(10734);
      lblSchaftlaenge.Text = TexteNccad.GetText(10735);
      lblSchneidenlaenge.Text = TexteNccad.GetText(10736);
      btnLaden.Text = TexteNccad.GetText(4681);
      // The save button caption depends on SpeichernUebernehmen, in step with the tool-number
      // titles.
      if (!Geometrie.SpeichernUebernehmen)
        btnSpeichern.Text = TexteNccad.GetText(4682);
      else btnSpeichern.Text = TexteNccad.GetText("WH414");
      btnAbbrechen.Text = TexteNccad.GetText(4318);
    }
  }

}
