/*
 * Lets the user edit four extruder values (two AD levels and two waiting times) of the working 3D
 * print parameters held in DAT.A.ArbDruckParams. Load puts those parameters into tempDruckParams
 * and shows them in the text boxes. OK and Speichern both run ParameterExtruderVerarbeiten, and
 * the dialog closes only when it returns true. Only Speichern also makes the values the initial
 * set and writes them to the ini file.
 */
using STRUDAT;
using System;
using System.Windows.Forms;

namespace nccad {
  public partial class frmBAE_Extruder_Typ2 : Form {
    private STRUDAT.Strukturen.STL_3D_PRINTPARAMS tempDruckParams;

    public frmBAE_Extruder_Typ2() {
      InitializeComponent();
      // Load replaces this instance, so it only matters before the form is shown.
      tempDruckParams = new Strukturen.STL_3D_PRINTPARAMS();
    }
    #region events
    private void frmBAE_Extruder_Typ2_Load(object sender, EventArgs e) {
      tempDruckParams = DAT.A.ArbDruckParams; // Parameter kopieren
      SetParamsInControls(); // und im Formular anzeigen
    }

    private void btnAbbrechen_Click(object sender, EventArgs e) { Close(); }
    /// <summary>
    /// A false result keeps the dialog open, with focus on the rejected box.
    /// </summary>
    private void btnOKlick(object sender, EventArgs e) {
      bool x = true;
      x = ParameterExtruderVerarbeiten(false);
      if (x) Close();
    }
    private void btnSpeichern_Click(object sender, EventArgs e) {
      bool x = true;
      x = ParameterExtruderVerarbeiten(true);
      if (x) Close();
    }
    #endregion
    #region methoden
    private void SetParamsInControls() {
      tbxAD_On.Text = tempDruckParams.AD_TempOK.ToString();
      tbxAD_Off.Text = tempDruckParams.AD_TempNotOK.ToString();
      tbxPreHeatTime.Text = tempDruckParams.WaitingTime_1.ToString();
      tbxOverHeatTime.Text = tempDruckParams.WaitingTime_2.ToString();  
    }

    /// <summary>
    /// AD levels are checked first (0 to 1023), and the waiting times only after that (0 or more,
    /// with no upper limit). For example, AD ON "1500" shows the 1023 message, focuses tbxAD_On and
    /// returns false.
    /// </summary>
    private bool ParameterExtruderVerarbeiten(bool speichern) {
      int ret = 0;
      tempDruckParams.AD_TempOK = mySU.StringToInt32(tbxAD_On.Text);
      tempDruckParams.AD_TempNotOK = mySU.StringToInt32(tbxAD_Off.Text);

      if (tempDruckParams.AD_TempOK < 0 || tempDruckParams.AD_TempNotOK < 0) {
        MessageBox.Show("Der Parameterwert muss größer oder gleich 0 angegeben werden!");
        // If both AD values are out of range, tbxAD_On gets the focus.
        if (tempDruckParams.AD_TempOK < 0) tbxAD_On.Focus();
        else if (tempDruckParams.AD_TempNotOK < 0) tbxAD_Off.Focus();
        return false;
      } else if (tempDruckParams.AD_TempOK > 1023 || tempDruckParams.AD_TempNotOK > 1023) {
        MessageBox.Show("Der Parameterwert muss kleiner oder gleich 1023 angegeben werden!");
        if (tempDruckParams.AD_TempOK > 1023) tbxAD_On.Focus();
        else if (tempDruckParams.AD_TempNotOK > 1023) tbxAD_Off.Focus();
        return false;
      }

      tempDruckParams.WaitingTime_1 = mySU.StringToInt32(tbxPreHeatTime.Text);
      tempDruckParams.WaitingTime_2 = mySU.StringToInt32(tbxOverHeatTime.Text);
      if (tempDruckParams.WaitingTime_1 < 0 || tempDruckParams.WaitingTime_2 < 0) {
        MessageBox.Show("Der Parameterwert muss größer oder gleich 0 angegeben werden!");
        if (tempDruckParams.WaitingTime_1 < 0) tbxPreHeatTime.Focus();
        else if (tempDruckParams.WaitingTime_2 < 0) tbxOverHeatTime.Focus();
        return false;
      }

      // Reached only after all four values have passed their checks.
      DAT.A.ArbDruckParams = tempDruckParams;
      if (speichern) {
        DAT.A.InitDruckParams = DAT.A.ArbDruckParams;
        // The outcome in ret is not examined here.
        MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.Printer3D, ref ret);
      }
      return true;
    }
    #endregion

    /// <summary>
    /// Shared by all four number boxes.
    /// </summary>
    private void tbxZahl_KeyDown(object sender, KeyEventArgs e) { KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e, false); }
  }
}
