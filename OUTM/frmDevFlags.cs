/*
 * Shows a snapshot of the program's developer switches held in DAT.A, with one CheckBox per
 * switch. The constructor builds the designer controls and then gathers the flag CheckBoxes into
 * cbxDevFlags so that later steps can handle them in loops. On Load every box first takes the
 * window's background colour. Each box is then filled from DAT.A and highlighted: lime for a set
 * flag and red for a set EwigUpdate. No shown code writes the boxes back to DAT.A. Hovering over
 * any box calls one shared MouseEnter handler, which picks a German description by comparing the
 * sender, and a button lists the command-line arguments.
 */
namespace OUTM {
/**************************************************************************/

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DAT;

/**************************************************************************/

/// <summary>
/// ZweckForm / Frm:
///   Anzeige des aktuellen Zustandes der DevFlags und des EwigUpdate.
/// </summary>
public class frmDevFlags : Form {
	/// <summary>
	/// Holds every flag CheckBox of the form, including cbxDevelop and cbxEwigUpdate, so Load and
	/// SetzeDevFlagAnzeige can recolour them in one loop. It stays null until the constructor fills
	/// it. A CheckBox added in the designer but left out of this array keeps the designer's
	/// SystemColors.Control background and is never turned lime.
	/// </summary>
	CheckBox[] cbxDevFlags;

/** **************************** Standard-Form-Routinen **************************** **/
/**************************************************************************/

/// <summary>
/// <c>frmDevFlags (Konstruktor)</c>:
///   Initialisiert die Komponenten und das Feld der Flag-CheckBoxen.
/// </summary>
public frmDevFlags() {
	// InitializeComponent must run first because it creates the CheckBox objects. An array built
	// before it would hold only null references, and the loops in Load would then throw a
	// NullReferenceException.
	InitializeComponent(); /*initialise components*/

	// The entries follow the flag names roughly alphabetically, not the screen layout or TabIndex.
	// The loops only need each box to appear in the array, so the order has no effect on the
	// result.
	cbxDevFlags = new System.Windows.Forms.CheckBox[]{
			cbxDevelop
			,cbxDevFlag_ATLD
			,cbxDevFlagAbtasten
			,cbxDevFlagAbtastenRechteck
			,cbxDevFlagAnfahrDrehkontur
			,cbxDevFlagAntastG17
			,cbxDevFlagAntastG17mehrachs
			,cbxDevFlagAntastSensorWaehlbar
			,cbxDevFlagBatchVerarbeitung
			,cbxDevFlagCheckDoutState
			,cbxDevFlagCheckWin10AndAsk
			,cbxDevFlagCleaningMakros
			,cbxDevFlagCncWriteToFile
			,cbxDevFlagCOMlogging
			,cbxDevFlagComThreading
			,cbxDevFlagDisableWzGeometrie
			,cbxDevFlagDrehbankAutomat
			,cbxDevFlagExtruderTyp_20
			,cbxDevFlagG2
			,cbxDevFlagG20G22mitDIN
			,cbxDevFlagGravurtextAmBogen
			,cbxDevFlagGravurtextAmBogenMaxEz
			,cbxDevFlagHMIonly
			,cbxDevFlagIndivBlankHeight
			,cbxDevFlagIniBackup
			,cbxDevFlagInnenGewDrehenRevised
			,cbxDevFlagKommMode
			,cbxDevFlagKommRevised
			,cbxDevFlagKoordAnzeigeDynamisch
			,cbxDevFlagKorrWert
			,cbxDevFlagLinienNeu
			,cbxDevFlagLogging
			,cbxDevFlagLookAhead
			,cbxDevFlagLookAheadMaxFreq
			,cbxDevFlagMagPos
			,cbxDevFlagLANRABEX
			,cbxDevFlagMNP
			,cbxDevFlagMoWoRotationSTL
			,cbxDevFlagNccadVersions170209
			,cbxDevFlagNcPunkt
			,cbxDevFlagOberflaechenDatei
			,cbxDevFlagParamFensterV2
			,cbxDevFlagRelAbsColorChange
			,cbxDevFlagRS232
			,cbxDevFlagRS232Messages
			,cbxDevFlagSchriftParameterErweitert
			,cbxDevFlagSearchInNC
			,cbxDevFlagSetTabpagesViaFunction
			,cbxDevFlagShowNewLicenceWindow
			,cbxDevFlagSkalierenAnders
			,cbxDevFlagSlicer_2
			,cbxDevFlagStartSpoolSize
			,cbxDevFlagSymbolLadenOhneLoeschen
			,cbxDevFlagTranslVersCZ
			,cbxDevFlagWzLProzedur
			,cbxDevFlagWzLTEmpty
			,cbxDevFlagWzWdaten
			,cbxDevFlagZyklusG87
			,cbxEwigUpdate

			};
	}
/**************************************************************************/

/// <summary>
/// <c>frmDevFlags_Load</c>:
///   Lade weitere Daten beim Starten von frmDevFlags.
///   Setze Farben der Flags auf die Hintergrundfarbe des Fensters.
/// </summary>
private void frmDevFlags_Load(object sender, EventArgs e) {
	// Resets each box to the window's BackColor, replacing the SystemColors.Control set in
	// InitializeComponent. This gives the neutral base that SetzeDevFlagAnzeige then paints over,
	// and only for set flags.
	for (int ip = 0; ip < cbxDevFlags.Length; ip++)
		cbxDevFlags[ip].BackColor = this.BackColor;

	SetzeDevTexte();
	// Must run after the colour reset above. SetzeDevFlagAnzeige only ever adds colour to checked
	// boxes and relies on the unchecked ones already carrying the neutral background.
	SetzeDevFlagAnzeige();
	}
/**************************************************************************/

/// <summary>
/// <c>SetzeDevTexte</c>:
///   Setze die Texte der "kurzen" Flags/Switches.
/// </summary>
private void SetzeDevTexte() {
	}
/**************************************************************************/

/// <summary>
/// <c>SetzeDevFlagAnzeigen</c>:
///   Setze alle DevFlags und letztes Update im Fenster anzeigen.
///   29.01.2015 erg
/// </summary>
private void SetzeDevFlagAnzeige() {
	// Each line copies one value from DAT.A into the matching box, so the display is a snapshot
	// taken when the form loads. Later changes to DAT.A appear only if this method runs again.
	cbxDevelop.Checked = DAT.A.Develop;
	cbxDevFlag_ATLD.Checked = DAT.A.DevFlag_ATLD;
	cbxDevFlagAbtasten.Checked = DAT.A.DevFlagAbtasten;
	cbxDevFlagAbtastenRechteck.Checked = DAT.A.DevFlagAbtastenRechteck;
	cbxDevFlagAnfahrDrehkontur.Checked = DAT.A.DevFlagAnfahrDrehkontur;
	cbxDevFlagAntastG17.Checked = DAT.A.DevFlagAntastG17;
	cbxDevFlagAntastG17mehrachs.Checked = DAT.A.DevFlagAntastG17mehrachs;
	cbxDevFlagAntastSensorWaehlbar.Checked = DAT.A.DevFlagAntastSensorWaehlbar;
	cbxDevFlagBatchVerarbeitung.Checked = DAT.A.DevFlagBatchVerarbeitung;
	cbxDevFlagCheckDoutState.Checked = DAT.A.DevFlagCheckDoutState;
	cbxDevFlagCheckWin10AndAsk.Checked = DAT.A.DevFlagCheckWin10AndAsk;
	cbxDevFlagCleaningMakros.Checked = DAT.A.DevFlagCleaningMakros;
	cbxDevFlagCncWriteToFile.Checked = DAT.A.DevFlagCncWriteToFile;
	cbxDevFlagCOMlogging.Checked = DAT.A.DevFlagCOMlogging;
	cbxDevFlagComThreading.Checked = DAT.A.DevFlagComThreading;
	cbxDevFlagDisableWzGeometrie.Checked = DAT.A.DevFlagDisableWzGeometrie;
	cbxDevFlagDrehbankAutomat.Checked = DAT.A.DevFlagDrehbankAutomat;
	cbxDevFlagExtruderTyp_20.Checked = DAT.A.DevFlagExtruderTyp_20;
	cbxDevFlagG2.Checked = DAT.A.DevFlagG2;
	// The box named for G20G22 takes its state from DAT.A.DevFlagG20mitDIN, so a search for it by
	// flag name has to use that spelling.
	cbxDevFlagG20G22mitDIN.Checked = DAT.A.DevFlagG20mitDIN;
	cbxDevFlagGravurtextAmBogen.Checked = DAT.A.DevFlagGravurtextAmBogen;
	cbxDevFlagHMIonly.Checked = DAT.A.DevFlagHMIonly;
	cbxDevFlagIndivBlankHeight.Checked = DAT.A.DevFlagIndivBlankHeight;
	// DevFlagIniBackup is compared with zero rather than used as a bool. Any non-zero value, for
	// example 1 or 3, shows the box checked, and only 0 leaves it unchecked. The exact number is
	// visible in the hover text.
	cbxDevFlagIniBackup.Checked = (DAT.A.DevFlagIniBackup != 0);
	cbxDevFlagInnenGewDrehenRevised.Checked = DAT.A.DevFlagInnenGewDrehenRevised;
	// KommMode is set to a fixed false rather than read from DAT.A, so this box appears unchecked
	// and never lime whatever the program's state.
	cbxDevFlagKommMode.Checked = false;
	cbxDevFlagKommRevised.Checked = DAT.A.DevFlagKommRevised;
	cbxDevFlagKoordAnzeigeDynamisch.Checked = DAT.A.DevFlagKoordAnzeigeDynamisch;
	cbxDevFlagKorrWert.Checked = DAT.A.DevFlagKorrWert;
	cbxDevFlagLinienNeu.Checked = DAT.A.DevFlagLinienNeu;
	cbxDevFlagLogging.Checked = DAT.A.DevFlagLogging;
	cbxDevFlagLookAhead.Checked = DAT.A.DevFlagLookAhead;
	cbxDevFlagLookAheadMaxFreq.Checked = DAT.A.DevFlagLookAheadMaxFreq;
	cbxDevFlagMagPos.Checked = DAT.A.DevFlagMagPos;
	cbxDevFlagLANRABEX.Checked = DAT.A.DevFlagLANRABEX;
	cbxDevFlagMNP.Checked = DAT.A.DevFlagMNP;
	cbxDevFlagMoWoRotationSTL.Checked = DAT.A.DevFlagMoWoRotationSTL;
	cbxDevFlagNccadVersions170209.Checked = DAT.A.DevFlagNccadVersions170209;
	cbxDevFlagNcPunkt.Checked = DAT.A.DevFlagNcPunkt;
	cbxDevFlagOberflaechenDatei.Checked = DAT.A.DevFlagOberflaechenDatei;
	// Like KommMode, ParamFensterV2 is fixed to false here, so its box always shows unchecked.
	cbxDevFlagParamFensterV2.Checked = false;
	cbxDevFlagRelAbsColorChange.Checked = DAT.A.DevFlagRelAbsColorChange;
	cbxDevFlagRS232.Checked = DAT.A.DevFlagRS232;
	cbxDevFlagRS232Messages.Checked = DAT.A.DevFlagRS232Messages;
	cbxDevFlagSchriftParameterErweitert.Checked = DAT.A.DevFlagSchriftParameterErweitert;
	cbxDevFlagSearchInNC.Checked = DAT.A.DevFlagSearchInNC;
	cbxDevFlagSetTabpagesViaFunction.Checked = DAT.A.DevFlagSetTabpagesViaFunction;
	cbxDevFlagShowNewLicenceWindow.Checked = DAT.A.DevFlagShowNewLicenceWindow;
	cbxDevFlagSkalierenAnders.Checked = DAT.A.DevFlagSkalierenAnders;
	cbxDevFlagSlicer_2.Checked = DAT.A.DevFlagSlicer_2;
	cbxDevFlagStartSpoolSize.Checked = DAT.A.DevFlagStartSpoolSize;
	cbxDevFlagSymbolLadenOhneLoeschen.Checked = DAT.A.DevFlagSymbolLadenOhneLoeschen;
	cbxDevFlagTranslVersCZ.Checked = DAT.A.DevFlagTranslVersCZ;
	cbxDevFlagWzLProzedur.Checked = DAT.A.DevFlagWzLProzedur;
	cbxDevFlagWzLTEmpty.Checked = DAT.A.DevFlagWzLTEmpty;
	cbxDevFlagWzWdaten.Checked = DAT.A.DevFlagWzWdaten;
	cbxDevFlagZyklusG87.Checked = DAT.A.DevFlagZyklusG87;
	// EwigUpdate is not a DevFlag but goes through the same path: a checkbox, an array entry and a
	// hover text.
	cbxEwigUpdate.Checked = DAT.A.EwigUpdate;

	// Turns every checked box lime and leaves unchecked boxes untouched, so they keep whatever
	// colour they had before. If this method were called again after a flag went from true to
	// false, that box would stay lime unless the reset from Load were repeated first.
	for (int ip = 0; ip < cbxDevFlags.Length; ip++)
		if (cbxDevFlags[ip].Checked)
			cbxDevFlags[ip].BackColor = Color.Lime;
	// Runs after the loop on purpose. cbxEwigUpdate is also in cbxDevFlags, so when it is checked
	// the loop first makes it lime and this line then overrides it with red. Swapping the two
	// steps would leave it lime.
	if (cbxEwigUpdate.Checked)
		cbxEwigUpdate.BackColor = Color.Red;
	}
/**************************************************************************/

/// <summary>
/// <c>cbxDevFlags_MouseEnter</c>:
///   Mouse-Hover-Action für die CheckBoxen: zeigt die Beschreibung des Flags in lblBeschreibung.
///   Parameter sind sender-Objekt (wichtig!) und die Ereigniswerte e.
/// </summary>
private void cbxDevFlags_MouseEnter(object sender, EventArgs e) {
	// The designer attaches every CheckBox's MouseEnter to this handler, so the box is identified
	// by comparing sender with each field by reference. The ifs are independent rather than
	// else-if, so all comparisons run, but at most one matches. A sender that matches none leaves
	// lblBeschreibung unchanged, still showing the previous box's text or the designer's
	// placeholder. Develop gets three spaces, which blanks the label.
	if (sender == cbxDevelop)	//Anzeige normaler Text.
		lblBeschreibung.Text = "   ";
	if (sender == cbxDevFlag_ATLD)
		lblBeschreibung.Text = "Ist der Assisted Tool Length Detection (ATLD) - Wizard nutzbar?";
	if (sender == cbxDevFlagAbtasten)
		lblBeschreibung.Text = "Abtastfunktionen aktiv (global), aktiv ab ??.??.2016";
	if (sender == cbxDevFlagAbtastenRechteck)
		lblBeschreibung.Text = "Abtastfunktion Rechteck-Abtasten (speziell das RechteckAbtasten),\r\n" +
			"Funktion tut grundlegend, Abtastdatei wird generiert,\r\n" +
			"noch nicht umfassend getestet,\r\n" +
			"noch keine Folgefunktionen (DevFlagOberflaechenDatei) verfügbar.\r\n" +
			"aktiv ab ??.??.2016";
	if (sender == cbxDevFlagAnfahrDrehkontur)
		lblBeschreibung.Text = "für das Anfahren der Drehkontur (Drehbank) die Reihenfolge erst Z dann X";
	if (sender == cbxDevFlagAntastG17)
		lblBeschreibung.Text = "Ist das Antasten mit G17 erlaubt?";
	if (sender == cbxDevFlagAntastG17mehrachs)
		lblBeschreibung.Text = "Ist das Antasten mit mehrachsigen Bewegungen (G17) erlaubt?";
	if (sender == cbxDevFlagAntastSensorWaehlbar)
		lblBeschreibung.Text = "Ist der Tastertyp des Antastsensors umschaltbar Öffner <> Schliesser?";
	if (sender == cbxDevFlagBatchVerarbeitung)
		lblBeschreibung.Text = "Batch-Verarbeitung von nccad-Dateien";
	if (sender == cbxDevFlagCheckDoutState)
		lblBeschreibung.Text = "Funktion zur Abfrage der DOut-Zustände der MCS,\r\n" +
			"damit die Anzeige der Zustände für Relais und DOuts dem IST-Zustand der MCS entspricht\r\n" +
			"aktiv ab ??.??.2016";
	if (sender == cbxDevFlagCheckWin10AndAsk)
		lblBeschreibung.Text = "Soll nach der Win10-Prüfung die Nutzung des Asynchron-Modus für RS232 abgefragt werden?\r\n" +
			"Wenn false wird nur auf Win10 mit Update geprüft und Asynchron gesetzt, wenn Win10 + Anniversary Update.\r\n" +
			"Dient der Unterdrückung der Abfrage nach AsynchronMode für RS232 beim Endkunden,\r\nfür Entwicklerzwecke soll die Abfrage aktivierbar sein.";
	if (sender == cbxDevFlagCleaningMakros)
		lblBeschreibung.Text = "Reinigungsmakros (G30 Pn) aktiv?";
	if (sender == cbxDevFlagCncWriteToFile)
		lblBeschreibung.Text = "Sind Schreibbefehle in Dateien als CNC-Befehle verfügbar?";
	if (sender == cbxDevFlagCOMlogging)
		lblBeschreibung.Text = "Anzeige von Meldungen beim Auftreten von Fehlern während der Nadellängenmessung";
	if (sender == cbxDevFlagComThreading)
		lblBeschreibung.Text = "Soll die Kommunikation via Threading benutzt werden?";
	if (sender == cbxDevFlagDisableWzGeometrie)
		lblBeschreibung.Text = "In der Drehversion von nccad9 im WzKorrSpeicher die Laden/Ändern-Buttons deaktivieren?";
	if (sender == cbxDevFlagDrehbankAutomat)
		lblBeschreibung.Text = "Ist die Drehbank automatisiert (mit zusätzlichen Achsen)?";
	if (sender == cbxDevFlagExtruderTyp_20)
		lblBeschreibung.Text = "Kann der Extrudertyp 20 (mit PID-Regler) benutzt werden?";
	if (sender == cbxDevFlagG2)
		lblBeschreibung.Text = "Kompensiere Konvertierungsfehler bei der Auswertung der Befehle G2 und G3";
	if (sender == cbxDevFlagG20G22mitDIN)
		lblBeschreibung.Text = "Ist der G20/22 mit optionaler DIN-Abfrage nutzbar?";
	if (sender == cbxDevFlagGravurtextAmBogen)
		lblBeschreibung.Text = "Gravurtext TT am Bogen als Zeichnungsteil in CAD";
	if (sender == cbxDevFlagGravurtextAmBogenMaxEz)
		lblBeschreibung.Text = "Gravurtext MAX am Bogen als Zeichnungsteil in CAD";
	if (sender == cbxDevFlagHMIonly)
		lblBeschreibung.Text = "Ist der \"reine\" HMI-Modus erlaubt?\r\n" +
			"Wenn ja, dann werden die Application.ini und die Kommandozeilenparameter auf Touchscreen-Modus geprüft.";
	if (sender == cbxDevFlagIndivBlankHeight)
		lblBeschreibung.Text = "Kann die Blank-Höhe für das aWNPE als Parameter angegeben werden?";
	// Unlike the fixed texts, this one is built at hover time and appends the current numeric
	// value of DAT.A.DevFlagIniBackup. It therefore reflects the value when the mouse enters,
	// which may differ from the checkbox state set at Load.
	if (sender == cbxDevFlagIniBackup)
		lblBeschreibung.Text = "Ist das BackUp für die Parameterdateien aktiv?\r\n" +
			"DevFlagIniBackup = " + DAT.A.DevFlagIniBackup.ToString();
	if (sender == cbxDevFlagInnenGewDrehenRevised)
		lblBeschreibung.Text = "Soll die überarbeitete Version für das InnenGewindeDrehen benutzt werden?";
	if (sender == cbxDevFlagKommMode)
		lblBeschreibung.Text = "Ist der Kommunikationsmodus (asynchron <> synchron) auswählbar?";
	if (sender == cbxDevFlagKommRevised)
		lblBeschreibung.Text = "Soll die revisionierte Kommunikation mit Move8axis benutzt werden?";
	if (sender == cbxDevFlagKoordAnzeigeDynamisch)
		lblBeschreibung.Text = "Wird die Koordinatenazeige durch die erkannten Slaves festgelegt?";
	if (sender == cbxDevFlagKorrWert)
		lblBeschreibung.Text = "KundeA-spezifische Korrekturwerte nutzbar? Erforderlich für Kalibrierung";
	if (sender == cbxDevFlagLinienNeu)
		lblBeschreibung.Text = "Ersetzt die Auswahlboxen für Liniendicke und Linienart durch separates Auswahlfenster\r\n" +
			"und ergänzt die Auswahlmöglichkeit im Gruppenfenster\r\naktiv ab 25.01.2016";
	if (sender == cbxDevFlagLogging)
		lblBeschreibung.Text = "Sind Logging-Funktionen zugelassen?";
	if (sender == cbxDevFlagLookAhead)
		lblBeschreibung.Text = "LookAhead für Testzwecke in separatem Entwicklerfenster parametrisierbar?";
	if (sender == cbxDevFlagLookAheadMaxFreq)
		lblBeschreibung.Text =
			"Begrenzung der max. Schrittausgabefrequenz aktiv,\r\n" +
			"wird für KundeA und Telbevan in SetzeKundenspezifik auf false gesetzt!!!";
	if (sender == cbxDevFlagMagPos)
		lblBeschreibung.Text = "Ist die WzW-Magazinposition im WzKorrSpeicher wählbar?\r\n" +
			"ab Version x.x.64.58";
	if (sender == cbxDevFlagLANRABEX)
		lblBeschreibung.Text = "PostProzessor für LANRABEX";
	if (sender == cbxDevFlagMNP)
		lblBeschreibung.Text = "Sind die Befehle mit MaschinenNullpunkt-Bezug aktiv?";
	if (sender == cbxDevFlagMoWoRotationSTL)
		lblBeschreibung.Text = "ModuleWorks-Funktionen für STL mit Drehzusatz/ Rotationsachse aktiv?\r\n" +
			"Derzeit nicht ausentwickelt, nicht brauchbar, deshalb rauslassen!";
	if (sender == cbxDevFlagNccadVersions170209)
		lblBeschreibung.Text =
			"Soll die \"neue\" Versionsverwaltung (ab 09.02.2017 mit nur noch basic und profi) benutzt werden;";
	if (sender == cbxDevFlagNcPunkt)
		lblBeschreibung.Text = "NC-Punkt als Zeichnungsteil in CAD";
	if (sender == cbxDevFlagOberflaechenDatei)
		lblBeschreibung.Text = "Import von Oberflächendateien und Konvertierung in 3D-Polygone mit Option zur Speicherung als STL-Datei\r\naktiv ab ??.??.2016";
	if (sender == cbxDevFlagParamFensterV2)
		lblBeschreibung.Text = "Benutze das überarbeitete Parameterfenster (Version 2),\r\nobsolet";
	if (sender == cbxDevFlagRelAbsColorChange)
		lblBeschreibung.Text = "Anzeige des Bezugsmodus mit Farbwechsel in Koordinatenanzeige?";
	if (sender == cbxDevFlagRS232)
		lblBeschreibung.Text =
			"Umschalter zwischen Version mit direkter SerialPort-Abfrage und Version mit globaler Byte-Liste,\r\n" +
			"Versuch, das Win10-Problem beim SerialPort zu beheben";
	if (sender == cbxDevFlagRS232Messages)
		lblBeschreibung.Text =
			"Ein-/Ausschalten der Fehler-Meldungen bei Kommunikationsproblemen,\r\n" +
			"sollte nur für Entwicklerzwecke aktiv sein";
	if (sender == cbxDevFlagSchriftParameterErweitert)
		lblBeschreibung.Text = "Soll das erweiterte Fenster für die Schriftparameter verwendet werden?";
	if (sender == cbxDevFlagSearchInNC)
		lblBeschreibung.Text = "Sind die erweiterten Such-Funktionen für CNC-Programme aktiv?";
	if (sender == cbxDevFlagSetTabpagesViaFunction)
		lblBeschreibung.Text = "Soll die Sichtbarkeit der Tabpages im Parameterfenster über eine separate Funktion \"SetVisibleTabpages()\" gesteuert werden? ";
	if (sender == cbxDevFlagShowNewLicenceWindow)
		lblBeschreibung.Text = "Soll das \"neue\" Lizenzeingabefenster benutzt werden?";
	if (sender == cbxDevFlagSkalierenAnders)
		lblBeschreibung.Text = "Skalieren im Ablauf wie Verschieben (mit Abschlußknopf), darf nicht gleich DevFlagSkalierenNeu sein !!!\r\naktiv ab 18.02.2016";
	if (sender == cbxDevFlagSlicer_2)
		lblBeschreibung.Text = "Ist der aktuelle Slic3r (unsere Variante 2) auswählbar/ benutzbar?";
	if (sender == cbxDevFlagStartSpoolSize)
		lblBeschreibung.Text = "Ist die Datengröße für das Vorspoolen einstellbar?\r\naktiv ab 09.03.2016";
	if (sender == cbxDevFlagSymbolLadenOhneLoeschen)
		lblBeschreibung.Text = "Sollen die Gruppen für das zu ladende Symbol erzeugt werden OHNE die danach kommenden Gruppen zu löschen?";
	if (sender == cbxDevFlagTranslVersCZ)
		lblBeschreibung.Text = "Übersetzungsversion von nccad9 für Tschechisch,\r\nwird durch die Kd.Nr. 25354 übersteuert in SetzeKundenSpezifik()";
	if (sender == cbxDevFlagWzLProzedur)
		lblBeschreibung.Text = "Soll die WzL-Messung (M98) mit Prozedurprüfung ausgeführt werden?";
	if (sender == cbxDevFlagWzLTEmpty)
		lblBeschreibung.Text = "Soll die Tools.knc mit \"Spannzange frei\"-Überprüfung ausgeführt werden?";
	if (sender == cbxDevFlagWzWdaten)
		lblBeschreibung.Text = "Funktionen und Fenster für die erweiterte WzW-Funktionen";
	if (sender == cbxDevFlagZyklusG87)
		lblBeschreibung.Text = "Ist der Taschenzyklus G87 nutzbar?";
	// cbxEwigUpdate is the last case. A new box added to the form needs its own if here, an entry
	// in cbxDevFlags and a line in SetzeDevFlagAnzeige, because nothing links the three
	// automatically.
	if (sender == cbxEwigUpdate)
		lblBeschreibung.Text = "Ist das EwigUpdate aktiv?";
	}
/**************************************************************************/

/// <summary>
/// <c>btnShowCLA_Click</c>:
///   Zeige die Kommandozeilenparameter (CommandLineArguments).
/// </summary>
private void btnShowCLA_Click(object sender, EventArgs e) {
	// The message starts with a header and one line break. Each argument below adds another break
	// before itself, so a blank line separates the header from the list.
	string meldung = "Die Kommandozeilenparameter:" + "\r\n";

	// GetCommandLineArgs returns the program's own name at index 0, which is why the loop starts
	// at 1. With no arguments the box shows only the header. For example, a start with two
	// arguments a and b gives three entries, and the message lists a and b, one per line.
	string[] ss = System.Environment.GetCommandLineArgs();
	for (int i = 1; i < ss.Length; i++)
		meldung += "\r\n" + ss[i];

	// Modal call: the form waits here until OK is pressed.
	MessageBox.Show(meldung, "Kommandozeilenparameter",
			MessageBoxButtons.OK, MessageBoxIcon.Information);
	}
/**************************************************************************/
#region                                                 Vom(!) Designer erzeugt
/**************************** Vom(!) Designer erzeugt *************************/

/// <summary>
/// <c>Dispose</c> -->
///   Vom Designer erzeugt.
/// </summary>
protected override void Dispose(bool disposing) {
	// disposing is true when the call comes through Dispose() rather than the finalizer, and only
	// then may the managed components container be released. The null check covers a form whose
	// container was never created.
	if (disposing && (components != null))
		components.Dispose();
	// Always called last, in both cases, so the Form base class releases the window handle and its
	// child controls.
	base.Dispose(disposing);
	}
/**************************************************************************/
#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent() {
	this.cbxEwigUpdate = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagParamFensterV2 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagCleaningMakros = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagTranslVersCZ = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagWzWdaten = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagG2 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagLookAheadMaxFreq = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagLookAhead = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagRS232 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagRS232Messages = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagCOMlogging = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagLANRABEX = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagCheckDoutState = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagStartSpoolSize = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagBatchVerarbeitung = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagLinienNeu = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagOberflaechenDatei = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagAbtastenRechteck = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagAbtasten = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagSkalierenAnders = new System.Windows.Forms.CheckBox();
	this.cbxDevelop = new System.Windows.Forms.CheckBox();
	this.lblBeschreibung = new System.Windows.Forms.Label();
	this.btnShowCLA = new System.Windows.Forms.Button();
	this.cbxDevFlagNccadVersions170209 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagWzLProzedur = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagShowNewLicenceWindow = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagInnenGewDrehenRevised = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagMoWoRotationSTL = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagWzLTEmpty = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagKommMode = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagSchriftParameterErweitert = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagSetTabpagesViaFunction = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagSymbolLadenOhneLoeschen = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagMagPos = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagAntastG17 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagAnfahrDrehkontur = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagAntastSensorWaehlbar = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagNcPunkt = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagDisableWzGeometrie = new System.Windows.Forms.CheckBox();
	this.cbxDevFlag_ATLD = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagHMIonly = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagKommRevised = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagMNP = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagCncWriteToFile = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagAntastG17mehrachs = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagSearchInNC = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagSlicer_2 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagExtruderTyp_20 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagRelAbsColorChange = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagIndivBlankHeight = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagGravurtextAmBogenMaxEz = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagCheckWin10AndAsk = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagIniBackup = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagLogging = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagKorrWert = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagDrehbankAutomat = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagZyklusG87 = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagG20G22mitDIN = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagComThreading = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagGravurtextAmBogen = new System.Windows.Forms.CheckBox();
	this.cbxDevFlagKoordAnzeigeDynamisch = new System.Windows.Forms.CheckBox();
	this.SuspendLayout();
	// 
	// cbxEwigUpdate
	// 
	this.cbxEwigUpdate.BackColor = System.Drawing.SystemColors.Control;
	this.cbxEwigUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
	this.cbxEwigUpdate.Location = new System.Drawing.Point(12, 6);
	this.cbxEwigUpdate.Name = "cbxEwigUpdate";
	this.cbxEwigUpdate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxEwigUpdate.Size = new System.Drawing.Size(120, 45);
	this.cbxEwigUpdate.TabIndex = 0;
	this.cbxEwigUpdate.Text = "EwigUpdate";
	this.cbxEwigUpdate.UseVisualStyleBackColor = false;
	this.cbxEwigUpdate.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagParamFensterV2
	// 
	this.cbxDevFlagParamFensterV2.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagParamFensterV2.Location = new System.Drawing.Point(143, 159);
	this.cbxDevFlagParamFensterV2.Name = "cbxDevFlagParamFensterV2";
	this.cbxDevFlagParamFensterV2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagParamFensterV2.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagParamFensterV2.TabIndex = 1;
	this.cbxDevFlagParamFensterV2.Text = "DevFlag\r\nParamFensterV2";
	this.cbxDevFlagParamFensterV2.UseVisualStyleBackColor = false;
	this.cbxDevFlagParamFensterV2.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagCleaningMakros
	// 
	this.cbxDevFlagCleaningMakros.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagCleaningMakros.Location = new System.Drawing.Point(274, 108);
	this.cbxDevFlagCleaningMakros.Name = "cbxDevFlagCleaningMakros";
	this.cbxDevFlagCleaningMakros.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagCleaningMakros.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagCleaningMakros.TabIndex = 2;
	this.cbxDevFlagCleaningMakros.Text = "DevFlag\r\nCleaningMakros";
	this.cbxDevFlagCleaningMakros.UseVisualStyleBackColor = false;
	this.cbxDevFlagCleaningMakros.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagTranslVersCZ
	// 
	this.cbxDevFlagTranslVersCZ.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagTranslVersCZ.Location = new System.Drawing.Point(405, 57);
	this.cbxDevFlagTranslVersCZ.Name = "cbxDevFlagTranslVersCZ";
	this.cbxDevFlagTranslVersCZ.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagTranslVersCZ.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagTranslVersCZ.TabIndex = 3;
	this.cbxDevFlagTranslVersCZ.Text = "DevFlag\r\nTranslVersCZ";
	this.cbxDevFlagTranslVersCZ.UseVisualStyleBackColor = false;
	this.cbxDevFlagTranslVersCZ.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagWzWdaten
	// 
	this.cbxDevFlagWzWdaten.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagWzWdaten.Location = new System.Drawing.Point(12, 159);
	this.cbxDevFlagWzWdaten.Name = "cbxDevFlagWzWdaten";
	this.cbxDevFlagWzWdaten.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagWzWdaten.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagWzWdaten.TabIndex = 4;
	this.cbxDevFlagWzWdaten.Text = "DevFlag\r\nWzWdaten";
	this.cbxDevFlagWzWdaten.UseVisualStyleBackColor = false;
	this.cbxDevFlagWzWdaten.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagG2
	// 
	this.cbxDevFlagG2.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagG2.Location = new System.Drawing.Point(274, 210);
	this.cbxDevFlagG2.Name = "cbxDevFlagG2";
	this.cbxDevFlagG2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagG2.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagG2.TabIndex = 5;
	this.cbxDevFlagG2.Text = "DevFlag\r\nG2";
	this.cbxDevFlagG2.UseVisualStyleBackColor = false;
	this.cbxDevFlagG2.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagLookAheadMaxFreq
	// 
	this.cbxDevFlagLookAheadMaxFreq.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagLookAheadMaxFreq.Location = new System.Drawing.Point(143, 210);
	this.cbxDevFlagLookAheadMaxFreq.Name = "cbxDevFlagLookAheadMaxFreq";
	this.cbxDevFlagLookAheadMaxFreq.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagLookAheadMaxFreq.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagLookAheadMaxFreq.TabIndex = 7;
	this.cbxDevFlagLookAheadMaxFreq.Text = "DevFlag\r\nLookAhead\r\nMaxFreq";
	this.cbxDevFlagLookAheadMaxFreq.UseVisualStyleBackColor = false;
	this.cbxDevFlagLookAheadMaxFreq.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagLookAhead
	// 
	this.cbxDevFlagLookAhead.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagLookAhead.Location = new System.Drawing.Point(12, 210);
	this.cbxDevFlagLookAhead.Name = "cbxDevFlagLookAhead";
	this.cbxDevFlagLookAhead.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagLookAhead.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagLookAhead.TabIndex = 8;
	this.cbxDevFlagLookAhead.Text = "DevFlag\r\nLookAhead";
	this.cbxDevFlagLookAhead.UseVisualStyleBackColor = false;
	this.cbxDevFlagLookAhead.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagRS232
	// 
	this.cbxDevFlagRS232.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagRS232.Location = new System.Drawing.Point(12, 261);
	this.cbxDevFlagRS232.Name = "cbxDevFlagRS232";
	this.cbxDevFlagRS232.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagRS232.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagRS232.TabIndex = 9;
	this.cbxDevFlagRS232.Text = "DevFlag\r\nRS232";
	this.cbxDevFlagRS232.UseVisualStyleBackColor = false;
	this.cbxDevFlagRS232.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagRS232Messages
	// 
	this.cbxDevFlagRS232Messages.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagRS232Messages.Location = new System.Drawing.Point(143, 261);
	this.cbxDevFlagRS232Messages.Name = "cbxDevFlagRS232Messages";
	this.cbxDevFlagRS232Messages.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagRS232Messages.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagRS232Messages.TabIndex = 10;
	this.cbxDevFlagRS232Messages.Text = "DevFlag\r\nRS232Messages";
	this.cbxDevFlagRS232Messages.UseVisualStyleBackColor = false;
	this.cbxDevFlagRS232Messages.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagCOMlogging
	// 
	this.cbxDevFlagCOMlogging.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagCOMlogging.Location = new System.Drawing.Point(274, 159);
	this.cbxDevFlagCOMlogging.Name = "cbxDevFlagCOMlogging";
	this.cbxDevFlagCOMlogging.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagCOMlogging.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagCOMlogging.TabIndex = 11;
	this.cbxDevFlagCOMlogging.Text = "DevFlag\r\nCOMlogging";
	this.cbxDevFlagCOMlogging.UseVisualStyleBackColor = false;
	this.cbxDevFlagCOMlogging.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagLANRABEX
	// 
	this.cbxDevFlagLANRABEX.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagLANRABEX.Location = new System.Drawing.Point(667, 6);
	this.cbxDevFlagLANRABEX.Name = "cbxDevFlagLANRABEX";
	this.cbxDevFlagLANRABEX.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagLANRABEX.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagLANRABEX.TabIndex = 13;
	this.cbxDevFlagLANRABEX.Text = "DevFlag\r\nLANRABEX";
	this.cbxDevFlagLANRABEX.UseVisualStyleBackColor = false;
	this.cbxDevFlagLANRABEX.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagCheckDoutState
	// 
	this.cbxDevFlagCheckDoutState.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagCheckDoutState.Location = new System.Drawing.Point(143, 108);
	this.cbxDevFlagCheckDoutState.Name = "cbxDevFlagCheckDoutState";
	this.cbxDevFlagCheckDoutState.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagCheckDoutState.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagCheckDoutState.TabIndex = 15;
	this.cbxDevFlagCheckDoutState.Text = "DevFlag\r\nCheckDoutState";
	this.cbxDevFlagCheckDoutState.UseVisualStyleBackColor = false;
	this.cbxDevFlagCheckDoutState.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagStartSpoolSize
	// 
	this.cbxDevFlagStartSpoolSize.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagStartSpoolSize.Location = new System.Drawing.Point(12, 108);
	this.cbxDevFlagStartSpoolSize.Name = "cbxDevFlagStartSpoolSize";
	this.cbxDevFlagStartSpoolSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagStartSpoolSize.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagStartSpoolSize.TabIndex = 16;
	this.cbxDevFlagStartSpoolSize.Text = "DevFlag\r\nStartSpoolSize";
	this.cbxDevFlagStartSpoolSize.UseVisualStyleBackColor = false;
	this.cbxDevFlagStartSpoolSize.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagBatchVerarbeitung
	// 
	this.cbxDevFlagBatchVerarbeitung.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagBatchVerarbeitung.Location = new System.Drawing.Point(536, 6);
	this.cbxDevFlagBatchVerarbeitung.Name = "cbxDevFlagBatchVerarbeitung";
	this.cbxDevFlagBatchVerarbeitung.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagBatchVerarbeitung.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagBatchVerarbeitung.TabIndex = 17;
	this.cbxDevFlagBatchVerarbeitung.Text = "DevFlag\r\nBatchVerarbeitung";
	this.cbxDevFlagBatchVerarbeitung.UseVisualStyleBackColor = false;
	this.cbxDevFlagBatchVerarbeitung.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagLinienNeu
	// 
	this.cbxDevFlagLinienNeu.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagLinienNeu.Location = new System.Drawing.Point(274, 57);
	this.cbxDevFlagLinienNeu.Name = "cbxDevFlagLinienNeu";
	this.cbxDevFlagLinienNeu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagLinienNeu.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagLinienNeu.TabIndex = 18;
	this.cbxDevFlagLinienNeu.Text = "DevFlag\r\nLinienNeu";
	this.cbxDevFlagLinienNeu.UseVisualStyleBackColor = false;
	this.cbxDevFlagLinienNeu.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagOberflaechenDatei
	// 
	this.cbxDevFlagOberflaechenDatei.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagOberflaechenDatei.Location = new System.Drawing.Point(143, 57);
	this.cbxDevFlagOberflaechenDatei.Name = "cbxDevFlagOberflaechenDatei";
	this.cbxDevFlagOberflaechenDatei.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagOberflaechenDatei.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagOberflaechenDatei.TabIndex = 19;
	this.cbxDevFlagOberflaechenDatei.Text = "DevFlag\r\nOberflaechenDatei";
	this.cbxDevFlagOberflaechenDatei.UseVisualStyleBackColor = false;
	this.cbxDevFlagOberflaechenDatei.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagAbtastenRechteck
	// 
	this.cbxDevFlagAbtastenRechteck.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagAbtastenRechteck.Location = new System.Drawing.Point(12, 57);
	this.cbxDevFlagAbtastenRechteck.Name = "cbxDevFlagAbtastenRechteck";
	this.cbxDevFlagAbtastenRechteck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagAbtastenRechteck.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagAbtastenRechteck.TabIndex = 20;
	this.cbxDevFlagAbtastenRechteck.Text = "DevFlag\r\nAbtastenRechteck";
	this.cbxDevFlagAbtastenRechteck.UseVisualStyleBackColor = false;
	this.cbxDevFlagAbtastenRechteck.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagAbtasten
	// 
	this.cbxDevFlagAbtasten.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagAbtasten.Location = new System.Drawing.Point(405, 6);
	this.cbxDevFlagAbtasten.Name = "cbxDevFlagAbtasten";
	this.cbxDevFlagAbtasten.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagAbtasten.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagAbtasten.TabIndex = 21;
	this.cbxDevFlagAbtasten.Text = "DevFlag\r\nAbtasten";
	this.cbxDevFlagAbtasten.UseVisualStyleBackColor = false;
	this.cbxDevFlagAbtasten.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagSkalierenAnders
	// 
	this.cbxDevFlagSkalierenAnders.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagSkalierenAnders.Location = new System.Drawing.Point(274, 6);
	this.cbxDevFlagSkalierenAnders.Name = "cbxDevFlagSkalierenAnders";
	this.cbxDevFlagSkalierenAnders.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagSkalierenAnders.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagSkalierenAnders.TabIndex = 22;
	this.cbxDevFlagSkalierenAnders.Text = "DevFlag\r\nSkalierenAnders";
	this.cbxDevFlagSkalierenAnders.UseVisualStyleBackColor = false;
	this.cbxDevFlagSkalierenAnders.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevelop
	// 
	this.cbxDevelop.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevelop.Location = new System.Drawing.Point(143, 6);
	this.cbxDevelop.Name = "cbxDevelop";
	this.cbxDevelop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevelop.Size = new System.Drawing.Size(120, 45);
	this.cbxDevelop.TabIndex = 23;
	this.cbxDevelop.Text = "Develop";
	this.cbxDevelop.UseVisualStyleBackColor = false;
	this.cbxDevelop.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// lblBeschreibung
	// 
	this.lblBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	this.lblBeschreibung.Location = new System.Drawing.Point(405, 465);
	this.lblBeschreibung.Name = "lblBeschreibung";
	this.lblBeschreibung.Size = new System.Drawing.Size(380, 96);
	this.lblBeschreibung.TabIndex = 24;
	this.lblBeschreibung.Text = "Hier steht der Beschreibungstext für das Developer-Flag";
	this.lblBeschreibung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	// 
	// btnShowCLA
	// 
	this.btnShowCLA.Location = new System.Drawing.Point(667, 414);
	this.btnShowCLA.Name = "btnShowCLA";
	this.btnShowCLA.Size = new System.Drawing.Size(120, 45);
	this.btnShowCLA.TabIndex = 25;
	this.btnShowCLA.Text = "Zeige CLA";
	this.btnShowCLA.UseVisualStyleBackColor = true;
	this.btnShowCLA.Click += new System.EventHandler(this.btnShowCLA_Click);
	// 
	// cbxDevFlagNccadVersions170209
	// 
	this.cbxDevFlagNccadVersions170209.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagNccadVersions170209.Location = new System.Drawing.Point(274, 261);
	this.cbxDevFlagNccadVersions170209.Name = "cbxDevFlagNccadVersions170209";
	this.cbxDevFlagNccadVersions170209.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagNccadVersions170209.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagNccadVersions170209.TabIndex = 26;
	this.cbxDevFlagNccadVersions170209.Text = "DevFlag\r\nNccadVersions\r\n170209";
	this.cbxDevFlagNccadVersions170209.UseVisualStyleBackColor = false;
	this.cbxDevFlagNccadVersions170209.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagWzLProzedur
	// 
	this.cbxDevFlagWzLProzedur.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagWzLProzedur.Location = new System.Drawing.Point(405, 108);
	this.cbxDevFlagWzLProzedur.Name = "cbxDevFlagWzLProzedur";
	this.cbxDevFlagWzLProzedur.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagWzLProzedur.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagWzLProzedur.TabIndex = 27;
	this.cbxDevFlagWzLProzedur.Text = "DevFlag\r\nWzLProzedur";
	this.cbxDevFlagWzLProzedur.UseVisualStyleBackColor = false;
	this.cbxDevFlagWzLProzedur.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagShowNewLicenceWindow
	// 
	this.cbxDevFlagShowNewLicenceWindow.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagShowNewLicenceWindow.Location = new System.Drawing.Point(405, 159);
	this.cbxDevFlagShowNewLicenceWindow.Name = "cbxDevFlagShowNewLicenceWindow";
	this.cbxDevFlagShowNewLicenceWindow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagShowNewLicenceWindow.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagShowNewLicenceWindow.TabIndex = 31;
	this.cbxDevFlagShowNewLicenceWindow.Text = "DevFlag\r\nShowNewLicence\r\nWindow";
	this.cbxDevFlagShowNewLicenceWindow.UseVisualStyleBackColor = false;
	this.cbxDevFlagShowNewLicenceWindow.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagInnenGewDrehenRevised
	// 
	this.cbxDevFlagInnenGewDrehenRevised.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagInnenGewDrehenRevised.Location = new System.Drawing.Point(274, 312);
	this.cbxDevFlagInnenGewDrehenRevised.Name = "cbxDevFlagInnenGewDrehenRevised";
	this.cbxDevFlagInnenGewDrehenRevised.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagInnenGewDrehenRevised.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagInnenGewDrehenRevised.TabIndex = 30;
	this.cbxDevFlagInnenGewDrehenRevised.Text = "DevFlag\r\nInnenGewDrehen\r\nRevised";
	this.cbxDevFlagInnenGewDrehenRevised.UseVisualStyleBackColor = false;
	this.cbxDevFlagInnenGewDrehenRevised.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagMoWoRotationSTL
	// 
	this.cbxDevFlagMoWoRotationSTL.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagMoWoRotationSTL.Location = new System.Drawing.Point(143, 312);
	this.cbxDevFlagMoWoRotationSTL.Name = "cbxDevFlagMoWoRotationSTL";
	this.cbxDevFlagMoWoRotationSTL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagMoWoRotationSTL.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagMoWoRotationSTL.TabIndex = 29;
	this.cbxDevFlagMoWoRotationSTL.Text = "DevFlag\r\nMoWoRotationSTL";
	this.cbxDevFlagMoWoRotationSTL.UseVisualStyleBackColor = false;
	this.cbxDevFlagMoWoRotationSTL.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagWzLTEmpty
	// 
	this.cbxDevFlagWzLTEmpty.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagWzLTEmpty.Location = new System.Drawing.Point(12, 312);
	this.cbxDevFlagWzLTEmpty.Name = "cbxDevFlagWzLTEmpty";
	this.cbxDevFlagWzLTEmpty.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagWzLTEmpty.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagWzLTEmpty.TabIndex = 28;
	this.cbxDevFlagWzLTEmpty.Text = "DevFlag\r\nWzLTEmpty";
	this.cbxDevFlagWzLTEmpty.UseVisualStyleBackColor = false;
	this.cbxDevFlagWzLTEmpty.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagKommMode
	// 
	this.cbxDevFlagKommMode.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagKommMode.Location = new System.Drawing.Point(405, 210);
	this.cbxDevFlagKommMode.Name = "cbxDevFlagKommMode";
	this.cbxDevFlagKommMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagKommMode.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagKommMode.TabIndex = 35;
	this.cbxDevFlagKommMode.Text = "DevFlag\r\nKommMode";
	this.cbxDevFlagKommMode.UseVisualStyleBackColor = false;
	this.cbxDevFlagKommMode.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagSchriftParameterErweitert
	// 
	this.cbxDevFlagSchriftParameterErweitert.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagSchriftParameterErweitert.Location = new System.Drawing.Point(274, 363);
	this.cbxDevFlagSchriftParameterErweitert.Name = "cbxDevFlagSchriftParameterErweitert";
	this.cbxDevFlagSchriftParameterErweitert.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagSchriftParameterErweitert.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagSchriftParameterErweitert.TabIndex = 34;
	this.cbxDevFlagSchriftParameterErweitert.Text = "DevFlag\r\nSchriftParameter\r\nErweitert";
	this.cbxDevFlagSchriftParameterErweitert.UseVisualStyleBackColor = false;
	this.cbxDevFlagSchriftParameterErweitert.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagSetTabpagesViaFunction
	// 
	this.cbxDevFlagSetTabpagesViaFunction.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagSetTabpagesViaFunction.Location = new System.Drawing.Point(143, 363);
	this.cbxDevFlagSetTabpagesViaFunction.Name = "cbxDevFlagSetTabpagesViaFunction";
	this.cbxDevFlagSetTabpagesViaFunction.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagSetTabpagesViaFunction.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagSetTabpagesViaFunction.TabIndex = 33;
	this.cbxDevFlagSetTabpagesViaFunction.Text = "DevFlag\r\nSetTabpages\r\nViaFunction";
	this.cbxDevFlagSetTabpagesViaFunction.UseVisualStyleBackColor = false;
	this.cbxDevFlagSetTabpagesViaFunction.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagSymbolLadenOhneLoeschen
	// 
	this.cbxDevFlagSymbolLadenOhneLoeschen.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagSymbolLadenOhneLoeschen.Location = new System.Drawing.Point(12, 363);
	this.cbxDevFlagSymbolLadenOhneLoeschen.Name = "cbxDevFlagSymbolLadenOhneLoeschen";
	this.cbxDevFlagSymbolLadenOhneLoeschen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagSymbolLadenOhneLoeschen.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagSymbolLadenOhneLoeschen.TabIndex = 32;
	this.cbxDevFlagSymbolLadenOhneLoeschen.Text = "DevFlag\r\nSymbolLaden\r\nOhneLoeschen";
	this.cbxDevFlagSymbolLadenOhneLoeschen.UseVisualStyleBackColor = false;
	this.cbxDevFlagSymbolLadenOhneLoeschen.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagMagPos
	// 
	this.cbxDevFlagMagPos.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagMagPos.Location = new System.Drawing.Point(405, 261);
	this.cbxDevFlagMagPos.Name = "cbxDevFlagMagPos";
	this.cbxDevFlagMagPos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagMagPos.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagMagPos.TabIndex = 39;
	this.cbxDevFlagMagPos.Text = "DevFlag\r\nMagPos";
	this.cbxDevFlagMagPos.UseVisualStyleBackColor = false;
	this.cbxDevFlagMagPos.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagAntastG17
	// 
	this.cbxDevFlagAntastG17.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagAntastG17.Location = new System.Drawing.Point(274, 414);
	this.cbxDevFlagAntastG17.Name = "cbxDevFlagAntastG17";
	this.cbxDevFlagAntastG17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagAntastG17.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagAntastG17.TabIndex = 38;
	this.cbxDevFlagAntastG17.Text = "DevFlag\r\nAntastG17";
	this.cbxDevFlagAntastG17.UseVisualStyleBackColor = false;
	this.cbxDevFlagAntastG17.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagAnfahrDrehkontur
	// 
	this.cbxDevFlagAnfahrDrehkontur.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagAnfahrDrehkontur.Location = new System.Drawing.Point(143, 414);
	this.cbxDevFlagAnfahrDrehkontur.Name = "cbxDevFlagAnfahrDrehkontur";
	this.cbxDevFlagAnfahrDrehkontur.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagAnfahrDrehkontur.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagAnfahrDrehkontur.TabIndex = 37;
	this.cbxDevFlagAnfahrDrehkontur.Text = "DevFlag\r\nAnfahr\r\nDrehkontur";
	this.cbxDevFlagAnfahrDrehkontur.UseVisualStyleBackColor = false;
	this.cbxDevFlagAnfahrDrehkontur.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagAntastSensorWaehlbar
	// 
	this.cbxDevFlagAntastSensorWaehlbar.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagAntastSensorWaehlbar.Location = new System.Drawing.Point(12, 414);
	this.cbxDevFlagAntastSensorWaehlbar.Name = "cbxDevFlagAntastSensorWaehlbar";
	this.cbxDevFlagAntastSensorWaehlbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagAntastSensorWaehlbar.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagAntastSensorWaehlbar.TabIndex = 36;
	this.cbxDevFlagAntastSensorWaehlbar.Text = "DevFlag\r\nAntastSensor\r\nWaehlbar";
	this.cbxDevFlagAntastSensorWaehlbar.UseVisualStyleBackColor = false;
	this.cbxDevFlagAntastSensorWaehlbar.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagNcPunkt
	// 
	this.cbxDevFlagNcPunkt.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagNcPunkt.Location = new System.Drawing.Point(143, 465);
	this.cbxDevFlagNcPunkt.Name = "cbxDevFlagNcPunkt";
	this.cbxDevFlagNcPunkt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagNcPunkt.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagNcPunkt.TabIndex = 41;
	this.cbxDevFlagNcPunkt.Text = "DevFlag\r\nNcPunkt";
	this.cbxDevFlagNcPunkt.UseVisualStyleBackColor = false;
	this.cbxDevFlagNcPunkt.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagDisableWzGeometrie
	// 
	this.cbxDevFlagDisableWzGeometrie.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagDisableWzGeometrie.Location = new System.Drawing.Point(12, 465);
	this.cbxDevFlagDisableWzGeometrie.Name = "cbxDevFlagDisableWzGeometrie";
	this.cbxDevFlagDisableWzGeometrie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagDisableWzGeometrie.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagDisableWzGeometrie.TabIndex = 40;
	this.cbxDevFlagDisableWzGeometrie.Text = "DevFlag\r\nDisable\r\nWzGeometrie";
	this.cbxDevFlagDisableWzGeometrie.UseVisualStyleBackColor = false;
	this.cbxDevFlagDisableWzGeometrie.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlag_ATLD
	// 
	this.cbxDevFlag_ATLD.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlag_ATLD.Location = new System.Drawing.Point(667, 108);
	this.cbxDevFlag_ATLD.Name = "cbxDevFlag_ATLD";
	this.cbxDevFlag_ATLD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlag_ATLD.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlag_ATLD.TabIndex = 42;
	this.cbxDevFlag_ATLD.Text = "DevFlag\r\n_ATLD";
	this.cbxDevFlag_ATLD.UseVisualStyleBackColor = false;
	this.cbxDevFlag_ATLD.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagHMIonly
	// 
	this.cbxDevFlagHMIonly.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagHMIonly.Location = new System.Drawing.Point(536, 57);
	this.cbxDevFlagHMIonly.Name = "cbxDevFlagHMIonly";
	this.cbxDevFlagHMIonly.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagHMIonly.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagHMIonly.TabIndex = 44;
	this.cbxDevFlagHMIonly.Text = "DevFlag\r\nHMIonly";
	this.cbxDevFlagHMIonly.UseVisualStyleBackColor = false;
	this.cbxDevFlagHMIonly.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagKommRevised
	// 
	this.cbxDevFlagKommRevised.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagKommRevised.Location = new System.Drawing.Point(667, 57);
	this.cbxDevFlagKommRevised.Name = "cbxDevFlagKommRevised";
	this.cbxDevFlagKommRevised.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagKommRevised.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagKommRevised.TabIndex = 43;
	this.cbxDevFlagKommRevised.Text = "DevFlag\r\nKommRevised";
	this.cbxDevFlagKommRevised.UseVisualStyleBackColor = false;
	this.cbxDevFlagKommRevised.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagMNP
	// 
	this.cbxDevFlagMNP.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagMNP.Location = new System.Drawing.Point(536, 108);
	this.cbxDevFlagMNP.Name = "cbxDevFlagMNP";
	this.cbxDevFlagMNP.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagMNP.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagMNP.TabIndex = 46;
	this.cbxDevFlagMNP.Text = "DevFlag\r\nMNP";
	this.cbxDevFlagMNP.UseVisualStyleBackColor = false;
	this.cbxDevFlagMNP.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagCncWriteToFile
	// 
	this.cbxDevFlagCncWriteToFile.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagCncWriteToFile.Location = new System.Drawing.Point(405, 363);
	this.cbxDevFlagCncWriteToFile.Name = "cbxDevFlagCncWriteToFile";
	this.cbxDevFlagCncWriteToFile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagCncWriteToFile.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagCncWriteToFile.TabIndex = 45;
	this.cbxDevFlagCncWriteToFile.Text = "DevFlag\r\nCncWriteToFile";
	this.cbxDevFlagCncWriteToFile.UseVisualStyleBackColor = false;
	this.cbxDevFlagCncWriteToFile.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagAntastG17mehrachs
	// 
	this.cbxDevFlagAntastG17mehrachs.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagAntastG17mehrachs.Location = new System.Drawing.Point(536, 159);
	this.cbxDevFlagAntastG17mehrachs.Name = "cbxDevFlagAntastG17mehrachs";
	this.cbxDevFlagAntastG17mehrachs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagAntastG17mehrachs.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagAntastG17mehrachs.TabIndex = 48;
	this.cbxDevFlagAntastG17mehrachs.Text = "DevFlag\r\nAntastG17\r\nmehrachs";
	this.cbxDevFlagAntastG17mehrachs.UseVisualStyleBackColor = false;
	this.cbxDevFlagAntastG17mehrachs.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagSearchInNC
	// 
	this.cbxDevFlagSearchInNC.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagSearchInNC.Location = new System.Drawing.Point(667, 159);
	this.cbxDevFlagSearchInNC.Name = "cbxDevFlagSearchInNC";
	this.cbxDevFlagSearchInNC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagSearchInNC.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagSearchInNC.TabIndex = 47;
	this.cbxDevFlagSearchInNC.Text = "DevFlag\r\nSearchInNC";
	this.cbxDevFlagSearchInNC.UseVisualStyleBackColor = false;
	this.cbxDevFlagSearchInNC.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagSlicer_2
	// 
	this.cbxDevFlagSlicer_2.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagSlicer_2.Location = new System.Drawing.Point(536, 210);
	this.cbxDevFlagSlicer_2.Name = "cbxDevFlagSlicer_2";
	this.cbxDevFlagSlicer_2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagSlicer_2.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagSlicer_2.TabIndex = 50;
	this.cbxDevFlagSlicer_2.Text = "DevFlag\r\nSlicer_2";
	this.cbxDevFlagSlicer_2.UseVisualStyleBackColor = false;
	this.cbxDevFlagSlicer_2.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagExtruderTyp_20
	// 
	this.cbxDevFlagExtruderTyp_20.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagExtruderTyp_20.Location = new System.Drawing.Point(667, 210);
	this.cbxDevFlagExtruderTyp_20.Name = "cbxDevFlagExtruderTyp_20";
	this.cbxDevFlagExtruderTyp_20.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagExtruderTyp_20.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagExtruderTyp_20.TabIndex = 49;
	this.cbxDevFlagExtruderTyp_20.Text = "DevFlag\r\nExtruderTyp_20";
	this.cbxDevFlagExtruderTyp_20.UseVisualStyleBackColor = false;
	this.cbxDevFlagExtruderTyp_20.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagRelAbsColorChange
	// 
	this.cbxDevFlagRelAbsColorChange.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagRelAbsColorChange.Location = new System.Drawing.Point(536, 261);
	this.cbxDevFlagRelAbsColorChange.Name = "cbxDevFlagRelAbsColorChange";
	this.cbxDevFlagRelAbsColorChange.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagRelAbsColorChange.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagRelAbsColorChange.TabIndex = 52;
	this.cbxDevFlagRelAbsColorChange.Text = "DevFlag\r\nRelAbs\r\nColorChange";
	this.cbxDevFlagRelAbsColorChange.UseVisualStyleBackColor = false;
	this.cbxDevFlagRelAbsColorChange.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagIndivBlankHeight
	// 
	this.cbxDevFlagIndivBlankHeight.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagIndivBlankHeight.Location = new System.Drawing.Point(667, 261);
	this.cbxDevFlagIndivBlankHeight.Name = "cbxDevFlagIndivBlankHeight";
	this.cbxDevFlagIndivBlankHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagIndivBlankHeight.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagIndivBlankHeight.TabIndex = 51;
	this.cbxDevFlagIndivBlankHeight.Text = "DevFlag\r\nIndiv\r\nBlankHeight";
	this.cbxDevFlagIndivBlankHeight.UseVisualStyleBackColor = false;
	this.cbxDevFlagIndivBlankHeight.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagGravurtextAmBogenMaxEz
	// 
	this.cbxDevFlagGravurtextAmBogenMaxEz.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagGravurtextAmBogenMaxEz.Location = new System.Drawing.Point(405, 414);
	this.cbxDevFlagGravurtextAmBogenMaxEz.Name = "cbxDevFlagGravurtextAmBogenMaxEz";
	this.cbxDevFlagGravurtextAmBogenMaxEz.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagGravurtextAmBogenMaxEz.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagGravurtextAmBogenMaxEz.TabIndex = 54;
	this.cbxDevFlagGravurtextAmBogenMaxEz.Text = "DevFlag\r\nGravurtextAm\r\nBogenMaxEz";
	this.cbxDevFlagGravurtextAmBogenMaxEz.UseVisualStyleBackColor = false;
	this.cbxDevFlagGravurtextAmBogenMaxEz.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagCheckWin10AndAsk
	// 
	this.cbxDevFlagCheckWin10AndAsk.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagCheckWin10AndAsk.Location = new System.Drawing.Point(536, 414);
	this.cbxDevFlagCheckWin10AndAsk.Name = "cbxDevFlagCheckWin10AndAsk";
	this.cbxDevFlagCheckWin10AndAsk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagCheckWin10AndAsk.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagCheckWin10AndAsk.TabIndex = 53;
	this.cbxDevFlagCheckWin10AndAsk.Text = "DevFlag\r\nCheckWin10\r\nAndAsk";
	this.cbxDevFlagCheckWin10AndAsk.UseVisualStyleBackColor = false;
	this.cbxDevFlagCheckWin10AndAsk.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagIniBackup
	// 
	this.cbxDevFlagIniBackup.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagIniBackup.Location = new System.Drawing.Point(536, 312);
	this.cbxDevFlagIniBackup.Name = "cbxDevFlagIniBackup";
	this.cbxDevFlagIniBackup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagIniBackup.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagIniBackup.TabIndex = 57;
	this.cbxDevFlagIniBackup.Text = "DevFlag\r\nIniBackup";
	this.cbxDevFlagIniBackup.UseVisualStyleBackColor = false;
	this.cbxDevFlagIniBackup.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagLogging
	// 
	this.cbxDevFlagLogging.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagLogging.Location = new System.Drawing.Point(667, 312);
	this.cbxDevFlagLogging.Name = "cbxDevFlagLogging";
	this.cbxDevFlagLogging.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagLogging.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagLogging.TabIndex = 56;
	this.cbxDevFlagLogging.Text = "DevFlag\r\nLogging";
	this.cbxDevFlagLogging.UseVisualStyleBackColor = false;
	this.cbxDevFlagLogging.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagKorrWert
	// 
	this.cbxDevFlagKorrWert.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagKorrWert.Location = new System.Drawing.Point(405, 312);
	this.cbxDevFlagKorrWert.Name = "cbxDevFlagKorrWert";
	this.cbxDevFlagKorrWert.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagKorrWert.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagKorrWert.TabIndex = 55;
	this.cbxDevFlagKorrWert.Text = "DevFlag\r\nKorrWert";
	this.cbxDevFlagKorrWert.UseVisualStyleBackColor = false;
	this.cbxDevFlagKorrWert.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagDrehbankAutomat
	// 
	this.cbxDevFlagDrehbankAutomat.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagDrehbankAutomat.Location = new System.Drawing.Point(274, 465);
	this.cbxDevFlagDrehbankAutomat.Name = "cbxDevFlagDrehbankAutomat";
	this.cbxDevFlagDrehbankAutomat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagDrehbankAutomat.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagDrehbankAutomat.TabIndex = 58;
	this.cbxDevFlagDrehbankAutomat.Text = "DevFlag\r\nDrehbank\r\nAutomat";
	this.cbxDevFlagDrehbankAutomat.UseVisualStyleBackColor = false;
	this.cbxDevFlagDrehbankAutomat.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagZyklusG87
	// 
	this.cbxDevFlagZyklusG87.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagZyklusG87.Location = new System.Drawing.Point(12, 516);
	this.cbxDevFlagZyklusG87.Name = "cbxDevFlagZyklusG87";
	this.cbxDevFlagZyklusG87.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagZyklusG87.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagZyklusG87.TabIndex = 61;
	this.cbxDevFlagZyklusG87.Text = "DevFlag\r\nZyklusG87";
	this.cbxDevFlagZyklusG87.UseVisualStyleBackColor = false;
	this.cbxDevFlagZyklusG87.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagG20G22mitDIN
	// 
	this.cbxDevFlagG20G22mitDIN.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagG20G22mitDIN.Location = new System.Drawing.Point(148, 516);
	this.cbxDevFlagG20G22mitDIN.Name = "cbxDevFlagG20G22mitDIN";
	this.cbxDevFlagG20G22mitDIN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagG20G22mitDIN.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagG20G22mitDIN.TabIndex = 60;
	this.cbxDevFlagG20G22mitDIN.Text = "DevFlag\r\nG20G22mitDIN";
	this.cbxDevFlagG20G22mitDIN.UseVisualStyleBackColor = false;
	this.cbxDevFlagG20G22mitDIN.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagComThreading
	// 
	this.cbxDevFlagComThreading.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagComThreading.Location = new System.Drawing.Point(667, 363);
	this.cbxDevFlagComThreading.Name = "cbxDevFlagComThreading";
	this.cbxDevFlagComThreading.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagComThreading.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagComThreading.TabIndex = 59;
	this.cbxDevFlagComThreading.Text = "DevFlag\r\nComThreading";
	this.cbxDevFlagComThreading.UseVisualStyleBackColor = false;
	this.cbxDevFlagComThreading.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagGravurtextAmBogen
	// 
	this.cbxDevFlagGravurtextAmBogen.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagGravurtextAmBogen.Location = new System.Drawing.Point(274, 516);
	this.cbxDevFlagGravurtextAmBogen.Name = "cbxDevFlagGravurtextAmBogen";
	this.cbxDevFlagGravurtextAmBogen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagGravurtextAmBogen.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagGravurtextAmBogen.TabIndex = 63;
	this.cbxDevFlagGravurtextAmBogen.Text = "DevFlag\r\nGravurtext\r\nAmBogen";
	this.cbxDevFlagGravurtextAmBogen.UseVisualStyleBackColor = false;
	this.cbxDevFlagGravurtextAmBogen.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// cbxDevFlagKoordAnzeigeDynamisch
	// 
	this.cbxDevFlagKoordAnzeigeDynamisch.BackColor = System.Drawing.SystemColors.Control;
	this.cbxDevFlagKoordAnzeigeDynamisch.Location = new System.Drawing.Point(536, 363);
	this.cbxDevFlagKoordAnzeigeDynamisch.Name = "cbxDevFlagKoordAnzeigeDynamisch";
	this.cbxDevFlagKoordAnzeigeDynamisch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
	this.cbxDevFlagKoordAnzeigeDynamisch.Size = new System.Drawing.Size(120, 45);
	this.cbxDevFlagKoordAnzeigeDynamisch.TabIndex = 62;
	this.cbxDevFlagKoordAnzeigeDynamisch.Text = "DevFlag\r\nKoordAnzeige\r\nDynamisch";
	this.cbxDevFlagKoordAnzeigeDynamisch.UseVisualStyleBackColor = false;
	this.cbxDevFlagKoordAnzeigeDynamisch.MouseEnter += new System.EventHandler(this.cbxDevFlags_MouseEnter);
	// 
	// frmDevFlags
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(794, 576);
	this.Controls.Add(this.cbxDevFlagGravurtextAmBogen);
	this.Controls.Add(this.cbxDevFlagKoordAnzeigeDynamisch);
	this.Controls.Add(this.cbxDevFlagZyklusG87);
	this.Controls.Add(this.cbxDevFlagG20G22mitDIN);
	this.Controls.Add(this.cbxDevFlagComThreading);
	this.Controls.Add(this.cbxDevFlagDrehbankAutomat);
	this.Controls.Add(this.cbxDevFlagIniBackup);
	this.Controls.Add(this.cbxDevFlagLogging);
	this.Controls.Add(this.cbxDevFlagKorrWert);
	this.Controls.Add(this.cbxDevFlagGravurtextAmBogenMaxEz);
	this.Controls.Add(this.cbxDevFlagCheckWin10AndAsk);
	this.Controls.Add(this.cbxDevFlagRelAbsColorChange);
	this.Controls.Add(this.cbxDevFlagIndivBlankHeight);
	this.Controls.Add(this.cbxDevFlagSlicer_2);
	this.Controls.Add(this.cbxDevFlagExtruderTyp_20);
	this.Controls.Add(this.cbxDevFlagAntastG17mehrachs);
	this.Controls.Add(this.cbxDevFlagSearchInNC);
	this.Controls.Add(this.cbxDevFlagMNP);
	this.Controls.Add(this.cbxDevFlagCncWriteToFile);
	this.Controls.Add(this.cbxDevFlagHMIonly);
	this.Controls.Add(this.cbxDevFlagKommRevised);
	this.Controls.Add(this.cbxDevFlag_ATLD);
	this.Controls.Add(this.cbxDevFlagNcPunkt);
	this.Controls.Add(this.cbxDevFlagDisableWzGeometrie);
	this.Controls.Add(this.cbxDevFlagMagPos);
	this.Controls.Add(this.cbxDevFlagAntastG17);
	this.Controls.Add(this.cbxDevFlagAnfahrDrehkontur);
	this.Controls.Add(this.cbxDevFlagAntastSensorWaehlbar);
	this.Controls.Add(this.cbxDevFlagKommMode);
	this.Controls.Add(this.cbxDevFlagSchriftParameterErweitert);
	this.Controls.Add(this.cbxDevFlagSetTabpagesViaFunction);
	this.Controls.Add(this.cbxDevFlagSymbolLadenOhneLoeschen);
	this.Controls.Add(this.cbxDevFlagShowNewLicenceWindow);
	this.Controls.Add(this.cbxDevFlagInnenGewDrehenRevised);
	this.Controls.Add(this.cbxDevFlagMoWoRotationSTL);
	this.Controls.Add(this.cbxDevFlagWzLTEmpty);
	this.Controls.Add(this.cbxDevFlagWzLProzedur);
	this.Controls.Add(this.cbxDevFlagNccadVersions170209);
	this.Controls.Add(this.btnShowCLA);
	this.Controls.Add(this.lblBeschreibung);
	this.Controls.Add(this.cbxDevelop);
	this.Controls.Add(this.cbxDevFlagSkalierenAnders);
	this.Controls.Add(this.cbxDevFlagAbtasten);
	this.Controls.Add(this.cbxDevFlagAbtastenRechteck);
	this.Controls.Add(this.cbxDevFlagOberflaechenDatei);
	this.Controls.Add(this.cbxDevFlagLinienNeu);
	this.Controls.Add(this.cbxDevFlagBatchVerarbeitung);
	this.Controls.Add(this.cbxDevFlagStartSpoolSize);
	this.Controls.Add(this.cbxDevFlagCheckDoutState);
	this.Controls.Add(this.cbxDevFlagLANRABEX);
	this.Controls.Add(this.cbxDevFlagCOMlogging);
	this.Controls.Add(this.cbxDevFlagRS232Messages);
	this.Controls.Add(this.cbxDevFlagRS232);
	this.Controls.Add(this.cbxDevFlagLookAhead);
	this.Controls.Add(this.cbxDevFlagLookAheadMaxFreq);
	this.Controls.Add(this.cbxDevFlagG2);
	this.Controls.Add(this.cbxDevFlagWzWdaten);
	this.Controls.Add(this.cbxDevFlagTranslVersCZ);
	this.Controls.Add(this.cbxDevFlagCleaningMakros);
	this.Controls.Add(this.cbxDevFlagParamFensterV2);
	this.Controls.Add(this.cbxEwigUpdate);
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
	this.Name = "frmDevFlags";
	this.Text = "Zustand Developer-Flags";
	this.Load += new System.EventHandler(this.frmDevFlags_Load);
	this.ResumeLayout(false);
	}
#endregion

/// <summary>
/// Designer container for non-visual components, which Dispose releases when it is not null.
/// </summary>
private System.ComponentModel.IContainer components;
/// <summary>
/// The CheckBox fields are created and placed in InitializeComponent. Each is 120 by 45 pixels,
/// with RightToLeft set so the check mark stands right of its label. They sit in a grid whose
/// columns start at x = 12, 143, 274, 405, 536 and 667, a step of 131, and whose rows start at y =
/// 6, 57, 108 and onward, a step of 51.
/// </summary>
private System.Windows.Forms.CheckBox cbxEwigUpdate;
private System.Windows.Forms.CheckBox cbxDevFlagParamFensterV2;
private System.Windows.Forms.CheckBox cbxDevFlagCleaningMakros;
private System.Windows.Forms.CheckBox cbxDevFlagTranslVersCZ;
private System.Windows.Forms.CheckBox cbxDevFlagWzWdaten;
private System.Windows.Forms.CheckBox cbxDevFlagG2;
private System.Windows.Forms.CheckBox cbxDevFlagLookAheadMaxFreq;
private System.Windows.Forms.CheckBox cbxDevFlagLookAhead;
private System.Windows.Forms.CheckBox cbxDevFlagRS232;
private System.Windows.Forms.CheckBox cbxDevFlagRS232Messages;
private System.Windows.Forms.CheckBox cbxDevFlagCOMlogging;
private System.Windows.Forms.CheckBox cbxDevFlagLANRABEX;
private System.Windows.Forms.CheckBox cbxDevFlagCheckDoutState;
private System.Windows.Forms.CheckBox cbxDevFlagStartSpoolSize;
private System.Windows.Forms.CheckBox cbxDevFlagBatchVerarbeitung;
private System.Windows.Forms.CheckBox cbxDevFlagLinienNeu;
private System.Windows.Forms.CheckBox cbxDevFlagOberflaechenDatei;
private System.Windows.Forms.CheckBox cbxDevFlagAbtastenRechteck;
private System.Windows.Forms.CheckBox cbxDevFlagAbtasten;
private System.Windows.Forms.CheckBox cbxDevFlagSkalierenAnders;
private System.Windows.Forms.CheckBox cbxDevelop;
/// <summary>
/// Receives the descriptions from cbxDevFlags_MouseEnter and keeps the last text until another
/// matching box is entered. It is 380 by 96 pixels with centred text and sits in the lower right
/// area of the grid.
/// </summary>
private System.Windows.Forms.Label lblBeschreibung;
/// <summary>
/// Clicking it lists the command-line arguments through btnShowCLA_Click. It has the same 120 by 45
/// size as the checkboxes and sits in the grid at x = 667.
/// </summary>
private System.Windows.Forms.Button btnShowCLA;
private System.Windows.Forms.CheckBox cbxDevFlagNccadVersions170209;
private System.Windows.Forms.CheckBox cbxDevFlagWzLProzedur;
private System.Windows.Forms.CheckBox cbxDevFlagShowNewLicenceWindow;
private System.Windows.Forms.CheckBox cbxDevFlagInnenGewDrehenRevised;
private System.Windows.Forms.CheckBox cbxDevFlagMoWoRotationSTL;
private System.Windows.Forms.CheckBox cbxDevFlagWzLTEmpty;
private System.Windows.Forms.CheckBox cbxDevFlagKommMode;
private System.Windows.Forms.CheckBox cbxDevFlagSchriftParameterErweitert;
private System.Windows.Forms.CheckBox cbxDevFlagSetTabpagesViaFunction;
private System.Windows.Forms.CheckBox cbxDevFlagSymbolLadenOhneLoeschen;
private System.Windows.Forms.CheckBox cbxDevFlagMagPos;
private System.Windows.Forms.CheckBox cbxDevFlagAntastG17;
private System.Windows.Forms.CheckBox cbxDevFlagAnfahrDrehkontur;
private System.Windows.Forms.CheckBox cbxDevFlagAntastSensorWaehlbar;
private System.Windows.Forms.CheckBox cbxDevFlagNcPunkt;
private System.Windows.Forms.CheckBox cbxDevFlagDisableWzGeometrie;
private System.Windows.Forms.CheckBox cbxDevFlag_ATLD;
private System.Windows.Forms.CheckBox cbxDevFlagHMIonly;
private System.Windows.Forms.CheckBox cbxDevFlagKommRevised;
private System.Windows.Forms.CheckBox cbxDevFlagMNP;
private System.Windows.Forms.CheckBox cbxDevFlagCncWriteToFile;
private System.Windows.Forms.CheckBox cbxDevFlagAntastG17mehrachs;
private System.Windows.Forms.CheckBox cbxDevFlagSearchInNC;
private System.Windows.Forms.CheckBox cbxDevFlagSlicer_2;
private System.Windows.Forms.CheckBox cbxDevFlagExtruderTyp_20;
private System.Windows.Forms.CheckBox cbxDevFlagRelAbsColorChange;
private System.Windows.Forms.CheckBox cbxDevFlagIndivBlankHeight;
private System.Windows.Forms.CheckBox cbxDevFlagGravurtextAmBogenMaxEz;
private System.Windows.Forms.CheckBox cbxDevFlagCheckWin10AndAsk;
private System.Windows.Forms.CheckBox cbxDevFlagIniBackup;
private System.Windows.Forms.CheckBox cbxDevFlagLogging;
private System.Windows.Forms.CheckBox cbxDevFlagKorrWert;
private System.Windows.Forms.CheckBox cbxDevFlagDrehbankAutomat;
private System.Windows.Forms.CheckBox cbxDevFlagZyklusG87;
private System.Windows.Forms.CheckBox cbxDevFlagG20G22mitDIN;
private System.Windows.Forms.CheckBox cbxDevFlagComThreading;
private System.Windows.Forms.CheckBox cbxDevFlagGravurtextAmBogen;
private System.Windows.Forms.CheckBox cbxDevFlagKoordAnzeigeDynamisch;
/**************************************************************************/
#endregion

}       /*beendet Klasse frmDevFlags {}*/
}       /*beendet namespace OUTM {}*/
