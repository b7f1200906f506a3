using System;
using System.Windows.Forms;
using MISC;
using Sprache_nccad;
using INI_FILE_HANDLING;

namespace nccad
{
  public partial class frmHauptspindel : Form
  {
    IFH myIFH = new IFH();

    public frmHauptspindel()
    {
      InitializeComponent();
    }

    private void frmHauptspindel_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is on, so the form sees these keys before the focused control. Return applies
      // the choice through the OK handler, and Escape closes without applying it.
      if (e.KeyCode == Keys.Return) btnOK_Click(sender, e);
      if (e.KeyCode == Keys.Escape) Close();
    }

    private void rbtnHauptspindel_CheckedChanged(object sender, EventArgs e)
    {
      string help = "";
      // The settings button is only for the control-voltage spindle and is hidden for mains only.
      btnEinstellungen.Visible = false;
      if (DAT.A.NCCADVERSION > 2)
      {
        // Zur Versionierung muss NCCADVERSION im INI vorhanden sein
        // M2805-Makros für Hauptspindelstart sichtbar
        cbxBaeMakro.Visible = true;
        // Switching the spindle type resets the checkbox to the stored BAEstartActive, so any
        // unapplied toggle is lost.
        cbxBaeMakro.Checked = DAT.A.MakroManager.BAEstartActive;
      }
      else
      {
        // NCCADVERSION nicht im INI vorhanden
        // dies bedeutet, dass die gewählte CONFIG in Kombination mit vorhandenen Maschinen-INI
        // die M2805- Makros *nicht* ermöglicht. 
        cbxBaeMakro.Checked = cbxBaeMakro.Visible = false;
      }
    }

    private void rbtmDrehstromspindel_CheckedChanged(object sender, EventArgs e)
    {
      string help = "";
      help = TexteNccad.GetText("????") + "\n\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      help = help + TexteNccad.GetText("????") + "\n";
      btnEinstellungen.Visible = true;
      if (DAT.A.NCCADVERSION > 2)
      {
        // Zur Versionierung muss NCCADVERSION im INI vorhanden sein
        // M2805-Makros für Hauptspindelstart sichtbar
        cbxBaeMakro.Visible = true;
        cbxBaeMakro.Checked = DAT.A.MakroManager.BAEstartActive;
      }
      else
      {
        // NCCADVERSION nicht im INI vorhanden
        // dies bedeutet, dass die gewählte CONFIG in Kombination mit vorhandenen Maschinen-INI
        // die M2805- Makros *nicht* ermöglicht. 
        cbxBaeMakro.Checked = cbxBaeMakro.Visible = false;
      }
    }

    private void btnEinstellungen_Click(object sender, EventArgs e)
    {
      DialogResult res = DialogResult.Cancel;

      frmParameter BAE_Params = new frmParameter(Maschinen.LadeMaschinenBild( DAT.A.Maschine.Maschinentyp));
      if (rbtmDrehstromspindel.Checked)
      {
        // The settings dialog gets BAE index 5, the same index that OK assigns for this option.
        frmBAE_SpannungsGesteuert BAE_Spannung = new frmBAE_SpannungsGesteuert(5);
        BAE_Spannung.ShowDialog();
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Welche Parameter wurden der HSP zugewiesen ?
      if (rbtnHauptspindel.Checked)
      {
        // IndexBAE 2 means mains on/off only and 5 means mains plus control voltage. If neither
        // radio button is checked, IndexBAE keeps its previous value.
        DAT.A.IndexBAE = 2;
      }
      else
      {
        if (rbtmDrehstromspindel.Checked)
        {
          DAT.A.IndexBAE = 5;
        }
      }
      // Je nach HSP sind verschiedene Dinge zu beachten
      if (DAT.A.IndexBAE == 2)
      {
        // Hauptspindel eingeschaltet
        // (!) Keine C-Achse vorhanden
        DAT.A.CAxisActivated = 0;
        DAT.A.ServoCAxisActivated = 0;
        DAT.A.CheckCAchse = 0;
      }
      else
        if (DAT.A.IndexBAE == 5)
        {
          // Drehstromhauptspindel eingeschaltet
          // Steuerspannung und Drehzahl einfach von den Daten der BAE 5 in die Hauptspindel übernehmen
          DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[5].DrehzahlMax;
          DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[5].SpannungMax;
          DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[5].DrehzahlMin;
          DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[5].SpannungMin;
          DAT.A.BaeValuesActive = DAT.A.BaeValues[5];
        }
      // Programmänderungen anzeigen
      frmMaster.Flag_CAM_Changed = true;
      frmMaster.Flag_CAD_Changed = true;
      if (DAT.A.NCCADVERSION > 2)
      {
        // Zur Versionierung muss NCCADVERSION im INI vorhanden sein
        // Hauptspindel-Makros?
        DAT.A.MakroManager.BAEstopActive = DAT.A.MakroManager.BAEstartActive = cbxBaeMakro.Checked;
      }
      else
      {
        // NCCADVERSION nicht im INI vorhanden
        // dies bedeutet, dass die gewählte CONFIG in Kombination mit vorhandenen Maschinen-INI
        // die M2805- Makros *nicht* ermöglicht. 
        DAT.A.MakroManager.BAEstopActive = DAT.A.MakroManager.BAEstartActive = false;
      }

    }

    private void frmHauptspindel_Load(object sender, EventArgs e)
    {
      SetzeTexte();
      // Hauptspindel-Makrosteuerung?
      if (DAT.A.NCCADVERSION > 2)
      {
        // Zur Versionierung muss NCCADVERSION im INI vorhanden sein
        // M2805-Makros für Hauptspindelstart sichtbar
        cbxBaeMakro.Visible = true;
        cbxBaeMakro.Checked = DAT.A.MakroManager.BAEstartActive;
      }
      else
      {
        // NCCADVERSION nicht im INI vorhanden
        // dies bedeutet, dass die gewählte CONFIG in Kombination mit vorhandenen Maschinen-INI
        // die M2805- Makros *nicht* ermöglicht. 
        cbxBaeMakro.Checked = cbxBaeMakro.Visible = false;
      }
      // welche HSP war aktiv?
      if (DAT.A.IndexBAE == 2)
        rbtnHauptspindel.Checked = true;
      else
        if (DAT.A.IndexBAE == 5)
          rbtmDrehstromspindel.Checked = true;
    }

    private void btnSpeichern_Click(object sender, EventArgs e)
    {
      int er = 0;
      // Datenübernahme und Anzeigeänderung
      btnOK_Click(sender, e);
      // btnOK_Click has to run first. The Init values below copy whatever it just set, including
      // the C-axis reset for a mains-only spindle, and those Init values are what gets saved as
      // the default.
      DAT.A.InitIndexBAE = DAT.A.IndexBAE;
      DAT.A.InitCAxisActivated = DAT.A.CAxisActivated;
      DAT.A.InitServoCAxisActivated = DAT.A.ServoCAxisActivated;
      // MakroManagerInit is written with the INI data, so the macro choice becomes part of the
      // saved default.
      DAT.A.MakroManagerInit = DAT.A.MakroManager; // bei DAT-Ini dabei
      // DAT.A -> IniFile-Write
      FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName,
        DAT.A.SaveSections.All,
        ref er);
    }

    /// <summary>
    /// The numbers are language text IDs that replace the designer's German defaults.
    /// </summary>
    private void SetzeTexte()
    {
      // Texte für die ausgegebenen Labels und Buttons aus Sprache holen
      btnEinstellungen.Text = TexteNccad.GetText(10453);
      rbtnHauptspindel.Text = TexteNccad.GetText(10454);
      btnAbbrechen.Text = TexteNccad.GetText(4318);
      btnSpeichern.Text = TexteNccad.GetText(4155);
      rbtmDrehstromspindel.Text = TexteNccad.GetText(10455);
      btnOK.Text = TexteNccad.GetText(3834);
      // Text für die Überschrift
      this.Text = TexteNccad.GetText(5288);
    }
  }
}
