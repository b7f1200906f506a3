using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using UTIL;
using INI_FILE_HANDLING;
using KOSY_UTILS;

namespace MISC
{
	/// <summary>
	/// Das Eingabeformular zur den Parametern
	/// </summary>
	public partial class frmParameter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private IFH myIFH = new INI_FILE_HANDLING.IFH();
		private StringUtils myStrUtls = new StringUtils();

		private bool ChangedByControl = false;
		private string configfilename = string.Empty;
		private int ZeilenNummer = -1;
		private int maxZeilenNummer = -1;

		/// <summary>
		/// konstruktor
		/// </summary>
		public frmParameter()
		{

		}
		/// <summary>
		/// konstruktor
		/// </summary>
		/// <param name="meinImageMaschine"></param>
		public frmParameter(Image meinImageMaschine)
		{
			this.myImageMaschine = meinImageMaschine;

			// InitializeComponent must run before the controls below are filled, or they do not
			// exist yet.
			InitializeComponent();

			cbxHigh.Checked = false;

			// die alten hochzählenden Felder jetzt auch als Objektfelder
			cbxATLD_OhneRefLauf.Checked = DAT.A.ATLD_OhneReferenzlaufZ;
			cbxATLD_OhneAusspannpos.Checked = DAT.A.ATLD_OhneAusspannpos;
			tbxWLRefX.Text = StringUtils.DoubleInString3(DAT.A.WLRefX);
			tbxWLRefY.Text = StringUtils.DoubleInString3(DAT.A.WLRefY);
			tbxWLRefZ.Text = StringUtils.DoubleInString3(DAT.A.WLRefZ);
			tbxATLD_AbstandZ.Text = DAT.A.ATLD_AbstandZ.ToString();
		}
		/// <summary>
		/// Form wird geschlossen für den Fall, dass ESC gedrückt wird
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmParameter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Closing on Escape discards all edits, because nothing is saved here.
			if (e.KeyCode == Keys.Escape) Close();
		}
		/// <summary>
		/// Wird von innerem Event ausgelöst
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnWarnungOK_Click(object sender, System.EventArgs e)
		{
			// The settings controls stay hidden until the warning has been acknowledged here.
			pnlWarnung.Visible = false;
			btnOK.Visible = true;
			btnAbbrechen.Visible = true;
			btnSpeichern.Visible = true;
			tabctrlParameter.Visible = true;
			btnResetAll.Visible = true;
			// The EEPROM checkbox is shown only when the customer setting EEPROMparameter is
			// enabled.
			if (DAT.A.CustSet.EEPROMparameter == false)
                cbxEEPROM.Visible = false;
            else
                cbxEEPROM.Visible = true;
        }
		private void btnSpeichern_Click(object sender, System.EventArgs e)
		{
			bool ok = true;
			int rstat = 0;
			// Saving proceeds only when ParameterAuswerten(true) returns true; on false nothing is
			// written and the dialog stays open so the input can be corrected.
			ok = ParameterAuswerten(true);		// PARAMETER hierfür Objektfelder schon neu beschrieben

			if (ok == true)
			{
				string dir = Path.GetDirectoryName(DAT.A.IniPathFileName);
				// CreateDirectory runs first so the save below has a folder to write into when the
				// configuration directory does not yet exist.
				if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);


				// hier muß der XML-Konfigurationsdateiname verwendet werden
				FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.COMPLETE, ref rstat);
				// The dialog closes once the save call returns, whatever rstat holds, since rstat
				// is not checked here.
				this.Close();
			}
		}
	}
}
