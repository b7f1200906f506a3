/*
 * Builds a selection dialog at run time with one radio button per passed label, and sizes the
 * group box and the form to fit them. Hovering over a button shows a hint picture and RTF text in
 * the top panel, chosen by comparing the button's label with localized texts. Clicking a button
 * closes the form. The FormClosed handler then writes the checked position to
 * frmTechnologiedateneditor_erw.IndexReturn, remapped when the BAE flag is set on a lathe. The
 * button count, the BAE flag and the button width are static fields, so every constructor call
 * overwrites them for all instances.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DAT;

namespace nccad
{
	/// <summary>
	/// Summary description for frmAssistentTechnologie_dyn.
	/// </summary>
	public class frmAssistentTechnologie_dyn : System.Windows.Forms.Form
	{
	    private System.Windows.Forms.GroupBox gbxAuswahl;
	    private System.Windows.Forms.Panel pnlHinweis;
	    private System.Windows.Forms.RichTextBox rtbHinweis;
	    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Top of the first button inside the group box; button i is placed at 30 + 50 * i.
		/// </summary>
		private static int rbtnOffsetAlle = 30;										// Button der Auswahl an der Stelle y beginnen; >= 30!!!!!
		private static int rbtnOffsetLinks = 15;                                     // Button der Auswahl an der Stelle x beginnen
		/// <summary>
		/// Added to the button height to give the vertical step between buttons, 30 + 20 = 50
		/// pixels.
		/// </summary>
		private static int rbtnOffsetOben = 20;                                      // Abstand zum nächsten freien Button (y)
		private static int rbtnHoehe = 30;												// Höhe des Radiobuttons
		/// <summary>
		/// Overwritten by each constructor with the group box width minus 20, and the new value
		/// persists for later instances.
		/// </summary>
		private static int rbtnBreite = 290;                                          // Breite des Radiobuttons
		private static int randUnten = 30;                                           // Abstand zwischen letztem Button und Seitenrand
		/// <summary>
		/// Static: a later instance overwrites the count that radioButtonsAuswerten of an earlier,
		/// still open instance loops over.
		/// </summary>
		private static int anzRdBtns;												// Anzahl der RadioButtons
	    /// <summary>
	    /// Preselection index; when the BAE flag is set it is first converted by BaeZuIndex before
	    /// it indexes myRdBtns.
	    /// </summary>
	    private int index = 0;               // index in TN_Hilfe, der in das Form übergeben wird
	    private System.Windows.Forms.PictureBox pbxHinweis;
		private RadioButton[] myRdBtns;
	    /// <summary>
	    /// Static and set by every constructor call, so it describes the most recently created
	    /// dialog.
	    /// </summary>
	    private static bool myIstBAE = false;                                                   // Typ = BAE?

	    /// <summary>
	    /// labels needs at least anzRadioButtons entries, and the preselection index (after
	    /// BaeZuIndex in BAE mode) must lie below anzRadioButtons, or an IndexOutOfRangeException
	    /// is thrown.
	    /// </summary>
	    public frmAssistentTechnologie_dyn(int anzRadioButtons, string[] labels, int indexReceived, bool BAE)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            myIstBAE = BAE;
			anzRdBtns = anzRadioButtons;
			index = indexReceived;

			// Example with 3 buttons: 3 * (30 + 20) + 30 = 180 for the group box; the form height
			// then becomes 117 + 180 + 30 = 327, measured as the outer Height including the
			// border.
			gbxAuswahl.Height = anzRdBtns * (rbtnHoehe + rbtnOffsetOben) + rbtnOffsetAlle;
			this.Height = gbxAuswahl.Location.Y + gbxAuswahl.Height + randUnten;
			//  Neue Radiobuttons erzeugen
			myRdBtns = new RadioButton[anzRdBtns];
			// With the designer width of 306 the buttons become 286 wide and fit inside the group
			// box.
			rbtnBreite = gbxAuswahl.Width - 20;
			for (int i = 0; i < anzRdBtns; i++)
			{
				myRdBtns[i] = new RadioButton();
				// Example: i = 2 gives y = 30 + 50 * 2 = 130 and a bottom edge at 160, which
				// leaves 20 pixels below it in a group box of 180.
				myRdBtns[i].Bounds = new Rectangle(new Point(rbtnOffsetLinks, rbtnOffsetAlle + ((rbtnOffsetOben + rbtnHoehe) * i)),
					new Size(rbtnBreite, rbtnHoehe));
				myRdBtns[i].Text = labels[i];
				// The button is first added to the form; setting Parent below moves it into the
				// group box, so its bounds are relative to the group box.
				this.Controls.Add(myRdBtns[i]);
				// Hover updates the hint panel, and a click closes the dialog.
				myRdBtns[i].MouseHover += new System.EventHandler(this.radioButtons_MouseHover);	// Event
				myRdBtns[i].MouseClick += new MouseEventHandler(this.radioButtons_MouseClick);	// Event
				myRdBtns[i].Parent = gbxAuswahl;
			}
			if (myIstBAE)
			{
                // Focuses the preselected entry; the Load handler then shows that entry's hint.
                myRdBtns[frmMaster.DialogTechnologie.BaeZuIndex(index)].Select();
			}
			else
			{
                myRdBtns[index].Select();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The dynamic buttons are not in components; they are children of the group box and go
			// away with the form's control tree.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssistentTechnologie_dyn));
            this.gbxAuswahl = new System.Windows.Forms.GroupBox();
            this.pnlHinweis = new System.Windows.Forms.Panel();
            this.pbxHinweis = new System.Windows.Forms.PictureBox();
            this.rtbHinweis = new System.Windows.Forms.RichTextBox();
            this.pnlHinweis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHinweis)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxAuswahl
            // 
            this.gbxAuswahl.Location = new System.Drawing.Point(2, 117);
            this.gbxAuswahl.Name = "gbxAuswahl";
            this.gbxAuswahl.Size = new System.Drawing.Size(306, 245);
            this.gbxAuswahl.TabIndex = 0;
            this.gbxAuswahl.TabStop = false;
            this.gbxAuswahl.Text = "Wählen sie eine Option :";
            // 
            // pnlHinweis
            // 
            this.pnlHinweis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlHinweis.Controls.Add(this.pbxHinweis);
            this.pnlHinweis.Controls.Add(this.rtbHinweis);
            this.pnlHinweis.Location = new System.Drawing.Point(2, 6);
            this.pnlHinweis.Name = "pnlHinweis";
            this.pnlHinweis.Size = new System.Drawing.Size(306, 104);
            this.pnlHinweis.TabIndex = 4;
            // 
            // pbxHinweis
            // 
            this.pbxHinweis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pbxHinweis.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbxHinweis.InitialImage")));
            this.pbxHinweis.Location = new System.Drawing.Point(2, 2);
            this.pbxHinweis.Name = "pbxHinweis";
            this.pbxHinweis.Size = new System.Drawing.Size(160, 100);
            this.pbxHinweis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxHinweis.TabIndex = 4;
            this.pbxHinweis.TabStop = false;
            // 
            // rtbHinweis
            // 
            this.rtbHinweis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rtbHinweis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbHinweis.Location = new System.Drawing.Point(168, 2);
            this.rtbHinweis.Name = "rtbHinweis";
            this.rtbHinweis.Size = new System.Drawing.Size(132, 100);
            this.rtbHinweis.TabIndex = 1;
            this.rtbHinweis.Text = "";
            // 
            // frmAssistentTechnologie_dyn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 370);
            this.Controls.Add(this.pnlHinweis);
            this.Controls.Add(this.gbxAuswahl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssistentTechnologie_dyn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "   - Auswahl Option eins bis drei -";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmAuswahlTest_dyn_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAssistentTechnologie_dyn_FormClosed);
            this.pnlHinweis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxHinweis)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

#region Event-Prozeduren
		/// <summary>
		/// Replaces the designer's fixed texts with localized ones, then calls the hover handler
		/// for the preselected button so the hint panel is filled before the mouse touches
		/// anything. The BaeZuIndex mapping here has to match the one in the constructor.
		/// </summary>
		private void frmAuswahlTest_dyn_Load(object sender, System.EventArgs e)
		{
			//
			//	Umbenennen wg. Sprachabhängigkeit im Programm !
			//
			this.Text                          = Sprache_nccad.TexteNccad.GetText("hhs550");   //   - Auswahl Option eins bis drei -
			gbxAuswahl.Text                    = Sprache_nccad.TexteNccad.GetText("hhs551");   //   - Wählen Sie eine Option -
			//
			//	Da der übergebene RadioButton aktiviert ist, wird hier das Ereignis MouseHover aufgerufen
			//
			if (myIstBAE)
			{
                radioButtons_MouseHover(myRdBtns[frmMaster.DialogTechnologie.BaeZuIndex(index)], e);
			}
			else
			{
                radioButtons_MouseHover(myRdBtns[index], e);
			}
		}

		/// <summary>
		/// Walks a chain of label comparisons and stops at the first match, which loads a numbered
		/// hint picture and RTF text; an unmatched label gets hint 0. Picture and text numbers are
		/// usually equal, but some branches pair different numbers. Any exception is swallowed,
		/// which leaves the previous hint on screen.
		/// </summary>
		private void radioButtons_MouseHover(object sender, System.EventArgs e)
		{
			//
			//	Zunächst die Hinweisbilder aller überstrichenen RadioButtons berücksichtigen
			//
			try
			{
				// The sender is a RadioButton when this runs from the MouseHover event and from
				// the Load handler.
				RadioButton ausgewaehlt = (RadioButton) sender;
				String label = ausgewaehlt.Text;

				// Labels are compared with the current language's texts, so a label passed in from
				// another text source falls through to the default hint.
				if (label.Equals(Sprache_nccad.TexteNccad.GetText(5290)))	// MLDBTN( 5290, "&hhs980    Segmentstrategie einstellen...")					// hhs980
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(1);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(1);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(5291)))	// MLDBTN( 5291, "hhs981    Beginn/Ende des Bahnelememts...")					// hhs981
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(2);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(2);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(5293)))	// MLDBTN( 5293, "hhs983    NCT-Schnittstelle einrichten...")					// hhs983
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(3);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(3);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText("Proxxon")))
				{
					// This entry is looked up by a string key and shows the same hint 3 as the
					// branch above.
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(3);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(3);
				}
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(5295)))	// MLDBTN( 5295, "Fr&ässtrategie einstellen...")					        // hhs985
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(4);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(4);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(5296)))	// MLDBTN( 5296, "Drehstrategie einstellen...")					        // hhs986
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(5);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(5);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(5297)))	// MLDBTN( 5297, "hhs987    Material/Dichte/Drehzahl ...")				// hhs987
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(6);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(6);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(10103)))	// MLDBTN( 10103, "WH864    Radanschnitt Standard")					            // hhs1128
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(85);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(85);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(10104)))	// MLDBTN( 10104, "WH865    Radanschnitt Creaform/Microphor")				        // hhs1129
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(86);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(86);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3959)))	// MLDBTN( 3959, "WH120  SIN 840D")							// hhs500
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(19);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(19);
				}
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText("WH501")))					            // "WH501"	Extern Randeinrichstung für Zerspanung(gbr)
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(21);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(21);
				}
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3960)))	// MLDBTN( 3960, "WH121  SINUMERIK 611D")						// hhs505
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(22);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(22);
				}
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3961)))	// MLDBTN( 3961, "WH122  FANUC 31i")							// hhs506
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(23);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(23);
				}
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText("WH502")))
                {
                    pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(81);
                    rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(81);
                }
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText("WH503")))
                {
                    pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(80);
                    rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(80);
                }
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(10475)))
                {
                    pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(82);
                    rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(82);
                }
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(10476)))
                {
                    pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(83);
                    rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(83);
                }
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(10477)))
                {
                    pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(84);
                    rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(84);
                }
                else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3969)))	// MLDBTN( 3969, "hhs529    Brennereinstellung 1,2")					// hhs529
				{
					// For Betriebsmode 1, 4 or 7 of the current file this entry gets hint 24;
					// every other mode gets picture 41 with text 54.
					if ((A.File_Data[A.FileNr].Betriebsmode == 1) || (A.File_Data[A.FileNr].Betriebsmode == 4) || (A.File_Data[A.FileNr].Betriebsmode == 7))
					{
						pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(24);
						rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(24);
					}
					else
					{
						pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(41);	// Lichtstrahl - Platzhalter für Abmagern
						rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(54);
					}
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3968)))	// MLDBTN( 3968, "hhs528    Feineinstellungsparameter LN-Abmagern")		// hhs528
				{
					//
					//	Dieser Parameter gilt nur bei Plasmaschneiden !!
					//
					if ((A.File_Data[A.FileNr].Betriebsmode == 1) || (A.File_Data[A.FileNr].Betriebsmode == 4) || (A.File_Data[A.FileNr].Betriebsmode == 7))
					{
					}
					else
					{
						// For modes 1, 4 and 7 the branch above does nothing, so whatever hint was
						// shown before stays visible.
						pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(41);	// Lichtstrahl - Platzhalter für Abmagern
						rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3973)))	// MLDBTN( 3973, "hhs533    Ramp-Strategie einstellen")					// hhs533
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(25);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(25);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3972)))	// MLDBTN( 3972, "hhs532    Schneiddaten anpassen")						// hhs532
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(26);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(26);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3970)))	// MLDBTN( 3970, "hhs530    Bahnelemente verlängern")		            // hhs530
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(27);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(27);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3971)))	// MLDBTN( 3971, "hhs531    Pierceanpassungen vornehmen")				// hhs531
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(28);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(28);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(4463)))	// MLDBTN( 4463, "Maximal anfahrbare Geschwindigkeit im Eilgang...")			// hhs582
				{
					// This and the next two entries show hint 0, the same as the default branch.
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(0);	
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(0);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(4464)))	// MLDBTN( 4464, "hhs583    Werkzeugparameter...")					// hhs583
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(0);	
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(0);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(4465)))	// MLDBTN( 4465, "hhs584    Feedbackkanal NC einstellen...")				// hhs584
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(0);	
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(0);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(4717)))	// MLDBTN( 4717, "hhs838    Unterprogrammtechnik NC-Programmierung parametrieren...")
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(18);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(18);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(3953)))	// MLDBTN( 3953, "hhs473    Musterdefinitionen für verschachtelten Schnitt")
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(15);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(15);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(4950)))	// MLDBTN( 4950, "hhs914    Grundeinrichtung für vollautomatische verschachtelte Zeichnungsgenerierung") 
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(16);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(16);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(4718)))	// MLDBTN( 4718, "Übergabe eines Rechtecks an NC-Kammware"),		                            // hhs839
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(20);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(20);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText("WH421")))					            
				{
					// Uses picture 20, the same as the previous entry, but text 57.
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(20);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(57);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(5450)))	// MLDBTN( 5450, "Offsetfahrparametereinstellungen.................."),                                // hhs956
				{
					// Picture 52 and text 50 are paired on purpose here, unlike the usual equal
					// numbers.
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(52);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(50);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(Sprache_nccad.TexteNccad.GetText("WH94"))))	// MLDBTN( TEXTELEXI_WH94, "Spezielle Einstellungen Wassertunnelanlage 2",......
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(17);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(17);
				}
				else if (label.Equals(Sprache_nccad.TexteNccad.GetText(1472)))	// MLDBTN( 1472, "hhs834    Sonderfolie für ausgewählten Stecker"),			                        // hhs834
				{
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(45);
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(56);
				}

                else
				{
					// Fallback for any label that matches none of the texts above.
					pbxHinweis.Image = ResNccad.Allgemein.GetImageHinweisbilder(0);	
					rtbHinweis.Rtf = ResNccad.Texte.GetTextHinweisbilder(0);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closing on any click hands the evaluation to the FormClosed handler, which reads the
		/// checked state of the buttons.
		/// </summary>
		private void radioButtons_MouseClick(object sender, MouseEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Finds the first checked button and stores its position for the calling editor, or -1
		/// when none is checked.
		/// </summary>
		private void radioButtonsAuswerten()
		{
			int ausgewaehlt = -1;
			for (int i = 0; i < anzRdBtns; i++)
			{
				if (myRdBtns[i].Checked)
				{
					ausgewaehlt = i;
					break;
				}
			}
            // On a lathe in BAE mode, position 0 maps to 2 and position 1 maps to 5. Any other
            // checked position leaves IndexReturn unchanged, because there is no branch for it.
            if ((A.IsDrehBank) && (myIstBAE))
            {
                if (ausgewaehlt >= 0)
                {
                    if (ausgewaehlt == 0)
                        frmTechnologiedateneditor_erw.IndexReturn = 2;
                    else if (ausgewaehlt == 1)
                        frmTechnologiedateneditor_erw.IndexReturn = 5;
                }
                else
                {
                    // With no button checked, the BAE lathe case falls back to 0.
                    frmTechnologiedateneditor_erw.IndexReturn = 0;
                }
            }
            else
            {
                // Otherwise the position is returned directly. "None checked" also yields 0, so
                // the caller cannot tell it apart from the first button.
                if (ausgewaehlt >= 0)
                    frmTechnologiedateneditor_erw.IndexReturn = ausgewaehlt;
                else
                    frmTechnologiedateneditor_erw.IndexReturn = 0;
            }
		}

#endregion

        /// <summary>
        /// Runs on every close, including the title-bar close button, so IndexReturn is written
        /// each time except in the unmapped BAE lathe case.
        /// </summary>
        private void frmAssistentTechnologie_dyn_FormClosed(object sender, FormClosedEventArgs e)
        {
            radioButtonsAuswerten();
        }

	}
}
