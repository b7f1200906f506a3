namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Copies the finishing tool, feeds and constant-Z settings from EasyRun into
		/// CAMSchlichten, which is passed by ref, so the caller's struct is changed. Nummer picks
		/// which of the four angle settings (0, 90, 180, 270) applies, and it only matters when
		/// Arbeitsmodus is 1.
		/// </summary>
		public void DatenInMWStructSchlichtenKonstantZSpeichern(STRUDAT.Strukturen.EASYRUNSTL EasyRun, ref STRUDAT.StrukturenMW.MW_CAMSCHLICHTEN CAMSchlichten, int Nummer)
		{
			CAMSchlichten.MwTool.ToolType = EasyRun.FraesertypSchlichten;
			CAMSchlichten.MwTool.ShaftType = EasyRun.SchaftartSchlichten;
			CAMSchlichten.MwTool.Diameter = EasyRun.DurchmesserSchlichten;
			CAMSchlichten.MwTool.FluteLength = EasyRun.SchneidelaengeSchlichten;
			CAMSchlichten.MwTool.ShaftLength = EasyRun.SchaftlaengeSchlichten;
			CAMSchlichten.MwTool.CornerRadius = EasyRun.EckradiusSchlichten;
			CAMSchlichten.MwTool.ShoulderBase = EasyRun.SchulterlaengeSchlichten;
			CAMSchlichten.MwTool.ShoulderDiameter = EasyRun.SchaftdurchmesserSchlichten;
			CAMSchlichten.MwTool.FlatnessDiameter = EasyRun.FlachbereichdurchmesserSchlichten;
			CAMSchlichten.MwTool.OutsideDiameter = EasyRun.AeussererDurchmesserSchlichten;
			CAMSchlichten.MwTool.CornerRadiusType = EasyRun.EckradiusTypeSchlichten;
			CAMSchlichten.MwTool.TaperAngle = EasyRun.KegelwinkelSchlichten;
			CAMSchlichten.MwTool.UpperDiameter = EasyRun.ObererDurchmesserSchlichten;
			CAMSchlichten.MwTool.MaximumDiameter = EasyRun.MaxDurchmesserSchlichten;
			CAMSchlichten.MwTool.ProfileRadius = EasyRun.ProfilradiusSchlichten;
			CAMSchlichten.MwTool.ConvexTipRadius = EasyRun.StirnseitenradiusSchlichten;
			CAMSchlichten.MwFeeds.FeedRate = EasyRun.VorschubSchlichten;
			CAMSchlichten.MwFeeds.PlungeRate = EasyRun.VorschubZSchlichten;
			// The retract rate takes the plain finishing feed, not the Z feed used for plunging.
			CAMSchlichten.MwFeeds.RetractRate = EasyRun.VorschubSchlichten;
			CAMSchlichten.MwFeeds.RapidRetract = true;
			CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.DepthStep = EasyRun.ZustellungSchlichten;
			// Arbeitsmodus 0 leaves the heights to be found automatically and 1 sets them by hand
			// below. Any other value leaves the heights, the flags and the clearance plane as they
			// were in CAMSchlichten.
			if (EasyRun.Arbeitsmodus == 0) {
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.HeightsType = 0; // ^= MW_EXTRAPARAM_CONSTANTZ_PARENTDEPTHHEIGHTS_AUTOMATIC
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.SilhouetteContainmentFlg = false;
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.IsUsedFlg = true;
			} else if (EasyRun.Arbeitsmodus == 1) {
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.SilhouetteContainmentFlg = false;
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.IsUsedFlg = true;
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.HeightsType = 1; // = MW_EXTRAPARAM_CONSTANTZ_PARENTDEPTHHEIGHTS_MANUAL
				// The start height defaults to the workpiece Z_max. That value stays when no angle
				// branch below matches, and EndHeight then keeps whatever CAMSchlichten already
				// held.
				CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
				// Each branch needs both its angle flag and the matching Nummer. Because == binds
				// tighter than &, this reads Winkel0 & (Nummer == 0). Sides 0 and 180 measure from
				// Z_max and sides 90 and 270 from Y_max. Example: Z_max = 30 and Tiefe0 = 5 give
				// StartHeight 30 and EndHeight 25.
				if (EasyRun.Winkel0 & Nummer == 0) {
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe0;
				} else if (EasyRun.Winkel90 & Nummer == 1) {
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max;
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe90;
				} else if (EasyRun.Winkel180 & Nummer == 2) {
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max;
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - EasyRun.Tiefe180;
				} else if (EasyRun.Winkel270 & Nummer == 3) {
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.StartHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max;
					CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.EndHeight = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - EasyRun.Tiefe270;
				}
				// The clearance plane takes the start height, so this line must come after the
				// branches that can change StartHeight.
				CAMSchlichten.MWLink.MW_ClearanceArea.MW_ClearencePlane.ClearancePlaneHeight = CAMSchlichten.MWSurfacePath.MWTriangleMeshConstantZ.StartHeight;
			}
		}
		public void InitialisiereSchruppen(STRUDAT.StrukturenMW.MW_CAMSCHRUPPEN MWParaSchruppen, int Nummer)
		{
		}
		/// <summary>
		/// Copies the EasyRun settings into Tech, which is passed by ref. It then sets the relay
		/// values and, for IndexBAE above 2, the control voltages, and finally calls
		/// CADObjektSave(1).
		/// </summary>
		public void TechnologieSpeichern(STRUDAT.Strukturen.EASYRUNSTL EasyRunSTL, ref STRUDAT.Strukturen.TECHNOLOGIE Tech)
		{
            // Slot 0 of the current file's CAD data, used elsewhere in this form as the edit copy,
            // is overwritten with element 1 before anything else runs.
            DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][1];
            Tech.Vorschub = EasyRunSTL.VorschubSchruppen;
			Tech.VorschubZ = EasyRunSTL.VorschubZSchruppen;
			Tech.VorschubSchlichten = EasyRunSTL.VorschubSchlichten;
			Tech.VorschubZSchlichten = EasyRunSTL.VorschubZSchlichten;
			Tech.Spindeldrehzahl = EasyRunSTL.SpindeldrehzahlSchruppen;
			Tech.SpindeldrehzahlSchlichten = EasyRunSTL.SpindeldrehzahlSchlichten;
			Tech.Bearbeitungseinheit = DAT.A.IndexBAE;
			Tech.Werkzeugnummer = EasyRunSTL.WerkzeugNrSchruppen;
			Tech.WerkzeugnummerSchlichten = EasyRunSTL.WerkzeugNrSchlichten;
			Tech.Winkel0 = EasyRunSTL.Winkel0;
			Tech.Winkel90 = EasyRunSTL.Winkel90;
			Tech.Winkel180 = EasyRunSTL.Winkel180;
			Tech.Winkel270 = EasyRunSTL.Winkel270;
			
			Tech.Tiefe0 = EasyRunSTL.Tiefe0;
			Tech.Tiefe90 = EasyRunSTL.Tiefe90;
			Tech.Tiefe180 = EasyRunSTL.Tiefe180;
			Tech.Tiefe270 = EasyRunSTL.Tiefe270;
			
			//BAE - Prozesstechnik----------------------
			Tech.RelaisNach = EasyRunSTL.RelaisNach;
			// Tech.RelaisVor and Tech.RelaisNach take the EasyRun values here. The IndexBAE block
			// further down sets the form's own RelaisVor and RelaisNach and does not touch Tech.
			// An IndexBAE outside 0 to 5 leaves those form fields as they were.
			Tech.RelaisVor = EasyRunSTL.RelaisVor;
			
			Tech.DINvorherOffen = EasyRunSTL.DinVorherOffen;
			Tech.DINvorherGeschl = EasyRunSTL.DinVorherGeschl;
			Tech.DINnachherOffen = EasyRunSTL.DinNachherOffen;
			Tech.DINnachherGeschl = EasyRunSTL.DinNachherGeschl;
			Tech.DosierZeit = EasyRunSTL.DosierZeit;
			Tech.DosRelVor = EasyRunSTL.DosRelVor;
			Tech.DWarteZeit = EasyRunSTL.DWarteZeit;
			//BAE - Prozesstechnik Ende-----------------
            if (DAT.A.IndexBAE == 0) {
                // Trockeneis
                RelaisVor = 255;
                RelaisNach = 255;
            } else if (DAT.A.IndexBAE == 1) {
                // Druckluft
                RelaisVor = 255;
                RelaisNach = 255;
            } else if (DAT.A.IndexBAE == 2) {
                // Kühlmittel
                RelaisVor = 223;
                RelaisNach = 223;
            } else if (DAT.A.IndexBAE == 3) {
                // M7-alt /  Hochdruckkühlmittel
                if ((DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)) {
                    // Indexes 3, 4 and 5 share one rule: OEMmajNccad 1 or 2 gives the first value,
                    // and any other OEMmajNccad gives the second.
                    RelaisVor = 223;
                    RelaisNach = 223;
                } else {
                    RelaisVor = 253;
                    RelaisNach = 253;
                }
            } else if (DAT.A.IndexBAE == 4) {
                // BM - Bürstmaschine
                if ((DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)) {
                    RelaisVor = 223;
                    RelaisNach = 223;
                } else {
                    RelaisVor = 253;
                    RelaisNach = 253;
                }
            } else if (DAT.A.IndexBAE == 5) {
                // M7
                if ((DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)) {
                    RelaisVor = 223;
                    RelaisNach = 223;
                } else {
                    RelaisVor = 253;
                    RelaisNach = 253;
                }
            }
            // Only indexes 3 and above get voltages, computed from both spindle speeds with the
            // active BAE limits. For 0 to 2, Tech.Spannung and Tech.SpannungSchlichten keep their
            // incoming values.
            if (DAT.A.IndexBAE > 2) {
                // KM, HD, BM, M7
                Tech.Spannung = MISC.BAE.SpannungAusDrehzahl(Tech.Spindeldrehzahl, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                Tech.SpannungSchlichten = MISC.BAE.SpannungAusDrehzahl(Tech.SpindeldrehzahlSchlichten, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
            }
			CADObjektSave(1);
		}
		public void InitialisiereSchlichten(STRUDAT.StrukturenMW.MW_CAMSCHLICHTEN MWParaSchlichten, int Nummer)
		{
		}
		/// <summary>
		/// Recomputes the raw part size from the STL part length plus the web and area inputs, and
		/// writes the result back to the display. The locals named _Steg... hide the form fields of
		/// the same name that SetzeVorgabewerte fills, so this method leaves those fields
		/// unchanged.
		/// </summary>
		public void BerechneRohkoerperSetzeAnzeige()
		{
			double _StegSpannX = 0;
			double _StegSpannY = 0;
			double _StegSpannZ = 0;
			double _StegGegenX = 0;
			double _StegGegenY = 0;
			double _StegGegenZ = 0;
			
			double xRW = EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.X;
			double yRW = EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.Y;
			double zRW = EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.Z;
			double xStegSpann = mySU.StringToDouble(tbxStegSpannX.Text);
			
			double yStegSpann = mySU.StringToDouble(tbxStegSpannY.Text);
			
			double zStegSpann = mySU.StringToDouble(tbxStegSpannY.Text);
			
			double xStegGeg = mySU.StringToDouble(tbxStegGegenX.Text);
			
			double yStegGeg = mySU.StringToDouble(tbxStegGegenY.Text);
			
			double zStegGeg = mySU.StringToDouble(tbxStegGegenY.Text);
			
			double spannbereich = mySU.StringToDouble(tbxSpannbereich.Text);
			double gegenlagerbereich = mySU.StringToDouble(tbxGegenlagerbereich.Text);
			
			_StegSpannX = xRW;
			_StegSpannY = yRW;
			_StegSpannZ = zRW;
			
			// X grows by the clamp-side web width when either the free-side box or the web box is
			// checked. The counter side below follows the same rule with its own width.
			if (chkSeiteSpannFreistellen.Checked || chkStegSpann.Checked) 
			{
				_StegSpannX = _StegSpannX + xStegSpann;
			}
			if (chkSeiteGegenFreistellen.Checked || chkStegGegen.Checked) 
			{
				_StegSpannX = _StegSpannX + xStegGeg;
			}
			// Y and Z never drop below what is already in the raw part boxes, and the results go
			// back into those same boxes, so a value typed larger than the STL size is kept.
			_StegSpannY = System.Math.Max(_StegSpannY, mySU.StringToDouble(tbxRohteilY.Text));
			_StegSpannZ = System.Math.Max(_StegSpannZ, mySU.StringToDouble(tbxRohteilZ.Text));
			
			_StegGegenX = _StegSpannX;
			_StegGegenY = _StegSpannY;
			_StegGegenZ = _StegSpannZ;
			// The clamp and counter areas are added to X only when the web box itself is checked;
			// the free-side boxes alone do not add them. Example: X = 100, webs 10 and 5, areas 20
			// and 5, all boxes checked gives 140.000.
			if (chkStegSpann.Checked) 
			{
				_StegSpannX = _StegSpannX + spannbereich;
			}
			if (chkStegGegen.Checked) 
			{
				_StegSpannX = _StegSpannX + gegenlagerbereich;
			}
			
			lblRohteilX.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannX);
			tbxRohteilY.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannY);
			tbxRohteilZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannZ);
			
			// When the counter web is off, the counter area box shows 0 whatever was typed.
			if (chkStegGegen.Checked) 
			{
				tbxGegenlagerbereich.Text = KOSY_UTILS.StringUtils.DoubleInString3(gegenlagerbereich);
			}
			else {
				tbxGegenlagerbereich.Text = KOSY_UTILS.StringUtils.DoubleInString3(0.0);
			}
		}
		
		/// <summary>
		/// Aktivieren oder Deaktivieren der Winkelauswahl (/Bearbeitungsflächwn)
		/// </summary>
		/// <param name="Wert">aktiv / nicht aktiv</param>
		public void WinkelEingabeEnabled(bool Wert)
		{
			if (Wert) 
			{
				chkNullGrad.Enabled = true;
				chk90Grad.Enabled = true;
				chk180Grad.Enabled = true;
				chk270Grad.Enabled = true;
			}
			else {
				chkNullGrad.Enabled = false;
				chk90Grad.Enabled = false;
				chk180Grad.Enabled = false;
				chk270Grad.Enabled = false;
			}
			
		}
		
		internal void ResetEingaben()
		{
			// The chained assignment gives all four depth fields the same zero text, and the four
			// angle boxes are unchecked together.
			txtTiefe270.Text = txtTiefe180.Text = txtTiefe90.Text = txtTiefe0.Text =  KOSY_UTILS.StringUtils.DoubleInString3(0.0);
			chk270Grad.Checked = chk180Grad.Checked = chk90Grad.Checked = chkNullGrad.Checked = false;
			txtRotierenX.Text = txtRotierenX.Text =  KOSY_UTILS.StringUtils.DoubleInString3(0.0);
		}
		
		/// <summary>
		/// Fills the web, area and raw part fields with defaults. Each default is raised to the
		/// value already in its text box when that value is larger. The boxes are therefore read
		/// here, before the branches below overwrite them.
		/// </summary>
		public void SetzeVorgabewerte()
		{
			// The web width defaults to three times the size of the roughing tool. Example: tool
			// Size 6 gives 18.
			_StegSpannX = DAT.A.ToolsPos[EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen].Size * 3.0;
			_StegSpannX = System.Math.Max(_StegSpannX, mySU.StringToDouble(tbxStegSpannX.Text));
			
			// The web height defaults to half of the smaller of the Y and Z extents. Example: Y
			// extent 40 and Z extent 30 give 15.
			_StegSpannY = System.Math.Min(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min) / 2.0;
			_StegSpannY = System.Math.Max(_StegSpannY, mySU.StringToDouble(tbxStegSpannY.Text));
			
			_StegSpannZ = _StegSpannY;
			_StegSpannZ = System.Math.Max(_StegSpannZ, mySU.StringToDouble(tbxStegSpannY.Text));
			
			_StegGegenX = DAT.A.ToolsPos[EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen].Size * 3.0;
			_StegGegenX = System.Math.Max(_StegGegenX, mySU.StringToDouble(tbxStegGegenX.Text));
			
			_StegGegenY = System.Math.Min(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min) / 2.0;
			_StegGegenY = System.Math.Max(_StegGegenY, mySU.StringToDouble(tbxStegGegenY.Text));
			
			_StegGegenZ = _StegGegenY;
			_StegGegenZ = System.Math.Max(_StegGegenZ, mySU.StringToDouble(tbxStegGegenY.Text));
			
			// The clamp area is at least 20 and the counter area at least 5.
			_SpannbereichX = 20.0;
			_SpannbereichX = System.Math.Max(_SpannbereichX, mySU.StringToDouble(tbxSpannbereich.Text));
			_GegenlagerbereichX = 5.0;
			_GegenlagerbereichX = System.Math.Max(_GegenlagerbereichX, mySU.StringToDouble(tbxGegenlagerbereich.Text));
			
			lblRohteilX.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min);
			// Raw part Y and Z get a 20 % margin over the STL extent, while X is shown without
			// one. Example: a Y extent of 40 gives "48.000".
			tbxRohteilY.Text =  KOSY_UTILS.StringUtils.DoubleInString3((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min) * 1.2);
			tbxRohteilZ.Text = KOSY_UTILS.StringUtils.DoubleInString3((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min) * 1.2);
			lblSTLkoerperX.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min);
			lblSTLkoerperY.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min);
			lblSTLkoerperZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min);
			
			// A checked web shows all of its values. Free side alone shows only X and zeroes the
			// rest. Neither box zeroes everything. The counter side below uses the same rule.
			if (chkStegSpann.Checked) 
			{
				tbxStegSpannX.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannX);
				tbxStegSpannY.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannY);
				tbxStegSpannZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannZ);
				tbxSpannbereich.Text = KOSY_UTILS.StringUtils.DoubleInString3(_SpannbereichX);
			}
			else if (chkSeiteSpannFreistellen.Checked) 
			{
				tbxStegSpannX.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegSpannX);
				tbxStegSpannZ.Text = tbxStegSpannY.Text = tbxSpannbereich.Text =  KOSY_UTILS.StringUtils.DoubleInString3(0.0);
			}
			else {
				tbxStegSpannZ.Text = tbxStegSpannY.Text = tbxStegSpannX.Text = tbxSpannbereich.Text =  KOSY_UTILS.StringUtils.DoubleInString3(0.0);
			}
			if (chkStegGegen.Checked) 
			{
				tbxStegGegenX.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegGegenX);
				tbxStegGegenY.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegGegenY);
				tbxStegGegenZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegGegenZ);
				tbxGegenlagerbereich.Text  = KOSY_UTILS.StringUtils.DoubleInString3(_GegenlagerbereichX);
			}
			else if (chkSeiteGegenFreistellen.Checked) 
			{
				tbxStegGegenX.Text = KOSY_UTILS.StringUtils.DoubleInString3(_StegGegenX);
				tbxStegGegenZ.Text =tbxStegGegenY.Text =tbxGegenlagerbereich.Text = KOSY_UTILS.StringUtils.DoubleInString3(0.0);
			}
			else {
				tbxStegGegenZ.Text = tbxStegGegenY.Text = tbxStegGegenX.Text = tbxGegenlagerbereich.Text = KOSY_UTILS.StringUtils.DoubleInString3(0.0);
			}

		}
	}
}
