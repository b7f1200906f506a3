/*
 * Collects gear parameters for one of three shapes chosen by DAT.A.Zahn.Typ (1, 2, or any other
 * value) and writes them back into DAT.A.Zahn. The Load handler hides every input, then shows only
 * the ones that fit the shape and seeds the limit fields and text boxes with defaults derived from
 * a module of 2.0. The Leave and Return-key handlers recompute the dependent limits from the
 * current text, shift the labels and sometimes move values into range, so the limits follow the
 * last edit. OK turns the texts into DAT.A.Zahn values, and Cancel sets Typ to -1.
 */
using System;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Erzeugt externe Zahnräder als Zahnprofil mit vorgegebenem Modul.
    /// </summary>
    public partial class frmZahnrad : Form
    {
        public frmZahnrad()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lade Einstellungen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmZahnrad_Load(object sender, EventArgs e)
        {
            // The generic texts go in first, so the per-type label texts set below overwrite them.
            SetzeTexte();

            // Every input starts hidden and disabled, so each switch branch only has to turn on
            // the controls its shape uses.
            lblModul.Enabled = false;
            lblZaehnezahl.Enabled = false;
            lblBohrungsdurchmesser.Enabled = false;
            lblAufloesung.Enabled = false;
            lblModul.Visible = false;
            lblZaehnezahl.Visible = false;
            lblBohrungsdurchmesser.Visible = false;
            lblAufloesung.Visible = false;

            lblUnit.Enabled = false;
            lblUnit.Visible = false;

            txtModul.Enabled = false;
            txtModul.Visible = false;
            txtZaehnezahl.Enabled = false;
            txtZaehnezahl.Visible = false;
            txtBohrungsdurchmesser.Enabled = false;
            txtBohrungsdurchmesser.Visible = false;
            txtAufloesung.Enabled = false;
            txtAufloesung.Visible = false;

            cboAusrichtung.Enabled = false;
            cboAusrichtung.Visible = false;

            int frmH;

            // Types 1 and 2 have their own branches; every other value, including negative ones,
            // falls to the default disc shape.
            switch (DAT.A.Zahn.Typ)
            {
                case 1:    // Scheibe mit Bohrung und Außenverzahnung
                    Text = Sprache_nccad.TexteNccad.GetText(3381);
                    ModulMin = 0.3;
                    ModulMax = 12.0;
                    ModulValue = 2.0;
                    // The invariant culture with F3 gives "2.000" in every locale, so the decimal
                    // separator in the box does not depend on the user's settings.
                    txtModul.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", ModulValue);
                    ZaehneZahlMin = 15;
                    // With ModulValue 2.0: 219 / 2 = 109.5, minus 2.332 is 107.168, truncated to
                    // 107 teeth.
                    ZaehneZahlMax = (int)((219.0 / ModulValue) - 2.332);
                    ZaehneZahlValue = 15;
                    txtZaehnezahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", ZaehneZahlValue);
                    // 17.332 is 15 + 2.332, the formula the Leave handlers use for the starting
                    // count of 15. With module 2.0: 34.664 + 1 = 35.664, truncated to 35.
                    BohrungsdurchmesserMin = (int)((17.332 * ModulValue) + 1);
                    BohrungsdurchmesserMax = 220.0;
                    // The starting bore is the minimum plus a tenth: 35 + 3.5 = 38.5, shown as
                    // "38.500".
                    BohrungsdurchmesserValue = BohrungsdurchmesserMin + (BohrungsdurchmesserMin / 10.0);
                    txtBohrungsdurchmesser.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", BohrungsdurchmesserValue);
                    lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3382, ZaehneZahlMax.ToString().Trim());
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3383, BohrungsdurchmesserMin.ToString().Trim());
                    lblAufloesung.Text = Sprache_nccad.TexteNccad.GetText(3380);

                    lblZaehnezahl.Enabled = true;
                    lblBohrungsdurchmesser.Enabled = true;
                    lblAufloesung.Enabled = true;
                    lblZaehnezahl.Visible = true;
                    lblBohrungsdurchmesser.Visible = true;
                    lblAufloesung.Visible = true;

                    lblUnit.Enabled = true;
                    lblUnit.Visible = true;

                    txtZaehnezahl.Visible = true;
                    txtZaehnezahl.Enabled = true;
                    txtBohrungsdurchmesser.Visible = true;
                    txtBohrungsdurchmesser.Enabled = true;
                    txtAufloesung.Visible = true;
                    txtAufloesung.Enabled = true;

                    break;

                case 2:    // Zahnstange                    
                    Text = Sprache_nccad.TexteNccad.GetText(1300);
                    ModulMin = 0.3;
                    ModulMax = 14.0;
                    ModulValue = 2.0;
                    txtModul.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", ModulValue);
                    ZaehneZahlMin = 3;
                    // With module 2.0: 220 / (π·2) ≈ 35.01, truncated to 35 teeth.
                    ZaehneZahlMax = (int)(220.0 / (Math.PI * ModulValue));
                    ZaehneZahlValue = 3;
                    txtZaehnezahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", ZaehneZahlValue);

                    // Replaces the thread-size entries that InitializeComponent put in the combo
                    // with the two localized orientation entries. Index 0 is the orientation that
                    // OK and the Leave handlers treat as the first case.
                    cboAusrichtung.Items.Clear();
                    cboAusrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText(3370));
                    cboAusrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText(3371));

                    lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3387, ZaehneZahlMax.ToString().Trim());
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetText(3388);

                    lblZaehnezahl.Visible = true;
                    lblZaehnezahl.Enabled = true;
                    txtZaehnezahl.Visible = true;
                    txtZaehnezahl.Enabled = true;
                    lblBohrungsdurchmesser.Visible = true;
                    lblBohrungsdurchmesser.Enabled = true;
                    // The combo sits at the same position as the bore text box, which stays hidden
                    // for this type, so it takes the bore field's place.
                    cboAusrichtung.Visible = true;
                    cboAusrichtung.Enabled = true;
                    cboAusrichtung.SelectedIndex = 0;

                    frmH = txtBohrungsdurchmesser.Top + txtBohrungsdurchmesser.Height + 180;

                    break;

                default:           // Scheibe mit Außenverzahnung
                    Text = Sprache_nccad.TexteNccad.GetText(3389);
                    ModulMin = 0.3;
                    ModulMax = 14.0;
                    ModulValue = 2.0;
                    txtModul.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", ModulValue);
                    ZaehneZahlMin = 13;
                    // With module 2.0: 110 − 2 = 108 teeth.
                    ZaehneZahlMax = (int)((220.0 / ModulValue) - 2.0);
                    ZaehneZahlValue = 13;
                    txtZaehnezahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", ZaehneZahlValue);
                    BohrungsdurchmesserMin = 0.0;
                    // 10.668 is 13 − 2.332, the formula the Leave handlers use for the starting
                    // count of 13. With module 2.0: 21.336, truncated to 21.
                    BohrungsdurchmesserMax = (int)(10.668 * ModulValue);
                    BohrungsdurchmesserValue = 0.0;
                    txtBohrungsdurchmesser.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", BohrungsdurchmesserValue);
                    lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3390, ZaehneZahlMax.ToString().Trim());
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3391, BohrungsdurchmesserMax.ToString().Trim());
                    lblAufloesung.Text = Sprache_nccad.TexteNccad.GetText(3380);

                    lblZaehnezahl.Enabled = true;
                    lblBohrungsdurchmesser.Enabled = true;
                    lblAufloesung.Enabled = true;
                    lblZaehnezahl.Visible = true;
                    lblBohrungsdurchmesser.Visible = true;
                    lblAufloesung.Visible = true;

                    lblUnit.Enabled = true;
                    lblUnit.Visible = true;

                    txtZaehnezahl.Visible = true;
                    txtZaehnezahl.Enabled = true;
                    txtBohrungsdurchmesser.Visible = true;
                    txtBohrungsdurchmesser.Enabled = true;
                    txtAufloesung.Visible = true;
                    txtAufloesung.Enabled = true;

                    break;
            }
            // The resolution limits are the same for every type. The box keeps the "20" set by
            // InitializeComponent.
            AufloesungMin = 10.0;
            AufloesungMax = 40.0;
            AufloesungValue = 20.0;
            // The module label shows the type's ModulMax: 12 for type 1, 14 otherwise.
            lblModul.Text = Sprache_nccad.TexteNccad.GetTextVar1(3392, ModulMax.ToString().Trim());

            lblModul.Enabled = true;
            lblModul.Visible = true;
            txtModul.Visible = true;
            txtModul.Enabled = true;
        }
        /// <summary>
        /// Texte zuweisen.
        /// </summary>
        private void SetzeTexte()
        {
            gbxEistellungen.Text = Sprache_nccad.TexteNccad.GetText(4321);
            btnOK.Text = Sprache_nccad.TexteNccad.GetText(3834);
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318);
            lblModul.Text = Sprache_nccad.TexteNccad.GetText(3377);
            lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3390, "0");
            lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3391, "0");
            lblAufloesung.Text = Sprache_nccad.TexteNccad.GetText(3380);
            lblUnit.Text = Sprache_nccad.TexteNccad.GetText(4328);
        }
        /// <summary>
        /// Einstellungen uebergeben.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Typ is left unchanged here, and the OK button's DialogResult closes the form after
            // this handler returns. Resol is read even for type 2, where its hidden box still
            // holds its initial text.
            DAT.A.Zahn.Modul = frmMaster.myStrUtls.StringToDouble(txtModul.Text);
            DAT.A.Zahn.Anzahl = frmMaster.myStrUtls.StringToInt32(txtZaehnezahl.Text);
            DAT.A.Zahn.Resol = frmMaster.myStrUtls.StringToInt32(txtAufloesung.Text);
            switch (DAT.A.Zahn.Typ)
            {
                case 1:    // Scheibe mit Bohrung und Außenverzahnung
                    // Type 1 stores the bore as XSize and half of it as YSize, for example 38.5
                    // and 19.25.
                    DAT.A.Zahn.XSize = frmMaster.myStrUtls.StringToDouble(txtBohrungsdurchmesser.Text);
                    DAT.A.Zahn.YSize = frmMaster.myStrUtls.StringToDouble(txtBohrungsdurchmesser.Text) * 0.5;
                    break;
                case 2:    // Zahnstange
                    // For the first orientation with 3 teeth and module 2: XSize = 3·π·2 ≈ 18.85
                    // and YSize = 416.6·2 = 833.2.
                    if(cboAusrichtung.SelectedIndex == 0)
                    {
                        DAT.A.Zahn.XSize = DAT.A.Zahn.Anzahl * Math.PI * DAT.A.Zahn.Modul;
                        DAT.A.Zahn.YSize = 416.6 * DAT.A.Zahn.Modul;
                        DAT.A.Zahn.HFlag = true;
                    }
                    else
                    {
                        // The other orientation swaps the roles of the axes: the negated
                        // 416.6·Modul goes to XSize, the tooth length to YSize, and HFlag is
                        // false.
                        DAT.A.Zahn.XSize = -(416.6 * DAT.A.Zahn.Modul);

                        DAT.A.Zahn.YSize = DAT.A.Zahn.Anzahl * Math.PI * DAT.A.Zahn.Modul;
                        DAT.A.Zahn.HFlag = false;
                    }
                    break;
                default:
                    DAT.A.Zahn.XSize = frmMaster.myStrUtls.StringToDouble(txtBohrungsdurchmesser.Text);
                    // For 13 teeth and module 2: (13 + 2.332)·2 = 30.664, halved to 15.332.
                    DAT.A.Zahn.YSize = ((DAT.A.Zahn.Anzahl + 2.332) * DAT.A.Zahn.Modul) * 0.5;
                    break;
            }
        }
        /// <summary>
        /// Fenster verlassen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Typ −1 tells the caller that the dialog was cancelled. The button's DialogResult is
            // Cancel as well.
            DAT.A.Zahn.Typ = -1;
            Close();
        }
        /// <summary>
        /// Modul.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtModul_Leave(object sender, EventArgs e)
        {
            // Recomputes the type's tooth-count limit from the module just entered, and the bore
            // limit from the current count and module.
            switch (DAT.A.Zahn.Typ)
            {
                case 1:    // Scheibe mit Bohrung und Außenverzahnung
                    // At module 12: 219 / 12 = 18.25, minus 2.332 is 15.918, truncated to 15,
                    // which equals ZaehneZahlMin.
                    ZaehneZahlMax = (int)((219.0 / frmMaster.myStrUtls.StringToDouble(txtModul.Text)) - 2.332);
                    // With 15 teeth and module 2: (17.332·2) = 34.664, truncated to 34, plus 1
                    // gives 35, the same as Load's starting minimum.
                    BohrungsdurchmesserMin = (int)((frmMaster.myStrUtls.StringToInt32(txtZaehnezahl.Text) + 2.332) * frmMaster.myStrUtls.StringToDouble(txtModul.Text)) + 1;
                    // A bore below the new minimum is raised to that minimum. A larger bore is
                    // left as entered.
                    if (frmMaster.myStrUtls.StringToDouble(txtBohrungsdurchmesser.Text) < BohrungsdurchmesserMin)
                        txtBohrungsdurchmesser.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", BohrungsdurchmesserMin);
                    // When the maximum equals the minimum, the count is fixed: the label changes,
                    // the box is disabled and reset to the minimum of 15.
                    if (ZaehneZahlMax == ZaehneZahlMin)
                    {
                        lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetText(3393);
                        lblZaehnezahl.Enabled = false;
                        txtZaehnezahl.Enabled = false;
                        txtZaehnezahl.Text = "15";
                    }
                    else
                    {
                        lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3382, ZaehneZahlMax.ToString().Trim());
                        lblZaehnezahl.Enabled = true;
                        txtZaehnezahl.Enabled = true;
                    }
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3383, BohrungsdurchmesserMin.ToString().Trim());
                    break;
                case 2:    // Zahnstange

                    if (cboAusrichtung.SelectedIndex == 0)
                    {
                        // The maximum depends on the orientation: 220 over π·module for index 0,
                        // 320 otherwise. With module 2 that is 35 or 50.
                        ZaehneZahlMax = (int)(220.0 / (Math.PI * frmMaster.myStrUtls.StringToDouble(txtModul.Text)));
                    }
                    else
                    {
                        ZaehneZahlMax = (int)(320.0 / (Math.PI * frmMaster.myStrUtls.StringToDouble(txtModul.Text)));
                    }
                

                    // Same locking rule as type 1, with the rack minimum of 3.
                    if (ZaehneZahlMax == ZaehneZahlMin)
                    {
                        lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetText(3394);
                        lblZaehnezahl.Enabled = false;
                        txtZaehnezahl.Enabled = false;
                        txtZaehnezahl.Text = "3";
                    }
                    else
                    {
                        lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3387, ZaehneZahlMax.ToString().Trim());
                        lblZaehnezahl.Enabled = true;
                        txtZaehnezahl.Enabled = true;
                    }
                    break;
                default:           // Scheibe mit Außenverzahnung
                    // The cast truncates before subtracting 2, which gives the same result as
                    // Load's (int)(220/m − 2). At module 14: 220 / 14 ≈ 15.71 → 15 − 2 = 13, the
                    // minimum, so the count locks.
                    ZaehneZahlMax = (int)(220.0 / frmMaster.myStrUtls.StringToDouble(txtModul.Text)) - 2;
                    // With 13 teeth and module 2: 10.668·2 = 21.336 → 21. For this type only the
                    // label changes, and the bore text is not adjusted.
                    BohrungsdurchmesserMax = (int)((frmMaster.myStrUtls.StringToInt32(txtZaehnezahl.Text) - 2.332) * frmMaster.myStrUtls.StringToDouble(txtModul.Text));
                    if (ZaehneZahlMax == ZaehneZahlMin)
                    {
                        lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetText(3395);
                        lblZaehnezahl.Enabled = false;
                        txtZaehnezahl.Enabled = false;
                        // Resets to ZaehneZahlMin for this type, 13.
                        txtZaehnezahl.Text = "13";
                    }
                    else
                    {
                        lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3390, ZaehneZahlMax.ToString().Trim());
                        lblZaehnezahl.Enabled = true;
                        txtZaehnezahl.Enabled = true;
                    }
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3391, BohrungsdurchmesserMax.ToString().Trim());
                    break;
            }
        }
        /// <summary>
        /// Modul nur Ausgabe und Return.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtModul_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the same recomputation as leaving the field, so the limits update
            // without moving focus.
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);
            if (e.KeyCode == Keys.Return)
                 txtModul_Leave(sender, e);
        }
        /// <summary>
        /// Zaehnezahl.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZaehnezahl_Leave(object sender, EventArgs e)
        {
            // A new tooth count only moves the bore limit. The module-based tooth maximum stays as
            // last computed.
            switch (DAT.A.Zahn.Typ)
            {
                case 1:    // Scheibe mit Bohrung und Außenverzahnung
                    // Same formula as in txtModul_Leave, so the bore minimum matches whichever
                    // field changed last.
                    BohrungsdurchmesserMin = (int)((frmMaster.myStrUtls.StringToInt32(txtZaehnezahl.Text) + 2.332) * frmMaster.myStrUtls.StringToDouble(txtModul.Text)) + 1;
                    if (frmMaster.myStrUtls.StringToDouble(txtBohrungsdurchmesser.Text) < BohrungsdurchmesserMin)
                        txtBohrungsdurchmesser.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", BohrungsdurchmesserMin);
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3383, BohrungsdurchmesserMin.ToString().Trim());
                    break;

                // The rack has no bore, so a new count changes no limit.
                case 2:    // Zahnstange
                    break;

                default:           // Scheibe mit Außenverzahnung
                    // Only the label is refreshed here; the bore text keeps its value.
                    BohrungsdurchmesserMax = (int)((frmMaster.myStrUtls.StringToInt32(txtZaehnezahl.Text) - 2.332) * frmMaster.myStrUtls.StringToDouble(txtModul.Text));
                    lblBohrungsdurchmesser.Text = Sprache_nccad.TexteNccad.GetTextVar1(3391, BohrungsdurchmesserMax.ToString().Trim());
                    break;
            }
        }
        /// <summary>
        /// Zaehnezahl nur Ausgabe und Return.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZaehnezahl_KeyDown(object sender, KeyEventArgs e)
        {
            // Return triggers the same limit update as leaving the count box.
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);
            if (e.KeyCode == Keys.Return)
                txtZaehnezahl_Leave(sender, e);
        }
        /// <summary>
        /// Ausrichtung für Zahnstangen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAusrichtung_Leave(object sender, EventArgs e)
        {
            // Only type 2 reacts, because the combo is shown only for the rack. The tooth maximum
            // is recomputed for the selected orientation with the current module, as in
            // txtModul_Leave.
            switch (DAT.A.Zahn.Typ)
            {
                case 2:
                    if (cboAusrichtung.SelectedIndex == 0)
                    {
                        ZaehneZahlMax = (int)(220.0 / (Math.PI * frmMaster.myStrUtls.StringToDouble(txtModul.Text)));
                    }
                    else
                    {
                        ZaehneZahlMax = (int)(320.0 / (Math.PI * frmMaster.myStrUtls.StringToDouble(txtModul.Text)));
                    }

                    // Unlike txtModul_Leave, this refreshes only the label, without locking the
                    // count when the maximum equals the minimum.
                    lblZaehnezahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3387, ZaehneZahlMax.ToString().Trim());
                    break;
            }
        }
    }
}
