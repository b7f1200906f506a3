/*
 * Drives a Windows Forms dialog for editing technology data: it fills the tool and
 * machining-direction lists from the global DAT.A state, reacts to changes in the tool and
 * machining selections, and runs a hover help window owned by the master form.
 * Werkzeuge_einlesen_in_Auswahlbox builds cboTool and, when magazine positions are in use, fills
 * ListIndexToWzIndex. cboTool_SelectedIndexChanged and GetListIndexFromWzIndex then use that array
 * to translate between list positions and tool numbers, so the list must be filled before either
 * is used. The Betriebsmode and ActivePlane of the current file decide which texts are listed and
 * which edit routine runs. Closing the dialog is cancelled and handed to the master form, which
 * keeps the same instance alive across uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KOSY_MOVE;
using System.Globalization;
using MISC;
using Sprache_nccad;


namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
    {
        /// <summary>
        /// Master form given to the constructor; used to cancel on close, set the line style, drive
        /// the hover window and its timer, and refresh the OpenGL panel.
        /// </summary>
        frmMaster myMaster;
        /// <summary>
        /// Maps a cboTool position to a tool number from 1 to 20 when only tools with a magazine
        /// position are listed. Slot 0 belongs to the placeholder entry and is never written, so it
        /// stays 0. The constructor allocates 21 slots: the placeholder plus 20 tools.
        /// </summary>
        public int[] ListIndexToWzIndex;

        /// <summary>
        /// Inverse of ListIndexToWzIndex: given a tool number, returns the cboTool position that
        /// shows it. Example: if only tools 3 and 7 have magazine positions, the array starts [0,
        /// 3, 7, ...], so wzIndex 7 returns 2 and wzIndex 5 returns -1.
        /// </summary>
        public int GetListIndexFromWzIndex(int wzIndex)
        {
            // On a lathe the magazine condition in Werkzeuge_einlesen_in_Auswahlbox is false, so
            // all 20 tools are listed in order after the placeholder. List position and tool
            // number are then equal.
            if (DAT.A.IsDrehBank)
                return wzIndex;
            else
            {
                // -1 is returned when no slot holds the tool number. A wzIndex of 0 matches the
                // unwritten slot 0 and returns 0. If the map was never filled, every nonzero tool
                // number gives -1.
                int val = -1;
                for (int i = 0; i < ListIndexToWzIndex.Length; i++)
                    if (ListIndexToWzIndex[i] == wzIndex)
                    {
                        // The first match wins, and the break stops the scan there.
                        val = i;
                        break;
                    }
                return val;
            }
        }

        private INI_FILE_HANDLING.IFH myIFH = new INI_FILE_HANDLING.IFH();
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblUnitZustellung;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button btnTechnoBAE;
        private System.Windows.Forms.Label label8;

        internal System.Windows.Forms.TextBox txtRueckstellmass;
        internal System.Windows.Forms.TextBox txtWinkel;
        internal System.Windows.Forms.TextBox txtToolSchlichtenUebermass;
        internal System.Windows.Forms.ComboBox cboBahnkorrektur;
        internal System.Windows.Forms.ComboBox cboBearbeitung;
        internal System.Windows.Forms.TextBox txtToolVorschubZ;
        internal System.Windows.Forms.TextBox txtToolTiefe;
        internal System.Windows.Forms.TextBox txtToolVorschub;
        internal System.Windows.Forms.TextBox txtToolZustellung;
        internal System.Windows.Forms.TextBox txtToolDurchmesser;
        internal System.Windows.Forms.ComboBox cboTool;
        internal System.Windows.Forms.TextBox txtBAE_Drehzahl;
        internal System.Windows.Forms.ComboBox cboBearbeitungseinheit;
        internal System.Windows.Forms.TextBox txtSpannung;
        internal System.Windows.Forms.CheckBox chkRelaisNacher8;
        internal System.Windows.Forms.CheckBox chkRelaisNacher7;
        internal System.Windows.Forms.CheckBox chkRelaisNacher6;
        internal System.Windows.Forms.CheckBox chkRelaisNacher5;
        internal System.Windows.Forms.CheckBox chkRelaisNacher4;
        internal System.Windows.Forms.CheckBox chkRelaisNacher3;
        internal System.Windows.Forms.CheckBox chkRelaisNacher2;
        internal System.Windows.Forms.CheckBox chkRelaisNacher1;
        internal System.Windows.Forms.CheckBox chkRelaisVorher8;
        internal System.Windows.Forms.CheckBox chkRelaisVorher7;
        internal System.Windows.Forms.CheckBox chkRelaisVorher6;
        internal System.Windows.Forms.CheckBox chkRelaisVorher5;
        internal System.Windows.Forms.CheckBox chkRelaisVorher4;
        internal System.Windows.Forms.CheckBox chkRelaisVorher3;
        internal System.Windows.Forms.CheckBox chkRelaisVorher2;
        internal System.Windows.Forms.CheckBox chkRelaisVorher1;
        internal System.Windows.Forms.CheckBox chkStopHandb;
        internal System.Windows.Forms.TextBox txtVersatz;
        internal System.Windows.Forms.TextBox txtSichAbstZ;
        internal System.Windows.Forms.TextBox txtSicherheitsabstand;
        internal System.Windows.Forms.ComboBox cboBearbeitungsrichtung;
        internal System.Windows.Forms.CheckBox chkPulsfktAktiv;
        internal System.Windows.Forms.TextBox txtPulsabstand;
        internal System.Windows.Forms.TextBox txtSchlichhoehe;
        internal System.Windows.Forms.Label labBahnkorrektur;
        internal System.Windows.Forms.TextBox txtUeberlFaktor;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label UeFaktWinkel;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label lblVersatzUnit;
        internal System.Windows.Forms.Label lblVersatz;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label labSpindeldrehzahl;
        internal System.Windows.Forms.Label lblUnit1;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.Label labpulsAbstand;
        internal System.Windows.Forms.Label labToolDurchmesser;
        internal System.Windows.Forms.TabControl tabctrlTechno;
        internal System.Windows.Forms.TabPage tabpageTechnoBearbeitung;
        internal System.Windows.Forms.TabPage tabpageTechnoSteuerung;
        internal System.Windows.Forms.TabPage tabpageTechnoBedingungen;
        internal System.Windows.Forms.TabPage tabpageTechnoMMDosierung;
        internal System.Windows.Forms.TabPage tabpagePunktBahnDosieren;
        internal System.Windows.Forms.GroupBox gboBAE;
        internal System.Windows.Forms.GroupBox gboBearbeitungsdaten;
        internal System.Windows.Forms.GroupBox gboWerkzeug;
        internal System.Windows.Forms.Label labToolF;
        internal System.Windows.Forms.Label labToolTiefe;
        internal System.Windows.Forms.Label labTiefeTrenner;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label lblSichAbstDrehenZ;
        internal System.Windows.Forms.Label lblSicherAbs;
        internal System.Windows.Forms.GroupBox gbxPulsFunktion;
        internal System.Windows.Forms.Label labBearbeitung;
        internal System.Windows.Forms.Label lblUeberAufmass;
        internal System.Windows.Forms.Label labRelaisVorher;
        internal System.Windows.Forms.GroupBox gbxAllgemein;
        internal System.Windows.Forms.Label labSpannung;
        internal System.Windows.Forms.GroupBox gbxRelais;
        internal System.Windows.Forms.Label labRelaisNacher;
        internal System.Windows.Forms.Label lblUnit3;
        internal System.Windows.Forms.Label lblToolFSeparat;
        internal System.Windows.Forms.CheckBox chkTiefenregelung;
        internal System.Windows.Forms.Button btnTechnoBahn;
        internal System.Windows.Forms.Button btnTechnoTyp;
        internal System.Windows.Forms.CheckBox chkTascheMitInseln;
        internal System.Windows.Forms.GroupBox gboBedienungen;
        internal System.Windows.Forms.Label labDurchmesser;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtZNullpunktVersch;
        internal System.Windows.Forms.Label lblZNullpunktVersch;
        internal System.Windows.Forms.Label lblUnitDrehzahlUSchruppen;
        internal System.Windows.Forms.TextBox txtDrehzahlUAchseSchruppen;
        internal System.Windows.Forms.Label lblDrehzahlUAchseSchruppen;
        internal System.Windows.Forms.GroupBox gbxUAchse;
        internal System.Windows.Forms.Label lblDrehrichtungU;
        internal System.Windows.Forms.ComboBox cboDrehrichtungU;
        internal System.Windows.Forms.GroupBox gboEintauchen;
        internal System.Windows.Forms.GroupBox gboHelix;
        internal System.Windows.Forms.GroupBox gboAnAbfahren;
        internal System.Windows.Forms.CheckBox chkHelix;
        internal System.Windows.Forms.CheckBox chkAnAbfahren;
        internal System.Windows.Forms.TabPage tabPageTechnoEintauchen;
        internal System.Windows.Forms.TextBox txtNullpunkt;
        internal System.Windows.Forms.Label lblNullpunkt;
        internal System.Windows.Forms.CheckBox chkNullpunkt;
        internal System.Windows.Forms.GroupBox gbxTeilapparat;
        internal System.Windows.Forms.CheckBox chkAchsentausch;
        internal System.Windows.Forms.Label lblFb;
        private System.Windows.Forms.Label lblUnitFb;
        internal System.Windows.Forms.TextBox txtVorschubB;
        private System.Windows.Forms.Label lblUnitWinkelB;
        internal System.Windows.Forms.TextBox txtWinkelB;
        internal System.Windows.Forms.Label lblWinkelB;
        internal System.Windows.Forms.Label lblFu;
        private System.Windows.Forms.Label lblUnitFu;
        internal System.Windows.Forms.TextBox txtVorschubU;
        private System.Windows.Forms.Label lblUnitWinkelU;
        internal System.Windows.Forms.TextBox txtWinkelU;
        internal System.Windows.Forms.Label lblWinkelU;
        internal System.Windows.Forms.TabPage tabpageMehrseitenBearbeitung;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtUeberlappfakEintauchen;
        internal System.Windows.Forms.Label lblUeberlappungsfaktor;
        internal System.Windows.Forms.Label lblUnitDrehzahlUSchlichten;
        internal System.Windows.Forms.TextBox txtDrehzahlUAchseSchlichten;
        internal System.Windows.Forms.Label lblDrehzahlUAchseSchlichten;
        internal System.Windows.Forms.GroupBox gboMMDosieren;
        internal System.Windows.Forms.CheckBox chkDosRelVorher8;
        internal System.Windows.Forms.CheckBox chkDosRelVorher7;
        internal System.Windows.Forms.CheckBox chkDosRelVorher6;
        internal System.Windows.Forms.CheckBox chkDosRelVorher5;
        internal System.Windows.Forms.CheckBox chkDosRelVorher4;
        internal System.Windows.Forms.CheckBox chkDosRelVorher3;
        internal System.Windows.Forms.CheckBox chkDosRelVorher2;
        internal System.Windows.Forms.CheckBox chkDosRelVorher1;
        internal System.Windows.Forms.Label lblDosRelVorher;
        internal System.Windows.Forms.TextBox txtDWarteZeit;
        internal System.Windows.Forms.Label lblIntervallzeitAUS;
        internal System.Windows.Forms.Label lblUnitMMDosieren2;
        internal System.Windows.Forms.TextBox txtDosierZeit;
        internal System.Windows.Forms.Label lblIntervallzeitEIN;
        internal System.Windows.Forms.Label lblUnitMMDosieren1;
        internal System.Windows.Forms.Label lblUnit2;
        internal System.Windows.Forms.Label lblDurchm;
        internal System.Windows.Forms.Label lblUnit4;
        internal System.Windows.Forms.Label lblWinkelFase;
        internal System.Windows.Forms.Label lblDurchmWerkzeugFase;
        internal System.Windows.Forms.TextBox txtDurchmGewWerkzFase;
        internal System.Windows.Forms.ComboBox cboWinkelFase;
        internal System.Windows.Forms.Label labUnitTiefeZustellung;
        internal System.Windows.Forms.Label lblVerweilzeitUnit;
        internal System.Windows.Forms.TextBox txtVerweilzeit;
        internal System.Windows.Forms.Label lblVerweilzeit;
        internal System.Windows.Forms.Label lblReduzierwertUnit;
        internal System.Windows.Forms.TextBox txtReduzierwert;
        internal System.Windows.Forms.Label lblReduzierwert;
        internal System.Windows.Forms.ContextMenuStrip cmnuTechnologie;
        internal System.Windows.Forms.ToolStripMenuItem cmnuKorrekturspeicher;
        private System.Windows.Forms.GroupBox gbxSchlichten;
        internal System.Windows.Forms.Label lblVorschubSchlichten;
        private System.Windows.Forms.Label lblUnitVorschubSchlichten;
        internal System.Windows.Forms.TextBox tbxVorschubSchlichten;
        internal System.Windows.Forms.TextBox tbxDrehzahlSchlichten;
        internal System.Windows.Forms.Label lblDrehzahlSchlichten;
        internal System.Windows.Forms.Label lblUnitDrehzahlSchlichten;
        internal System.Windows.Forms.CheckBox cbxMitSchlichtgang;
        internal System.Windows.Forms.TextBox tbxSchlichtHoehe;
        internal System.Windows.Forms.Label lblSchlichtHoehe;
        private System.Windows.Forms.Label lblUnitSchlichtHoehe;
        private System.Windows.Forms.GroupBox gbxDIN;
        private System.Windows.Forms.Label lblNachherGeschlossen;
        private System.Windows.Forms.Label lblNachherOffen;
        private System.Windows.Forms.Label lblVorherGeschlossen;
        private System.Windows.Forms.Label lblVorherOffen;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen8;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen7;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen6;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen5;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen4;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen3;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen2;
        internal System.Windows.Forms.CheckBox cbxDinVorherOffen1;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen8;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen7;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen6;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen5;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen4;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen3;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen2;
        internal System.Windows.Forms.CheckBox cbxDinNachherOffen1;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl8;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl7;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl6;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl5;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl4;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl3;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl2;
        internal System.Windows.Forms.CheckBox cbxDinVorherGeschl1;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl8;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl7;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl6;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl5;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl4;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl3;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl2;
        internal System.Windows.Forms.CheckBox cbxDinNachherGeschl1;
        private ToolTip ttipTechno;


        private string buttontooltip = "CAM";
        internal Button btnStandTechno;
        Font toolTipFont = new Font("Arial", 24, FontStyle.Bold);
        private IContainer components = null;


        /// <summary>
        /// myMaster is set before InitializeComponent so it is in place before any designer-wired
        /// event can fire. btnStandTechno is hidden after InitializeComponent, so this overrides
        /// the designer's visibility setting.
        /// </summary>
        public frmTechnologiedateneditor_erw(frmMaster meinMaster)
        {
            this.myMaster = meinMaster;
            InitializeComponent();

            ListIndexToWzIndex = new int[21];
            btnStandTechno.Visible = false;
        }

        /// <summary>
        /// Every close request is cancelled, so the form is never closed or disposed this way. The
        /// request is passed to the master's CADCAMAbbrechen with true instead.
        /// </summary>
        private void frmTechnologiedateneditor_erw_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;
            myMaster.CADCAMAbbrechen(true);
        }

        /// <summary>
        /// Setting Cancel stops the default WinForms help-button behaviour, which switches the
        /// pointer into help mode. The dialog's own help topic opens from the configured help path
        /// instead.
        /// </summary>
        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            e.Cancel = true;

            MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "DialogfeldTechnologie.html");
        }

        /// <summary>
        /// Rebuilds cboTool with the placeholder text WH96 at position 0, followed by the tools.
        /// Modes 1, 3, 4 and 6 use the first branch and modes 2 and 5 the second. Any other mode
        /// leaves the list unchanged.
        /// </summary>
        public void Werkzeuge_einlesen_in_Auswahlbox()
        {
            int i;

            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6)
            {
                //Firstly fill with Werkzeug from Magazin
                cboTool.Items.Clear();
                cboTool.Items.Add(TexteNccad.GetText("WH96"));
                // Magazine condition: not a lathe, DevFlagMagPos set, at least one tool-correction
                // flag set, and CheckWzWechsel set. Only tools with a positive MagazinPos are
                // listed, and each is labelled by its magazine position, not its tool number.
                // Example: ToolsPos[3].MagazinPos = 5 lands at list position 1 as "T5 - " plus its
                // name.
                if (!DAT.A.IsDrehBank && DAT.A.DevFlagMagPos && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel)
                {
                    for (i = 1; i <= 20; i++)
                    {
                        if (DAT.A.ToolsPos[i].MagazinPos > 0)
                            cboTool.Items.Add("T" + DAT.A.ToolsPos[i].MagazinPos.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                    }
                }
                else
                {
                    // Without the magazine condition, tools 1 to 20 are listed unfiltered, so list
                    // position k shows tool k.
                    for (i = 1; i <= 20; i++)
                    {
                        cboTool.Items.Add("T" + i.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                    }
                }
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                     DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)//2D-Drehen
            {
                // In modes 2 and 5, all 20 tools are always listed by tool number, whatever the
                // magazine flags say.
                cboTool.Items.Clear();
                cboTool.Items.Add(TexteNccad.GetText("WH96"));
                for (i = 1; i <= 20; i++)
                {
                    cboTool.Items.Add("T" + i.ToString() + " - " + DAT.A.ToolsPos[i].Name);
                }
            }
            //die Magazinpositionen  in ein Array kopieren                    
            if (!DAT.A.IsDrehBank && DAT.A.DevFlagMagPos && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel)
            {
                int index = 0;
                for (i = 1; i <= 20; i++)
                {
                    if (DAT.A.ToolsPos[i].MagazinPos > 0)
                    {
                        // The index is raised before the write, so the first tool lands in slot 1,
                        // matching list position 1 after the placeholder.
                        index += 1;
                        ListIndexToWzIndex[index] = i;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the two cboBearbeitungsrichtung entries with one of two text pairs. Mode 3 is
        /// split by ActivePlane: above 1 uses the first pair, exactly 1 the second. Any other mode,
        /// or mode 3 with ActivePlane below 1, leaves the items untouched.
        /// </summary>
        public void TextBearbeitungsrichtungSetzen()
        {

            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
               (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane > 1) ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6)
            {
                cboBearbeitungsrichtung.Items.Clear();
                // Entry order sets what SelectedIndex 0 and 1 mean for this list.
                cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3925));
                cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3924));
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                    (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) ||
                     DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
            {
                //Arbeitsebene gleich Y dann Ansicht von vorne, typische Drehoperation               
                cboBearbeitungsrichtung.Items.Clear();
                cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));
                cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));
            }
        }

        /// <summary>
        /// Shows the selected tool's diameter. Index 0 (placeholder), -1 (no selection) and
        /// anything above 20 are ignored.
        /// </summary>
        private void cboTool_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = cboTool.SelectedIndex;
            if (index > 0 && index <= 20)
            {
                // This check leaves out the lathe flag; the inner tests handle it. On a lathe the
                // list position is used directly, which the full-list layout makes correct.
                if (DAT.A.DevFlagMagPos && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && DAT.A.CheckWzWechsel)
                {
                    // Converts the list position to the tool number through the map filled by
                    // Werkzeuge_einlesen_in_Auswahlbox.
                    if (!DAT.A.IsDrehBank)
                        index = ListIndexToWzIndex[index];

                    // For milling the field shows twice Size, and for a lathe it shows Width. Both
                    // use three decimals and the invariant culture, so the separator is always a
                    // point. Example: Size 1.5 gives "3.000".
                    if (!DAT.A.IsDrehBank)
                        txtToolDurchmesser.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.ToolsPos[index].Size * 2);
                    else
                        txtToolDurchmesser.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.ToolsPos[index].Width);
                    // In this branch at least one correction flag and CheckWzWechsel are set, so
                    // the test is false and the field is always disabled here.
                    if (!DAT.A.CheckWzKorrErw_aktiv && !DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrEinf_aktiv)
                        txtToolDurchmesser.Enabled = true;
                    else
                        txtToolDurchmesser.Enabled = false;
                }
                else
                {
                    if (!DAT.A.IsDrehBank)
                        txtToolDurchmesser.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.ToolsPos[index].Size * 2);
                    else
                        txtToolDurchmesser.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.ToolsPos[index].Width);

                    // Editing is allowed only when all three correction and tool-change flags are
                    // off.
                    if (!DAT.A.CheckWzKorrErw_aktiv && !DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrEinf_aktiv)
                        txtToolDurchmesser.Enabled = true;
                    else
                        txtToolDurchmesser.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets up the fields for the chosen machining type and then calls the edit routine that
        /// matches the file's mode and whether a group is loaded. The whole handler runs inside one
        /// try block.
        /// </summary>
        private void cboBearbeitung_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Optional fields are hidden first; only txtSchlichhoehe and UeFaktWinkel may be
                // shown again below.
                txtUeberlFaktor.Visible = false;
                txtWinkel.Visible = false;
                label17.Visible = false;
                // When an object is marked but its type is not 49, the two fields keep their
                // previous visibility. The else branches below run only when no object is marked.
                // In that case the master's btnCADGewinde state or the type of object 0 decides.
                if (DAT.A.Marked_Objects[1] > 0)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Typ == 49)
                    {
                        txtSchlichhoehe.Visible = true;
                        UeFaktWinkel.Visible = true;
                    }
                }
                else if (myMaster.btnCADGewinde.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 49)
                {
                    txtSchlichhoehe.Visible = true;
                    UeFaktWinkel.Visible = true;
                }
                else
                {
                    txtSchlichhoehe.Visible = false;
                    UeFaktWinkel.Visible = false;
                }
                label18.Visible = false;
                txtRueckstellmass.Visible = false;
                txtVersatz.Visible = false;

                // Index of the first marked object. Only -1 is mapped to 0.
                int index = 0;
                index = DAT.A.Marked_Objects[1];
                if (DAT.A.Marked_Objects[1] == -1)
                    index = 0;

                // Single-object path. Modes 2 and 5 restore the line width from
                // LastCAD_Linienbreite and apply the line style before calling
                // Bearbeitung_Drehen_Aendern. Mode 3 picks the routine by ActivePlane. Every other
                // mode, 8 included, goes to Bearbeitung_Fraesen_Aendern.
                if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)       //keine Gruppe!!
                {
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                    {
                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                        myMaster.Line_Show_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart, false);
                        Bearbeitung_Drehen_Aendern(index);
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
                        {
                            Bearbeitung_Drehen_Aendern(index);
                            // Set after the routine returns, so any text the routine wrote to this
                            // label is overwritten.
                            labToolDurchmesser.Text = TexteNccad.GetText(4023);
                        }
                        else
                        {
                            Bearbeitung_Fraesen_Aendern(index);
                        }
                    }
                    else
                        Bearbeitung_Fraesen_Aendern(index);
                }
                else //Gruppe
                {
                    // The group path treats mode 8 like modes 2 and 5, unlike the single-object
                    // path above.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
                    {
                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                        myMaster.Line_Show_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart, false);
                        BearbeitungGruppe_Drehen_Aendern();
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                    {
                        if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
                        {
                            BearbeitungGruppe_Drehkontur_Aendern();
                            labToolDurchmesser.Text = TexteNccad.GetText(4023);
                        }
                        else
                        {
                            BearbeitungGruppe_Fraesen_Aendern();
                        }
                    }
                    else
                        BearbeitungGruppe_Fraesen_Aendern();
                }
                ((Control)myMaster.OpenGLPanel).Refresh();
            }
            catch (System.Exception)
            {
                // Any exception, for example an index outside Marked_Objects or CAD_Daten,
                // produces this generic message box. Visibility changes made before the failure
                // stay in effect, and the panel is not refreshed.
                MessageBox.Show("Fehler ComboBox");
            }
        }

        /// <summary>
        /// A mouse press on the list closes the master's hover window before the drop-down opens.
        /// </summary>
        private void cboBearbeitung_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.DialogToolTipSchliessen();
        }

        /// <summary>
        /// Shows help pictures in the master's ToolTip_Dialog when the pointer enters the list.
        /// Nothing happens if the window is switched off, locked or already open.
        /// </summary>
        private void cboBearbeitung_MouseEnter(object sender, EventArgs e)
        {

            if (!myMaster.Use_ToolTipWindow) return;
            if (myMaster.ToolTipWindow_gesperrt) return;

            if (!frmMaster.ToolTip_Dialog_geoeffnet)
            {
                // Placed at the pointer plus OffsetToolTip and flipped to the other side of the
                // pointer if it would cross the primary screen's working area. Example: working
                // height 1040, dialog height 300, pointer Y 900, offset 20. The top would be 920,
                // which is above 740, so it becomes 900 - 20 - 300 = 580.
                myMaster.ToolTip_Dialog.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
                myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
                int scrW = Screen.PrimaryScreen.WorkingArea.Width;
                int scrH = Screen.PrimaryScreen.WorkingArea.Height;
                if (myMaster.ToolTip_Dialog.Top > scrH - myMaster.ToolTip_Dialog.Height)
                    myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myMaster.ToolTip_Dialog.Height;
                if (myMaster.ToolTip_Dialog.Left > scrW - myMaster.ToolTip_Dialog.Width)
                    myMaster.ToolTip_Dialog.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myMaster.ToolTip_Dialog.Width;

                try
                {
                    // Same marked-object index rule as in cboBearbeitung_SelectedIndexChanged.
                    int index = 0;
                    index = DAT.A.Marked_Objects[1];
                    if (DAT.A.Marked_Objects[1] == -1)
                        index = 0;
                    // These mode groups differ from those in TextBearbeitungsrichtungSetzen: mode
                    // 7 joins the first group, mode 8 the second, and mode 6 is in neither. For
                    // mode 6 no picture is prepared, but the timer is still started.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                       (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane > 1) ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7) //3D-Fräsen
                    {
                        BearbeitungHinweisbilderFraesen(index);
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                             DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 ||
                            (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) ||
                             DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8) //2D-Drehen
                    {
                        BearbeitungHinweisbilderDrehen(index);
                    }
                    // The timer is started only after the pictures are prepared. An exception is
                    // swallowed silently and also skips this line, so no window appears.
                    myMaster.tmrToolTipShow.Enabled = true;
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs even when the hover window is switched off. It clears the lock flag, hides the
        /// window and stops the show timer, so a pending timer tick cannot bring it back after the
        /// pointer has left.
        /// </summary>
        private void cboBearbeitung_MouseLeave(object sender, EventArgs e)
        {


            myMaster.ToolTipWindow_gesperrt = false;
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;   //auf sicher
        }
    }
}
