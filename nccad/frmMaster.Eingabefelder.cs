/*
 * Resets the drawing-object dialogs to placeholder hints before a new object is entered. The
 * single method first enables position fields and writes "X,Y" into two of them, but only when the
 * current file's Betriebsmode allows it. It then walks an if/else-if chain over the CAD toolbar
 * buttons and fills only the dialog that belongs to the first checked button. Values written by
 * that chain replace anything the first step wrote, and fields a branch does not touch keep their
 * previous text. Whichever branch ran, the method then sets the loaded-drawing-part flag to 0 and
 * empties the rich text box of DialogZeichnungsteil.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;

using MWBridge;
using KOSY_UTILS;
using STRUDAT;
using INI_FILE_HANDLING;
using CodeConverter;


namespace nccad
{
    partial class frmMaster
    {
        /// <summary>
        /// Every mode test reads DAT.A.File_Data[DAT.A.FileNr], so FileNr must index an existing
        /// entry when this is called. Every branch writes straight into DialogZeichnungsteil, the
        /// Gravur dialogs or DialogNCpunkt without a null check, so those dialog objects must
        /// already exist.
        /// </summary>
        public void CAD_Eingabefelder_leeren()
        {
            // Eingabefelder in Abhängigkeit des einzufügenden Objektes vorbereiten
            // -> Hinweise auf Eingabeinhalt (z.B. X,Y)

            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) ||
                (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) ||
                (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) ||
                (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) ||
                (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
            {
                // For Betriebsmode 1, 3, 4, 6 or 15, the start and end fields are enabled and get
                // the "X,Y" hint. In any other mode they keep their old text and Enabled state.
                // The button chain below can overwrite these texts: with a thread button checked,
                // for example, they become "Z" and "L".
                DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor1.Enabled = true;

                DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor3.Enabled = true;

                // The position fields of four Gravur dialogs, and the centre-point fields of the
                // two arc ones, are switched on here. Nothing in this method switches them off, so
                // in other modes they keep whatever Enabled state they already had.
                GravurDialog_max_mz.txtPosition1.Enabled = true;
                GravurDialog_max_mz.txtPosition2.Enabled = true;

                GravurDialog.txtPosition1.Enabled = true;
                GravurDialog.txtPosition2.Enabled = true;

                GravurBogenDialog.txtPosition1.Enabled = true;
                GravurBogenDialog.txtPosition2.Enabled = true;
                GravurBogenDialog.txtMittelpunkt.Enabled = true;

                GravurBogenDialogMaxEz.txtPosition1.Enabled = true;
                GravurBogenDialogMaxEz.txtPosition2.Enabled = true;
                GravurBogenDialogMaxEz.txtMittelpunkt.Enabled = true;
            }

            // Rechteck 2P
            if (btnCADRechteck2P.Checked)
            {
                // Only the first checked button in this chain is handled. If Rechteck2P and Kreis
                // were both checked, the rectangle hints would be written and the circle branch
                // skipped. The rectangle branch sets fields 5, 7 and 9 only.
                DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor7.Text = "a,b";
                DialogZeichnungsteil.txtObjekteditor9.Text = "w";
            }

            // Kreis
            else if (btnCADKreis.Checked)
            {
                // The circle branch also writes only fields 5, 7 and 9, whatever the mode, so
                // fields 1 and 3 keep what the mode block or an earlier call left in them.
                DialogZeichnungsteil.txtObjekteditor5.Text = "D";
                DialogZeichnungsteil.txtObjekteditor7.Text = "R";
                DialogZeichnungsteil.txtObjekteditor9.Text = "X,Y";
            }

            // Gerade
            else if (btnCADGerade.Checked)
            {
                // The line branch repeats the mode test. Modes 1, 3, 4, 6 and 15 get "X,Y" in
                // fields 1, 3 and 5. Modes 2 and 5 get a Z, D, R triple in fields 1/2/4, 3/6/8 and
                // 5/10/12. Any other mode sets none of these fields.
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                {
                    DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
                    DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
                    DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                {
                    DialogZeichnungsteil.txtObjekteditor1.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor2.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor4.Text = "R";

                    DialogZeichnungsteil.txtObjekteditor3.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor6.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor8.Text = "R";

                    DialogZeichnungsteil.txtObjekteditor5.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor10.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor12.Text = "R";
                }
                // These two fields are set after the mode test, so they get "a" and "0" in every
                // mode, including modes that match neither group.
                DialogZeichnungsteil.txtObjekteditor7.Text = "a";
                DialogZeichnungsteil.txtObjekteditor9.Text = "0";
            }

            // Bogen
            else if (btnCADBogen.Checked)
            {
                // The arc branch uses the same mode split as the line branch. In modes 2 and 5,
                // however, the third triple sets field 10 to "X" and never writes field 12, so
                // field 12 keeps its previous text.
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6)||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                {
                    DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
                    DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
                    DialogZeichnungsteil.txtObjekteditor3.Text = "X,Y";
                }
                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                {
                    DialogZeichnungsteil.txtObjekteditor1.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor2.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor4.Text = "R";

                    DialogZeichnungsteil.txtObjekteditor3.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor6.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor8.Text = "R";

                    DialogZeichnungsteil.txtObjekteditor5.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor10.Text = "X";
                }
                // These two fields become "R" and "w" in every mode.
                DialogZeichnungsteil.txtObjekteditor7.Text = "R";
                DialogZeichnungsteil.txtObjekteditor9.Text = "w";
            }


                // Text max evo + max Ez
            else if (btnCADGravurtextmaxez.Checked)
            {
                // The max ez engraving dialog starts with an empty text, and both slant and angle
                // are written as "0".
                GravurDialog_max_ez.txtTextneigung.Text = "0";
                GravurDialog_max_ez.rtbMaxEz.Text = "";
                GravurDialog_max_ez.txtWinkel.Text = "0";

                GravurDialog_max_ez.txtPosition.Text = "X,Y";
                // Index 2 needs the font-size combo to hold at least three items; a smaller list
                // makes WinForms throw ArgumentOutOfRangeException.
                GravurDialog_max_ez.cmbSchrifthoehe.SelectedIndex = 2; // 8 Pkt.
                // The font is selected by position, so the item order of this combo must match the
                // numbering in KOSY_UTILS.FontHandling.OldKosyFontNo.
                GravurDialog_max_ez.cmbSchriftart.SelectedIndex = (int)KOSY_UTILS.FontHandling.OldKosyFontNo;

                // Number-sequence defaults are written as text: start "0" and step "1" here, then
                // Zaehlerstand and LetztGraviert "-1", Folgezahl "0" and an empty Sonderzahl. All
                // five engraving branches write these same six values.
                GravurDialog_max_ez.tbxStartzahl.Text = "0";
                GravurDialog_max_ez.tbxSchrittweite.Text = "1";

                GravurDialog_max_ez.tbxZaehlerstand.Text = "-1";
                GravurDialog_max_ez.tbxFolgezahl.Text = "0";
                GravurDialog_max_ez.tbxtSonderzahl.Text = "";
                GravurDialog_max_ez.tbxLetztGraviert.Text = "-1";

                // The sequence checkbox is cleared and the project-edit checkbox is disabled. The
                // start and step boxes are made enabled and writable again, so a read-only state
                // left from earlier editing does not remain.
                GravurDialog_max_ez.cbxZahlenfolgeAktiv.Checked = false;
                GravurDialog_max_ez.cbxProjektEditieren.Enabled = false;
                GravurDialog_max_ez.tbxStartzahl.Enabled = true;
                GravurDialog_max_ez.tbxStartzahl.ReadOnly = false;
                GravurDialog_max_ez.tbxSchrittweite.Enabled = true;
                GravurDialog_max_ez.tbxSchrittweite.ReadOnly = false;
                // The chained assignment gives both boxes the same light yellow, and every
                // engraving branch uses this same colour.
                GravurDialog_max_ez.tbxStartzahl.BackColor = GravurDialog_max_ez.tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);
            }

                // Text max mz
            else if (btnCADGravurtextmaxmz.Checked)
            {
                // This branch writes the same values as the max ez branch, but with two position
                // fields instead of one. Unlike that branch, it ends with TextFormatZuruecksetzen.
                GravurDialog_max_mz.txtTextneigung.Text = "0";
                GravurDialog_max_mz.rtbMaxMz.Text = "";

                GravurDialog_max_mz.txtWinkel.Text = "0";

                GravurDialog_max_mz.txtPosition1.Text = "X,Y";
                GravurDialog_max_mz.txtPosition2.Text = "X,Y";
                GravurDialog_max_mz.cmbSchrifthoehe.SelectedIndex = 2; // 8 Pkt.
                GravurDialog_max_mz.cmbSchriftart.SelectedIndex = (int)KOSY_UTILS.FontHandling.OldKosyFontNo;

                GravurDialog_max_mz.tbxStartzahl.Text = "0";
                GravurDialog_max_mz.tbxSchrittweite.Text = "1";

                GravurDialog_max_mz.tbxZaehlerstand.Text = "-1";
                GravurDialog_max_mz.tbxFolgezahl.Text = "0";
                GravurDialog_max_mz.tbxtSonderzahl.Text = "";
                GravurDialog_max_mz.tbxLetztGraviert.Text = "-1";

                GravurDialog_max_mz.cbxZahlenfolgeAktiv.Checked = false;
                GravurDialog_max_mz.cbxProjektEditieren.Enabled = false;
                GravurDialog_max_mz.tbxStartzahl.Enabled = true;
                GravurDialog_max_mz.tbxStartzahl.ReadOnly = false;
                GravurDialog_max_mz.tbxSchrittweite.Enabled = true;
                GravurDialog_max_mz.tbxSchrittweite.ReadOnly = false;
                GravurDialog_max_mz.tbxStartzahl.BackColor = GravurDialog_max_mz.tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);

                // TextFormatZuruecksetzen is called by this branch, the GravurDialog branch and
                // both arc branches. The max ez branch and the two Beschriftung branches do not
                // call it.
                GravurDialog_max_mz.TextFormatZuruecksetzen();
            }


            // Text
            else if (btnCADGravurtext.Checked)
            {
                // GravurDialog gets no font-size or font combo reset here. Instead its rich text
                // box is emptied, and four fields get hints, including "a,b" for length and width.
                GravurDialog.rtbTTFont.Text = "";

                GravurDialog.txtWinkel.Text = "0";
                GravurDialog.txtPosition1.Text = "X,Y";
                GravurDialog.txtPosition2.Text = "X,Y";
                GravurDialog.txtMittelpunkt.Text = "X,Y";
                GravurDialog.txtLaengeBreite.Text = "a,b";

                // RightMargin is set back to 0 here and in the arc dialog, so no margin from an
                // earlier text carries over into the new object.
                GravurDialog.rtbTTFont.RightMargin = 0;

                GravurDialog.tbxStartzahl.Text = "0";
                GravurDialog.tbxSchrittweite.Text = "1";

                GravurDialog.tbxZaehlerstand.Text = "-1";
                GravurDialog.tbxFolgezahl.Text = "0";
                GravurDialog.tbxtSonderzahl.Text = "";
                GravurDialog.tbxLetztGraviert.Text = "-1";


                GravurDialog.cbxZahlenfolgeAktiv.Checked = false;
                GravurDialog.cbxProjektEditieren.Enabled = false;
                GravurDialog.tbxStartzahl.Enabled = true;
                GravurDialog.tbxStartzahl.ReadOnly = false;
                GravurDialog.tbxSchrittweite.Enabled = true;
                GravurDialog.tbxSchrittweite.ReadOnly = false;
                GravurDialog.tbxStartzahl.BackColor = GravurDialog.tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);

                GravurDialog.TextFormatZuruecksetzen();
            }


            else if (btnCADGravurtextBogenMaxEz.Checked)
            {
                // This arc variant of max ez gets two positions and a centre point, along with the
                // same font indexes and sequence defaults as the straight max ez branch.
                GravurBogenDialogMaxEz.txtTextneigung.Text = "0";
                GravurBogenDialogMaxEz.rtbMaxEz.Text = "";

                GravurBogenDialogMaxEz.txtPosition1.Text = "X,Y";
                GravurBogenDialogMaxEz.txtPosition2.Text = "X,Y";
                GravurBogenDialogMaxEz.txtMittelpunkt.Text = "X,Y";
                GravurBogenDialogMaxEz.cmbSchrifthoehe.SelectedIndex = 2; // 8 Pkt.
                GravurBogenDialogMaxEz.cmbSchriftart.SelectedIndex = (int)KOSY_UTILS.FontHandling.OldKosyFontNo;

                GravurBogenDialogMaxEz.tbxStartzahl.Text = "0";
                GravurBogenDialogMaxEz.tbxSchrittweite.Text = "1";

                GravurBogenDialogMaxEz.tbxZaehlerstand.Text = "-1";
                GravurBogenDialogMaxEz.tbxFolgezahl.Text = "0";
                GravurBogenDialogMaxEz.tbxtSonderzahl.Text = "";
                GravurBogenDialogMaxEz.tbxLetztGraviert.Text = "-1";

                GravurBogenDialogMaxEz.cbxZahlenfolgeAktiv.Checked = false;
                GravurBogenDialogMaxEz.cbxProjektEditieren.Enabled = false;
                GravurBogenDialogMaxEz.tbxStartzahl.Enabled = true;
                GravurBogenDialogMaxEz.tbxStartzahl.ReadOnly = false;
                GravurBogenDialogMaxEz.tbxSchrittweite.Enabled = true;
                GravurBogenDialogMaxEz.tbxSchrittweite.ReadOnly = false;
                GravurBogenDialogMaxEz.tbxStartzahl.BackColor = GravurBogenDialogMaxEz.tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);

                GravurBogenDialogMaxEz.TextFormatZuruecksetzen();
            }

            else if (btnCADGravurtextBogen.Checked)
            {
                // The arc dialog starts with an empty text, three "X,Y" hints, and radius and
                // angle written as "0".
                GravurBogenDialog.rtbTTFont.Text = "";

                GravurBogenDialog.txtPosition1.Text = "X,Y";
                GravurBogenDialog.txtPosition2.Text = "X,Y";
                GravurBogenDialog.txtMittelpunkt.Text = "X,Y";
                GravurBogenDialog.txtRadius.Text = "0";
                GravurBogenDialog.txtWinkel.Text = "0";

                GravurBogenDialog.rtbTTFont.RightMargin = 0;

                GravurBogenDialog.tbxStartzahl.Text = "0";
                GravurBogenDialog.tbxSchrittweite.Text = "1";

                GravurBogenDialog.tbxZaehlerstand.Text = "-1";
                GravurBogenDialog.tbxFolgezahl.Text = "0";
                GravurBogenDialog.tbxtSonderzahl.Text = "";
                GravurBogenDialog.tbxLetztGraviert.Text = "-1";

                GravurBogenDialog.cbxZahlenfolgeAktiv.Checked = false;
                GravurBogenDialog.cbxProjektEditieren.Enabled = false;
                GravurBogenDialog.tbxStartzahl.Enabled = true;
                GravurBogenDialog.tbxStartzahl.ReadOnly = false;
                GravurBogenDialog.tbxSchrittweite.Enabled = true;
                GravurBogenDialog.tbxSchrittweite.ReadOnly = false;
                GravurBogenDialog.tbxStartzahl.BackColor = GravurBogenDialog.tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);
                
                GravurBogenDialog.TextFormatZuruecksetzen();
            }

            // Langloch
            else if (btnCADLangloch.Checked)
            {
                // Langloch writes the same three hints into fields 5, 7 and 9 as Rechteck 2P does.
                DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor7.Text = "a,b";
                DialogZeichnungsteil.txtObjekteditor9.Text = "w";
            }

            // Gewinde
            else if (btnCADGewindeAussen.Checked || btnCADGewindeInnen.Checked)
            {
                // Either thread button leads to this branch. It writes fields 1 and 3 whatever the
                // mode, replacing any "X,Y" the mode block put there.
                DialogZeichnungsteil.txtObjekteditor1.Text = "Z";
                DialogZeichnungsteil.txtObjekteditor2.Text = "D";
                DialogZeichnungsteil.txtObjekteditor4.Text = "R";

                DialogZeichnungsteil.txtObjekteditor3.Text = "L";
                DialogZeichnungsteil.txtObjekteditor7.Text = "h";
                DialogZeichnungsteil.txtObjekteditor9.Text = "S";

                // Index 0 of the shared combo is selected here. The btnCADGewinde branch below
                // selects the same index in the same box.
                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 0;  // 90,000
            }

            // Abstechen
            else if (btnCADAbstechen.Checked)
            {
                // Abstechen fills two numbered Z/D/R triples (fields 1/2/4 and 3/6/8) plus fields
                // 5 and 7, without checking the mode.
                DialogZeichnungsteil.txtObjekteditor1.Text = "Z1";
                DialogZeichnungsteil.txtObjekteditor2.Text = "D1";
                DialogZeichnungsteil.txtObjekteditor4.Text = "R1";

                DialogZeichnungsteil.txtObjekteditor3.Text = "Z2";
                DialogZeichnungsteil.txtObjekteditor6.Text = "D2";
                DialogZeichnungsteil.txtObjekteditor8.Text = "R2";

                DialogZeichnungsteil.txtObjekteditor5.Text = "b";
                DialogZeichnungsteil.txtObjekteditor7.Text = "h";
            }

            // Kopieren
            else if (btnCADKopieren.Checked)
            {
                // Kopieren only writes the second and third triples, and only in modes 2 and 5. In
                // every other mode this branch changes nothing, so the dialog keeps whatever the
                // mode block and earlier calls left.
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                {
                    DialogZeichnungsteil.txtObjekteditor3.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor6.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor8.Text = "R";

                    DialogZeichnungsteil.txtObjekteditor5.Text = "Z";
                    DialogZeichnungsteil.txtObjekteditor10.Text = "D";
                    DialogZeichnungsteil.txtObjekteditor12.Text = "R";
                }
            }

            // Zahnstange
            else if (btnCADGewinde.Checked)
            {
                // This branch is reached only when neither thread button is checked, because that
                // test comes earlier in the chain. It also resets both combos to index 0.
                DialogZeichnungsteil.txtObjekteditor1.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor3.Text = "N";
                DialogZeichnungsteil.txtObjekteditor5.Text = "S";
                DialogZeichnungsteil.txtObjekteditor7.Text = "K";

                DialogZeichnungsteil.cboNormGew_Zahnstange.SelectedIndex = 0;  // 90,000
                DialogZeichnungsteil.cboGewindetyp.SelectedIndex = 0;  // Aussengewinde
            }


            else if (btnCadBeschriftugMaxEz.Checked)
            {
                // This branch resets only the text, angle, slant, position and the two combos; the
                // number-sequence fields keep their values. It is reached only when
                // btnCADGravurtextmaxez is not checked, because that button is tested earlier and
                // resets the same dialog more fully.
                GravurDialog_max_ez.txtTextneigung.Text = "0";
                GravurDialog_max_ez.rtbMaxEz.Text = "";
                GravurDialog_max_ez.txtWinkel.Text = "0";
                GravurDialog_max_ez.txtPosition.Text = "X,Y";
                GravurDialog_max_ez.cmbSchrifthoehe.SelectedIndex = 2; // 8 Pkt.
                GravurDialog_max_ez.cmbSchriftart.SelectedIndex = (int)KOSY_UTILS.FontHandling.OldKosyFontNo;
            }

            else if (btnCADBeschriftungMaxMz.Checked)
            {
                // The max mz Beschriftung branch has the same limits: it writes no sequence fields
                // and does not call TextFormatZuruecksetzen.
                GravurDialog_max_mz.txtTextneigung.Text = "0";
                GravurDialog_max_mz.rtbMaxMz.Text = "";

                GravurDialog_max_mz.txtWinkel.Text = "0";

                GravurDialog_max_mz.txtPosition1.Text = "X,Y";
                GravurDialog_max_mz.txtPosition2.Text = "X,Y";
                GravurDialog_max_mz.cmbSchrifthoehe.SelectedIndex = 2; // 8 Pkt.
                GravurDialog_max_mz.cmbSchriftart.SelectedIndex = (int)KOSY_UTILS.FontHandling.OldKosyFontNo;
            }

            else if (btnCAD_NCpunkt.Checked)
            {
                // The NC point dialog gets hints for the XY and Z positions, and its CNC code box
                // is emptied.
                DialogNCpunkt.txtPositionXY.Text = "X,Y";
                DialogNCpunkt.txtPositionZ.Text = "Z";
                DialogNCpunkt.rtbCNCcode.Text = string.Empty;
            }

            else
            {
                // When none of the listed buttons is checked, fields 5, 7 and 9 all get the "X,Y"
                // hint.
                DialogZeichnungsteil.txtObjekteditor5.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor7.Text = "X,Y";
                DialogZeichnungsteil.txtObjekteditor9.Text = "X,Y";
            }

            // These two steps run after every branch, including the fallback, so the flag and the
            // part text box are reset even when only an engraving dialog was filled.
            Zeichnungsteil_geladen_f_Bearbeitung = 0;
            DialogZeichnungsteil.rtbZTeil.Clear();
        } 
    } 
}
