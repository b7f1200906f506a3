using System;
using System.Windows.Forms;
using System.IO;
using STRUDAT;
using DAT;
using KOSY_UTILS;

namespace MISC
{
	public partial class frmParameter : System.Windows.Forms.Form
	{
		#region Controlevents

		private void txtWegProSchrittY_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWegProSchrittZ_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtStartvorschub_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSpielX_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSpielY_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSpielZ_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWinkelAusblendungVon_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWinkelAusblendungBis_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWinkelAusblendungFaktor_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWinkelAusblendungStartvoschub_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtLoesewegX_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandX_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtLoesewegY_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandY_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtLoesewegZ_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandZ_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}
		
		private void txtImpulslaengeX_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeY_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeZ_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtOverrideSpannung_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtAAchse_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtGeschwindigkeitsfaktorA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWegProSchrittA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMotorA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSpindelA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSchritteProUmdrehungA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMaximalerLoesewegA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeA_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtBAchse_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtGeschwindigkeitsfaktorB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWegProSchrittB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMotorB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSpindelB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSchritteProUmdrehungB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMaximalerLoesewegB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeB_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtGeschwindigkeitsfaktorC_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtStartdrehzahlC_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMaxDrehzahlC_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtStandardwerteC_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeC_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtGeschwindigkeitsfaktorU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMaxDrehzahlU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtStartdrehzahlU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWegProSchrittU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtStandardwerteU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtLoesewegU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeU_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtGeschwindigkeitsfaktorW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWAchse_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWegProSchrittW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMotorW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSpindelW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSchritteProUmdrehungW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtMaximalerLoesewegW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtSicherheitsabstandW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtImpulslaengeW_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWinkelImpuls_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtWartezeit_KeyDown(object sender, KeyEventArgs e)
		{
			//Ausser Zahlen und Formatierungstasten wird jede Eingabe unterdrückt
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		private void txtPauseBAE_Leave(object sender, EventArgs e)
		{
			// Eingabe der Pause der Steuerung in die Anlage
			int Pause;
			if (!int.TryParse(txtPauseBAE.Text, out Pause))
				Pause = 0;
			DAT.A.PauseBAE = Pause;
			// The parsed value is stored in DAT.A.PauseBAE before the range check, so an
			// out-of-range or unparsable entry stays stored; unparsable text becomes 0 and always
			// fails the 20 to 999 check.
			if (DAT.A.PauseBAE < 20 || DAT.A.PauseBAE > 999)
			{
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText(4375));
				// Focus goes back to the field and its text is selected so the user can overwrite
				// the rejected value at once; leaving the field again repeats this check.
				txtPauseBAE.Focus();
				txtPauseBAE.SelectAll();
			}
		}

		//----------------------------------------------
		//Löscht alle Einstellungen in der Maschinendatei
		private void btnResetAll_Click(object sender, System.EventArgs e)
		{
			int Error = 0;
			if (MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS373"), Sprache_nccad.TexteNccad.GetText("HHS374"),
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// The default file sits in a "Default" subfolder beside the active machine file
				// and takes its base name with the extension ".dflt"; for a machine file
				// "Maschinen\Fraese.ini" this gives "Maschinen\Default\Fraese.dflt".
				// btnSetAsDefault_Click builds the same path, and both must stay in step or
				// restore will not find what was saved.
				DAT.A.IniDefaultPath = Path.Combine(Path.GetDirectoryName(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]), 
									"Default");
				DAT.A.IniDefaultPath = Path.Combine(DAT.A.IniDefaultPath, 
					Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]));
				DAT.A.IniDefaultPath += ".dflt";
				if (File.Exists(DAT.A.IniDefaultPath))
				{
					// The error code from loading is not checked here; the form is refreshed
					// afterwards either way.
					FileImportExport.LadenParameterMitPfad(DAT.A.IniDefaultPath, ref Error);
				}
				else
				{
					MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS371"), Sprache_nccad.TexteNccad.GetText("HHS372"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// The form is refilled in both branches, so after a missing default file the
				// fields show the current parameters unchanged.
				InitFormKosyPara();
 
	        }
		}

        //Speichert die Maschine unter einem beliebigen Dateinamen
        private void btnSaveAs_Click(object sender, EventArgs e)
		{
			String DateiName = "";
			Boolean MoeglichGezoegert = true;
			int Error = 0;

			// Field values are read and checked before the dialog opens; if any field holds
			// invalid data nothing is written and only a message is shown.
			MoeglichGezoegert = ParameterAuswerten(true);
			if (MoeglichGezoegert)
			{
				sfdSpeichernUnter.InitialDirectory = DAT.A.IniPathFileName;
				sfdSpeichernUnter.Filter = Sprache_nccad.TexteNccad.GetText("HHS656");
				sfdSpeichernUnter.Title = Sprache_nccad.TexteNccad.GetText("HHS655");
				sfdSpeichernUnter.FileName = Path.GetFileName(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]);
				// FilterIndex is one-based in SaveFileDialog, so 0 selects the first filter just
				// as 1 would.
				sfdSpeichernUnter.FilterIndex = 0;
				sfdSpeichernUnter.DefaultExt = "ini";
				sfdSpeichernUnter.AddExtension = true;
				sfdSpeichernUnter.OverwritePrompt = true;
				if (sfdSpeichernUnter.ShowDialog() == DialogResult.OK)
				{
					DateiName = sfdSpeichernUnter.FileName;
					// The chosen folder is created if missing before saving, since the save call
					// is given a full path.
					if (!Directory.Exists(Path.GetDirectoryName(DateiName)))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(DateiName));
					}
					// The error code from saving is not examined here.
					FileImportExport.SavePrivateIniXMLFile(DateiName, DAT.A.SaveSections.ALL, ref Error);
				}
			}
			else
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS657")); //irgendwelche fehlerhaften Daten in Eingabefeldern

		}

        //Stellt diese Maschine als Default für alle anderen Maschinen ein
        private void btnSetAsDefault_Click(object sender, EventArgs e)
		{
			int Error = 0;
			if (MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS658") +
				Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]) +
				Sprache_nccad.TexteNccad.GetText("HHS659"), Sprache_nccad.TexteNccad.GetText("HHS670"),
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				String DefaultFile = "";
				Boolean MoeglichGezoegert = true;

				// Validation runs only after the user confirms, so a cancelled prompt leaves the
				// fields unevaluated.
				MoeglichGezoegert = ParameterAuswerten(true);
				if (MoeglichGezoegert)
				{
					try
					{
						DefaultFile = Path.Combine(Path.GetDirectoryName(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]), 
													"Default");
						DefaultFile = Path.Combine(DefaultFile, 
							Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex]));
						DefaultFile += ".dflt";
						// The "Default" subfolder may not exist yet for a machine that has never
						// been set as default, so it is created before writing.
						if (!Directory.Exists(Path.GetDirectoryName(DefaultFile)))
						{
							Directory.CreateDirectory(Path.GetDirectoryName(DefaultFile));
						}
						FileImportExport.SavePrivateIniXMLFile(DefaultFile, DAT.A.SaveSections.ALL, ref Error);
					}
					catch (System.Exception exSave_Error)
					{
						MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS671") + exSave_Error.Message);
					}
				}
			}
		}

		/// <summary>
		/// Checking cbxWzW forces one of the two tool-correction memory options on and locks both,
		/// and outside lathe mode also forces and locks cbxWzL. Unchecking only unlocks them and
		/// leaves their checked state as it was.
		/// </summary>
		private void chkBetriebsarten3_CheckedChanged(object sender, System.EventArgs e)
		{
			bool Selection = true;
			if (cbxWzW.Checked)
			{
				// ChangedByControl tells a user click apart from a change made in code. Only a
				// user click asks for the memory type; a change made in code takes the type from
				// DAT.A.CheckWzKorrEinf_aktiv.
				if (!ChangedByControl)
				{
					// On a lathe there is no query and Selection stays true, so the full memory
					// option is always chosen.
					if(!DAT.A.IsDrehBank)
						Selection = AbfrageWzKorrSpeicherTyp();
					// The flag is set while the two boxes are switched so their own CheckedChanged
					// handlers do not show the hint again.
					ChangedByControl = true;
					if (Selection)
					{
						cbxWzKorrSpeicher.Checked = true;
						cbxWzKorrSpeicherEinfach.Checked = false;
					}
					else
					{
						cbxWzKorrSpeicher.Checked = false;
						cbxWzKorrSpeicherEinfach.Checked = true;
					}
					ChangedByControl = false;
					if (!DAT.A.IsDrehBank) 
						ZeigeHinweisWzKoorSpeicher();
				}
				else
				{
					if (DAT.A.CheckWzKorrEinf_aktiv)
					{
						cbxWzKorrSpeicher.Checked = false;
						cbxWzKorrSpeicherEinfach.Checked = true;
					}
					else
					{
						cbxWzKorrSpeicher.Checked = true;
						cbxWzKorrSpeicherEinfach.Checked = false;
					}
				}

				cbxWzKorrSpeicher.Enabled = false;
				cbxWzKorrSpeicherEinfach.Enabled = false;
				if(! DAT.A.IsDrehBank)
				{
					cbxWzL.Checked = true;
					cbxWzL.Enabled = false;
				}
			}
			else
			{
				cbxWzKorrSpeicher.Enabled = true;
				cbxWzKorrSpeicherEinfach.Enabled = true;
				if(! DAT.A.IsDrehBank)
					cbxWzL.Enabled = true;
			}

		}
		/// <summary>
		/// Returns true only when the query dialog ends with Yes; any other result, including
		/// closing the dialog, selects the simple memory type.
		/// </summary>
		private bool AbfrageWzKorrSpeicherTyp()
		{
			bool retval = true;
			frmAbfrageWzKorrSpTyp wzkorrabfrage = new frmAbfrageWzKorrSpTyp();
			retval = (wzkorrabfrage.ShowDialog().Equals(DialogResult.Yes));
			return retval;
		}

		private void chkBetriebsarten3_CheckedChanged_orig(object sender, System.EventArgs e)
		{
			if (cbxWzW.Checked)
			{
				cbxWzKorrSpeicher.Checked = false;
				if(! DAT.A.IsDrehBank)
				{
					cbxWzL.Checked = true;
					cbxWzL.Enabled = false;
					cbxWzKorrSpeicher.Enabled = false;
				}
			}
			else
			{
				if(! DAT.A.IsDrehBank)
				{
					cbxWzL.Checked = false;
					cbxWzL.Enabled = true;
					cbxWzKorrSpeicher.Enabled = true;
				}
			}
		}

		private void chkBetriebsarten4_CheckedChanged(object sender, System.EventArgs e)
		{
			// The two memory options exclude each other: checking the full option clears the
			// simple one. Unchecking it does nothing here.
			if (cbxWzKorrSpeicher.Checked)
			{
				cbxWzKorrSpeicherEinfach.Checked = false;
				// The hint is shown only for user clicks outside lathe mode; changes made from
				// chkBetriebsarten3_CheckedChanged set ChangedByControl and skip it.
				if (! ChangedByControl && ! DAT.A.IsDrehBank)
					ZeigeHinweisWzKoorSpeicher();
			}
		}
		private void chkBetriebsarten4_CheckedChanged_orig(object sender, System.EventArgs e)
		{
			if (cbxWzKorrSpeicher.Checked)	cbxWzW.Checked = false;
		}
		


		/// <summary>
		/// Only digits from the main row and the numeric keypad plus Backspace, Left, Right and
		/// Delete pass; every other key, including minus and separators, is dropped, so only
		/// non-negative whole numbers can be typed.
		/// </summary>
		private void tbxPausen_KeyDown(object sender, KeyEventArgs e)
		{
			//nur Ziffern zulassen
			bool ValidDigit = (e.KeyValue >= 48 && e.KeyValue <= 57) ||   //48(0) bis 57(9) on keypad in reihe
				(e.KeyValue >= 96 && e.KeyValue <= 105);  //96(0) bis 105(9) rechts auf numblock
			bool ValidFunction = (e.KeyCode == Keys.Back || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right 
				|| e.KeyCode == Keys.Delete);

			if (!(ValidDigit || ValidFunction))
			{
				// SuppressKeyPress also stops the KeyPress event, so the character never reaches
				// the text box.
				e.SuppressKeyPress = true;
				e.Handled = true;
			}

		}

		private void tbxPausen_Leave(object sender, EventArgs e)
		{
			// kann bei leerer box nichts weiter machen, weil bei numerären Werten automatisch tbx_Leave aufgerufen wird
			TextBox tbx = sender as TextBox;
			String Eingabe = tbx.Text;
			// An empty box is set to "0" so later numeric parsing of the field always gets a
			// number.
			if (Eingabe.Length < 1)
			{
				tbx.Text = "0";
			}

		}

        private void rbtnSonderbelegung_CheckedChanged(object sender, System.EventArgs e)
        {
            SetzeBelegungsart();
        }

        /// <summary>
        /// In standard mode fixed addresses are written to DAT.A.Adresse for the known OEM and
        /// standard type, the address lists are rebuilt and the per-axis controls are locked. In
        /// special mode the controls are unlocked and the stored addresses are kept. Combinations
        /// not listed leave DAT.A.Adresse unchanged.
        /// </summary>
        private void SetzeBelegungsart()
        {

            if (rbtnStandardbelegung.Checked == true)
            {   //STANDARD
                // Standard mode never runs axes in parallel, so the parallel flag is reset along
                // with the parallel check boxes further down.
                DAT.A.ParallelXYZ = 0;

                if (DAT.A.OEMmajNccad == 2)
                {
                    if (DAT.A.StandardTyp == 2)
                    {
                        DAT.A.Adresse[0] = 1; //X normal
                        DAT.A.Adresse[1] = 2; //Y normal
                        DAT.A.Adresse[2] = 3; //Z normal
                        DAT.A.Adresse[3] = 4; //U normal
                        DAT.A.Adresse[4] = 5; //C normal
                        DAT.A.Adresse[5] = 6; //A normal
                        DAT.A.Adresse[6] = 7; //B normal
                        DAT.A.Adresse[7] = 0; //LS3205 normal
                        DAT.A.Adresse[8] = 8; //Marker normal
                        DAT.A.Adresse[9] = 9; //Vakuum normal
                        DAT.A.Adresse[10] = 10; //Steuerung normal
                        DAT.A.Adresse[11] = 11; //V Achse normal
                        DAT.A.Adresse[12] = 12; //W normal
                        DAT.A.Adresse[13] = 13; //Kabelanschluß3 normal
                        DAT.A.Adresse[14] = 14; //Schutzsystem normal
                    }
                }
                else if (DAT.A.OEMmajNccad == 9)
                {
                    if (DAT.A.StandardTyp == 0)
                    {
                        DAT.A.Adresse[0] = 4; //X normal
                        DAT.A.Adresse[1] = 2; //Y normal
                        DAT.A.Adresse[2] = 5; //Z normal
                        DAT.A.Adresse[3] = 1; //U normal
                        DAT.A.Adresse[4] = 6; //C normal
                        DAT.A.Adresse[5] = 7; //A normal
                        DAT.A.Adresse[6] = 8; //B normal
                        DAT.A.Adresse[7] = 0; //LS3205 normal
                        DAT.A.Adresse[8] = 9; //Marker normal
                        DAT.A.Adresse[9] = 3; //Vakuum normal
                        DAT.A.Adresse[10] = 10; //Steuerung normal
                        DAT.A.Adresse[11] = 11; //V Achse normal
                        DAT.A.Adresse[12] = 12; //W normal
                        DAT.A.Adresse[13] = 13; //Kabelanschluß3 normal
                        DAT.A.Adresse[14] = 14; //Schutzsystem normal
                    }
                    else if (DAT.A.StandardTyp == 1)
                    {	//ehmals Alpha/Beta
                        DAT.A.Adresse[0] = 1; //X normal
                        DAT.A.Adresse[1] = 2; //Y normal
                        DAT.A.Adresse[2] = 3; //Z normal
                        DAT.A.Adresse[3] = 6; //U normal
                        DAT.A.Adresse[4] = 5; //C normal
                        DAT.A.Adresse[5] = 4; //A normal
                        DAT.A.Adresse[6] = 8; //B normal
                        DAT.A.Adresse[7] = 0; //LS3205 normal
                        DAT.A.Adresse[8] = 9; //Marker normal
                        DAT.A.Adresse[9] = 7; //Vakuum normal
                        DAT.A.Adresse[10] = 10; //Steuerung normal
                        DAT.A.Adresse[11] = 11; //V Achse normal
                        DAT.A.Adresse[12] = 12; //W normal
                        DAT.A.Adresse[13] = 13; //Kabelanschluß3 normal
                        DAT.A.Adresse[14] = 14; //Schutzsystem normal
                    }

                }
                else if (DAT.A.OEMmajNccad == 1)
                {
                    if (DAT.A.StandardTyp == 3)
                    {   //Standard normal
                        // These minor OEM values swap the first three axes so that X gets address
                        // 2, Y 3 and Z 1.
                        if (DAT.A.OEMminNccad == 3 || DAT.A.OEMminNccad == 31 || DAT.A.OEMminNccad == 33) //XZ3B
                        {
                            DAT.A.Adresse[0] = 2; //normal X L
                            DAT.A.Adresse[1] = 3; //normal Y L
                            DAT.A.Adresse[2] = 1; //normal Z L
                        }
                        else //alle anderen
                        {
                            DAT.A.Adresse[0] = 1; //normal X L
                            DAT.A.Adresse[1] = 2; //normal Y L
                            DAT.A.Adresse[2] = 3; //normal Z L
                        }
                        DAT.A.Adresse[3] = 6; //normal U L
                        DAT.A.Adresse[4] = 5; //normal C L
                        DAT.A.Adresse[5] = 8; //normal A L
                        DAT.A.Adresse[6] = 9; //normal B L
                        DAT.A.Adresse[7] = 0; //normal LS3205 L
                        DAT.A.Adresse[8] = 4; //normal Marker L
                        DAT.A.Adresse[9] = 7; //normal Vakuum L
                        DAT.A.Adresse[10] = 10; //normal Steuerung L
                        DAT.A.Adresse[11] = 11; //normal V L
                        DAT.A.Adresse[12] = 12; //normal W L
                        DAT.A.Adresse[13] = 13; //Kabelanschluß3 normal
                        DAT.A.Adresse[14] = 14; //Schutzsystem normal
                    }
                }

                // anzuzeigende Belegungen in ComboBoxen schreiben und Adresslistenauswahl ermöglichen
                for (int i = 0; !(i > 12); i++)
                {
                    cboAdresse[i].Items.Clear();  // kein Leeritem für W
                    cboAdresse[i].Items.Add(" 0 ");
                    cboAdresse[i].Items.Add(" 1 ");
                    cboAdresse[i].Items.Add(" 2 ");
                    cboAdresse[i].Items.Add(" 3 ");
                    cboAdresse[i].Items.Add(" 4 ");
                    cboAdresse[i].Items.Add(" 5 ");
                    cboAdresse[i].Items.Add(" 6 ");
                    cboAdresse[i].Items.Add(" 7 ");
                    cboAdresse[i].Items.Add(" 8 ");
                    cboAdresse[i].Items.Add(" 9 ");
                    cboAdresse[i].Items.Add(" 10 ");
                    cboAdresse[i].Items.Add(" 11 ");
                    cboAdresse[i].Items.Add(" 12 ");
                    cboAdresse[i].Items.Add(" 13 ");
                    cboAdresse[i].Items.Add(" 14 ");
                    // VWünschte kAchs-adresse in Combobox auswählen			
                    for (int iaItems = 0; !(iaItems > cboAdresse[i].Items.Count - 1); iaItems++)
                    {
                        if (Convert.ToInt32(cboAdresse[i].Items[iaItems]) == DAT.A.Adresse[i])
                        {
                            cboAdresse[i].SelectedIndex = iaItems;
                            break;
                        }
                    }
                }
                // Standardtypen
                if (DAT.A.OEMmajNccad == 9)
                {
                    if (DAT.A.StandardTyp >= 0) cboStandard.SelectedIndex = DAT.A.StandardTyp;
                }
                else if (DAT.A.OEMmajNccad == 2)
                {
                    if (DAT.A.StandardTyp >= 2) cboStandard.SelectedIndex = DAT.A.StandardTyp - 2;
                }
                else if (DAT.A.OEMmajNccad == 1)
                {
                    if (DAT.A.StandardTyp >= 3) cboStandard.SelectedIndex = DAT.A.StandardTyp - 3;
                }

                chkXAchseParallelBetrieb.Enabled = false;
                chkYAchseParallelBetrieb.Enabled = false;
                chkZAchseParallelBetrieb.Enabled = false;
                chkXAchseParallelBetrieb.Checked = false;
                chkYAchseParallelBetrieb.Checked = false;
                chkZAchseParallelBetrieb.Checked = false;

                lblXAchseAdresse.Enabled = false;
                lblYAchseAdresse.Enabled = false;
                lblZAchseAdresse.Enabled = false;
                cboAdresse[8].Enabled = false;  //LS3205
                cboAdresse[9].Enabled = false;  //Marker
                cboAdresse[10].Enabled = false; //Vakuum
                cboAdresse[11].Enabled = false; //Kabelanschluß3									
                cboAdresse[12].Enabled = false; //Schutzsystem

                gbxXAchse.Enabled = false;
                gbxYAchse.Enabled = false;
                gbxZAchse.Enabled = false;
                gbxUAchse.Enabled = false;
                gbxCAchse.Enabled = false;
                gbxAAchse.Enabled = false;
                gbxBAchse.Enabled = false;
                gbxRelais.Enabled = false;  //alle Port-tbx
                gbxVAchse.Enabled = false;
                gbxWAchse.Enabled = false;

                lblVAchseHauptadresse.Enabled = false; //Cbx freigeschaltet, aber auf Std. gesetzt
                lblWAchseHauptadresse.Enabled = false; //Cbx freigeschaltet, aber auf Std. gesetzt
                cboStandard.Enabled = true;
                // This value records the chosen assignment mode for the rest of the program and
                // must match the radio button state.
                DAT.A.Belegungsart = 0; //0 = automatisch; 1 = Sonderbelegung
                

            }
            else
            {   //SONDER
                cboStandard.Enabled = false;
                chkXAchseParallelBetrieb.Enabled = true;
                chkYAchseParallelBetrieb.Enabled = true;
                chkZAchseParallelBetrieb.Enabled = true;
                gbxXAchse.Enabled = true;
                gbxYAchse.Enabled = true;
                gbxZAchse.Enabled = true;
                gbxUAchse.Enabled = true;
                gbxCAchse.Enabled = true;
                gbxAAchse.Enabled = true;
                gbxBAchse.Enabled = true;
                gbxRelais.Enabled = true;
                gbxVAchse.Enabled = true;	
                gbxWAchse.Enabled = true;
                cboAdresse[11].Enabled = true;	//Kabelanschluß3
                // Only indexes 11 and 12 are unlocked again here; indexes 8 to 10, disabled in
                // standard mode, stay disabled.
                cboAdresse[12].Enabled = true;
                lblVAchseHauptadresse.Enabled = true;
                lblWAchseHauptadresse.Enabled = true;
                DAT.A.Belegungsart = 1; //0 = automatisch; 1 = Sonderbelegung

            }
        }

		private void txtB_Axis_Leave(object sender, EventArgs e)
		{
			// kann bei leerer box nichts weiter machen, weil bei numerären Werten automatisch tbx_Leave aufgerufen wird
			TextBox tbx = sender as TextBox;
			String Eingabe = tbx.Text;
			// An empty box is set to "0" so the field always holds a number when it is read.
			if (Eingabe.Length < 1)
			{
				tbx.Text = "0";
			}

		}

		private void txtB_Axis_KeyDown(object sender, KeyEventArgs e)
		{
			//nur Ziffern und Punkt zulassen
			bool ValidDigit = (e.KeyValue >= 48 && e.KeyValue <= 57) || //48(0) bis 57(9) on keypad in reihe
				(e.KeyValue >= 96 && e.KeyValue <= 105);  //96(0) bis 105(9) rechts auf numblock
			// A period is accepted only while the text holds none, so at most one decimal point
			// can be typed. Keys.OemPeriod is the main-row key; the keypad decimal key is not
			// accepted.
			bool ValidChar = e.KeyCode == Keys.OemPeriod && ! ((TextBox)sender).Text.Contains(".");// sollten Punkte erlaubt sein, kann einer mehrfach eingegeben werden, also nur einmal zulässig
			bool ValidFunction = (e.KeyCode == Keys.Back || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right 
					|| e.KeyCode == Keys.Delete);
			 
			if (!(ValidDigit || ValidChar || ValidFunction))
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
			}

		}

        /// <summary>
        /// Same filter as tbxPausen_KeyDown: only digits and the four editing keys pass.
        /// </summary>
        private void tbxTMRa_KeyDown(object sender, KeyEventArgs e)
        {
            //nur Ziffern zulassen
            bool ValidDigit = (e.KeyValue >= 48 && e.KeyValue <= 57) ||   //48(0) bis 57(9) on keypad in reihe
                (e.KeyValue >= 96 && e.KeyValue <= 105);  //96(0) bis 105(9) rechts auf numblock
            bool ValidFunction = (e.KeyCode == Keys.Back || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Delete);

            if (!(ValidDigit || ValidFunction))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

        }

		#endregion

		//---------------------------------------------
	}
}
