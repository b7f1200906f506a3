/*
 * Backs the mill-tool geometry form with three groups of code. SetzeFraesertyp, SetzeEckradiustyp
 * and SetzeSchaftart push stored integer codes into the cutter-type combo box, the corner-radius
 * radio buttons and the shank combo box. KeyDown and Leave handlers on the numeric text boxes pass
 * each event or box to KOSY_UTILS.KeyboardUtils. EingabePruefen reads a DAT.MillTool's geometry,
 * picks a rule set by cutter type, stops at the first broken rule with a message box, and returns
 * false. The FormClosing handler works with the FensterSchliessen flag, which other code in the
 * class shares, to decide whether a close goes ahead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using INI_FILE_HANDLING;

namespace MISC
{
    public partial class frmMillGeoMoWo : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares the one IFH object, which is created when
        /// the class is first initialized rather than per window.
        /// </summary>
        public static IFH myIFH = new IFH();

        /// <summary>
        /// Maps a cutter-type code to the same combo-box index: code 5 selects index 5. Only codes
        /// 0 to 11 match a branch. A code such as 12 or -1 leaves the current selection unchanged.
        /// </summary>
        private void SetzeFraesertyp(int Fraesertyp)
        {
            if (Fraesertyp == 0)
            {
                cboFraesertyp.SelectedIndex = 0;
            }
            else if (Fraesertyp == 1)
            {
                cboFraesertyp.SelectedIndex = 1;
            }
            else if (Fraesertyp == 2)
            {
                cboFraesertyp.SelectedIndex = 2;
            }
            else if (Fraesertyp == 3)
            {
                cboFraesertyp.SelectedIndex = 3;
            }
            else if (Fraesertyp == 4)
            {
                cboFraesertyp.SelectedIndex = 4;
            }
            else if (Fraesertyp == 5)
            {
                cboFraesertyp.SelectedIndex = 5;
            }
            else if (Fraesertyp == 6)
            {
                cboFraesertyp.SelectedIndex = 6;
            }
            else if (Fraesertyp == 7)
            {
                cboFraesertyp.SelectedIndex = 7;
            }
            else if (Fraesertyp == 8)
            {
                cboFraesertyp.SelectedIndex = 8;
            }
            else if (Fraesertyp == 9)
            {
                cboFraesertyp.SelectedIndex = 9;
            }
            else if (Fraesertyp == 10)
            {
                cboFraesertyp.SelectedIndex = 10;
            }
            else if (Fraesertyp == 11)
            {
                cboFraesertyp.SelectedIndex = 11;
            }
        }

        /// <summary>
        /// Checks the one radio button that matches the corner-radius code: 0 flat, 1 rounded, 2
        /// ball. Any other code checks nothing and leaves the buttons as they are.
        /// </summary>
        private void SetzeEckradiustyp(int Eckradiustyp)
        {
            if (Eckradiustyp == 0)
            {
                rbtnFlach.Checked = true;
            }
            else if (Eckradiustyp == 1)
            {
                rbtnGerundet.Checked = true;
            }
            else if (Eckradiustyp == 2)
            {
                rbtnKugel.Checked = true;
            }
            
        }

        /// <summary>
        /// Only codes 0 and 1 select a shank entry. Any other code leaves the combo box unchanged,
        /// which matches EingabePruefen, where shank codes other than 0 and 1 trigger no shank
        /// rules.
        /// </summary>
        private void SetzeSchaftart(int Schaftart)
        {
            if (Schaftart == 0)
            {
                cboSchaftart.SelectedIndex = 0;
            }
            else if (Schaftart == 1)
            {
                cboSchaftart.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Every numeric text box here uses this same pair: KeyDown hands the raw key event and the
        /// flag false to IgnoriereAusserZahl, and Leave hands the box itself over when focus moves
        /// away.
        /// </summary>
        private void txtEckradius_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// The text box is passed by ref, so the helper can read and change the box's contents and
        /// can even replace the form's field reference to it.
        /// </summary>
        private void txtEckradius_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtEckradius);
        }

        /// <summary>
        /// The matching Leave handler for this box is txtAeussererDurchmesser_Leave, placed further
        /// down after the Stirnseitenradius handlers.
        /// </summary>
        private void txtAeussererDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtKegelwinkel_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtKegelwinkel_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtKegelwinkel);
        }

        private void txtFlachbereichdurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtFlachbereichdurchmesser_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtFlachbereichdurchmesser);
        }

        private void txtSpitzenwinkel_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtSpitzenwinkel_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtSpitzenwinkel);
        }

        private void txtObererDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtObererDurchmesser_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtObererDurchmesser);
        }

        private void txtMaximalerDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtMaximalerDurchmesser_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtMaximalerDurchmesser);
        }

        private void txtProfilradius_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtProfilradius_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtProfilradius);
        }

        private void txtStirnseitenradius_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtStirnseitenradius_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtStirnseitenradius);
        }

        /// <summary>
        /// Completes the KeyDown/Leave pair for the outer-diameter box begun above.
        /// </summary>
        private void txtAeussererDurchmesser_Leave(object sender, EventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref txtAeussererDurchmesser);
        }

        /// <summary>
        /// Validates the geometry of myMillTool, not the text boxes, so the values must already be
        /// copied into myMillToolGeo before this runs. Each cutter type has its own block of
        /// ordered checks. The first failing check shows one message box and returns false, so the
        /// user sees one problem at a time. A cutter type outside 0 to 11 matches no block and
        /// returns true. Every comparison with NaN is false, so a NaN field passes all of these
        /// checks.
        /// </summary>
        private bool EingabePruefen(DAT.MillTool myMillTool)
        {
            // Type 0 checks, in this order: shank length at least cutting length, cutting length
            // positive, then diameter positive.
            if (myMillTool.myMillToolGeo.Fraesertyp == 0)
            {
                // Runs before the positivity check on Schneidenlaenge. With Schaftlaenge 10 and
                // Schneidenlaenge -5 this check passes, and the next one reports the problem.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }

                // Shank code 0 adds no rules. Any code other than 0 or 1 also skips the shank
                // rules entirely.
                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // The shoulder must lie between the cutting length and the shank length, both
                    // ends included. With Schneidenlaenge 20 and Schaftlaenge 60, a Schulterlaenge
                    // of 20, 40 or 60 passes, and 15 or 70 fails.
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    // Reached only after the shoulder range holds, so a tool with a bad shoulder
                    // and a zero shank diameter reports only the shoulder.
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 1)
            {
                // Type 1 applies the same rules, in the same order, with the same messages as type
                // 0.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 2)
            {
                // Type 2 adds a corner-radius rule after the type 0 checks and before the shank
                // rules.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }
                // Zero is accepted here, so a sharp corner (Eckradius 0) passes, and only negative
                // radii fail.
                if (myMillTool.myMillToolGeo.Eckradius < 0d)
                {
                    MessageBox.Show("Eckradius muss >= 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 3)
            {
                // Type 3 matches type 0 with one extra rule: the outer diameter must be positive.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.AeussererDurchmesser <= 0d)
                {
                    MessageBox.Show("Äusserer Durchmesser muss > 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 4)
            {
                // Type 4 has no shank-length comparison and no shank rules at all. Only cutting
                // length, diameter and, for corner code 1, the radius are checked.
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }

                // Corner codes 0 and 2 add no rule. Only code 1 checks the radius, and zero still
                // passes.
                if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                {
                    if (myMillTool.myMillToolGeo.Eckradius < 0d)
                    {
                        MessageBox.Show("Eckradius muss >= 0 sein");
                        return false;
                    }
                }
                else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                {

                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 5)
            {
                // Type 5 runs the type 0 checks first, then shank-dependent rules that each end
                // with the same corner-radius test.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }

                // Shank code 0 goes straight to the corner-radius test. Shank code 1 checks the
                // shoulder and shank diameter first. Any other shank code skips the corner radius
                // as well.
                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        if (myMillTool.myMillToolGeo.Eckradius < 0d)
                        {
                            MessageBox.Show("Eckradius muss >= 0 sein");
                            return false;
                        }
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {

                    }
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // In this branch the shoulder and shank-diameter rules come before the corner
                    // radius, so those messages take priority.
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }

                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        if (myMillTool.myMillToolGeo.Eckradius < 0d)
                        {
                            MessageBox.Show("Eckradius muss >= 0 sein");
                            return false;
                        }
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {

                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 6)
            {
                // Type 6 follows the same path as type 5. There is no branch for corner code 2,
                // but that code had no rule in type 5 either, so the result is the same.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        if (myMillTool.myMillToolGeo.Eckradius < 0d)
                        {
                            MessageBox.Show("Eckradius muss >= 0 sein");
                            return false;
                        }
                    }
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }

                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        if (myMillTool.myMillToolGeo.Eckradius < 0d)
                        {
                            MessageBox.Show("Eckradius muss >= 0 sein");
                            return false;
                        }
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 7)
            {
                // Type 7 is type 5 plus the outer-diameter rule, checked before any shank or
                // corner-radius rule.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Durchmesser muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.AeussererDurchmesser <= 0d)
                {
                    MessageBox.Show("Äusserer Durchmesser muss > 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        if (myMillTool.myMillToolGeo.Eckradius < 0d)
                        {
                            MessageBox.Show("Eckradius muss >= 0 sein");
                            return false;
                        }
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {

                    }
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }

                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        if (myMillTool.myMillToolGeo.Eckradius < 0d)
                        {
                            MessageBox.Show("Eckradius muss >= 0 sein");
                            return false;
                        }
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {

                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 8)
            {
                // Type 8 checks no Durchmesser. Instead the upper and maximum diameters must be
                // positive, the corner radius must not be negative, and the profile radius must be
                // positive, in that order, before the shank rules.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.ObererDurchmesser <= 0d)
                {
                    MessageBox.Show("Oberrer Durchmesser muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.MaxDurchmesser <= 0d)
                {
                    MessageBox.Show("Maximaler Durchmesser muss > 0 sein");
                    return false;
                }
                // Corner radius 0 passes here, as in type 2, even though the profile radius on the
                // next check must be strictly positive.
                if (myMillTool.myMillToolGeo.Eckradius < 0d)
                {
                    MessageBox.Show("Eckradius muss >= 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Profilradius <= 0d)
                {
                    MessageBox.Show("Profilradius muss > 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 9)
            {
                // Type 9 checks diameter, flat-area diameter, corner radius and end-face radius in
                // that order, then applies the usual shank rules.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Oberrer Durchmesser muss > 0 sein");
                    return false;
                }
                // Only a negative flat-area diameter fails, so 0 is accepted.
                if (myMillTool.myMillToolGeo.Flachbereichdurchmesser < 0d)
                {
                    MessageBox.Show("Maximaler Durchmesser muss >= 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Eckradius < 0d)
                {
                    MessageBox.Show("Eckradius muss >= 0 sein");
                    return false;
                }
                // Unlike the corner radius above it, the end-face radius must be strictly
                // positive: 0 fails.
                if (myMillTool.myMillToolGeo.Strinseitenradius <= 0d)
                {
                    MessageBox.Show("Strinseitenradius muss > 0 sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 10)
            {
                // Type 10 adds a point-angle rule after the diameter check.
                if (myMillTool.myMillToolGeo.Schaftlaenge < myMillTool.myMillToolGeo.Schneidenlaenge)
                {
                    MessageBox.Show("Schaftlänge muss >= Schneidenlänge sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Schneidenlaenge <= 0d)
                {
                    MessageBox.Show("Schneidenlänge muss > 0 sein");
                    return false;
                }
                if (myMillTool.myMillToolGeo.Durchmesser <= 0d)
                {
                    MessageBox.Show("Oberrer Durchmesser muss > 0 sein");
                    return false;
                }
                // This comparison only rejects zero and negative angles: 0 fails and 0.5 passes.
                if (myMillTool.myMillToolGeo.Spitzenwinkel <= 0d)
                {
                    MessageBox.Show("Spitzenwinkel muss >= 1° und <= 180° sein");
                    return false;
                }

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    if (myMillTool.myMillToolGeo.Schulterlaenge < myMillTool.myMillToolGeo.Schneidenlaenge
                        || myMillTool.myMillToolGeo.Schulterlaenge > myMillTool.myMillToolGeo.Schaftlaenge)
                    {
                        MessageBox.Show("Schulterlänge muss >= Schneidenlänge und <= Schaftlänge sein");
                        return false;
                    }
                    if (myMillTool.myMillToolGeo.Schaftdurchmesser <= 0d)
                    {
                        MessageBox.Show("Schaftdurchmesser muss > 0 sein");
                        return false;
                    }
                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 11)
            {
                // Type 11 has no value rules. Its block only sets the preview picture by shank
                // code, so this type always reaches return true. A shank code other than 0 or 1
                // leaves the picture as it was.
                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(34);
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(35);
                }
            }

            // Reached when the chosen block finds no broken rule, or when the cutter type matches
            // no block at all.
            return true;
        }

        /// <summary>
        /// A close attempt while FensterSchliessen is false is cancelled, and the flag is set to
        /// true. The next closing event then goes through unless other code has cleared the flag in
        /// between.
        /// </summary>
        private void frmMillGeoMoWo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!FensterSchliessen)
            {
                // Cancelling keeps the form open. Setting the flag afterwards is what lets the
                // following attempt close it, so the two lines depend on each other.
                e.Cancel = true;
                FensterSchliessen = true;
            }
        }
    }
}
