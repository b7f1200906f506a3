/*
 * Runs a wizard page that sets up machining of an STL body for the current file, with DAT.A.FileNr
 * selecting the EasyRunSTL record, CAD data, bounds and file settings everywhere.
 * Load_AssistenEasyRunSTL copies a stored EasyRunSTL record into the page's controls. Speichern
 * reads the controls back into that record, rotates, shifts and scales the STL body in
 * DAT.A.CAD_Daten, writes its new bounding box to DAT.A.Werkstueckabmessungen, derives the stock
 * size and refreshes the OpenGL view. InitEasyRunSTL fills a record with defaults and takes the
 * part and stock lengths from the bounds already stored in Werkstueckabmessungen, so those bounds
 * must be set before it runs.
 */
using CmodSTL;
using KOSY_UTILS;
using ResNccad;
using STRUDAT;
using STRUDAT.Strukturen;
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace nccad
{
    public partial class frmMaster : Form
    {
        /// <summary>
        /// Writes the wizard inputs into EasyRunSTL[FileNr] and reshapes the STL body to match. The
        /// body is transformed twice: once with the entered rotation and scale to get the part
        /// bounds, then again after the stock size is known, when PositionByStock can supply an X/Y
        /// offset. Each transform is followed by STLInfo and STLInfoAnzeigen, and the resulting
        /// bounds are copied into Werkstueckabmessungen, so every later step reads the current
        /// geometry. When PositionByStock is false, the OpenGL view is reset and reloaded. The zoom
        /// window is set to the stock only when it is true.
        /// </summary>
        public void Speichern(bool PositionByStock)
        {
            // Bounding box filled by STLInfo. XA/YA/ZA are the offsets passed by ref to
            // STLKoerperDrehenVerschieben, so their values can change after each call.
            float X_min = 0f;
            float X_max = 0f;
            float Y_min = 0f;
            float Y_max = 0f;
            float Z_min = 0f;
            float Z_max = 0f;
            float XA = 0f;
            float YA = 0f;
            float ZA = 0f;
            // Part type and Betriebsmode choose the Bearbeitungsart code and the pass counts:
            // Freiformteil gives 0 (mode 11) or 2 (mode 16), Maschinenbauteil gives 1 or 3. Other
            // mode values leave all three unchanged.
            if (this.rbtnFreiformteil.Checked)
            {
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11))
                {
                    EasyRunSTL[DAT.A.FileNr].Bearbeitungsart = 0;
                    AnzahlSchlichten = 2;
                    // The pass buttons are only made visible in develop mode or when the customer
                    // setting asks for the dialog. Nothing here hides them again, except
                    // btnSchlichten2 for Maschinenbauteil in mode 11.
                    if (DAT.A.Develop || DAT.A.CustSet.MoWoDialogAnzeigen)
                    {
                        this.btnSchruppen1.Visible = true;
                        this.btnSchlichten1.Visible = true;
                        this.btnSchlichten2.Visible = true;
                    }
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
                {
                    EasyRunSTL[DAT.A.FileNr].Bearbeitungsart = 2;
                    AnzahlSchlichten = 1;
                    AnzahlSchruppen = 1;
                    if (DAT.A.Develop || DAT.A.CustSet.MoWoDialogAnzeigen)
                    {
                        this.btnSchlichten1.Visible = true;
                    }
                }
            }
            else if (this.rbtnMaschinenbauteil.Checked)
            {
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11))
                {
                    EasyRunSTL[DAT.A.FileNr].Bearbeitungsart = 1;
                    AnzahlSchlichten = 1;
                    if (DAT.A.Develop || DAT.A.CustSet.MoWoDialogAnzeigen)
                    {
                        this.btnSchruppen1.Visible = true;
                        this.btnSchlichten1.Visible = true;
                        this.btnSchlichten2.Visible = false;
                    }
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
                {
                    EasyRunSTL[DAT.A.FileNr].Bearbeitungsart = 3;
                    AnzahlSchlichten = 1;
                    AnzahlSchruppen = 1;
                    if (DAT.A.Develop || DAT.A.CustSet.MoWoDialogAnzeigen)
                    {
                        this.btnSchlichten1.Visible = true;
                    }
                }
            }
            // The axis choice can override the pass counts set above. In 4-axis mode roughing is
            // always 4, and finishing is 4 only for Bearbeitungsart 1, otherwise 8 (this includes
            // code 3).
            if (this.rbtn3Achsen.Checked)
            {
                EasyRunSTL[DAT.A.FileNr].Arbeitsmodus = 0;
            }
            else if (this.rbtn4Achsen.Checked)
            {
                EasyRunSTL[DAT.A.FileNr].Arbeitsmodus = 1;
                AnzahlSchruppen = 4;
                if ((EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1))
                {
                    AnzahlSchlichten = 4;
                }
                else
                {
                    AnzahlSchlichten = 8;
                }
                // Each angle flag mirrors its checkbox. The four depths are parsed even for angles
                // that are not checked.
                if (this.chkNullGrad.Checked)
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel0 = true;
                }
                else
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel0 = false;
                }
                if (this.chk90Grad.Checked)
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel90 = true;
                }
                else
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel90 = false;
                }
                if (this.chk180Grad.Checked)
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel180 = true;
                }
                else
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel180 = false;
                }
                if (this.chk270Grad.Checked)
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel270 = true;
                }
                else
                {
                    EasyRunSTL[DAT.A.FileNr].Winkel270 = false;
                }
                // Depths are stored as double, while the rotation and scale below are parsed as
                // float.
                EasyRunSTL[DAT.A.FileNr].Tiefe0 = this.mySU.StringToDouble(this.txtTiefe0.Text);
                EasyRunSTL[DAT.A.FileNr].Tiefe90 = this.mySU.StringToDouble(this.txtTiefe90.Text);
                EasyRunSTL[DAT.A.FileNr].Tiefe180 = this.mySU.StringToDouble(this.txtTiefe180.Text);
                EasyRunSTL[DAT.A.FileNr].Tiefe270 = this.mySU.StringToDouble(this.txtTiefe270.Text);
            }

            // Rotation and scale are read before the first transform. The single scale field is
            // copied to all three axes, so scaling is always uniform.
            EasyRunSTL[DAT.A.FileNr].RotationX = this.mySU.StringToFloat(this.txtRotierenX.Text);
            EasyRunSTL[DAT.A.FileNr].RotationY = this.mySU.StringToFloat(this.txtRotierenY.Text);
            EasyRunSTL[DAT.A.FileNr].RotationZ = this.mySU.StringToFloat(this.txtRotierenZ.Text);
            EasyRunSTL[DAT.A.FileNr].SkalierenX = this.mySU.StringToFloat(this.txtSkalieren.Text);
            EasyRunSTL[DAT.A.FileNr].SkalierenY = EasyRunSTL[DAT.A.FileNr].SkalierenX;
            EasyRunSTL[DAT.A.FileNr].SkalierenZ = EasyRunSTL[DAT.A.FileNr].SkalierenX;
            // First transform, using XA/YA/ZA as they are still 0 at this point. It rotates and
            // shifts body [1] of the current file in place, because CAD_Daten is passed by ref.
            CmodSTL.STL.STLKoerperDrehenVerschieben(EasyRunSTL[DAT.A.FileNr].RotationX, EasyRunSTL[DAT.A.FileNr].RotationY, EasyRunSTL[DAT.A.FileNr].RotationZ, ref DAT.A.CAD_Daten[DAT.A.FileNr][1], EasyRunSTL[DAT.A.FileNr].Arbeitsmodus, ref XA, ref YA, ref ZA);
            CmodSTL.STL.STL_Daten_Skalieren(EasyRunSTL[DAT.A.FileNr].SkalierenX, EasyRunSTL[DAT.A.FileNr].SkalierenY, EasyRunSTL[DAT.A.FileNr].SkalierenZ, ref DAT.A.CAD_Daten[DAT.A.FileNr][1], DAT.A.FileNr);
            // STLInfo computes the bounds over the body's triangle index range. STLInfoAnzeigen
            // receives the same refs, and the values are then stored as the workpiece dimensions
            // that the stock size calculation below depends on.
            CmodSTL.STL.STLInfo(DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex, DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            this.STLInfoAnzeigen(DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex, DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = X_min;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = X_max;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = Y_min;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = Y_max;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = Z_min;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = Z_max;

            //STL-Modell wird in OpenGL-Anzeige aktualisiert
            if (!PositionByStock)
            {
                // The view is only rebuilt here for a plain save. With PositionByStock the zoom
                // window is set further down instead, and then only when QuickNSimpleprintStatus
                // is 6.
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1f;
            
                this.OPGL_Ansicht_zuruecksetzen();
                this.OpenGLPanel_Load();
                this.OpenGLPanelResize();
            }

            // Material radio buttons map to 0, 1 and 2. With none checked, the stored value is
            // kept.
            if (this.rbtnWeich.Checked)
            {
                EasyRunSTL[DAT.A.FileNr].Material = 0;
            }
            else if (this.rbtnMittel.Checked)
            {
                EasyRunSTL[DAT.A.FileNr].Material = 1;
            }
            else if (this.rbtnHart.Checked)
            {
                EasyRunSTL[DAT.A.FileNr].Material = 2;
            }

            // Tool numbers are 1-based: combo index 0 is stored as 1. Without a selection,
            // SelectedIndex is -1, which is stored as 0, and Load then treats 0 as "keep the
            // default selection".
            EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen = Conversions.ToInteger((Operators.AddObject(this.cboToolSchruppen.SelectedIndex, 1)));

            EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchlichten = Conversions.ToInteger((Operators.AddObject(this.cboToolSchlichten.SelectedIndex, 1)));
            // DosRelVor, RelaisVor/Nach and the Din fields come from form fields, not from
            // controls read here.
            EasyRunSTL[DAT.A.FileNr].DosRelVor = DosRelVor;

            // The time text is divided by 0.055 and truncated to short. Load multiplies by 0.055
            // again. Example: "1.0" becomes 18, which shows as 0.99, so the field reads "1.0"
            // again.
            EasyRunSTL[DAT.A.FileNr].DosierZeit = (short)(myStrUtls.StringToDouble(this.txtDosierZeitQS.Text) / 0.055d);

            EasyRunSTL[DAT.A.FileNr].DWarteZeit = (short)(myStrUtls.StringToDouble(this.txtDWarteZeitQS.Text) / 0.055d);
            EasyRunSTL[DAT.A.FileNr].RelaisVor = RelaisVor;
            EasyRunSTL[DAT.A.FileNr].RelaisNach = RelaisNach;
            EasyRunSTL[DAT.A.FileNr].DinVorherOffen = DinVorOffen;
            EasyRunSTL[DAT.A.FileNr].DinVorherGeschl = DinVorGeschl;
            EasyRunSTL[DAT.A.FileNr].DinNachherOffen = DinNachOffen;
            EasyRunSTL[DAT.A.FileNr].DinNachherGeschl = DinNachGeschl;
            // All web and stock sizes are cleared first, so unchecked options leave 0 and do not
            // keep old values.
            EasyRunSTL[DAT.A.FileNr].StegSizeLeft.X = 0d;
            EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Y = 0d;
            EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Z = 0d;
            EasyRunSTL[DAT.A.FileNr].StegSizeRight.X = 0d;
            EasyRunSTL[DAT.A.FileNr].StegSizeRight.Y = 0d;
            EasyRunSTL[DAT.A.FileNr].StegSizeRight.Z = 0d;
            EasyRunSTL[DAT.A.FileNr].StockSize.X = 0d;
            EasyRunSTL[DAT.A.FileNr].StockSize.Y = 0d;
            EasyRunSTL[DAT.A.FileNr].StockSize.Z = 0d;
            // Stege is a bit set rebuilt from scratch: bit 30 (1073741824) for chkZuschlag, bit 0
            // for chkStegSpann, bit 1 for chkStegGegen. Load reads back bits 0 and 1 only.
            EasyRunSTL[DAT.A.FileNr].Stege = 0;
            if ((this.chkZuschlag.Checked))
            {
                EasyRunSTL[DAT.A.FileNr].Stege |= 1073741824;
            }
            if ((this.chkStegSpann.Checked))
            {
                EasyRunSTL[DAT.A.FileNr].Stege |= 1;
            }
            if ((this.chkStegGegen.Checked))
            {
                EasyRunSTL[DAT.A.FileNr].Stege |= 2;
            }
            // The left web size is taken when either the clamp-side free option or the clamp-side
            // web is checked. Z has no input of its own and copies Y.
            if ((this.chkSeiteSpannFreistellen.Checked || this.chkStegSpann.Checked))
            {
                EasyRunSTL[DAT.A.FileNr].StegSizeLeft.X = this.mySU.StringToDouble(this.tbxStegSpannX.Text);
                EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Y = this.mySU.StringToDouble(this.tbxStegSpannY.Text);
                EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Z = EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Y;
            }
            // Same rule for the opposite side, with Z again copied from Y.
            if ((this.chkSeiteGegenFreistellen.Checked || this.chkStegGegen.Checked))
            {
                EasyRunSTL[DAT.A.FileNr].StegSizeRight.X = this.mySU.StringToDouble(this.tbxStegGegenX.Text);
                EasyRunSTL[DAT.A.FileNr].StegSizeRight.Y = this.mySU.StringToDouble(this.tbxStegGegenY.Text);
                EasyRunSTL[DAT.A.FileNr].StegSizeRight.Z = EasyRunSTL[DAT.A.FileNr].StegSizeRight.Y;
            }
            // Stock X is the part's X extent plus both web widths. Example: a part from 0 to 100
            // with webs of 5 and 5 gives 110. Y and Z come straight from the text boxes.
            EasyRunSTL[DAT.A.FileNr].StockSize.X = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
            EasyRunSTL[DAT.A.FileNr].StockSize.X += EasyRunSTL[DAT.A.FileNr].StegSizeLeft.X + EasyRunSTL[DAT.A.FileNr].StegSizeRight.X;
            EasyRunSTL[DAT.A.FileNr].StockSize.Y = this.mySU.StringToDouble(this.tbxRohteilY.Text);
            EasyRunSTL[DAT.A.FileNr].StockSize.Z = this.mySU.StringToDouble(this.tbxRohteilZ.Text);
            // LaengeRohkoerper.X is parsed from the label's current text, which Load fills from
            // the stored StockSize.X, and not from the StockSize.X just computed.
            EasyRunSTL[DAT.A.FileNr].LaengeRohkoerper.X = this.mySU.StringToDouble(this.lblRohteilX.Text);
            EasyRunSTL[DAT.A.FileNr].LaengeRohkoerper.Y = this.mySU.StringToDouble(this.tbxRohteilY.Text);
            EasyRunSTL[DAT.A.FileNr].LaengeRohkoerper.Z = this.mySU.StringToDouble(this.tbxRohteilZ.Text);
            // In stock mode the part is shifted by the left web width in X and centred in Y.
            // Example: stock Y 60 with part height 40 gives YA = (60 - 40) / 2 = 10.
            if ((PositionByStock))
            {
                XA = (float)EasyRunSTL[DAT.A.FileNr].StegSizeLeft.X;
                YA = (float)(((EasyRunSTL[DAT.A.FileNr].StockSize.Y - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min)) / 2d));
            }

            // Second transform with the same rotation values and the offsets now in XA/YA/ZA.
            // Because they are refs, without PositionByStock this uses whatever the first call
            // left in them.
            CmodSTL.STL.STLKoerperDrehenVerschieben(EasyRunSTL[DAT.A.FileNr].RotationX, EasyRunSTL[DAT.A.FileNr].RotationY, EasyRunSTL[DAT.A.FileNr].RotationZ, ref DAT.A.CAD_Daten[DAT.A.FileNr][1], EasyRunSTL[DAT.A.FileNr].Arbeitsmodus, ref XA, ref YA, ref ZA);

            // The bounds are measured again after the shift, so Werkstueckabmessungen and the zoom
            // window below see the final position.
            CmodSTL.STL.STLInfo(DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex, DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            this.STLInfoAnzeigen(DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex, DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = X_min;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = X_max;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = Y_min;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = Y_max;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = Z_min;
            DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = Z_max;
            // The next button is enabled for 3 axes, but for 4 axes only when at least one angle
            // is checked. This method never disables it.
            if (this.rbtn4Achsen.Checked)
            {
                if (this.chkNullGrad.Checked || this.chk90Grad.Checked ||
                    this.chk180Grad.Checked || this.chk270Grad.Checked)
                {
                    this.btnWeiterAssistent.Enabled = true;
                }
            }
            else
            {
                this.btnWeiterAssistent.Enabled = true;
            }
            // Only in QuickNSimpleprintStatus 6 is the technology data saved and the info panel
            // refreshed from the record.
            if ((DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus == 6))
            {
                this.DatenMWStructTechnologieSpeichern();
                if ((PositionByStock))
                {
                    // The view window is the part's bounds grown by half the stock margin on each
                    // side, plus 10 % of the stock length. Example: part X from 5 to 105 with
                    // stock X 110 gives min 5 - 5 - 11 = -11 and max 105 + 5 + 11 = 121.
                    OPGL_Panel_X_min_EXT = (float)((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min - ((EasyRunSTL[DAT.A.FileNr].StockSize.X - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min)) / 2d)));
                    OPGL_Panel_X_min_EXT = (float)(OPGL_Panel_X_min_EXT - ((EasyRunSTL[DAT.A.FileNr].StockSize.X * 0.1d)));
                    OPGL_Panel_X_max_EXT = (float)((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max + ((EasyRunSTL[DAT.A.FileNr].StockSize.X - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min)) / 2d)));
                    OPGL_Panel_X_max_EXT = (float)(OPGL_Panel_X_max_EXT + ((EasyRunSTL[DAT.A.FileNr].StockSize.X * 0.1d)));
                    OPGL_Panel_Y_min_EXT = (float)((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min - ((EasyRunSTL[DAT.A.FileNr].StockSize.Y - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min)) / 2d)));
                    OPGL_Panel_Y_min_EXT = (float)(OPGL_Panel_Y_min_EXT - ((EasyRunSTL[DAT.A.FileNr].StockSize.Y * 0.1d)));
                    OPGL_Panel_Y_max_EXT = (float)((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + ((EasyRunSTL[DAT.A.FileNr].StockSize.Y - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min)) / 2d)));
                    OPGL_Panel_Y_max_EXT = (float)(OPGL_Panel_Y_max_EXT + ((EasyRunSTL[DAT.A.FileNr].StockSize.Y * 0.1d)));
                    // The flag is set again after OpenGLPanelResize, so it is true after the call
                    // whatever the resize does with it. The view scale, shift and rotation are
                    // then reset so the zoom window alone decides the view.
                    OPGL_ZOOMFenster_setzen = true;
                    this.OpenGLPanelResize();
                    OPGL_ZOOMFenster_setzen = true;
                    DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1f;
                    OPGL_Skalieren = 1f;
                    OPGL_Verschieben_X = 0f;
                    OPGL_Verschieben_Y = 0f;
                    OPGL_Verschieben_Z = 0f;
                    OPGL_Rotieren_X = 0f;
                    OPGL_Rotieren_Y = 0f;
                    OPGL_Rotieren_Z = 0f;
                }
                this.EasyInfoAnzeigen(EasyRunSTL[DAT.A.FileNr]);
            }

            // The panel is repainted in every case, including when the view was not reloaded
            // above.
            this.OpenGLPanel.Refresh();
        }




        /// <summary>
        /// Fills the wizard page from EasyRunSTL[FileNr]: pictures, tool lists, axis mode and
        /// angles, part type, material, tools, output bits, times, lengths, webs and stock.
        /// Controls whose stored value matches no case keep their current state.
        /// </summary>
        public void Load_AssistenEasyRunSTL()
        {
            this.picweich.Image = Allgemein.GetImageEasyRunSTL(1);
            this.picMittel.Image = Allgemein.GetImageEasyRunSTL(2);
            this.picHart.Image = Allgemein.GetImageEasyRunSTL(3);
            this.picWerkzeuge.Image = Allgemein.GetImageEasyRunSTL(4);
            this.picRotieren.Image = Allgemein.GetImageEasyRunSTL(5);
            // Mode 11 uses images 6 and 7 for the two part types, and any other mode uses 9 and 8.
            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11))
            {
                this.picFreiformteteil.Image = Allgemein.GetImageEasyRunSTL(6);
                this.picMaschinenbauteil.Image = Allgemein.GetImageEasyRunSTL(7);
            }
            else
            {
                this.picFreiformteteil.Image = Allgemein.GetImageEasyRunSTL(9);
                this.picMaschinenbauteil.Image = Allgemein.GetImageEasyRunSTL(8);
            }
            // Both tool lists are rebuilt with 20 entries from ToolsPos[1..20], so list index k is
            // tool k + 1. Stored tool numbers must therefore be between 1 and 20, because
            // SelectedIndex outside the list throws ArgumentOutOfRangeException.
            this.cboToolSchruppen.Items.Clear();
            this.cboToolSchlichten.Items.Clear();
            int i;
            // When all magazine flags are set and the machine is not a lathe, entries show the
            // magazine position, for example "T" + MagazinPos + " - " + Name. Otherwise they show
            // the slot number, so the third entry starts with "T3".
            if (!DAT.A.IsDrehBank && DAT.A.DevFlagMagPos && DAT.A.CheckWzKorrErw_aktiv &&
                DAT.A.CheckWzWechsel)
            {
                for (i = 1; i <= 20; i++)
                {
                    this.cboToolSchruppen.Items.Add("T" + Conversions.ToString(DAT.A.ToolsPos[i].MagazinPos) +
                                                    " - " +
                                                    DAT.A.ToolsPos[i].Name);
                    this.cboToolSchlichten.Items.Add("T" + Conversions.ToString(DAT.A.ToolsPos[i].MagazinPos) +
                                                    " - " +
                                                    DAT.A.ToolsPos[i].Name);
                }
            }
            else
            {
                for (i = 1; i <= 20; i++)
                {
                    this.cboToolSchruppen.Items.Add("T" + Conversions.ToString(i) + " - " + DAT.A.ToolsPos[i].Name);
                    this.cboToolSchlichten.Items.Add("T" + Conversions.ToString(i) + " - " + DAT.A.ToolsPos[i].Name);
                }
            }
            // The default selection comes first, so a stored tool number of 0 leaves the first
            // tool selected.
            this.cboToolSchruppen.SelectedIndex = 0;
            this.cboToolSchlichten.SelectedIndex = 0;
            // Arbeitsmodus 0 turns angle input off. Mode 1 turns it on and restores each angle
            // checkbox together with the enabled state of its depth field.
            if ((EasyRunSTL[DAT.A.FileNr].Arbeitsmodus == 0))
            {
                this.rbtn3Achsen.Checked = true;
                this.WinkelEingabeEnabled(false);
            }
            else if ((EasyRunSTL[DAT.A.FileNr].Arbeitsmodus == 1))
            {
                this.rbtn4Achsen.Checked = true;
                this.WinkelEingabeEnabled(true);
                if ((EasyRunSTL[DAT.A.FileNr].Winkel0))
                {
                    this.chkNullGrad.Checked = true;
                    this.txtTiefe0.Enabled = true;
                }
                else
                {
                    this.chkNullGrad.Checked = false;
                    this.txtTiefe0.Enabled = false;
                }
                if ((EasyRunSTL[DAT.A.FileNr].Winkel90))
                {
                    this.chk90Grad.Checked = true;
                    this.txtTiefe90.Enabled = true;
                }
                else
                {
                    this.chk90Grad.Checked = false;
                    this.txtTiefe90.Enabled = false;
                }
                if ((EasyRunSTL[DAT.A.FileNr].Winkel180))
                {
                    this.chk180Grad.Checked = true;
                    this.txtTiefe180.Enabled = true;
                }
                else
                {
                    this.chk180Grad.Checked = false;
                    this.txtTiefe180.Enabled = false;
                }
                if ((EasyRunSTL[DAT.A.FileNr].Winkel270))
                {
                    this.chk270Grad.Checked = true;
                    this.txtTiefe270.Enabled = true;
                }
                else
                {
                    this.chk270Grad.Checked = false;
                    this.txtTiefe270.Enabled = false;
                }
                // Depths are written with the invariant culture, so the decimal separator is
                // always a point.
                this.txtTiefe0.Text = EasyRunSTL[DAT.A.FileNr].Tiefe0.ToString(CultureInfo.InvariantCulture);
                this.txtTiefe90.Text = EasyRunSTL[DAT.A.FileNr].Tiefe90.ToString(CultureInfo.InvariantCulture);
                this.txtTiefe180.Text = EasyRunSTL[DAT.A.FileNr].Tiefe180.ToString(CultureInfo.InvariantCulture);
                this.txtTiefe270.Text = EasyRunSTL[DAT.A.FileNr].Tiefe270.ToString(CultureInfo.InvariantCulture);
            }
            // Only Bearbeitungsart 0 and 1 select a radio button. Other values leave both buttons
            // as they were.
            if ((EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0))
            {
                this.rbtnFreiformteil.Checked = true;
            }
            else if ((EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1))
            {
                this.rbtnMaschinenbauteil.Checked = true;
            }

            if ((EasyRunSTL[DAT.A.FileNr].Material == 0))
            {
                this.rbtnWeich.Checked = true;
            }
            else if ((EasyRunSTL[DAT.A.FileNr].Material == 1))
            {
                this.rbtnMittel.Checked = true;
            }
            else if ((EasyRunSTL[DAT.A.FileNr].Material == 2))
            {
                this.rbtnHart.Checked = true;
            }
            // Stored tool numbers are 1-based, as written by Speichern, so they are shifted back
            // to list indices.
            if ((EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen != 0))
            {
                this.cboToolSchruppen.SelectedIndex = EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchruppen - 1;
            }
            if ((EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchlichten != 0))
            {
                this.cboToolSchlichten.SelectedIndex = EasyRunSTL[DAT.A.FileNr].WerkzeugNrSchlichten - 1;
            }
            // A set bit j in DosRelVor unchecks box j, and a clear bit checks it. Example: 255
            // (bits 0 to 7 set) unchecks all eight boxes, and 5 unchecks boxes 0 and 2 only.
            int j = 0;
            while ((j <= 7))
            {
                if ((EasyRunSTL[DAT.A.FileNr].DosRelVor & (int)System.Math.Pow(2d, j)) == (int)System.Math.Pow(2d, j))
                {
                    cboDosRelVorQS[j].Checked = false;
                }
                else
                {
                    cboDosRelVorQS[j].Checked = true;
                }
                j = (j + 1);
            }
            // Undoes the division by 0.055 done in Speichern and shows one decimal place.
            this.txtDosierZeitQS.Text =string.Format(CultureInfo.InvariantCulture, "{0:F1}",EasyRunSTL[DAT.A.FileNr].DosierZeit*0.055 );
            this.txtDWarteZeitQS.Text = String.Format(CultureInfo.InvariantCulture, "{0:F1}",
                EasyRunSTL[DAT.A.FileNr].DWarteZeit * 0.055);
            // LaengeSTLteil is only displayed here. Speichern does not update it.
            this.lblSTLkoerperX.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.X);
            this.lblSTLkoerperY.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.Y);
            this.lblSTLkoerperZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].LaengeSTLteil.Z);
            // Web checkboxes are only ever set to checked here, never cleared, so a cleared bit
            // keeps the box's current state.
            if ((((EasyRunSTL[DAT.A.FileNr].Stege & 1) != 0)))
            {
                this.chkStegSpann.Checked = true;
            }
            if ((((EasyRunSTL[DAT.A.FileNr].Stege & 2) != 0)))
            {
                this.chkStegGegen.Checked = true;
            }
            this.tbxStegSpannX.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StegSizeLeft.X);
            this.tbxStegSpannY.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Y);
            this.tbxStegSpannZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StegSizeLeft.Z);
            this.tbxStegGegenX.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StegSizeRight.X);
            this.tbxStegGegenY.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StegSizeRight.Y);
            this.tbxStegGegenZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StegSizeRight.Z);
            // The stock X length goes into a label, not a text box. Speichern computes it from the
            // part bounds and the webs instead of from input, but reads this label back for
            // LaengeRohkoerper.X.
            this.lblRohteilX.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StockSize.X);
            this.tbxRohteilY.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StockSize.Y);
            this.tbxRohteilZ.Text = KOSY_UTILS.StringUtils.DoubleInString3(EasyRunSTL[DAT.A.FileNr].StockSize.Z);
        }


        /// <summary>
        /// Resets a record to its defaults: 3 axes, no angles or webs, 0 for rotation and scale,
        /// tool 1 for both passes with fixed cutting values, and 255 (all eight low bits set) for
        /// every relay and Din field. Part and stock lengths are taken from the current file's
        /// bounds in Werkstueckabmessungen.
        /// </summary>
        private void InitEasyRunSTL(ref STRUDAT.Strukturen.EASYRUNSTL EasyRunSTL)
        {
            EasyRunSTL.Arbeitsmodus = 0;
            EasyRunSTL.Stege = 0;
            EasyRunSTL.Winkel0 = false;
            EasyRunSTL.Winkel90 = false;
            EasyRunSTL.Winkel180 = false;
            EasyRunSTL.Winkel270 = false;
            EasyRunSTL.Tiefe0 = 0d;
            EasyRunSTL.Tiefe90 = 0d;
            EasyRunSTL.Tiefe180 = 0d;
            EasyRunSTL.Tiefe270 = 0d;
            EasyRunSTL.Bearbeitungsart = 0;
            EasyRunSTL.RotationX = 0f;
            EasyRunSTL.RotationY = 0f;
            EasyRunSTL.RotationZ = 0f;
            EasyRunSTL.SkalierenX = 0f;
            EasyRunSTL.SkalierenY = 0f;
            EasyRunSTL.SkalierenZ = 0f;
            EasyRunSTL.Material = 0;
            EasyRunSTL.FraesertypSchruppen = 0;
            EasyRunSTL.SchaftartSchruppen = 0;
            EasyRunSTL.WerkzeugNrSchruppen = 1;
            EasyRunSTL.VorschubSchruppen = 10f;
            EasyRunSTL.VorschubZSchruppen = 5f;
            EasyRunSTL.ZustellungSchruppen = 1d;
            EasyRunSTL.SpindeldrehzahlSchruppen = 3000;
            EasyRunSTL.DurchmesserSchruppen = 3d;
            EasyRunSTL.SchaftlaengeSchruppen = 30d;
            EasyRunSTL.SchneidelaengeSchruppen = 15d;
            EasyRunSTL.EckradiusSchruppen = 2d;
            EasyRunSTL.FraesertypSchlichten = 0;
            EasyRunSTL.SchaftartSchlichten = 0;
            EasyRunSTL.WerkzeugNrSchlichten = 1;
            EasyRunSTL.VorschubSchlichten = 10f;
            EasyRunSTL.VorschubZSchlichten = 5f;
            EasyRunSTL.ZustellungSchlichten = 1d;
            EasyRunSTL.SpindeldrehzahlSchlichten = 3000;
            EasyRunSTL.DurchmesserSchlichten = 2d;
            EasyRunSTL.SchaftlaengeSchlichten = 30d;
            EasyRunSTL.SchneidelaengeSchlichten = 15d;
            EasyRunSTL.EckradiusSchlichten = 2d;
            EasyRunSTL.DosierZeit = 0;
            EasyRunSTL.DWarteZeit = 0;
            EasyRunSTL.DosRelVor = 255;
            EasyRunSTL.DosRelNach = 255;
            EasyRunSTL.RelaisVor = 255;
            EasyRunSTL.RelaisNach = 255;
            EasyRunSTL.DinVorherOffen = 255;
            EasyRunSTL.DinVorherGeschl = 255;
            EasyRunSTL.DinNachherOffen = 255;
            EasyRunSTL.DinNachherGeschl = 255;
            EasyRunSTL.LaengeRohkoerper.X = 0d;
            EasyRunSTL.LaengeRohkoerper.Y = 0d;
            EasyRunSTL.LaengeRohkoerper.Z = 0d;
            // The part lengths are the extents of the current bounds. Example: Y from 10 to 60
            // gives 50.
            EasyRunSTL.LaengeSTLteil.X = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max -
                                         DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
            EasyRunSTL.LaengeSTLteil.Y = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max -
                                         DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min;
            EasyRunSTL.LaengeSTLteil.Z = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max -
                                         DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min;
            EasyRunSTL.StegSizeLeft.X = 0d;
            EasyRunSTL.StegSizeLeft.Y = 0d;
            EasyRunSTL.StegSizeLeft.Z = 0d;
            EasyRunSTL.StegSizeRight.X = 0d;
            EasyRunSTL.StegSizeRight.Y = 0d;
            EasyRunSTL.StegSizeRight.Z = 0d;
            // Default stock matches the part in X and adds 20 % in Y and Z. Example: a Y extent of
            // 50 gives 60.
            EasyRunSTL.StockSize.X = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max -
                                     DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
            EasyRunSTL.StockSize.Y = (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max -
                                      DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min) * 1.2d;
            EasyRunSTL.StockSize.Z = (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max -
                                      DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min) * 1.2d;
        }
    }
}
