/*
 * Copies the stored machine configuration in DAT.A into the controls of the parameter form, one
 * section at a time: connection and X/Y/Z axes, handwheels, the A, B, C, U, W and V axes, tool
 * length sensing, brakes, TMR and look-ahead. Numbers are shown as text in the invariant culture,
 * and stored codes and bit masks are mapped onto radio buttons and check boxes. Several combo
 * boxes are emptied and refilled before their index is set from the stored value. A few stored
 * values are changed along the way: handwheel and ramp indices that are too high are reset to 0,
 * the spool start size is set to 0 when its option is hidden, the parallel addresses are copied
 * into the address table, and angular axes get a recomputed step factor. ChangedByControl is
 * raised for the whole run and lowered at the end.
 */
#define USE_TMR
using System;
using System.Windows.Forms;
using System.Globalization;
using Sprache_nccad;
using KOSY_UTILS;

namespace MISC
{
	// ParameterForm Klasse:
	public partial class frmParameter: Form
	{
		#region Init Form
		#region Init Form KosyParameter
		/// <summary>
		/// Fills the form from DAT.A in one pass. It needs the form's controls to exist, cboAdresse
		/// to have at least 13 slots and cbxBremsenAktiv at least 8. Stored indices such as
		/// intKosyCOM, KosyRampe and MaxMagazinPositionen must fit their combo ranges, because
		/// WinForms throws ArgumentOutOfRangeException when SelectedIndex is set outside -1 to
		/// Count-1. The combo lists are cleared before they are refilled, so calling this again
		/// does not duplicate items.
		/// </summary>
		public void InitFormKosyPara()
		{
			// Raised before any control is touched and lowered only as the last step. Code that
			// reads ChangedByControl can then tell that the Checked, Text and SelectedIndex
			// changes made here come from loading stored values, not from the user.
			ChangedByControl = true;
			
			panel4.BackgroundImage = myImageMaschine;
			
			// Places the address combos in cboAdresse so that index i matches DAT.A.Adresse[i] in
			// the matching loop below. Slots 0 to 6 are the first X, Y, Z, U, C, A and B combos, 7
			// is the relay, 8 to 10 are the second X, Y and Z combos and 11 and 12 are V and W.
			// Reordering these lines changes which stored address each combo shows.
			cboAdresse[0] = cboXAchse1;
			cboAdresse[1] = cboYAchse1;
			cboAdresse[2] = cboZAchse1;
			cboAdresse[3] = cboUAchse1;
			cboAdresse[4] = cboCAchse1;
			cboAdresse[5] = cboAAchse1;
			cboAdresse[6] = cboBAchse1;
			cboAdresse[7] = cboRelais;
			cboAdresse[8] = cboXAchse2;
			cboAdresse[9] = cboYAchse2;
			cboAdresse[10] = cboZAchse2;
			cboAdresse[11] = cboVAchse1;
			cboAdresse[12] = cboWAchse1;
			
			// The port list is rebuilt with eight entries, each at an index one below its port
			// number.
			cboAnschluss.Items.Clear();
			cboAnschluss.Items.Add("COM 1");
			cboAnschluss.Items.Add("COM 2");
			cboAnschluss.Items.Add("COM 3");
			cboAnschluss.Items.Add("COM 4");
			cboAnschluss.Items.Add("COM 5");
			cboAnschluss.Items.Add("COM 6");
			cboAnschluss.Items.Add("COM 7");
			cboAnschluss.Items.Add("COM 8");
			// intKosyCOM is one-based: a stored 3 selects index 2, "COM 3". A value outside 1 to 8
			// gives an index outside the eight items, and the setter throws.
			cboAnschluss.SelectedIndex = DAT.A.intKosyCOM-1;
			
			// Special formats and standard formats exclude each other. Each branch checks one
			// radio button and enables only that side's group box, labels and fields while
			// disabling the other side. btnStandardwerte is enabled only with the special-format
			// side.
			if (DAT.A.SonderFormat) 
			{
				rbtnSonderformate.Checked   = true;
				gbxStandartformate.Enabled  = false;
				lblXYAchse.Enabled          = false;
				lblZAchse.Enabled           = false;
				gbxSonderformate.Enabled    = true;
				lblSonderformateXAchse.Enabled = true;
        lblSonderformateYAchse.Enabled = true;
        lblSonderformateZAchse.Enabled = true;
				txtSonderformatX.Enabled    = true;
				txtSonderformatY.Enabled    = true;
				txtSonderformatZ.Enabled    = true;
				btnStandardwerte.Enabled    = true;
			}
			else 
			{
				rbtnStandartformate.Checked = true;
				gbxSonderformate.Enabled    = false;
				lblSonderformateXAchse.Enabled = false;
        lblSonderformateYAchse.Enabled = false;
        lblSonderformateZAchse.Enabled = false;
				txtSonderformatX.Enabled    = false;
				txtSonderformatY.Enabled    = false;
				txtSonderformatZ.Enabled    = false;
				btnStandardwerte.Enabled    = false;
				gbxStandartformate.Enabled  = true;
				lblXYAchse.Enabled          = true;
				lblZAchse.Enabled           = true;
			}
			
			// The tool length, control and tool change flags are copied one to one into their
			// check boxes; CheckRegeln drives cbxTMR.
			if(DAT.A.CheckWZL)
			{
				cbxWzL.Checked = true;
			}
			else 
			{
				cbxWzL.Checked = false;
			}

			if(DAT.A.CheckRegeln)
			{
        cbxTMR.Checked = true;
			}
			else
			{
				cbxTMR.Checked = false;
			}

			if(DAT.A.CheckWzWechsel) 
			{
				cbxWzW.Checked = true;
			} 
			else 
			{
				cbxWzW.Checked = false;
			}
			
			cbxSpooler.Checked    = DAT.A.UseSpooler;
			cbxLookAhead.Checked  = DAT.A.UseLookAhead;
			
			// The spool start group is shown only when DevFlagStartSpoolSize is set.
			// StartSpoolRamSizeNew counts down in size: 3 selects 25 %, 2 selects 50 %, 1 selects
			// 75 %, and 0 or any other value selects 100 %.
			if (DAT.A.DevFlagStartSpoolSize) {
				gbxSpoolerStart.Visible = true;
				switch (DAT.A.StartSpoolRamSizeNew) {
					case 3:
  						rbtn25percent.Checked = true;
  						break;
					case 2:
  						rbtn50percent.Checked = true;
  						break;
					case 1:
  						rbtn75percent.Checked = true;
  						break;
					default:
  						rbtn100percent.Checked = true;
  						break;
				}
			}
			else {
				gbxSpoolerStart.Visible = false;
				// With the group hidden, the stored size is forced to 0, the code that maps to 100
				// %, so a smaller size chosen while the flag was on does not stay in DAT.A.
				DAT.A.StartSpoolRamSizeNew = 0;
			}
			cbxWzKorrSpeicher.Checked       = DAT.A.CheckWzKorrErw_aktiv;
			cbxWzKorrSpeicherEinfach.Checked= DAT.A.CheckWzKorrEinf_aktiv;			
			// The special-format text boxes and the read-only standard-format labels show the same
			// PosMax values; the X/Y label joins two of them, so 400 and 300 give "400/300". The
			// invariant culture keeps a dot as the decimal separator whatever the Windows locale
			// is.
			txtSonderformatX.Text           = DAT.A.PosMaxX.ToString(CultureInfo.InvariantCulture);
			txtSonderformatY.Text           = DAT.A.PosMaxY.ToString(CultureInfo.InvariantCulture);
			txtSonderformatZ.Text           = DAT.A.PosMaxZ.ToString(CultureInfo.InvariantCulture);
			lblXundY.Text                   = DAT.A.PosMaxX.ToString(CultureInfo.InvariantCulture)
                                        + "/" + DAT.A.PosMaxY.ToString(CultureInfo.InvariantCulture);
			lblZwert.Text                   = DAT.A.PosMaxZ.ToString(CultureInfo.InvariantCulture);
			txtAlleAchsen.Text              = DAT.A.BremsFaktor.ToString(CultureInfo.InvariantCulture);
			txtGeschwindigkeitsfaktorXAchse.Text = DAT.A.BremsXFaktor.ToString(CultureInfo.InvariantCulture);
			txtGeschwindigkeitsfaktorYAchse.Text = DAT.A.BremsYFaktor.ToString(CultureInfo.InvariantCulture);
			txtGeschwindigkeitsfaktorZAchse.Text = DAT.A.BremsZFaktor.ToString(CultureInfo.InvariantCulture);
			
			// Only UserDefinedRampe equal to 1 counts as a user ramp. It disables the ramp step
			// combo and its label and enables the wait time field and its labels; any other value
			// does the reverse. The stored wait time is shown in both cases.
			if (DAT.A.UserDefinedRampe == 1) 
			{
				chkEigeneRampe.Checked = true;
				cboRampeXYZ.Enabled = false;
				lblRampe.Enabled = false;
				lblWartezeit.Enabled = true;
				lblUnitZeit.Enabled = true;
				txtWartezeit.Enabled = true;
			} 
			else 
			{
				chkEigeneRampe.Checked = false;
				cboRampeXYZ.Enabled = true;
				lblRampe.Enabled = true;
				lblWartezeit.Enabled = false;
				lblUnitZeit.Enabled = false;
				txtWartezeit.Enabled = false;
			}
			txtWartezeit.Text = DAT.A.WarteZeitRampe.ToString(CultureInfo.InvariantCulture);
			
			// The ramp combo lists the steps "1" to "9", built from j with Convert.ToString.
			// KosyRampe is the zero-based index, so 0 shows "1" and 8 shows "9". It is not clamped
			// here the way the servo ramps are, so it must already lie in 0 to 8.
			cboRampeXYZ.Items.Clear();
			// i and j are reused further down as loop counters, as the highest valid combo index
			// and as the parsed handwheel factor.
			int i, j;
			string h         = "";
			for (j = 1; j <= 9; j++) 
			{
				h            = System.Convert.ToString(j);
				cboRampeXYZ.Items.Add(h);
			}
			cboRampeXYZ.SelectedIndex = DAT.A.KosyRampe;
			
			txtStartvorschub.Text     = DAT.A.KosyRampeStart.ToString(CultureInfo.InvariantCulture);
			
			// The VG01 maxima for one to four axes and for circles, and the VG00 maxima for one to
			// four axes, each go into their own text box.
			txtEingriffVorschub1.Text = DAT.A.VG01Max1Achs.ToString(CultureInfo.InvariantCulture);
			txtEingriffVorschub2.Text = DAT.A.VG01Max2Achs.ToString(CultureInfo.InvariantCulture);
			txtEingriffVorschub3.Text = DAT.A.VG01Max3Achs.ToString(CultureInfo.InvariantCulture);
      txtEingriffVorschub4.Text = DAT.A.VG01Max4Achs.ToString(CultureInfo.InvariantCulture);
			txtEingriffVorschubKreis.Text = DAT.A.VGKreisMax.ToString(CultureInfo.InvariantCulture);
			
			txtEilgangVorschub1.Text  = DAT.A.VG00Max1Achs.ToString(CultureInfo.InvariantCulture);
			txtEilgangVorschub2.Text  = DAT.A.VG00Max2Achs.ToString(CultureInfo.InvariantCulture);
			txtEilgangVorschub3.Text  = DAT.A.VG00Max3Achs.ToString(CultureInfo.InvariantCulture);
      txtEilgangVorschub4.Text  = DAT.A.VG00Max4Achs.ToString(CultureInfo.InvariantCulture);
			
			txtWinkelAusblendungVon.Text     = DAT.A.Winkel45Min.ToString(CultureInfo.InvariantCulture);
			txtWinkelAusblendungBis.Text     = DAT.A.Winkel45Max.ToString(CultureInfo.InvariantCulture);
			txtWinkelAusblendungFaktor.Text  = DAT.A.Winkel45Faktor.ToString(CultureInfo.InvariantCulture);
			txtWinkelAusblendungStartvoschub.Text = DAT.A.Winkel45VG.ToString(CultureInfo.InvariantCulture);	
			
			// The X, Y and Z step factors shown here are read again by the handwheel section to
			// build its step width labels.
			txtWegProSchrittX.Text    = DAT.A.AchsFaktorX.ToString(CultureInfo.InvariantCulture);
			txtWegProSchrittY.Text    = DAT.A.AchsFaktorY.ToString(CultureInfo.InvariantCulture);
			txtWegProSchrittZ.Text    = DAT.A.AchsFaktorZ.ToString(CultureInfo.InvariantCulture);
			
			txtSpielX.Text            = DAT.A.SpielSchritteX.ToString(CultureInfo.InvariantCulture);
			txtSpielY.Text            = DAT.A.SpielSchritteY.ToString(CultureInfo.InvariantCulture);
			txtSpielZ.Text            = DAT.A.SpielSchritteZ.ToString(CultureInfo.InvariantCulture);
			Check_UseVGZActive.Checked= DAT.A.UseVGZActive;
			
			tbxKorrFaktorX.Text       = DAT.A.KorrFaktorCursorBetriebX.ToString(CultureInfo.InvariantCulture);
			tbxKorrFaktorY.Text       = DAT.A.KorrFaktorCursorBetriebY.ToString(CultureInfo.InvariantCulture);
			tbxKorrFaktorZ.Text       = DAT.A.KorrFaktorCursorBetriebZ.ToString(CultureInfo.InvariantCulture);
			
			// The second-axis addresses are kept in their own ParallelAdd fields. Copying them
			// into Adresse[8] to Adresse[10] before the loop lets the same matching code select
			// them as for the other axes. These writes go to DAT.A.
			DAT.A.Adresse[8] = DAT.A.ParallelAddX;
			DAT.A.Adresse[9] = DAT.A.ParallelAddY;
			DAT.A.Adresse[10] = DAT.A.ParallelAddZ;
			
			// Each of the 13 combos is refilled with the addresses 0 to 14 as text with a space on
			// each side.
			for (i = 0; i <= 12; i++) 
			{
				cboAdresse[i].Items.Clear();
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

				// Linear search for the item whose number equals the stored address.
				// Convert.ToInt32 accepts text such as " 5 " because leading and trailing white
				// space are allowed, so Adresse[i] = 5 matches at j = 5. An address outside 0 to
				// 14 finds no item, and the combo keeps the empty selection it has after Clear.
				for (j = 0; j <= cboAdresse[i].Items.Count-1; j++) 
				{
					if (System.Convert.ToInt32(cboAdresse[i].Items[j]) == DAT.A.Adresse[i]) 
					{
						// The items are unique, so break stops at the only match.
						cboAdresse[i].SelectedIndex = j;
						break;
					}
				}
			}
			//Anpassung Anschaltsequenz
			if (DAT.A.OEMmajNccad == 8 || DAT.A.OEMmajNccad == 9)  {
			  // For OEM 8 and 9 the list has two entries. StandardTyp 0 or 1 selects that entry
			  // directly, and 2 or more falls back to entry 0.
			  cboStandard.Items.Clear();
			  cboStandard.Items.Add(" Kosy3 Standard ");
			  cboStandard.Items.Add(" MCS MAX Standard ");
			  if (DAT.A.StandardTyp >= 2 )
			    cboStandard.SelectedIndex = 0;
			  else
			    cboStandard.SelectedIndex = DAT.A.StandardTyp;
			}	  
			else if (DAT.A.OEMmajNccad == 2) {
			  // OEM 2 has a single entry, selected only when StandardTyp is 2 (index 2 - 2 = 0).
			  // Any other value leaves the cleared list with no selection.
			  cboStandard.Items.Clear();
			  cboStandard.Items.Add(" OEM2 Standard ");
			  if (DAT.A.StandardTyp == 2) {
			    cboStandard.SelectedIndex = DAT.A.StandardTyp - 2;
			  }  
			}
			else if (DAT.A.OEMmajNccad == 1) {
			  // OEM 1 works the same way, with its single entry selected only for StandardTyp 3.
			  // For OEM numbers other than 1, 2, 8 and 9, cboStandard is left exactly as it was.
			  cboStandard.Items.Clear();
			  cboStandard.Items.Add(" OEM1 Standard ");
			  if (DAT.A.StandardTyp == 3) {
			    cboStandard.SelectedIndex = DAT.A.StandardTyp - 3;
			  }  
			}


			// Parallelbetrieb-XYZ
			if ((DAT.A.ParallelXYZ & 1) == 1) 
			{
				// ParallelXYZ is a bit mask: 1 for X, 2 for Y and 4 for Z. A set bit checks the
				// parallel box and enables the label and second-address combo cboAdresse[8], [9]
				// or [10]. For example, 5 enables X and Z and disables Y.
				chkXAchseParallelBetrieb.Checked = true;
				lblXAchseAdresse.Enabled         = true;
				cboAdresse[8].Enabled            = true;
			} 
			else 
			{
				chkXAchseParallelBetrieb.Checked = false;
				lblXAchseAdresse.Enabled         = false;
				cboAdresse[8].Enabled            = false;
			}

			if ((DAT.A.ParallelXYZ & 2) == 2) 
			{
				chkYAchseParallelBetrieb.Checked = true;
				lblYAchseAdresse.Enabled         = true;
				cboAdresse[9].Enabled            = true;
			} 
			else 
			{
				chkYAchseParallelBetrieb.Checked = false;
				lblYAchseAdresse.Enabled         = false;
				cboAdresse[9].Enabled            = false;
			}

			if ((DAT.A.ParallelXYZ & 4) == 4) 
			{
				chkZAchseParallelBetrieb.Checked = true;
				lblZAchseAdresse.Enabled         = true;
				cboAdresse[10].Enabled           = true;
			} 
			else 
			{
				chkZAchseParallelBetrieb.Checked = false;
				lblZAchseAdresse.Enabled         = false;
				cboAdresse[10].Enabled           = false;
			}
			
			// Belegungsart 0 checks the standard assignment; every other value checks the special
			// assignment.
			if (DAT.A.Belegungsart == 0) 
			{
				rbtnStandardbelegung.Checked   = true;
			} 
			else
				rbtnSonderbelegung.Checked     = true;
			
			// EndschalterTyp 1 checks the closer button and any other value checks the opener
			// button. The A, B, U, W and V sections below use the same rule.
			if (DAT.A.EndschalterTypX == 1) rbtnSchliesserX.Checked   = true; else rbtnOeffnerX.Checked   = true;

			if (DAT.A.EndschalterTypY == 1) rbtnSchliesserY.Checked   = true; else rbtnOeffnerY.Checked   = true;

			if (DAT.A.EndschalterTypZ == 1) rbtnSchliesserZ.Checked   = true; else rbtnOeffnerZ.Checked   = true;
			
			txtLoesewegX.Text    = DAT.A.MaxLoesewegX.ToString(CultureInfo.InvariantCulture);
			txtLoesewegY.Text    = DAT.A.MaxLoesewegY.ToString(CultureInfo.InvariantCulture);
			txtLoesewegZ.Text    = DAT.A.MaxLoesewegZ.ToString(CultureInfo.InvariantCulture);

			txtSicherheitsabstandX.Text = DAT.A.SicherheitsabstandX.ToString(CultureInfo.InvariantCulture);
			txtSicherheitsabstandY.Text = DAT.A.SicherheitsabstandY.ToString(CultureInfo.InvariantCulture);
			txtSicherheitsabstandZ.Text = DAT.A.SicherheitsabstandZ.ToString(CultureInfo.InvariantCulture);

			// EndSwitchDir holds one direction bit per axis: 1 for X, 2 for Y, 4 for Z and 8 for
			// U, with 128 for A, 64 for B and 32 for W in later sections. A set bit selects plus
			// and a clear bit selects minus. For example, 133 (128 + 4 + 1) gives X, Z and A plus
			// and Y, U, B and W minus.
			if ((DAT.A.EndSwitchDir & 1) == 1) rbtnXplus.Checked = true; else rbtnXminus.Checked = true;

			if ((DAT.A.EndSwitchDir & 2) == 2) rbtnYplus.Checked = true; else rbtnYminus.Checked = true;

			if ((DAT.A.EndSwitchDir & 4) == 4) rbtnZplus.Checked = true; else rbtnZminus.Checked = true;

			if ((DAT.A.EndSwitchDir & 8) == 8) rbtnUplus.Checked = true; else rbtnUminus.Checked = true;
			
			// The probing distance is formatted by StringUtils.DoubleInString2 rather than by an
			// invariant ToString like its neighbours.
			tbxAntastweg.Text  = StringUtils.DoubleInString2(DAT.A.AntastWeg);
			
			txtImpulslaengeX.Text = DAT.A.MinimaleImpulslaengeX.ToString(CultureInfo.InvariantCulture);
			
			// EndstufeTyp 1 selects the external driver and enables the pulse length field and its
			// µs label. Any other value selects the internal driver and greys both out, but the
			// stored length is still shown. The same pattern repeats for every axis below.
			if (DAT.A.EndstufeTypX == 1) 
			{
				rbtnXExtern.Checked = true;
				txtImpulslaengeX.Enabled = true;
				lblµsX.Enabled = true;
			} 
			else 
			{
				rbtnXIntern.Checked = true;
				txtImpulslaengeX.Enabled = false;
				lblµsX.Enabled = false;
			}
			
			txtImpulslaengeY.Text = DAT.A.MinimaleImpulslaengeY.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypY == 1) 
			{
				rbtnYExtern.Checked = true;
				txtImpulslaengeY.Enabled = true;
				lblµsY.Enabled = true;
			} 
			else 
			{
				rbtnYIntern.Checked = true;
				txtImpulslaengeY.Enabled = false;
				lblµsY.Enabled = false;
			}
			
			txtImpulslaengeZ.Text = DAT.A.MinimaleImpulslaengeZ.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypZ == 1) 
			{
				rbtnZExtern.Checked = true;
				txtImpulslaengeZ.Enabled = true;
				lblµsZ.Enabled = true;
			} 
			else 
			{
				rbtnZIntern.Checked = true;
				txtImpulslaengeZ.Enabled = false;
				lblµsZ.Enabled = false;
			}
			
			// The VRefBetriebValue codes map onto the three stepper type buttons out of numeric
			// order: 0 selects the 25 button, 1 the 15 button, and any other value the 20 button.
			// Every axis uses this mapping.
			if (DAT.A.VRefBetriebValueX == 0 ) 
			{
				rbtnSmotTypX25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueX == 1 ) 
			{
				rbtnSmotTypX15.Checked = true;
			}
			else 
			{
				rbtnSmotTypX20.Checked = true;
			}
			
			if (DAT.A.VRefBetriebValueY == 0 ) 
			{
				rbtnSmotTypY25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueY == 1 ) 
			{
				rbtnSmotTypY15.Checked = true;
			}
			else 
			{
				rbtnSmotTypY20.Checked = true;
			}
			
			if (DAT.A.VRefBetriebValueZ == 0 ) 
			{
				rbtnSmotTypZ25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueZ == 1 ) 
			{
				rbtnSmotTypZ15.Checked = true;
			}
			else 
			{
				rbtnSmotTypZ20.Checked = true;
			}
			
			// SecurityMode 0, 1 and 2 check the emergency stop, reduction and service buttons. Any
			// other value checks none of them, so the buttons keep whatever state they already
			// had.
			if (DAT.A.SecurityMode == 0) 
			{
				rbtnNothalt.Checked = true;
			} 
			else
				if (DAT.A.SecurityMode == 1) 
				{
					rbtnReduktion.Checked = true;
				} 
				else
					if (DAT.A.SecurityMode == 2) 
					{
						rbtnService.Checked = true;
					}
			
			// Only bit 1 of SecModeFlag is shown; its other bits are not read here.
			if ((DAT.A.SecModeFlag & 1) == 1) cbxSecModeFlag1.Checked = true; else  cbxSecModeFlag1.Checked = false;
			
			txtAchsengeschwindigkeit.Text = DAT.A.ReducedAxisSpeed.ToString(CultureInfo.InvariantCulture);
			txtDrehzahlUAchse.Text = DAT.A.ReducedUAxisSpeed.ToString(CultureInfo.InvariantCulture);
			txtDrehzahlCAchse.Text = DAT.A.ReducedCAxisSpeed.ToString(CultureInfo.InvariantCulture);
			
			// ReducedCurrentLevel 0 to 3 selects current steps 1 to 4, and a value outside that
			// range changes no button. The same chain repeats for Y, Z, U and C.
			if (DAT.A.ReducedCurrentLevelX == 0) 
			{
				rbtnStromstufeX1.Checked = true;
			} 
			else
				if (DAT.A.ReducedCurrentLevelX == 1) 
				{
					rbtnStromstufeX2.Checked = true;
				} 
				else
					if (DAT.A.ReducedCurrentLevelX == 2) 
					{
						rbtnStromstufeX3.Checked = true;
					} 
					else
						if (DAT.A.ReducedCurrentLevelX == 3) 
						{
							rbtnStromstufeX4.Checked = true;
						}
			
			if (DAT.A.ReducedCurrentLevelY == 0) 
			{
				rbtnStromstufeY1.Checked = true;
			} 
			else
				if (DAT.A.ReducedCurrentLevelY == 1) 
				{
					rbtnStromstufeY2.Checked = true;
				} 
				else
					if (DAT.A.ReducedCurrentLevelY == 2) 
					{
						rbtnStromstufeY3.Checked = true;
					} 
					else
						if (DAT.A.ReducedCurrentLevelY == 3) 
						{
							rbtnStromstufeY4.Checked = true;
						}
			
			if (DAT.A.ReducedCurrentLevelZ == 0) 
			{
				rbtnStromstufeZ1.Checked = true;
			} 
			else
				if (DAT.A.ReducedCurrentLevelZ == 1) 
				{
					rbtnStromstufeZ2.Checked = true;
				} 
				else
					if (DAT.A.ReducedCurrentLevelZ == 2) 
					{
						rbtnStromstufeZ3.Checked = true;
					} 
					else
						if (DAT.A.ReducedCurrentLevelZ == 3) 
						{
							rbtnStromstufeZ4.Checked = true;
						}
			
			if (DAT.A.ReducedCurrentLevelU == 0) 
			{
				rbtnStromstufeU1.Checked = true;
			} 
			else
				if (DAT.A.ReducedCurrentLevelU == 1) 
				{
					rbtnStromstufeU2.Checked = true;
				} 
				else
					if (DAT.A.ReducedCurrentLevelU == 2) 
					{
						rbtnStromstufeU3.Checked = true;
					} 
					else
						if (DAT.A.ReducedCurrentLevelU == 3) 
						{
							rbtnStromstufeU4.Checked = true;
						}
			
			if (DAT.A.ReducedCurrentLevelC == 0) 
			{
				rbtnStromstufeC1.Checked = true;
			} 
			else
				if (DAT.A.ReducedCurrentLevelC == 1) 
				{
					rbtnStromstufeC2.Checked = true;
				}	
				else
					if (DAT.A.ReducedCurrentLevelC == 2)
					{
						rbtnStromstufeC3.Checked = true;
					} 
					else 
						if (DAT.A.ReducedCurrentLevelC == 3) 
						{
							rbtnStromstufeC4.Checked = true;
						}
			
			txtPauseBAE.Text = DAT.A.PauseBAE.ToString(CultureInfo.InvariantCulture);
			
			// Each override flag is passed to its enable helper and then copied to its check box,
			// so the helper and the box always get the same value.
			if (DAT.A.OverrideAktiviert) 
			{
				EnableAchsenOverride(true);
				chkOverrideAchsenF.Checked = true;
			}
			else 
			{
				EnableAchsenOverride(false);
				chkOverrideAchsenF.Checked = false;
			}
			
			if (DAT.A.OverridePwmAktiviert) 
			{
				EnableSpannungOverride(true);
				chkOverrideSpannung.Checked = true;
			} 
			else 
			{
				EnableSpannungOverride(false);
				chkOverrideSpannung.Checked = false;
			}
			
			txtOverrideSpannung.Text = DAT.A.OverridePwmProzent.ToString(CultureInfo.InvariantCulture);
			
			// WzL_istOeffner true selects the opener button and false the closer button;
			// AbtasterIstOeffner below works the same way for the probe.
			if (DAT.A.WzL_istOeffner) rbtnWzLoeffner.Checked = true; else rbtnWzLschliesser.Checked = true;
			
			cbxWzLtoleranz.Checked = DAT.A.WzL_CheckTolerance;
			tbxWzLtoleranz.Text = StringUtils.DoubleInString3(DAT.A.ToolsTolerance);
			
			if (DAT.A.AbtasterIstOeffner) rbtnAbtasterOeffner.Checked = true; else rbtnAbtasterSchliesser.Checked = true;
			
			// The magazine list holds "1" to "20". MaxMagazinPositionen is one-based, so 8 selects
			// index 7, and it must lie in 1 to 20 for the setter to accept it.
			cmbAnzMagazinPositionen.Items.Clear();
			for (int x=1; x<=20; x++) cmbAnzMagazinPositionen.Items.Add(x.ToString());
			cmbAnzMagazinPositionen.SelectedIndex=DAT.A.MaxMagazinPositionen-1;
			
			#endregion Init Form KosyParameter
			gbxKommModus.Visible = false;
			#region Init Form HandradParameter
			// Each coarse handwheel combo gets the eleven values MiscUtils returns for indices 0
			// to 10, and each fine combo gets the six values for 0 to 5. Index 0 is selected at
			// once, so every combo has a selection before the stored indices are checked and
			// applied.
			cboXFaktorGrob.Items.Clear();
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(0));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(1));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(2));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(3));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(4));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(5));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(6));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(7));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(8));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(9));
			cboXFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobX(10));
			cboXFaktorGrob.SelectedIndex = 0;
			
			cboYFaktorGrob.Items.Clear();
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(0));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(1));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(2));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(3));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(4));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(5));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(6));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(7));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(8));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(9));
			cboYFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobY(10));
			cboYFaktorGrob.SelectedIndex = 0;
			
			cboZFaktorGrob.Items.Clear();
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(0));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(1));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(2));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(3));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(4));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(5));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(6));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(7));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(8));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(9));
			cboZFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobZ(10));
			cboZFaktorGrob.SelectedIndex = 0;
			
			cboUFaktorGrob.Items.Clear();
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(0));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(1));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(2));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(3));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(4));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(5));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(6));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(7));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(8));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(9));
			cboUFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobU(10));
			cboUFaktorGrob.SelectedIndex = 0;
			
			cboAFaktorGrob.Items.Clear();
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(0));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(1));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(2));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(3));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(4));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(5));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(6));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(7));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(8));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(9));
			cboAFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobA(10));
			cboAFaktorGrob.SelectedIndex = 0;
			
			cboBFaktorGrob.Items.Clear();
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(0));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(1));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(2));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(3));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(4));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(5));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(6));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(7));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(8));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(9));
			cboBFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobB(10));
			cboBFaktorGrob.SelectedIndex = 0;
			
			cboCFaktorGrob.Items.Clear();
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(0));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(1));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(2));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(3));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(4));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(5));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(6));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(7));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(8));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(9));
			cboCFaktorGrob.Items.Add(MiscUtils.GetIndexValue_HRFaktorGrobC(10));
			cboCFaktorGrob.SelectedIndex = 0;
			
			cboXFaktorFein.Items.Clear();
			cboXFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinX(0));
			cboXFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinX(1));
			cboXFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinX(2));
			cboXFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinX(3));
			cboXFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinX(4));
			cboXFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinX(5));
			cboXFaktorFein.SelectedIndex = 0;
			
			cboYFaktorFein.Items.Clear();
			cboYFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinY(0));
			cboYFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinY(1));
			cboYFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinY(2));
			cboYFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinY(3));
			cboYFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinY(4));
			cboYFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinY(5));
			cboYFaktorFein.SelectedIndex = 0;
			
			cboZFaktorFein.Items.Clear();
			cboZFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinZ(0));
			cboZFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinZ(1));
			cboZFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinZ(2));
			cboZFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinZ(3));
			cboZFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinZ(4));
			cboZFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinZ(5));
			cboZFaktorFein.SelectedIndex = 0;
			
			cboUFaktorFein.Items.Clear();
			cboUFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinU(0));
			cboUFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinU(1));
			cboUFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinU(2));
			cboUFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinU(3));
			cboUFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinU(4));
			cboUFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinU(5));
			cboUFaktorFein.SelectedIndex = 0;
			
			cboAFaktorFein.Items.Clear();
			cboAFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinA(0));
			cboAFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinA(1));
			cboAFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinA(2));
			cboAFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinA(3));
			cboAFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinA(4));
			cboAFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinA(5));
			cboAFaktorFein.SelectedIndex = 0;
			
			cboBFaktorFein.Items.Clear();
			cboBFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinB(0));
			cboBFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinB(1));
			cboBFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinB(2));
			cboBFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinB(3));
			cboBFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinB(4));
			cboBFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinB(5));
			cboBFaktorFein.SelectedIndex = 0;
			
			cboCFaktorFein.Items.Clear();
			cboCFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinC(0));
			cboCFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinC(1));
			cboCFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinC(2));
			cboCFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinC(3));
			cboCFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinC(4));
			cboCFaktorFein.Items.Add(MiscUtils.GetIndexValue_HRFaktorFeinC(5));
			cboCFaktorFein.SelectedIndex = 0;
			
			// The handwheel flag is passed to EnableHandrad and copied to the check box.
			if (DAT.A.CheckHandrad) 
			{
				EnableHandrad(true);
				chkHandraederMontiert.Checked = true;
			} 
			else 
			{
				EnableHandrad(false);
				chkHandraederMontiert.Checked = false;
			}
			
			// Each direction change flag is copied to its check box. The U flag goes to
			// chkRichtungswechselUHand, not to chkRichtungswechselU, which the U section sets from
			// CheckRichtungHPU.
			if (DAT.A.CheckRichtungX) 
			{
				chkRichtungswechselX.Checked = true;
			} 
			else 
			{
				chkRichtungswechselX.Checked = false;
			}

			if (DAT.A.CheckRichtungY) 
			{
				chkRichtungswechselY.Checked = true;
			} 
			else 
			{
				chkRichtungswechselY.Checked = false;
			}

			if (DAT.A.CheckRichtungZ) 
			{
				chkRichtungswechselZ.Checked = true;
			} 
			else 
			{
				chkRichtungswechselZ.Checked = false;
			}
			
			if (DAT.A.CheckRichtungU) 
			{
				chkRichtungswechselUHand.Checked = true;
			} 
			else 
			{
				chkRichtungswechselUHand.Checked = false;
			}
			
			if (DAT.A.CheckRichtungA) 
			{
				chkRichtungswechselA.Checked = true;
			} 
			else 
			{
				chkRichtungswechselA.Checked = false;
			}

			if (DAT.A.CheckRichtungB) 
			{
				chkRichtungswechselB.Checked = true;
			} 
			else 
			{
				chkRichtungswechselB.Checked = false;
			}

			// chkRichtungswechselC is set here from CheckRichtungC and set again in the C section
			// from CheckRichtungHPC; that later assignment decides the state the form ends with.
			if (DAT.A.CheckRichtungC) 
			{
				chkRichtungswechselC.Checked = true;
			} 
			else 
			{
				chkRichtungswechselC.Checked = false;
			}
			
			// TypHandrad 1 selects H1 and 2 selects H2; any other value selects neither.
			if (DAT.A.TypHandrad == 1) 
			{
				rbtnH1.Checked = true;
			} 
			else 
			{
				if (DAT.A.TypHandrad == 2) 
				{
					rbtnH2.Checked = true;
				}
			}
			
			// A stored handwheel index above the combo's last index is reset to 0 in DAT.A before
			// it is applied. For example, a fine X index of 7 against six items (last index 5)
			// becomes 0. Only the upper bound is checked.
			i = cboXFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinX) 
			{
				DAT.A.HandradFaktorFeinX = 0;
			}
			i = cboYFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinY) 
			{
				DAT.A.HandradFaktorFeinY = 0;
			}

			i = cboZFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinZ) 
			{
				DAT.A.HandradFaktorFeinZ = 0;
			}

			i = cboUFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinU) 
			{
				DAT.A.HandradFaktorFeinU = 0;
			}
			
			i = cboAFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinA) 
			{
				DAT.A.HandradFaktorFeinA = 0;
			}

			i = cboBFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinB) 
			{
				DAT.A.HandradFaktorFeinB = 0;
			}

			i = cboCFaktorFein.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorFeinC) 
			{
				DAT.A.HandradFaktorFeinC = 0;
			}
			
			i = cboXFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobX) 
			{
				DAT.A.HandradFaktorGrobX = 0;
			}
			i = cboYFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobY) 
			{
				DAT.A.HandradFaktorGrobY = 0;
			}

			i = cboZFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobZ) 
			{
				DAT.A.HandradFaktorGrobZ = 0;
			}

			i = cboUFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobU) 
			{
				DAT.A.HandradFaktorGrobU = 0;
			}
			
			i = cboAFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobA) 
			{
				DAT.A.HandradFaktorGrobA = 0;
			}

			i = cboBFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobB) 
			{
				DAT.A.HandradFaktorGrobB = 0;
			}

			i = cboCFaktorGrob.Items.Count;
			i = i-1;
			
			if (i < DAT.A.HandradFaktorGrobC) 
			{
				DAT.A.HandradFaktorGrobC = 0;
			}

      // After the clamps each stored index is at most Count - 1, so these assignments select
      // existing items.
      cboXFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinX;
			cboYFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinY;
			cboZFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinZ;
			cboUFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinU;
			cboAFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinA;
			cboBFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinB;
			cboCFaktorFein.SelectedIndex = DAT.A.HandradFaktorFeinC;

      cboXFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobX;
			cboYFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobY;
			cboZFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobZ;
			cboUFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobU;
			cboAFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobA;
			cboBFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobB;
			cboCFaktorGrob.SelectedIndex = DAT.A.HandradFaktorGrobC;

			// The step width labels show the raw AchsFaktor values as they stand at this point.
			// The A and B sections below may recompute AchsFaktorA and AchsFaktorB after these
			// labels are written.
			lblSchrittweiteX.Text = DAT.A.AchsFaktorX.ToString(CultureInfo.InvariantCulture);
			lblSchrittweiteY.Text = DAT.A.AchsFaktorY.ToString(CultureInfo.InvariantCulture);
			lblSchrittweiteZ.Text = DAT.A.AchsFaktorZ.ToString(CultureInfo.InvariantCulture);
			lblSchrittweiteU.Text = DAT.A.AchsFaktorU.ToString(CultureInfo.InvariantCulture);
			lblSchrittweiteA.Text = DAT.A.AchsFaktorA.ToString(CultureInfo.InvariantCulture);
			lblSchrittweiteB.Text = DAT.A.AchsFaktorB.ToString(CultureInfo.InvariantCulture);
			lblSchrittweiteC.Text = DAT.A.AchsFaktorC.ToString(CultureInfo.InvariantCulture);
			
			// Each fine and coarse label is the axis step factor times the integer parsed from the
			// selected combo text. For example, AchsFaktorX 0.25 with "4" selected shows "1". The
			// selected text must be a plain integer, or Convert.ToInt32 throws FormatException.
			i = System.Convert.ToInt32(cboXFaktorFein.Text);
			lblXFein.Text = (DAT.A.AchsFaktorX * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboYFaktorFein.Text);
			lblYFein.Text = (DAT.A.AchsFaktorY * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboZFaktorFein.Text);
			lblZFein.Text = (DAT.A.AchsFaktorZ * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboUFaktorFein.Text);
			lblUFein.Text = (DAT.A.AchsFaktorU * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboAFaktorFein.Text);
			lblAFein.Text = (DAT.A.AchsFaktorA * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboBFaktorFein.Text);
			lblBFein.Text = (DAT.A.AchsFaktorB * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboCFaktorFein.Text);
			lblCFein.Text = (DAT.A.AchsFaktorC * i).ToString(CultureInfo.InvariantCulture);

			i = System.Convert.ToInt32(cboXFaktorGrob.Text);
			lblXGrob.Text = (DAT.A.AchsFaktorX * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboYFaktorGrob.Text);
			lblYGrob.Text = (DAT.A.AchsFaktorY * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboZFaktorGrob.Text);
			lblZGrob.Text = (DAT.A.AchsFaktorZ * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboUFaktorGrob.Text);
			lblUGrob.Text = (DAT.A.AchsFaktorU * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboAFaktorGrob.Text);
			lblAGrob.Text = (DAT.A.AchsFaktorA * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboBFaktorGrob.Text);
			lblBGrob.Text = (DAT.A.AchsFaktorB * i).ToString(CultureInfo.InvariantCulture);
			i = System.Convert.ToInt32(cboCFaktorGrob.Text);
			lblCGrob.Text = (DAT.A.AchsFaktorC * i).ToString(CultureInfo.InvariantCulture);
			#endregion Init Form HandradParameter
			#region Init Form AParameter
			// AAxisMode 0 means linear: the linear controls are enabled, the angular ones
			// disabled, and the labels show the text table's unit and the 10 to 9000 mm range. Any
			// other mode is angular, with degree units and the 10 to 360 ° range.
			if (DAT.A.AAxisMode == 0) 
			{
				rbtnLinearA.Checked = true;
				
				EnableAAchseLinear(true);
				EnableAAchseWinkelpos(false);
				
				lblSchrittEinheitA.Text = TexteNccad.GetText(4328);
				lblWegProSchrittA.Text = TexteNccad.GetText(5403); //"Umfangsweg in mm pro Umdrehung der A-Achse"
				// Unlike B and W, the linear A format label is a fixed string rather than a text
				// table entry plus range.
				lblFormatA.Text = "A-Achse (10 - 9000 mm) :";
				lblUnitA.Text = TexteNccad.GetText(4328);
			}
			else 
			{
				rbtnWinkelpositionierungA.Checked = true;
				
				EnableAAchseLinear(false);
				EnableAAchseWinkelpos(true);

				lblSchrittEinheitA.Text = "[ ° ]";
				lblWegProSchrittA.Text = TexteNccad.GetText(5393); // "Ganze Umdrehung:";
				lblFormatA.Text = TexteNccad.GetText(5387) + " (10 - 360 °) :";
				lblUnitA.Text = "[ ° ]";
			}
			
			txtGeschwindigkeitsfaktorA.Text = DAT.A.BremsAFaktor.ToString(CultureInfo.InvariantCulture);
			txtFormatA.Text = DAT.A.PosMaxA.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndschalterTypA == 1) {
  			rbtnSchliesserA.Checked = true;
			} else {
			  rbtnOeffnerA.Checked = true;
			}
			
			txtMaximalerLoesewegA.Text = DAT.A.MaxLoesewegA.ToString(CultureInfo.InvariantCulture);
			
			txtSicherheitsabstandA.Text = DAT.A.SicherheitsabstandA.ToString(CultureInfo.InvariantCulture);
			
			txtMotorA.Text = DAT.A.AAxisMotor.ToString(CultureInfo.InvariantCulture);

			txtSpindelA.Text = DAT.A.AAxisSpindel.ToString(CultureInfo.InvariantCulture);
			
			txtSchritteProUmdrehungA.Text = DAT.A.SchritteProUmdrehungAAchsenMotors.ToString(CultureInfo.InvariantCulture);
			
			// In angular mode the degrees per step are rebuilt as 360 divided by (steps per motor
			// revolution times motor value, divided by spindle value), and the result is written
			// back to DAT.A. For example, 400 steps, motor 90 and spindle 1 give 360 / 36000 =
			// 0.01 ° per step. In linear mode the stored AchsFaktorA is shown unchanged.
			if (DAT.A.AAxisMode != 0) 
			{
				DAT.A.AchsFaktorA = 360d / ((DAT.A.SchritteProUmdrehungAAchsenMotors * DAT.A.AAxisMotor) / DAT.A.AAxisSpindel);	
			}
			txtWegProSchrittA.Text = DAT.A.AchsFaktorA.ToString(CultureInfo.InvariantCulture);
			
			// Bit 128 of EndSwitchDir holds the A direction.
			if ((DAT.A.EndSwitchDir & 128) == 128) 
			{
				rbtnAplus.Checked = true;
			} 
			else 
			{
				rbtnAminus.Checked = true;
			}
			
			txtImpulslaengeA.Text = DAT.A.MinimaleImpulslaengeA.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypA == 1) 
			{
				rbtnAExtern.Checked = true;
				txtImpulslaengeA.Enabled = true;
				lblEndstEinheitA.Enabled = true;
			} 
			else 
			{
				rbtnAIntern.Checked = true;
				txtImpulslaengeA.Enabled = false;
				lblEndstEinheitA.Enabled = false;
			}
			
			if (DAT.A.VRefBetriebValueA == 0 ) 
			{
				rbtnSmotTypA25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueA == 1 ) 
			{
				rbtnSmotTypA15.Checked = true;
			}
			else 
			{
				rbtnSmotTypA20.Checked = true;
			}
			#endregion Init Form AParameter
			#region Init Form BParameter
			// The B section mirrors A: mode 0 is linear with mm units and a 10 to 9000 mm range,
			// and any other mode is angular in degrees.
			if (DAT.A.BAxisMode == 0) 
			{
				rbtnLinearB.Checked = true;
				
				EnableBAchseLinear(true);
				EnableBAchseWinkelpos(false);

				lblSchrittEinheitB.Text = TexteNccad.GetText(4328);
				lblWegProSchrittB.Text = TexteNccad.GetText(5403); //"Umfangsweg in mm pro Umdrehung der B-Achse"
				lblFormatB.Text = TexteNccad.GetText(5388) + " (10 - 9000 mm) :";
				lblUnitB.Text = TexteNccad.GetText(4328);
			}
			else 
			{
				rbtnWinkelpositionierungB.Checked = true;
				
				EnableBAchseLinear(false);
				EnableBAchseWinkelpos(true);
				
				lblSchrittEinheitB.Text = "[ ° ]";
				lblWegProSchrittB.Text = TexteNccad.GetText(5393); // "Ganze Umdrehung:";
				lblFormatB.Text = TexteNccad.GetText(5388) + " (10 - 360 °) :";
				lblUnitB.Text = "[ ° ]";
			}
			
			txtGeschwindigkeitsfaktorB.Text = DAT.A.BremsBFaktor.ToString(CultureInfo.InvariantCulture);
			txtFormatB.Text = DAT.A.PosMaxB.ToString(CultureInfo.InvariantCulture);
			
      if (DAT.A.EndschalterTypB == 1) rbtnSchliesserB.Checked   = true; else rbtnOeffnerB.Checked = true;
			
			txtMaximalerLoesewegB.Text = DAT.A.MaxLoesewegB.ToString(CultureInfo.InvariantCulture);
			
			txtSicherheitsabstandB.Text = DAT.A.SicherheitsabstandB.ToString(CultureInfo.InvariantCulture);
			
			txtMotorB.Text = DAT.A.BAxisMotor.ToString(CultureInfo.InvariantCulture);

			txtSpindelB.Text = DAT.A.BAxisSpindel.ToString(CultureInfo.InvariantCulture);
			
			txtSchritteProUmdrehungB.Text = DAT.A.SchritteProUmdrehungBAchsenMotors.ToString(CultureInfo.InvariantCulture);
			
			// B uses the same ratio rearranged as 360 × spindle / (steps × motor); for example,
			// 360 × 1 / (400 × 90) = 0.01 ° per step. It is recomputed only when steps × motor is
			// nonzero; otherwise the stored AchsFaktorB is kept and shown.
			if (DAT.A.BAxisMode != 0 && DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor != 0) 
			{
				DAT.A.AchsFaktorB = (360d * DAT.A.BAxisSpindel) / (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor);	
			}
			txtWegProSchrittB.Text = DAT.A.AchsFaktorB.ToString(CultureInfo.InvariantCulture);
			
			// Bit 64 of EndSwitchDir holds the B direction.
			if ((DAT.A.EndSwitchDir & 64) == 64) 
			{
				rbtnBplus.Checked = true;
			} 
			else 
			{
				rbtnBMinus.Checked = true;
			}
			
			txtImpulslaengeB.Text = DAT.A.MinimaleImpulslaengeB.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypB == 1) 
			{
				rbtnBExtern.Checked = true;
				txtImpulslaengeB.Enabled = true;
				lblEndstEinheitB.Enabled = true;
			} 
			else 
			{
				rbtnBIntern.Checked = true;
				txtImpulslaengeB.Enabled = false;
				lblEndstEinheitB.Enabled = false;
			}
			
			if (DAT.A.VRefBetriebValueB == 0 ) 
			{
				rbtnSmotTypB25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueB == 1 ) 
			{
				rbtnSmotTypB15.Checked = true;
			}
			else 
			{
				rbtnSmotTypB20.Checked = true;
			}

      txtSenkrechtB.Text = DAT.A.SenkrechtB.ToString(CultureInfo.InvariantCulture);

      // txtSpielB reads USwertB from the DAT.A.ArbUS object rather than from a field of DAT.A
      // itself.
      txtSpielB.Text = DAT.A.ArbUS.USwertB.ToString(CultureInfo.InvariantCulture);

      tbxUeberFahrwegB.Text = DAT.A.UeberFahrwegB.ToString(CultureInfo.InvariantCulture);
      #endregion Init Form BParameter
			#region Init Form C axis
			// The C step factor is shown as stored; unlike A, B and W, it is not recomputed here.
			lblWegProSchritt.Text = DAT.A.AchsFaktorC.ToString(CultureInfo.InvariantCulture);
			
			//CAchse
			if(DAT.A.CAxisActivated != 0 ) 
			{
				// A nonzero CAxisActivated selects the C axis and enables its controls through
				// EnableCAchse; zero selects the high-power C option and disables them.
				rbtnCAchseAktiv.Checked = true;
				EnableCAchse(true);
			}
			else 
			{
				rbtnHighPowerCAktiv.Checked = true;
				EnableCAchse(false);
			}
			
			txtImpulslaengeC.Text = DAT.A.MinimaleImpulslaengeC.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypC == 1) 
			{
				rbtnCExtern.Checked = true;
				txtImpulslaengeC.Enabled = true;
				lblµsC.Enabled = true;
			} 
			else 
			{
				rbtnCIntern.Checked = true;
				txtImpulslaengeC.Enabled = false;
				lblµsC.Enabled = false;
			}
			
			if (DAT.A.VRefBetriebValueC == 0 ) 
			{
				rbtnSmotTypC25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueC == 1 ) 
			{
				rbtnSmotTypC15.Checked = true;
			}
			else 
			{
				rbtnSmotTypC20.Checked = true;
			}
			
			txtSchritteProUmdrehung.Text = DAT.A.SchritteProUmdrehungCAchsenMotor.ToString(CultureInfo.InvariantCulture);
			txtMaxDrehzahlC.Text = DAT.A.MaxDrehzahlCAchse.ToString(CultureInfo.InvariantCulture);
			
			// CAxisMode 0 to 3 selects angular positioning or special functions 1 to 3; any other
			// value selects none of these buttons.
			if (DAT.A.CAxisMode == 0) 
			{
				rbtnWinkelpositionierungC.Checked = true;
			} 
			else
				if (DAT.A.CAxisMode == 1) 
				{
					rbtnSonderfunktion1C.Checked = true;
				} 
				else
					if (DAT.A.CAxisMode == 2) 
					{
						rbtnSonderfunktion2C.Checked = true;
					} 
					else
						if (DAT.A.CAxisMode == 3) 
						{
							rbtnSonderfunktion3C.Checked = true;
						}
			
			// Only EncoderCAxis 1 counts as active; every other value selects inactive.
			if (DAT.A.EncoderCAxis == 1) 
			{
				rbtnEncoderAktivC.Checked = true;
			} 
			else 
			{
				rbtnEncoderInaktivC.Checked = true;
			}
			
			txtMotorC.Text = DAT.A.CAxisMotor.ToString(CultureInfo.InvariantCulture);
			txtSpindelC.Text = DAT.A.CAxisSpindel.ToString(CultureInfo.InvariantCulture);
			
			txtStandardwerteC.Text = DAT.A.PosMaxC.ToString(CultureInfo.InvariantCulture);

			// Both C servo ramp combos list "1" to "9" with the stored value as a zero-based
			// index. A stored value above 8 is reset to 0 in DAT.A before it is selected.
			cboRampeAnfahrenC.Items.Clear();
			cboRampeAnfahrenC.Items.Add("1");
			cboRampeAnfahrenC.Items.Add("2");
			cboRampeAnfahrenC.Items.Add("3");
			cboRampeAnfahrenC.Items.Add("4");
			cboRampeAnfahrenC.Items.Add("5");
			cboRampeAnfahrenC.Items.Add("6");
			cboRampeAnfahrenC.Items.Add("7");
			cboRampeAnfahrenC.Items.Add("8");
			cboRampeAnfahrenC.Items.Add("9");
			
			i = cboRampeAnfahrenC.Items.Count;
			i = i-1;
			
			if (i < DAT.A.ServoRampe) 
			{
				DAT.A.ServoRampe = 0;
			}
			
			cboRampeAnfahrenC.SelectedIndex = DAT.A.ServoRampe;
			
			cboRampeNothaltC.Items.Clear();
			cboRampeNothaltC.Items.Add("1");
			cboRampeNothaltC.Items.Add("2");
			cboRampeNothaltC.Items.Add("3");
			cboRampeNothaltC.Items.Add("4");
			cboRampeNothaltC.Items.Add("5");
			cboRampeNothaltC.Items.Add("6");
			cboRampeNothaltC.Items.Add("7");
			cboRampeNothaltC.Items.Add("8");
			cboRampeNothaltC.Items.Add("9");
			
			i = cboRampeNothaltC.Items.Count;
			i = i-1;
			
			if (i < DAT.A.ServoRampeNothalt) 
			{
				DAT.A.ServoRampeNothalt = 0;
			}
			
			cboRampeNothaltC.SelectedIndex = DAT.A.ServoRampeNothalt;
			
			// Only CheckRichtungHPC 1 checks the box. This overrides the value set from
			// CheckRichtungC in the handwheel section.
			if (DAT.A.CheckRichtungHPC == 1) 
			{
				chkRichtungswechselC.Checked = true;
			} 
			else 
			{
				chkRichtungswechselC.Checked = false;
			}
			
			// The servo maximum speed and the speed factor finish the C section.
			txtMaxDrehzahlCServo.Text = DAT.A.VGDrehenMaxServoC.ToString(CultureInfo.InvariantCulture);
			txtGeschwindigkeitsfaktorC.Text = DAT.A.BremsCFaktor.ToString(CultureInfo.InvariantCulture);
			#endregion Init Form C axis
			#region Init Form U axis
			//UAchse
			if (DAT.A.CheckUAchse) 
			{
				chkUmontiert.Checked = true;
			} 
			else 
			{
				chkUmontiert.Checked = false;
			}
			
			txtWegProSchrittU.Text = DAT.A.AchsFaktorU.ToString(CultureInfo.InvariantCulture);
			txtGeschwindigkeitsfaktorU.Text = DAT.A.BremsUFaktor.ToString(CultureInfo.InvariantCulture);
			
      if (DAT.A.EndschalterTypU == 1) rbtnSchliesserU.Checked   = true; else rbtnOeffnerU.Checked   = true;
			
			txtLoesewegU.Text = DAT.A.MaxLoesewegU.ToString(CultureInfo.InvariantCulture);
			
			txtSicherheitsabstandU.Text = DAT.A.SicherheitsabstandU.ToString(CultureInfo.InvariantCulture);
			
			txtMaxFahrwegU.Text = DAT.A.PosMaxU.ToString(CultureInfo.InvariantCulture);
			
			txtImpulslaengeU.Text = DAT.A.MinimaleImpulslaengeU.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypU == 1) 
			{
				rbtnUExtern.Checked = true;
				txtImpulslaengeU.Enabled = true;
				lblµsU.Enabled = true;
			} 
			else 
			{
				rbtnUIntern.Checked = true;
				txtImpulslaengeU.Enabled = false;
				lblµsU.Enabled = false;
			}
			
			if (DAT.A.VRefBetriebValueU == 0 ) 
			{
				rbtnSmotTypU25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueU == 1 ) 
			{
				rbtnSmotTypU15.Checked = true;
			}
			else 
			{
				rbtnSmotTypU20.Checked = true;
			}
			
			// The order of the position list fixes the mapping from DrehAchsOrientierung: 2
			// selects index 1 "Parallel X, Rechts", 1 selects index 2 "Parallel Y, Vorn", 5
			// selects index 3 "Parallel Y, Hinten", and every other value selects index 0. The V
			// section reads the same stored field with the same mapping.
			cboPositionU.Items.Clear();
			cboPositionU.Items.Add("Parallel X, Links");
			cboPositionU.Items.Add("Parallel X, Rechts");
			cboPositionU.Items.Add("Parallel Y, Vorn");
			cboPositionU.Items.Add("Parallel Y, Hinten");
			
			if (DAT.A.DrehAchsOrientierung == 2) 
			{
				cboPositionU.SelectedIndex = 1;
			} 
			else 
			{
				if (DAT.A.DrehAchsOrientierung == 1) 
				{
					cboPositionU.SelectedIndex = 2;
				} 
				else 
				{
					if (DAT.A.DrehAchsOrientierung == 5) 
					{
						cboPositionU.SelectedIndex = 3;
					} 
					else 
					{
						cboPositionU.SelectedIndex = 0;
					}
				}
			}
			
			chkOhneEndschalterU.Checked = DAT.A.NoUEndSwitch;
			
			// OptionsU 0 and 1 select the first two option buttons; any other value selects the
			// positioning head.
			if (DAT.A.OptionsU == 0) 
			{
				rbtnDrehzusatzU.Checked = true;
			} 
			else 
			{
				if (DAT.A.OptionsU == 1) 
				{
					rbtnSchubdosierungU.Checked = true;
				} 
				else 
				{
					rbtnPositionierkopfU.Checked = true;
				}
			}
			
			// Only UAxisAntriebsmotor 1 passes true to EnableUAchseSchrittmotor.
			if (DAT.A.UAxisAntriebsmotor == 1) 
			{
				EnableUAchseSchrittmotor(true);
			} 
			else 
			{
				EnableUAchseSchrittmotor(false);
			}
			
			// CheckRichtungHPU 1 checks chkRichtungswechselU, which is a separate box from
			// chkRichtungswechselUHand in the handwheel section.
			if (DAT.A.CheckRichtungHPU == 1) 
			{
				chkRichtungswechselU.Checked = true;
			} 
			else 
			{
				chkRichtungswechselU.Checked = false;
			}
			
			chkNulldServoEncoder.Checked = DAT.A.CheckNulldServoUEncoder;
			
			// U ramps follow the C ramp rule: nine entries, a stored zero-based index, and values
			// above 8 reset to 0 in DAT.A.
			cboRampeAnfahrenU.Items.Clear();
			cboRampeAnfahrenU.Items.Add("1");
			cboRampeAnfahrenU.Items.Add("2");
			cboRampeAnfahrenU.Items.Add("3");
			cboRampeAnfahrenU.Items.Add("4");
			cboRampeAnfahrenU.Items.Add("5");
			cboRampeAnfahrenU.Items.Add("6");
			cboRampeAnfahrenU.Items.Add("7");
			cboRampeAnfahrenU.Items.Add("8");
			cboRampeAnfahrenU.Items.Add("9");
			
			i = cboRampeAnfahrenU.Items.Count;
			i = i-1;
			
			if (i < DAT.A.URampe) 
			{
				DAT.A.URampe = 0;
			}
			
			cboRampeAnfahrenU.SelectedIndex = DAT.A.URampe;
			
			cboRampeNothaltU.Items.Clear();
			cboRampeNothaltU.Items.Add("1");
			cboRampeNothaltU.Items.Add("2");
			cboRampeNothaltU.Items.Add("3");
			cboRampeNothaltU.Items.Add("4");
			cboRampeNothaltU.Items.Add("5");
			cboRampeNothaltU.Items.Add("6");
			cboRampeNothaltU.Items.Add("7");
			cboRampeNothaltU.Items.Add("8");
			cboRampeNothaltU.Items.Add("9");
			
			i = cboRampeNothaltU.Items.Count;
			i = i-1;
			
			if (i < DAT.A.ServoRampeNothaltUAxis) 
			{
				DAT.A.ServoRampeNothaltUAxis = 0;
			}
			
			cboRampeNothaltU.SelectedIndex = DAT.A.ServoRampeNothaltUAxis;

			txtMotorU.Text = DAT.A.UAxisMotor.ToString(CultureInfo.InvariantCulture);

			txtSpindelU.Text = DAT.A.UAxisSpindel.ToString(CultureInfo.InvariantCulture);

			txtSchritteProUmdrehungU.Text = DAT.A.SchritteProUmdrehungUAchsenMotor.ToString(CultureInfo.InvariantCulture);

			txtMaxDrehzahlU.Text = DAT.A.VGDrehenMaxU.ToString(CultureInfo.InvariantCulture);
			
			txtMaxDrehzahlUServo.Text = DAT.A.VGDrehenMaxServoU.ToString(CultureInfo.InvariantCulture);
			
			// The U stepper fields (motor, spindle, steps per revolution, maximum and start
			// speeds) are copied as stored; nothing is recomputed from them here.
			txtStartdrehzahlU.Text = DAT.A.URampeStart.ToString(CultureInfo.InvariantCulture);

			// Called only after every U control, including the option and motor settings, holds
			// its stored value.
			UmschaltDrehenFraesen();
			#endregion Init Form U axis
			#region Init Form WzL
			//Werkzeugmessen
			if (DAT.A.ToolMeasureMode == 0) 
			{
				// ToolMeasureMode 0 selects the work zero point; any other value selects the
				// machine zero point.
				rbtnWerkNullpunkt.Checked = true;
			} 
			else
				rbtnMaschinenNullpunkt.Checked = true;
			
			// txtWinkelImpuls shows AchsFaktorUExt, a different field from the AchsFaktorU shown
			// in the U section.
			txtWinkelImpuls.Text = DAT.A.AchsFaktorUExt.ToString(CultureInfo.InvariantCulture);
			#endregion Init Form WzL
			#region Init Form W axis
			//WAchse
			if (DAT.A.WAxisMode == 0) 
			{
				// The W section mirrors A: mode 0 is linear with mm units and a 10 to 9000 mm
				// range, and any other mode is angular with degree units and a 10 to 360 ° range.
				rbtnLinearW.Checked = true;
				
				EnableWAchseLinear(true);
				EnableWAchseWinkelpos(false);

				lblSchrittEinheitW.Text = TexteNccad.GetText(4328);
				lblSchrittW.Text = TexteNccad.GetText(5403); //"Umfangsweg in mm pro Umdrehung der W-Achse"
				lblFormatW.Text = TexteNccad.GetText(8813) + " (10 - 9000 mm) :";
				lblUnitW.Text = TexteNccad.GetText(4328);
			}
			else 
			{
				rbtnWinkelpositionierungW.Checked = true;
				
				EnableWAchseLinear(false);
				EnableWAchseWinkelpos(true);

				lblSchrittEinheitW.Text = "[ ° ]";
				lblSchrittW.Text = TexteNccad.GetText(5393); // "Ganze Umdrehung:";
				lblFormatW.Text = TexteNccad.GetText(8813) + " (10 - 360 °) :";
				lblUnitW.Text = "[ ° ]";
			}
			
			txtGeschwindigkeitsfaktorW.Text = DAT.A.BremsWFaktor.ToString(CultureInfo.InvariantCulture);
			txtWAchse.Text    = DAT.A.PosMaxW.ToString(CultureInfo.InvariantCulture);
			
      if (DAT.A.EndschalterTypW == 1) {
  			rbtnSchliesserW.Checked   = true;
			} else {
			  rbtnOeffnerW.Checked   = true;
			}
			
			txtMaximalerLoesewegW.Text = DAT.A.MaxLoesewegW.ToString(CultureInfo.InvariantCulture);
			
			txtSicherheitsabstandW.Text = DAT.A.SicherheitsabstandW.ToString(CultureInfo.InvariantCulture);
			
			txtMotorW.Text = DAT.A.WAxisMotor.ToString(CultureInfo.InvariantCulture);

			txtSpindelW.Text = DAT.A.WAxisSpindel.ToString(CultureInfo.InvariantCulture);

			txtSchritteProUmdrehungW.Text = DAT.A.SchritteProUmdrehungWAchsenMotor.ToString(CultureInfo.InvariantCulture);
			
			// Same angular formula as A. For example, 200 steps, motor 1 and spindle 1 give 360 /
			// 200 = 1.8 ° per step, and the result replaces AchsFaktorW in DAT.A.
			if (DAT.A.WAxisMode != 0) 
			{
				DAT.A.AchsFaktorW = 360d / ((DAT.A.SchritteProUmdrehungWAchsenMotor * DAT.A.WAxisMotor) / DAT.A.WAxisSpindel);	
			}
			
			txtWegProSchrittW.Text = DAT.A.AchsFaktorW.ToString(CultureInfo.InvariantCulture);
			
			// Bit 32 of EndSwitchDir holds the W direction.
			if ((DAT.A.EndSwitchDir & 32) == 32) 
			{
				rbtnWPlus.Checked = true;
			} 
			else 
			{
				rbtnWMinus.Checked = true;
			}
			
			txtImpulslaengeW.Text = DAT.A.MinimaleImpulslaengeW.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypW == 1) 
			{
				rbtnWExtern.Checked = true;
				txtImpulslaengeW.Enabled = true;
				lblEndstEinheitW.Enabled = true;
			} 
			else 
			{
				rbtnWIntern.Checked = true;
				txtImpulslaengeW.Enabled = false;
				lblEndstEinheitW.Enabled = false;
			}
			
			if (DAT.A.VRefBetriebValueW == 0) 
			{
				rbtnSmotTypW25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueW == 1) 
			{
				rbtnSmotTypW15.Checked = true;
			}
			else 
			{
				rbtnSmotTypW20.Checked = true;
			}
			
			// These four labels were already set from WAxisMode at the start of the W section;
			// this block assigns the same texts to them again.
			if (DAT.A.WAxisMode == 0) 
			{
				lblSchrittEinheitW.Text = TexteNccad.GetText(4328);
				lblSchrittW.Text = TexteNccad.GetText(5403); //"Umfangsweg in mm pro Umdrehung der WAchse"
				lblFormatW.Text = TexteNccad.GetText(8813) + " (10 - 9000 mm) :";
				lblUnitW.Text = TexteNccad.GetText(4328);
			}
			else 
			{
				lblSchrittEinheitW.Text = "[ ° ]";
				lblSchrittW.Text = TexteNccad.GetText(5393); // "Ganze Umdrehung:";
				lblFormatW.Text = TexteNccad.GetText(8813) + " (10 - 360 °) :";
				lblUnitW.Text = "[ ° ]";
			}
			#endregion Init Form W axis
			#region Init Form VAchse
			//VAchse
			if (DAT.A.CheckVAchse) 
			{
				// The V section follows the U pattern field for field, reading the V values of
				// DAT.A.
				chkVmontiert.Checked = true;
			} 
			else 
			{
				chkVmontiert.Checked = false;
			}
			
			txtWegProSchrittV.Text = DAT.A.AchsFaktorV.ToString(CultureInfo.InvariantCulture);
			txtGeschwindigkeitsfaktorV.Text = DAT.A.BremsVFaktor.ToString(CultureInfo.InvariantCulture);
			
      if (DAT.A.EndschalterTypV == 1) {
  			rbtnSchliesserV.Checked   = true;
			} else {
			  rbtnOeffnerV.Checked   = true;
			}
			
			txtLoesewegV.Text = DAT.A.MaxLoesewegV.ToString(CultureInfo.InvariantCulture);
			
			txtSicherheitsabstandV.Text = DAT.A.SicherheitsabstandV.ToString(CultureInfo.InvariantCulture);
			
			txtStandardwerteV.Text = DAT.A.PosMaxV.ToString(CultureInfo.InvariantCulture);
			
			txtImpulslaengeV.Text = DAT.A.MinimaleImpulslaengeV.ToString(CultureInfo.InvariantCulture);
			
			if (DAT.A.EndstufeTypV == 1) 
			{
				rbtnVExtern.Checked = true;
				txtImpulslaengeV.Enabled = true;
				lblµsV.Enabled = true;
			} 
			else 
			{
				rbtnVIntern.Checked = true;
				txtImpulslaengeV.Enabled = false;
				lblµsV.Enabled = false;
			}
			
			if (DAT.A.VRefBetriebValueV == 0 ) 
			{
				rbtnSmotTypV25.Checked = true;
			}
			else if (DAT.A.VRefBetriebValueV == 1 ) 
			{
				rbtnSmotTypV15.Checked = true;
			}
			else 
			{
				rbtnSmotTypV20.Checked = true;
			}
			
			// Same list and mapping as for U, read from the shared DrehAchsOrientierung field, so
			// U and V always show the same position.
			cboPositionV.Items.Clear();
			cboPositionV.Items.Add("Parallel X, Links");
			cboPositionV.Items.Add("Parallel X, Rechts");
			cboPositionV.Items.Add("Parallel Y, Vorn");
			cboPositionV.Items.Add("Parallel Y, Hinten");
			
			if (DAT.A.DrehAchsOrientierung == 2) 
			{
				cboPositionV.SelectedIndex = 1;
			} 
			else 
			{
				if (DAT.A.DrehAchsOrientierung == 1) 
				{
					cboPositionV.SelectedIndex = 2;
				} 
				else 
				{
					if (DAT.A.DrehAchsOrientierung == 5) 
					{
						cboPositionV.SelectedIndex = 3;
					} 
					else 
					{
						cboPositionV.SelectedIndex = 0;
					}
				}
			}
			
			chkOhneEndschalterV.Checked = DAT.A.NoVEndSwitch;
			
			if (DAT.A.OptionsV == 0) 
			{
				rbtnDrehzusatzV.Checked = true;
			} 
			else 
			{
				if (DAT.A.OptionsV == 1) 
				{
					rbtnSchubdosierungV.Checked = true;
				} 
				else 
				{
					rbtnPositionierkopfV.Checked = true;
				}
			}
			
			// Only VAxisAntriebsmotor 1 passes true to EnableVAchseSchrittmotor.
			if (DAT.A.VAxisAntriebsmotor == 1) 
			{
				EnableVAchseSchrittmotor(true);
			} 
			else 
			{
				EnableVAchseSchrittmotor(false);
			}
			
			if (DAT.A.CheckRichtungHPV == 1) 
			{
				chkRichtungswechselV.Checked = true;
			} 
			else 
			{
				chkRichtungswechselV.Checked = false;
			}
			
			chkNulldServoEncoderV.Checked = DAT.A.CheckNulldServoVEncoder;
			
			// V ramps use the same nine entries and clamping as U and C, so a stored value above 8
			// is reset to 0 in DAT.A.
			cboRampeAnfahrenV.Items.Clear();
			cboRampeAnfahrenV.Items.Add("1");
			cboRampeAnfahrenV.Items.Add("2");
			cboRampeAnfahrenV.Items.Add("3");
			cboRampeAnfahrenV.Items.Add("4");
			cboRampeAnfahrenV.Items.Add("5");
			cboRampeAnfahrenV.Items.Add("6");
			cboRampeAnfahrenV.Items.Add("7");
			cboRampeAnfahrenV.Items.Add("8");
			cboRampeAnfahrenV.Items.Add("9");
			
			i = cboRampeAnfahrenV.Items.Count;
			i = i-1;
			
			if (i < DAT.A.VRampe) 
			{
				DAT.A.VRampe = 0;
			}
			
			cboRampeAnfahrenV.SelectedIndex = DAT.A.VRampe;
			
			cboRampeNothaltV.Items.Clear();
			cboRampeNothaltV.Items.Add("1");
			cboRampeNothaltV.Items.Add("2");
			cboRampeNothaltV.Items.Add("3");
			cboRampeNothaltV.Items.Add("4");
			cboRampeNothaltV.Items.Add("5");
			cboRampeNothaltV.Items.Add("6");
			cboRampeNothaltV.Items.Add("7");
			cboRampeNothaltV.Items.Add("8");
			cboRampeNothaltV.Items.Add("9");
			
			i = cboRampeNothaltV.Items.Count;
			i = i-1;
			
			if (i < DAT.A.ServoRampeNothaltVAxis) 
			{
				DAT.A.ServoRampeNothaltVAxis = 0;
			}
			
			cboRampeNothaltV.SelectedIndex = DAT.A.ServoRampeNothaltVAxis;

			txtMotorV.Text = DAT.A.VAxisMotor.ToString(CultureInfo.InvariantCulture);

			txtSpindelV.Text = DAT.A.VAxisSpindel.ToString(CultureInfo.InvariantCulture);

			txtSchritteProUmdrehungV.Text = DAT.A.SchritteProUmdrehungVAchsenMotor.ToString(CultureInfo.InvariantCulture);

			txtMaxDrehzahlV.Text = DAT.A.VGDrehenMaxV.ToString(CultureInfo.InvariantCulture);
			
			txtMaxDrehzahlVServo.Text = DAT.A.VGDrehenMaxServoV.ToString(CultureInfo.InvariantCulture);
			
			txtStartdrehzahlV.Text = DAT.A.VRampeStart.ToString(CultureInfo.InvariantCulture);
			#endregion Init Form VAchse
			#region Init Form Bremsen
			//Bremsen
			cbxBremsenAktiv[0] = cbxBremseAktivX;
			// cbxBremsenAktiv lists the brake boxes as X, Y, Z, U, C, B, A, W, so that array index
			// i matches bit i of AchsBremsenFlag.
			cbxBremsenAktiv[1] = cbxBremseAktivY;
			cbxBremsenAktiv[2] = cbxBremseAktivZ;
			cbxBremsenAktiv[3] = cbxBremseAktivU;
			cbxBremsenAktiv[4] = cbxBremseAktivC;
			cbxBremsenAktiv[5] = cbxBremseAktivB;
			cbxBremsenAktiv[6] = cbxBremseAktivA;
			cbxBremsenAktiv[7] = cbxBremseAktivW;
			// A set bit checks the box, and a clear bit leaves the box as it was rather than
			// unchecking it. For example, AchsBremsenFlag 19 (bits 0, 1 and 4) checks X, Y and C.
			for (i = 0; i <= 7; i++)
			{
				if ((DAT.A.AchsBremsenFlag & (1 << i)) == (1 << i))
				{
					cbxBremsenAktiv[i].Checked = true;
				}
			}

			// The brake pauses use ToString() with no culture, so they follow the current culture,
			// unlike most numeric fields in this method.
			tbxPnbaX.Text = DAT.A.PauseNachBremseAuf.X.ToString();
			tbxPnbaY.Text = DAT.A.PauseNachBremseAuf.Y.ToString();
			tbxPnbaZ.Text = DAT.A.PauseNachBremseAuf.Z.ToString();
			tbxPnbaU.Text = DAT.A.PauseNachBremseAuf.U.ToString();
			tbxPnbaC.Text = DAT.A.PauseNachBremseAuf.C.ToString();
			tbxPnbaB.Text = DAT.A.PauseNachBremseAuf.B.ToString();
			tbxPnbaA.Text = DAT.A.PauseNachBremseAuf.A.ToString();
			tbxPnbaW.Text = DAT.A.PauseNachBremseAuf.W.ToString();
			tbxPnbzX.Text = DAT.A.PauseNachBremseZu.X.ToString();
			tbxPnbzY.Text = DAT.A.PauseNachBremseZu.Y.ToString();
			tbxPnbzZ.Text = DAT.A.PauseNachBremseZu.Z.ToString();
			tbxPnbzU.Text = DAT.A.PauseNachBremseZu.U.ToString();
			tbxPnbzC.Text = DAT.A.PauseNachBremseZu.C.ToString();
			tbxPnbzB.Text = DAT.A.PauseNachBremseZu.B.ToString();
			tbxPnbzA.Text = DAT.A.PauseNachBremseZu.A.ToString();
			tbxPnbzW.Text = DAT.A.PauseNachBremseZu.W.ToString();
			tbxPvbzX.Text = DAT.A.PauseVorBremseZu.X.ToString();
			tbxPvbzY.Text = DAT.A.PauseVorBremseZu.Y.ToString();
			tbxPvbzZ.Text = DAT.A.PauseVorBremseZu.Z.ToString();
			tbxPvbzU.Text = DAT.A.PauseVorBremseZu.U.ToString();
			tbxPvbzC.Text = DAT.A.PauseVorBremseZu.C.ToString();
			tbxPvbzB.Text = DAT.A.PauseVorBremseZu.B.ToString();
			tbxPvbzA.Text = DAT.A.PauseVorBremseZu.A.ToString();
			tbxPvbzW.Text = DAT.A.PauseVorBremseZu.W.ToString();

      // BremsAnschlussU 1 selects the Rel7 button and 2 the Dout button; 0 or any other value
      // selects no brake.
      switch (DAT.A.BremsAnschlussU) {
        case  1:
          rbtnBremseRel7U.Checked = true;
          break;
        case  2:
          rbtnBremseDoutU.Checked = true;
          break;
        default:
          rbtnBremseOhneU.Checked = true;
          break;
      }
			#endregion Init Form Bremsen
			#region Init Form TMR
      // Only the first TMR value is formatted with the invariant culture; the other four go
      // through Convert.ToString with no culture and so use the current one.
      tbxTMRaWegProTMRaWert.Text        = Convert.ToString(DAT.A.TMRaWegProTMRaWert, CultureInfo.InvariantCulture);
      tbxTMRaMindAenderung.Text         = Convert.ToString(DAT.A.TMRaMindAenderung);
      tbxTMRaSchrittWeiteProZyklus.Text = Convert.ToString(DAT.A.TMRaSchrittWeiteProZyklus);
      tbxTMRaMaxRegelSchritte.Text      = Convert.ToString(DAT.A.TMRaMaxRegelSchritte);
      tbxTMRaReferenz.Text              = Convert.ToString(DAT.A.TMRaReferenz);
			#endregion Init Form TMR
      #region Init Form LookAhead
      // The blank height and the correction values are formatted by StringUtils.DoubleInString3,
      // as the tool tolerance is above.
      tbxTestBlankHigh.Text = StringUtils.DoubleInString3(DAT.A.ArbBlankHeight);
      cbxHigh.Checked = DAT.A.ArbUseIndivBlankHeight;
			cbxKorrWerte.Checked = DAT.A.MBkorrWerte_Arb.nutzeKorrWerte;
			tbxKorrWertX.Text = StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Arb.KorrWertX);
			tbxKorrWertY.Text = StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Arb.KorrWertY);
			tbxKorrWertZ.Text = StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Arb.KorrWertZ);
			tbxKorrWertA.Text = StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Arb.KorrWertA);
			tbxKorrWertB.Text = StringUtils.DoubleInString3(DAT.A.MBkorrWerte_Arb.KorrWertB);
      #endregion Init Form LookAhead

			// Lowered only after the last control is set, so every assignment above, including
			// those made inside the Enable helpers, happens while ChangedByControl is true.
			ChangedByControl = false;
    }
	}
	#endregion Init Form
}
