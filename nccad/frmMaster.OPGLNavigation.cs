/*
 * Switches the view's navigation mode among rotate, pan and zoom, keeping each toolbar button in
 * step with its context menu entry and swapping the status bar hints. Entering any of these modes
 * clears the toolbar checks of the other two. Each mode saves labStatus0 and labStatus1 into
 * LastTextStatus0 and LastTextStatus1 when it is switched on and writes them back when it is
 * switched off, so those two fields are state shared by all three toggles. The file also appends a
 * shifted CAD record to a growing array and shows a dialog that reads a number into Laenge_Fasen
 * or Radius_Abrunden.
 */
using System;
using System.Windows.Forms;
using STRUDAT.Strukturen;

namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{
		#region Methods

        /// <summary>
        /// Toggles rotate mode. Turning it off restores the saved status texts and redraws through
        /// AnsichtEbeneDarstellen. Turning it on saves the current texts before overwriting them,
        /// so a later toggle can put them back.
        /// </summary>
        private void SB_OPGL_Rotate_Setzen()
        {
            DateiDrucken = false;
            labStatus3.Visible = false;

            // Checked here means rotate is currently on, so this branch turns it off.
            if (SB_OPGL_Rotate.CheckState == CheckState.Checked)
            {
                SB_OPGL_Rotate.Checked = false;
                cmnuRotieren.Checked = false;

                labStatus0.Text = LastTextStatus0;
                labStatus1.Text = LastTextStatus1;
                AnsichtEbeneDarstellen();
            }
            else
            {
                SB_OPGL_Rotate.Checked = true;
                cmnuRotieren.Checked = true;

                LastTextStatus0 = labStatus0.Text;
                LastTextStatus1 = labStatus1.Text;

                labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH55");
                labStatus1.Text = " ";
            }

            // These run after either branch, so pan and zoom end unchecked whether rotate was
            // turned on or off.
            SB_OPGL_Pan.Checked = false;
            SB_OPGL_Zoom.Checked = false;
        }

        private void SB_OPGL_Pan_Click(object sender, EventArgs e)
        {
            SB_OPGL_Pan_Setzen();
        }

		/// <summary>
		/// Toggles pan mode. Rotate and zoom are unchecked first, and the view is redrawn before
		/// the toggle only while the CAD tab is the selected tab.
		/// </summary>
		private void SB_OPGL_Pan_Setzen()
        {
            DateiDrucken = false;
            labStatus3.Visible = false;

            SB_OPGL_Rotate.Checked = false;
            if (object.ReferenceEquals(tabctrlProzesskette.SelectedTab, tabpageCAD))
            {
                AnsichtEbeneDarstellen();
            }
            SB_OPGL_Zoom.Checked = false;

            if (SB_OPGL_Pan.CheckState == CheckState.Checked)
            {
                SB_OPGL_Pan.Checked = false;
                cmnuVerschieben.Checked = false;
                labStatus0.Text = LastTextStatus0;
                labStatus1.Text = LastTextStatus1;
            }
            else
            {
                SB_OPGL_Pan.Checked = true;
                cmnuVerschieben.Checked = true;

                LastTextStatus0 = labStatus0.Text;
                LastTextStatus1 = labStatus1.Text;

                labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH56");
                labStatus1.Text = " ";
            }
        }

        /// <summary>
        /// Toggles zoom mode by the same save and restore pattern as pan, but it always redraws.
        /// When zoom is switched on, labStatus1 gets a second hint instead of a blank.
        /// </summary>
        private void SB_OPGL_Zoom_Click(object sender, EventArgs e)
        {
            DateiDrucken = false;
            labStatus3.Visible = false;
            SB_OPGL_Rotate.Checked = false;

            AnsichtEbeneDarstellen();

            SB_OPGL_Pan.Checked = false;

            if (SB_OPGL_Zoom.CheckState == CheckState.Checked)
            {
                SB_OPGL_Zoom.Checked = false;
                cmnuZoom.Checked = false;

                labStatus0.Text = LastTextStatus0;
                labStatus1.Text = LastTextStatus1;
            }
            else
            {
                SB_OPGL_Zoom.Checked = true;
                cmnuZoom.Checked = true;

                LastTextStatus0 = labStatus0.Text;
                LastTextStatus1 = labStatus1.Text;

                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(3213);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3155);
            }
        }

        private void SB_OPGL_ZoomAll_Click(object sender, EventArgs e)
        {
            OPGL_ZoomAll(sender);
        }

        /// <summary>
        /// Stores CADDatenInfoZahn in the slot after index Nr and moves its rectangle's P1 by (X,
        /// Y). It then recomputes the rectangle's corners and sets Origin. Nr and the array are
        /// passed by ref, so the caller sees the new last index and the resized array.
        /// </summary>
        private void InfoTextHinzufuegen(CAD_DATEN CADDatenInfoZahn, ref int Nr, ref CAD_DATEN[] CADDatenTemp, double X, double Y)
        {
            // Example: with Nr = 4 and Length 5, Nr becomes 5. Because 5 > 5 is false, the array
            // grows to 25, the entry goes to index 5, and the array is then trimmed to 6.
            Nr = Nr + 1;
            if (!(CADDatenTemp.Length > Nr))
            {
                Array.Resize<CAD_DATEN>(ref CADDatenTemp, Nr + 20);
            }
            CADDatenTemp[Nr] = CADDatenInfoZahn;
            // The trim makes Length equal Nr + 1 on return, so the extra 20 slots are dropped and
            // any slots beyond the new entry are discarded.
            Array.Resize<CAD_DATEN>(ref CADDatenTemp, Nr + 1);
            CADDatenTemp[Nr].Rechteck.P1.X = CADDatenTemp[Nr].Rechteck.P1.X + X;
            CADDatenTemp[Nr].Rechteck.P1.Y = CADDatenTemp[Nr].Rechteck.P1.Y + Y;
            CADDatenTemp[Nr].Rechteck.P1.Z = CADDatenTemp[Nr].Rechteck.P1.Z;
            // Corners are computed only after P1 has been shifted, so they follow the moved
            // position.
            CADDatenTemp[Nr].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(CADDatenTemp[Nr].Rechteck);

            // With Flag_BP equal to 5, Origin is the rectangle's Mittelpunkt. With any other value
            // it is P1.
            if (CADDatenTemp[Nr].Rechteck.Flag_BP == 5)
            {
                CADDatenTemp[Nr].Origin.X = CADDatenTemp[Nr].Rechteck.Mittelpunkt.X;
                CADDatenTemp[Nr].Origin.Y = CADDatenTemp[Nr].Rechteck.Mittelpunkt.Y;
                CADDatenTemp[Nr].Origin.Z = CADDatenTemp[Nr].Rechteck.Mittelpunkt.Z;
            }
            else
            {
                CADDatenTemp[Nr].Origin.X = CADDatenTemp[Nr].Rechteck.P1.X;
                CADDatenTemp[Nr].Origin.Y = CADDatenTemp[Nr].Rechteck.P1.Y;
                CADDatenTemp[Nr].Origin.Z = CADDatenTemp[Nr].Rechteck.P1.Z;
            }
        }

        /// <summary>
        /// When Function is false, the entered value goes to Laenge_Fasen. When it is true, the
        /// value goes to Radius_Abrunden. FunctionTyp 1 or any other value only selects the dialog
        /// title and the status hint. ShowDialog blocks, so txtRadiusLaenge is read after the
        /// dialog closes, whichever way it was closed.
        /// </summary>
        private void ShowRundenFasenForm(bool Function, int FunctionTyp)
        {
            var frm = new frmAbrundenFasen();
            if (Function == false)
            {
                if (FunctionTyp == 1)
                {
                    frm.Text = Sprache_nccad.TexteNccad.GetText(1220);
                    frm.labAbrundenFasen.Text = Sprache_nccad.TexteNccad.GetText(3369);
                    frm.ShowDialog();
                    labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3157);
                    Laenge_Fasen = myStrUtls.StringToDouble(frm.txtRadiusLaenge.Text);
                }
                else
                {
                    frm.Text = Sprache_nccad.TexteNccad.GetText(1216);
                    frm.labAbrundenFasen.Text = Sprache_nccad.TexteNccad.GetText(3369);
                    frm.ShowDialog();
                    labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3148);
                    Laenge_Fasen = myStrUtls.StringToDouble(frm.txtRadiusLaenge.Text);
                }
            }
            else
            {
                if (FunctionTyp == 1)
                {
                    frm.Text = Sprache_nccad.TexteNccad.GetText(3421);
                    frm.labAbrundenFasen.Text = Sprache_nccad.TexteNccad.GetText(3422);
                    frm.ShowDialog();
                    labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3157);
                    Radius_Abrunden = myStrUtls.StringToDouble(frm.txtRadiusLaenge.Text);
                }
                else
                {
                    frm.Text = Sprache_nccad.TexteNccad.GetText(3420);
                    frm.labAbrundenFasen.Text = Sprache_nccad.TexteNccad.GetText(3422);
                    frm.ShowDialog();
                    labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3148);
                    Radius_Abrunden = myStrUtls.StringToDouble(frm.txtRadiusLaenge.Text);
                }
            }

        }
		#endregion
    }
}
