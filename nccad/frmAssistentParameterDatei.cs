/*
 * Runs a paged wizard that collects a machine configuration and writes parameter files for it
 * through IniDatei. Radio-button handlers for controller, size, interface and tool unit each
 * rebuild one static IniDatei list, swap the picture and description, and set a name fragment;
 * SetFileName joins the four fragments into the suggested file name shown in lblDateiName.
 * btnWeiter_Click and btnZurueck_Click move panelCounter through myPanels and skip pages that the
 * chosen controller fixes, while SetzePanelSichtbar re-applies controller-dependent rules whenever
 * a page is entered. frmAssistent_Load has to run first: it checks the defaults, collects the
 * radio buttons for highlighting and loads the default parameter set into
 * DAT.A.MachineParamStruct. The save handlers then generate the files from the lists, optionally
 * with a second set in a "Default" subfolder.
 */
using DEV_UTILS;
using MISC;
using ResNccad;
using Sprache_nccad;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// Wizard that builds machine parameter files from four choices: controller type, size,
    /// interface and tool unit. The choices are kept in the static lists of IniDatei, so they
    /// outlive the form until ClearAllTypes runs.
    /// </summary>
    public class frmAssistentParameterDatei : Form
    {
        /// <summary>
        /// Index into myPanels of the step on screen. -1 means the welcome page, before the first
        /// step.
        /// </summary>
        public int panelCounter;
        /// <summary>
        /// Writes the files from whatever the static IniDatei lists hold when it is called; the
        /// same instance serves both save buttons and the test generators.
        /// </summary>
        private IniDatei myIniDatei;
        private FileImportExport myFIE;
        /// <summary>
        /// These four fragments make up the suggested file name, in the order controller, size,
        /// interface, tool unit (see SetFileName).
        /// </summary>
        private string strAnzKOSYtype;
        private string strAnzIFtype;
        private string strAnzSIZEtype;
        /// <summary>
        /// Ends the file name, so it carries no trailing underscore. Only the MCS paths of the
        /// controller and tool-unit handlers set it to "Relais6"; the controller handler turns
        /// "Relais6" back into "UniFraesMot" before handling any choice.
        /// </summary>
        private string strAnzBAEtype;
        /// <summary>
        /// Stays null, because InitializeComponent creates no component container; Dispose checks
        /// for null before disposing it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Step order by index: 0 controller, 1 size, 2 interface, 3 tool unit, 4 save, 5 welcome.
        /// The navigation in btnWeiter_Click and btnZurueck_Click uses these indices directly, so
        /// reordering this array changes which page each step shows.
        /// </summary>
        private Panel[] myPanels;
        /// <summary>
        /// Filled in frmAssistent_Load with every radio button found inside a group box on a panel.
        /// Only these buttons get the highlight colour.
        /// </summary>
        private ArrayList myRadioButtons;
        private Panel pnlKOSYtype;
        private GroupBox gbx3KOSYtype;
        private GroupBox gbx2KOSYtype;
        private GroupBox gbx1KOSYtype;
        private Button btnAbbrechen;
        private Button btnNeueMaschine;
        private Button btnZurueck;
        private Button btnWeiter;
        private Button btnBeenden;
        private PictureBox pbxKOSYtype;
        private TextBox tbxAnweisungKOSYtype;
        private RadioButton rbtMCS;
        private RadioButton rbtKOSY3;
        private RadioButton rbtKOSY2;
        private Panel pnlIFtype;
        private GroupBox gbx3IFtype;
        private PictureBox pbxIFtype;
        private GroupBox gbx2IFtype;
        private GroupBox gbx1IFtype;
        private RadioButton rbtIF6;
        private RadioButton rbtIF5M128;
        /// <summary>
        /// Hidden in the designer, so the user cannot pick it, but CheckKosy2IF and the interface
        /// handler still test and enable it.
        /// </summary>
        private RadioButton rbtIF5M64;
        private Panel pnlSIZEtype;
        private GroupBox gbx3SIZEtype;
        private PictureBox pbxSIZEtype;
        private GroupBox gbx2SIZEtype;
        private GroupBox gbx1SIZEtype;
        private RadioButton rbtA3;
        private RadioButton rbtA4massiv;
        private RadioButton rbtA4;
        private RadioButton rbtA5;
        private Panel pnlBAEtype;
        private GroupBox gbx3BAEtype;
        private PictureBox pbxBAEtype;
        private GroupBox gbx2BAEtype;
        private GroupBox gbx1BAEtype;
        private RadioButton rbtOsada;
        private RadioButton rbtUniFraesMot;
        private RadioButton rbtHPCachse;
        private RadioButton rbtCachse;
        private RadioButton rbtDSS;
        private RadioButton rbtSFS;
        private RadioButton rbt1200;
        private RadioButton rbt900;
        private RadioButton rbt600;
        private RadioButton rbt300;
        private RadioButton rbtA1portal;
        private RadioButton rbtA1massiv;
        private RadioButton rbtA1emc;
        /// <summary>
        /// Checked by both navigation handlers when MCS is the controller. Since CheckSIZEtype
        /// returns early for MCS, the custom size in the list then comes from the controller
        /// handler rather than from this button.
        /// </summary>
        private RadioButton rbtCustom;
        /// <summary>
        /// CheckSIZEtype records it as SIZEtype.A3long, and its name fragment depends on the
        /// controller.
        /// </summary>
        private RadioButton rbtA3massivBreit;
        private RadioButton rbtA3massiv;
        private SaveFileDialog sfdParameterDatei;
        private Panel pnlSpeichern;
        private GroupBox gbxSpeichernUnter;
        private GroupBox gbxSpeichern;
        private Button btnSpeichernUnter;
        /// <summary>
        /// When checked, btnSpeichern_Click writes only the set next to the application's parameter
        /// file and skips the copy in "Default".
        /// </summary>
        private CheckBox cbxSpeichernOhneKopie;
        private Button btnSpeichern;
        private Panel pnlWelcome;
        private GroupBox gbxWelcome;
        /// <summary>
        /// Holds the suggested file name; btnSpeichernUnter_Click offers this text as the name in
        /// the save dialog.
        /// </summary>
        private Label lblDateiName;
        private RadioButton rbtPortalCustom;
        /// <summary>
        /// Hidden in the designer; its click handler writes one fixed test set to the desktop.
        /// </summary>
        private Button btnTest;
        /// <summary>
        /// Uses the same "KOSY3_" name fragment as KOSY3, and the navigation fixes its size to A5.
        /// </summary>
        private RadioButton rbtKOSY3lowcost;
        private RichTextBox rtbAnweisungKOSYtype;
        private RichTextBox rtbWelcome;
        private RichTextBox rtbKOSYtype;
        private RichTextBox rtbAnweisungIFtype;
        private RichTextBox rtbAnweisungSIZEtype;
        private RichTextBox rtbAnweisungBAEtype;
        private RichTextBox rtbIFtype;
        private RichTextBox rtbSIZEtype;
        private RichTextBox rtbBAEtype;
        private RichTextBox rtbAnweisungSpeichern;
        private RichTextBox rtbAnweisungSpeichernUnter;
        /// <summary>
        /// Counterpart of cbxSpeichernOhneKopie for the save-as path: when checked, no copy goes
        /// into "Default" next to the chosen file.
        /// </summary>
        private CheckBox cbxSpeichernUnterOhneKopie;
        private Label lblAktuelleKonfiguration;
        private RadioButton rbtKOSY1;

        /// <summary>
        /// Sets the default name fragments, builds the controls and the page array, and prepares
        /// the description boxes. The defaults are checked, the radio-button list is built and the
        /// parameter set is loaded only later, in frmAssistent_Load.
        /// </summary>
        public frmAssistentParameterDatei()
        {
            // Replaced by -1 in frmAssistent_Load before the user can navigate.
            this.panelCounter = 0;
            this.myIniDatei = new IniDatei();
            this.myFIE = new FileImportExport();
            this.strAnzKOSYtype = "KOSY3_";
            // These initial fragments match SetzeAuswahlVorgabe: KOSY3, IF6, A4 and the milling
            // motor.
            this.strAnzIFtype = "IF6_";
            this.strAnzSIZEtype = "A4_";
            this.strAnzBAEtype = "UniFraesMot";
            this.components = null;
            this.InitializeComponent();
            // Runs after InitializeComponent so the parameter struct is initialised before any
            // handler can use it.
            FileImportExport.InitialisiereParameterStruct(ref DAT.A.MachineParamStruct);
            // Welcome sits last, at 5, so that counting up from -1 reaches the controller step at
            // 0 first.
            this.myPanels = new Panel[6];
            this.myPanels[0] = this.pnlKOSYtype;
            this.myPanels[1] = this.pnlSIZEtype;
            this.myPanels[2] = this.pnlIFtype;
            this.myPanels[3] = this.pnlBAEtype;
            this.myPanels[4] = this.pnlSpeichern;
            // frmAssistent_Load shows this page first, but neither navigation button ever sets the
            // counter to this index: "weiter" stops at 4 and "zurück" stops at 0.
            this.myPanels[5] = this.pnlWelcome;
            // Stays empty until frmAssistent_Load collects the buttons, so SetRadioButtonColor
            // colours nothing before that.
            this.myRadioButtons = new ArrayList();
            // Makes every description and instruction box read-only, including the welcome text,
            // which the designer already sets read-only.
            this.rtbAnweisungSpeichernUnter.ReadOnly = this.rtbAnweisungSpeichern.ReadOnly = this.rtbAnweisungBAEtype.ReadOnly = this.rtbAnweisungIFtype.ReadOnly = this.rtbAnweisungSIZEtype.ReadOnly = this.rtbAnweisungKOSYtype.ReadOnly = this.rtbBAEtype.ReadOnly = this.rtbIFtype.ReadOnly = this.rtbSIZEtype.ReadOnly = this.rtbKOSYtype.ReadOnly = this.rtbWelcome.ReadOnly = true;
            // Gives all of these boxes the white background that the designer sets for the welcome
            // text.
            this.rtbAnweisungSpeichernUnter.BackColor = this.rtbAnweisungSpeichern.BackColor = this.rtbAnweisungBAEtype.BackColor = this.rtbAnweisungIFtype.BackColor = this.rtbAnweisungSIZEtype.BackColor = this.rtbAnweisungKOSYtype.BackColor = this.rtbBAEtype.BackColor = this.rtbIFtype.BackColor = this.rtbSIZEtype.BackColor = this.rtbKOSYtype.BackColor = this.rtbWelcome.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Leaves without saving and clears the static selection lists for the same reason as in
        /// btnBeenden_Click.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            ClearAllTypes();
            Close();
        }

        /// <summary>
        /// Empties the controller, interface, size and tool-unit lists but leaves allUAxisType as
        /// it is. The MCS and KOSY1 branches of the controller handler call it before refilling all
        /// four lists with their fixed values.
        /// </summary>
        public void ClearAllTypes()
        {
            IniDatei.allKosyType.Clear();
            IniDatei.allIFType.Clear();
            IniDatei.allSizeType.Clear();
            IniDatei.allBaeType.Clear();
        }

        /// <summary>
        /// Prepares the form on each load: it shrinks the form to wizard size, sets up the save
        /// dialog, checks the defaults, shows the welcome page, collects the radio buttons and
        /// loads the default parameter set.
        /// </summary>
        private void frmAssistent_Load(object sender, EventArgs e)
        {
            // Every panel is moved to the same origin and size, so only the one made visible is
            // seen. The designer spreads them over a much larger client area.
            Bounds = new System.Drawing.Rectangle(0, 0, 600, 410);
            // Each of the six pages gets the same 570×300 area at the top left, which leaves room
            // below for the file-name label and the buttons.
            foreach (Control control in myPanels)
                control.Bounds = new System.Drawing.Rectangle(0, 0, 570, 300);
            // Overrides the filter and title set in the designer.
            sfdParameterDatei.Filter = "Parameter-Datei (*.ini)|*.ini|Alle Dateien (*.*)|*.*";
            sfdParameterDatei.Title = "Parameter-Datei speichern";
            // Only a placeholder; btnSpeichernUnter_Click replaces it with the label's file name
            // before showing the dialog.
            sfdParameterDatei.FileName = "*.ini";
            sfdParameterDatei.FilterIndex = 0;
            sfdParameterDatei.DefaultExt = "ini";
            // With AddExtension set, a name typed without an extension gets ".ini" from
            // DefaultExt.
            sfdParameterDatei.AddExtension = true;

            // Starts before the first step: the first "weiter" click raises this to 0, the
            // controller step.
            panelCounter = -1;
            // The welcome page has nothing to go back to, and "Beenden" waits until a save has
            // happened.
            btnZurueck.Enabled = false;
            btnBeenden.Enabled = false;
            // Defaults are checked before the radio-button list is built and coloured below, so
            // the first highlight and file name match the defaults.
            SetzeAuswahlVorgabe();
            // SetzeTexte fills only captions, buttons and instruction boxes, so running it after
            // the defaults keeps the descriptions that the handlers have just written.
            SetzeTexte();
            // Hides the other five pages; the counter stays at -1 while the welcome page is on
            // screen.
            SetzePanelSichtbar(pnlWelcome);
            // Walks exactly three levels, form → Panel → GroupBox → RadioButton. A radio button
            // placed anywhere else is not collected and gets no highlight.
            foreach (Control control1 in Controls)
            {
                if (control1 is Panel)
                {
                    foreach (Control control2 in control1.Controls)
                    {
                        if (control2 is GroupBox)
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                if (control3 is RadioButton)
                                {
                                    myRadioButtons.Add(control3);
                                }
                            }
                        }
                    }
                }
            }
            // The handlers fired by SetzeAuswahlVorgabe ran while myRadioButtons was still empty,
            // so this first call is what greys the default buttons. It also rewrites the label,
            // which for the defaults reads KOSY3_A4_IF6_UniFraesMot.ini.
            SetRadioButtonColorAndFileName();
            // Replaces the struct initialised in the constructor with the default parameter set
            // before anything is saved.
            DAT.A.MachineParamStruct = DAT.A.DefaultParams;
            // XYZ is added here, separate from the selections that ClearAllTypes clears, which
            // does not touch this list.
            IniDatei.allUAxisType.Add(UAxisType.XYZ);
        }

        /// <summary>
        /// Writes seven fixed combinations of controller, size, interface and tool unit into a
        /// folder on the desktop, with one GeneriereTestDatei call per combination. The KOSY2 rows
        /// pass IFtype.IF4older as the interface, whereas the wizard's own KOSY2 path stores
        /// IFtype.unbekannt.
        /// </summary>
        private void GeneriereTestDateien()
        {
            // The folder name is combined with the desktop path and ends in a separator, so it
            // names a directory inside the desktop folder.
            var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            var testDir = Path.Combine(desktopPath, "nccad8-Parameter-Dateien\\");

            GeneriereTestDatei(KOSYtype.Kosy2, SIZEtype.A4, IFtype.IF4older, BAEtype.UniFraesMot, testDir);
            GeneriereTestDatei(KOSYtype.Kosy2, SIZEtype.A3, IFtype.IF4older, BAEtype.UniFraesMot, testDir);
            GeneriereTestDatei(KOSYtype.Kosy3, SIZEtype.A4, IFtype.IF6, BAEtype.UniFraesMot, testDir);
            GeneriereTestDatei(KOSYtype.Kosy3, SIZEtype.A3, IFtype.IF6, BAEtype.Cachse, testDir);
            GeneriereTestDatei(KOSYtype.Kosy3, SIZEtype.A4, IFtype.IF5M128, BAEtype.UniFraesMot, testDir);
            GeneriereTestDatei(KOSYtype.Kosy3, SIZEtype.A3, IFtype.IF5M128, BAEtype.Cachse, testDir);
            // SIZEtype.A5long appears only in this list; none of the wizard's size buttons maps to
            // it.
            GeneriereTestDatei(KOSYtype.Kosy2, SIZEtype.A5long, IFtype.IF5M128, BAEtype.Cachse, testDir);
        }

        /// <summary>
        /// Builds one file for a fixed combination. The machine choice is reset before and after,
        /// so neither the wizard's current choice nor this combination remains in the static lists.
        /// </summary>
        private void GeneriereTestDatei(KOSYtype kt, SIZEtype st, IFtype it, BAEtype bt, string pfad)
        {
            // Starts from the reset state, so entries from the wizard's current choice do not mix
            // into this combination.
            IniDatei.ResetMaschinenWahl();
            // Added after the reset, matching the axis entry that frmAssistent_Load adds for the
            // wizard.
            IniDatei.allUAxisType.Add(UAxisType.XYZ);
            IniDatei.allKosyType.Add(kt);
            IniDatei.allIFType.Add(it);
            IniDatei.allSizeType.Add(st);
            IniDatei.allBaeType.Add(bt);
            // The four lists filled just above are the machine choice that is written into pfad.
            myIniDatei.GeneriereIniDateienForParamStruct(pfad, false, false, false, true, false);
            IniDatei.ResetMaschinenWahl();
        }

        /// <summary>
        /// Fills the captions and instruction boxes from the localised text tables. Both string
        /// keys and numeric keys go through TexteNccad.GetText, and the numbered RTF instructions
        /// come from Texte.GetTextAPD_allgemein.
        /// </summary>
        private void SetzeTexte()
        {
            this.Text = TexteNccad.GetText("HHS504");
            lblAktuelleKonfiguration.Text = TexteNccad.GetText("HHS503");
            btnAbbrechen.Text = TexteNccad.GetText(4318);
            btnNeueMaschine.Text = TexteNccad.GetText("hhs500");
            btnZurueck.Text = TexteNccad.GetText("hhs501");
            btnWeiter.Text = TexteNccad.GetText("hhs502");
            btnBeenden.Text = TexteNccad.GetText(4583);
            this.rtbWelcome.Rtf = Texte.GetTextAPD_allgemein(1);
            this.rtbAnweisungKOSYtype.Rtf = Texte.GetTextAPD_allgemein(2);
            this.rtbAnweisungSIZEtype.Rtf = Texte.GetTextAPD_allgemein(3);
            this.rtbAnweisungIFtype.Rtf = Texte.GetTextAPD_allgemein(4);
            this.rtbAnweisungBAEtype.Rtf = Texte.GetTextAPD_allgemein(5);
            this.rtbAnweisungSpeichern.Rtf = Texte.GetTextAPD_allgemein(6);
            this.rtbAnweisungSpeichernUnter.Rtf = Texte.GetTextAPD_allgemein(7);
            this.gbx1KOSYtype.Text = TexteNccad.GetText("HHS505");
            this.gbx1SIZEtype.Text = TexteNccad.GetText("HHS506");
            this.gbx1IFtype.Text = TexteNccad.GetText("HHS507");
            this.gbx1BAEtype.Text = TexteNccad.GetText("HHS508");
            // Only the captions of KOSY1, the custom size and the tool units are localised here;
            // the other radio buttons keep their designer texts.
            this.rbtKOSY1.Text = TexteNccad.GetText("HHS510");
            this.rbtCustom.Text = TexteNccad.GetText("HHS511");
            this.rbtCachse.Text = TexteNccad.GetText(5290);
            this.rbtHPCachse.Text = TexteNccad.GetText(5291);
            this.rbtUniFraesMot.Text = TexteNccad.GetText(5293);
            this.rbtOsada.Text = TexteNccad.GetText(5295);
            this.rbtSFS.Text = TexteNccad.GetText(5296);
            this.rbtDSS.Text = TexteNccad.GetText(5297);
            this.btnSpeichern.Text = TexteNccad.GetText(8414);
            this.btnSpeichernUnter.Text = TexteNccad.GetText(8415);
            // Both "ohne Kopie" boxes share one caption key.
            this.cbxSpeichernOhneKopie.Text = TexteNccad.GetText("HHS509");
            this.cbxSpeichernUnterOhneKopie.Text = TexteNccad.GetText("HHS509");
        }

        /// <summary>
        /// Resets the form to the default machine KOSY3, IF6, A4, universal milling motor. The name
        /// fragments are set here as well, because checking a button that is already checked raises
        /// no CheckedChanged.
        /// </summary>
        private void SetzeAuswahlVorgabe()
        {
            this.strAnzKOSYtype = "KOSY3_";
            this.strAnzIFtype = "IF6_";
            this.strAnzSIZEtype = "A4_";
            this.strAnzBAEtype = "UniFraesMot";
            // KOSY3 is checked before IF6 because IFtype_CheckedChanged reads allKosyType[0],
            // which the controller handler fills. In the reverse order the interface handler could
            // index an empty list on the first load.
            this.rbtKOSY3.Checked = true;
            this.rbtIF6.Checked = true;
            // Checking A4 runs CheckSIZEtype, which needs the controller checked above in order to
            // pick the KOSY3 picture and text.
            this.rbtA4.Checked = true;
            this.rbtUniFraesMot.Checked = true;
        }

        /// <summary>
        /// Hides every step and shows one. Entering the size, interface or tool-unit step
        /// re-applies the rules that depend on the chosen controller, because the controller may
        /// have changed since that step was last shown.
        /// </summary>
        private void SetzePanelSichtbar(Panel panel)
        {
            for (int index = 0; index < this.myPanels.Length; ++index)
                this.myPanels[index].Visible = false;
            panel.Visible = true;
            // Example: after a switch from KOSY2 to KOSY3 and a return to the size step,
            // CheckSIZEtype replaces the KOSY2 picture and text with the KOSY3 ones.
            if (panel.Equals((object)this.pnlSIZEtype))
                this.CheckSIZEtype();
            // Entering the interface step through CheckKosy2IF also restores the "IF6_" fragment
            // that the KOSY2 handler emptied.
            if (panel.Equals((object)this.pnlIFtype))
                this.CheckKosy2IF();
            if (!panel.Equals((object)this.pnlBAEtype))
                return;
            this.CheckKosy2Bae();
        }

        /// <summary>
        /// KOSY2 has no interface choice: all interface buttons are disabled and the interface part
        /// of the file name is empty, for example KOSY2_A4_UniFraesMot.ini. For other controllers,
        /// IF6 is checked if none is.
        /// </summary>
        private void CheckKosy2IF()
        {
            // Reads the controller from the radio button rather than from allKosyType.
            if (this.rbtKOSY2.Checked)
            {
                this.rbtIF6.Enabled = false;
                this.rbtIF5M128.Enabled = false;
                this.rbtIF5M64.Enabled = false;
                this.strAnzIFtype = "";
            }
            else
            {
                this.rbtIF6.Enabled = true;
                this.rbtIF5M128.Enabled = true;
                this.rbtIF5M64.Enabled = true;
                // A button that is already checked raises no CheckedChanged, so the handler is
                // called directly to rebuild the interface list and fragment; it does not read the
                // sender. If no button is checked, checking IF6 raises the event, which does the
                // same rebuild.
                if (this.rbtIF5M64.Checked || this.rbtIF5M128.Checked || this.rbtIF6.Checked)
                    this.IFtype_CheckedChanged((object)this, EventArgs.Empty);
                else
                    this.rbtIF6.Checked = true;
            }
        }

        /// <summary>
        /// With KOSY2 both C-axis units are disabled and unchecked. The universal milling motor is
        /// then checked if none of the listed units remains checked, so a unit is chosen on this
        /// step.
        /// </summary>
        private void CheckKosy2Bae()
        {
            // Example: with KOSY2 and the C-Achse chosen earlier, both C-axis buttons end up
            // unchecked and disabled, and the check below then selects the milling motor.
            if (this.rbtKOSY2.Checked)
            {
                this.rbtCachse.Enabled = false;
                this.rbtCachse.Checked = false;
                this.rbtHPCachse.Enabled = false;
                this.rbtHPCachse.Checked = false;
            }
            else
            {
                // Other controllers get both C-axis units back, and their checked state is left as
                // it was.
                this.rbtCachse.Enabled = true;
                this.rbtHPCachse.Enabled = true;
            }
            if (this.rbtCachse.Checked || this.rbtHPCachse.Checked || (this.rbtUniFraesMot.Checked || this.rbtSFS.Checked) || this.rbtDSS.Checked)
                return;
            this.rbtUniFraesMot.Checked = true;
        }

        /// <summary>
        /// Moves forward one step and skips the steps that a controller does not use. Each skip
        /// writes panelCounter directly, so the next click continues from the page actually shown.
        /// </summary>
        private void btnWeiter_Click(object sender, EventArgs e)
        {
            // The counter moves first, and the switch then corrects it for skipped pages;
            // ZeigePanel shows whatever value remains.
            ++this.panelCounter;
            // Every forward move leaves a page to return to, so "zurück" is enabled.
            this.btnZurueck.Enabled = true;
            switch (this.panelCounter)
            {
                // Reaching the controller step from the welcome page needs no adjustment.
                case -1:
                case 0:
                    break;
                // Entering the size step. KOSY3 has no "massiv" A3/A4 variants: a checked massiv
                // size falls back to the plain size and the massiv buttons are hidden.
                case 1:
                    // This rule is applied on the way into the size step, before the page is
                    // shown. For any other controller the massiv buttons become visible again.
                    if (this.rbtKOSY3.Checked && this.rbtA3massiv.Checked)
                        this.rbtA3.Checked = true;
                    this.rbtA3massiv.Visible = !this.rbtKOSY3.Checked;
                    if (this.rbtKOSY3.Checked && this.rbtA4massiv.Checked)
                        this.rbtA4.Checked = true;
                    this.rbtA4massiv.Visible = !this.rbtKOSY3.Checked;
                    // These controllers have a fixed size, so the size step is skipped. KOSY3
                    // LowCost continues at the interface step with A5, MCS at the interface step
                    // with a custom size. KOSY1 goes straight to saving with A4 and the milling
                    // motor.
                    if (this.rbtKOSY3lowcost.Checked)
                    {
                        // Example for KOSY3 LowCost: the counter goes from 0 to 1, is set to 2
                        // here, and the interface page is shown with A5 checked.
                        this.panelCounter = 2;
                        this.rbtA5.Checked = true;
                        break;
                    }
                    if (this.rbtMCS.Checked)
                    {
                        // Example for MCS: the interface page comes next, and case 3 later skips
                        // the tool-unit page as well.
                        this.panelCounter = 2;
                        this.rbtCustom.Checked = true;
                        this.rbtUniFraesMot.Checked = true;
                        break;
                    }
                    if (this.rbtKOSY1.Checked)
                    {
                        // Example for KOSY1: the wizard jumps from the controller page straight to
                        // the save page at 4. "weiter" stays enabled here; the next click takes
                        // the counter to 5, where the default branch holds it at 4 and disables
                        // the button.
                        this.panelCounter = 4;
                        this.rbtA4.Checked = true;
                        this.rbtUniFraesMot.Checked = true;
                        break;
                    }
                    break;
                // Entering the interface step. KOSY2 and KOSY1 have no interface choice and
                // continue at the tool-unit step.
                case 2:
                    // Example for KOSY2: after the size page the counter goes 1 → 2 → 3, and the
                    // tool-unit page follows.
                    if (!this.rbtKOSY2.Checked && !this.rbtKOSY1.Checked)
                        break;
                    this.panelCounter = 3;
                    break;
                // Entering the tool-unit step. MCS and KOSY1 use only the milling motor and
                // continue at the save step.
                case 3:
                    // Example for MCS: coming from the interface page the counter goes 2 → 3 → 4,
                    // with the milling motor checked as the only unit MCS uses.
                    if (!this.rbtMCS.Checked && !this.rbtKOSY1.Checked)
                        break;
                    this.panelCounter = 4;
                    this.rbtUniFraesMot.Checked = true;
                    break;
                // 4 is the last step: "weiter" is disabled and the counter is held at 4, so it
                // never reaches the welcome page at 5.
                default:
                    // An ordinary step from 3 to 4 also lands here, so "weiter" is disabled as
                    // soon as the save page appears that way.
                    this.btnWeiter.Enabled = false;
                    this.panelCounter = 4;
                    break;
            }
            // Shows the page for the corrected counter and runs SetzePanelSichtbar's entry rules
            // for it.
            this.ZeigePanel(this.panelCounter);
        }

        /// <summary>
        /// Mirror of btnWeiter_Click: goes back one step and skips the same pages in the other
        /// direction. Going back always re-enables "weiter" and disables "Beenden" until the next
        /// save.
        /// </summary>
        private void btnZurueck_Click(object sender, EventArgs e)
        {
            --this.panelCounter;
            this.btnWeiter.Enabled = true;
            this.btnBeenden.Enabled = false;
            switch (this.panelCounter)
            {
                // Back onto the size step. For controllers with a fixed size this jumps to the
                // controller step and re-applies the fixed size.
                case 1:
                    // Example for KOSY3 LowCost from the interface page: the counter goes 2 → 1 →
                    // 0, A5 is checked again and the controller page appears.
                    if (this.rbtKOSY3lowcost.Checked)
                    {
                        this.panelCounter = 0;
                        this.rbtA5.Checked = true;
                        break;
                    }
                    if (this.rbtMCS.Checked)
                    {
                        this.panelCounter = 0;
                        this.rbtCustom.Checked = true;
                        break;
                    }
                    if (this.rbtKOSY1.Checked)
                    {
                        this.panelCounter = 0;
                        this.rbtA4.Checked = true;
                        break;
                    }
                    break;
                // Back onto the interface step. KOSY2 has none, so this goes on to the size step.
                case 2:
                    // Example for KOSY2 from the tool-unit page: the counter goes 3 → 2 → 1 and
                    // lands on the size page.
                    if (!this.rbtKOSY2.Checked)
                        break;
                    this.panelCounter = 1;
                    break;
                // Back onto the tool-unit step. MCS lands on the interface step and KOSY1 on the
                // controller step, matching where each entered the flow.
                case 3:
                    // Example for MCS from the save page: the counter goes 4 → 3 → 2, which is the
                    // interface page.
                    if (this.rbtMCS.Checked)
                    {
                        this.panelCounter = 2;
                        break;
                    }
                    // Example for KOSY1 from the save page: the counter goes 4 → 3 → 0.
                    if (!this.rbtKOSY1.Checked)
                        break;
                    this.panelCounter = 0;
                    break;
                // At 0 or below the counter is held at the controller step and "zurück" is
                // disabled. The welcome page is never shown again through this button.
                default:
                    // Example from the controller page: the counter goes 0 → -1, falls into this
                    // branch and is set back to 0.
                    this.btnZurueck.Enabled = false;
                    this.panelCounter = 0;
                    break;
            }
            this.ZeigePanel(this.panelCounter);
        }

        /// <summary>
        /// An index outside myPanels throws IndexOutOfRangeException. It is reported in a message
        /// box instead of ending the form.
        /// </summary>
        private void ZeigePanel(int pnlCnt)
        {
            try
            {
                this.SetzePanelSichtbar(this.myPanels[pnlCnt]);
            }
            catch (Exception ex)
            {
                // Only the message is shown. The page that was visible stays as it was, because
                // the exception happens before SetzePanelSichtbar is called.
                MessageBox.Show("FEHLER\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Starts another machine. SetzeAuswahlVorgabe must come before the colour and name
        /// refresh, so the label shows the default name again.
        /// </summary>
        private void btnNeueMaschine_Click(object sender, EventArgs e)
        {
            this.SetzeAuswahlVorgabe();
            // Also shows the controller page with the navigation buttons in their starting state.
            this.ResetAuswahl();
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// Goes to the controller step rather than the welcome page. "Beenden" stays disabled until
        /// the next save.
        /// </summary>
        private void ResetAuswahl()
        {
            // Puts the counter on the controller page, so the next "weiter" goes to the size step.
            this.panelCounter = 0;
            // Re-enabled because reaching the save page disables it.
            this.btnWeiter.Enabled = true;
            this.btnZurueck.Enabled = false;
            this.btnBeenden.Enabled = false;
            this.SetzePanelSichtbar(this.pnlKOSYtype);
        }

        /// <summary>
        /// Called at the end of every selection handler and once at load, so the highlight and the
        /// name follow each change.
        /// </summary>
        private void SetRadioButtonColorAndFileName()
        {
            this.SetRadioButtonColor();
            this.SetFileName();
        }

        /// <summary>
        /// Example with the defaults: "KOSY3_" + "A4_" + "IF6_" + "UniFraesMot" + ".ini" gives
        /// KOSY3_A4_IF6_UniFraesMot.ini. The tool-unit fragment has no trailing underscore, and an
        /// empty interface fragment drops that part.
        /// </summary>
        private void SetFileName()
        {
            // Example for KOSY1: "KOSY1_" + "A4_" + "" + "UniFraesMot" + ".ini" gives
            // KOSY1_A4_UniFraesMot.ini.
            this.lblDateiName.Text = this.strAnzKOSYtype + this.strAnzSIZEtype + this.strAnzIFtype + this.strAnzBAEtype + ".ini";
        }

        /// <summary>
        /// Greys the checked button in each group. This is called after every selection change, so
        /// exactly the current choices stay highlighted.
        /// </summary>
        private void SetRadioButtonColor()
        {
            // Visits only the buttons gathered at load; unchecked ones get the system control
            // colour back.
            foreach (RadioButton radioButton in this.myRadioButtons)
            {
                if (radioButton.Checked)
                    radioButton.BackColor = System.Drawing.Color.LightGray;
                else
                    radioButton.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Has the same body as KOSYtype_CheckedChanged: it rebuilds the controller list and sets
        /// the controller picture, text and name fragment from the checked button.
        /// </summary>
        private void KOSYtype_CheckedChanged__(object sender, EventArgs e)
        {
            IniDatei.allKosyType.Clear();
            if (this.strAnzBAEtype.Equals("Relais6"))
                this.strAnzBAEtype = "UniFraesMot";
            if (this.rbtKOSY3.Checked)
            {
                IniDatei.allKosyType.Add(KOSYtype.Kosy3);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(5);
                this.strAnzKOSYtype = "KOSY3_";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(1);
            }
            else if (this.rbtKOSY3lowcost.Checked)
            {
                IniDatei.allKosyType.Add(KOSYtype.Kosy3LowCost);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(2);
                this.strAnzKOSYtype = "KOSY3_";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(2);
            }
            else if (this.rbtMCS.Checked)
            {
                this.ClearAllTypes();
                IniDatei.allKosyType.Add(KOSYtype.MCS);
                IniDatei.allIFType.Add(IFtype.IF6);
                IniDatei.allSizeType.Add(SIZEtype.custom);
                IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
                this.pbxKOSYtype.Image = ImageMaschine.GetImage(2);
                this.strAnzKOSYtype = "MCS_";
                this.strAnzSIZEtype = "Custom_";
                this.strAnzBAEtype = "Relais6";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(3);
            }
            else if (this.rbtKOSY2.Checked)
            {
                IniDatei.allKosyType.Add(KOSYtype.Kosy2);
                IniDatei.allIFType.Clear();
                IniDatei.allIFType.Add(IFtype.unbekannt);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(9);
                this.strAnzKOSYtype = "KOSY2_";
                this.strAnzIFtype = "";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(4);
            }
            else if (this.rbtKOSY1.Checked)
            {
                this.ClearAllTypes();
                IniDatei.allKosyType.Add(KOSYtype.Kosy1);
                IniDatei.allSizeType.Add(SIZEtype.A4);
                IniDatei.allIFType.Clear();
                IniDatei.allIFType.Add(IFtype.unbekannt);
                IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(9);
                this.strAnzKOSYtype = "KOSY1_";
                this.strAnzIFtype = "";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(5);
            }
            else
            {
                IniDatei.allIFType.Clear();
                IniDatei.allKosyType.Add(KOSYtype.unbekannt);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(5);
                this.strAnzKOSYtype = "KOSY3_";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(0);
            }
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// Indexes allKosyType[0], so the controller list must hold an entry before any interface
        /// button changes. The controller handler always adds one.
        /// </summary>
        private void IFtype_CheckedChanged(object sender, EventArgs e)
        {
            // Cleared first, so the list holds at most one interface after each run.
            IniDatei.allIFType.Clear();
            // For KOSY2, the interface list is left empty and the file name is not refreshed.
            if (IniDatei.allKosyType[0].Equals((object)KOSYtype.Kosy2))
                return;
            // Each branch sets the list entry, picture, name fragment and description for one
            // interface.
            if (this.rbtIF6.Checked)
            {
                IniDatei.allIFType.Add(IFtype.IF6);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "IF6_";
                this.rtbIFtype.Rtf = Texte.GetTextAPD_IFtype(1);
            }
            else if (this.rbtIF5M128.Checked)
            {
                IniDatei.allIFType.Add(IFtype.IF5M128);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                // Both IF5 variants share this fragment, so IF5M128 and IF5M64 both give, for
                // example, KOSY3_A4_IF5_UniFraesMot.ini.
                this.strAnzIFtype = "IF5_";
                this.rtbIFtype.Rtf = Texte.GetTextAPD_IFtype(2);
            }
            else if (this.rbtIF5M64.Checked)
            {
                IniDatei.allIFType.Add(IFtype.IF5M64);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "IF5_";
                this.rtbIFtype.Rtf = Texte.GetTextAPD_IFtype(3);
            }
            else
            {
                // An interface list that falls through to here receives a controller value, not an
                // interface value.
                IniDatei.allIFType.Add(KOSYtype.unbekannt);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "";
                this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
            }
            // Example: a switch from IF6 to IF5M128 changes the label from
            // KOSY3_A4_IF6_UniFraesMot.ini to KOSY3_A4_IF5_UniFraesMot.ini.
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// Every size button uses this handler. The logic sits in CheckSIZEtype so that entering
        /// the size page can run it too.
        /// </summary>
        private void SIZEtype_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckSIZEtype();
        }

        /// <summary>
        /// Shared by the size buttons and by entry into the size step. Image and description depend
        /// on both the size and the current controller.
        /// </summary>
        private void CheckSIZEtype()
        {
            // MCS keeps the custom size set by the controller handler, and no size button changes
            // it.
            if (this.rbtMCS.Checked)
                return;
            // Cleared so the list holds one size after this run.
            IniDatei.allSizeType.Clear();
            // Each size branch sets the list entry and name fragment, then picks the picture and
            // description by controller: one text for KOSY3, one for KOSY2, and the general text
            // for any other controller.
            if (this.rbtA5.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A5);
                this.strAnzSIZEtype = "A5_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(3);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(301);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(8);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(201);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(3);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA4.Checked)
            {
                this.strAnzSIZEtype = "A4_";
                IniDatei.allSizeType.Add(SIZEtype.A4);
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(5);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(302);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(9);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(202);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(5);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA4massiv.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A4massiv);
                // Example: KOSY2 with A4 massiv gives KOSY2_A4massiv_UniFraesMot.ini, because
                // KOSY2's interface fragment is empty.
                this.strAnzSIZEtype = "A4massiv_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(5);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(303);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(11);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(203);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(5);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA3.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A3);
                this.strAnzSIZEtype = "A3_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(4);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(304);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(10);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(204);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(4);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA3massiv.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A3massiv);
                this.strAnzSIZEtype = "A3massiv_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(4);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(305);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(12);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(205);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(4);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA3massivBreit.Checked)
            {
                // This size gets a different name fragment per controller: KOSY2 gives
                // "A3massivlang_", all others "A3lang_".
                IniDatei.allSizeType.Add(SIZEtype.A3long);
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(7);
                    this.strAnzSIZEtype = "A3lang_";
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(306);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(34);
                    this.strAnzSIZEtype = "A3massivlang_";
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(206);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(7);
                    this.strAnzSIZEtype = "A3lang_";
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA1emc.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A1emc);
                this.strAnzSIZEtype = "A1emc_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(19);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(307);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(25);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(207);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(19);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA1massiv.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A1massiv);
                this.strAnzSIZEtype = "A1massiv_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(1);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(308);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(35);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(208);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(1);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtA1portal.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.A1portal);
                this.strAnzSIZEtype = "A1portal_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(1);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(309);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(24);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(209);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(1);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbt300.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.Portal300);
                this.strAnzSIZEtype = "Portal300_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(20);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(310);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(26);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(210);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(20);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbt600.Checked)
            {
                // The portal sizes follow the same pattern; for example, KOSY3 with Portal 600
                // gives KOSY3_Portal600_IF6_UniFraesMot.ini.
                IniDatei.allSizeType.Add(SIZEtype.Portal600);
                this.strAnzSIZEtype = "Portal600_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(21);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(311);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(27);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(211);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(21);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbt900.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.Portal900);
                this.strAnzSIZEtype = "Portal900_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(22);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(312);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(28);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(212);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(22);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbt1200.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.Portal1200);
                this.strAnzSIZEtype = "Portal1200_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(23);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(313);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(29);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(213);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(23);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else if (this.rbtPortalCustom.Checked)
            {
                IniDatei.allSizeType.Add(SIZEtype.PortalCustom);
                this.strAnzSIZEtype = "PortalCustom_";
                if (this.rbtKOSY3.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(33);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(314);
                }
                else if (this.rbtKOSY2.Checked)
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(32);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(214);
                }
                else
                {
                    this.pbxSIZEtype.Image = ImageMachineMELLADOR.GetImage(33);
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
                }
            }
            else
            {
                // In this fallback, the size list receives the custom size.
                IniDatei.allSizeType.Add(SIZEtype.custom);
                // The "kundenspezifisch" button has no branch above, so checking it lands here,
                // giving for example KOSY3_Custom_IF6_UniFraesMot.ini.
                this.strAnzSIZEtype = "Custom_";
                // The fallback uses the general machine image whatever the controller is.
                this.pbxSIZEtype.Image = ImageMaschine.GetImage(2);
                // KOSY2 gets its own custom-size text, and every other controller that reaches
                // this point gets the other one.
                if (this.rbtKOSY2.Checked)
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(215);
                else
                    this.rtbSIZEtype.Rtf = Texte.GetTextAPD_KOSYsize(315);
            }
            // Runs after every size branch, so the label reflects the fragment that was just set.
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// Builds the tool-unit description from numbered text entries. The first line is followed
        /// by a blank line, and each later line except the last ends in "\n".
        /// </summary>
        private void BAEtype_CheckedChanged(object sender, EventArgs e)
        {
            // Collects the description text, which stays empty only in the fallback branch.
            string str = "";
            // Cleared so the list holds one tool unit after this run.
            IniDatei.allBaeType.Clear();
            // Each branch sets the list entry, name fragment, picture and group caption, then
            // assembles its description from numbered texts.
            if (this.rbtCachse.Checked)
            {
                IniDatei.allBaeType.Add(BAEtype.Cachse);
                // The fragment "Caxis" gives, for example, KOSY3_A3_IF6_Caxis.ini.
                this.strAnzBAEtype = "Caxis";
                this.pbxBAEtype.Image = ImageBAE.GetImage(1);
                this.gbx3BAEtype.Text = TexteNccad.GetText(5290);
                str = TexteNccad.GetText(5300) + "\n\n";
                str = str + TexteNccad.GetText(5301) + "\n";
                str = str + TexteNccad.GetText(5302) + "\n";
                str = str + TexteNccad.GetText(5303) + "\n";
                str = str + TexteNccad.GetText(5304) + "\n";
                str = str + TexteNccad.GetText(5305) + "\n";
                str += TexteNccad.GetText(5306);
            }
            else if (this.rbtHPCachse.Checked)
            {
                IniDatei.allBaeType.Add(BAEtype.HPC);
                this.strAnzBAEtype = "HPC";
                this.pbxBAEtype.Image = ImageBAE.GetImage(2);
                this.gbx3BAEtype.Text = TexteNccad.GetText(5291);
                str = TexteNccad.GetText(5307) + "\n\n";
                str = str + TexteNccad.GetText(5308) + "\n";
                str = str + TexteNccad.GetText(5302) + "\n";
                str = str + TexteNccad.GetText(5309) + "\n";
                str = str + TexteNccad.GetText(5310) + "\n";
                str = str + TexteNccad.GetText(5305) + "\n";
                str += TexteNccad.GetText(5306);
            }
            else if (this.rbtUniFraesMot.Checked)
            {
                IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
                // With MCS the milling-motor button stands for relay 6. The name fragment becomes
                // "Relais6", for example MCS_Custom_IF6_Relais6.ini.
                if (this.rbtMCS.Checked)
                {
                    this.strAnzBAEtype = "Relais6";
                    this.pbxBAEtype.Image = ImageBAE.GetImage(3);
                    this.gbx3BAEtype.Text = "Relais 6";
                    str = "Relais 6: -230V/800W";
                }
                else
                {
                    this.strAnzBAEtype = "UniFraesMot";
                    this.pbxBAEtype.Image = ImageBAE.GetImage(3);
                    this.gbx3BAEtype.Text = TexteNccad.GetText(5293);
                    str = TexteNccad.GetText(5311) + "\n\n";
                    str = str + TexteNccad.GetText(5312) + "\n";
                    str = str + TexteNccad.GetText(5313) + "\n";
                    str = str + TexteNccad.GetText(5314) + "\n";
                    str = str + TexteNccad.GetText(5315) + "\n";
                    str = str + TexteNccad.GetText(5316) + "\n";
                    str = str + TexteNccad.GetText(5317) + "\n";
                    str += TexteNccad.GetText(5318);
                }
            }
            else if (this.rbtOsada.Checked)
            {
                IniDatei.allBaeType.Add(BAEtype.Osada);
                this.strAnzBAEtype = "OSADA";
                this.pbxBAEtype.Image = ImageBAE.GetImage(4);
                this.gbx3BAEtype.Text = TexteNccad.GetText(5295);
                str = TexteNccad.GetText(5296) + "\n\n";
                str = str + TexteNccad.GetText(5301) + "\n";
                str = str + TexteNccad.GetText(5302) + "\n";
                str = str + TexteNccad.GetText(5320) + "\n";
                str = str + TexteNccad.GetText(5321) + "\n";
                str = str + TexteNccad.GetText(5322) + "\n";
                str = str + TexteNccad.GetText(5323) + "\n";
                str += TexteNccad.GetText(5324);
            }
            else if (this.rbtSFS.Checked)
            {
                IniDatei.allBaeType.Add(BAEtype.SFS);
                this.strAnzBAEtype = "SFS";
                this.pbxBAEtype.Image = ImageBAE.GetImage(5);
                this.gbx3BAEtype.Text = TexteNccad.GetText(5296);
                str = TexteNccad.GetText(5325) + "\n\n";
                str = str + TexteNccad.GetText(5301) + "\n";
                str = str + TexteNccad.GetText(5302) + "\n";
                str = str + TexteNccad.GetText(5326) + "\n";
                str = str + TexteNccad.GetText(5327) + "\n";
                str = str + TexteNccad.GetText(5328) + "\n";
                str = str + TexteNccad.GetText(5329) + "\n";
                str = str + TexteNccad.GetText(5323) + "\n";
                str += TexteNccad.GetText(5324);
            }
            else if (this.rbtDSS.Checked)
            {
                IniDatei.allBaeType.Add(BAEtype.DSS);
                this.strAnzBAEtype = "DSS";
                this.pbxBAEtype.Image = ImageBAE.GetImage(6);
                this.gbx3BAEtype.Text = TexteNccad.GetText(5297);
                str = TexteNccad.GetText(5330) + "\n\n";
                str = str + TexteNccad.GetText(5331) + "\n";
                str = str + TexteNccad.GetText(5332) + "\n";
                str = str + TexteNccad.GetText(5333) + "\n";
                str = str + TexteNccad.GetText(5334) + "\n";
                str = str + TexteNccad.GetText(5335) + "\n";
                str = str + TexteNccad.GetText(5336) + "\n";
                str = str + TexteNccad.GetText(5337) + "\n";
                str = str + TexteNccad.GetText(5338) + "\n";
                str = str + TexteNccad.GetText(5339) + "\n";
            }
            else
            {
                // Fallback for when no tool unit is checked: the list and the fragment fall back
                // to the milling motor, and the description ends up empty.
                IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
                this.strAnzBAEtype = "UniFraesMot";
                this.pbxBAEtype.Image = ImageBAE.GetImage(3);
                this.rtbBAEtype.Text = "";
            }
            // Overwrites any text set in the branches. An empty description also disables the box.
            this.rtbBAEtype.Text = str;
            this.rtbBAEtype.Enabled = this.rtbBAEtype.Text.Length > 0;
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// All controller buttons share this handler. Switching raises it twice, once for the
        /// button being unchecked and once for the one being checked. Because it reads the Checked
        /// states rather than the sender, the second call leaves the same result.
        /// </summary>
        private void KOSYtype_CheckedChanged(object sender, EventArgs e)
        {
            // Cleared here, and each branch below adds exactly one entry.
            IniDatei.allKosyType.Clear();
            // "Relais6" exists only as MCS's tool-unit name. When moving to another controller it
            // goes back to the milling motor's name, and MCS sets it again below.
            if (this.strAnzBAEtype.Equals("Relais6"))
                this.strAnzBAEtype = "UniFraesMot";
            // KOSY3 leaves the other lists as they are; the size, interface and tool-unit handlers
            // fill them when those pages are entered or changed.
            if (this.rbtKOSY3.Checked)
            {
                IniDatei.allKosyType.Add(KOSYtype.Kosy3);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(5);
                this.strAnzKOSYtype = "KOSY3_";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(1);
            }
            else if (this.rbtKOSY3lowcost.Checked)
            {
                // LowCost shares the "KOSY3_" fragment, so with its fixed A5 the label reads
                // KOSY3_A5_IF6_UniFraesMot.ini.
                IniDatei.allKosyType.Add(KOSYtype.Kosy3LowCost);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(2);
                this.strAnzKOSYtype = "KOSY3_";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(2);
            }
            else if (this.rbtMCS.Checked)
            {
                // MCS skips the size and tool-unit steps, so all four lists are refilled here with
                // its fixed interface, size and unit.
                this.ClearAllTypes();
                IniDatei.allKosyType.Add(KOSYtype.MCS);
                IniDatei.allIFType.Add(IFtype.IF6);
                IniDatei.allSizeType.Add(SIZEtype.custom);
                IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
                this.pbxKOSYtype.Image = ImageMaschine.GetImage(2);
                this.strAnzKOSYtype = "MCS_";
                // The size fragment is set directly because CheckSIZEtype returns early for MCS
                // and would not set it.
                this.strAnzSIZEtype = "Custom_";
                this.strAnzBAEtype = "Relais6";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(3);
            }
            else if (this.rbtKOSY2.Checked)
            {
                // KOSY2 has no interface: the interface list holds "unbekannt" and the name part
                // is emptied.
                IniDatei.allKosyType.Add(KOSYtype.Kosy2);
                IniDatei.allIFType.Clear();
                IniDatei.allIFType.Add(IFtype.unbekannt);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(9);
                this.strAnzKOSYtype = "KOSY2_";
                this.strAnzIFtype = "";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(4);
            }
            else if (this.rbtKOSY1.Checked)
            {
                // KOSY1 skips size, interface and tool unit, so every list is set here. This
                // matches the jump to the save step in btnWeiter_Click.
                this.ClearAllTypes();
                IniDatei.allKosyType.Add(KOSYtype.Kosy1);
                IniDatei.allSizeType.Add(SIZEtype.A4);
                IniDatei.allIFType.Clear();
                IniDatei.allIFType.Add(IFtype.unbekannt);
                IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(9);
                this.strAnzKOSYtype = "KOSY1_";
                this.strAnzIFtype = "";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(5);
            }
            else
            {
                // Reached only when none of the five controller buttons is checked. The list then
                // holds KOSYtype.unbekannt, and the name keeps the "KOSY3_" fragment.
                IniDatei.allIFType.Clear();
                IniDatei.allKosyType.Add(KOSYtype.unbekannt);
                this.pbxKOSYtype.Image = ImageMachineMELLADOR.GetImage(5);
                this.strAnzKOSYtype = "KOSY3_";
                this.rtbKOSYtype.Rtf = Texte.GetTextAPD_KOSYtype(0);
            }
            // Example: going from MCS back to KOSY3 turns "MCS_" into "KOSY3_" and "Relais6" into
            // "UniFraesMot", while "Custom_" stays until the size page is entered.
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// Has the same body as IFtype_CheckedChanged, including the early return for KOSY2.
        /// </summary>
        private void IFtype_CheckedChanged__(object sender, EventArgs e)
        {
            IniDatei.allIFType.Clear();
            if (IniDatei.allKosyType[0].Equals((object)KOSYtype.Kosy2))
                return;
            if (this.rbtIF6.Checked)
            {
                IniDatei.allIFType.Add(IFtype.IF6);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "IF6_";
                this.rtbIFtype.Rtf = Texte.GetTextAPD_IFtype(1);
            }
            else if (this.rbtIF5M128.Checked)
            {
                IniDatei.allIFType.Add(IFtype.IF5M128);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "IF5_";
                this.rtbIFtype.Rtf = Texte.GetTextAPD_IFtype(2);
            }
            else if (this.rbtIF5M64.Checked)
            {
                IniDatei.allIFType.Add(IFtype.IF5M64);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "IF5_";
                this.rtbIFtype.Rtf = Texte.GetTextAPD_IFtype(3);
            }
            else
            {
                IniDatei.allIFType.Add(KOSYtype.unbekannt);
                this.pbxIFtype.Image = ImageMaschine.GetImage(2);
                this.strAnzIFtype = "";
                this.rtbSIZEtype.Rtf = Texte.GetTextAPD_allgemein(0);
            }
            this.SetRadioButtonColorAndFileName();
        }

        /// <summary>
        /// Same as SIZEtype_CheckedChanged: it hands over to CheckSIZEtype.
        /// </summary>
        private void SIZEtype_CheckedChanged__(object sender, EventArgs e)
        {
            this.CheckSIZEtype();
        }

        /// <summary>
        /// Shown after each save to point to "Neue Maschine..." for the next machine.
        /// </summary>
        private void ZeigeHinweisWeitereMaschine()
        {
            var str = "Es können weitere Parameter-Dateien erstellt werden.\r\nBenutzen sie dazu den Knopf \"Neue Maschine...\".";
            MessageBox.Show(str, "Weitere Parameter-Dateien erstellen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Writes the files into the folder of the application's parameter file. Unless "ohne
        /// Kopie" is checked, a second set goes into its "Default" subfolder, written with the last
        /// flag set.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            var path = "";
            // Takes the folder part of DAT.A.AppParamPathFileName, so the files go next to that
            // file.
            path = Path.GetDirectoryName(DAT.A.AppParamPathFileName);
            // Writes the set for the current lists into that folder.
            myIniDatei.GeneriereIniDateienForParamStruct(path, false, false, false, false, false);
            if (!cbxSpeichernOhneKopie.Checked)
            {
                path = Path.Combine(path, "Default");
                // Differs from the first call only in the last flag.
                myIniDatei.GeneriereIniDateienForParamStruct(path, false, false, false, false, true);
            }
            // "Beenden" is enabled only after a save, so the wizard can be finished normally only
            // once files exist.
            btnBeenden.Enabled = true;
            ZeigeHinweisWeitereMaschine();
        }

        /// <summary>
        /// The dialog starts in the common application-data folder and suggests the name shown in
        /// the label.
        /// </summary>
        private void btnSpeichernUnter_Click(object sender, EventArgs e)
        {
            var path = "";
            var fileNameWithOutExtension = "";
            path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Lets the user type a name that does not exist yet.
            sfdParameterDatei.CheckFileExists = false;
            sfdParameterDatei.InitialDirectory = path;
            // Replaces the title set at load with one that asks for the target folder.
            sfdParameterDatei.Title = "Bitte wählen Sie das Speicher-Verzeichnis!";
            // Example: with the default choice the dialog proposes KOSY3_A4_IF6_UniFraesMot.ini.
            sfdParameterDatei.FileName = lblDateiName.Text;
            if (sfdParameterDatei.ShowDialog() == DialogResult.OK)
            {
                path = sfdParameterDatei.FileName;
                fileNameWithOutExtension = Path.GetFileNameWithoutExtension(path);
                // Cancelling the dialog writes nothing but still enables "Beenden" below.
                myIniDatei.GeneriereIniDateienForParamStruct(path, true, false, false, false, false);
                if (!cbxSpeichernUnterOhneKopie.Checked)
                {
                    // The copy goes into a "Default" folder next to the chosen file and keeps the
                    // chosen base name without its extension.
                    path = Path.GetDirectoryName(path);
                    path = Path.Combine(path, "Default");
                    // Example: saving X.ini in folder F puts the copy into F\Default under the
                    // base name X.
                    myIniDatei.GeneriereIniDateienForParamStruct(path, fileNameWithOutExtension, true, false, false, false, true);
                }
            }
            btnBeenden.Enabled = true;
            ZeigeHinweisWeitereMaschine();
        }

        /// <summary>
        /// Shows the same message and title as ZeigeHinweisWeitereMaschine.
        /// </summary>
        private void ZeigeHinweisWeitereMaschine__()
        {
            var str = "Es können weitere Parameter-Dateien erstellt werden.\r\nBenutzen sie dazu den Knopf \"Neue Maschine...\".";
            MessageBox.Show(str, "Weitere Parameter-Dateien erstellen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Clears the static selection lists, so a later wizard or other user of IniDatei does not
        /// inherit this machine choice.
        /// </summary>
        private void btnBeenden_Click(object sender, EventArgs e)
        {
            ClearAllTypes();
            Close();
        }

        /// <summary>
        /// Writes one fixed KOSY3 LowCost / IF6 / A5 / milling-motor set to a folder on the
        /// desktop. The button is hidden in the designer.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Resets first, so the fixed set does not mix with the wizard's current lists.
            IniDatei.ResetMaschinenWahl();
            IniDatei.allKosyType.Add(KOSYtype.Kosy3LowCost);
            IniDatei.allIFType.Add(IFtype.IF6);
            IniDatei.allSizeType.Add(SIZEtype.A5);
            IniDatei.allBaeType.Add(BAEtype.UniFraesMot);
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "nccad-params\\nccad8");
            // Unlike GeneriereTestDatei, this handler does not reset the lists afterwards, so they
            // keep this test set until the next selection handler rebuilds its own list.
            myIniDatei.GeneriereIniDateienForParamStruct(path, false, true, true, true, false);
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base class dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: it creates every control and places the six pages in a grid
        /// over a 1686×694 client area. It wires each group's radio buttons to their shared
        /// handler, the navigation and save buttons to their click handlers, and Load to
        /// frmAssistent_Load. It also hides rbtIF5M64, tbxAnweisungKOSYtype and btnTest, and starts
        /// with "Beenden" disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAssistentParameterDatei));
            this.pnlKOSYtype = new Panel();
            this.gbx3KOSYtype = new GroupBox();
            this.rtbKOSYtype = new RichTextBox();
            this.pbxKOSYtype = new PictureBox();
            this.gbx2KOSYtype = new GroupBox();
            this.rtbAnweisungKOSYtype = new RichTextBox();
            this.tbxAnweisungKOSYtype = new TextBox();
            this.gbx1KOSYtype = new GroupBox();
            this.rbtKOSY1 = new RadioButton();
            this.rbtKOSY3lowcost = new RadioButton();
            this.rbtMCS = new RadioButton();
            this.rbtKOSY3 = new RadioButton();
            this.rbtKOSY2 = new RadioButton();
            this.btnAbbrechen = new Button();
            this.btnNeueMaschine = new Button();
            this.btnZurueck = new Button();
            this.btnWeiter = new Button();
            this.btnBeenden = new Button();
            this.pnlIFtype = new Panel();
            this.gbx3IFtype = new GroupBox();
            this.rtbIFtype = new RichTextBox();
            this.pbxIFtype = new PictureBox();
            this.gbx2IFtype = new GroupBox();
            this.rtbAnweisungIFtype = new RichTextBox();
            this.gbx1IFtype = new GroupBox();
            this.rbtIF6 = new RadioButton();
            this.rbtIF5M128 = new RadioButton();
            this.rbtIF5M64 = new RadioButton();
            this.pnlSIZEtype = new Panel();
            this.gbx3SIZEtype = new GroupBox();
            this.rtbSIZEtype = new RichTextBox();
            this.pbxSIZEtype = new PictureBox();
            this.gbx2SIZEtype = new GroupBox();
            this.rtbAnweisungSIZEtype = new RichTextBox();
            this.gbx1SIZEtype = new GroupBox();
            this.rbtPortalCustom = new RadioButton();
            this.rbt1200 = new RadioButton();
            this.rbt900 = new RadioButton();
            this.rbt600 = new RadioButton();
            this.rbt300 = new RadioButton();
            this.rbtA1portal = new RadioButton();
            this.rbtA1massiv = new RadioButton();
            this.rbtA1emc = new RadioButton();
            this.rbtCustom = new RadioButton();
            this.rbtA3massivBreit = new RadioButton();
            this.rbtA3massiv = new RadioButton();
            this.rbtA3 = new RadioButton();
            this.rbtA4massiv = new RadioButton();
            this.rbtA4 = new RadioButton();
            this.rbtA5 = new RadioButton();
            this.pnlBAEtype = new Panel();
            this.gbx3BAEtype = new GroupBox();
            this.rtbBAEtype = new RichTextBox();
            this.pbxBAEtype = new PictureBox();
            this.gbx2BAEtype = new GroupBox();
            this.rtbAnweisungBAEtype = new RichTextBox();
            this.gbx1BAEtype = new GroupBox();
            this.rbtDSS = new RadioButton();
            this.rbtSFS = new RadioButton();
            this.rbtOsada = new RadioButton();
            this.rbtUniFraesMot = new RadioButton();
            this.rbtHPCachse = new RadioButton();
            this.rbtCachse = new RadioButton();
            this.sfdParameterDatei = new SaveFileDialog();
            this.pnlSpeichern = new Panel();
            this.gbxSpeichernUnter = new GroupBox();
            this.cbxSpeichernUnterOhneKopie = new CheckBox();
            this.rtbAnweisungSpeichernUnter = new RichTextBox();
            this.btnSpeichernUnter = new Button();
            this.gbxSpeichern = new GroupBox();
            this.rtbAnweisungSpeichern = new RichTextBox();
            this.cbxSpeichernOhneKopie = new CheckBox();
            this.btnSpeichern = new Button();
            this.pnlWelcome = new Panel();
            this.gbxWelcome = new GroupBox();
            this.rtbWelcome = new RichTextBox();
            this.lblDateiName = new Label();
            this.btnTest = new Button();
            this.lblAktuelleKonfiguration = new Label();
            this.pnlKOSYtype.SuspendLayout();
            this.gbx3KOSYtype.SuspendLayout();
            ((ISupportInitialize)this.pbxKOSYtype).BeginInit();
            this.gbx2KOSYtype.SuspendLayout();
            this.gbx1KOSYtype.SuspendLayout();
            this.pnlIFtype.SuspendLayout();
            this.gbx3IFtype.SuspendLayout();
            ((ISupportInitialize)this.pbxIFtype).BeginInit();
            this.gbx2IFtype.SuspendLayout();
            this.gbx1IFtype.SuspendLayout();
            this.pnlSIZEtype.SuspendLayout();
            this.gbx3SIZEtype.SuspendLayout();
            ((ISupportInitialize)this.pbxSIZEtype).BeginInit();
            this.gbx2SIZEtype.SuspendLayout();
            this.gbx1SIZEtype.SuspendLayout();
            this.pnlBAEtype.SuspendLayout();
            this.gbx3BAEtype.SuspendLayout();
            ((ISupportInitialize)this.pbxBAEtype).BeginInit();
            this.gbx2BAEtype.SuspendLayout();
            this.gbx1BAEtype.SuspendLayout();
            this.pnlSpeichern.SuspendLayout();
            this.gbxSpeichernUnter.SuspendLayout();
            this.gbxSpeichern.SuspendLayout();
            this.pnlWelcome.SuspendLayout();
            this.gbxWelcome.SuspendLayout();
            this.SuspendLayout();
            // pnlKOSYtype
            this.pnlKOSYtype.Controls.Add(this.gbx3KOSYtype);
            this.pnlKOSYtype.Controls.Add(this.gbx2KOSYtype);
            this.pnlKOSYtype.Controls.Add(this.gbx1KOSYtype);
            this.pnlKOSYtype.Location = new Point(15, 10);
            this.pnlKOSYtype.Name = "pnlKOSYtype";
            this.pnlKOSYtype.Size = new Size(570, 300);
            this.pnlKOSYtype.TabIndex = 0;
            // gbx3KOSYtype
            this.gbx3KOSYtype.Controls.Add(this.rtbKOSYtype);
            this.gbx3KOSYtype.Controls.Add(this.pbxKOSYtype);
            this.gbx3KOSYtype.Location = new Point(237, 144);
            this.gbx3KOSYtype.Name = "gbx3KOSYtype";
            this.gbx3KOSYtype.Size = new Size(329, 143);
            this.gbx3KOSYtype.TabIndex = 2;
            this.gbx3KOSYtype.TabStop = false;
            // rtbKOSYtype
            this.rtbKOSYtype.Location = new Point(111, 12);
            this.rtbKOSYtype.Name = "rtbKOSYtype";
            this.rtbKOSYtype.Size = new Size(208, 125);
            this.rtbKOSYtype.TabIndex = 3;
            this.rtbKOSYtype.Text = "";
            // pbxKOSYtype
            this.pbxKOSYtype.Location = new Point(6, 12);
            this.pbxKOSYtype.Name = "pbxKOSYtype";
            this.pbxKOSYtype.Size = new Size(101, 125);
            this.pbxKOSYtype.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxKOSYtype.TabIndex = 1;
            this.pbxKOSYtype.TabStop = false;
            // gbx2KOSYtype
            this.gbx2KOSYtype.Controls.Add(this.rtbAnweisungKOSYtype);
            this.gbx2KOSYtype.Controls.Add(this.tbxAnweisungKOSYtype);
            this.gbx2KOSYtype.Location = new Point(235, 14);
            this.gbx2KOSYtype.Name = "gbx2KOSYtype";
            this.gbx2KOSYtype.Size = new Size(331, 124);
            this.gbx2KOSYtype.TabIndex = 1;
            this.gbx2KOSYtype.TabStop = false;
            // rtbAnweisungKOSYtype
            this.rtbAnweisungKOSYtype.Location = new Point(5, 10);
            this.rtbAnweisungKOSYtype.Name = "rtbAnweisungKOSYtype";
            this.rtbAnweisungKOSYtype.Size = new Size(320, 110);
            this.rtbAnweisungKOSYtype.TabIndex = 2;
            this.rtbAnweisungKOSYtype.Text = "";
            // tbxAnweisungKOSYtype
            this.tbxAnweisungKOSYtype.Location = new Point(225, 83);
            this.tbxAnweisungKOSYtype.Multiline = true;
            this.tbxAnweisungKOSYtype.Name = "tbxAnweisungKOSYtype";
            this.tbxAnweisungKOSYtype.Size = new Size(100, 35);
            this.tbxAnweisungKOSYtype.TabIndex = 1;
            this.tbxAnweisungKOSYtype.Visible = false;
            // gbx1KOSYtype
            this.gbx1KOSYtype.Controls.Add(this.rbtKOSY1);
            this.gbx1KOSYtype.Controls.Add(this.rbtKOSY3lowcost);
            this.gbx1KOSYtype.Controls.Add(this.rbtMCS);
            this.gbx1KOSYtype.Controls.Add(this.rbtKOSY3);
            this.gbx1KOSYtype.Controls.Add(this.rbtKOSY2);
            this.gbx1KOSYtype.Location = new Point(12, 14);
            this.gbx1KOSYtype.Name = "gbx1KOSYtype";
            this.gbx1KOSYtype.Size = new Size(217, 273);
            this.gbx1KOSYtype.TabIndex = 0;
            this.gbx1KOSYtype.TabStop = false;
            this.gbx1KOSYtype.Text = "KOSY-Typ wählen:";
            // rbtKOSY1
            this.rbtKOSY1.AutoSize = true;
            this.rbtKOSY1.Location = new Point(37, 231);
            this.rbtKOSY1.Name = "rbtKOSY1";
            this.rbtKOSY1.Size = new Size(125, 17);
            this.rbtKOSY1.TabIndex = 4;
            this.rbtKOSY1.TabStop = true;
            this.rbtKOSY1.Text = "KOSY1 mit Konverter";
            this.rbtKOSY1.UseVisualStyleBackColor = true;
            this.rbtKOSY1.CheckedChanged += new EventHandler(this.KOSYtype_CheckedChanged);
            // rbtKOSY3lowcost
            this.rbtKOSY3lowcost.AutoSize = true;
            this.rbtKOSY3lowcost.Location = new Point(37, 99);
            this.rbtKOSY3lowcost.Name = "rbtKOSY3lowcost";
            this.rbtKOSY3lowcost.Size = new Size(104, 17);
            this.rbtKOSY3lowcost.TabIndex = 3;
            this.rbtKOSY3lowcost.TabStop = true;
            this.rbtKOSY3lowcost.Text = "KOSY3 LowCost";
            this.rbtKOSY3lowcost.UseVisualStyleBackColor = true;
            this.rbtKOSY3lowcost.CheckedChanged += new EventHandler(this.KOSYtype_CheckedChanged);
            // rbtMCS
            this.rbtMCS.AutoSize = true;
            this.rbtMCS.Location = new Point(37, 143);
            this.rbtMCS.Name = "rbtMCS";
            this.rbtMCS.Size = new Size(48, 17);
            this.rbtMCS.TabIndex = 2;
            this.rbtMCS.TabStop = true;
            this.rbtMCS.Text = "MCS";
            this.rbtMCS.UseVisualStyleBackColor = true;
            this.rbtMCS.CheckedChanged += new EventHandler(this.KOSYtype_CheckedChanged);
            // rbtKOSY3
            this.rbtKOSY3.AutoSize = true;
            this.rbtKOSY3.Location = new Point(37, 55);
            this.rbtKOSY3.Name = "rbtKOSY3";
            this.rbtKOSY3.Size = new Size(60, 17);
            this.rbtKOSY3.TabIndex = 1;
            this.rbtKOSY3.TabStop = true;
            this.rbtKOSY3.Text = "KOSY3";
            this.rbtKOSY3.UseVisualStyleBackColor = true;
            this.rbtKOSY3.CheckedChanged += new EventHandler(this.KOSYtype_CheckedChanged);
            // rbtKOSY2
            this.rbtKOSY2.AutoSize = true;
            this.rbtKOSY2.Location = new Point(37, 187);
            this.rbtKOSY2.Name = "rbtKOSY2";
            this.rbtKOSY2.Size = new Size(60, 17);
            this.rbtKOSY2.TabIndex = 0;
            this.rbtKOSY2.TabStop = true;
            this.rbtKOSY2.Text = "KOSY2";
            this.rbtKOSY2.UseVisualStyleBackColor = true;
            this.rbtKOSY2.CheckedChanged += new EventHandler(this.KOSYtype_CheckedChanged);
            // btnAbbrechen
            this.btnAbbrechen.Location = new Point(21, 341);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(107, 27);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // btnNeueMaschine
            this.btnNeueMaschine.Location = new Point(151, 341);
            this.btnNeueMaschine.Name = "btnNeueMaschine";
            this.btnNeueMaschine.Size = new Size(107, 27);
            this.btnNeueMaschine.TabIndex = 2;
            this.btnNeueMaschine.Text = "Neue Maschine...";
            this.btnNeueMaschine.UseVisualStyleBackColor = true;
            this.btnNeueMaschine.Click += new EventHandler(this.btnNeueMaschine_Click);
            // btnZurueck
            this.btnZurueck.Location = new Point(281, 341);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new Size(74, 27);
            this.btnZurueck.TabIndex = 3;
            this.btnZurueck.Text = "<<< zurück";
            this.btnZurueck.UseVisualStyleBackColor = true;
            this.btnZurueck.Click += new EventHandler(this.btnZurueck_Click);
            // btnWeiter
            this.btnWeiter.Location = new Point(378, 341);
            this.btnWeiter.Name = "btnWeiter";
            this.btnWeiter.Size = new Size(74, 27);
            this.btnWeiter.TabIndex = 4;
            this.btnWeiter.Text = "weiter >>>";
            this.btnWeiter.UseVisualStyleBackColor = true;
            this.btnWeiter.Click += new EventHandler(this.btnWeiter_Click);
            // btnBeenden
            this.btnBeenden.Enabled = false;
            this.btnBeenden.Location = new Point(475, 341);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new Size(107, 27);
            this.btnBeenden.TabIndex = 5;
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.UseVisualStyleBackColor = true;
            this.btnBeenden.Click += new EventHandler(this.btnBeenden_Click);
            // pnlIFtype
            this.pnlIFtype.Controls.Add(this.gbx3IFtype);
            this.pnlIFtype.Controls.Add(this.gbx2IFtype);
            this.pnlIFtype.Controls.Add(this.gbx1IFtype);
            this.pnlIFtype.Location = new Point(589, 10);
            this.pnlIFtype.Name = "pnlIFtype";
            this.pnlIFtype.Size = new Size(570, 300);
            this.pnlIFtype.TabIndex = 6;
            // gbx3IFtype
            this.gbx3IFtype.Controls.Add(this.rtbIFtype);
            this.gbx3IFtype.Controls.Add(this.pbxIFtype);
            this.gbx3IFtype.Location = new Point(235, 144);
            this.gbx3IFtype.Name = "gbx3IFtype";
            this.gbx3IFtype.Size = new Size(331, 143);
            this.gbx3IFtype.TabIndex = 2;
            this.gbx3IFtype.TabStop = false;
            // rtbIFtype
            this.rtbIFtype.Location = new Point(111, 12);
            this.rtbIFtype.Name = "rtbIFtype";
            this.rtbIFtype.Size = new Size(208, 125);
            this.rtbIFtype.TabIndex = 4;
            this.rtbIFtype.Text = "";
            // pbxIFtype
            this.pbxIFtype.Location = new Point(6, 12);
            this.pbxIFtype.Name = "pbxIFtype";
            this.pbxIFtype.Size = new Size(101, 125);
            this.pbxIFtype.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxIFtype.TabIndex = 1;
            this.pbxIFtype.TabStop = false;
            // gbx2IFtype
            this.gbx2IFtype.Controls.Add(this.rtbAnweisungIFtype);
            this.gbx2IFtype.Location = new Point(235, 14);
            this.gbx2IFtype.Name = "gbx2IFtype";
            this.gbx2IFtype.Size = new Size(331, 124);
            this.gbx2IFtype.TabIndex = 1;
            this.gbx2IFtype.TabStop = false;
            // rtbAnweisungIFtype
            this.rtbAnweisungIFtype.Location = new Point(5, 7);
            this.rtbAnweisungIFtype.Name = "rtbAnweisungIFtype";
            this.rtbAnweisungIFtype.Size = new Size(320, 110);
            this.rtbAnweisungIFtype.TabIndex = 3;
            this.rtbAnweisungIFtype.Text = "";
            // gbx1IFtype
            this.gbx1IFtype.Controls.Add(this.rbtIF6);
            this.gbx1IFtype.Controls.Add(this.rbtIF5M128);
            this.gbx1IFtype.Controls.Add(this.rbtIF5M64);
            this.gbx1IFtype.Location = new Point(12, 14);
            this.gbx1IFtype.Name = "gbx1IFtype";
            this.gbx1IFtype.Size = new Size(217, 273);
            this.gbx1IFtype.TabIndex = 0;
            this.gbx1IFtype.TabStop = false;
            this.gbx1IFtype.Text = "Interface-Typ wählen:";
            // rbtIF6
            this.rbtIF6.AutoSize = true;
            this.rbtIF6.Location = new Point(34, 55);
            this.rbtIF6.Name = "rbtIF6";
            this.rbtIF6.Size = new Size(40, 17);
            this.rbtIF6.TabIndex = 2;
            this.rbtIF6.TabStop = true;
            this.rbtIF6.Text = "IF6";
            this.rbtIF6.UseVisualStyleBackColor = true;
            this.rbtIF6.CheckedChanged += new EventHandler(this.IFtype_CheckedChanged);
            // rbtIF5M128
            this.rbtIF5M128.AutoSize = true;
            this.rbtIF5M128.Location = new Point(34, 133);
            this.rbtIF5M128.Name = "rbtIF5M128";
            this.rbtIF5M128.Size = new Size(93, 17);
            this.rbtIF5M128.TabIndex = 1;
            this.rbtIF5M128.TabStop = true;
            this.rbtIF5M128.Text = "IF5 Master128";
            this.rbtIF5M128.UseVisualStyleBackColor = true;
            this.rbtIF5M128.CheckedChanged += new EventHandler(this.IFtype_CheckedChanged);
            // rbtIF5M64
            this.rbtIF5M64.AutoSize = true;
            this.rbtIF5M64.Location = new Point(124, 250);
            this.rbtIF5M64.Name = "rbtIF5M64";
            this.rbtIF5M64.Size = new Size(87, 17);
            this.rbtIF5M64.TabIndex = 0;
            this.rbtIF5M64.TabStop = true;
            this.rbtIF5M64.Text = "IF5 Master64";
            this.rbtIF5M64.UseVisualStyleBackColor = true;
            this.rbtIF5M64.Visible = false;
            this.rbtIF5M64.CheckedChanged += new EventHandler(this.IFtype_CheckedChanged);
            // pnlSIZEtype
            this.pnlSIZEtype.Controls.Add(this.gbx3SIZEtype);
            this.pnlSIZEtype.Controls.Add(this.gbx2SIZEtype);
            this.pnlSIZEtype.Controls.Add(this.gbx1SIZEtype);
            this.pnlSIZEtype.Location = new Point(14, 379);
            this.pnlSIZEtype.Name = "pnlSIZEtype";
            this.pnlSIZEtype.Size = new Size(570, 300);
            this.pnlSIZEtype.TabIndex = 7;
            // gbx3SIZEtype
            this.gbx3SIZEtype.Controls.Add(this.rtbSIZEtype);
            this.gbx3SIZEtype.Controls.Add(this.pbxSIZEtype);
            this.gbx3SIZEtype.Location = new Point(237, 144);
            this.gbx3SIZEtype.Name = "gbx3SIZEtype";
            this.gbx3SIZEtype.Size = new Size(329, 143);
            this.gbx3SIZEtype.TabIndex = 2;
            this.gbx3SIZEtype.TabStop = false;
            // rtbSIZEtype
            this.rtbSIZEtype.Location = new Point(111, 12);
            this.rtbSIZEtype.Name = "rtbSIZEtype";
            this.rtbSIZEtype.Size = new Size(208, 125);
            this.rtbSIZEtype.TabIndex = 4;
            this.rtbSIZEtype.Text = "";
            // pbxSIZEtype
            this.pbxSIZEtype.Location = new Point(6, 12);
            this.pbxSIZEtype.Name = "pbxSIZEtype";
            this.pbxSIZEtype.Size = new Size(101, 125);
            this.pbxSIZEtype.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxSIZEtype.TabIndex = 1;
            this.pbxSIZEtype.TabStop = false;
            // gbx2SIZEtype
            this.gbx2SIZEtype.Controls.Add(this.rtbAnweisungSIZEtype);
            this.gbx2SIZEtype.Location = new Point(235, 14);
            this.gbx2SIZEtype.Name = "gbx2SIZEtype";
            this.gbx2SIZEtype.Size = new Size(331, 124);
            this.gbx2SIZEtype.TabIndex = 1;
            this.gbx2SIZEtype.TabStop = false;
            // rtbAnweisungSIZEtype
            this.rtbAnweisungSIZEtype.Location = new Point(5, 7);
            this.rtbAnweisungSIZEtype.Name = "rtbAnweisungSIZEtype";
            this.rtbAnweisungSIZEtype.Size = new Size(320, 110);
            this.rtbAnweisungSIZEtype.TabIndex = 3;
            this.rtbAnweisungSIZEtype.Text = "";
            // gbx1SIZEtype
            this.gbx1SIZEtype.Controls.Add(this.rbtPortalCustom);
            this.gbx1SIZEtype.Controls.Add(this.rbt1200);
            this.gbx1SIZEtype.Controls.Add(this.rbt900);
            this.gbx1SIZEtype.Controls.Add(this.rbt600);
            this.gbx1SIZEtype.Controls.Add(this.rbt300);
            this.gbx1SIZEtype.Controls.Add(this.rbtA1portal);
            this.gbx1SIZEtype.Controls.Add(this.rbtA1massiv);
            this.gbx1SIZEtype.Controls.Add(this.rbtA1emc);
            this.gbx1SIZEtype.Controls.Add(this.rbtCustom);
            this.gbx1SIZEtype.Controls.Add(this.rbtA3massivBreit);
            this.gbx1SIZEtype.Controls.Add(this.rbtA3massiv);
            this.gbx1SIZEtype.Controls.Add(this.rbtA3);
            this.gbx1SIZEtype.Controls.Add(this.rbtA4massiv);
            this.gbx1SIZEtype.Controls.Add(this.rbtA4);
            this.gbx1SIZEtype.Controls.Add(this.rbtA5);
            this.gbx1SIZEtype.Location = new Point(12, 14);
            this.gbx1SIZEtype.Name = "gbx1SIZEtype";
            this.gbx1SIZEtype.Size = new Size(217, 273);
            this.gbx1SIZEtype.TabIndex = 0;
            this.gbx1SIZEtype.TabStop = false;
            this.gbx1SIZEtype.Text = "Größe wählen:";
            // rbtPortalCustom
            this.rbtPortalCustom.AutoSize = true;
            this.rbtPortalCustom.Location = new Point(114, 224);
            this.rbtPortalCustom.Name = "rbtPortalCustom";
            this.rbtPortalCustom.Size = new Size(84, 17);
            this.rbtPortalCustom.TabIndex = 15;
            this.rbtPortalCustom.TabStop = true;
            this.rbtPortalCustom.Text = "Portal ku.sp.";
            this.rbtPortalCustom.UseVisualStyleBackColor = true;
            this.rbtPortalCustom.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbt1200
            this.rbt1200.AutoSize = true;
            this.rbt1200.Location = new Point(114, 196);
            this.rbt1200.Name = "rbt1200";
            this.rbt1200.Size = new Size(79, 17);
            this.rbt1200.TabIndex = 14;
            this.rbt1200.TabStop = true;
            this.rbt1200.Text = "Portal 1200";
            this.rbt1200.UseVisualStyleBackColor = true;
            this.rbt1200.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbt900
            this.rbt900.AutoSize = true;
            this.rbt900.Location = new Point(114, 168);
            this.rbt900.Name = "rbt900";
            this.rbt900.Size = new Size(73, 17);
            this.rbt900.TabIndex = 13;
            this.rbt900.TabStop = true;
            this.rbt900.Text = "Portal 900";
            this.rbt900.UseVisualStyleBackColor = true;
            this.rbt900.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbt600
            this.rbt600.AutoSize = true;
            this.rbt600.Location = new Point(114, 140);
            this.rbt600.Name = "rbt600";
            this.rbt600.Size = new Size(73, 17);
            this.rbt600.TabIndex = 12;
            this.rbt600.TabStop = true;
            this.rbt600.Text = "Portal 600";
            this.rbt600.UseVisualStyleBackColor = true;
            this.rbt600.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbt300
            this.rbt300.AutoSize = true;
            this.rbt300.Location = new Point(114, 112);
            this.rbt300.Name = "rbt300";
            this.rbt300.Size = new Size(73, 17);
            this.rbt300.TabIndex = 11;
            this.rbt300.TabStop = true;
            this.rbt300.Text = "Portal 300";
            this.rbt300.UseVisualStyleBackColor = true;
            this.rbt300.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA1portal
            this.rbtA1portal.AutoSize = true;
            this.rbtA1portal.Location = new Point(114, 84);
            this.rbtA1portal.Name = "rbtA1portal";
            this.rbtA1portal.Size = new Size(68, 17);
            this.rbtA1portal.TabIndex = 10;
            this.rbtA1portal.TabStop = true;
            this.rbtA1portal.Text = "A1 Portal";
            this.rbtA1portal.UseVisualStyleBackColor = true;
            this.rbtA1portal.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA1massiv
            this.rbtA1massiv.AutoSize = true;
            this.rbtA1massiv.Location = new Point(114, 56);
            this.rbtA1massiv.Name = "rbtA1massiv";
            this.rbtA1massiv.Size = new Size(73, 17);
            this.rbtA1massiv.TabIndex = 9;
            this.rbtA1massiv.TabStop = true;
            this.rbtA1massiv.Text = "A1 massiv";
            this.rbtA1massiv.UseVisualStyleBackColor = true;
            this.rbtA1massiv.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA1emc
            this.rbtA1emc.AutoSize = true;
            this.rbtA1emc.Location = new Point(114, 28);
            this.rbtA1emc.Name = "rbtA1emc";
            this.rbtA1emc.Size = new Size(61, 17);
            this.rbtA1emc.TabIndex = 8;
            this.rbtA1emc.TabStop = true;
            this.rbtA1emc.Text = "A1 emc";
            this.rbtA1emc.UseVisualStyleBackColor = true;
            this.rbtA1emc.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtCustom
            this.rbtCustom.AutoSize = true;
            this.rbtCustom.Location = new Point(12, 250);
            this.rbtCustom.Name = "rbtCustom";
            this.rbtCustom.Size = new Size(107, 17);
            this.rbtCustom.TabIndex = 7;
            this.rbtCustom.TabStop = true;
            this.rbtCustom.Text = "kundenspezifisch";
            this.rbtCustom.UseVisualStyleBackColor = true;
            this.rbtCustom.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA3massivBreit
            this.rbtA3massivBreit.AutoSize = true;
            this.rbtA3massivBreit.Location = new Point(12, 183);
            this.rbtA3massivBreit.Name = "rbtA3massivBreit";
            this.rbtA3massivBreit.Size = new Size(86, 17);
            this.rbtA3massivBreit.TabIndex = 5;
            this.rbtA3massivBreit.TabStop = true;
            this.rbtA3massivBreit.Text = "A3 lang/breit";
            this.rbtA3massivBreit.UseVisualStyleBackColor = true;
            this.rbtA3massivBreit.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA3massiv
            this.rbtA3massiv.AutoSize = true;
            this.rbtA3massiv.Location = new Point(12, 152);
            this.rbtA3massiv.Name = "rbtA3massiv";
            this.rbtA3massiv.Size = new Size(73, 17);
            this.rbtA3massiv.TabIndex = 4;
            this.rbtA3massiv.TabStop = true;
            this.rbtA3massiv.Text = "A3 massiv";
            this.rbtA3massiv.UseVisualStyleBackColor = true;
            this.rbtA3massiv.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA3
            this.rbtA3.AutoSize = true;
            this.rbtA3.Location = new Point(12, 121);
            this.rbtA3.Name = "rbtA3";
            this.rbtA3.Size = new Size(38, 17);
            this.rbtA3.TabIndex = 3;
            this.rbtA3.TabStop = true;
            this.rbtA3.Text = "A3";
            this.rbtA3.UseVisualStyleBackColor = true;
            this.rbtA3.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA4massiv
            this.rbtA4massiv.AutoSize = true;
            this.rbtA4massiv.Location = new Point(12, 90);
            this.rbtA4massiv.Name = "rbtA4massiv";
            this.rbtA4massiv.Size = new Size(73, 17);
            this.rbtA4massiv.TabIndex = 2;
            this.rbtA4massiv.TabStop = true;
            this.rbtA4massiv.Text = "A4 massiv";
            this.rbtA4massiv.UseVisualStyleBackColor = true;
            this.rbtA4massiv.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA4
            this.rbtA4.AutoSize = true;
            this.rbtA4.Location = new Point(12, 59);
            this.rbtA4.Name = "rbtA4";
            this.rbtA4.Size = new Size(38, 17);
            this.rbtA4.TabIndex = 1;
            this.rbtA4.TabStop = true;
            this.rbtA4.Text = "A4";
            this.rbtA4.UseVisualStyleBackColor = true;
            this.rbtA4.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // rbtA5
            this.rbtA5.AutoSize = true;
            this.rbtA5.Location = new Point(12, 28);
            this.rbtA5.Name = "rbtA5";
            this.rbtA5.Size = new Size(38, 17);
            this.rbtA5.TabIndex = 0;
            this.rbtA5.TabStop = true;
            this.rbtA5.Text = "A5";
            this.rbtA5.UseVisualStyleBackColor = true;
            this.rbtA5.CheckedChanged += new EventHandler(this.SIZEtype_CheckedChanged);
            // pnlBAEtype
            this.pnlBAEtype.Controls.Add(this.gbx3BAEtype);
            this.pnlBAEtype.Controls.Add(this.gbx2BAEtype);
            this.pnlBAEtype.Controls.Add(this.gbx1BAEtype);
            this.pnlBAEtype.Location = new Point(589, 379);
            this.pnlBAEtype.Name = "pnlBAEtype";
            this.pnlBAEtype.Size = new Size(570, 300);
            this.pnlBAEtype.TabIndex = 8;
            // gbx3BAEtype
            this.gbx3BAEtype.Controls.Add(this.rtbBAEtype);
            this.gbx3BAEtype.Controls.Add(this.pbxBAEtype);
            this.gbx3BAEtype.Location = new Point(235, 144);
            this.gbx3BAEtype.Name = "gbx3BAEtype";
            this.gbx3BAEtype.Size = new Size(331, 143);
            this.gbx3BAEtype.TabIndex = 2;
            this.gbx3BAEtype.TabStop = false;
            // rtbBAEtype
            this.rtbBAEtype.Location = new Point(111, 19);
            this.rtbBAEtype.Name = "rtbBAEtype";
            this.rtbBAEtype.Size = new Size(208, 118);
            this.rtbBAEtype.TabIndex = 4;
            this.rtbBAEtype.Text = "";
            this.rtbBAEtype.WordWrap = false;
            // pbxBAEtype
            this.pbxBAEtype.Location = new Point(6, 19);
            this.pbxBAEtype.Name = "pbxBAEtype";
            this.pbxBAEtype.Size = new Size(101, 118);
            this.pbxBAEtype.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxBAEtype.TabIndex = 1;
            this.pbxBAEtype.TabStop = false;
            // gbx2BAEtype
            this.gbx2BAEtype.Controls.Add(this.rtbAnweisungBAEtype);
            this.gbx2BAEtype.Location = new Point(235, 14);
            this.gbx2BAEtype.Name = "gbx2BAEtype";
            this.gbx2BAEtype.Size = new Size(331, 124);
            this.gbx2BAEtype.TabIndex = 1;
            this.gbx2BAEtype.TabStop = false;
            // rtbAnweisungBAEtype
            this.rtbAnweisungBAEtype.Location = new Point(5, 7);
            this.rtbAnweisungBAEtype.Name = "rtbAnweisungBAEtype";
            this.rtbAnweisungBAEtype.Size = new Size(320, 110);
            this.rtbAnweisungBAEtype.TabIndex = 3;
            this.rtbAnweisungBAEtype.Text = "";
            // gbx1BAEtype
            this.gbx1BAEtype.Controls.Add(this.rbtDSS);
            this.gbx1BAEtype.Controls.Add(this.rbtSFS);
            this.gbx1BAEtype.Controls.Add(this.rbtOsada);
            this.gbx1BAEtype.Controls.Add(this.rbtUniFraesMot);
            this.gbx1BAEtype.Controls.Add(this.rbtHPCachse);
            this.gbx1BAEtype.Controls.Add(this.rbtCachse);
            this.gbx1BAEtype.Location = new Point(12, 14);
            this.gbx1BAEtype.Name = "gbx1BAEtype";
            this.gbx1BAEtype.Size = new Size(217, 273);
            this.gbx1BAEtype.TabIndex = 0;
            this.gbx1BAEtype.TabStop = false;
            this.gbx1BAEtype.Text = "BAE wählen:";
            // rbtDSS
            this.rbtDSS.AutoSize = true;
            this.rbtDSS.Location = new Point(34, 243);
            this.rbtDSS.Name = "rbtDSS";
            this.rbtDSS.Size = new Size(47, 17);
            this.rbtDSS.TabIndex = 5;
            this.rbtDSS.TabStop = true;
            this.rbtDSS.Text = "DSS";
            this.rbtDSS.UseVisualStyleBackColor = true;
            this.rbtDSS.CheckedChanged += new EventHandler(this.BAEtype_CheckedChanged);
            // rbtSFS
            this.rbtSFS.AutoSize = true;
            this.rbtSFS.Location = new Point(34, 200);
            this.rbtSFS.Name = "rbtSFS";
            this.rbtSFS.Size = new Size(45, 17);
            this.rbtSFS.TabIndex = 4;
            this.rbtSFS.TabStop = true;
            this.rbtSFS.Text = "SFS";
            this.rbtSFS.UseVisualStyleBackColor = true;
            this.rbtSFS.CheckedChanged += new EventHandler(this.BAEtype_CheckedChanged);
            // rbtOsada
            this.rbtOsada.AutoSize = true;
            this.rbtOsada.Location = new Point(34, 157);
            this.rbtOsada.Name = "rbtOsada";
            this.rbtOsada.Size = new Size(62, 17);
            this.rbtOsada.TabIndex = 3;
            this.rbtOsada.TabStop = true;
            this.rbtOsada.Text = "OSADA";
            this.rbtOsada.UseVisualStyleBackColor = true;
            this.rbtOsada.CheckedChanged += new EventHandler(this.BAEtype_CheckedChanged);
            // rbtUniFraesMot
            this.rbtUniFraesMot.AutoSize = true;
            this.rbtUniFraesMot.Location = new Point(34, 114);
            this.rbtUniFraesMot.Name = "rbtUniFraesMot";
            this.rbtUniFraesMot.Size = new Size(118, 17);
            this.rbtUniFraesMot.TabIndex = 2;
            this.rbtUniFraesMot.TabStop = true;
            this.rbtUniFraesMot.Text = "Universal-Fräsmotor";
            this.rbtUniFraesMot.UseVisualStyleBackColor = true;
            this.rbtUniFraesMot.CheckedChanged += new EventHandler(this.BAEtype_CheckedChanged);
            // rbtHPCachse
            this.rbtHPCachse.AutoSize = true;
            this.rbtHPCachse.Location = new Point(34, 71);
            this.rbtHPCachse.Name = "rbtHPCachse";
            this.rbtHPCachse.Size = new Size(47, 17);
            this.rbtHPCachse.TabIndex = 1;
            this.rbtHPCachse.TabStop = true;
            this.rbtHPCachse.Text = "HPC";
            this.rbtHPCachse.UseVisualStyleBackColor = true;
            this.rbtHPCachse.CheckedChanged += new EventHandler(this.BAEtype_CheckedChanged);
            // rbtCachse
            this.rbtCachse.AutoSize = true;
            this.rbtCachse.Location = new Point(34, 28);
            this.rbtCachse.Name = "rbtCachse";
            this.rbtCachse.Size = new Size(65, 17);
            this.rbtCachse.TabIndex = 0;
            this.rbtCachse.TabStop = true;
            this.rbtCachse.Text = "C-Achse";
            this.rbtCachse.UseVisualStyleBackColor = true;
            this.rbtCachse.CheckedChanged += new EventHandler(this.BAEtype_CheckedChanged);
            // sfdParameterDatei
            this.sfdParameterDatei.DefaultExt = "ini";
            this.sfdParameterDatei.FileName = "nccad8.ini";
            this.sfdParameterDatei.Filter = "Parameter-Datei|*.ini|Alle Dateien|*.*";
            // pnlSpeichern
            this.pnlSpeichern.Controls.Add(this.gbxSpeichernUnter);
            this.pnlSpeichern.Controls.Add(this.gbxSpeichern);
            this.pnlSpeichern.Location = new Point(1165, 10);
            this.pnlSpeichern.Name = "pnlSpeichern";
            this.pnlSpeichern.Size = new Size(570, 300);
            this.pnlSpeichern.TabIndex = 9;
            // gbxSpeichernUnter
            this.gbxSpeichernUnter.Controls.Add(this.cbxSpeichernUnterOhneKopie);
            this.gbxSpeichernUnter.Controls.Add(this.rtbAnweisungSpeichernUnter);
            this.gbxSpeichernUnter.Controls.Add(this.btnSpeichernUnter);
            this.gbxSpeichernUnter.Location = new Point(11, 144);
            this.gbxSpeichernUnter.Name = "gbxSpeichernUnter";
            this.gbxSpeichernUnter.Size = new Size(553, 143);
            this.gbxSpeichernUnter.TabIndex = 2;
            this.gbxSpeichernUnter.TabStop = false;
            // cbxSpeichernUnterOhneKopie
            this.cbxSpeichernUnterOhneKopie.AutoSize = true;
            this.cbxSpeichernUnterOhneKopie.Location = new Point(154, 112);
            this.cbxSpeichernUnterOhneKopie.Name = "cbxSpeichernUnterOhneKopie";
            this.cbxSpeichernUnterOhneKopie.Size = new Size(80, 17);
            this.cbxSpeichernUnterOhneKopie.TabIndex = 6;
            this.cbxSpeichernUnterOhneKopie.Text = "ohne Kopie";
            this.cbxSpeichernUnterOhneKopie.UseVisualStyleBackColor = true;
            // rtbAnweisungSpeichernUnter
            this.rtbAnweisungSpeichernUnter.Location = new Point(4, 12);
            this.rtbAnweisungSpeichernUnter.Name = "rtbAnweisungSpeichernUnter";
            this.rtbAnweisungSpeichernUnter.Size = new Size(545, 76);
            this.rtbAnweisungSpeichernUnter.TabIndex = 5;
            this.rtbAnweisungSpeichernUnter.Text = "";
            // btnSpeichernUnter
            this.btnSpeichernUnter.Location = new Point(6, 102);
            this.btnSpeichernUnter.Name = "btnSpeichernUnter";
            this.btnSpeichernUnter.Size = new Size(130, 35);
            this.btnSpeichernUnter.TabIndex = 3;
            this.btnSpeichernUnter.Text = "Speichern unter...";
            this.btnSpeichernUnter.UseVisualStyleBackColor = true;
            this.btnSpeichernUnter.Click += new EventHandler(this.btnSpeichernUnter_Click);
            // gbxSpeichern
            this.gbxSpeichern.Controls.Add(this.rtbAnweisungSpeichern);
            this.gbxSpeichern.Controls.Add(this.cbxSpeichernOhneKopie);
            this.gbxSpeichern.Controls.Add(this.btnSpeichern);
            this.gbxSpeichern.Location = new Point(11, 14);
            this.gbxSpeichern.Name = "gbxSpeichern";
            this.gbxSpeichern.Size = new Size(555, 124);
            this.gbxSpeichern.TabIndex = 1;
            this.gbxSpeichern.TabStop = false;
            // rtbAnweisungSpeichern
            this.rtbAnweisungSpeichern.Location = new Point(6, 10);
            this.rtbAnweisungSpeichern.Name = "rtbAnweisungSpeichern";
            this.rtbAnweisungSpeichern.Size = new Size(545, 53);
            this.rtbAnweisungSpeichern.TabIndex = 4;
            this.rtbAnweisungSpeichern.Text = "";
            // cbxSpeichernOhneKopie
            this.cbxSpeichernOhneKopie.AutoSize = true;
            this.cbxSpeichernOhneKopie.Location = new Point(154, 93);
            this.cbxSpeichernOhneKopie.Name = "cbxSpeichernOhneKopie";
            this.cbxSpeichernOhneKopie.Size = new Size(80, 17);
            this.cbxSpeichernOhneKopie.TabIndex = 3;
            this.cbxSpeichernOhneKopie.Text = "ohne Kopie";
            this.cbxSpeichernOhneKopie.UseVisualStyleBackColor = true;
            // btnSpeichern
            this.btnSpeichern.Location = new Point(6, 83);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new Size(130, 35);
            this.btnSpeichern.TabIndex = 2;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
            // pnlWelcome
            this.pnlWelcome.Controls.Add(this.gbxWelcome);
            this.pnlWelcome.Location = new Point(1165, 379);
            this.pnlWelcome.Name = "pnlWelcome";
            this.pnlWelcome.Size = new Size(570, 300);
            this.pnlWelcome.TabIndex = 10;
            // gbxWelcome
            this.gbxWelcome.Controls.Add(this.rtbWelcome);
            this.gbxWelcome.Location = new Point(11, 14);
            this.gbxWelcome.Name = "gbxWelcome";
            this.gbxWelcome.Size = new Size(555, 273);
            this.gbxWelcome.TabIndex = 1;
            this.gbxWelcome.TabStop = false;
            // rtbWelcome
            this.rtbWelcome.BackColor = System.Drawing.Color.White;
            this.rtbWelcome.Location = new Point(6, 10);
            this.rtbWelcome.Name = "rtbWelcome";
            this.rtbWelcome.ReadOnly = true;
            this.rtbWelcome.Size = new Size(545, 260);
            this.rtbWelcome.TabIndex = 1;
            this.rtbWelcome.Text = "";
            // lblDateiName
            this.lblDateiName.BorderStyle = BorderStyle.Fixed3D;
            this.lblDateiName.Location = new Point(181, 310);
            this.lblDateiName.Name = "lblDateiName";
            this.lblDateiName.Size = new Size(344, 28);
            this.lblDateiName.TabIndex = 11;
            this.lblDateiName.Text = "Parameter-Datei";
            this.lblDateiName.TextAlign = ContentAlignment.MiddleLeft;
            // btnTest
            this.btnTest.Location = new Point(531, 314);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(54, 21);
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "TEST";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // lblAktuelleKonfiguration
            this.lblAktuelleKonfiguration.Location = new Point(52, 310);
            this.lblAktuelleKonfiguration.Name = "lblAktuelleKonfiguration";
            this.lblAktuelleKonfiguration.Size = new Size(123, 28);
            this.lblAktuelleKonfiguration.TabIndex = 13;
            this.lblAktuelleKonfiguration.Text = "akt. Konfiguration :";
            this.lblAktuelleKonfiguration.TextAlign = ContentAlignment.MiddleRight;
            // frmAssistentParameterDatei
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1686, 694);
            this.ControlBox = false;
            this.Controls.Add(this.lblAktuelleKonfiguration);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblDateiName);
            this.Controls.Add(this.pnlWelcome);
            this.Controls.Add(this.pnlSpeichern);
            this.Controls.Add(this.pnlBAEtype);
            this.Controls.Add(this.pnlSIZEtype);
            this.Controls.Add(this.pnlIFtype);
            this.Controls.Add(this.btnBeenden);
            this.Controls.Add(this.btnWeiter);
            this.Controls.Add(this.btnZurueck);
            this.Controls.Add(this.btnNeueMaschine);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.pnlKOSYtype);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmAssistentParameterDatei";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = " Assistent zur Erstellung von Parameter-Dateien";
            this.Load += new EventHandler(this.frmAssistent_Load);
            this.pnlKOSYtype.ResumeLayout(false);
            this.gbx3KOSYtype.ResumeLayout(false);
            ((ISupportInitialize)this.pbxKOSYtype).EndInit();
            this.gbx2KOSYtype.ResumeLayout(false);
            this.gbx2KOSYtype.PerformLayout();
            this.gbx1KOSYtype.ResumeLayout(false);
            this.gbx1KOSYtype.PerformLayout();
            this.pnlIFtype.ResumeLayout(false);
            this.gbx3IFtype.ResumeLayout(false);
            ((ISupportInitialize)this.pbxIFtype).EndInit();
            this.gbx2IFtype.ResumeLayout(false);
            this.gbx1IFtype.ResumeLayout(false);
            this.gbx1IFtype.PerformLayout();
            this.pnlSIZEtype.ResumeLayout(false);
            this.gbx3SIZEtype.ResumeLayout(false);
            ((ISupportInitialize)this.pbxSIZEtype).EndInit();
            this.gbx2SIZEtype.ResumeLayout(false);
            this.gbx1SIZEtype.ResumeLayout(false);
            this.gbx1SIZEtype.PerformLayout();
            this.pnlBAEtype.ResumeLayout(false);
            this.gbx3BAEtype.ResumeLayout(false);
            ((ISupportInitialize)this.pbxBAEtype).EndInit();
            this.gbx2BAEtype.ResumeLayout(false);
            this.gbx1BAEtype.ResumeLayout(false);
            this.gbx1BAEtype.PerformLayout();
            this.pnlSpeichern.ResumeLayout(false);
            this.gbxSpeichernUnter.ResumeLayout(false);
            this.gbxSpeichernUnter.PerformLayout();
            this.gbxSpeichern.ResumeLayout(false);
            this.gbxSpeichern.PerformLayout();
            this.pnlWelcome.ResumeLayout(false);
            this.gbxWelcome.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
