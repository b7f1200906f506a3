/*
 * Decides which coordinate rows of the form are visible and which axis name each visible row
 * carries. Every row in pnlKoordinaten is hidden first. Then, when the DAT.COMD.ControlProps flags
 * are set, each DAT.A.ACHSINDEX axis is tested in a fixed order against its address, the
 * AchseZuAdresse lookup and the version byte of the matching slave. Each axis that passes turns on
 * the row given by DAT.A.AnzeigeZuAchse. Without those flags a fixed set of named panels is shown
 * instead. Errors are caught here and reported only when DAT.A.EwigUpdate or DAT.A.Develop is set.
 */
using System;
using System.Windows.Forms;

namespace nccad {
    public partial class frmHandsteuerung : System.Windows.Forms.Form {
        private void SetzeKoordinatenSichtbar_var() {
            // num first receives the slave index from AchseZuAdresse and is then overwritten with
            // the display row index. It is never reset between axis blocks, so the value left by
            // one block is what the next AchseZuAdresse call receives by ref.
            int num = 0;
            try {
                // Hiding every row first means a row stays hidden unless an axis block below
                // claims it, so repeated calls also clear rows for axes that no longer pass.
                for (int i = 0; i < pnlKoordinaten.Length; i++)
                    pnlKoordinaten[i].Visible = false;
                // The masked compare requires every bit of CONTROLPROPS to be present in
                // ControlProps, not just one of them.
                if ((DAT.COMD.ControlProps & DAT.COMD.CONTROLPROPS) == DAT.COMD.CONTROLPROPS) {
                    // Short-circuit order matters here. An axis whose address is 7 or higher is
                    // dropped before AchseZuAdresse runs, and a false return skips the axis before
                    // num is used as a slave index.
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.X1] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.X1.ToString(), ref num)) {
                        // A version byte of 255 rejects the axis. The LGF_REG test passes when
                        // those bits are either all clear or all set, so only a value with part of
                        // a multi-bit mask set is refused. For example, with a mask of 0x30, the
                        // value 0x10 fails while 0x00 and 0x30 pass.
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            // The row comes from the axis-to-display table rather than from the
                            // slave index, so the on-screen order is set by AnzeigeZuAchse.
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.X1];
                            // The label shows the enum member name, e.g. X1. If two axes map to
                            // the same row, the block that runs later in this sequence leaves its
                            // name on the label.
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.X1.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.Y1] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.Y1.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.Y1];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.Y1.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.Z1] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.Z1.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.Z1];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.Z1.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.UR] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.UR.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.UR];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.UR.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.MI] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.MI.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.MI];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.MI.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.QR] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.QR.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.QR];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.QR.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.MO] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.MO.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.MO];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.MO.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    // QZ is the only axis with an extra condition: it is never shown while
                    // DAT.A.IsDrehBank is true.
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.QZ] < 7 && !DAT.A.IsDrehBank &&
                        MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.QZ.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.QZ];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.QZ.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.UZ] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.UZ.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.UZ];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.UZ.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                    if (DAT.A.Adresse[(int)DAT.A.ACHSINDEX.ST] < 7 && MISC.MiscUtils.AchseZuAdresse(DAT.A.ACHSINDEX.ST.ToString(), ref num)) {
                        if (DAT.A.ControlVersionSlaves[num] < 255 && ((DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == 0 ||
                            (DAT.A.ControlVersionSlaves[num] & DAT.COMD.LGF_REG) == DAT.COMD.LGF_REG)) {
                            num = DAT.A.AnzeigeZuAchse[(int)DAT.A.ACHSINDEX.ST];
                            lblKoordNamen[num].Text = DAT.A.ACHSINDEX.ST.ToString();
                            pnlKoordinaten[num].Visible = true;
                        }
                    }
                }
                else {
                    // Fallback when the flags are missing: panels 0 to 3 are shown and panels 4
                    // and 5 are hidden. The labels are not touched, so they keep whatever text
                    // they already had.
                    pnlKoord0.Visible = pnlKoord1.Visible = pnlKoord2.Visible = pnlKoord3.Visible = true;
                    pnlKoord4.Visible = pnlKoord5.Visible = false;
                }
            }
            catch (Exception exception) {
                // An exception, such as an index outside pnlKoordinaten, lblKoordNamen or
                // ControlVersionSlaves, stops the remaining axis blocks and leaves the rows shown
                // so far visible. Outside these two modes the exception is swallowed without any
                // message.
                if (DAT.A.EwigUpdate || DAT.A.Develop)
                    MessageBox.Show(exception.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
