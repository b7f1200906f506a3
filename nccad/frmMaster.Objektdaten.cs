/*
 * Fills the CAD object-data editor for the one object marked in the current drawing file and keeps
 * the surrounding UI in step with it. The single method first checks that the CAD tab is active
 * and checks DAT.A.Marked_Objects[1] against CAD_Daten_Count of file DAT.A.FileNr. It then
 * branches on the object's Typ and writes its coordinates and sizes into dialog controls as
 * invariant-culture text with three decimals. The type branches also assign the marked entry to
 * slot 0 of the file's CAD_Daten array, and many of them select a reference-point radio button
 * from Flag_BP. Afterwards the status bar, line style and tree marking are updated, the marked
 * index is recorded in Zeichnungsteil_geladen_f_Bearbeitung, and OpenGLPanel is redrawn.
 */
using AForge.Video.DirectShow;
using MWBridge;
using nccad;
using Sprache_nccad;
using System;
using System.CodeDom.Compiler;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using XPExplorerBar;
using System.Runtime.InteropServices;
using KOSY_UTILS;
using MAGL;
using CM_M;
using INTERPRETER;
using KOSY_MOVE;
using STRUDAT;
using STRUDAT.Strukturen;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {

        /// <summary>
        /// NodeLevel is passed unchanged to Mark_TreeNode_to_CAD_Objekt, together with the file's
        /// ActivePlane, when the tree node of the marked object is highlighted. Nothing happens at
        /// all when tabpageCAD is not the selected tab. The early returns after the symbol message
        /// or a missing-font message skip the status update, the
        /// Zeichnungsteil_geladen_f_Bearbeitung assignment and OpenGLPanel.Refresh; the other paths
        /// end with the refresh. X and Y values are shown relative to ZeichBezugX and ZeichBezugY,
        /// while Z values, sizes and angles are shown without any offset.
        /// </summary>
        public void CAD_Objektdaten_anzeigen(int NodeLevel)
        {
            // Loop index over polyline and point-list vertices; its value on the final pass is
            // also the vertex whose absolute coordinates end up in CADValTemp.P2.
            int t;
            // Reused scratch integer: it holds an array length that is passed to Array.Clear, and
            // it serves as the counter from 0 to OldFontCount − 1 when the font combo boxes are
            // refilled.
            int d;

            // Guard. Without the CAD tab selected the method returns before anything is hidden,
            // reset, marked or redrawn, so the selection index and all controls stay as they were.
            if (tabctrlProzesskette.SelectedTab != tabpageCAD)
            {
                return;
            }
            // Called before the selection is evaluated, and called again in the final else branch
            // when no valid object is marked.
            ObjektIOausblenden();
            // Any exception thrown inside this block, whether from indexing File_Data and
            // CAD_Daten_Count or from the two calls after the range test, is caught below. It
            // turns the selection into -1, so the display block further down falls through to its
            // empty-selection branch instead of failing.
            try
            {

                // Valid object indices run from 1 to CAD_Daten_Count inclusive, and index 0 is not
                // accepted. The type branches below assign the entry being edited to slot 0.
                // Example: with CAD_Daten_Count = 12, a marked index of 12 passes, while 13 or 0
                // is replaced by -1.
                if ((DAT.A.Marked_Objects[1] > 0) && (DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count))
                {
                    // During a group selection (CAD_Group_Select > 0) Marked_Objects_Count keeps
                    // its current value. Otherwise a single valid mark sets it to 1.
                    if (!(DAT.A.CAD_Group_Select > 0))
                    {
                        // The count only changes here for a valid index outside a group selection;
                        // an invalid index leaves it untouched.
                        Marked_Objects_Count = 1;
                    }
                }
                else
                {
                    // -1 marks "nothing selected". The later range test rejects it through the > 0
                    // comparison, which is evaluated first, so no array is indexed with it.
                    DAT.A.Marked_Objects[1] = -1;
                }
                // Runs after the selection has been normalised, including when it was just set to
                // -1, so the CAD functions are reset and the edit button is shown checked in both
                // cases.
                CADFunktionenZuruecksetzen();
                this.btnCADZeichnungsteilEditieren.Checked = true;
            }
            catch (Exception)
            {
                // Same outcome as an out-of-range index: the later block sees -1, hides the object
                // fields and records -1 as the edited part.
                DAT.A.Marked_Objects[1] = -1;
            }
            // The tab is tested again after CADFunktionenZuruecksetzen. If it is not the CAD tab
            // at this point, neither the fields nor Zeichnungsteil_geladen_f_Bearbeitung are
            // touched, but the panel is still refreshed at the end.
            if (tabctrlProzesskette.SelectedTab == tabpageCAD)
            {

                // GEMARKTES OBJEKT _ OBJEKDATEN EIGABEFELDER Anchzeigen / Objektdaten Setzen .
                if ((DAT.A.Marked_Objects[1] > 0) && (DAT.A.Marked_Objects[1] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count))
                {
                    // Objects of Typ 31, and any entry with IstSymbol set, are not loaded into an
                    // editor. Only the tree is re-marked, and then a message built from texts
                    // 10172 and 1040 is shown.
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 31) || (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].IstSymbol))
                    {
                        // Loaded and then selected markings are cleared before this object's node
                        // is marked, the same sequence that the normal path uses at its end.
                        myTreeFunk.Demark_TreeNodes_Loaded();
                        myTreeFunk.Demark_TreeNodes_Selected();
                        //Nicht editiert, Sybol. Man muss in der Symboldatei aendern
                        myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[1], true, NodeLevel, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                        // Modal message box; the method continues only after the user closes it.
                        MessageBox.Show(TexteNccad.GetText(10172), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Returns without assigning slot 0, without updating the status bar, line
                        // style or Zeichnungsteil_geladen_f_Bearbeitung, and without refreshing
                        // OpenGLPanel.
                        return;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 2)
                    {

                        //------------------------------------------------------------------------------------------
                        //GERADE
                        ObjektdatenFelderAnzeigen_zusammen(2);

                        // For the line, ObjektdatenFelderAnzeigen_zusammen(2) runs before
                        // Eingabehilfe_Gerade, whereas the rectangle branch calls its input help
                        // first. In this branch all field text is written after both calls.
                        DialogZeichnungsteil.Eingabehilfe_Gerade();
                        // Betriebsmode decides the field layout. Modes 1, 3, 4, 6 and 15 show each
                        // point as an "X,Y" pair with Z in the next field. Modes 2 and 5 put X and
                        // Y in separate fields and add a doubled Y. Any other mode writes none of
                        // these point fields and only fills length and angle below.
                        if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                        {
                            // Example: P1 = (25.5, 10, -2) with ZeichBezugX = 5 and ZeichBezugY =
                            // 5 gives "20.500,5.000" here and "-2.000" in the next field. The
                            // invariant culture makes the decimal separator a dot, which keeps the
                            // comma free to separate X from Y.
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y - ZeichBezugY);
                            // Z is written as stored, with no reference offset subtracted.
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Z);
                            DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y - ZeichBezugY);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Z);
                            // The midpoint M is shown as an XY pair only; no Z field is filled for
                            // it in this layout.
                            DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.M.Y - ZeichBezugY);
                        }
                        else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                        {
                            // In modes 2 and 5, X goes alone into txtObjekteditor1,
                            // txtObjekteditor2 receives (Y − ZeichBezugY) × 2, and
                            // txtObjekteditor4 receives the plain relative Y. Example: P1.Y = 12.5
                            // and ZeichBezugY = 2.5 give 20.000 and 10.000.
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y - ZeichBezugY);
                            // P2 uses editor fields 3, 6 and 8 in the same pattern of X, doubled Y
                            // and plain Y as P1.
                            DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor6.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor8.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y - ZeichBezugY);
                            // The midpoint M uses editor fields 5, 10 and 12 in the same pattern.
                            DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.M.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor10.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.M.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor12.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.M.Y - ZeichBezugY);
                        }
                        // Length and angle are filled whatever the Betriebsmode. GradWinkel is
                        // printed as stored, with no radian conversion, unlike the arc and
                        // engraving angles further down.
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.L);
                        DialogZeichnungsteil.txtObjekteditor9.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.GradWinkel);

                        // The marked entry is assigned to slot 0 of the file's CAD_Daten array, a
                        // slot that the range check never accepts as a marked object. The other
                        // type branches repeat this assignment once their fields are filled.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Flag_BP picks the reference-point radio button and the field that
                        // receives focus with its text selected. Values 1 and 2 focus field 1, and
                        // 3 focuses field 5, which holds the midpoint. Any other value leaves the
                        // radio buttons and focus unchanged.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 1)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 2)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 3)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor5.Focus();
                            DialogZeichnungsteil.txtObjekteditor5.SelectAll();
                        }
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 3)
                    {
                        //------------------------------------------------------------------------------------------
                        //Rechteck

                        DialogZeichnungsteil.Eingabehilfe_Rechteck();
                        // Rectangle layout: corners P3 and P4 go to fields 11 and 12, and P1 and
                        // P2 with their Z go to fields 1 to 4. The centre goes to field 5, length
                        // and width as one "L,B" pair to field 7, and GradWinkel as stored to
                        // field 9. There is no Betriebsmode branch here.
                        ObjektdatenFelderAnzeigen_zusammen(3);

                        DialogZeichnungsteil.txtObjekteditor11.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P3.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P3.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor12.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P4.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P4.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Z);
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Z);
                        DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Mittelpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Mittelpunkt.Y - ZeichBezugY);
                        // Example: Laenge 40 and Breite 25.25 give "40.000,25.250". Sizes get no
                        // reference offset.
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Breite);
                        DialogZeichnungsteil.txtObjekteditor9.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.GradWinkel);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Corner fields 1 and 3 stay editable only when Winkel1 equals exactly 0,
                        // π/2, π or 3π/2 as a double value. Any other angle disables both, for
                        // example 0.5236 rad for roughly 30°.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 0) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 3 * Math.PI / 2) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI / 2))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Enabled = false;
                            DialogZeichnungsteil.txtObjekteditor3.Enabled = false;
                        }
                        else
                        {
                            // Re-enabling the fields also requires IstSymbol to be false; the
                            // disabling branch has no such condition.
                            if (!DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].IstSymbol)
                            {
                                DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                                DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
                            }
                        }

                        // Flag_BP values 1 to 4 check the matching radio button and focus field 1,
                        // while 5 checks button 5 and focuses field 5 with the centre. Any other
                        // value changes neither the buttons nor the focus.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 1)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 2)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 3)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 4)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt4.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 5)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt5.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor5.Focus();
                            DialogZeichnungsteil.txtObjekteditor5.SelectAll();
                        }
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 4)
                    {
                        //------------------------------------------------------------------------------------------
                        //Kreis

                        ObjektdatenFelderAnzeigen_zusammen(4);
                        // A full circle uses the "X,Y" pair layout regardless of Betriebsmode,
                        // with the centre in fields 1 and 2 and the start point in fields 3 and 4.
                        DialogZeichnungsteil.Eingabehilfe_Kreis();
                        // M
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Z);
                        // S
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Z);
                        // D / R
                        DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", 2 * DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Radius);
                        // Field 5 above receives 2 × Radius and field 7 the radius itself.
                        // Example: Radius 7.5 shows 15.000 and 7.500.
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Radius);

                        // The circle is then assigned to slot 0. Circles set no radio button and
                        // no focus.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 5)
                    {
                        //------------------------------------------------------------------------------------------
                        //Bogen
                        ObjektdatenFelderAnzeigen_zusammen(5);
                        // For arcs the layout again follows Betriebsmode. Modes 1, 3, 4, 6 and 15
                        // show start point, end point and centre as XY pairs with their Z. Modes 2
                        // and 5 split each point into X, doubled Y and plain Y.
                        DialogZeichnungsteil.Eingabehilfe_Bogen();

                        //Es wird der Z-Bezug gesetzt. Betriebsmode 1(Laserburst), 4(F1250/F3615) und 3(Fine): XY=XZ
                        //Betriebsmode 2(Transdriver) und 5(F3515): XY=XY*2
                        if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) | (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                        {
                            // S
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Y - ZeichBezugY);
                            // The start point's Z is written without an offset, as are the Z
                            // values of the end point and the centre.
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Z);
                            // E
                            DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.Y - ZeichBezugY);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.Z);
                            // M
                            DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Y - ZeichBezugY);
                            DialogZeichnungsteil.txtObjekteditor6.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Z);
                        }
                        else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                        {
                            // S
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.X - ZeichBezugX);
                            // Example: Startpunkt.Y = 8 and ZeichBezugY = 3 give (8 × 2 − 3 × 2) =
                            // 10.000 in field 2 and 5.000 in field 4.
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Y - ZeichBezugY);
                            // E
                            DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor6.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor8.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.Y - ZeichBezugY);
                            // M
                            DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.X - ZeichBezugX);
                            // In modes 2 and 5 the arc centre fills only field 5 and field 10, and
                            // field 10 holds the plain relative Y. Unlike the line branch, no
                            // doubled centre Y is written here.
                            DialogZeichnungsteil.txtObjekteditor10.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Y - ZeichBezugY);
                        }
                        // R
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Radius);
                        // Winkel A
                        DialogZeichnungsteil.txtObjekteditor9.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Zentriwinkel * 180 / Math.PI);

                        // Field 9 above holds Zentriwinkel × 180 / π, so π/2 appears as 90.000 and
                        // π as 180.000. Radius is shown unchanged in field 7.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 6) | (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 14) | (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 15) | (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 52))
                    {
                        //------------------------------------------------------------------------------------------
                        //Polygon

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 6)
                        {
                            // Types 6, 14, 15 and 52 share this branch. Only the value passed to
                            // ObjektdatenFelderAnzeigen_zusammen and to Eingabehilfe_Polygon
                            // differs, plus the listing rule for type 52.
                            ObjektdatenFelderAnzeigen_zusammen(6);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 14)
                        {
                            ObjektdatenFelderAnzeigen_zusammen(14);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 15)
                        {
                            ObjektdatenFelderAnzeigen_zusammen(15);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 52)
                        {
                            ObjektdatenFelderAnzeigen_zusammen(52);
                        }

                        // The input help receives the object's own Typ, one of 6, 14, 15 or 52.
                        DialogZeichnungsteil.Eingabehilfe_Polygon(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ);

                        // The rich text box is cleared first because every vertex below is
                        // appended to its current Text.
                        DialogZeichnungsteil.rtbZTeil.Clear();
                        // Type 52 lists "X,Y,Z" per line and is written only for Betriebsmode 1,
                        // 3, 4 or 6. The other polyline types list two values per line for modes
                        // 1, 3, 4, 6 and 15 and for modes 2 and 5.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 52)
                        {
                            //Es wird der Z-Bezug gesetzt. Betriebsmode 1(Laserburst), 4(F1250/F3615) und 3(Fine): XY=XZ
                            //Betriebsmode 2(Transdriver) und 5(F3515): XY=XY*2
                            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6))
                            {
                                // LastIndex is the highest valid vertex index, so the loop runs
                                // LastIndex + 1 times, for example four times when LastIndex is 3.
                                for (t = 0; t <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.LastIndex; t++)
                                {
                                    // Example: the vertex (10, 20, -1) with offsets (5, 5) appends
                                    // "5.000,15.000,-1.000" followed by Environment.NewLine.
                                    DialogZeichnungsteil.rtbZTeil.Text = DialogZeichnungsteil.rtbZTeil.Text + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Y - ZeichBezugY) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Z) + Environment.NewLine;
                                    // On the final pass the absolute, unshifted coordinates go
                                    // into CADValTemp.P2, which therefore holds the polyline's
                                    // last vertex once the loop ends.
                                    if (t == DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.LastIndex)
                                    {
                                        CADValTemp.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].X;
                                        CADValTemp.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Y;
                                        CADValTemp.P2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Z;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (t = 0; t <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.LastIndex; t++)
                            {
                                // The mode test is inside the loop. For a Betriebsmode outside
                                // both groups no text is appended, but the last vertex is still
                                // stored in CADValTemp.P2.
                                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                                {
                                    DialogZeichnungsteil.rtbZTeil.Text = DialogZeichnungsteil.rtbZTeil.Text + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Y - ZeichBezugY) + Environment.NewLine;
                                }
                                else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                                {
                                    // Modes 2 and 5 print X and the doubled relative Y. Example: Y
                                    // = 7 and ZeichBezugY = 2 give 10.000.
                                    DialogZeichnungsteil.rtbZTeil.Text = DialogZeichnungsteil.rtbZTeil.Text + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Y * 2 - ZeichBezugY * 2) + Environment.NewLine;
                                }
                                if (t == DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.LastIndex)
                                {
                                    CADValTemp.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].X;
                                    CADValTemp.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Y;
                                    CADValTemp.P2.Z = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t].Z;
                                }
                            }
                        }

                        // After the listing, the polyline is assigned to slot 0 before the support
                        // points are rebuilt from the marked entry.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Fuer die Strackenverfolgung und Punkteverschieben Stuetzpunkte anlegen,zuweisen, Gerade1 anlegen

                        // 1. Array loeschen
                        d = Stuetzpunkte_Polygon.Length;
                        // Zeros every element of the current support-point array, using the length
                        // just read into d, before the array is resized to the selected polyline.
                        Array.Clear(Stuetzpunkte_Polygon, 0, d);
                        // 2. Stuetzpunktezaehler
                        AnzahlStuetzpunkte = (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.LastIndex + 1);
                        // 3. Groesse des Arrays an gewaehlte Polylinie anpassen
                        Array.Resize(ref Stuetzpunkte_Polygon, AnzahlStuetzpunkte);
                        // 4. Punkte-Array zurueckschreiben
                        for (t = 0; t <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.LastIndex; t++)
                        {
                            // After Array.Resize the field refers to an array of exactly
                            // AnzahlStuetzpunkte = LastIndex + 1 elements, so this loop fills it
                            // completely. A polyline with LastIndex 3 yields support points at
                            // indices 0 to 3.
                            Stuetzpunkte_Polygon[t] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Polygon.Points[t];
                        }

                        // Geraden aus Stuetzpunkten im Polygon aktualisieren
                        //'Striche fuer Gerade einlesen, Punkt 1
                        AktuelleGerade_Polygon.P1.X = Stuetzpunkte_Polygon[0].X;
                        // The current segment starts at support point 0 and ends at support point
                        // 1, so this step reads indices 0 and 1 of the rebuilt array.
                        AktuelleGerade_Polygon.P1.Y = Stuetzpunkte_Polygon[0].Y;
                        AktuelleGerade_Polygon.P1.Z = Stuetzpunkte_Polygon[0].Z;
                        //'Striche fuer Gerade einlesen, Punkt 2
                        AktuelleGerade_Polygon.P2.X = Stuetzpunkte_Polygon[1].X;
                        AktuelleGerade_Polygon.P2.Y = Stuetzpunkte_Polygon[1].Y;
                        AktuelleGerade_Polygon.P2.Z = Stuetzpunkte_Polygon[1].Z;

                        //'Mittelpunkt ermitteln
                        AktuelleGerade_Polygon.M.X = (AktuelleGerade_Polygon.P2.X + AktuelleGerade_Polygon.P1.X) / 2;
                        // The midpoint is the mean of both ends in X and Y. Example: P1 = (0, 0)
                        // and P2 = (3, 4) give (1.5, 2).
                        AktuelleGerade_Polygon.M.Y = (AktuelleGerade_Polygon.P2.Y + AktuelleGerade_Polygon.P1.Y) / 2;
                        //Es wird der Z-Bezug gesetzt. Betriebsmode 1(Laserburst), 4(F1250/F3615) und 3(Fine): XY=XZ
                        //Betriebsmode 2(Transdriver) und 5(F3515): XY=XY*2
                        if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                        {
                            // Both mode groups set the midpoint's Z to 0. For any other
                            // Betriebsmode, M.Z keeps the value it already had.
                            AktuelleGerade_Polygon.M.Z = 0;
                        }
                        else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                        {
                            AktuelleGerade_Polygon.M.Z = 0;
                        }
                        //Laenge berchnen
                        AktuelleGerade_Polygon.L = Math.Sqrt((AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) * (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) + (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) * (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y));
                        //'Winkel
                        AktuelleGerade_Polygon.GradWinkel = TrigonometrieGeometrie.DrehWink(AktuelleGerade_Polygon.P2.X - AktuelleGerade_Polygon.P1.X, AktuelleGerade_Polygon.P2.Y - AktuelleGerade_Polygon.P1.Y) * 180 / Math.PI;
                        // Length is the planar distance √(ΔX² + ΔY²) without Z, so (0,0) to (3,4)
                        // gives 5. The angle is DrehWink(ΔX, ΔY) multiplied by 180/π. The display
                        // flag is set only after all segment values are in place.
                        AktuelleGeradeAnzeigen = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 12)
                    {
                        //------------------------------------------------------------------------------------------
                        //CNC-Punkt

                        ObjektdatenFelderAnzeigen_zusammen(12);
                        // A single point is shown as "X,Y" in field 1 and Z in field 2, with no
                        // Betriebsmode branch, unlike types 25, 28 and 200 further down.
                        DialogZeichnungsteil.Eingabehilfe_Punkt();

                        // P
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Z);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 13)
                    {
                        //------------------------------------------------------------------------------------------
                        //Punkteliste
                        ObjektdatenFelderAnzeigen_zusammen(13);
                        DialogZeichnungsteil.Eingabehilfe_PunkteListe();
                        // The point list shows one "X,Y" line per point relative to the reference.
                        // Z is not listed and there is no Betriebsmode branch.
                        DialogZeichnungsteil.rtbZTeil.Clear();

                        for (t = 0; t <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].PunkteListe.LastIndex; t++)
                        {
                            DialogZeichnungsteil.rtbZTeil.Text = DialogZeichnungsteil.rtbZTeil.Text + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].PunkteListe.Points[t].X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].PunkteListe.Points[t].Y - ZeichBezugY) + Environment.NewLine;
                        }

                        // Slot 0 is assigned after the listing, before Liste_Punkte is rebuilt.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // 1. Array loeschen
                        d = Liste_Punkte.Length;
                        // Same rebuild as for the polyline support points: zero the old array,
                        // resize it to LastIndex + 1, then fill it. A list with LastIndex 0 gives
                        // a one-element Liste_Punkte.
                        Array.Clear(Liste_Punkte, 0, d);
                        // 2. Stuetzpunktezaehler
                        AnzahlPunkte = (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].PunkteListe.LastIndex + 1);
                        // 3. Groesse des Arrays an gewaehlte Polylinie anpassen
                        Array.Resize(ref Liste_Punkte, AnzahlPunkte);
                        // 4. Punkte-Array zurueckschreiben
                        for (t = 0; t <= DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].PunkteListe.LastIndex; t++)
                        {
                            // Liste_Punkte receives the point entries in order, index for index,
                            // with absolute coordinates.
                            Liste_Punkte[t] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].PunkteListe.Points[t];
                        }
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 7)
                    {
                        //------------------------------------------------------------------------------------------
                        //Gravur

                        if (!(FontHandling.OldFontCount > 0))
                        {
                            // Without loaded fonts (OldFontCount not above 0) a message is shown
                            // and the method returns before slot 0 is assigned and before the
                            // status bar, the tree marking and the panel refresh.
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                            return;
                        }
                        // The font combo box is cleared and then refilled from OldFont[0] to
                        // OldFont[OldFontCount − 1], so calling the method again does not add
                        // names twice.
                        GravurDialog_max_ez.cmbSchriftart.Items.Clear();
                        d = 0;
                        while (d < FontHandling.OldFontCount)
                        {
                            GravurDialog_max_ez.cmbSchriftart.Items.Add(FontHandling.OldFont[d].Name);
                            d += 1;
                        }

                        // The font size items and the unit label are set up before
                        // ObjektdatenFelderAnzeigen_zusammen(7) and before the object's own values
                        // are written.
                        FontHandling.InitFontSizeCombo(GravurDialog_max_ez.cmbSchrifthoehe);

                        FontHandling.InitFontSizeLabel(GravurDialog_max_ez.lblUnit,GravurDialog_max_ez.lblUnit);

                        ObjektdatenFelderAnzeigen_zusammen(7);

                        // Text
                        GravurDialog_max_ez.rtbMaxEz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                        // P1
                        GravurDialog_max_ez.txtPosition.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        // Winkel
                        GravurDialog_max_ez.txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180 / Math.PI);

                        // The position is the rectangle's P1 relative to the reference, and the
                        // angle is Winkel1 in degrees, so π/6 gives 30.000. The text comes from
                        // GravurText.Text as stored.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // TextEditMode is set to 1 before the text is loaded; every engraving
                        // branch in this method sets the same value.
                        DAT.A.TextEditMode = 1; // max ez
                        // Called last, after the text, position, angle and slot 0 are all set.
                        GravurDialog_max_ez.Load_Gravurtext_maxez();
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 8)
                    {
                        //------------------------------------------------------------------------------------------
                        //Groepen-Gravur

                        if (!(FontHandling.OldFontCount > 0))
                        {
                            // Same font guard as for the single-line engraving; the early return
                            // here also skips the refresh.
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                            return;
                        }
                        // The font names are refilled the same way as for the single-line dialog,
                        // from index 0 to OldFontCount − 1.
                        GravurDialog_max_mz.cmbSchriftart.Items.Clear();
                        d = 0;
                        while (d < FontHandling.OldFontCount)
                        {
                            GravurDialog_max_mz.cmbSchriftart.Items.Add(FontHandling.OldFont[d].Name);
                            d += 1;
                        }
                        FontHandling.InitFontSizeCombo(GravurDialog_max_mz.cmbSchrifthoehe);

                        // Two different unit labels, lblUnit and lblUnit1, are passed for this
                        // dialog.
                        FontHandling.InitFontSizeLabel(GravurDialog_max_mz.lblUnit, GravurDialog_max_mz.lblUnit1);

                        ObjektdatenFelderAnzeigen_zusammen(8);

                        // Text
                        GravurDialog_max_mz.rtbMaxMz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                        // P1
                        GravurDialog_max_mz.txtPosition1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        // P2
                        GravurDialog_max_mz.txtPosition2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y - ZeichBezugY);
                        // Winkel
                        GravurDialog_max_mz.txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180 / Math.PI);

                        // Positions 1 and 2 come from Rechteck.P1 and P2 relative to the
                        // reference, and Winkel1 is shown in degrees.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DAT.A.TextEditMode = 1; // max mz

                        // Same exact axis-angle test as for rectangles: both position fields stay
                        // editable only at 0, π/2, π or 3π/2. Here re-enabling does not depend on
                        // IstSymbol.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 0) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 3 * Math.PI / 2) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI / 2))
                        {
                            GravurDialog_max_mz.txtPosition1.Enabled = false;
                            GravurDialog_max_mz.txtPosition2.Enabled = false;
                        }
                        else
                        {
                            GravurDialog_max_mz.txtPosition1.Enabled = true;
                            GravurDialog_max_mz.txtPosition2.Enabled = true;
                        }

                        // The text is loaded after the enable state of the position fields is set.
                        GravurDialog_max_mz.Load_Gravurtext_maxmz();
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 9)
                    {
                        //------------------------------------------------------------------------------------------
                        //Gravur

                        ObjektdatenFelderAnzeigen_zusammen(9);

                        // P1
                        GravurDialog.txtPosition1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        // P2
                        GravurDialog.txtPosition2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y - ZeichBezugY);
                        // M
                        GravurDialog.txtMittelpunkt.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Mittelpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Mittelpunkt.Y - ZeichBezugY);
                        // Breite/Laenge
                        GravurDialog.txtLaengeBreite.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Breite);
                        // WINKEL
                        GravurDialog.txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180 / Math.PI);

                        // GravurDialog shows two corners, the centre, the "L,B" pair and the angle
                        // in degrees. This branch has no font guard, unlike types 7, 8, 11, 30 and
                        // 33.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DAT.A.TextEditMode = 1;

                        // Same exact axis-angle test, applied to GravurDialog's two position
                        // fields.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 0) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 3 * Math.PI / 2) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI / 2))
                        {
                            GravurDialog.txtPosition1.Enabled = false;
                            GravurDialog.txtPosition2.Enabled = false;
                        }
                        else
                        {
                            GravurDialog.txtPosition1.Enabled = true;
                            GravurDialog.txtPosition2.Enabled = true;
                        }

                        // The reference-point selection for this engraving goes to the radio
                        // buttons and fields of DialogZeichnungsteil, not of GravurDialog. It uses
                        // the rectangle's Flag_BP with the same mapping as for rectangles.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 1)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 2)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 3)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 4)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt4.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 5)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt5.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor5.Focus();
                            DialogZeichnungsteil.txtObjekteditor5.SelectAll();
                        }

                        // LoadGravurtext runs after the fields, the enable state and the reference
                        // point are set.
                        GravurDialog.LoadGravurtext();
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 10)
                    {
                        //------------------------------------------------------------------------------------------
                        //Bogen-Gravur

                        ObjektdatenFelderAnzeigen_zusammen(10);

                        // Text
                        GravurBogenDialog.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                        // P1
                        GravurBogenDialog.txtPosition1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Y - ZeichBezugY);
                        // P2
                        GravurBogenDialog.txtPosition2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.Y - ZeichBezugY);
                        // M
                        GravurBogenDialog.txtMittelpunkt.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Y - ZeichBezugY);

                        // Arc engraving shows the start, end and centre of KreisBogen as XY pairs.
                        // GravurText.Text is assigned to the dialog's Text property rather than to
                        // a text box.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DAT.A.TextEditMode = 1;

                        // The arc text is loaded after slot 0 and TextEditMode are set.
                        GravurBogenDialog.LoadGravurtextAmBogen();
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 11)
                    {
                        //------------------------------------------------------------------------------------------
                        //Bogen-Gravur
                        if (!(FontHandling.OldFontCount > 0))
                        {
                            // Same font guard as the other font-based engravings.
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                            return;
                        }
                        GravurBogenDialogMaxEz.cmbSchriftart.Items.Clear();
                        d = 0;
                        while (d < FontHandling.OldFontCount)
                        {
                            GravurBogenDialogMaxEz.cmbSchriftart.Items.Add(FontHandling.OldFont[d].Name);
                            d += 1;
                        }

                        FontHandling.InitFontSizeCombo(GravurBogenDialogMaxEz.cmbSchrifthoehe);

                        FontHandling.InitFontSizeLabel(GravurBogenDialogMaxEz.lblUnit, GravurBogenDialogMaxEz.lblUnit);

                        // The font names and sizes are prepared before the field set for type 11
                        // is shown.
                        ObjektdatenFelderAnzeigen_zusammen(11);

                        // Text
                        GravurBogenDialogMaxEz.rtbMaxEz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                        // P1
                        GravurBogenDialogMaxEz.txtPosition1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Startpunkt.Y - ZeichBezugY);
                        // P2
                        GravurBogenDialogMaxEz.txtPosition2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Endpunkt.Y - ZeichBezugY);
                        // M
                        GravurBogenDialogMaxEz.txtMittelpunkt.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Y - ZeichBezugY);

                        // Same arc positions as type 10, with the text placed in the single-line
                        // arc dialog's rtbMaxEz.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DAT.A.TextEditMode = 1;

                        // Loads the arc text last, as the other engraving branches do.
                        GravurBogenDialogMaxEz.LoadGravurtextBogenMaxEz();
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 19)
                    {
                        //------------------------------------------------------------------------------------------
                        //Masshelfer Horizontal
                        ObjektdatenFelderAnzeigen_zusammen(19);

                        // Dimension helpers 19, 20, 21, 22 and 23 follow one pattern: input help,
                        // the stored GravurText.Text in field 1, slot 0, then field 1 enabled.
                        DialogZeichnungsteil.Eingabehilfe_MasHor();
                        // GravurText.Text is a string, and String.Format ignores a format
                        // specifier for an argument that does not implement IFormattable, so the
                        // text appears here exactly as stored.
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text);
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                        // Field 1 is enabled explicitly, whatever enabled state it had before.
                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 20)
                    {
                        //------------------------------------------------------------------------------------------
                        //Masshelfer Vertikal
                        ObjektdatenFelderAnzeigen_zusammen(20);

                        DialogZeichnungsteil.Eingabehilfe_MasVer();
                        // Vertical helper: same steps as the horizontal one, with its own input
                        // help.
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text);
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 21)
                    {
                        //------------------------------------------------------------------------------------------
                        //Masshelfer Schraege
                        ObjektdatenFelderAnzeigen_zusammen(21);

                        DialogZeichnungsteil.Eingabehilfe_MasSchr();
                        // Oblique helper: same steps, with the text shown unformatted.
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text);
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 23)
                    {
                        //------------------------------------------------------------------------------------------
                        //Masshelfer Radius

                        ObjektdatenFelderAnzeigen_zusammen(23);

                        DialogZeichnungsteil.Eingabehilfe_MasRad();
                        // Radius helper: same steps, with the text shown unformatted.
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text);
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 17)
                    {
                        //------------------------------------------------------------------------------------------
                        //Langloch

                        ObjektdatenFelderAnzeigen_zusammen(17);
                        // The slot fills the same fields as a rectangle: corners P3 and P4 in
                        // fields 11 and 12, P1 and P2 with Z in fields 1 to 4, and the centre in
                        // field 5.
                        DialogZeichnungsteil.Eingabehilfe_Langloch();

                        // PT1
                        DialogZeichnungsteil.txtObjekteditor11.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P3.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P3.Y - ZeichBezugY);
                        // PT2
                        DialogZeichnungsteil.txtObjekteditor12.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P4.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P4.Y - ZeichBezugY);


                        // P1
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Z);
                        // P2
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Z);
                        // M
                        DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Mittelpunkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Mittelpunkt.Y - ZeichBezugY);
                        // Breite/Laenge
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge > DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Breite)
                        {
                            // When Laenge exceeds Breite the pair is written as "Breite,Laenge/2",
                            // otherwise as "Laenge,Breite". Example: Laenge 40 and Breite 10 give
                            // "10.000,20.000", while Laenge 8 and Breite 30 give "8.000,30.000".
                            DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Breite) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge / 2);
                        }
                        else
                        {
                            DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Breite);
                        }
                        // WINKEL
                        DialogZeichnungsteil.txtObjekteditor9.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.GradWinkel);

                        // Slot 0 is assigned before the enable state and the reference point are
                        // set.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Same exact axis-angle test and IstSymbol condition as for rectangles,
                        // applied to fields 1 and 3.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 0) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 3 * Math.PI / 2) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI / 2))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Enabled = false;
                            DialogZeichnungsteil.txtObjekteditor3.Enabled = false;
                        }
                        else
                        {
                            if (!DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].IstSymbol)
                            {
                                DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                                DialogZeichnungsteil.txtObjekteditor3.Enabled = true;
                            }
                        }

                        // Flag_BP mapping as for rectangles: 1 to 4 focus field 1, 5 focuses field
                        // 5 with the centre.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 1)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 2)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 3)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 4)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt4.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 5)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt5.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor5.Focus();
                            DialogZeichnungsteil.txtObjekteditor5.SelectAll();
                        }
                    }
                    //Gewinde(ausen)
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 104)
                    {
                        // External thread: NormGewindeZuweisen is called with the marked index
                        // before the fields are filled. Field 3 holds Gerade.L, field 7
                        // Gewinde.Tiefe and field 9 Gewinde.Steigung.
                        ObjektdatenFelderAnzeigen_zusammen(104);
                        DialogZeichnungsteil.Eingabehilfe_GewindeAussen();
                        NormGewindeZuweisen(DAT.A.Marked_Objects[1]);

                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.L);
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gewinde.Tiefe);
                        DialogZeichnungsteil.txtObjekteditor9.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gewinde.Steigung);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Flag_BP 0 is treated like 1, so P1 is shown for 0 or 1 and P2 for 2.
                        // Modes 2 and 5 split X, doubled Y and plain Y into fields 1, 2 and 4, and
                        // mode 3 writes an "X,Y" pair. Any other mode leaves field 1 as it was,
                        // yet the radio button and focus are still set.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 1) || (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 0))
                        {
                            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                            {
                                DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.X - ZeichBezugX);
                                DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y * 2 - ZeichBezugY * 2);
                                DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y - ZeichBezugY);
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y - ZeichBezugY);
                            }
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 2)
                        {
                            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                            {
                                // Same layout as above, for P2.
                                DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.X - ZeichBezugX);
                                DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y * 2 - ZeichBezugY * 2);
                                DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y - ZeichBezugY);
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y - ZeichBezugY);
                            }
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                    }
                    // Innengewinde
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 103)
                    {
                        ObjektdatenFelderAnzeigen_zusammen(103);
                        DialogZeichnungsteil.Eingabehilfe_GewindeInnen();
                        // Internal thread: same norm assignment and the same values in fields 3, 7
                        // and 9 as the external thread. Here the point layout is always split into
                        // X, doubled Y and plain Y, independent of Betriebsmode.
                        NormGewindeZuweisen(DAT.A.Marked_Objects[1]);
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.L);
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gewinde.Tiefe);
                        DialogZeichnungsteil.txtObjekteditor9.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gewinde.Steigung);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Only Flag_BP 1 and 2 select a point here. Any other value leaves fields
                        // 1, 2 and 4, the radio buttons and the focus unchanged.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 1)
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P1.Y - ZeichBezugY);
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.Flag_BP == 2)
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gerade.P2.Y - ZeichBezugY);
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 51)
                    {
                        //------------------------------------------------------------------------------------------
                        //Einstechen/Abstechen
                        ObjektdatenFelderAnzeigen_zusammen(51);

                        // Both points always use the split layout of X, doubled Y and plain Y,
                        // with no Betriebsmode check: P1 in fields 1, 2 and 4, and P2 in fields 3,
                        // 6 and 8. Laenge goes to field 5 and Breite to field 7.
                        DialogZeichnungsteil.Eingabehilfe_EinstechenAbstechen();
                        // S
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX);
                        DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y * 2 - ZeichBezugY * 2);
                        DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        // E
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.X - ZeichBezugX);
                        DialogZeichnungsteil.txtObjekteditor6.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y * 2 - ZeichBezugY * 2);
                        DialogZeichnungsteil.txtObjekteditor8.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y - ZeichBezugY);
                        // B
                        DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge);
                        // T
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Breite);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Flag_BP 1 to 4 check the matching radio button and focus field 1; there
                        // is no case for 5 here.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 1)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 2)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 3)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Flag_BP == 4)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt4.Checked = true;
                            DialogZeichnungsteil.txtObjekteditor1.Focus();
                            DialogZeichnungsteil.txtObjekteditor1.SelectAll();
                        }
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 25)
                    {
                        //------------------------------------------------------------------------------------------
                        //Ausspann

                        ObjektdatenFelderAnzeigen_zusammen(25);
                        // The point layout follows Betriebsmode as for lines. For any other mode,
                        // fields 1, 2 and 4 are not written.
                        DialogZeichnungsteil.Eingabehilfe_Ausspannposition();

                        if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Z);
                        }
                        else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                        }

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;

                        // The radio button comes from Auspann.FlagXZ instead of Flag_BP: true
                        // checks button 1 and false checks button 2. Focus is not moved.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Auspann.FlagXZ == true)
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
                        }
                        else
                        {
                            DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;
                        }
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 28)
                    {
                        //------------------------------------------------------------------------------------------
                        //Bezugspunkt

                        ObjektdatenFelderAnzeigen_zusammen(28);
                        // Reference point: same Betriebsmode-dependent point layout as type 25,
                        // without a radio button choice.
                        DialogZeichnungsteil.Eingabehilfe_Bezugspunkt();
                        if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Z);
                        }
                        else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                        }

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        // Field 1 is enabled explicitly after slot 0 is assigned.
                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 49)
                    {
                        //------------------------------------------------------------------------------------------
                        //Gewinde

                        ObjektdatenFelderAnzeigen_zusammen(49);

                        DialogZeichnungsteil.Eingabehilfe_Gewinde();

                        // Both the norm and the thread type are assigned before the fields. Field
                        // 3 shows Radius × 2, so Radius 4 gives 8.000; field 5 shows Steigung and
                        // field 7 Kerndurchmesser.
                        NormGewindeZuweisen(DAT.A.Marked_Objects[1]);
                        GewindetypZuweisen(DAT.A.Marked_Objects[1]);

                        // M
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.M.Y - ZeichBezugY);
                        // D
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Radius * 2);
                        DialogZeichnungsteil.txtObjekteditor5.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gewinde.Steigung);
                        DialogZeichnungsteil.txtObjekteditor7.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Gewinde.Kerndurchmesser);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 22)
                    {
                        //------------------------------------------------------------------------------------------
                        //Mass Winkel

                        ObjektdatenFelderAnzeigen_zusammen(22);
                        // Angle dimension: same helper pattern, with the stored text shown
                        // unformatted.
                        DialogZeichnungsteil.Eingabehilfe_MasWin();
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text);
                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 18)
                    {
                        //------------------------------------------------------------------------------------------
                        //Ellipse

                        ObjektdatenFelderAnzeigen_zusammen(18);
                        // Ellipse: centre M and point P each appear as an XY pair plus Z, without
                        // a Betriebsmode branch.
                        DialogZeichnungsteil.Eingabehilfe_Ellipse();
                        DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Ellipse.M.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Ellipse.M.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Ellipse.M.Z);
                        DialogZeichnungsteil.txtObjekteditor3.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Ellipse.P.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Ellipse.P.Y - ZeichBezugY);
                        DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Ellipse.P.Z);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 30)
                    {
                        //------------------------------------------------------------------------------------------
                        //Gravur(ELGER-B04-12-FONT)

                        if (!(FontHandling.OldFontCount > 0))
                        {
                            // Same font guard as for the other font-based engravings.
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                            return;
                        }
                        GravurDialog_max_ez.cmbSchriftart.Items.Clear();
                        d = 0;
                        while (d < FontHandling.OldFontCount)
                        {
                            GravurDialog_max_ez.cmbSchriftart.Items.Add(FontHandling.OldFont[d].Name);
                            d += 1;
                        }

                        FontHandling.InitFontSizeCombo(GravurDialog_max_ez.cmbSchrifthoehe);

                        FontHandling.InitFontSizeLabel(GravurDialog_max_ez.lblUnit, GravurDialog_max_ez.lblUnit);

                        // Type 30 reuses the single-line engraving dialog and passes 7, not 30, to
                        // ObjektdatenFelderAnzeigen_zusammen.
                        ObjektdatenFelderAnzeigen_zusammen(7);

                        // Text
                        GravurDialog_max_ez.rtbMaxEz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                        // P1
                        GravurDialog_max_ez.txtPosition.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        // Winkel
                        GravurDialog_max_ez.txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180 / Math.PI);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DAT.A.TextEditMode = 1; // max ez
                        // As for type 7, the text is loaded after slot 0 and TextEditMode = 1 are
                        // set.
                        GravurDialog_max_ez.Load_Gravurtext_maxez();

                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 33)
                    {
                        //------------------------------------------------------------------------------------------
                        //Groepen-Gravur(ELGER-B04-12-FONT)

                        if (!(FontHandling.OldFontCount > 0))
                        {
                            // Same font guard, with the same early return before the refresh.
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                            return;
                        }
                        GravurDialog_max_mz.cmbSchriftart.Items.Clear();
                        d = 0;
                        while (d < FontHandling.OldFontCount)
                        {
                            GravurDialog_max_mz.cmbSchriftart.Items.Add(FontHandling.OldFont[d].Name);
                            d += 1;
                        }
                        FontHandling.InitFontSizeCombo(GravurDialog_max_mz.cmbSchrifthoehe);

                        FontHandling.InitFontSizeLabel(GravurDialog_max_mz.lblUnit, GravurDialog_max_mz.lblUnit1);

                        // Type 33 likewise passes 8 and reuses the multi-line dialog of type 8,
                        // including both unit labels.
                        ObjektdatenFelderAnzeigen_zusammen(8);

                        // Text
                        GravurDialog_max_mz.rtbMaxMz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
                        // P1
                        GravurDialog_max_mz.txtPosition1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P1.Y - ZeichBezugY);
                        // P2
                        GravurDialog_max_mz.txtPosition2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.P2.Y - ZeichBezugY);
                        // Winkel
                        GravurDialog_max_mz.txtWinkel.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180 / Math.PI);

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DAT.A.TextEditMode = 1; // max mz

                        // Same exact axis-angle test on the two position fields as for type 8.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 0) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != 3 * Math.PI / 2) & (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 != Math.PI / 2))
                        {
                            GravurDialog_max_mz.txtPosition1.Enabled = false;
                            GravurDialog_max_mz.txtPosition2.Enabled = false;
                        }
                        else
                        {
                            GravurDialog_max_mz.txtPosition1.Enabled = true;
                            GravurDialog_max_mz.txtPosition2.Enabled = true;
                        }

                        GravurDialog_max_mz.Load_Gravurtext_maxmz();
                    }
                    else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 200)
                    {
                        ObjektdatenFelderAnzeigen_zusammen(200);
                        DialogZeichnungsteil.Eingabehilfe_CNCpunkt();

                        // In modes 1, 3, 4, 6 and 15 the values go to the XY and Z boxes of
                        // DialogNCpunkt. In modes 2 and 5 they go to fields 1, 2 and 4 of
                        // DialogZeichnungsteil in the split layout. Field 1 of
                        // DialogZeichnungsteil is enabled in every mode.
                        if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)  || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15))
                        {
                            DialogNCpunkt.txtPositionXY.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX) + "," + String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                            DialogNCpunkt.txtPositionZ.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Z);
                        }
                        else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                        {
                            DialogZeichnungsteil.txtObjekteditor1.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.X - ZeichBezugX);
                            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y * 2 - ZeichBezugY * 2);
                            DialogZeichnungsteil.txtObjekteditor4.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Punkt.Y - ZeichBezugY);
                        }

                        DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                        DialogZeichnungsteil.txtObjekteditor1.Enabled = true;
                    }
                    
                    //----------------------------------------------------------------------------------------------------------

                    this.labStatus0.Text = TexteNccad.GetText("WH49"); //Objektdaten werden angezeigt
                    // The status line is built from text WH387, the object's TreeName and text
                    // WH388, separated by spaces. This and the following steps run for every Typ
                    // that reaches this point, including values no branch above handles, whose
                    // fields are then left unfilled.
                    this.labStatus1.Text = TexteNccad.GetText("WH387") + " " + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].TreeName + " " + TexteNccad.GetText("WH388");

                    // The object's line type and width are stored in the form's fields and shown
                    // through Line_Show_Style, with false as the third argument.
                    CAD_Linienart = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].CAD_Linienart;
                    CAD_Linienbreite = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].CAD_Linienbreite;
                    Line_Show_Style(CAD_Linienbreite, CAD_Linienart, false);

                    // Tree marking order: clear loaded markings, clear selected markings, then
                    // mark the object's node at NodeLevel in the file's ActivePlane.
                    myTreeFunk.Demark_TreeNodes_Loaded();
                    myTreeFunk.Demark_TreeNodes_Selected();
                    myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[1], true, NodeLevel, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

                }
                else
                {
                    // Missing or out-of-range selection: -1 is stored explicitly and
                    // ObjektIOausblenden is called once more.
                    DAT.A.Marked_Objects[1] = -1;
                    ObjektIOausblenden();
                }
                // Records the index now being edited, or -1 when nothing valid is marked. The
                // assignment happens only while the CAD tab is selected at the second check.
                Zeichnungsteil_geladen_f_Bearbeitung = DAT.A.Marked_Objects[1];
            }

            // The panel is redrawn on every path that reaches this point, including the
            // empty-selection path and the path where the second tab check failed.
            OpenGLPanel.Refresh();
        }
    }
}
