/*
 * Picks a hint picture and hint text for the chosen machining direction and writes them to the
 * static tooltip fields on frmMaster, and drives three assistant dialogs that replace direct
 * combo-box selection. The hint choice depends on the operating mode of the active file, on
 * whether a group is loaded, on the CAD object type or pressed drawing button, and on the selected
 * machining and direction indices. Each assistant handler first snapshots all three combo
 * selections into the static Index…Aktuell fields. It then shows a frmAssistentTechnologie_dyn
 * modally near the mouse and, after it closes, applies the static IndexReturn to the combo. The
 * voltage field is range-checked and converted to a spindle speed, and the pocket-with-islands
 * checkbox rebuilds the machining list.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;


namespace nccad
{
	//==========================================================================================
	public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Snapshot of the current unit, machining type and path-correction selections, refreshed
		/// by every assistant handler before its dialog opens. Being static, all instances of the
		/// form share one copy. IndexBaeAktuell holds the value mapped through IndexZuBae, not the
		/// raw combo index.
		/// </summary>
		public static int IndexBaeAktuell = 0;
    	public static int IndexTypAktuell = 0;
    	public static int IndexBahnAktuell = 0;
    	/// <summary>
    	/// Read after each assistant dialog closes and applied as a combo selection. Nothing here
    	/// resets it between calls, so it keeps whatever value it last held. While it is -1,
    	/// assigning it to SelectedIndex clears the combo's selection.
    	/// </summary>
    	public static int IndexReturn = -1;



	//** ##HINWEISFENSTER_BEARBEITUNGSRICHTUNG## **/ //

	private void Hinweisfenster_Bearbeitungsrichtung(int Objekt_auslesen)
	{
				// Because && binds tighter than ||, this branch covers modes 1, 4 and 6, plus mode
				// 3 with ActivePlane above 1. The else-if covers modes 2 and 5, plus mode 3 with
				// ActivePlane exactly 1. Mode 3 with ActivePlane below 1, and any other mode,
				// match neither branch, so the tooltip fields keep their previous values.
				if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) 
					|| DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4
					|| ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
					&& (DAT.A.File_Data[DAT.A.FileNr].ActivePlane > 1)
				    || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6))
				{
					// A negative value takes the path driven by the object at Objekt_auslesen and
					// the drawing buttons, so that index must be valid in CAD_Daten here.
					// Otherwise only the combo indices decide and the object is not read.
					if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
					{
						// Type 49 or the thread button gives picture and text 37 for both
						// direction indices 0 and 1. Any other object gets 76 for index 0 and 70
						// for index 1. Other direction indices change nothing.
						if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 49)
							|| (myMaster.btnCADGewinde.Checked))
						{
							// Gewinde (Innen)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(37);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(37);
							}
						}
						else
						{
							// Gewinde (Außen)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(76);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(76);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(70);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(70);
							}
						}					
					}
					else
					{
						// With a group loaded, the direction indices checked are 1 and 2 instead
						// of 0 and 1. Direction index 0 therefore leaves the tooltip untouched in
						// this path.
						if (this.cboBearbeitung.SelectedIndex == 7)
						{
							//Gewinde (Ausnahme)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(37);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 2)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(37);
							}					
						}
						else
						{
							//Gewinde (Normal)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(76);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(76);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 2)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(70);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(70);
							}					
						}
					}
				}
				else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 
					|| ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
						&& (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1))
					|| DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
				{
					// Same group test as in the first branch. The object-type chain below is one
					// else-if sequence, so the first matching test wins. For example, a type 5
					// object while the line button is checked is treated as a line.
					if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
					{
						
						// Machining indices 0 and 1 are always handled. Indices 2 to 4 are handled
						// only by the Di check below, which is a separate if, but the two sets of
						// indices never overlap.
						if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 2)
							|| (myMaster.btnCADGerade.Checked))
						{
							// Gerade
							if (this.cboBearbeitung.SelectedIndex == 0)
							{
								// Gerade (Schruppen)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
								}
							}
							else if (this.cboBearbeitung.SelectedIndex == 1)
							{
								// Gerade (Schlichten)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(50);
									// Finishing pairs picture 50 with text 53, and picture 51 with
									// text 52. Image and text numbers differ here, unlike the
									// roughing case.
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(53);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(51);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(52);
								}
							}
							// The extra machining indices are evaluated only when Di is non-zero.
							// With Di equal to 0, indices 2 to 4 leave the tooltip as it was.
							if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
							{
								if (this.cboBearbeitung.SelectedIndex == 2)
								{
									// Gerade (Sonstiges)
									if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
									{
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
									}
									else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
									{
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
									}
								}
								else if (this.cboBearbeitung.SelectedIndex == 3
									|| this.cboBearbeitung.SelectedIndex == 4)
								{
									// Gerade (Zentrieren/Anbohren)
									if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
									{
										// Centering and spot drilling set a hint only for
										// direction index 0, with picture 37 but text 48.
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
									}
								}
							}
						}
						else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 5)
							|| (myMaster.btnCADBogen.Checked))
						{
							// Bogen
							if (this.cboBearbeitung.SelectedIndex == 0)
							{
								// Bogen (Schruppen)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
								}
							}
							else if (this.cboBearbeitung.SelectedIndex == 1)
							{
								// Bogen (Schlichten)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(50);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(53);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(51);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(52);
								}
							}
							// Arcs get only the "other" case under the Di check. There is no
							// centering entry here, so indices 3 and 4 set nothing for arcs.
							if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
							{
								if (this.cboBearbeitung.SelectedIndex == 2)
								{
									// Bogen (Sonstiges)
									if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
									{
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
									}
									else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
									{
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
									}
								}
							}
						}
						else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 6)
							|| (myMaster.btnCADPolygon.Checked))
						{
							// Polygon
							if (this.cboBearbeitung.SelectedIndex == 0)
							{
								// Polygon (Schruppen)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
								}
							}
							else if (this.cboBearbeitung.SelectedIndex == 1)
							{
								// Polygon (Schlichten)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(50);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(53);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(51);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(52);
								}
							}							
							if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
							{
								if (this.cboBearbeitung.SelectedIndex == 2)
								{
									// Polygon (Sonstiges)
									if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
									{
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
									}
									else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
									{
										frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
										frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
									}
								}
							}
						}
						else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 104)
							|| (myMaster.btnCADGewindeAussen.Checked || (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 103)))
						{
							//Gewinde Außen
							if (this.cboBearbeitung.SelectedIndex == 0)
							{
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
								}
							}

						}
						else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 51)
							|| (myMaster.btnCADAbstechen.Checked))
						{
							// Abstechen
							if (this.cboBearbeitung.SelectedIndex == 0)
							{
								// Abstechen (Schruppen)
								if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(60);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(58);
								}
								else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(61);
									frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(59);
								}
							}
						}
					}
					else
					{
						// In the group path the machining index alone selects the case, shifted by
						// one against the object path. Index 0 sets nothing, 1 is line roughing, 2
						// line finishing, 3 other, 4 centering, 5 arc roughing, 6 parting off, and
						// 7 and 8 thread and path data. Indices 7 and 8 react only to direction 0.
						if (this.cboBearbeitung.SelectedIndex == 1)
						{
							// Gerade (Schruppen)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 2)
						{
							// Gerade (Schlichten)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(50);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(53);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(51);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(52);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 3)
						{
							// Gerade (Sonstiges)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 4)
						{
							// Gerade (Zentrieren/Anbohren)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 5)
						{
							// Bogen (Schruppen)
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(48);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(49);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(49);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 6)
						{
							// Abstechen
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(60);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(58);
							}
							else if (this.cboBearbeitungsrichtung.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(61);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(59);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 7)
						{
							// Gewinde
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 8)
						{
							// Bahndaten
							if (this.cboBearbeitungsrichtung.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = global::ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = global::ResNccad.Texte.GetTextHinweisbilder(48);
							}
						}
					}
				}
	}


	#region Assistent
		
		/// <summary>
		/// The unit assistant is constructed with true as its last argument, while the other two
		/// assistants pass false. It is positioned at the cursor plus frmMaster.OffsetToolTip.
		/// </summary>
		private void btnTechnoBAE_Click (object sender, EventArgs e) 
		{
			int i = 0;
			// All three snapshots are refreshed, not only the one being edited, so the static
			// fields always reflect the form at the time the last assistant was opened.
			IndexBaeAktuell = IndexZuBae(cboBearbeitungseinheit.SelectedIndex);
			IndexTypAktuell = cboBearbeitung.SelectedIndex;
      		IndexBahnAktuell = cboBahnkorrektur.SelectedIndex;

			// The array is sized from Items.Count and filled in order, so entry i matches combo
			// index i. The foreach casts each item to string, which throws if a non-string item is
			// in the list.
			string[] myItems = new string[cboBearbeitungseinheit.Items.Count];
			foreach (string s in this.cboBearbeitungseinheit.Items)
			{
				myItems[i] = s;
				i++;
			} 
			
			frmAssistentTechnologie_dyn myAssistent = new frmAssistentTechnologie_dyn(cboBearbeitungseinheit.Items.Count, myItems, IndexBaeAktuell, true);
			myAssistent.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
			myAssistent.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
			
			int PrimaryScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			int PrimaryScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			
			// If the dialog would reach past the bottom of the primary working area, it is flipped
			// above the cursor. For example, with height 1040, a dialog height of 300, mouse Y 900
			// and offset 20, Top 920 exceeds 740 and becomes 900−20−300 = 580. The check uses the
			// working area's size, not its origin or the monitor under the cursor.
			if (myAssistent.Top > (PrimaryScreenHeight - myAssistent.Height))
				myAssistent.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myAssistent.Height;
			if (myAssistent.Left > (PrimaryScreenWidth - myAssistent.Width))
				myAssistent.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myAssistent.Width;
			
			myAssistent.ShowDialog();
			
			// The dialog was given the mapped IndexBaeAktuell, so the returned value is converted
			// back with BaeZuIndex before it becomes the combo index.
			cboBearbeitungseinheit.SelectedIndex = BaeZuIndex(IndexReturn);
		}
		
		private void btnTechnoTyp_Click (object sender, EventArgs e) 
		{
			int i = 0;
			IndexBaeAktuell = IndexZuBae(cboBearbeitungseinheit.SelectedIndex);
			IndexTypAktuell = cboBearbeitung.SelectedIndex;
      		IndexBahnAktuell = cboBahnkorrektur.SelectedIndex;
			
			// Only this copy gets replacement texts; the combo keeps its own entries. Because
			// order and count are preserved and the result is an index, the renaming does not
			// change which entry ends up selected.
			string[] myItems = new string[cboBearbeitung.Items.Count];
			foreach (string s in this.cboBearbeitung.Items)
			{
				myItems[i] = s;
				// Each comparison uses the current language's text for that number, so it matches
				// only entries that were added from the same text table, such as those from
				// chkTascheMitInseln_CheckedChanged.
				if (myItems[i].Equals(Sprache_nccad.TexteNccad.GetText(3955)))
				{
					myItems[i] = Sprache_nccad.TexteNccad.GetText("WH501");
				}
				else if (myItems[i].Equals(Sprache_nccad.TexteNccad.GetText(3957)))
				{
					myItems[i] = Sprache_nccad.TexteNccad.GetText("WH502");
				}
				else if (myItems[i].Equals(Sprache_nccad.TexteNccad.GetText(3958)))
				{
					myItems[i] = Sprache_nccad.TexteNccad.GetText("WH503");
				}
				else if (myItems[i].Equals(Sprache_nccad.TexteNccad.GetText(10468)))
				{
					myItems[i] = Sprache_nccad.TexteNccad.GetText(10475);
				}
				else if (myItems[i].Equals(Sprache_nccad.TexteNccad.GetText(10469)))
				{
					myItems[i] = Sprache_nccad.TexteNccad.GetText(10476);
				}
				else if (myItems[i].Equals(Sprache_nccad.TexteNccad.GetText(10470)))
				{
					myItems[i] = Sprache_nccad.TexteNccad.GetText(10477);
				}	
				i++;
			} 
			
			frmAssistentTechnologie_dyn myAssistent = new frmAssistentTechnologie_dyn(cboBearbeitung.Items.Count, myItems, IndexTypAktuell, false);
			
			int PrimaryScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			int PrimaryScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			
			// A dialog shorter than half the working area is placed at the cursor with the same
			// flip checks. A taller one is centred vertically, with no right-edge check. For
			// example, with area height 1040 and a dialog of 600, 600 is not below 520, so Top =
			// (1040−600)/2 = 220.
			if (myAssistent.Height < (PrimaryScreenHeight / 2))
			{
				myAssistent.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
				myAssistent.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
				
				if (myAssistent.Top > (PrimaryScreenHeight - myAssistent.Height))
					myAssistent.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myAssistent.Height;
				if (myAssistent.Left > (PrimaryScreenWidth - myAssistent.Width))
					myAssistent.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myAssistent.Width;
			}
			else
			{
				myAssistent.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
				myAssistent.Top = (((PrimaryScreenHeight) - myAssistent.Height) / 2);
			}
			myAssistent.ShowDialog();
			
			// Unlike the unit assistant, the result is applied without mapping, because the dialog
			// was started with the raw combo index.
			cboBearbeitung.SelectedIndex = IndexReturn;
		}
		
		private void btnTechnoBahn_Click (object sender, EventArgs e) 
		{
			int i = 0;
			IndexBaeAktuell = IndexZuBae(cboBearbeitungseinheit.SelectedIndex);
			IndexTypAktuell = cboBearbeitung.SelectedIndex;
      		IndexBahnAktuell = cboBahnkorrektur.SelectedIndex;
			
			string[] myItems = new string[cboBahnkorrektur.Items.Count];
			foreach (string s in this.cboBahnkorrektur.Items)
			{
				myItems[i] = s;
				i++;
			} 
			
			// The path-correction assistant works like the unit assistant but uses raw combo
			// indices and passes false as the last argument.
			frmAssistentTechnologie_dyn myAssistent = new frmAssistentTechnologie_dyn(cboBahnkorrektur.Items.Count, myItems, IndexBahnAktuell, false);
			myAssistent.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
			myAssistent.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
			int PrimaryScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			int PrimaryScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			if (myAssistent.Top > (PrimaryScreenHeight - myAssistent.Height))
				myAssistent.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myAssistent.Height;
			if (myAssistent.Left > (PrimaryScreenWidth - myAssistent.Width))
				myAssistent.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myAssistent.Width;
			myAssistent.ShowDialog();
			
			cboBahnkorrektur.SelectedIndex = IndexReturn;
		}
		
		/// <summary>
		/// Validates the voltage on leaving the field, or when Return is pressed via
		/// txtSpannung_KeyDown. Values from 0 to 25 inclusive are accepted.
		/// </summary>
		private void txtSpannung_Leave (object sender, EventArgs e) 
		{
			double WertSpannung = 0;
			int WertDrehzahl = 0;

			string Ueberschrift = "";
			
			// Jetzt checken
			WertSpannung = frmMaster.myStrUtls.StringToDouble(txtSpannung.Text);
			
			// Out-of-range input shows text 4375 and puts the focus back in the field, so the
			// value can be corrected. The speed field is left unchanged.
			if(WertSpannung<0 ||  WertSpannung>25)
			{
				Ueberschrift=Sprache_nccad.TexteNccad.GetText(4375);
				//Wert außerhalb des zulässigen Bereiches !
				System.Windows.Forms.MessageBox.Show(Ueberschrift);
				
				// The focus call keeps the cursor in the field after the message box closes.
				this.txtSpannung.Focus();
			}
				
			else if (WertSpannung == 0 || WertSpannung > 0)
			{
				// The speed is recomputed only for unit indices above 2 on a non-lathe machine, or
				// for index 1 on a lathe. Other units keep their speed field as it is.
				if ((cboBearbeitungseinheit.SelectedIndex > 2 && !DAT.A.IsDrehBank) 
					|| (cboBearbeitungseinheit.SelectedIndex == 1 && DAT.A.IsDrehBank))
				{
					// The limits come from DAT.A.BaeValuesActive. The double result is truncated
					// toward zero by the int cast, so 1234.9 becomes 1234, and F0 with the
					// invariant culture prints it without grouping or decimals.
					WertDrehzahl =
			                (int) MISC.BAE.DrehzahlAusSpannung(
			                    WertSpannung, 
			                    DAT.A.BaeValuesActive.DrehzahlMax,
			                    DAT.A.BaeValuesActive.DrehzahlMin,
			                    DAT.A.BaeValuesActive.SpannungMax,
			                    DAT.A.BaeValuesActive.SpannungMin,
			                    DAT.A.BaeValuesActive.kSteuerspannungMax);
	
					txtBAE_Drehzahl.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", WertDrehzahl);
				}
			}
			else
			{
				// Reached only when none of the comparisons above hold. For a double this means
				// NaN, because every comparison with NaN is false.
				Ueberschrift=Sprache_nccad.TexteNccad.GetText(4375);
				//Wert außerhalb des zulässigen Bereiches !
				System.Windows.Forms.MessageBox.Show(Ueberschrift);
				
				this.txtSpannung.Focus();
			}
		}

		private void txtSpannung_KeyDown(object sender, KeyEventArgs e)
    	{
				// Key filtering is handed to KeyboardUtils with false as its flag. Return then
				// runs the same check as leaving the field, so the value is validated and
				// converted without moving the focus.
				KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);

				if(e.KeyCode == Keys.Return)
				{
					txtSpannung_Leave(sender, e);
				}
   	 	}

		private void chkTascheMitInseln_CheckedChanged(object sender, EventArgs e)
		{
			// Clearing the items also clears the selection, and the new SelectedIndex assignment
			// raises the combo's change event. The index positions set here are the ones that
			// Hinweisfenster_Bearbeitungsrichtung and btnTechnoTyp_Click compare against.
			cboBearbeitung.Items.Clear();
			if (chkTascheMitInseln.Checked)
			{
				// With islands only two entries exist, texts 3957 and 3958, and the second one is
				// preselected.
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958));
				cboBearbeitung.SelectedIndex = 1;
			}
			else
			{
				// Without islands the list has eight entries starting with "*", and that
				// placeholder at index 0 is preselected.
				cboBearbeitung.Items.Add("*");
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3955));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3960));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3961));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958));
				cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(1464));
				cboBearbeitung.SelectedIndex = 0;
			}
		}
		#endregion	
	}
}
