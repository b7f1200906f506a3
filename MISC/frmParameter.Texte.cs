/*
 * Sets the Text of the frmParameter form's tab pages, group boxes, labels, check boxes, radio
 * buttons and buttons. SetzeTexte takes each caption from TexteNccad.GetText, called with either
 * an int ID or a string key, and assigns it directly, so the form shows whatever those lookups
 * return at the moment the method runs. Apart from four literal unit strings and two appended
 * suffixes, every caption comes from a lookup. Only two check boxes depend on state, through the
 * DAT.A.IsDrehBank flag. The method writes nothing but Text properties and never touches values or
 * check states, but it dereferences every control field, so it must run once the controls exist.
 */
using Sprache_nccad;
using INI_FILE_HANDLING;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MISC;
using ResNccad;


namespace MISC
{
    public partial class frmParameter : Form
    {
        /// <summary>
        /// Texte setzen
        /// </summary>
        private void SetzeTexte()
        {
            // Tab page captions come first. Every line in this method only writes a Text property,
            // so the order of the assignments has no effect on the result; that is why the tabs
            // can be set out of numeric order, with tbp04 after tbp14 and tbp07 last. Whether an
            // int or a string is passed decides which GetText overload C# calls.
            tbp01_Grundeinstellungen.Text = TexteNccad.GetText(5080); // = "Grundeinstellungen
            tbp02_Maschine_XYZ.Text = TexteNccad.GetText(8779); // = "Maschine XYZ"   
            tbp03_ElektronikAdress.Text = TexteNccad.GetText(8811); // = "Elektronik Adress Belegung"
            tbp05_Sicherheit.Text = TexteNccad.GetText(8835); // = "Sicherheit" 
            // Key 5130 is shared by this tab and tbp07_HandradABCU, and only the literal suffix "
            // XYZ" or " ABCU" appended here tells the two tab captions apart. That suffix is not
            // looked up, so it stays the same whatever GetText returns. The same key also captions
            // gbxHandraeder and gbxHandraederABCU, without a suffix.
            tbp06_HandradXYZ.Text = TexteNccad.GetText(5130) + " XYZ" ; // = "Handrad XYZ" 
            tbp08_Optionen.Text = TexteNccad.GetText(3090); // = "Optionen"  
            // The A, B, C, U, V and W tabs use the same keys as the matching axis group boxes on
            // the address tab: gbxAAchse, gbxBAchse, gbxCAchse, gbxUAchse, gbxVAchse and
            // gbxWAchse. Changing the text behind one of these keys therefore renames both the tab
            // and the group box.
            tbp09_A_Achse.Text = TexteNccad.GetText(5387); // = "A-Achse"    
            tbp10_B_Achse.Text = TexteNccad.GetText(5388); // = "B-Achse"  
            tbp11_C_Achse.Text = TexteNccad.GetText(5050); // = "C-Achse" 
            tbp12_U_Achse.Text = TexteNccad.GetText(4624); // = "U-Achse"
            tbp13_V_Achse.Text = TexteNccad.GetText(8814); // = "V-Achse"
            tbp14_W_Achse.Text = TexteNccad.GetText(8813); // = "W-Achse"
            tbp04_Elektronik_Parameter.Text = TexteNccad.GetText(8817); // "Elektronik Parameter"
            // tbp16_Bremsen is captioned through string key WH474 rather than an int ID. The brake
            // controls further down (gbxBremsenParameter, lblAchse, lblBremseAktiv, lblPnba,
            // lblPvbz and lblPnbz) continue this run with WH475 to WH480.
            tbp16_Bremsen.Text = TexteNccad.GetText("WH474"); //    "Bremsen"
            tbp07_HandradABCU.Text = TexteNccad.GetText(5130) + " ABCU"; // = "Handrad ABCU"

            gbxAnschluß.Text = TexteNccad.GetText(4274); //= "Endstufenreferenz"
            lblAnschluß.Text = TexteNccad.GetText(8778); // = "Stecker"
            gbxBetriebsarten.Text = TexteNccad.GetText(5090); //  = "Betriebsarten"
            // The mode check boxes cbxLookAhead, cbxSpooler and cbxTMR each get a key of their
            // own. Only their captions are set here; whether they are checked is left untouched by
            // this method.
            cbxLookAhead.Text = TexteNccad.GetText(8777); // = "Look Ahead"  
            cbxSpooler.Text = TexteNccad.GetText(4190); // = "Spooler"
            cbxTMR.Text = TexteNccad.GetText(4283);  // = "TMR"

            // The caption of cbxWzKorrSpeicher depends on DAT.A.IsDrehBank as read when SetzeTexte
            // runs: true gives key 4560, false gives key 10677. If the flag changes after the form
            // has been captioned, the check box keeps its old text until SetzeTexte is called
            // again.
            if (DAT.A.IsDrehBank)
                cbxWzKorrSpeicher.Text = TexteNccad.GetText(4560); //"Werkzeug Korrektur" aus WELLE
            else
                cbxWzKorrSpeicher.Text = TexteNccad.GetText(10677); // Werkzeug Korrektur aus Fraesen   "N3112" 

            // cbxWzKorrSpeicherEinfach is captioned from key 10678 whatever the IsDrehBank flag
            // holds, unlike the check box above it.
            cbxWzKorrSpeicherEinfach.Text = TexteNccad.GetText(10678); // //WH427 - "Werkzeug Korrektur ohne Überschreiben aus Fraesen"
            // The flag is tested a second time here. True yields int key 5500, and false yields
            // the string key "5500_1". The string is a different argument from the int 5500 and
            // goes to the string overload of GetText, so the two branches are separate lookups.
            if (DAT.A.IsDrehBank)
                cbxWzW.Text = TexteNccad.GetText(5500); // "Werkzeug Wechslerbetrieb" aus WELLWZ
            else
                cbxWzW.Text = TexteNccad.GetText("5500_1"); // Werkzeug Wechslerbetrieb aus FRAWZ01.WZ   "FRAWZ<nn>.WZ" - nn haengt von aktueller Tabelle ab // N3112                                                     
            // cbxWzL gets key 5499 with no flag test, so it reads the same for both values of
            // IsDrehBank.
            cbxWzL.Text = TexteNccad.GetText(5499); // = "Werkzeug L" aus WERK

            gbxFromatwahl.Text = TexteNccad.GetText(4266); // = "Formatwahl"
            gbxSonderformate.Text = TexteNccad.GetText(4269); // = "Sonderformate"
            gbxStandartformate.Text = TexteNccad.GetText(4267); // = "Standartformate"
            // The radio buttons rbtnSonderformate and rbtnStandartformate reuse the keys of the
            // group boxes gbxSonderformate and gbxStandartformate, 4269 and 4267. Each radio
            // button therefore shows the same lookup as its group box counterpart.
            rbtnSonderformate.Text = TexteNccad.GetText(4269); // = "Sonderformate"
            rbtnStandartformate.Text = TexteNccad.GetText(4267); // = "Standartformate"
            // lblZAchse takes key 4623, the same key used later for gbxZAchse, groupBox17 and
            // chkRichtungswechselZ. Editing that text changes all four captions.
            lblZAchse.Text = TexteNccad.GetText(4623); // = "Z-Achse"
            lblXYAchse.Text = TexteNccad.GetText(8774); // = "X/Y-Achse" 
            btnStandardwerte.Text = TexteNccad.GetText(3082); // = "Standardwerte"
            // The three special-format axis labels use keys 8771, 8772 and 8773 in Z, Y, X order.
            // These are separate from the 4621 to 4623 axis keys, so their texts can be changed
            // without touching the general axis captions.
            lblSonderformateZAchse.Text = TexteNccad.GetText(8771); // = "Z-Achse" - f"ur Sonderformate
            lblSonderformateYAchse.Text = TexteNccad.GetText(8772); // = "Y-Achse" - f"ur Sonderformate" 
            lblSonderformateXAchse.Text = TexteNccad.GetText(8773); // = "X-Achse" - f"ur Sonderformate" 
            gbxWinkelAusblendung.Text = TexteNccad.GetText(8780); //   "WinkelAusblendung"
            gbxGeschwindigkeitsfaktoren.Text = TexteNccad.GetText(4276); //= "Geschwindigkeitsfaktoren"
            gbxGradenKreisBewegungen.Text = TexteNccad.GetText(4290); // = "Kreisbewegungen"
            gbxUmkehrspiel.Text = TexteNccad.GetText(5373); // = "Umkehrspiel" 
            // groupBox16 has no descriptive name, so its caption is tied to the control only by
            // key 8786. Search by key rather than by control name when changing this text.
            groupBox16.Text = TexteNccad.GetText(8786); // = "Korrekturfaktoren Punkttast"
            gbxEilgang.Text = TexteNccad.GetText(4297); // = "Eilgang"
            gbxImEingriff.Text = TexteNccad.GetText(4296); // = : "im Eingriff'
            lblEingriffVorschubKreis.Text = TexteNccad.GetText(8806); // = : "Kreis"
            // The four lblEingriffVorschub labels and the four lblEilgangVorschub labels (one
            // spelled lblEilgangVoschub2) share keys 8802 to 8805. The numbering runs downward:
            // label 4 gets 8802 and label 1 gets 8805. A change to one of these texts shows in
            // both groups.
            lblEingriffVorschub4.Text = TexteNccad.GetText(8802); // = "4" 
            lblEingriffVorschub3.Text = TexteNccad.GetText(8803); // = "3"
            lblEingriffVorschub2.Text = TexteNccad.GetText(8804); // = "2" 
            lblEingriffVorschub1.Text = TexteNccad.GetText(8805); // = "1"
            lblEilgangVorschub4.Text = TexteNccad.GetText(8802); // "4"
            lblEilgangVorschub3.Text = TexteNccad.GetText(8803); // "3"
            lblEilgangVoschub2.Text = TexteNccad.GetText(8804); // "2"
            lblEilgangVorschub1.Text = TexteNccad.GetText(8805); // "1"
            // The three step-distance labels have separate keys, 4304 to 4306 in X, Y, Z order,
            // even though they are assigned Z first. The C, V and A/B step labels draw from other
            // keys such as 4328 and 8880.
            lblWegProSchrittZ.Text = TexteNccad.GetText(4306); // = "Weg pro Schritt [mm]"
            lblWegProSchrittY.Text = TexteNccad.GetText(4305); // = "Weg pro Schritt [mm]"
            lblWegProSchrittX.Text = TexteNccad.GetText(4304); // = "Weg pro Schritt [mm]"
            // The speed-factor labels take 9004 to 9007 in Z, Y, X order, followed by
            // lblAlleAchsen. This is the reverse of the key order used for the step-distance
            // labels just above.
            lblGeschwindigkeitsfaktorZAchse.Text = TexteNccad.GetText(9004); // = "Z-Achse"  "Geschwindigkeitsfaktor ZAchse"
            lblGeschwindigkeitsfaktorYAchse.Text = TexteNccad.GetText(9005); // = "Y-Achse" "Geschwindigkeitsfaktor YAchse"
            lblGeschwindigkeitsfaktorXAchse.Text = TexteNccad.GetText(9006); // = "X-Achse" "Geschwindigkeitsfaktor XAchse"
            lblAlleAchsen.Text = TexteNccad.GetText(9007); // = "alle Achsen" "Geschwindigkeitsfaktor AlleAchsen"
            lblRampe.Text = TexteNccad.GetText(8801); // = "Rampe"
            // Key 8781 captions both lblStartvorschubXYZ and lblWinkelAusblendungStartvorschub
            // further down, so the two labels show the same lookup.
            lblStartvorschubXYZ.Text = TexteNccad.GetText(8781); // = "Startvorshub" 
            chkEigeneRampe.Text = TexteNccad.GetText(5378); // = "Rampen je Richtung"
            lblWartezeit.Text = TexteNccad.GetText(9008); // = "Wartezeit" 
            // The backlash labels use keys 8783, 5375 and 8785 for Z, Y and X. The Y key lies
            // outside the 878x run, so a search over those keys alone will miss it.
            lblSpielZ.Text = TexteNccad.GetText(8783); // = "Spiel Z" 
            lblSpielY.Text = TexteNccad.GetText(5375); // = "Spiel Y"
            lblSpielX.Text = TexteNccad.GetText(8785); // = "Spiel X"
            // The correction-factor axis labels use a key set of their own (4484, 4485, 4278),
            // independent of the other axis captions on this tab.
            lblKorrFaktorX.Text = TexteNccad.GetText(4484); // X-Achse
            lblKorrFaktorY.Text = TexteNccad.GetText(4485); // Y-Achse
            lblKorrFaktorZ.Text = TexteNccad.GetText(4278); // Z-Achse
            lblWinkelAusblendungStartvorschub.Text = TexteNccad.GetText(8781);  // Startvorschub
            lblWinkelAusblendungBis.Text = TexteNccad.GetText(3597); // Bis:
            lblWinkelAusblendungFaktor.Text = TexteNccad.GetText(8782); // Faktor
            lblWinkelAusblendungVon.Text = TexteNccad.GetText(3596); // Von: 
            gbxSlaveAdressierung1.Text = TexteNccad.GetText(8812); // = "Slaveadresse 1"
            gbxWAchse.Text = TexteNccad.GetText(8813); // = "W-Achse"
            gbxRelais.Text = TexteNccad.GetText(3671); // = "Relais"
            gbxVAchse.Text = TexteNccad.GetText(8814); // = "V-Achse"
            gbxBAchse.Text = TexteNccad.GetText(5388);  // "B-Achse"
            gbxAAchse.Text = TexteNccad.GetText(5387); // "A-Achse"
            gbxCAchse.Text = TexteNccad.GetText(5050); // = "C-Achse"

            gbxUAchse.Text = TexteNccad.GetText(4624); // = "U-Achse"
            gbxZAchse.Text = TexteNccad.GetText(4623); // = "Z-Achse"
            gbxYAchse.Text = TexteNccad.GetText(4622); // = "Y-Achse" 
            gbxXAchse.Text = TexteNccad.GetText(4621); // = "X-Achse"
            rbtnSonderbelegung.Text = TexteNccad.GetText(8815); // = "Sonderbelegung"
            rbtnStandardbelegung.Text = TexteNccad.GetText(8816); // = "Standardbelegung"
            // All ten Hauptadresse labels, one per axis group plus the relay group, read key 5391.
            // Each line makes its own GetText call, so the key is looked up ten times per run.
            lblXAchseHauptadresse.Text = TexteNccad.GetText(5391);  // = "Hauptadresse"
            lblVAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblBAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblAAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblCAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblUAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblRelaisHauptadresse.Text = TexteNccad.GetText(5391);  //  "Hauptadresse"
            lblWAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblZAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            lblYAchseHauptadresse.Text = TexteNccad.GetText(5391);  // "Hauptadresse"
            // Only X, Y and Z get a parallel-mode check box here, all from key 5166. Likewise,
            // only those three axes get an Adresse label, from key 5390.
            chkXAchseParallelBetrieb.Text = TexteNccad.GetText(5166); // = "Parallel"
            chkZAchseParallelBetrieb.Text = TexteNccad.GetText(5166); // = "Parallel"
            chkYAchseParallelBetrieb.Text = TexteNccad.GetText(5166); // = "Parallel"
            lblZAchseAdresse.Text = TexteNccad.GetText(5390);  // "Adresse"
            lblYAchseAdresse.Text = TexteNccad.GetText(5390);  // "Adresse"
            lblXAchseAdresse.Text = TexteNccad.GetText(5390); // "Adresse"
            gbxAllgemein.Text = TexteNccad.GetText(3440); // = "Allgemein"
            gbxEndstufen.Text = TexteNccad.GetText(5110); // = "Endstufen"
            gbxEndschalter1.Text = TexteNccad.GetText(4556); // = "Endschalter"
            // groupBox17, groupBox19 and groupBox18 carry the Z, X and Y axis keys 4623, 4621 and
            // 4622. Their names do not say which axis they hold, so the key is the only link.
            groupBox17.Text = TexteNccad.GetText(4623); // = "Z-Achse"
            groupBox19.Text = TexteNccad.GetText(4621); // = "X-Achse"
            groupBox18.Text = TexteNccad.GetText(4622); // = : "Y-Achse"
            lblEndschalterTyp.Text = TexteNccad.GetText(8834); // = "Discrepenz Typ" 
            lblSicherheitsabstand.Text = TexteNccad.GetText(3614); // = "Sicherheitsabstand" 
            lblLoeseweg.Text = TexteNccad.GetText(8833);  // =  "Löseweg" 
            // The end-switch axis labels use keys 8818, 8820 and 8822 for Z, Y and X, a set
            // separate from 4621 to 4623. The same three keys return for the plus/minus labels,
            // the Endstufen labels and the Stromstufe labels, so editing one of these texts
            // changes all four groups.
            lblEndZAchse.Text = TexteNccad.GetText(8818); // = "Z-Achse" 
            lblEndYAchse.Text = TexteNccad.GetText(8820); // = "Y-Achse" 
            lblEndXAchse.Text = TexteNccad.GetText(8822); // = "X-Achse"
            // The axis end-switch radio buttons, from rbtnSchliesserX through rbtnOeffnerB on the
            // U, V, W, A and B tabs, all use keys 5058 and 5057. The tool-length and probe buttons
            // rbtnWzLoeffner, rbtnWzLschliesser, rbtnAbtasterOeffner and rbtnAbtasterSchliesser
            // have keys of their own.
            rbtnSchliesserZ.Text = TexteNccad.GetText(5058); // = "Schließer"
            rbtnOeffnerZ.Text = TexteNccad.GetText(5057); // = "Öffner"
            rbtnSchliesserY.Text = TexteNccad.GetText(5058); // = "Schließer"
            rbtnOeffnerY.Text = TexteNccad.GetText(5057); // = "Öffner"
            rbtnSchliesserX.Text = TexteNccad.GetText(5058); // = "Schließer"
            rbtnOeffnerX.Text = TexteNccad.GetText(5057); // = "Öffner"
            // Each axis has two step-unit labels, such as lblSchritteX and lblSchritteX2, and both
            // read key 5381. The same key also serves the step-unit labels on the U, V, W, A and B
            // tabs.
            lblSchritteZ.Text = TexteNccad.GetText(5381); // = "Schritte"
            lblSchritteZ2.Text = TexteNccad.GetText(5381); // = "Schritte"
            lblSchritteY.Text = TexteNccad.GetText(5381); // = "Schritte"
            lblSchritteY2.Text = TexteNccad.GetText(5381); // = "Schritte"
            lblSchritteX.Text = TexteNccad.GetText(5381); // = "Schritte"
            lblSchritteX2.Text = TexteNccad.GetText(5381); // = "Schritte"
            lblZ_plus_minus.Text = TexteNccad.GetText(8818);  // = "Z-Achse"
            lblY_plus_minus.Text = TexteNccad.GetText(8820);  // = "Y-Achse"
            lblX_plus_minus.Text = TexteNccad.GetText(8822);  // = "X-Achse"
            // lblAntastweg is read through the string key HHS130507_2, while the labels around it
            // use int IDs, so this caption is served by the string overload of GetText.
            lblAntastweg.Text = TexteNccad.GetText("HHS130507_2");  // Antastweg
            lblExtern.Text = TexteNccad.GetText(5112); // "extern" 
            lblIntern.Text = TexteNccad.GetText(5111); // "intern"
            lblImpulslaenge.Text = TexteNccad.GetText(8824); // "Impulslänge"
            lblEndstufenZ.Text = TexteNccad.GetText(8818); // = "Z-Achse"
            lblEndstufenY.Text = TexteNccad.GetText(8820); // = "Y-Achse"
            lblEndstufenX.Text = TexteNccad.GetText(8822); // = "X-Achse"
            // Every axis with motor-type buttons (X, Y, Z, C, U, V, W, A and B) gives its 15, 20
            // and 25 buttons keys 5163, 5164 and 5165. This holds whatever order the lines assign
            // them in.
            rbtnSmotTypZ25.Text = TexteNccad.GetText(5165); //  = "2.5"
            rbtnSmotTypZ20.Text = TexteNccad.GetText(5164); // = "2.0" 
            rbtnSmotTypZ15.Text = TexteNccad.GetText(5163); // = "1.5"
            rbtnSmotTypY25.Text = TexteNccad.GetText(5165); // = "2.5"
            rbtnSmotTypY20.Text = TexteNccad.GetText(5164); //  = "2.0" 
            rbtnSmotTypY15.Text = TexteNccad.GetText(5163); // = "1.5"
            rbtnSmotTypX25.Text = TexteNccad.GetText(5165); // = "2.5"
            rbtnSmotTypX20.Text = TexteNccad.GetText(5164); // = "2.0" 
            rbtnSmotTypX15.Text = TexteNccad.GetText(5163); // = "1.5"
            // btnStandardwerte2 shares key 3082 with btnStandardwerte and with the check boxes
            // chkStandardwerteC and chkStandardwerteV.
            btnStandardwerte2.Text = TexteNccad.GetText(3082); // = "Standardwerte"
            gbxOptionenHaubenkontakt.Text = TexteNccad.GetText(5150); // = "Haubenkontakte"
            gbxReduktionsParameter.Text = TexteNccad.GetText(5154); //  = "Reduktionsparameter"
            // rbtnService and rbtnReduktion use string keys with a _1 suffix ("5153_1", "5152_1").
            // These are string arguments and are not the int IDs 5153 and 5152.
            rbtnService.Text = TexteNccad.GetText("5153_1"); // = NC='Serviceschalter' HH=Serviceschalter aktiviert

            gbxPause.Text = TexteNccad.GetText("WH426"); // - Pause ?
            lblPause.Text = TexteNccad.GetText("WH425");       // - Pausenparameter:
            // cbxSecModeFlag1 reads the same key, 5154, as gbxReduktionsParameter, so the check
            // box and the group box show the same lookup.
            cbxSecModeFlag1.Text = TexteNccad.GetText(5154); // = "Reduktionsparameter"
            rbtnReduktion.Text = TexteNccad.GetText("5152_1"); // = NC='Reduktionsschalter' HH=Reduktionsschalter aktiviert
            rbtnNothalt.Text = TexteNccad.GetText(3761); // = "Nothalt" 
            lblStromstufe.Text = TexteNccad.GetText(8842);  // = "Stromstufe"
            lblDrehzahlCAchse.Text = TexteNccad.GetText(8843);  // = "Drehzahl C-Achse" (bei Spindel)
            // label2 and label1 have no descriptive names, so keys 8844 and 8845 are what tie them
            // to their captions.
            label2.Text = TexteNccad.GetText(8844);  // "Wert CC"
            label1.Text = TexteNccad.GetText(8845);  // "Reduktion"
            // Only C and U get current-level keys of their own here (8837, 8838). The Z, Y and X
            // labels reuse the end-switch keys 8818, 8820 and 8822.
            lblStromstufeC.Text = TexteNccad.GetText(8837);   // = "C-Achse"
            lblStromstufeU.Text = TexteNccad.GetText(8838);   // = "U-Achse"
            lblStromstufeZ.Text = TexteNccad.GetText(8818);  // = "Z-Achse"
            lblStromstufeY.Text = TexteNccad.GetText(8820);  // = "Y-Achse"
            lblStromstufeX.Text = TexteNccad.GetText(8822);  // = "X-Achse"
            btnSpezifischeEinstellungen.Text = TexteNccad.GetText(8836);  // = "Spezifische Einstellungen"

            gbxHandraeder.Text = TexteNccad.GetText(5130); // = "Handraeder"
            gbxHandraederABCU.Text = TexteNccad.GetText(5130); // = "Handradparameter"     
            gbxOverride.Text = TexteNccad.GetText(5071); //= "Override"
            chkOverrideSpannung.Text = TexteNccad.GetText(9009); // = "nur für Spannvorrichtung"
            chkOverrideAchsenF.Text = TexteNccad.GetText(5072); // = "Achsenvorschub"
            lblSpannungUm.Text = TexteNccad.GetText(8874); // = "um "
            lblVorschubUm.Text = TexteNccad.GetText(9010); // = "Umschaltung bei Endstufe"
            lblSpannungRegelbar.Text = TexteNccad.GetText(5074); // "Spannung regelbar"
            // Each control from gbxWzL through rbtnKommModeAsynchron takes a key of its own, in
            // sequence from 10692 to 10715. None of the texts in this run is shared with another
            // control.
            gbxWzL.Text = TexteNccad.GetText(10692); // = :Werkezugaufruf L
            lblWzLtaster.Text = TexteNccad.GetText(10693); // = : "Taster"
            rbtnWzLoeffner.Text = TexteNccad.GetText(10694); // = : "Öffner"
            rbtnWzLschliesser.Text = TexteNccad.GetText(10695); // = : "Schließer"
            cbxWzLtoleranz.Text = TexteNccad.GetText(10696); // =: "Toleranzprüfung"
            lblWzLtoleranz.Text = TexteNccad.GetText(10697); // = : "bei Abweichung von +/-"
            lblWLRefPunkt.Text = TexteNccad.GetText(10698); // = : "Fester WzL-Messpunkt" 
            lblWLRefX.Text = TexteNccad.GetText(10699); // = : "X:"
            lblWLRefY.Text = TexteNccad.GetText(10700); // = : "Y:" 
            lblWLRefZ.Text = TexteNccad.GetText(10701); // = : "Z:"
            gbxATLD.Text = TexteNccad.GetText(10702); // = : "Automatisches WzL-Messen"
            cbxATLD_OhneRefLauf.Text = TexteNccad.GetText(10703); // = : "Werkzeugvermessung ohne Referenzfahrt der Achsen"
            cbxATLD_OhneAusspannpos.Text = TexteNccad.GetText(10704); // = : "Werkzeugvermessung ohne Fahrt in Auspannposition"
            lblATLD_WzLAbstandInZ.Text = TexteNccad.GetText(10705); // = : "Abstand des WzL-Messpunktes in Z:"
            gbxAbtaster.Text = TexteNccad.GetText(10706); // = :  "Werkzeugvermessung"
            lblAbtaster.Text = TexteNccad.GetText(10707); // = : "Taster"
            rbtnAbtasterOeffner.Text = TexteNccad.GetText(10708); // = : "Öffner"
            rbtnAbtasterSchliesser.Text = TexteNccad.GetText(10709); // = : "Schließer"
            gbxWzWMagazin.Text = TexteNccad.GetText(10710); // = : "WzW Magazinparameter"
            lblAnzMagazinPositionen.Text = TexteNccad.GetText(10711); // = :  "Anzahl Positionen im Magazin"
            gbxKommModus.Text = TexteNccad.GetText(10712); // = : "Synchronisierung auf externe Steuerung"
            cbxKommModus.Text = TexteNccad.GetText(10713); // = : "Synchronisation der Anschlußbox aktivieren"
            rbtnKommModeSynchron.Text = TexteNccad.GetText(10714); // = : "Synchron"
            rbtnKommModeAsynchron.Text = TexteNccad.GetText(10715); // = :  "Asynchron"
            // The direction-change check boxes for X, Y, Z and the U hand wheel use the plain axis
            // keys 4621 to 4624. The hand-wheel group boxes below use 5132 to 5135 instead.
            chkRichtungswechselZ.Text = TexteNccad.GetText(4623); // "Z-Achse"
            chkRichtungswechselY.Text = TexteNccad.GetText(4622); // "Y-Achse"
            chkRichtungswechselX.Text = TexteNccad.GetText(4621); // "X-Achse"
            chkRichtungswechselUHand.Text = TexteNccad.GetText(4624); // "U-Achse" 
            // In this chained assignment, GetText(5260) runs once and the same string goes to both
            // labels. Key 5260 also captions chkRichtungswechselC, chkRichtungswechselU and
            // chkRichtungswechselV.
            lblRichtungswechsel.Text = lblRichtungswechselABCU.Text = TexteNccad.GetText(5260); // "Drehrichtungswechsel"/ "Drehrichtungswechselsignal invertieren"
            chkHandraederMontiert.Text = TexteNccad.GetText(8873); // = :  "Handräder sind montiert" 
            gbxHandradTyp.Text = TexteNccad.GetText(8846); // = :  "Übertragungstype"
            // rbtnH2 gets 8847 and rbtnH1 gets 8848, so the higher key goes to the lower-numbered
            // button. Match them by name, not by order.
            rbtnH2.Text = TexteNccad.GetText(8847); // = :  "Z2"
            rbtnH1.Text = TexteNccad.GetText(8848); // = : "C107" 
            gbxHandradZ.Text = TexteNccad.GetText(5134); // = : "Z-Achse"
            // For each of X, Y and Z, the coarse and fine step labels take 8854 and 8856, the step
            // width label 8852, and both factor labels 8853. These three axes are set one line at
            // a time, in varying order.
            lblZWegRastungGrob.Text = TexteNccad.GetText(8854); // = : "Weg pro Rastung=2.5 mm"
            lblZWegRastungFein.Text = TexteNccad.GetText(8856); // = : "Weg pro Rastung=0.1 mm"
            lblZFaktorFein.Text = TexteNccad.GetText(8853); // = : "Faktor"
            lblZFaktorGrob.Text = TexteNccad.GetText(8853); // = : "Faktor"
            lblZSchrittweite.Text = TexteNccad.GetText(8852); // = : "Schrittweite"
            gbxHandradY.Text = TexteNccad.GetText(5133); // = : "Y-Achse"
            lblYWegRastungFein.Text = TexteNccad.GetText(8856); // = : "Weg pro Rastung=0.1 mm"
            lblYWegRastungGrob.Text = TexteNccad.GetText(8854); // = : "Weg pro Rastung=2.5 mm"
            lblYFaktorGrob.Text = TexteNccad.GetText(8853); // = : "Faktor"
            lblYFaktorFein.Text = TexteNccad.GetText(8853); // = : "Faktor"
            lblYSchrittweite.Text = TexteNccad.GetText(8852); // = : "Schrittweite"
            gbxHandradX.Text = TexteNccad.GetText(5132); // = : "X-Achse"
            lblXWegRastungGrob.Text = TexteNccad.GetText(8854); // = : "Weg pro Rastung=2.5 mm"
            lblXWegRastungFein.Text = TexteNccad.GetText(8856); // = : "Weg pro Rastung=0.1 mm"
            lblXSchrittweite.Text = TexteNccad.GetText(8852); // = : "Schrittweite"
            lblXFaktorGrob.Text = TexteNccad.GetText(8853); // = : "Faktor"
            lblXFaktorFein.Text = TexteNccad.GetText(8853); // = : "Faktor"
            gbxHandradU.Text = TexteNccad.GetText(5135); // = : "U-Achse"
            // For the U, A, B and C hand wheels, each label kind is handled by one chained
            // assignment. The GetText call on the right runs once per line and its string is
            // stored in all four labels.
            lblUWegRastungGrob.Text = lblAWegRastungGrob.Text = lblBWegRastungGrob.Text = lblCWegRastungGrob.Text = TexteNccad.GetText(8854); // = : "Weg pro Rastung=2.5 mm"
            lblUWegRastungFein.Text = lblAWegRastungFein.Text = lblBWegRastungFein.Text = lblCWegRastungFein.Text = TexteNccad.GetText(8856); // = : "Weg pro Rastung=0.1 mm"
            lblUSchrittweite.Text = lblASchrittweite.Text = lblBSchrittweite.Text = lblCSchrittweite.Text = TexteNccad.GetText(8852); // = : "Schrittweite"
            lblUFaktorGrob.Text = lblAFaktorGrob.Text = lblBFaktorGrob.Text = lblCFaktorGrob.Text = TexteNccad.GetText(8853); // = : "Faktor"
            lblUFaktorFein.Text = lblAFaktorFein.Text = lblBFaktorFein.Text = lblCFaktorFein.Text = TexteNccad.GetText(8853); // = : "Faktor"
            // gbxHandradA, gbxHandradB and gbxHandradC use keys 10430 to 10432, while the X, Y, Z
            // and U hand-wheel groups use 5132 to 5135. The two hand-wheel tabs therefore draw
            // their group captions from different key ranges.
            gbxHandradA.Text = TexteNccad.GetText(10430); // = "Par. A Achse"
            gbxHandradB.Text = TexteNccad.GetText(10431); // = "Par. B Achse"
            gbxHandradC.Text = TexteNccad.GetText(10432); // = "Par. C Achse"
            // The C-axis tab captions start here. The four mode radio buttons take keys 5127,
            // 5125, 5123 and 5122, so the number order does not follow the Sonderfunktion
            // numbering one to one.
            gbxBetriebsartC.Text = TexteNccad.GetText(5115); // "Betriebsart" 
            lblBetriebsart.Text = TexteNccad.GetText(8901); // = "Eingesetzte Betriebsart"
            rbtnSonderfunktion3C.Text = TexteNccad.GetText(5127); // = "Sonderfunktion 3"
            rbtnSonderfunktion2C.Text = TexteNccad.GetText(5125); // = "Sonderfunktion 2"
            rbtnSonderfunktion1C.Text = TexteNccad.GetText(5123); // = "Sonderfunktion 1"
            rbtnWinkelpositionierungC.Text = TexteNccad.GetText(5122); // = "Winkelpositionierung"
            gbxEncoderC.Text = TexteNccad.GetText(5273); // = "Encoder"
            rbtnEncoderInaktivC.Text = TexteNccad.GetText(9013); // = "Encoder inaktiv"
            rbtnEncoderAktivC.Text = TexteNccad.GetText(9014); // = "Encoder aktiv"
            gbxParameterC.Text = TexteNccad.GetText(21); // = "Parameter"
            lblGeschwindigkeitsfaktorC.Text = TexteNccad.GetText(9011); // = "Geschindigkeitsfaktor"
            lblMaxDrehzahlC.Text = TexteNccad.GetText(8890); // = "MaxDrehzahleintrag"
            lblStartdrehzahlC.Text = TexteNccad.GetText(8891); // = "Starteintrag C-Achse" 
            lblRampeAnfahenC.Text = TexteNccad.GetText(8892); // = "Rampen Anfahren" ..
            lblRampeNothaltC.Text = TexteNccad.GetText(8888); // = "Maximalbeschl. U-Achse"
            // lblStartdrehzahlUMinC and lblMaxDrehzahlUMinC share one lookup of key 8273. That key
            // also serves lblUnitMaxDrehzahlCServo and the U and V unit labels, except
            // lblStartdrehzahlUMinU, which reads 8466.
            lblStartdrehzahlUMinC.Text = lblMaxDrehzahlUMinC.Text = TexteNccad.GetText(8273); // =  "1/min"
            lblSchritteProUmdrehungC.Text = TexteNccad.GetText(8884); // = "Anzahl Wertschritten pro Umdrehung"
            lblMaxDrehzahlCServo.Text = TexteNccad.GetText(10474); // =  Max Drehzahl C[U/min]
            lblUnitMaxDrehzahlCServo.Text = TexteNccad.GetText(8273); // =  "1/min"
            lblUebersetzungC.Text = TexteNccad.GetText(8879); // = "Übersetzungsverhältnis"
            lblSpindelC.Text = TexteNccad.GetText(5268); // = "Spindel"
            lblMotorC.Text = TexteNccad.GetText(5267); // = "Motor"
            lblWegProSchrittC.Text = TexteNccad.GetText(8880); // = "Grad pro Schritt"
            gbxMaxVerfahrwegC.Text = TexteNccad.GetText(8881); // = "Max.Verfahrweg"
            chkStandardwerteC.Text = TexteNccad.GetText(3082); // = "Standardwerte"
            gbxAntriebsartC.Text = TexteNccad.GetText(8893); // "Antriebsart"
            lblCAchse.Text = TexteNccad.GetText(5290); // "C-Achse"
            chkRichtungswechselC.Text = TexteNccad.GetText(5260); // "Drehrichtungswechsel"
            lblHighPowerCAchse.Text = TexteNccad.GetText(8898); //"High Power C-Achse"
            // rbtnCAchseAktiv and rbtnHighPowerCAktiv share one lookup of key 8894. The same key
            // is used for the stepper and servo active buttons on the U and V tabs.
            rbtnCAchseAktiv.Text = rbtnHighPowerCAktiv.Text = TexteNccad.GetText(8894); //"aktiv"
            rbtnCIntern.Text = TexteNccad.GetText(5111); // "intern"
            rbtnCExtern.Text = TexteNccad.GetText(5112); // "extern"
            // lblImpulslaengeC reads 9012, the X/Y/Z impulse label reads 8824, and the U and V
            // ones read 9015. The W, A and B tabs use 5062 for their minimum impulse label, so
            // each group keeps its own key for this caption.
            lblImpulslaengeC.Text = TexteNccad.GetText(9012); // = "Impulslänge"
            rbtnSmotTypC25.Text = TexteNccad.GetText(5165); // = "2.5"
            rbtnSmotTypC15.Text = TexteNccad.GetText(5163); // "1.5"
            rbtnSmotTypC20.Text = TexteNccad.GetText(5164); // "2.0"
            lblWegProSchrittMMC.Text = TexteNccad.GetText(4328); // = "Weg pro Schritt [mm]"
            // Every axis tab from C through B carries an info label read from key 10434: lblInfoC,
            // lblInfoU, lblInfoV, lblInfoW, lblInfoA and lblInfoB.
            lblInfoC.Text = TexteNccad.GetText(10434); // - "Achtung: Änderung auf nachfolgenden NC-Start wirksam",
            gbxBetriebsartU.Text = TexteNccad.GetText(5115); // = "Betriebsart" 
            chkUmontiert.Text = TexteNccad.GetText(8923); // = "Umontiert"
            rbtnSchubdosierungU.Text = TexteNccad.GetText(4540); // //= "Schubdosierung" 
            rbtnPositionierkopfU.Text = TexteNccad.GetText(4541); // //= "Positionierkopf"
            rbtnDrehzusatzU.Text = TexteNccad.GetText(4539); // //= "Drehzusatz"
            lblPositionU.Text = TexteNccad.GetText(8611); // = "Position"
            gbxParameterUallg.Text = TexteNccad.GetText(10365); // = "Grundeinstellungen der U-Achse"
            // The U and V tabs use 8914 for the steps-per-revolution label, while the C, W, A and
            // B tabs end up on 8884.
            lblSchritteProUmdrehungU.Text = TexteNccad.GetText(8914); // = "Anzahl Wertschritten pro Umdrehung"
            lblUebersetzungU.Text = TexteNccad.GetText(8879); // = "Übersetzungsverhältnis"
            lblMotorU.Text = TexteNccad.GetText(5267); // = "Motor"
            lblSpindelU.Text = TexteNccad.GetText(5268); // = "Spindel"
            lblWinkelProSchrittU.Text = TexteNccad.GetText(10366); // = "Winkel pro Schritt (Kraft/Halterung)"
            // The degree sign here and the unit strings on lblGradU, lblProzentU and
            // lblProzentGeschwindigkeitsfaktorW are literals, not GetText lookups. They stay the
            // same whatever the lookups return.
            lblWegProSchrittMMU.Text = "°"; // = "°"
            // lblStartdrehzahlU uses 10367, whereas the C and V start labels use 8891. The U tab's
            // three parameter group boxes take 10365, 10368 and 10369.
            lblStartdrehzahlU.Text = TexteNccad.GetText(10367); // "Start[U/min] = "Anfahren"
            lblStartdrehzahlUMinU.Text = TexteNccad.GetText(8466); // = "U/min"
            gbxParameterUpos.Text = TexteNccad.GetText(10368); // = "Positionierkopf Parameter"
            lblMaxFahrwegU.Text = TexteNccad.GetText(10370); // = "Max. Verfahrweg"
            lblGradU.Text = "[°]"; // = "[°]"
            lblGeschwindigkeitsfaktorU.Text = TexteNccad.GetText(9016); // = "Geschwindigkeitsfaktor"
            lblProzentU.Text = "[%]"; // = "[%]"
            gbxParameterUrot.Text = TexteNccad.GetText(10369); // = "Drehzusatz U-Achse Parameter"
            lblMaxDrehzahlU.Text = TexteNccad.GetText(8890);  // = "Max"
            lblMaxDrehzahlUMinU.Text = TexteNccad.GetText(8273); // = "U/min"
            lblMaxDrehzahlUServo.Text = TexteNccad.GetText(8919); // = "Max.Drehzahl"
            lblUnitMaxDrehzahlUServo.Text = TexteNccad.GetText(8273); // = "U/min"
            lblRampeAnfahrenU.Text = TexteNccad.GetText(8892); // = "Rampe-Start"
            lblRampeNothaltU.Text = TexteNccad.GetText(8888); // = "Rampe-Stop"

            // lblBewegungsrichtung reads 8831, the same key as lblBewegungsrichtungW.
            // lblBewegungsrichtungA and lblBewegungsrichtungB read 5107, so direction captions
            // come from two different keys.
            btnSpeichern.Text = TexteNccad.GetText(4155);
            btnAbbrechen.Text = TexteNccad.GetText(4318); // = "Abbruch"
            lblBewegungsrichtung.Text = TexteNccad.GetText(8831);
            gbxAntriebsartU.Text = TexteNccad.GetText(8893); // "Antriebsart"
            chkRichtungswechselU.Text = TexteNccad.GetText(5260); // "Drehrichtungswechsel"
            rbtnSchrittmotorAktivU.Text = TexteNccad.GetText(8894); //"aktiv"
            rbtnServomotorAktivU.Text = TexteNccad.GetText(8894); //"aktiv"
            lblSchrittmotorU.Text = TexteNccad.GetText(5384); // "Schrittmotor"
            rbtnSmotTypU25.Text = TexteNccad.GetText(5165);  // "2.5"
            rbtnSmotTypU15.Text = TexteNccad.GetText(5163);  // "1.5"
            rbtnSmotTypU20.Text = TexteNccad.GetText(5164);  // "2.0" 
            rbtnUIntern.Text = TexteNccad.GetText(5111); // "intern"
            rbtnUExtern.Text = TexteNccad.GetText(5112); // "extern"
            lblServomotorU.Text = TexteNccad.GetText(8905);        //= "Servomotor"
            lblImpulslaengeU.Text = TexteNccad.GetText(9015);        // = "Impulslänge"
            // String key WH419 captions chkNulldServoEncoder and also chkNulldServoEncoderV on the
            // V tab.
            chkNulldServoEncoder.Text = TexteNccad.GetText("WH419");   //"Servoencoder mit 0-Spur"
            gbxEndschalterU.Text = TexteNccad.GetText(4556);   //= "Endschalter"
            lblSicherheitsabstandU.Text = TexteNccad.GetText(3614); // = "Sicherheitsabstand"
            lblSchritteU2.Text = TexteNccad.GetText(5381);  // = "Schritte"
            lblLoesewegU.Text = TexteNccad.GetText(8833);   //= "Löseweg"
            lblEndschalterTypU.Text = TexteNccad.GetText(8834); // = "Discrepenz Typ"
            lblSchritteU.Text = TexteNccad.GetText(5381);     // = "Schritte"
            rbtnOeffnerU.Text = TexteNccad.GetText(5057);  // "Öffner" 
            chkOhneEndschalterU.Text = TexteNccad.GetText(4683); //"ohne Endschalter"
            rbtnSchliesserU.Text = TexteNccad.GetText(5058);  // "Schließer" 
            labInfoEditieren.Text = TexteNccad.GetText(9017);        // = "Werte müssen noch im Fenster 'Elektronik Adress Belegung' abgespeichert werden." 
            // btnOK and btnWarnungOK share one lookup of key 3834.
            btnOK.Text = btnWarnungOK.Text = TexteNccad.GetText(3834);  // = "OK"
            // The U brake connection group and its three radio buttons use keys 10005 to 10008.
            // The V tab repeats the same four keys for its matching controls.
            gbxBremsAnschlussU.Text = TexteNccad.GetText(10005); // "Anschluss Bremse"
            rbtnBremseOhneU.Text = TexteNccad.GetText(10006); // "ohne Bremse"    
            rbtnBremseRel7U.Text = TexteNccad.GetText(10007); // "Relais 7"
            rbtnBremseDoutU.Text = TexteNccad.GetText(10008); // "Digital Out (A12)"
            lblInfoU.Text = TexteNccad.GetText(10434);       // - "Achtung: Änderung auf nachfolgenden NC-Start wirksam",

            // The V-axis captions follow the U-axis block with V-suffixed controls and largely the
            // same keys. Among the differences, lblStartdrehzahlV uses 8891 instead of 10367, and
            // gbxParameterV uses 21, so compare both blocks when changing a shared key.
            btnSpeichern.Text = TexteNccad.GetText(4155);
            btnAbbrechen.Text = TexteNccad.GetText(4318); // = "Abbruch"
            lblBewegungsrichtung.Text = TexteNccad.GetText(8831);
            gbxAntriebsartV.Text = TexteNccad.GetText(8893); // "Antriebsart"
            chkRichtungswechselV.Text = TexteNccad.GetText(5260); // "Drehrichtungswechsel"
            chkNulldServoEncoderV.Text = TexteNccad.GetText("WH419");   //"Servoencoder mit 0-Spur"
            rbtnSchrittmotorAktivV.Text = TexteNccad.GetText(8894); //"aktiv"
            rbtnServomotorAktivV.Text = TexteNccad.GetText(8894); //"aktiv"
            lblSchrittmotorV.Text = TexteNccad.GetText(5384); // "Schrittmotor"
            rbtnSmotTypV25.Text = TexteNccad.GetText(5165);  // "2.5"
            rbtnSmotTypV15.Text = TexteNccad.GetText(5163);  // "1.5"
            rbtnSmotTypV20.Text = TexteNccad.GetText(5164);  // "2.0" 
            rbtnVIntern.Text = TexteNccad.GetText(5111); // "intern"
            rbtnVExtern.Text = TexteNccad.GetText(5112); // "extern"
            lblServomotorV.Text = TexteNccad.GetText(8905);        //= "Servomotor"
            lblImpulslaengeV.Text = TexteNccad.GetText(9015); // = "Impulslänge"
            gbxParameterV.Text = TexteNccad.GetText(21); // = "Parameter"
            lblUebersetzungV.Text = TexteNccad.GetText(8879); // = "Übersetzungsverhältnis"
            lblWegProSchrittV.Text = TexteNccad.GetText(8880); // = "Grad pro Schritt"
            gbxMaxVerfahrwegV.Text = TexteNccad.GetText(8881); // = "Max.Verfahrweg"
            chkStandardwerteV.Text = TexteNccad.GetText(3082); // = "Standardwerte"
            lblSchritteProUmdrehungV.Text = TexteNccad.GetText(8914); // = "Anzahl Wertschritten pro Umdrehung"
            lblSpindelV.Text = TexteNccad.GetText(5268); // = "Spindel"
            lblMotorV.Text = TexteNccad.GetText(5267); // = "Motor"
            lblWegProSchrittMMV.Text = TexteNccad.GetText(4328); // = "Weg pro Schritt [mm]"
            lblRampeNothaltV.Text = TexteNccad.GetText(8888); // = "Rampe Stopp"
            lblGeschwindigkeitsfaktorV.Text = TexteNccad.GetText(9016); // = "Geschwindigkeitsfaktor"
            lblMaxDrehzahlV.Text = TexteNccad.GetText(8890);  // = "Max"
            lblMaxDrehzahlVServo.Text = TexteNccad.GetText(8919); // = "Max.Drehzahl"
            lblMaxDrehzahlUMinV.Text = TexteNccad.GetText(8273); // = "U/min"
            lblUnitMaxDrehzahlVServo.Text = TexteNccad.GetText(8273); // = "U/min"
            chkNulldServoEncoder.Text = TexteNccad.GetText("WH419");   //"Servoencoder mit 0-Spur"
            lblStartdrehzahlV.Text = TexteNccad.GetText(8891); // = "Start"
            lblRampeAnfahrenV.Text = TexteNccad.GetText(8892); // = "Rampe Anfahren"
            gbxBetriebsartV.Text = TexteNccad.GetText(5115); // = "Betriebsart" 
            rbtnPositionierkopfV.Text = TexteNccad.GetText(4541); // //= "Positionierkopf"
            rbtnSchubdosierungV.Text = TexteNccad.GetText(4540); // //= "Schubdosierung" 
            lblPositionV.Text = TexteNccad.GetText(8611); // = "Position"
            rbtnDrehzusatzV.Text = TexteNccad.GetText(4539); // //= "Drehzusatz"
            lblBetriebsartEingesetztV.Text = TexteNccad.GetText(8922); // = "Eingesetzte Betriebsart"
            // chkVmontiert takes key 8923, the same key as chkUmontiert.
            chkVmontiert.Text = TexteNccad.GetText(8923); // = "Umontiert"
            gbxEndschalterV.Text = TexteNccad.GetText(4556);   //= "Endschalter"
            lblSicherheitsabstandV.Text = TexteNccad.GetText(3614); // = "Sicherheitsabstand"
            lblSchritteV2.Text = TexteNccad.GetText(5381);  // = "Schritte"
            lblLoesewegV.Text = TexteNccad.GetText(8833);   //= "Löseweg"
            lblEndschalterTypV.Text = TexteNccad.GetText(8834); // = "Discrepenz Typ"
            lblSchritteV.Text = TexteNccad.GetText(5381);     // = "Schritte"
            rbtnOeffnerV.Text = TexteNccad.GetText(5057);  // "Öffner" 
            chkOhneEndschalterV.Text = TexteNccad.GetText(4683); //"ohne Endschalter"
            rbtnSchliesserV.Text = TexteNccad.GetText(5058);  // "Schließer" 
            gbxBremsAnschlussV.Text = TexteNccad.GetText(10005); // "Anschluss Bremse"
            rbtnBremseOhneV.Text = TexteNccad.GetText(10006); // "ohne Bremse"    
            rbtnBremseRel7V.Text = TexteNccad.GetText(10007); // "Relais 7"
            rbtnBremseDoutV.Text = TexteNccad.GetText(10008); // "Digital Out (A12)" 
            lblInfoV.Text = TexteNccad.GetText(10434);       // - "Achtung: Änderung auf nachfolgenden NC-Start wirksam",

            // The W tab, like A and B, captions its linear and angle-positioning radio buttons
            // from 3574 and 5398. It reads its ratio and maximum release path labels through the
            // string keys WH312 and WH308.
            rbtnLinearW.Text = TexteNccad.GetText(3574); // "linear"
            rbtnWinkelpositionierungW.Text = TexteNccad.GetText(5398); // "Winkelpositionierung"
            // W, A, B and C share key 9011 for the speed-factor label, while U and V use 9016.
            lblGeschwindigkeitsfaktorW.Text = TexteNccad.GetText(9011); //"Geschwindigkeitsfaktor"
            lblProzentGeschwindigkeitsfaktorW.Text = "[%]"; // = "[%]
            gbxAchsformateSchrittweitenW.Text = TexteNccad.GetText(5396); // "Achsformate/Schrittweiten"
            lblFormatW.Text = TexteNccad.GetText(10004); // "Format"
            lblUebersetzungsverhaeltnisW.Text = TexteNccad.GetText("WH312"); // "Übersetzungsverhältnis"
            lblSchritteProUmdrehungW.Text = TexteNccad.GetText(8884); // "Anzahl Wertschritten pro Umdrehung"
            lblMaximalerLoesewegW.Text = TexteNccad.GetText("WH308"); // "Max. Löseweg"
            lblMaximalerLoesewegSchritteW.Text = TexteNccad.GetText(5381); // "Schritte"
            lblSicherheitsabstandW.Text = TexteNccad.GetText("WH309"); //   "Sicherheitsabstand"
            lblSicherheitsabstandSchritteW.Text = TexteNccad.GetText(5381); // "Schritte"
            lblBewegungsrichtungW.Text = TexteNccad.GetText(8831); // "Bewegungsrichtung"
            gbxEndstufenW.Text = TexteNccad.GetText(5110); // "Endstufen"
            gbxMotorTypenW.Text = TexteNccad.GetText(5162); // "Motortypen"
            lblMinimaleImpulslaengeW.Text = TexteNccad.GetText(5062); // "Minimale Impulslänge"
            rbtnSmotTypW25.Text = TexteNccad.GetText(5165);  // "2.5"
            rbtnSmotTypW15.Text = TexteNccad.GetText(5163);  // "1.5"
            rbtnSmotTypW20.Text = TexteNccad.GetText(5164);  // "2.0" 
            rbtnWIntern.Text = TexteNccad.GetText(5111); // "intern"
            rbtnWExtern.Text = TexteNccad.GetText(5112); // "extern"
            lblSpindelW.Text = TexteNccad.GetText(5268); // "Spindel"
            lblMotorW.Text = TexteNccad.GetText(5267); // "Motor"
            chkNulldServoEncoder.Text = TexteNccad.GetText("WH419");
            gbxEndschalterW.Text = TexteNccad.GetText(4556); // "Endschalter"
            // This later assignment with int key 3614 decides what lblSicherheitsabstandW shows,
            // replacing the WH309 text set earlier in this block. The A and B safety-distance
            // labels keep WH309.
            lblSicherheitsabstandW.Text = TexteNccad.GetText(3614); // "Sicherheitsabstand"
            rbtnOeffnerW.Text = TexteNccad.GetText(5057); //  "Oeffner" 
            rbtnSchliesserW.Text = TexteNccad.GetText(5058); // "Schliesser"
            lblInfoW.Text = TexteNccad.GetText(10434); // - "Achtung: Änderung auf nachfolgenden NC-Start wirksam",

            rbtnLinearA.Text = TexteNccad.GetText(3574); // "linear"
            rbtnWinkelpositionierungA.Text = TexteNccad.GetText(5398); // "Winkelpositionierung"
            lblGeschwindigkeitsfaktorA.Text = TexteNccad.GetText(9011); //"Geschwindigkeitsfaktor"
            gbxAchsFormateSchrittweiteA.Text =  TexteNccad.GetText(5396); //"Achsformate/Schrittweiten"
            lblWegProSchrittA.Text = TexteNccad.GetText(5477); //"Grad pro Schritt"
            // lblWegProSchrittA is assigned twice in a row. The key 8880 lookup replaces the 5477
            // one, so the label shows 8880, the same key as lblWegProSchrittC and
            // lblWegProSchrittV.
            lblWegProSchrittA.Text = TexteNccad.GetText(8880);
            lblUebersetzungsverhaeltnisA.Text = TexteNccad.GetText("WH312"); // "Übersetzungsverhältnis"
            lblSchritteProUmdrehungA.Text = TexteNccad.GetText(5055);// "Schritte pro Umdrehung"
            lblMotorA.Text = TexteNccad.GetText(5267); // "Motor"
            lblSpindelA.Text = TexteNccad.GetText(5268); // "Spindel"
            // This second assignment to lblSchritteProUmdrehungA replaces the key 5055 text set a
            // few lines above, leaving 8884 as on the C and W tabs.
            lblSchritteProUmdrehungA.Text = TexteNccad.GetText(8884); // Anzahl Wertschritte 
            gbxEndschalterA.Text = TexteNccad.GetText(4556); // "Endschalter"
            rbtnSchliesserA.Text = TexteNccad.GetText(5058); //  "Schließer" 
            rbtnOeffnerA.Text = TexteNccad.GetText(5057); //  "Öffner"       
            lblMaximalerLoesewegA.Text = TexteNccad.GetText("WH308"); // "Maximaler Löseweg"
            lblSicherheitsabstandA.Text = TexteNccad.GetText("WH309"); // "Sicherheitsabstand"
            // lblSicherheitsabstandSchritteA and lblMaximalerLoesewgSchritteA share one lookup of
            // key 5381.
            lblSicherheitsabstandSchritteA.Text = lblMaximalerLoesewgSchritteA.Text = TexteNccad.GetText(5381); // "Schritte"                        
            lblBewegungsrichtungA.Text = TexteNccad.GetText(5107); // Bewegungsrichtung
            gbxEndstufenA.Text = TexteNccad.GetText(5110); // Endstufen
            rbtnAIntern.Text = TexteNccad.GetText(5111); // "intern"
            rbtnAExtern.Text = TexteNccad.GetText(5112); // "extern"
            lblMinimaleImpulslaengeA.Text = TexteNccad.GetText(5062); // "Minimale Impulslänge"
            gbxMotorTypenA.Text = TexteNccad.GetText(5162); // "Motortypen"
            rbtnSmotTypA15.Text = TexteNccad.GetText(5163);  // "1.5"
            rbtnSmotTypA20.Text = TexteNccad.GetText(5164);  // "2.0" 
            rbtnSmotTypA25.Text = TexteNccad.GetText(5165);  // "2.5"
            lblInfoA.Text = TexteNccad.GetText(10434); // - "Achtung: Änderung auf nachfolgenden NC-Start wirksam",

            rbtnLinearB.Text = TexteNccad.GetText(3574); // "linear"
            rbtnWinkelpositionierungB.Text = TexteNccad.GetText(5398); // "Winkelpositionierung"
            lblGeschwindigkeitsfaktorB.Text = TexteNccad.GetText(9011); //"Geschwindigkeitsfaktor"
            gbxAchsFormateSchrittweiteB.Text = TexteNccad.GetText(5396); //"Achsformate/Schrittweiten"
            lblWegProSchrittB.Text = TexteNccad.GetText(5477); //"Grad pro Schritt"
            // As on the A tab, the 8880 lookup replaces the 5477 text just assigned to
            // lblWegProSchrittB.
            lblWegProSchrittB.Text = TexteNccad.GetText(8880);
            lblUebersetzungsverhaeltnisB.Text = TexteNccad.GetText("WH312"); // "Übersetzungsverhältnis"
            lblSchritteProUmdrehungB.Text = TexteNccad.GetText(5055);// "Schritte pro Umdrehung"
            lblMotorB.Text = TexteNccad.GetText(5267); // "Motor"
            lblSpindelB.Text = TexteNccad.GetText(5268); // "Spindel"
            // Likewise, 8884 replaces the 5055 text on lblSchritteProUmdrehungB, so only the later
            // key is shown.
            lblSchritteProUmdrehungB.Text = TexteNccad.GetText(8884); // Anzahl Wertschritte 
            gbxEndschalterB.Text = TexteNccad.GetText(4556); // "Endschalter"
            rbtnSchliesserB.Text = TexteNccad.GetText(5058); //  "Schließer" 
            rbtnOeffnerB.Text = TexteNccad.GetText(5057); //  "Öffner"       
            lblMaximalerLoesewegB.Text = TexteNccad.GetText("WH308"); // "Maximaler Löseweg"
            lblSicherheitsabstandB.Text = TexteNccad.GetText("WH309"); // "Sicherheitsabstand"
            lblMaximalerLoesewegSchritteB.Text = TexteNccad.GetText(5381); // "Schritte"
            lblSicherheitsabstandSchritteB.Text = TexteNccad.GetText(5381); // "Schritte"                                            
            lblBewegungsrichtungB.Text = TexteNccad.GetText(5107); // Bewegungsrichtung
            gbxEndstufenB.Text = TexteNccad.GetText(5110); // Endstufen
            rbtnBIntern.Text = TexteNccad.GetText(5111); // "intern"
            rbtnBExtern.Text = TexteNccad.GetText(5112); // "extern"
            lblMinimaleImpulslaengeB.Text = TexteNccad.GetText(5062); // "Minimale Impulslänge"
            gbxMotorTypenB.Text = TexteNccad.GetText(5162); // "Motortypen"
            rbtnSmotTypB15.Text = TexteNccad.GetText(5163);  // "1.5"
            rbtnSmotTypB20.Text = TexteNccad.GetText(5164);  // "2.0" 
            rbtnSmotTypB25.Text = TexteNccad.GetText(5165);  // "2.5"
            // The Sonderwerte group and its three labels are captioned only for the B tab, with
            // keys 10436 to 10439 taken in sequence.
            gbxSonderwerteB.Text = TexteNccad.GetText(10436); // "Sonderwerte"
            lblSenkrechtB.Text = TexteNccad.GetText(10437); // "Senkrecht"
            lblSpielB.Text = TexteNccad.GetText(10438); // "Spiel"
            lblUeberFahrwegB.Text = TexteNccad.GetText(10439); // "über. Fahrweg"
            lblInfoB.Text = TexteNccad.GetText(10434); // - "Achtung: Änderung auf nachfolgenden NC-Start wirksam",

            // Texte f"ur USER-Hilfen und Sonderschaltungen
            tbp15_Drehen.Text = TexteNccad.GetText(1044);         // "Drehen"
            // gbxWerkzeugMessmethode and its two radio buttons take the consecutive keys 4935,
            // 4936 and 4937.
            gbxWerkzeugMessmethode.Text = TexteNccad.GetText(4935); // "Messmethode"
            rbtnWerkNullpunkt.Text = TexteNccad.GetText(4936);      // "Werkreferenziert (relativ zum Werkstücknullpunkt)"
            rbtnMaschinenNullpunkt.Text = TexteNccad.GetText(4937); // "Maschinenreferenziert (relativ zum Maschinennullpunkt)"
            lblWinkelImpuls.Text = TexteNccad.GetText(4709);        // "Winkelimpulse pro Umdrehung"
            gbxDrehgeber.Text = TexteNccad.GetText(5145);           // "Drehgeber"


            // Sonderfunktionen als Tabpage eingeführt
            tbp18_SonderFunktionen.Text = TexteNccad.GetText("HHS674");     //  "Sonderfunktionen"
            // btnResetAll, btnSetAsDefault and btnSaveAs read the string keys HHS370, HHS672 and
            // HHS673, alongside the tab's own HHS674.
            btnResetAll.Text = TexteNccad.GetText("HHS370");               //  "Reset" 
            btnSetAsDefault.Text = TexteNccad.GetText("HHS672");           //  "Als Voreinstellung speichern" 
            btnSaveAs.Text = TexteNccad.GetText("HHS673");                 //  "Sonderfunktionen in eine Datei speichern"

            gbxBremsenParameter.Text = TexteNccad.GetText("WH475"); //"Bremsen-Parameter"
            lblAchse.Text = TexteNccad.GetText("WH476"); //"Achse"
            lblBremseAktiv.Text = TexteNccad.GetText("WH477"); //"Bremse aktiv"
            // lblPnba, lblPvbz and lblPnbz take WH478, WH479 and WH480, so the key is the only
            // link between each label and its text.
            lblPnba.Text = TexteNccad.GetText("WH478"); //"Vor. Bremse anziehn"
            lblPvbz.Text = TexteNccad.GetText("WH479"); //"Vor. Bremse abzieh"
            lblPnbz.Text = TexteNccad.GetText("WH480");//"Nach Bremse abziehen"
            gbxTestFunktionen.Text = TexteNccad.GetText(10001);  // " Test-Funktionen"
            cbxAlleBremsenAufNachProgramm.Text = TexteNccad.GetText(10003); // "alle Bremsen auf Nach (Automatik Standby)"
            // This method only sets the text of lblHinweisTestFunktionen; it neither shows nor
            // hides the label, whatever state the brakes are in.
            lblHinweisTestFunktionen.Text = TexteNccad.GetText(10002); // "Warnung: Bremsen-Funktion nicht aktiv!"

            // The TMR axes tab and its six controls use the consecutive keys 10070 to 10076, one
            // per control, with none shared with any other caption in this method.
            tbp17_TMRa.Text = TexteNccad.GetText(10070); // = Achsen(TMR)
            gbxTMRaGrundeinstellungen.Text = TexteNccad.GetText(10071);// = Grundeinstellungen
            lblTMRaWegProTMRaWert.Text = TexteNccad.GetText(10072);// = Weg pro T-Wert
            lblTMRaMindAenderung.Text = TexteNccad.GetText(10073);// = Mind. Änderung T-Wert
            lblTMRaSchrittWeiteProZyklus.Text = TexteNccad.GetText(10074);// = Schrittweite pro T-Zyklus
            lblTMRaMaxRegelSchritte.Text = TexteNccad.GetText(10075);// = Max Wert-Schritte pro Gesamt-Regel-zyklus
            lblTMRaReferenz.Text = TexteNccad.GetText(10076);// = Referenzfahrt: T-Wert bei Achs-Nullpunkt
        }
       
    }
}
