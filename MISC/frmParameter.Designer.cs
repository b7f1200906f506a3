using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MISC
{
    partial class frmParameter
    {
        /// <summary>
        /// The controls of the dialog that its code uses, by container: the form, the tab control,
        /// its tab pages and the group boxes and panels, each followed by what it holds (in the
        /// order of their declarations in frmParameter.cs). A tab page lays its controls out in a
        /// scrolling flow, a group box or panel in a flow that grows with them; radio buttons joined by
        /// commas are one choice among others in their box.
        /// </summary>
        private static readonly string[] Aufbau = new string[]
        {
            "this: btnOK btnAbbrechen pnlWarnung tabctrlParameter btnSpeichern btnResetAll cbxEEPROM",
            "tabctrlParameter: tbp01_Grundeinstellungen tbp02_Maschine_XYZ tbp03_ElektronikAdress tbp04_Elektronik_Parameter tbp05_Sicherheit tbp06_HandradXYZ tbp07_HandradABCU tbp08_Optionen tbp09_A_Achse tbp10_B_Achse tbp11_C_Achse tbp12_U_Achse tbp13_V_Achse tbp14_W_Achse tbp15_Drehen tbp16_Bremsen tbp17_TMRa tbp18_SonderFunktionen tbp19_Customer tabPage18",
            "gbxRelais: cboRelais lblRelaisHauptadresse",
            "gbxBAchse: cboBAchse1 lblBAchseHauptadresse",
            "gbxAAchse: cboAAchse1 lblAAchseHauptadresse",
            "gbxCAchse: cboCAchse1 lblCAchseHauptadresse",
            "gbxUAchse: cboUAchse1 lblUAchseHauptadresse",
            "gbxZAchse: cboZAchse2 lblZAchseAdresse chkZAchseParallelBetrieb cboZAchse1 lblZAchseHauptadresse",
            "gbxYAchse: cboYAchse2 lblYAchseAdresse chkYAchseParallelBetrieb cboYAchse1 lblYAchseHauptadresse",
            "gbxXAchse: cboXAchse2 lblXAchseAdresse chkXAchseParallelBetrieb cboXAchse1 lblXAchseHauptadresse",
            "gbxSlaveAdressierung2: rbtnSonderbelegung rbtnStandardbelegung",
            "gbxEilgang: txtEilgangVorschub4 lblEilgangVorschub4 txtEilgangVorschub3 lblEilgangVorschub3 txtEilgangVorschub2 lblEilgangVoschub2 txtEilgangVorschub1 lblEilgangVorschub1",
            "gbxImEingriff: txtEingriffVorschubKreis lblEingriffVorschubKreis txtEingriffVorschub4 lblEingriffVorschub4 txtEingriffVorschub3 lblEingriffVorschub3 txtEingriffVorschub2 lblEingriffVorschub2 txtEingriffVorschub1 lblEingriffVorschub1",
            "gbxSonderformate: btnStandardwerte lblSonderformateZAchse lblSonderformateYAchse lblSonderformateXAchse",
            "gbxStandartformate: lblZAchse lblXYAchse",
            "gbxFromatwahl: rbtnSonderformate rbtnStandartformate",
            "gbxBetriebsarten: cbxLookAhead cbxSpooler cbxTMR cbxWzKorrSpeicher cbxWzW cbxWzL",
            "gbxAnschluß: cboAnschluss lblAnschluß",
            "pnlWarnung: btnWarnungOK labInfoEditieren",
            "tbp09_A_Achse: gbxEndstufenA gbxMotorTypenA gbxEndschalterA gbxUebersetzungA gbxAchsFormateSchrittweiteA",
            "tbp01_Grundeinstellungen: gbxEilgang gbxImEingriff gbxSonderformate gbxStandartformate gbxFromatwahl gbxBetriebsarten gbxAnschluß",
            "tbp12_U_Achse: gbxGeschwindigkeitsfaktoren gbxGradenKreisBewegungen",
            "gbxGeschwindigkeitsfaktoren: lblGeschwindigkeitsfaktorZAchse txtGeschwindigkeitsfaktorZAchse lblGeschwindigkeitsfaktorYAchse txtGeschwindigkeitsfaktorYAchse lblGeschwindigkeitsfaktorXAchse txtGeschwindigkeitsfaktorXAchse lblAlleAchsen txtAlleAchsen",
            "gbxGradenKreisBewegungen: txtStartvorschub lblStartvorschubXYZ lblRampe cboRampeXYZ",
            "tbp11_C_Achse: cboStandard chkEigeneRampe",
            "tbp10_B_Achse: gbxAchsFormateSchrittweiteB gbxUebersetzungB gbxEndschalterB gbxEndstufenB gbxMotorTypenB",
            "tbp03_ElektronikAdress: gbxSlaveAdressierung1 gbxRelais gbxBAchse gbxAAchse gbxCAchse gbxUAchse gbxZAchse gbxYAchse gbxXAchse gbxSlaveAdressierung2",
            "tbp02_Maschine_XYZ: txtWartezeit lblWartezeit lblUnitZeit gbxUmkehrspiel groupBox16 groupBox17 groupBox18 groupBox19 gbxEndschalter1 gbxEndschalterU gbxEndstufen",
            "gbxUmkehrspiel: txtSpielX lblSpielX",
            "groupBox16: txtWegProSchrittX lblWegProSchrittX",
            "groupBox17: rbtnSmotTypZ25 rbtnSmotTypZ20 rbtnSmotTypZ15",
            "groupBox18: rbtnSmotTypY25 rbtnSmotTypY20 rbtnSmotTypY15",
            "groupBox19: rbtnSmotTypX25,rbtnSmotTypX20,rbtnSmotTypX15 rbtnSmotTypU25,rbtnSmotTypU20,rbtnSmotTypU15",
            "gbxEndschalter1: lblEndschalterTyp lblSchritteX2 txtSicherheitsabstandX lblSchritteX txtLoesewegX rbtnOeffnerX,rbtnSchliesserX lblEndXAchse lblSicherheitsabstand lblLoeseweg lblSchritteY2 txtSicherheitsabstandY lblSchritteY txtLoesewegY rbtnOeffnerY,rbtnSchliesserY lblEndYAchse lblSchritteZ2 txtSicherheitsabstandZ lblSchritteZ txtLoesewegZ rbtnOeffnerZ,rbtnSchliesserZ lblEndZAchse",
            "gbxEndschalterU: lblSicherheitsabstandU lblSchritteU2 lblLoesewegU txtSicherheitsabstandU lblEndschalterTypU lblSchritteU txtLoesewegU rbtnOeffnerU,rbtnSchliesserU lblY_plus_minus lblZ_plus_minus lblX_plus_minus lblBewegungsrichtung rbtnZminus,rbtnZplus rbtnYplus,rbtnYminus rbtnXplus,rbtnXminus",
            "gbxEndstufen: lblImpulslaenge lblExtern lblIntern lblµsX txtImpulslaengeX lblµsZ txtImpulslaengeZ rbtnZExtern,rbtnZIntern rbtnYExtern,rbtnYIntern rbtnXExtern,rbtnXIntern lblEndstufenY lblEndstufenZ lblEndstufenX txtImpulslaengeY lblµsY lblImpulslaengeU lblµsU txtImpulslaengeU rbtnUExtern,rbtnUIntern btnStandardwerte2",
            "tbp05_Sicherheit: gbxAllgemein groupBox33 gbxBetriebsartU gbxParameterUallg gbxAntriebsartU gbxOptionenHaubenkontakt gbxReduktionsParameter pnlX pnlU pnlZ pnlY pnlC gbxWinkelAusblendung gbxVAchse gbxWAchse gbxParameterUpos",
            "groupBox33: lblMaxFahrwegU",
            "gbxBetriebsartU: chkOhneEndschalterU chkUmontiert rbtnDrehzusatzU rbtnPositionierkopfU rbtnSchubdosierungU cboPositionU lblPositionU",
            "gbxParameterUallg: lblRampeAnfahrenU lblMaxDrehzahlU lblStartdrehzahlU",
            "gbxAntriebsartU: cboRampeAnfahrenU txtMaxDrehzahlU txtStartdrehzahlU rbtnServomotorAktivU rbtnSchrittmotorAktivU txtWegProSchrittZ lblWegProSchrittZ txtWegProSchrittY lblWegProSchrittY txtSpielZ lblSpielZ txtSpielY lblSpielY",
            "gbxOptionenHaubenkontakt: rbtnSpezifisch rbtnReduktion rbtnNothalt",
            "gbxReduktionsParameter: lblStromstufe lblDrehzahlCAchse label2 label1 txtDrehzahlUAchse txtAchsengeschwindigkeit",
            "pnlX: txtDrehzahlCAchse lblStromstufeX rbtnStromstufeX4 rbtnStromstufeX3 rbtnStromstufeX2 rbtnStromstufeX1",
            "pnlU: rbtnStromstufeU4 rbtnStromstufeU3 rbtnStromstufeU2 rbtnStromstufeU1 lblStromstufeU",
            "pnlZ: rbtnStromstufeZ4 rbtnStromstufeZ3 rbtnStromstufeZ2 rbtnStromstufeZ1 lblStromstufeZ",
            "pnlY: rbtnStromstufeY4 rbtnStromstufeY3 rbtnStromstufeY2 rbtnStromstufeY1 lblStromstufeY",
            "pnlC: rbtnStromstufeC4 rbtnStromstufeC3 rbtnStromstufeC2 rbtnStromstufeC1 lblStromstufeC txtSonderformatZ txtSonderformatY txtSonderformatX txtMaxFahrwegU lblProzentU txtGeschwindigkeitsfaktorU lblGeschwindigkeitsfaktorU",
            "gbxWinkelAusblendung: lblWinkelAusblendungStartvorschub lblWinkelAusblendungBis lblWinkelAusblendungFaktor lblWinkelAusblendungVon txtWinkelAusblendungStartvoschub txtWinkelAusblendungBis txtWinkelAusblendungFaktor txtWinkelAusblendungVon btnSpezifischeEinstellungen",
            "gbxVAchse: cboVAchse1 lblVAchseHauptadresse",
            "gbxWAchse: cboWAchse1 lblWAchseHauptadresse cboRampeNothaltU lblRampeNothaltU",
            "gbxParameterUpos: lblStartdrehzahlUMinU lblWegProSchrittMMU lblMaxDrehzahlUMinU lblSpindelU lblMotorU txtSpindelU txtMotorU lblSchritteProUmdrehungU txtSchritteProUmdrehungU lblWinkelProSchrittU",
            "tbp06_HandradXYZ: gbxHandraeder gbxHandradX gbxHandradZ gbxHandradY gbxEncoderC gbxBetriebsartC gbxAntriebsartC pnlImpulslaengeC pnlAmpereC gbxParameterC gbxMaxVerfahrwegC pnlAktivC panel1 gbxHandradTyp pnlBewegungsrichtungB panel4 gbxUseVGZ",
            "gbxHandraeder: chkHandraederMontiert chkRichtungswechselZ chkRichtungswechselY chkRichtungswechselX lblRichtungswechsel",
            "gbxHandradX: lblXFaktorFein lblXWegRastungFein cboXFaktorFein lblXmmGrob cboXFaktorGrob lblXFaktorGrob lblXWegRastungGrob lblXmmFein lblXSchrittweite lblXmmSchrittweite",
            "gbxHandradZ: lblZmmSchrittweite lblZSchrittweite lblZmmGrob cboZFaktorGrob lblZFaktorGrob lblZWegRastungGrob lblZmmFein cboZFaktorFein lblZFaktorFein lblZWegRastungFein",
            "gbxHandradY: lblYmmSchrittweite lblYSchrittweite lblYmmGrob cboYFaktorGrob lblYFaktorGrob lblYWegRastungGrob lblYmmFein cboYFaktorFein lblYFaktorFein lblYWegRastungFein",
            "gbxEncoderC: rbtnEncoderInaktivC rbtnEncoderAktivC",
            "gbxBetriebsartC: rbtnSonderfunktion3C rbtnSonderfunktion2C rbtnSonderfunktion1C rbtnWinkelpositionierungC",
            "pnlImpulslaengeC: lblµsC lblImpulslaengeC txtImpulslaengeC",
            "pnlAmpereC: rbtnSmotTypC25,rbtnSmotTypC15,rbtnSmotTypC20 rbtnCIntern,rbtnCExtern rbtnHighPowerCAktiv,rbtnCAchseAktiv",
            "gbxParameterC: lblUebersetzungC lblWegProSchrittC",
            "gbxMaxVerfahrwegC: txtStandardwerteC txtSchritteProUmdrehung lblSchritteProUmdrehungC lblSpindelC lblMotorC txtSpindelC txtMotorC lblMaxDrehzahlUMinC lblStartdrehzahlUMinC lblWegProSchrittMMC cboRampeNothaltC lblRampeNothaltC txtGeschwindigkeitsfaktorC cboRampeAnfahrenC lblGeschwindigkeitsfaktorC txtMaxDrehzahlC txtStartdrehzahlC lblMaxDrehzahlC lblStartdrehzahlC lblRampeAnfahenC chkRichtungswechselC lblSchrittweiteZ lblSchrittweiteY lblSchrittweiteX lblHighPowerCAchse lblCAchse",
            "pnlAktivC: lblServomotorU lblSchrittmotorU",
            "panel1: lblZFein lblYGrob lblYFein lblXGrob lblXFein lblZGrob",
            "gbxHandradTyp: rbtnH2,rbtnH1 lblWegProSchritt lblBetriebsart txtWegProSchrittU chkRichtungswechselU chkStandardwerteC rbtnLinearB,rbtnWinkelpositionierungB lblGeschwindigkeitsfaktorB txtGeschwindigkeitsfaktorB",
            "gbxAchsFormateSchrittweiteB: txtFormatB lblFormatB lblUnitB lblWegProSchrittB lblSchrittEinheitB txtWegProSchrittB",
            "gbxUebersetzungB: lblMotorB lblUebersetzungsverhaeltnisB txtSpindelB lblDpplPktMotSpinB2 txtMotorB lblSchritteProUmdrehungB txtSchritteProUmdrehungB",
            "gbxEndschalterB: lblMaximalerLoesewegB rbtnOeffnerB rbtnSchliesserB lblSicherheitsabstandSchritteB lblMaximalerLoesewegSchritteB txtSicherheitsabstandB txtMaximalerLoesewegB lblSicherheitsabstandB lblBewegungsrichtungB",
            "gbxEndstufenB: rbtnBExtern rbtnBIntern txtImpulslaengeB lblMinimaleImpulslaengeB",
            "gbxMotorTypenB: rbtnSmotTypB25 rbtnSmotTypB20 rbtnSmotTypB15 lblEndstEinheitB lblSpindelB lblDpplPktMotSpinB1",
            "pnlBewegungsrichtungB: rbtnBplus rbtnBMinus",
            "gbxUseVGZ: Check_UseVGZActive",
            "tbp15_Drehen: gbxWerkzeugMessmethode gbxDrehgeber gbxEndstufenW gbxMotorTypenW gbxEndschalterW pnlEndschalterW gbxAchseW gbxAchsformateSchrittweitenW",
            "gbxWerkzeugMessmethode: rbtnMaschinenNullpunkt rbtnWerkNullpunkt",
            "gbxDrehgeber: lblWinkelImpuls txtWinkelImpuls",
            "gbxMotorTypenW: rbtnSmotTypW25,rbtnSmotTypW20,rbtnSmotTypW15 lblEndstEinheitW txtImpulslaengeW lblMinimaleImpulslaengeW rbtnWExtern,rbtnWIntern",
            "pnlEndschalterW: rbtnWPlus,rbtnWMinus txtSicherheitsabstandW lblBewegungsrichtungW lblSicherheitsabstandSchritteW lblMaximalerLoesewegSchritteW txtMaximalerLoesewegW lblSicherheitsabstandW lblMaximalerLoesewegW rbtnOeffnerW,rbtnSchliesserW",
            "gbxAchseW: lblSpindelW lblDoppelpunktMotorSpindelW1 txtSchritteProUmdrehungW lblSchritteProUmdrehungW txtSpindelW lblDoppelpunktMotorSpindelW2 txtMotorW lblMotorW lblUebersetzungsverhaeltnisW",
            "gbxAchsformateSchrittweitenW: lblSchrittEinheitW txtWegProSchrittW lblSchrittW lblUnitW txtWAchse lblFormatW lblProzentGeschwindigkeitsfaktorW lblGeschwindigkeitsfaktorW txtGeschwindigkeitsfaktorW rbtnWinkelpositionierungW rbtnLinearW",
            "tbp14_W_Achse: lblPfad lblZwert lblXundY",
            "tbp18_SonderFunktionen: btnSaveAs btnSetAsDefault gbxPause pnlBewegungsrichtungA",
            "gbxPause: txtPauseBAE lblPause",
            "gbxMotorTypenA: rbtnSmotTypA25,rbtnSmotTypA20,rbtnSmotTypA15 lblEndstEinheitA txtImpulslaengeA lblMinimaleImpulslaengeA rbtnAExtern,rbtnAIntern",
            "pnlBewegungsrichtungA: rbtnAplus,rbtnAminus txtSicherheitsabstandA lblBewegungsrichtungA lblSicherheitsabstandSchritteA lblMaximalerLoesewgSchritteA txtMaximalerLoesewegA lblSicherheitsabstandA lblMaximalerLoesewegA rbtnOeffnerA,rbtnSchliesserA",
            "gbxUebersetzungA: lblSpindelA lblDpplPktMotSpinA1 txtSchritteProUmdrehungA lblSchritteProUmdrehungA txtSpindelA lblDpplPktMotSpinA2 txtMotorA lblMotorA lblUebersetzungsverhaeltnisA",
            "gbxAchsFormateSchrittweiteA: lblSchrittEinheitA txtWegProSchrittA lblWegProSchrittA lblUnitA txtFormatA lblFormatA lblGeschwindigkeitsfaktorA txtGeschwindigkeitsfaktorA rbtnWinkelpositionierungA rbtnLinearA",
            "tabPage18: groupBox103",
            "groupBox103: chkNulldServoEncoder lblUnitMaxDrehzahlUServo txtMaxDrehzahlUServo lblMaxDrehzahlUServo",
            "tbp16_Bremsen: gbxBremsenParameter gbxActive gbxPnba gbxPbbz gbxPnbz",
            "gbxBremsenParameter: lblAchse",
            "gbxActive: cbxBremseAktivX cbxBremseAktivY cbxBremseAktivW cbxBremseAktivA cbxBremseAktivB cbxBremseAktivC cbxBremseAktivU cbxBremseAktivZ lblBremseAktiv",
            "gbxPnba: tbxPnbaU tbxPnbaZ tbxPnbaY tbxPnbaX",
            "gbxPbbz: tbxPvbzW tbxPvbzA tbxPvbzB tbxPvbzC tbxPvbzU tbxPvbzZ tbxPvbzY tbxPvbzX",
            "gbxPnbz: tbxPnbzW tbxPnbzA tbxPnbzB tbxPnbzC tbxPnbzU tbxPnbzZ tbxPnbzY tbxPnbzX tbxPnbaW tbxPnbaA tbxPnbaB tbxPnbaC lblPnbz lblPvbz lblPnba",
            "tbp04_Elektronik_Parameter: gbxSonderwerteB",
            "gbxSonderwerteB: lblSenkrechtB txtSenkrechtB lblSpielB txtSpielB lblUeberFahrwegB tbxUeberFahrwegB",
            "tbp17_TMRa: gbxTMRaGrundeinstellungen",
            "gbxTMRaGrundeinstellungen: lblTMRaWegProTMRaWert tbxTMRaWegProTMRaWert tbxTMRaSchrittWeiteProZyklus lblTMRaSchrittWeiteProZyklus tbxTMRaMindAenderung lblTMRaMindAenderung tbxTMRaReferenz lblTMRaReferenz tbxTMRaMaxRegelSchritte lblTMRaMaxRegelSchritte",
            "tbp08_Optionen: gbxOverride gbxBremsAnschlussU gbxTestFunktionen",
            "gbxOverride: txtOverrideSpannung lblSpannungRegelbar lblSpannungUm chkOverrideSpannung lblVorschubUm chkOverrideAchsenF",
            "gbxBremsAnschlussU: rbtnBremseDoutU rbtnBremseRel7U rbtnBremseOhneU",
            "gbxTestFunktionen: cbxAlleBremsenAufNachProgramm lblHinweisTestFunktionen",
            "tbp13_V_Achse: gbxBremsAnschlussV gbxAntriebsartV pnlMotorartV pnlAmpereV pnlSchrittmotorInternExternV pnlImpulslaengeV gbxParameterV gbxMaxVerfahrwegV gbxBetriebsartV gbxEndschalterV gbxSpoolerStart gbxParameterUrot",
            "gbxBremsAnschlussV: rbtnBremseDoutV rbtnBremseRel7V rbtnBremseOhneV",
            "gbxAntriebsartV: chkNulldServoEncoderV chkRichtungswechselV",
            "pnlMotorartV: rbtnSchrittmotorAktivV rbtnServomotorAktivV lblSchrittmotorV",
            "pnlAmpereV: rbtnSmotTypV25 rbtnSmotTypV15 rbtnSmotTypV20",
            "pnlSchrittmotorInternExternV: rbtnVIntern rbtnVExtern lblServomotorV",
            "pnlImpulslaengeV: lblµsV lblImpulslaengeV txtImpulslaengeV",
            "gbxParameterV: lblUnitMaxDrehzahlVServo txtMaxDrehzahlVServo lblMaxDrehzahlVServo txtWegProSchrittV lblUebersetzungV lblWegProSchrittV",
            "gbxMaxVerfahrwegV: chkStandardwerteV txtStandardwerteV txtSchritteProUmdrehungV lblSchritteProUmdrehungV lblSpindelV lblMotorV txtSpindelV txtMotorV lblMaxDrehzahlUMinV lblWegProSchrittMMV cboRampeNothaltV lblRampeNothaltV txtGeschwindigkeitsfaktorV cboRampeAnfahrenV lblGeschwindigkeitsfaktorV txtMaxDrehzahlV txtStartdrehzahlV lblMaxDrehzahlV lblStartdrehzahlV lblRampeAnfahrenV",
            "gbxBetriebsartV: rbtnPositionierkopfV rbtnSchubdosierungV cboPositionV lblPositionV rbtnDrehzusatzV lblBetriebsartEingesetztV chkVmontiert",
            "gbxEndschalterV: lblSicherheitsabstandV lblSchritteV2 lblLoesewegV txtSicherheitsabstandV lblEndschalterTypV lblSchritteV txtLoesewegV rbtnOeffnerV,rbtnSchliesserV chkOhneEndschalterV rbtnService tbxAntastweg lblAntastwegEinheit lblAntastweg",
            "gbxSpoolerStart: rbtn25percent rbtn50percent rbtn75percent rbtn100percent",
            "gbxParameterUrot: lblUebersetzungU lblGradU",
            "tbp07_HandradABCU: gbxHandraederABCU gbxHandradU gbxHandradC gbxHandradB gbxHandradA gbxKorrFaktoren gbxParamsManager panel36 gbxWzL gbxKommModus gbxAsynchron gbxAbtaster gbxWzWMagazin",
            "gbxHandraederABCU: chkRichtungswechselUHand",
            "gbxHandradU: lblUGrob lblUFein lblSchrittweiteU lblUSchrittweite cboUFaktorGrob lblUFaktorGrob lblUWegRastungGrob cboUFaktorFein lblUFaktorFein lblUWegRastungFein",
            "gbxHandradC: lblCGrob lblCFein lblSchrittweiteC lblCSchrittweite cboCFaktorGrob lblCFaktorGrob lblCWegRastungGrob cboCFaktorFein lblCFaktorFein lblCWegRastungFein",
            "gbxHandradB: lblBGrob lblBFein lblSchrittweiteB lblBSchrittweite cboBFaktorGrob lblBFaktorGrob lblBWegRastungGrob cboBFaktorFein lblBFaktorFein lblBWegRastungFein",
            "gbxHandradA: lblAGrob lblAFein lblSchrittweiteA lblASchrittweite cboAFaktorGrob lblAFaktorGrob lblAWegRastungGrob cboAFaktorFein lblAFaktorFein lblAWegRastungFein chkRichtungswechselCHand chkRichtungswechselB chkRichtungswechselA lblRichtungswechselABCU lblInfoC lblInfoA lblInfoB lblInfoU lblInfoV lblInfoW",
            "gbxKorrFaktoren: lblKorrFaktorZ tbxKorrFaktorZ lblKorrFaktorY tbxKorrFaktorY lblKorrFaktorX tbxKorrFaktorX lblUnitMaxDrehzahlCServo txtMaxDrehzahlCServo lblMaxDrehzahlCServo btnSearchCOM",
            "gbxParamsManager: lblConfigFilePathFileName btnLoadConfigFile tbxParamFileName pbxLoadedMachine btnNext btnPrevious tbxZeilennummer",
            "panel36: rbtnUplus rbtnUminus",
            "gbxWzL: lblWzLtaster cbxWzLtoleranz rbtnWzLschliesser rbtnWzLoeffner tbxWzLtoleranz lblWzLtoleranz cbxSecModeFlag1",
            "gbxKommModus: cbxKommModus",
            "gbxAsynchron: rbtnKommModeAsynchron rbtnKommModeSynchron",
            "gbxAbtaster: rbtnAbtasterSchliesser rbtnAbtasterOeffner lblAbtaster",
            "gbxWzWMagazin: cmbAnzMagazinPositionen lblAnzMagazinPositionen",
            "tbp19_Customer: gbxTestblank gbxATLD gbxKorrekturwerte",
            "gbxTestblank: tbxTestBlankHigh cbxHigh cbxWzKorrSpeicherEinfach tbxWLRefY lblWLRefY tbxWLRefX lblWLRefX tbxWLRefZ lblWLRefZ cbxATLD_OhneRefLauf tbxATLD_AbstandZ lblATLD_WzLAbstandInZ cbxATLD_OhneAusspannpos lblWLRefPunkt",
            "gbxKorrekturwerte: cbxKorrWerte tbxKorrWertB tbxKorrWertA tbxKorrWertY tbxKorrWertX tbxKorrWertZ",
        };

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The control field Name, made when it is first asked for.</summary>
        private Control Element(string Name)
        {
            if (Name == "this") return this;
            FieldInfo f = typeof(frmParameter).GetField(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Control c = (Control)f.GetValue(this);
            if (c == null)
            {
                c = (Control)Activator.CreateInstance(f.FieldType);
                c.Name = Name;
                if (c is Label || c is ButtonBase) { c.Text = Name; c.AutoSize = true; }
                f.SetValue(this, c);
            }
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sfdSpeichernUnter = new System.Windows.Forms.SaveFileDialog();
            this.ofdLoadConfigFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            FlowLayoutPanel Knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            this.Controls.Add(Knoepfe);
            foreach (string Zeile in Aufbau)
            {
                int p = Zeile.IndexOf(':');
                Control Behaelter = Element(Zeile.Substring(0, p));
                Control Ziel = Behaelter;
                if (Behaelter is TabPage)
                {
                    Ziel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
                    Behaelter.Controls.Add(Ziel);
                }
                else if (Behaelter is GroupBox || Behaelter is Panel)
                {
                    Behaelter.AutoSize = true;
                    Ziel = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, MaximumSize = new Size(460, 0) };
                    Behaelter.Controls.Add(Ziel);
                }
                foreach (string Name in Zeile.Substring(p + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Radio buttons of one choice among others in the same box (Name1,Name2,...)
                    // get a panel of their own, so that each choice checks on its own.
                    Control c = Name.IndexOf(',') < 0 ? Element(Name) : new FlowLayoutPanel { AutoSize = true };
                    if (Name.IndexOf(',') >= 0)
                        foreach (string Teil in Name.Split(',')) c.Controls.Add(Element(Teil));
                    if (Behaelter == this && !(c is TabControl) && !(c is Panel)) Knoepfe.Controls.Add(c);
                    else
                    {
                        if (Behaelter == this) c.Dock = DockStyle.Fill;
                        Ziel.Controls.Add(c);
                    }
                }
            }
            this.pnlWarnung.BringToFront();
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnLoadConfigFile.Click += this.btnLoadConfigFile_Click;
            this.btnNext.Click += this.btnNext_Click;
            this.btnOK.Click += this.btnOK_Click;
            this.btnPrevious.Click += this.btnPrevious_Click;
            this.btnResetAll.Click += this.btnResetAll_Click;
            this.btnSaveAs.Click += this.btnSaveAs_Click;
            this.btnSearchCOM.Click += this.btnSearchCOM_Click;
            this.btnSetAsDefault.Click += this.btnSetAsDefault_Click;
            this.btnSpeichern.Click += this.btnSpeichern_Click;
            this.btnWarnungOK.Click += this.btnWarnungOK_Click;
            this.cboAFaktorFein.SelectedIndexChanged += this.cboAFaktorFein_SelectedIndexChanged;
            this.cboAFaktorGrob.SelectedIndexChanged += this.cboAFaktorGrob_SelectedIndexChanged;
            this.cboAnschluss.SelectedIndexChanged += this.cboAnschluss_SelectedIndexChanged;
            this.cboBFaktorFein.SelectedIndexChanged += this.cboBFaktorFein_SelectedIndexChanged;
            this.cboBFaktorGrob.SelectedIndexChanged += this.cboBFaktorGrob_SelectedIndexChanged;
            this.cboCFaktorFein.SelectedIndexChanged += this.cboCFaktorFein_SelectedIndexChanged;
            this.cboCFaktorGrob.SelectedIndexChanged += this.cboCFaktorGrob_SelectedIndexChanged;
            this.cboStandard.SelectedIndexChanged += this.cboStandard_SelectedIndexChanged;
            this.cboUFaktorFein.SelectedIndexChanged += this.cboUFaktorFein_SelectedIndexChanged;
            this.cboUFaktorGrob.SelectedIndexChanged += this.cboUFaktorGrob_SelectedIndexChanged;
            this.cboXFaktorFein.SelectedIndexChanged += this.cboXFaktorFein_SelectedIndexChanged;
            this.cboXFaktorGrob.SelectedIndexChanged += this.cboXFaktorGrob_SelectedIndexChanged;
            this.cboYFaktorFein.SelectedIndexChanged += this.cboYFaktorFein_SelectedIndexChanged;
            this.cboYFaktorGrob.SelectedIndexChanged += this.cboYFaktorGrob_SelectedIndexChanged;
            this.cboZFaktorFein.SelectedIndexChanged += this.cboZFaktorFein_SelectedIndexChanged;
            this.cboZFaktorGrob.SelectedIndexChanged += this.cboZFaktorGrob_SelectedIndexChanged;
            this.cbxAlleBremsenAufNachProgramm.Click += this.cbxAlleBremsenAufNachProgramm_Click;
            this.cbxEEPROM.CheckedChanged += this.cbxEEPROM_CheckedChanged;
            this.cbxHigh.CheckedChanged += this.cbxHigh_CheckedChanged;
            this.cbxKommModus.Click += this.cbxKommModus_Click;
            this.cbxSecModeFlag1.CheckedChanged += this.cbxSecModeFlag1_CheckedChanged;
            this.chkEigeneRampe.CheckedChanged += this.chkEigeneRampe_CheckedChanged;
            this.chkHandraederMontiert.CheckedChanged += this.chkHandraederMontiert_CheckedChanged;
            this.chkOverrideAchsenF.CheckedChanged += this.chkOverrideAchsenF_CheckedChanged;
            this.chkOverrideSpannung.CheckedChanged += this.chkOverrideSpannung_CheckedChanged;
            this.chkXAchseParallelBetrieb.CheckedChanged += this.chkXAchseParallelBetrieb_CheckedChanged;
            this.chkYAchseParallelBetrieb.CheckedChanged += this.chkYAchseParallelBetrieb_CheckedChanged;
            this.chkZAchseParallelBetrieb.CheckedChanged += this.chkZAchseParallelBetrieb_CheckedChanged;
            this.Activated += this.frmParameter_Activated;
            this.KeyDown += this.frmParameter_KeyDown;
            this.Load += this.frmParameter_Load;
            this.Shown += this.frmParameter_Shown;
            this.rbtnAExtern.CheckedChanged += this.rbtnAExtern_CheckedChanged;
            this.rbtnAIntern.CheckedChanged += this.rbtnAIntern_CheckedChanged;
            this.rbtnBExtern.CheckedChanged += this.rbtnBExtern_CheckedChanged;
            this.rbtnBIntern.CheckedChanged += this.rbtnBIntern_CheckedChanged;
            this.rbtnBremseDoutU.Click += this.rbtnBremse_Click;
            this.rbtnBremseDoutV.Click += this.rbtnBremse_Click;
            this.rbtnBremseOhneU.Click += this.rbtnBremse_Click;
            this.rbtnBremseOhneV.Click += this.rbtnBremse_Click;
            this.rbtnBremseRel7U.Click += this.rbtnBremse_Click;
            this.rbtnBremseRel7V.Click += this.rbtnBremse_Click;
            this.rbtnCIntern.CheckedChanged += this.rbtnCIntern_CheckedChanged;
            this.rbtnLinearA.CheckedChanged += this.rbtnLinearA_CheckedChanged;
            this.rbtnLinearB.CheckedChanged += this.rbtnLinearB_CheckedChanged;
            this.rbtnLinearW.CheckedChanged += this.rbtnLinearW_CheckedChanged;
            this.rbtnSonderbelegung.CheckedChanged += this.rbtnSonderbelegung_CheckedChanged;
            this.rbtnSpezifisch.CheckedChanged += this.rbtnSpezifisch_CheckedChanged;
            this.rbtnStandardbelegung.CheckedChanged += this.rbtnStandardbelegung_CheckedChanged;
            this.rbtnStandartformate.CheckedChanged += this.rbtnStandartformate_CheckedChanged;
            this.rbtnUIntern.CheckedChanged += this.rbtnUIntern_CheckedChanged;
            this.rbtnVExtern.CheckedChanged += this.rbtnVExtern_CheckedChanged;
            this.rbtnVIntern.CheckedChanged += this.rbtnVIntern_CheckedChanged;
            this.rbtnWExtern.CheckedChanged += this.rbtnWExtern_CheckedChanged;
            this.rbtnWIntern.CheckedChanged += this.rbtnWIntern_CheckedChanged;
            this.rbtnWinkelpositionierungA.CheckedChanged += this.rbtnWinkelpositionierungA_CheckedChanged;
            this.rbtnWinkelpositionierungB.CheckedChanged += this.rbtnWinkelpositionierungB_CheckedChanged;
            this.rbtnWinkelpositionierungW.CheckedChanged += this.rbtnWinkelpositionierungW_CheckedChanged;
            this.rbtnXIntern.CheckedChanged += this.rbtnXIntern_CheckedChanged;
            this.rbtnYIntern.CheckedChanged += this.rbtnYIntern_CheckedChanged;
            this.rbtnZIntern.CheckedChanged += this.rbtnZIntern_CheckedChanged;
            this.tbxAntastweg.KeyDown += this.tbxAntastweg_KeyDown;
            this.tbxAntastweg.Leave += this.tbxAntastweg_Leave;
            this.tbxKorrFaktorX.KeyDown += this.tbxKorrFaktor_KeyDown;
            this.tbxKorrFaktorY.KeyDown += this.tbxKorrFaktor_KeyDown;
            this.tbxKorrFaktorZ.KeyDown += this.tbxKorrFaktor_KeyDown;
            this.tbxKorrFaktorX.Leave += this.tbxKorrFaktor_Leave;
            this.tbxKorrFaktorY.Leave += this.tbxKorrFaktor_Leave;
            this.tbxKorrFaktorZ.Leave += this.tbxKorrFaktor_Leave;
            this.tbxKorrWertA.KeyDown += this.tbxKorrWerte_KeyDown;
            this.tbxKorrWertB.KeyDown += this.tbxKorrWerte_KeyDown;
            this.tbxKorrWertX.KeyDown += this.tbxKorrWerte_KeyDown;
            this.tbxKorrWertY.KeyDown += this.tbxKorrWerte_KeyDown;
            this.tbxKorrWertZ.KeyDown += this.tbxKorrWerte_KeyDown;
            this.tbxTMRaWegProTMRaWert.KeyDown += this.tbxTMRaWegProTMRaWert_KeyDown;
            this.tbxTMRaMaxRegelSchritte.KeyDown += this.tbxTMRa_KeyDown;
            this.tbxTMRaMindAenderung.KeyDown += this.tbxTMRa_KeyDown;
            this.tbxTMRaReferenz.KeyDown += this.tbxTMRa_KeyDown;
            this.tbxTMRaSchrittWeiteProZyklus.KeyDown += this.tbxTMRa_KeyDown;
            this.tbxTMRaWegProTMRaWert.KeyDown += this.tbxTMRa_KeyDown;
            this.tbxTMRaMaxRegelSchritte.Leave += this.tbxTMRa_Leave;
            this.tbxTMRaMindAenderung.Leave += this.tbxTMRa_Leave;
            this.tbxTMRaReferenz.Leave += this.tbxTMRa_Leave;
            this.tbxTMRaSchrittWeiteProZyklus.Leave += this.tbxTMRa_Leave;
            this.tbxTMRaWegProTMRaWert.Leave += this.tbxTMRa_Leave;
            this.tbxWzLtoleranz.KeyDown += this.tbxWzLtoleranz_KeyDown;
            this.txtAchsengeschwindigkeit.KeyDown += this.txtAchsengeschwindigkeit_KeyDown;
            this.txtAlleAchsen.KeyDown += this.txtAlleAchsen_KeyDown;
            this.txtDrehzahlCAchse.KeyDown += this.txtDrehzahlCAchse_KeyDown;
            this.txtDrehzahlUAchse.KeyDown += this.txtDrehzahlUAchse_KeyDown;
            this.txtEilgangVorschub1.KeyDown += this.txtEilgangVorschub1_KeyDown;
            this.txtEilgangVorschub2.KeyDown += this.txtEilgangVorschub2_KeyDown;
            this.txtEilgangVorschub3.KeyDown += this.txtEilgangVorschub3_KeyDown;
            this.txtEilgangVorschub4.KeyDown += this.txtEilgangVorschub4_KeyDown;
            this.txtEingriffVorschub1.KeyDown += this.txtEingriffVorschub1_KeyDown;
            this.txtEingriffVorschub2.KeyDown += this.txtEingriffVorschub2_KeyDown;
            this.txtEingriffVorschub3.KeyDown += this.txtEingriffVorschub3_KeyDown;
            this.txtEingriffVorschub4.KeyDown += this.txtEingriffVorschub4_KeyDown;
            this.txtEingriffVorschubKreis.KeyDown += this.txtEingriffVorschubKreis_KeyDown;
            this.txtGeschwindigkeitsfaktorA.KeyDown += this.txtGeschwindigkeitsfaktorA_KeyDown;
            this.txtGeschwindigkeitsfaktorB.KeyDown += this.txtGeschwindigkeitsfaktorB_KeyDown;
            this.txtGeschwindigkeitsfaktorC.KeyDown += this.txtGeschwindigkeitsfaktorC_KeyDown;
            this.txtGeschwindigkeitsfaktorU.KeyDown += this.txtGeschwindigkeitsfaktorU_KeyDown;
            this.txtGeschwindigkeitsfaktorV.KeyDown += this.txtGeschwindigkeitsfaktorV_KeyDown;
            this.txtGeschwindigkeitsfaktorW.KeyDown += this.txtGeschwindigkeitsfaktorW_KeyDown;
            this.txtGeschwindigkeitsfaktorXAchse.KeyDown += this.txtGeschwindigkeitsfaktorXAchse_KeyDown;
            this.txtGeschwindigkeitsfaktorYAchse.KeyDown += this.txtGeschwindigkeitsfaktorYAchse_KeyDown;
            this.txtGeschwindigkeitsfaktorZAchse.KeyDown += this.txtGeschwindigkeitsfaktorZAchse_KeyDown;
            this.txtImpulslaengeA.KeyDown += this.txtImpulslaengeA_KeyDown;
            this.txtImpulslaengeB.KeyDown += this.txtImpulslaengeB_KeyDown;
            this.txtImpulslaengeC.KeyDown += this.txtImpulslaengeC_KeyDown;
            this.txtImpulslaengeU.KeyDown += this.txtImpulslaengeU_KeyDown;
            this.txtImpulslaengeV.KeyDown += this.txtImpulslaengeV_KeyDown;
            this.txtImpulslaengeW.KeyDown += this.txtImpulslaengeW_KeyDown;
            this.txtImpulslaengeX.KeyDown += this.txtImpulslaengeX_KeyDown;
            this.txtImpulslaengeY.KeyDown += this.txtImpulslaengeY_KeyDown;
            this.txtImpulslaengeZ.KeyDown += this.txtImpulslaengeZ_KeyDown;
            this.txtLoesewegU.KeyDown += this.txtLoesewegU_KeyDown;
            this.txtLoesewegX.KeyDown += this.txtLoesewegX_KeyDown;
            this.txtLoesewegY.KeyDown += this.txtLoesewegY_KeyDown;
            this.txtLoesewegZ.KeyDown += this.txtLoesewegZ_KeyDown;
            this.txtMaxDrehzahlC.KeyDown += this.txtMaxDrehzahlC_KeyDown;
            this.txtMaxDrehzahlU.KeyDown += this.txtMaxDrehzahlU_KeyDown;
            this.txtMaximalerLoesewegA.KeyDown += this.txtMaximalerLoesewegA_KeyDown;
            this.txtMaximalerLoesewegB.KeyDown += this.txtMaximalerLoesewegB_KeyDown;
            this.txtMaximalerLoesewegW.KeyDown += this.txtMaximalerLoesewegW_KeyDown;
            this.txtMotorA.KeyDown += this.txtMotorA_KeyDown;
            this.txtMotorB.KeyDown += this.txtMotorB_KeyDown;
            this.txtMotorB.Leave += this.txtMotorB_Leave;
            this.txtMotorC.KeyDown += this.txtMotorC_KeyDown;
            this.txtMotorC.Leave += this.txtMotorC_Leave;
            this.txtMotorU.KeyDown += this.txtMotorU_KeyDown;
            this.txtMotorU.Leave += this.txtMotorU_Leave;
            this.txtMotorV.KeyDown += this.txtMotorV_KeyDown;
            this.txtMotorV.Leave += this.txtMotorV_Leave;
            this.txtMotorW.KeyDown += this.txtMotorW_KeyDown;
            this.txtOverrideSpannung.KeyDown += this.txtOverrideSpannung_KeyDown;
            this.txtPauseBAE.KeyDown += this.txtPauseBAE_KeyDown;
            this.txtPauseBAE.Leave += this.txtPauseBAE_Leave;
            this.txtSchritteProUmdrehungA.KeyDown += this.txtSchritteProUmdrehungA_KeyDown;
            this.txtSchritteProUmdrehungB.KeyDown += this.txtSchritteProUmdrehungB_KeyDown;
            this.txtSchritteProUmdrehungU.KeyDown += this.txtSchritteProUmdrehungU_KeyDown;
            this.txtSchritteProUmdrehungU.Leave += this.txtSchritteProUmdrehungU_Leave;
            this.txtSchritteProUmdrehungV.KeyDown += this.txtSchritteProUmdrehungV_KeyDown;
            this.txtSchritteProUmdrehungV.Leave += this.txtSchritteProUmdrehungV_Leave;
            this.txtSchritteProUmdrehungW.KeyDown += this.txtSchritteProUmdrehungW_KeyDown;
            this.txtSchritteProUmdrehung.KeyDown += this.txtSchritteProUmdrehung_KeyDown;
            this.txtSchritteProUmdrehung.Leave += this.txtSchritteProUmdrehung_Leave;
            this.txtSicherheitsabstandA.KeyDown += this.txtSicherheitsabstandA_KeyDown;
            this.txtSicherheitsabstandB.KeyDown += this.txtSicherheitsabstandB_KeyDown;
            this.txtSicherheitsabstandU.KeyDown += this.txtSicherheitsabstandU_KeyDown;
            this.txtSicherheitsabstandV.KeyDown += this.txtSicherheitsabstandV_KeyDown;
            this.txtSicherheitsabstandW.KeyDown += this.txtSicherheitsabstandW_KeyDown;
            this.txtSicherheitsabstandX.KeyDown += this.txtSicherheitsabstandX_KeyDown;
            this.txtSicherheitsabstandY.KeyDown += this.txtSicherheitsabstandY_KeyDown;
            this.txtSicherheitsabstandZ.KeyDown += this.txtSicherheitsabstandZ_KeyDown;
            this.txtSonderformatX.KeyDown += this.txtSonderformatX_KeyDown;
            this.txtSonderformatY.KeyDown += this.txtSonderformatY_KeyDown;
            this.txtSonderformatZ.KeyDown += this.txtSonderformatZ_KeyDown;
            this.txtSpielX.KeyDown += this.txtSpielX_KeyDown;
            this.txtSpielY.KeyDown += this.txtSpielY_KeyDown;
            this.txtSpielZ.KeyDown += this.txtSpielZ_KeyDown;
            this.txtSpindelA.KeyDown += this.txtSpindelA_KeyDown;
            this.txtSpindelB.KeyDown += this.txtSpindelB_KeyDown;
            this.txtSpindelB.Leave += this.txtSpindelB_Leave;
            this.txtSpindelC.KeyDown += this.txtSpindelC_KeyDown;
            this.txtSpindelC.Leave += this.txtSpindelC_Leave;
            this.txtSpindelU.KeyDown += this.txtSpindelU_KeyDown;
            this.txtSpindelU.Leave += this.txtSpindelU_Leave;
            this.txtSpindelV.KeyDown += this.txtSpindelV_KeyDown;
            this.txtSpindelV.Leave += this.txtSpindelV_Leave;
            this.txtSpindelW.KeyDown += this.txtSpindelW_KeyDown;
            this.txtStandardwerteC.KeyDown += this.txtStandardwerteC_KeyDown;
            this.txtStartdrehzahlC.KeyDown += this.txtStartdrehzahlC_KeyDown;
            this.txtStartdrehzahlU.KeyDown += this.txtStartdrehzahlU_KeyDown;
            this.txtStartvorschub.KeyDown += this.txtStartvorschub_KeyDown;
            this.txtWAchse.KeyDown += this.txtWAchse_KeyDown;
            this.txtWartezeit.KeyDown += this.txtWartezeit_KeyDown;
            this.txtWegProSchrittA.KeyDown += this.txtWegProSchrittA_KeyDown;
            this.txtWegProSchrittB.KeyDown += this.txtWegProSchrittB_KeyDown;
            this.txtWegProSchrittU.KeyDown += this.txtWegProSchrittU_KeyDown;
            this.txtWegProSchrittV.KeyDown += this.txtWegProSchrittV_KeyDown;
            this.txtWegProSchrittW.KeyDown += this.txtWegProSchrittW_KeyDown;
            this.txtWegProSchrittX.KeyDown += this.txtWegProSchrittX_KeyDown;
            this.txtWegProSchrittY.KeyDown += this.txtWegProSchrittY_KeyDown;
            this.txtWegProSchrittZ.KeyDown += this.txtWegProSchrittZ_KeyDown;
            this.txtWinkelAusblendungBis.KeyDown += this.txtWinkelAusblendungBis_KeyDown;
            this.txtWinkelAusblendungFaktor.KeyDown += this.txtWinkelAusblendungFaktor_KeyDown;
            this.txtWinkelAusblendungStartvoschub.KeyDown += this.txtWinkelAusblendungStartvoschub_KeyDown;
            this.txtWinkelAusblendungVon.KeyDown += this.txtWinkelAusblendungVon_KeyDown;
            this.txtWinkelImpuls.KeyDown += this.txtWinkelImpuls_KeyDown;
            this.ClientSize = new Size(1000, 720);
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmParameter";
            this.Text = "frmParameter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
