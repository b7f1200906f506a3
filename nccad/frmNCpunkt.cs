/*
 * Provides a tool window for entering an NC point in the CAD view and for viewing NC code. The
 * position fields write coordinates into element 0 of the current file's CAD data, and the master
 * then saves and draws that element. The group combo sets the active group and locks or unlocks
 * technology fields by operating mode. For a loaded drawing part, the combo also moves that part
 * into the chosen group and shows the group colour. All of this works through shared state: the
 * DAT.A file, CAD and group tables and static frmMaster fields such as Gruppe_aktiv, CADValTemp
 * and ZeichBezugX/Y. A rich text box shows NC code loaded from a file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using KOSY_UTILS;
using Sprache_nccad;

namespace nccad
{
	/// <summary>
	/// Built with the master window it serves; the master's buttons and save methods are reached
	/// through myMaster, while its static state is reached through the frmMaster type.
	/// </summary>
	public class frmNCpunkt : Form
	{
		/// <summary>
		/// Set once in the constructor and used for tool-button states, the status label,
		/// CADObjektSave, group copying and the OpenGL redraw.
		/// </summary>
		private frmMaster myMaster;
        /// <summary>
        /// Created after InitializeComponent and used only to split and parse the position texts.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls;
		private GroupBox groupBox1;
		private Button btnLadeCode;
		private OpenFileDialog ofdLoadCNCcode;
        /// <summary>
        /// Filled by LadeCNCcode or btnSetCode_Click; this form never reads the text back.
        /// </summary>
        internal RichTextBox rtbCNCcode;
		private Button btnSetCode;
		private GroupBox gboZuordnung;
		private Label label45;
        internal TextBox txtZeichnungsteilName;
		private Label label46;
		private GroupBox gbxEinstellungen;
		/// <summary>
		/// Starts with the placeholder "Z"; both Leave handlers treat that text or an empty field
		/// as no input.
		/// </summary>
		public TextBox txtPositionZ;
		private Label label1;
		/// <summary>
		/// Starts with the placeholder "X,Y"; txtPosition_Leave parses it only when it holds
		/// something else.
		/// </summary>
		public TextBox txtPositionXY;
		private Label labCADObjekteditor4;
		public ComboBox cboGruppenauswahl;
        internal PictureBox picGruppeFarbe;
        internal Label labCADObjekteditUnitZ;
        internal Label labCADObjekteditUnitXY;
		/// <summary>
		/// In this form its only effect is the background colour of gbxEinstellungen.
		/// </summary>
		public CheckBox cbxOhnePositionierung;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The master is stored before InitializeComponent, and the string helper is created after
		/// it.
		/// </summary>
		public frmNCpunkt(frmMaster meinMaster)
		{
		    myMaster = meinMaster;
			InitializeComponent();
            myStrUtls = new KOSY_UTILS.StringUtils();
        }

        /// <summary>
        /// Replaces the designer captions of the two group boxes and the window title with
        /// localized text; labels and buttons keep their designer text.
        /// </summary>
        public void SetzeTexte()
		{
			this.gbxEinstellungen.Text = TexteNccad.GetText(1008);
			this.gboZuordnung.Text = TexteNccad.GetText(8301);
			this.Text = TexteNccad.GetText("WH93");
		}

		/// <summary>
		/// Load fires when the form is first shown, and because closing is cancelled the form is
		/// not rebuilt, so the texts are set once per instance.
		/// </summary>
		private void frmCNCpunkt_Load(object sender, EventArgs e)
		{
			SetzeTexte();
        }

		/// <summary>
		/// Closing is always cancelled, so the form stays alive for reuse; CADCAMAbbrechen(true) on
		/// the master ends the running CAD/CAM step instead.
		/// </summary>
		private void frmCNCpunkt_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
            myMaster.CADCAMAbbrechen(true);
        }

        private void btnLadeCode_Click(object sender, EventArgs e)
		{
			LadeCNCcode();
        }

		/// <summary>
		/// Leaves rtbCNCcode unchanged when the dialog is cancelled; on OK the whole file replaces
		/// the box content.
		/// </summary>
		private void LadeCNCcode()
		{
			string textfile = String.Empty;
			Encoding meinCodePageSystem = Encoding.Default;

			// The dialog settings are reassigned on every call, so the "*.knc" pattern and the CNC
			// folder are offered again even after an earlier pick.
			ofdLoadCNCcode.DefaultExt = "knc";
			ofdLoadCNCcode.FileName = "*.knc";
			ofdLoadCNCcode.Filter = "KosyCNC Datei (*.knc)|*.knc|Alle Dateien (*.*)|*.*";
			ofdLoadCNCcode.Title = "Bitte wählen Sie eine KOSY-CNC-Datei ...";
			// With CheckFileExists set, OK is only returned for an existing file, so the readers
			// below get a real path.
			ofdLoadCNCcode.CheckFileExists = true;
			ofdLoadCNCcode.InitialDirectory = DAT.A.Pfade.pCNCpfad;

			if ((ofdLoadCNCcode.ShowDialog() == DialogResult.OK))
			{
				textfile = ofdLoadCNCcode.FileName;
				// The first reader only detects the encoding: Peek forces the byte-order-mark
				// check, so CurrentEncoding is the detected one, or Encoding.Default when the file
				// has no mark.
				using (StreamReader sr = new StreamReader(textfile, Encoding.Default, true))
				{
					sr.Peek();
					meinCodePageSystem = sr.CurrentEncoding;
				}

				// The file is opened a second time with the detected encoding, so the text is read
				// from the start and any byte-order mark is not shown as text.
				using (StreamReader input = new StreamReader(textfile, meinCodePageSystem))
				{
					rtbCNCcode.Text = input.ReadToEnd();
				}
			}
        }

		private void btnSetCode_Click(object sender, EventArgs e)
		{
			// Fills the box with a fixed sample program; the button for it is hidden in the
			// designer.
			rtbCNCcode.Text = "G76";
			// Each line is appended with CRLF; the empty append below leaves a blank line before
			// the G00 moves.
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG54 N1";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG54";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG54 N18";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG54";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG54 X50 Y150 Z-35";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\n";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG00 X0 Y0";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG00 Z0.5";
			rtbCNCcode.Text = rtbCNCcode.Text + "\r\nG01 Z0 F50";
        }

		/// <summary>
		/// SelectedIndexChanged also fires when code changes the index, so this handler runs for
		/// programmatic selections too.
		/// </summary>
		private void cboGruppenauswahl_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Group changes are taken over only while none of the transform tools are active; with
			// any of them checked the selection has no effect.
			if (!myMaster.btnCADVerschieben.Checked && !myMaster.btnCADKopieren.Checked && !myMaster.btnCADKnotenwerkzeug.Checked && !myMaster.btnSpiegelnHoriz.Checked && !myMaster.btnSpiegelnHorizKopie.Checked && !myMaster.btnSpiegelnVerti.Checked && !myMaster.btnSpiegelnVertiKopie.Checked && !myMaster.btnCADRotieren.Checked && !myMaster.btnKreisfoermigAnordnen.Checked)
			{
				// With any of these point or gear tools checked, the lock/unlock step is skipped
				// but the group is still taken over below. Modes other than 1, 2 and 3 match no
				// branch, so fields stay as they are.
				if (!myMaster.btnCADAusspannposition.Checked && !myMaster.btnCADBezugspunkt.Checked && !myMaster.btnCADZahnradAussenverzahnt.Checked && !myMaster.btnCADZahnradInnenverzahnt.Checked && !myMaster.btnCADZahnstange.Checked)
				{
					// Without a group selection in the CAD view the technology fields are locked
					// for the chosen group; otherwise they are unlocked. Mode 2 uses the turning
					// fields, mode 1 the milling fields, and mode 3 picks by active plane, where
					// plane 1 uses the turning fields.
					if(DAT.A.CAD_Group_Select < 1)
					{
                        // Vefahren bei Drehen ...
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2)
                        {
						    frmMaster.DialogTechnologie.Gruppentechnologie__definierte_Eingabefelder_Drehen_sperren(cboGruppenauswahl.SelectedIndex);
						}
                        // Verfahren bei Fräsen...
                        else if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
                        {
				            frmMaster.DialogTechnologie.Gruppentechnologie__definierte_Eingabefelder_sperren(cboGruppenauswahl.SelectedIndex);
				        }
                        // Verfahren bei Wickeln...
                        else if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
                            if(DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
                            { 
						        frmMaster.DialogTechnologie.Gruppentechnologie__definierte_Eingabefelder_Drehen_sperren(cboGruppenauswahl.SelectedIndex);
                            }
                            else
                            frmMaster.DialogTechnologie.Gruppentechnologie__definierte_Eingabefelder_sperren(cboGruppenauswahl.SelectedIndex);
                        }
                    }
					else
                    {
                        // Vefahren  bei Drehen ...
                        if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2)
                        {
						    frmMaster.DialogTechnologie.Gruppentechnologie__Eingabefelder_Drehen_entsperren();
						}
                        // Verfahren bei Fräsen...
                        else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1)
                        {
						    frmMaster.DialogTechnologie.Gruppentechnologie__Eingabefelder_entsperren();
						}
                        // Verfahren bei Wickeln...
                        else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                        {
						    if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
                            {
                                frmMaster.DialogTechnologie.Gruppentechnologie__Eingabefelder_Drehen_entsperren();
                            }
                            else
							    frmMaster.DialogTechnologie.Gruppentechnologie__Eingabefelder_entsperren();
						}
					}
				}
				// Group numbers are one-based while the combo index is zero-based: index 0 selects
				// group 1, index 4 selects group 5.
				frmMaster.Gruppe_aktiv = cboGruppenauswahl.SelectedIndex + 1;
                // The technology dialog is hidden after every group change that is taken over.
                frmMaster.DialogTechnologie.Visible = false;

				// Only when a drawing part is loaded for editing (index above 0) is it moved to
				// the new group; index 0 holds the point being entered.
				if(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
                {
                    // The old group is kept before overwriting, because
                    // Gruppenelemente_zusammenkopieren needs it after the part has left that
                    // group.
                    int vorherigeGruppe = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group;
                    DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group = cboGruppenauswahl.SelectedIndex + 1;
                    // The name comes from the group table indexed by group number and active
                    // plane, so the same group number can carry a different name per plane.
                    DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.GroupName = DAT.A.CAD_Groups[DAT.A.FileNr][cboGruppenauswahl.SelectedIndex + 1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name;
					// The order number is the current element count of the target group, so the
					// moved part is placed after the elements already in it.
					DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(
                    DAT.A.File_Data[DAT.A.FileNr].ActivePlane, cboGruppenauswahl.SelectedIndex + 1);

					// Called with the group the part left and the part's EbeneNr, after the part's
					// own group fields already point to the new group.
					myMaster.Gruppenelemente_zusammenkopieren(vorherigeGruppe, DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].EbeneNr);
                }
                // Gruppenfarbe anzeigen...
				picGruppeFarbe.BackColor = Color.FromArgb((int)(DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.R * 255f), (int)(DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.G * 255f), (int)(DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.B * 255f));
				// Redraws the CAD view so the group change and its colour become visible.
				myMaster.OpenGLPanel.Refresh();
			}
		}

		/// <summary>
		/// Element 0 is the working entry for the NC point: type 200 with a safety distance of 0,
		/// written each time the field is left.
		/// </summary>
		private void txtPosition_Leave(Object sender, EventArgs e)
		{
			// Input only counts while the master's NC-point tool is checked; otherwise leaving the
			// field changes nothing.
			if(myMaster.btnCAD_NCpunkt.Checked == true)
			{
				// Type and safety distance are written on every leave, even when the text is not
				// parsed below.
				DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 200;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.SichAbstand = 0.0;
				
				// The first valid X,Y entry sets P1 and saves; once P1 is set, leaving the field
				// again only shows the status text and saves again.
				if    (!frmMaster.CADValTemp.P1Ready)
				{

					// The default placeholder text and an empty field are not parsed.
					if(this.txtPositionXY.Text != "X,Y" && this.txtPositionXY.Text != "")
                    {
						// A comma splits the text, so "10,20" gives two parts. A third part, as in
						// "10,20,30", is ignored because only the first two are read.
						string[] xyArr = myStrUtls.SplitString(this.txtPositionXY.Text, new char[] { ',' });

						// At least two comma-separated parts are needed; a single value leaves the
						// point unchanged.
						if(xyArr.Length > 1)
						{
							// Entered values are relative to the drawing reference point, so X 10
							// with ZeichBezugX 5 is stored as 15. Z gets no offset.
							DAT.A.CAD_Daten[DAT.A.FileNr][0].Punkt.X = myStrUtls.StringToDouble(xyArr[0]) + frmMaster.ZeichBezugX;
							DAT.A.CAD_Daten[DAT.A.FileNr][0].Punkt.Y = myStrUtls.StringToDouble(xyArr[1]) + frmMaster.ZeichBezugY;

							// Z is taken here only if the height field holds a value; otherwise
							// element 0 keeps its previous Z.
							if(this.txtPositionZ.Text != "Z" && this.txtPositionZ.Text != "")
                            {
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Punkt.Z = myStrUtls.StringToDouble(this.txtPositionZ.Text);
                            }

							// Uebergabepunkt P1 ist gesetzt
							frmMaster.CADValTemp.P1Ready = true;

							// nun die Objektdaten des CAD-Teils uebernehmen und zeichnen.
							myMaster.CADObjektSave(0);
						}
					}
				}
				else if(frmMaster.CADValTemp.P1Ready)
				{
					// With P1 already set, the coordinates are not parsed again; element 0 is
					// saved as it stands.
					myMaster.labStatus1.Text = TexteNccad.GetText("WH63");
					myMaster.CADObjektSave(0);
				}
			}
        }

		/// <summary>
		/// Unlike the XY handler, this neither sets P1Ready nor calls CADObjektSave, so the new
		/// height is only stored until the next save.
		/// </summary>
		private void txtPositionZ_Leave(Object sender, EventArgs e)
		{
			if(myMaster.btnCAD_NCpunkt.Checked == true)
			{
				DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 200;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.SichAbstand = 0.0;

				if(this.txtPositionZ.Text != "Z" && this.txtPositionZ.Text != "")
                {
                    // Z is written to both P1 and element 0 so both keep the same height.
                    frmMaster.CADValTemp.P1.Z = myStrUtls.StringToDouble(this.txtPositionZ.Text);
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Punkt.Z = frmMaster.CADValTemp.P1.Z;
				}
			}
        }

		/// <summary>
		/// Shared by both position fields. Modes 1, 3, 4, 6 and 15 filter keys with
		/// IgnoriereAusserZahl, and modes 2 and 5 with ZahleingabePositivNegativ. Any other mode
		/// gets no filtering.
		/// </summary>
		private void txtPositionXYZ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Fräsen...
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
			{
                // Zahlen...
				KeyboardUtils.IgnoriereAusserZahl(e, true);
			}
			// Drehen...
			else if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
			{
                // Alle Zahlen...
				KeyboardUtils.ZahleingabePositivNegativ(e);
			}

            // Keine Zeilensprünge bei Return...
            if (e.KeyCode == Keys.Return)
            {
                // Return runs the same Leave handler as the field it came from, so Enter commits
                // the value without moving focus.
                if (sender.Equals(txtPositionXY))
                    txtPosition_Leave(sender, e);
                else if (sender.Equals(txtPositionZ))
                    txtPositionZ_Leave(sender, e);
            }
		}

        /// <summary>
        /// Grey marks the position settings while the box is checked; unchecking copies the colour
        /// back from gboZuordnung.
        /// </summary>
        private void cbxOhnePositionierung_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxOhnePositionierung.Checked)
                gbxEinstellungen.BackColor = Color.DarkGray;
            else
                gbxEinstellungen.BackColor = gboZuordnung.BackColor;
        }
        
		/// <summary>
		/// Releases the designer container; the controls themselves are released by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both position fields share one KeyDown handler but have separate Leave handlers. The
		/// combo items "1" to "5" map to groups 1 to 5 through the +1 in the group handler.
		/// btnSetCode is created invisible, and TopMost keeps the window above the master.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtbCNCcode = new System.Windows.Forms.RichTextBox();
            this.btnLadeCode = new System.Windows.Forms.Button();
            this.ofdLoadCNCcode = new System.Windows.Forms.OpenFileDialog();
            this.btnSetCode = new System.Windows.Forms.Button();
            this.gboZuordnung = new System.Windows.Forms.GroupBox();
            this.picGruppeFarbe = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cboGruppenauswahl = new System.Windows.Forms.ComboBox();
            this.txtZeichnungsteilName = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.txtPositionZ = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labCADObjekteditUnitZ = new System.Windows.Forms.Label();
            this.txtPositionXY = new System.Windows.Forms.TextBox();
            this.labCADObjekteditor4 = new System.Windows.Forms.Label();
            this.labCADObjekteditUnitXY = new System.Windows.Forms.Label();
            this.cbxOhnePositionierung = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gboZuordnung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGruppeFarbe)).BeginInit();
            this.gbxEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtbCNCcode);
            this.groupBox1.Location = new System.Drawing.Point(10, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(463, 338);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "NC-Code";
            // 
            // rtbCNCcode
            // 
            this.rtbCNCcode.Location = new System.Drawing.Point(7, 19);
            this.rtbCNCcode.Name = "rtbCNCcode";
            this.rtbCNCcode.Size = new System.Drawing.Size(448, 313);
            this.rtbCNCcode.TabIndex = 0;
            this.rtbCNCcode.Text = "";
            // 
            // btnLadeCode
            // 
            this.btnLadeCode.Location = new System.Drawing.Point(345, 420);
            this.btnLadeCode.Name = "btnLadeCode";
            this.btnLadeCode.Size = new System.Drawing.Size(120, 40);
            this.btnLadeCode.TabIndex = 0;
            this.btnLadeCode.Text = "NC-Code laden ...";
            this.btnLadeCode.UseVisualStyleBackColor = true;
            this.btnLadeCode.Click += new System.EventHandler(this.btnLadeCode_Click);
            // 
            // ofdLoadCNCcode
            // 
            this.ofdLoadCNCcode.FileName = "*.knc";
            // 
            // btnSetCode
            // 
            this.btnSetCode.Location = new System.Drawing.Point(239, 420);
            this.btnSetCode.Name = "btnSetCode";
            this.btnSetCode.Size = new System.Drawing.Size(51, 40);
            this.btnSetCode.TabIndex = 1;
            this.btnSetCode.Text = "NC\r\nCode";
            this.btnSetCode.UseVisualStyleBackColor = true;
            this.btnSetCode.Visible = false;
            this.btnSetCode.Click += new System.EventHandler(this.btnSetCode_Click);
            // 
            // gboZuordnung
            // 
            this.gboZuordnung.Controls.Add(this.picGruppeFarbe);
            this.gboZuordnung.Controls.Add(this.label45);
            this.gboZuordnung.Controls.Add(this.cboGruppenauswahl);
            this.gboZuordnung.Controls.Add(this.txtZeichnungsteilName);
            this.gboZuordnung.Controls.Add(this.label46);
            this.gboZuordnung.Location = new System.Drawing.Point(10, 10);
            this.gboZuordnung.Name = "gboZuordnung";
            this.gboZuordnung.Size = new System.Drawing.Size(221, 60);
            this.gboZuordnung.TabIndex = 253;
            this.gboZuordnung.TabStop = false;
            this.gboZuordnung.Text = "Zuordnung";
            // 
            // picGruppeFarbe
            // 
            this.picGruppeFarbe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picGruppeFarbe.BackColor = System.Drawing.Color.Lime;
            this.picGruppeFarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picGruppeFarbe.Location = new System.Drawing.Point(203, 13);
            this.picGruppeFarbe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picGruppeFarbe.Name = "picGruppeFarbe";
            this.picGruppeFarbe.Size = new System.Drawing.Size(14, 14);
            this.picGruppeFarbe.TabIndex = 270;
            this.picGruppeFarbe.TabStop = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(3, 33);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Gruppe:";
            // 
            // cboGruppenauswahl
            // 
            this.cboGruppenauswahl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cboGruppenauswahl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboGruppenauswahl.FormattingEnabled = true;
            this.cboGruppenauswahl.ItemHeight = 13;
            this.cboGruppenauswahl.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboGruppenauswahl.Location = new System.Drawing.Point(48, 29);
            this.cboGruppenauswahl.Name = "cboGruppenauswahl";
            this.cboGruppenauswahl.Size = new System.Drawing.Size(169, 21);
            this.cboGruppenauswahl.TabIndex = 1;
            this.cboGruppenauswahl.SelectedIndexChanged += new System.EventHandler(this.cboGruppenauswahl_SelectedIndexChanged);
            // 
            // txtZeichnungsteilName
            // 
            this.txtZeichnungsteilName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtZeichnungsteilName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtZeichnungsteilName.Location = new System.Drawing.Point(49, 14);
            this.txtZeichnungsteilName.Name = "txtZeichnungsteilName";
            this.txtZeichnungsteilName.Size = new System.Drawing.Size(150, 13);
            this.txtZeichnungsteilName.TabIndex = 0;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(3, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(38, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Name:";
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.txtPositionZ);
            this.gbxEinstellungen.Controls.Add(this.label1);
            this.gbxEinstellungen.Controls.Add(this.labCADObjekteditUnitZ);
            this.gbxEinstellungen.Controls.Add(this.txtPositionXY);
            this.gbxEinstellungen.Controls.Add(this.labCADObjekteditor4);
            this.gbxEinstellungen.Controls.Add(this.labCADObjekteditUnitXY);
            this.gbxEinstellungen.Location = new System.Drawing.Point(239, 10);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(234, 60);
            this.gbxEinstellungen.TabIndex = 254;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Zeichnungsdaten";
            // 
            // txtPositionZ
            // 
            this.txtPositionZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtPositionZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPositionZ.Location = new System.Drawing.Point(79, 39);
            this.txtPositionZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPositionZ.Name = "txtPositionZ";
            this.txtPositionZ.Size = new System.Drawing.Size(90, 13);
            this.txtPositionZ.TabIndex = 257;
            this.txtPositionZ.Text = "Z";
            this.txtPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPositionZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPositionXYZ_KeyDown);
            this.txtPositionZ.Leave += new System.EventHandler(this.txtPositionZ_Leave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(17, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 256;
            this.label1.Text = "Höhe";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCADObjekteditUnitZ
            // 
            this.labCADObjekteditUnitZ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCADObjekteditUnitZ.Location = new System.Drawing.Point(174, 39);
            this.labCADObjekteditUnitZ.Name = "labCADObjekteditUnitZ";
            this.labCADObjekteditUnitZ.Size = new System.Drawing.Size(52, 13);
            this.labCADObjekteditUnitZ.TabIndex = 258;
            this.labCADObjekteditUnitZ.Text = "[mm]";
            // 
            // txtPositionXY
            // 
            this.txtPositionXY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtPositionXY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPositionXY.Location = new System.Drawing.Point(79, 17);
            this.txtPositionXY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPositionXY.Name = "txtPositionXY";
            this.txtPositionXY.Size = new System.Drawing.Size(90, 13);
            this.txtPositionXY.TabIndex = 254;
            this.txtPositionXY.Text = "X,Y";
            this.txtPositionXY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPositionXY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPositionXYZ_KeyDown);
            this.txtPositionXY.Leave += new System.EventHandler(this.txtPosition_Leave);
            // 
            // labCADObjekteditor4
            // 
            this.labCADObjekteditor4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCADObjekteditor4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCADObjekteditor4.Location = new System.Drawing.Point(17, 16);
            this.labCADObjekteditor4.Name = "labCADObjekteditor4";
            this.labCADObjekteditor4.Size = new System.Drawing.Size(54, 13);
            this.labCADObjekteditor4.TabIndex = 253;
            this.labCADObjekteditor4.Text = "Position";
            this.labCADObjekteditor4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCADObjekteditUnitXY
            // 
            this.labCADObjekteditUnitXY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCADObjekteditUnitXY.Location = new System.Drawing.Point(174, 17);
            this.labCADObjekteditUnitXY.Name = "labCADObjekteditUnitXY";
            this.labCADObjekteditUnitXY.Size = new System.Drawing.Size(52, 13);
            this.labCADObjekteditUnitXY.TabIndex = 255;
            this.labCADObjekteditUnitXY.Text = "[mm, mm]";
            // 
            // cbxOhnePositionierung
            // 
            this.cbxOhnePositionierung.Location = new System.Drawing.Point(17, 429);
            this.cbxOhnePositionierung.Name = "cbxOhnePositionierung";
            this.cbxOhnePositionierung.Size = new System.Drawing.Size(163, 24);
            this.cbxOhnePositionierung.TabIndex = 255;
            this.cbxOhnePositionierung.Text = "ohne Positionierung";
            this.cbxOhnePositionierung.UseVisualStyleBackColor = true;
            this.cbxOhnePositionierung.CheckedChanged += new System.EventHandler(this.cbxOhnePositionierung_CheckedChanged);
            // 
            // frmNCpunkt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 472);
            this.Controls.Add(this.cbxOhnePositionierung);
            this.Controls.Add(this.gbxEinstellungen);
            this.Controls.Add(this.gboZuordnung);
            this.Controls.Add(this.btnSetCode);
            this.Controls.Add(this.btnLadeCode);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNCpunkt";
            this.Text = "NC-Punkt";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmCNCpunkt_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCNCpunkt_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.gboZuordnung.ResumeLayout(false);
            this.gboZuordnung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGruppeFarbe)).EndInit();
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
