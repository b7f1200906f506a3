/*
 * Lets the user edit the names of eight relays, eight relay digital outputs, eight axis digital
 * outputs and the two voltages U1 and U1k, all held in DAT.A. The constructor groups the text
 * boxes into three arrays so that on load and on write-back index i maps to channel i+1. Load
 * fills the boxes from DAT.A, applies the language texts and may disable the digital-output
 * groups. OK writes the boxes back into DAT.A; Speichern also copies the texts into the Init
 * fields and writes the ini XML file; Abbrechen closes without writing anything.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Sprache_nccad;

namespace nccad
{
	public partial class frmBezeichnungEinAusgaenge : Form
	{
		#region Variables 

		/// <summary>
		/// These arrays are static, so each new instance of the dialog replaces them with its own
		/// boxes when its constructor runs.
		/// </summary>
		public static TextBox[] tbxRelais;
		public static TextBox[] tbxDOutRelais;
		public static TextBox[] tbxDOutAchse;

		#endregion

		#region Konstruktoren und Destruktor

		public frmBezeichnungEinAusgaenge()
		{
			InitializeComponent();

			tbxRelais = new TextBox[8] {txtRelais1,txtRelais2,txtRelais3,txtRelais4,txtRelais5,txtRelais6, txtRelais7, txtRelais8};
			tbxDOutRelais = new TextBox[8] { tbxDoutRelais1, tbxDoutRelais2, tbxDoutRelais3, tbxDoutRelais4, tbxDoutRelais5, tbxDoutRelais6, tbxDoutRelais7, tbxDoutRelais8 };
			tbxDOutAchse = new TextBox[8] { tbxDoutAchse1, tbxDoutAchse2, tbxDoutAchse3, tbxDoutAchse4, tbxDoutAchse5, tbxDoutAchse6, tbxDoutAchse7, tbxDoutAchse8 };
		}

		#endregion

		#region Text und Sprache

		/// <summary>
		/// Captions are set one by one; if a lookup throws, the captions set before it keep the new
		/// text, the rest keep their designer text, and a message is shown.
		/// </summary>
		private void SetzeTexte()
		{
			try
			{
				// Text -> Sprachtexte einstellen
				Text = TexteNccad.GetText(5228);

				// gbxRelais()   Text = Relais 
				gbxRelais.Text = TexteNccad.GetText(3671);

				lblRelais7UAchse.Text = TexteNccad.GetText(8701);

				lblRelais8.Text = TexteNccad.GetText(8522);

				lblRelais7.Text = TexteNccad.GetText(8523);

				lblRelais.Text = TexteNccad.GetText(8524);

				lblRelais6Netzspannung.Text = TexteNccad.GetText(8702);

				lblRelais5.Text = TexteNccad.GetText(8526);

				lblRelais4.Text = TexteNccad.GetText(8527);

				lblRelais3.Text = TexteNccad.GetText(8528);

				lblRelais2.Text = TexteNccad.GetText(8529);

				lblRelais1.Text = TexteNccad.GetText(8530);

				// gbxSpannungen() 
				// Text = Spannungen 
				gbxSpannungen.Text = TexteNccad.GetText(5037);

				lblU1k.Text = TexteNccad.GetText(8531);

				lblU1.Text = TexteNccad.GetText(8532);

				// gbxHinweis() 
				// Text = Hinweis 
				gbxHinweis.Text = TexteNccad.GetText(4261);
                
				lblHinweis.Text = TexteNccad.GetText(8703);
                
				btnAbbrechen.Text = TexteNccad.GetText(4318);
                
				btnSpeichern.Text = TexteNccad.GetText(4155);
                
				// btnOK 
				btnOK.Text = TexteNccad.GetText(3834);
			}
			catch (Exception)
			{
				MessageBox.Show(TexteNccad.GetText("WH234"));
			}
		}                    

		#endregion

		#region Eventhandling
		
		private void frmBezeichnungEinAusgaenge_Load(object sender, EventArgs e)
		{
			// Indexes 0 to 7 require each DAT.A text array to hold at least eight entries.
			for (int i = 0; i <= 7; i++)
			{
				tbxRelais[i].Text = DAT.A.RelaisText[i];
				tbxDOutRelais[i].Text = DAT.A.DOutRelaisText[i];
				tbxDOutAchse[i].Text = DAT.A.DOutAxisText[i];
			}

			txtU1.Text = DAT.A.SpannungU1Text;
			txtU1k.Text = DAT.A.SpannungU1kText;

			SetzeTexte();

			//Wenn Custset D-Outs nicht freigegeben nicht anzeigen
			if ((DAT.A.CustSet.FeatureFlag & 64) != 64
				&& (DAT.A.CustSet.FeatureFlag & 128) != 128)
			{
				gbxDOutAchsen.Enabled = gbxDOutRelais.Enabled = false;
			}
		}

		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			int err = 0;

			SetzeTexteInParameter();

			DAT.A.InitDinOnText = DAT.A.DinOnText;
			DAT.A.InitDinOffText = DAT.A.DinOffText;
			DAT.A.InitRelaisText = DAT.A.RelaisText;
			DAT.A.InitDOutRelaisText = DAT.A.DOutRelaisText;
			DAT.A.InitDOutAxisText = DAT.A.DOutAxisText;
			DAT.A.InitSpannungU1Text = DAT.A.SpannungU1Text;
			DAT.A.InitSpannungU1kText = DAT.A.SpannungU1kText;

			// Creates the ini folder first so that saving does not fail on a missing directory.
			if (!Directory.Exists(Path.GetDirectoryName(DAT.A.IniPathFileName)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(DAT.A.IniPathFileName));
			}

			MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.All, ref err);
			
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SetzeTexteInParameter();
			
			Close();
		}

		private void SetzeTexteInParameter()
		{
			for (int i = 0; i <= 7; i++)
			{
				DAT.A.RelaisText[i] = tbxRelais[i].Text;
				DAT.A.DOutRelaisText[i] = tbxDOutRelais[i].Text;
				DAT.A.DOutAxisText[i] = tbxDOutAchse[i].Text;
			}

			DAT.A.SpannungU1Text = txtU1.Text;
			DAT.A.SpannungU1kText = txtU1k.Text;
		}

		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion
	}
}
