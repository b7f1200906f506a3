/*
 * A modal dialog asks for a user name and an optional comment before saving, then writes them,
 * with a save timestamp, into the user info of the current entry DAT.A.File_Data[DAT.A.FileNr]. On
 * Load it sets the localized texts, prefills the name, captures the timestamp and, for certain
 * Betriebsmode values, hides the comment group and shrinks the form. OK only writes data and
 * closes when the trimmed name is non-empty. The first save fills FirstFileUserInfo and sets
 * LastFileUserInfo from it, and later saves update LastFileUserInfo. Cancel and Escape close the
 * dialog without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Sprache_nccad;

namespace MISC
{
	/// <summary>
	/// Zusammenfassung für frmInputUserInfo.
	/// </summary>
	public class frmInputUserInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gboComment;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gboUser;
		private System.Windows.Forms.Label labRealDate;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label labDate;
		private System.Windows.Forms.Label labUser;
		private System.Windows.Forms.Label lblHinweis;
		/// <summary>
		/// Both timestamps are captured once in Load, so the stored save time is when the dialog
		/// opened, not when OK was pressed.
		/// </summary>
		private System.DateTime SaveDateTime;
		private System.DateTime SaveDateTimeUTC;


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows-Formular-Designer generierter Code
		private void InitializeComponent()
		{
			this.gboComment = new System.Windows.Forms.GroupBox();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gboUser = new System.Windows.Forms.GroupBox();
			this.labRealDate = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.labDate = new System.Windows.Forms.Label();
			this.labUser = new System.Windows.Forms.Label();
			this.lblHinweis = new System.Windows.Forms.Label();
			this.gboComment.SuspendLayout();
			this.gboUser.SuspendLayout();
			this.SuspendLayout();
			// 
			// gboComment
			// 
			this.gboComment.Controls.Add(this.txtComment);
			this.gboComment.Location = new System.Drawing.Point(6, 154);
			this.gboComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gboComment.Name = "gboComment";
			this.gboComment.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gboComment.Size = new System.Drawing.Size(307, 116);
			this.gboComment.TabIndex = 2;
			this.gboComment.TabStop = false;
			this.gboComment.Text = "Kommentar";
			// 
			// txtComment
			// 
			this.txtComment.Location = new System.Drawing.Point(11, 30);
			this.txtComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtComment.MaxLength = 512;
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComment.Size = new System.Drawing.Size(290, 78);
			this.txtComment.TabIndex = 1;
			this.txtComment.Enter += new System.EventHandler(this.txtComment_Enter);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(6, 274);
			this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(126, 31);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(187, 274);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(126, 31);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gboUser
			// 
			this.gboUser.Controls.Add(this.labRealDate);
			this.gboUser.Controls.Add(this.txtUser);
			this.gboUser.Controls.Add(this.labDate);
			this.gboUser.Controls.Add(this.labUser);
			this.gboUser.Location = new System.Drawing.Point(6, 67);
			this.gboUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gboUser.Name = "gboUser";
			this.gboUser.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gboUser.Size = new System.Drawing.Size(307, 82);
			this.gboUser.TabIndex = 7;
			this.gboUser.TabStop = false;
			this.gboUser.Text = "Bearbeiter";
			// 
			// labRealDate
			// 
			this.labRealDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labRealDate.Location = new System.Drawing.Point(60, 57);
			this.labRealDate.MaximumSize = new System.Drawing.Size(180, 15);
			this.labRealDate.Name = "labRealDate";
			this.labRealDate.Size = new System.Drawing.Size(180, 15);
			this.labRealDate.TabIndex = 10;
			// 
			// txtUser
			// 
			this.txtUser.ForeColor = System.Drawing.Color.Black;
			this.txtUser.Location = new System.Drawing.Point(60, 19);
			this.txtUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtUser.MaxLength = 80;
			this.txtUser.Name = "txtUser";
			this.txtUser.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.txtUser.Size = new System.Drawing.Size(241, 20);
			this.txtUser.TabIndex = 0;
			this.txtUser.Enter += new System.EventHandler(this.txtUser_Enter);
			// 
			// labDate
			// 
			this.labDate.Location = new System.Drawing.Point(11, 57);
			this.labDate.MaximumSize = new System.Drawing.Size(180, 15);
			this.labDate.Name = "labDate";
			this.labDate.Size = new System.Drawing.Size(46, 15);
			this.labDate.TabIndex = 8;
			this.labDate.Text = "Datum :";
			this.labDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labUser
			// 
			this.labUser.Location = new System.Drawing.Point(11, 22);
			this.labUser.MaximumSize = new System.Drawing.Size(180, 13);
			this.labUser.Name = "labUser";
			this.labUser.Size = new System.Drawing.Size(46, 13);
			this.labUser.TabIndex = 7;
			this.labUser.Text = "Name :";
			this.labUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblHinweis
			// 
			this.lblHinweis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblHinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHinweis.Location = new System.Drawing.Point(6, 12);
			this.lblHinweis.Name = "lblHinweis";
			this.lblHinweis.Size = new System.Drawing.Size(307, 51);
			this.lblHinweis.TabIndex = 8;
			this.lblHinweis.Text = "Die Eingaben in diesem Fenster können jederzeit unter\r\nHilfe --> Aktive Datei-Inf" +
    "ormationen\r\neingesehen werden.";
			this.lblHinweis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmInputUserInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(321, 315);
			this.ControlBox = false;
			this.Controls.Add(this.lblHinweis);
			this.Controls.Add(this.gboUser);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gboComment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputUserInfo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Speichern unter";
			this.Load += new System.EventHandler(this.InputUserInfo_Load);
			this.Activated += new System.EventHandler(this.frmInputUserInfo_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInputUserInfo_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInputUserInfo_KeyDown);
			this.gboComment.ResumeLayout(false);
			this.gboComment.PerformLayout();
			this.gboUser.ResumeLayout(false);
			this.gboUser.PerformLayout();
			this.ResumeLayout(false);

		}


		#endregion
		private System.ComponentModel.IContainer components = null;

		public frmInputUserInfo()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Setzt nach dem Start des Dialogs alle Werte in die jeweiligen Eingabefelder falls vorhanden
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InputUserInfo_Load(object sender, System.EventArgs e)
		{
			// This runs first so that the TexteNccad texts replace the designer defaults before
			// the layout is adjusted.
			SetzeTexte();

			// wird der Dialog neu aufgerufen dann müssen die Eingabefelder gelöscht werden !
			txtComment.Text = "";

            txtUser.Text = DAT.A.BenutzerName;
			
			// The local time is derived from the same UTC value, so both stored fields describe
			// one instant.
			SaveDateTimeUTC = System.DateTime.UtcNow;
			SaveDateTime = SaveDateTimeUTC.ToLocalTime();
			labRealDate.Text = SaveDateTime.ToString();

			// For these modes the buttons move up to 6 px below gboUser. With the designer values
			// that is 67 + 82 + 6 = 155. Otherwise they sit below the comment group at 67 + 82 +
			// 116 + 12 = 277.
			if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==8 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==9 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==13)
			{	// Kommentar und Status macht bei diesen Spannmitteln keinen Sinn
				gboComment.Visible = false;
				btnOK.Location = new System.Drawing.Point(btnOK.Location.X, gboUser.Location.Y + gboUser.Height + 6);
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, gboUser.Location.Y + gboUser.Height + 6);
			}
			else
			{
				gboComment.Visible = true;
				btnOK.Location = new System.Drawing.Point(btnOK.Location.X, gboUser.Location.Y + gboUser.Height + gboComment.Height + 12);
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, gboUser.Location.Y + gboUser.Height + gboComment.Height + 12);
			}
			
			// The form height follows the button position, so hiding the comment group also
			// shortens the window. For example, 277 + 31 + 30 gives 338.
			this.Height = btnOK.Location.Y + btnOK.Height + 30;
		}

		/// <summary>
		/// Muss der Anwender auf OK drücken, obwohl in txtUser  did User eingetragen werden muss,
		/// wenn er noch von einem anderen Anwender die Datei geladen hat ist dieser eingetragen !
		/// Die UserInfo hat immer der Anwender der als Erster die Datei gespeichert hat.
		/// Ist ein neuer Anwender dran so muss die Eingabe des letzten Anwenders mitgespeichert werden
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A name made only of whitespace counts as empty and keeps the dialog open.
			string help = txtUser.Text.Trim();
			if(help.Length>0)
			{
				// A null UserName is turned into an empty string so that the Trim below cannot
				// fail, and a null name is treated as never saved.
				if(DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName==null) DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName="";
				help = DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName.Trim();
				if(help.Length==0)
				{	// wenn der InfoUser noch leer ist dann werden die Eingaben sowohl für First als auch für Letzt 
					// Geladenes Program gespeichert
					DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName = txtUser.Text.Trim();
					DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.Comment = txtComment.Text.Trim();
					DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.FileSaveDateUTC = SaveDateTimeUTC;
					DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.FileSaveDate = SaveDateTime;
					// LastFileUserInfo is set from FirstFileUserInfo, so on the first save both
					// carry the same name, comment and dates.
					DAT.A.File_Data[DAT.A.FileNr].LastFileUserInfo = DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo;
				}
				else
				{
					DAT.A.File_Data[DAT.A.FileNr].LastFileUserInfo.UserName = txtUser.Text.Trim();
					DAT.A.File_Data[DAT.A.FileNr].LastFileUserInfo.Comment = txtComment.Text.Trim();
					DAT.A.File_Data[DAT.A.FileNr].LastFileUserInfo.FileSaveDateUTC = SaveDateTimeUTC;
					DAT.A.File_Data[DAT.A.FileNr].LastFileUserInfo.FileSaveDate = SaveDateTime;
					// In these modes txtComment was cleared in Load and is hidden, so the stored
					// comment is empty. FirstFileUserInfo is then set from LastFileUserInfo, so it
					// follows the latest save.
					if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==8 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==9 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode==13)
					{
						DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo = DAT.A.File_Data[DAT.A.FileNr].LastFileUserInfo;
					}
				}

				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
			else
			{
				// Pflichtfeld leer
				txtUser.Focus();
			}
			
		}

		private void frmInputUserInfo_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Bricht den Dialog ab, ohne Daten zu übertragen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each activation moves focus to txtUser, and through txtUser_Enter the whole prefilled
		/// name is selected, so typing replaces it.
		/// </summary>
		private void frmInputUserInfo_Activated(System.Object sender, System.EventArgs e)
		{
			txtUser.Focus();
		}

		private void txtUser_Enter(System.Object sender, System.EventArgs e)
		{
			txtUser.SelectAll();
		}

		private void txtComment_Enter(System.Object sender, System.EventArgs e)
		{
			txtComment.SelectAll();
		}

		/// <summary>
		/// Return setzt OK, Escape das Fenster - schliesst
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmInputUserInfo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is true, so the form sees these keys first. Return runs the same
			// validation as the OK button, and Escape closes without writing data.
			if(e.KeyCode==System.Windows.Forms.Keys.Return) btnOK_Click(sender, e);
			if(e.KeyCode==System.Windows.Forms.Keys.Escape) Close();
		}

		/// <summary>
		/// Texts are looked up by number or key, and the lblHinweis text replaces the designer
		/// string.
		/// </summary>
		private void SetzeTexte()
		{
			this.gboUser.Text = TexteNccad.GetText(1388);
			this.labDate.Text = TexteNccad.GetText(4172);
			this.labUser.Text = TexteNccad.GetText(4664);
			this.btnCancel.Text = TexteNccad.GetText(4318);
			this.gboComment.Text = TexteNccad.GetText(8595);
			this.btnOK.Text = TexteNccad.GetText(3834);
			this.lblHinweis.Text = TexteNccad.GetText("HHS_130319_1");
		}
	}
}
