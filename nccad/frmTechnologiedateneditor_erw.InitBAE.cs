/*
 * Sets up the technology data editor form for the selected machining unit and the selected drawing
 * element. InitBAE reads the unit number from DAT.A.IndexBAE. From it, the method sets the speed
 * field, the relay bit masks on frmMaster, which relay combo boxes stay enabled, and the active
 * speed and voltage range in DAT.A.BaeValuesActive, and it then converts speed to control voltage
 * through MISC.BAE.SpannungAusDrehzahl. The fill methods rebuild cboBearbeitung and
 * cboBahnkorrektur for milling or turning. They choose entries from the checked drawing button on
 * myMaster or the Typ of the drawing part that is loaded for machining. The remaining methods lock
 * or unlock all group boxes, preset the tool fields when pocket mode is toggled, and adjust the
 * fields for each turning contour operation.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
	{

        //muss von ausserhalb aufrufbar sein


        public void InitBAE()
        {



            //ggf. von eingeschränkten Relaischarakteristiken
            //auf erlaubte Charakteristiken anpassen:
            float SpannungTemp = 0;
            // SpannungTemp is assigned only in the IndexBAE > 2 block near the end. EinheitenText
            // is rebuilt from scratch before it goes into the speed label.
            string EinheitenText = "";


            //Alle eingeschraenkten Relaischarakteristiken 
            //von Relaisnummern 0 bis 7 erst mal freischalten:
            for (int i = 0; i <= 7; i++)
            {
                // Every call first enables relays 0 to 7, so that restrictions left by an earlier
                // unit (index 5 or index 1) do not carry over. The branches below then disable
                // only what the new unit forbids. The arrays must hold at least 8 entries.
                frmMaster.cboRelaisVor[i].Enabled = true;
                frmMaster.cboRelaisNach[i].Enabled = true;
            }

             // Index 5 is left out of this loop and is enabled separately after it, so a
             // cboDosRelVor[5] disabled by a branch below is enabled again on the next call.
             for (int i = 0; i <= 7; i++)
            {
                if ((i) != 5)
                    frmMaster.cboDosRelVor[i].Enabled = true;
            }
            frmMaster.cboDosRelVor[5].Enabled = true;



            // Only IndexBAE values 0 to 5, 10 and 11 have a branch. With any other value, all
            // relay combos stay enabled, and RelaisVor, RelaisNach and BAEDrehzahl keep their
            // previous values. The conversion block at the end still runs for any such value above
            // 2.
            if (DAT.A.IndexBAE == 0) //BVG: analog 5 V, 1000 U/min
            {
                txtBAE_Drehzahl.Visible = true;
                txtBAE_Drehzahl.Text = "1000";
                // The speed is fixed at 1000 here and at 2000 in the next branch. Because index 0
                // and index 1 are not above 2, no voltage is computed for them, and txtSpannung
                // keeps its old text.
                DAT.A.BAEDrehzahl = 1000;


                labSpindeldrehzahl.Visible = true;
                lblUnit1.Visible = true;

                // 255 has all eight bits set, which matches the state in which every relay combo
                // box is enabled.
                frmMaster.RelaisVor = 255;
                frmMaster.RelaisNach = 255; //BVG: alle AN

            }

            else if (DAT.A.IndexBAE == 1) //BVG analog 10 V, 2000 U/min
            {
                txtBAE_Drehzahl.Visible = true;
                txtBAE_Drehzahl.Text = "2000";
                DAT.A.BAEDrehzahl = 2000;


                labSpindeldrehzahl.Visible = true;
                lblUnit1.Visible = true;

                //BVG: alle RE AN

                frmMaster.RelaisVor = 255;
                frmMaster.RelaisNach = 255;

            }

            else if (DAT.A.IndexBAE == 2) //BVG:  nur binär
            {

                // This unit has no speed setting, so the speed is zeroed and the speed field, its
                // label and its unit label are hidden.
                txtBAE_Drehzahl.Visible = false;
                txtBAE_Drehzahl.Text = "0";
                DAT.A.BAEDrehzahl = 0;

                labSpindeldrehzahl.Visible = false;
                lblUnit1.Visible = false;

                //RE 0 bis RE 5 AN; RE 6 / 7 AUS
                frmMaster.RelaisVor = 223;
                // 223 is 255 minus 32, so bit 5 is cleared. The combo boxes disabled just below
                // are also at index 5, so the mask bit and the disabled controls stay in step. If
                // one of them changes, change the other as well.
                frmMaster.RelaisNach = 223;


                //nur relaischarakterisik 00=aus und 10=ein zulaessig
                //nur relnr 0 bis 6 freischalten

                //RE 6
                frmMaster.cboRelaisVor[5].Enabled = false;
                frmMaster.cboRelaisNach[5].Enabled = false;

                //DOS_Rel bleibt aus!!!
                frmMaster.cboDosRelVor[5].Enabled = false;

            }


            else if (DAT.A.IndexBAE == 3) //basismodul mit stepdown
            {
                // Branches 3, 4 and 5 differ only in which BaeValues entry they load; the relay
                // handling inside them is the same.
                txtBAE_Drehzahl.Visible = true;

                labSpindeldrehzahl.Visible = true;
                lblUnit1.Visible = true;



                //wenn easycontrol oder turningmachinecontrol


                if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
                {
                    //nur relaischarakterisik 00=aus und 10=ein zulaessig
                    //nur relnr 0 bis 6 freischalten

                    //alle auf Null setzen bzw. mit 0 ueberschreiben

                    frmMaster.RelaisVor = 223;
                    // When OEMmajNccad is 1 or 2, bit 5 is cleared (223) and the index 5 combos
                    // are disabled. For any other value, bit 1 is cleared (253 = 255 minus 2) and
                    // the index 1 combos are disabled instead.
                    frmMaster.RelaisNach = 223; //kein RE 6 / REL 7 


                    //RE 6
                    frmMaster.cboRelaisVor[5].Enabled = false;
                    frmMaster.cboRelaisNach[5].Enabled = false;

                    //DOS_Rel bleibt aus!!!
                    frmMaster.cboDosRelVor[5].Enabled = false;
                }

                else
                {

                    //alle auf Null setzen bzw. mit 0 ueberschreiben
                    frmMaster.RelaisVor = 253;
                    // 253 leaves every bit set except bit 1, which matches the index 1 combo boxes
                    // disabled below.
                    frmMaster.RelaisNach = 253; //kein REL 1 



                    //RE 0
                    frmMaster.cboRelaisVor[1].Enabled = false;
                    frmMaster.cboRelaisNach[1].Enabled = false;

                    //DOS_Rel bleibt aus!!!
                    frmMaster.cboDosRelVor[1].Enabled = false;

                }


                //Spannung und Drehzahl

                //ggf. Un Werte von stepdown anpassen

                DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[3].DrehzahlMin;
                // The four single-field copies are followed by an assignment of the whole
                // BaeValues[3] entry at 162. After that line, every member of BaeValuesActive
                // comes from entry 3, including kSteuerspannungMax, which the conversion at the
                // end of the method reads.
                DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[3].DrehzahlMax;
                DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[3].SpannungMin;
                DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[3].SpannungMax;
                DAT.A.BaeValuesActive = DAT.A.BaeValues[3];


                // The start speed is the midpoint of the active range. For example, DrehzahlMin 0
                // and DrehzahlMax 3000 give 1500. If these members are integer types, an odd sum
                // is truncated: 1001 + 2000 gives 1500.
                DAT.A.BAEDrehzahl = (DAT.A.BaeValuesActive.DrehzahlMin + DAT.A.BaeValuesActive.DrehzahlMax) / 2;
                // The F2 text written here is overwritten with an F0 text at 356, because IndexBAE
                // 3 is above 2.
                txtBAE_Drehzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);

            }

            else if (DAT.A.IndexBAE == 4) //basismodul mit wegfallender drehzahl

            {
                // This branch does the same as branch 3 but takes its range from BaeValues entry
                // 4. The same OEM relay split applies.
                txtBAE_Drehzahl.Visible = true;
                labSpindeldrehzahl.Visible = true;
                lblUnit1.Visible = true;


                //1. OEM: easycontrol oder turningmachinecontrol

                if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
                {
                    //nur relaischarakterisik 00=aus und 10=ein zulaessig
                    //nur relnr 0 bis 6 freischalten

                    //alle auf Null setzen bzw. mit 0 ueberschreiben

                    frmMaster.RelaisVor = 223;
                    frmMaster.RelaisNach = 223; //kein RE 6 / REL 7 


                    //RE 6
                    frmMaster.cboRelaisVor[5].Enabled = false;
                    frmMaster.cboRelaisNach[5].Enabled = false;


                    //DOS_Rel bleibt aus!!!
                    frmMaster.cboDosRelVor[5].Enabled = false;



                }

                else
                {

                    //alle auf Null setzen bzw. mit 0 ueberschreiben

                    frmMaster.RelaisVor = 253;
                    frmMaster.RelaisNach = 253; //kein RE 1


                    //RE 0
                    frmMaster.cboRelaisVor[1].Enabled = false;
                    frmMaster.cboRelaisNach[1].Enabled = false;

                    //DOS_Rel bleibt aus!!!
                    frmMaster.cboDosRelVor[1].Enabled = false;

                }



                //ggf. Un Werte der wegfallenden Drehzahl anpassen
                DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[4].DrehzahlMin;
                DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[4].DrehzahlMax;
                DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[4].SpannungMin;
                DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[4].SpannungMax;
                // The whole entry 4 replaces BaeValuesActive here, so the four field copies above
                // it are superseded.
                DAT.A.BaeValuesActive = DAT.A.BaeValues[4];


                // The same midpoint rule as in branch 3 applies. The F2 text on the next line is
                // again replaced by the F0 text at 356.
                DAT.A.BAEDrehzahl = (DAT.A.BaeValuesActive.DrehzahlMin + DAT.A.BaeValuesActive.DrehzahlMax) / 2;
                txtBAE_Drehzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);

            }

            else if (DAT.A.IndexBAE == 5) //basismodul mit umschaltbreaker
            {
                // For entry 5, the maximum values are copied before the minimum values, unlike
                // branches 3 and 4. This order has no effect, because the whole entry is assigned
                // at 291.
                txtBAE_Drehzahl.Visible = true;
                labSpindeldrehzahl.Visible = true;
                lblUnit1.Visible = true;

                //1. OEM:  easycontrol oder turningmachinecontrol

                if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
                {
                    //nur relaischarakterisik 00=aus und 10=ein zulaessig
                    //nur relnr 0 bis 6 freischalten

                    //alle auf Null setzen bzw. mit 0 ueberschreiben

                    frmMaster.RelaisVor = 223;
                    frmMaster.RelaisNach = 223; //kein RE 6 / REL 7 


                    //RE 6
                    frmMaster.cboRelaisVor[5].Enabled = false;
                    frmMaster.cboRelaisNach[5].Enabled = false;


                    //DOS_Rel bleibt aus!!!
                    frmMaster.cboDosRelVor[5].Enabled = false;

                }

                else
                {
                    //alle auf Null setzen bzw. mit 0 ueberschreiben

                    frmMaster.RelaisVor = 253;
                    frmMaster.RelaisNach = 253; //kein RE 1 


                    frmMaster.cboRelaisVor[1].Enabled = false;
                    frmMaster.cboRelaisNach[1].Enabled = false;

                    //DOS_Rel bleibt aus!!!
                    frmMaster.cboDosRelVor[1].Enabled = false;

                }

                //ggf. Un Werte des bMpB anpassen
                DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[5].DrehzahlMax;
                DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[5].SpannungMax;



                DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[5].DrehzahlMin;
                DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[5].SpannungMin;


                // After this assignment, BaeValuesActive matches entry 5 in every member,
                // including kSteuerspannungMax.
                DAT.A.BaeValuesActive = DAT.A.BaeValues[5];


                DAT.A.BAEDrehzahl = (DAT.A.BaeValuesActive.DrehzahlMin + DAT.A.BaeValuesActive.DrehzahlMax) / 2;


                // The format is already F0 here, the same format the final block at 356 writes
                // again.
                txtBAE_Drehzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);
            }


            else if (DAT.A.IndexBAE == 10) //basismodul und drehzahl 0.00 - 10.00 V 
            {
                // Branch 10 has no OEM check. It always uses mask 253 and disables the index 1
                // relay combos.
                txtBAE_Drehzahl.Visible = true;
                labSpindeldrehzahl.Visible = true;
                lblUnit1.Visible = true;

                frmMaster.RelaisVor = 253;
                frmMaster.RelaisNach = 253; //kein RE 1 


                //RE 0
                frmMaster.cboRelaisVor[1].Enabled = false;
                frmMaster.cboRelaisNach[1].Enabled = false;

                //DOS_Rel bleibt aus!!!
                frmMaster.cboDosRelVor[1].Enabled = false;


                //ggf. Un Werte der BAE-Typs anpassen
                DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[10].DrehzahlMax;  //10 Volt statt 5 Volt
                DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[10].SpannungMax;



                // As in branch 5, the minimum values follow the maximum values. The whole-entry
                // assignment at 329 overrides both.
                DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[10].DrehzahlMin;
                DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[10].SpannungMin;


                DAT.A.BaeValuesActive = DAT.A.BaeValues[10];


                // The midpoint of BaeValues[10]'s speed range becomes the initial speed shown in
                // txtBAE_Drehzahl.
                DAT.A.BAEDrehzahl = (DAT.A.BaeValuesActive.DrehzahlMin + DAT.A.BaeValuesActive.DrehzahlMax) / 2;


                txtBAE_Drehzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);

            }

            else if (DAT.A.IndexBAE == 11) //Standard-BAE
            {
                // The standard unit zeroes and hides the speed but does not set BaeValuesActive.
                // Because 11 is above 2, the conversion at 354 still runs, with BAEDrehzahl 0 and
                // whatever range BaeValuesActive held before this call.
                txtBAE_Drehzahl.Visible = false;
                txtBAE_Drehzahl.Text = "0";
                DAT.A.BAEDrehzahl = 0;

                labSpindeldrehzahl.Visible = false;
                lblUnit1.Visible = false;
            }




            // This block runs for every IndexBAE above 2. The arguments go in the order: speed,
            // maximum speed, minimum speed, maximum voltage, minimum voltage, kSteuerspannungMax,
            // so each maximum comes before its minimum. Formatting with the invariant culture
            // always writes a '.' as the decimal separator, whatever the user's locale.
            if (DAT.A.IndexBAE > 2)
            {
                SpannungTemp = MISC.BAE.SpannungAusDrehzahl(DAT.A.BAEDrehzahl, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                txtSpannung.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", SpannungTemp);
                // Rewriting the speed without decimals makes the F0 format final for all units
                // above 2, whatever format their branch used.
                txtBAE_Drehzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);
            }

            // The speed label text is replaced completely by text 4024 followed by a line break.
            // This happens even when the label is hidden.
            EinheitenText = "";
            EinheitenText += Sprache_nccad.TexteNccad.GetText(4024) + "\n";

            // Next, cboBearbeitung's selection is set from IndexBAE through BaeZuIndex rather than
            // by using the number directly. Setting SelectedIndex raises SelectedIndexChanged when
            // the value changes, so any attached handler runs at the end of InitBAE.
            labSpindeldrehzahl.Text = EinheitenText;

            //BAE-Nr Anzeigen
            cboBearbeitungseinheit.SelectedIndex = BaeZuIndex(DAT.A.IndexBAE);

        }

        //--------------------------------------------------------------------------

        // alle Eingabefelder sperren
        private void AlleEingabefelderSperren()
        {
            // In Windows Forms, disabling a GroupBox also disables every control inside it, so
            // these nine lines lock the whole editor. The list must match the one in
            // AlleEingabefelderEntsperren, or a box will stay locked.
            this.gboBAE.Enabled = false;
            this.gboWerkzeug.Enabled = false;
            this.gboBearbeitungsdaten.Enabled = false;
            this.gbxRelais.Enabled = false;
            this.gbxAllgemein.Enabled = false;
            this.gbxDIN.Enabled = false;
            this.gboBedienungen.Enabled = false;
            this.gbxPulsFunktion.Enabled = false;
            this.gboMMDosieren.Enabled = false;
        }

        //--------------------------------------------------------------------------

        // alle Eingabefelder entsperren
        private void AlleEingabefelderEntsperren()
        {
            // Each group box disabled by AlleEingabefelderSperren is re-enabled here in the same
            // order. Child controls that were disabled on their own stay disabled.
            this.gboBAE.Enabled = true;
            this.gboWerkzeug.Enabled = true;
            this.gboBearbeitungsdaten.Enabled = true;
            this.gbxRelais.Enabled = true;
            this.gbxAllgemein.Enabled = true;
            this.gbxDIN.Enabled = true;
            this.gboBedienungen.Enabled = true;
            this.gbxPulsFunktion.Enabled = true;
            this.gboMMDosieren.Enabled = true;
        }

        //--------------------------------------------------------------------------

        //Wählbare Bearbeitungen anhand von Groupennummer und aktulem Format
        private void BearbeitungFraesenBefuellen(int Gruppennummer)
        {

            // The branches are tested in order, and the first true condition wins. Each condition
            // checks either a drawing button on myMaster or the Typ of the drawing part at
            // Zeichnungsteil_geladen_f_Bearbeitung. So a checked button can select a branch even
            // when the loaded part has a different Typ. Unlike BearbeitungDrehenBefuellen, this
            // method does not clamp that index, so it must be valid.
            if (myMaster.btnCADGerade.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 2) //Line
            {
                //comboboxen ordnungsgemäss belegen
                cboBearbeitung.Items.Clear();
                // TascheMitInseln is read from the group at Gruppennummer on the file's active
                // plane. When it is set, only pocket and island milling are offered. Otherwise
                // there are five entries: no depths, single-line depths, multi-line depths, pocket
                // and islands.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }
                else
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3960)); //einzeilige Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3961)); //mehrzeilige Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }

                // The path correction list follows the same flag. Pocket mode offers only "always
                // inside", and any other mode offers none, outside and inside.
                cboBahnkorrektur.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                }
                else
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3973)); //außen
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3972)); //innen
                }
            }




            else if (myMaster.btnCADRechteck2P.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 3) //Rechteck - 2P
            {
                // For rectangles, the entries "single-line" and "multi-line depths" are replaced
                // by outline milling, and the correction list uses "around" and "on outline"
                // (3970/3971) instead of "outside" and "inside" (3973/3972).
                cboBearbeitung.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }
                else
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3955)); //Outline ausfraesen
                }


                cboBahnkorrektur.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                }
                else
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3970)); //aussenrum
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3971)); //auf Outline
                }
            }


            else if (myMaster.btnCADKreis.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 4 ||
                myMaster.btnCADEllipse.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 18) //Kreis und Ellipse
            {
                // Circles and ellipses share one branch and get the same two lists as rectangles.
                cboBearbeitung.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }
                else
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3955)); //Outline ausfraesen
                }

                cboBahnkorrektur.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                }
                else
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3970)); //aussenrum
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3971)); //auf Outline
                }
            }


            else if (myMaster.btnCADBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 5) //Arc
            {
                // Arcs get the same five milling entries and the same outside/inside corrections
                // as lines.
                cboBearbeitung.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }
                else
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3960)); //einzeilige Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3961)); //mehrzeilige Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }

                cboBahnkorrektur.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                }
                else
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3973)); //außen
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3972)); //innen
                }
            }


            else if (myMaster.btnCADPolygon.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 6 ||
                     myMaster.btnKurveInterpolation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 14 ||
                     myMaster.btnKurveApproximation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 15) //Polygon / Spline-Approx / Spline-Interpolation
            {
                
                // Polygons and both spline kinds are handled like lines and arcs.
                cboBearbeitung.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }
                else
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3960)); //einzeilige Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3961)); //mehrzeilige Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }

                cboBahnkorrektur.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                }
                else
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3973)); //außen
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3972)); //innen
                }
            }

           
            else if (myMaster.btnCADPunkt.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 12) //Punkt
            {
                //Fraestiefe einzeilig
                //keine Bahnkorrektur
                cboBearbeitung.Items.Clear();
                // For single points, there is one fixed entry in each list, and TascheMitInseln is
                // not checked.
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen

                cboBahnkorrektur.Items.Clear();
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
            }

            else if (myMaster.btnCADPunkteListe.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 13) //PunkteListe
            {
                //Fraestiefe einzeilig
                //keine Bahnkorrektur
                cboBearbeitung.Items.Clear();
                // Point lists get the same single entries as single points.
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen

                cboBahnkorrektur.Items.Clear();
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
            }


            else if (myMaster.btnCADGravurtextmaxez.Checked ||
                     myMaster.btnCADGravurtextmaxmz.Checked ||
                     myMaster.btnCADGravurtextBogenMaxEz.Checked ||
                     DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7 || //Gravurtext Max EZ
                     DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8 || //Gravurtext Max MZ
                     DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 11) //Gravurtext Bogen Max EZ
            {
                //einzeilige Tiefe
                //keine Bahnkorrektur
                cboBearbeitung.Items.Clear();
                // The three engraving types with a "max" setting share one branch, with a single
                // depth entry and no correction.
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //einzeilige Tiefen

                cboBahnkorrektur.Items.Clear();
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
            }

            else if (myMaster.btnCADGravurtext.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9) //Gravurtext
            {
                // Plain engraving text always offers three milling entries and three corrections,
                // whatever the value of TascheMitInseln.
                cboBearbeitung.Items.Clear();
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //einzeilige Tiefen
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen

                cboBahnkorrektur.Items.Clear();
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3970)); //aussenrum
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3971)); //auf Outline
            }

            
            else if (myMaster.btnCADGravurtextBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10) //Gravurtext Bogen
            {
                // Engraving text on an arc gets the same fixed lists as plain engraving text.
                cboBearbeitung.Items.Clear();
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //einzeilige Tiefen
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen

                cboBahnkorrektur.Items.Clear();
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3970)); //aussenrum
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3971)); //auf Outline
            }


            else if (myMaster.btnCADLangloch.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 17) //lLochKnZentrInnen
            {
                //Einzeilgige und mehrzeilige T
                //Inseln ausfräsen
                //immer Innen:
                cboBearbeitung.Items.Clear();
                // Slots follow the rectangle pattern: pocket mode gives two milling entries and
                // "always inside", and any other mode gives no depths or outline.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3957)); //Tasche ausfraesen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3958)); //Inseln ausfraesen
                }
                else
                {
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //Keine Tiefen
                    cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3955)); //Outline ausfraesen
                }

                cboBahnkorrektur.Items.Clear();
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                }
                else
                {
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3970)); //aussenrum
                    cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3971)); //auf Outline
                }
            }

            

            else if (DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 52) //Winkligs-Hoehen-Togle/NC-Befehle
            {
                // Typ 52 has no matching button, so this branch is reached only through the loaded
                // part's type. If no branch matches, both combo boxes keep their previous items.
                cboBearbeitung.Items.Clear();
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3959)); //keine Fraestiefe
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(3960)); //einzeilige Fraestiefe

                cboBahnkorrektur.Items.Clear();
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
            }
        }

        //--------------------------------------------------------------------------

        //Wählbare Drehbearbeitungen anhand des Zeichnungselements: die Reihenfolge, die
        //Bearbeitung_Drehen_speichern und Bearbeitung_zuweisen_Drehen lesen (Kontur 10, Plan 12,
        //nur mit Innendurchmesser Kontur innen 11, Bohren 16 und 17; Gewinde 13/14, Abstechen 15).
        //Die Texte tragen die Namen der Hinweisbilder dieser Bearbeitungen.
        private void BearbeitungDrehenBefuellen()
        {
            // Math.Max turns a negative part index, for example -1, into 0, so the first drawing
            // part's type is read instead of indexing out of range.
            int Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Math.Max(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung, 0)].Typ;
            // Any nonzero inner diameter Di counts as a workpiece with a bore, and only then are
            // inner contour and drilling offered.
            bool Innen = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0;
            string[] Bearbeitungen;
            // As in the milling method, a checked button or a matching Typ selects the branch, and
            // the first match wins. For a line with Di 20 there are five entries. With Di 0 there
            // are two.
            if (myMaster.btnCADGerade.Checked || Typ == 2) //Linie
                Bearbeitungen = Innen ? new[] { "Drehkontur_Aussen", "Drehkontur_Plan", "Drehkontur_Innen", "Bohren", "Bohren_Spanentl" } : new[] { "Drehkontur_Aussen", "Drehkontur_Plan" };
            else if (myMaster.btnCADPolygon.Checked || myMaster.btnCADBogen.Checked || myMaster.btnKurveInterpolation.Checked || myMaster.btnKurveApproximation.Checked
                     || Typ == 6 || Typ == 5 || Typ == 14 || Typ == 15) //Polygon, Bogen, Kurven
                Bearbeitungen = Innen ? new[] { "Drehkontur_Aussen", "Drehkontur_Plan", "Drehkontur_Innen" } : new[] { "Drehkontur_Aussen", "Drehkontur_Plan" };
            else if (myMaster.btnCADGewindeAussen.Checked || Typ == 104)
                Bearbeitungen = new[] { "Gewindedrehen_Aussen" };
            else if (myMaster.btnCADGewindeInnen.Checked || Typ == 103)
                Bearbeitungen = new[] { "Gewindedrehen_Innen" };
            else if (myMaster.btnCADAbstechen.Checked || Typ == 51)
                Bearbeitungen = new[] { "EinstechAbstech" };
            else
                return;
            // The final else returns before this point, so an element type without turning
            // operations leaves the list unchanged. Otherwise the list is cleared and filled
            // through the string-key overload of GetText.
            cboBearbeitung.Items.Clear();
            foreach (string Bearbeitung in Bearbeitungen)
                cboBearbeitung.Items.Add(Sprache_nccad.TexteNccad.GetText(Bearbeitung));
        }


        //--------------------------------------------------------------------------


        //Tasche mit Inseln: Werkzeugwerte vorbelegen oder zuruecksetzen
        private void chkTascheMitInseln_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Checking the box presets numeric values, for example a feed of 5, a safety distance
            // of 5 and an overlap factor of 50. Clearing it puts "*" in every text field instead.
            // Both branches uncheck cbxMitSchlichtgang and chkStopHandb.
            if (chkTascheMitInseln.Checked)
            {
                txtToolVorschub.Text = "5";
                txtToolVorschubZ.Text = "5";
                txtToolTiefe.Text = "0";
                txtToolZustellung.Text = "0";
                txtToolSchlichtenUebermass.Text = "0";
                cbxMitSchlichtgang.Checked = false;
                tbxSchlichtHoehe.Text = "0";
                tbxDrehzahlSchlichten.Text = "0";
                tbxVorschubSchlichten.Text = "0";
                txtSicherheitsabstand.Text = "5";
                txtSichAbstZ.Text = "5";
                txtVersatz.Text = "0";
                txtWinkel.Text = "0";
                txtUeberlFaktor.Text = "50";
                txtSchlichhoehe.Text = "0";
                txtRueckstellmass.Text = "0";
                chkStopHandb.Checked = false;
                txtZNullpunktVersch.Text = "0";
            }
            else
            {
                // Every text field that the checked branch sets to a number is set to "*" here, so
                // the two branches cover the same fields.
                txtToolVorschub.Text = "*";
                txtToolVorschubZ.Text = "*";
                txtToolTiefe.Text = "*";
                txtToolZustellung.Text = "*";
                txtToolSchlichtenUebermass.Text = "*";
                cbxMitSchlichtgang.Checked = false;
                tbxSchlichtHoehe.Text = "*";
                tbxDrehzahlSchlichten.Text = "*";
                tbxVorschubSchlichten.Text = "*";
                txtSicherheitsabstand.Text = "*";
                txtSichAbstZ.Text = "*";
                txtVersatz.Text = "*";
                txtWinkel.Text = "*";
                txtUeberlFaktor.Text = "*";
                txtSchlichhoehe.Text = "*";
                txtRueckstellmass.Text = "*";
                chkStopHandb.Checked = false;
                txtZNullpunktVersch.Text = "*";
            }
        }



        //--------------------------------------------------------------------------


        //Bearbeitung ändern
        //muss auch hier angepasst werden
        private void BearbeitungGruppe_Drehkontur_Aendern()
        {
            //comboboxen ordnungsgemäss belegen
            cboBahnkorrektur.Items.Clear();
            // Both lists are rebuilt on each call. The direction list always starts with "*", so
            // its index 0 is that placeholder.
            cboBearbeitungsrichtung.Items.Clear();
            cboBearbeitungsrichtung.Items.Add("*");

            // The offset, finishing-height and reset fields are hidden before the branch shows the
            // ones it needs. label17 and UeFaktWinkel are only made visible below, never hidden
            // here, so they stay visible after an earlier call.
            txtVersatz.Visible = false;
            lblVersatzUnit.Visible = false;
            lblVersatz.Visible = false;
            txtSchlichhoehe.Visible = false;
            txtRueckstellmass.Visible = false;


            // Both labels go back to their default texts on every call. Branch 3 then replaces
            // label10 with text WH424.
            labToolDurchmesser.Text = Sprache_nccad.TexteNccad.GetText(4224);
            label10.Text = Sprache_nccad.TexteNccad.GetText(4678);

            // Only SelectedIndex 0 to 3 adds a correction item. With any other value, such as -1
            // when nothing is selected, cboBahnkorrektur stays empty, and setting its
            // SelectedIndex to 0 at 821 raises ArgumentOutOfRangeException.
            if (cboBearbeitung.SelectedIndex == 0) //Bearbeitung = Keine Kontur mehr ausfraesen
            {
                cboBahnkorrektur.Items.Add("*");
            }
            else if (cboBearbeitung.SelectedIndex == 1) //Bearbeitung = Kontur ausfraesen
            {
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3969)); //keine Korrektur
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen

                // Branches 1 to 3 each add two directions after the "*" entry, so the direction
                // list ends up with three items.
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));
                UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(3984); //Schlichtueberstand
                txtSchlichhoehe.Visible = true;
                label17.Visible = true;
                UeFaktWinkel.Visible = true;
            }
            else if (cboBearbeitung.SelectedIndex == 2) //Bearbeitung = Inseln ausfraesen
            {
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH313"));
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText("WH314"));

                // The XY feed is disabled and the Z feed enabled for island milling. Nothing in
                // this method re-enables txtToolVorschub when a different operation is chosen
                // later.
                txtToolVorschub.Enabled = false;
                txtVersatz.Visible = true;
                lblVersatzUnit.Visible = true;
                lblVersatz.Visible = true;
                txtToolVorschub.Enabled = false;
                txtToolVorschubZ.Enabled = true;
            }
            else if (cboBearbeitung.SelectedIndex == 3) //Bearbeitung = Entgratung
            {
                cboBahnkorrektur.Items.Add(Sprache_nccad.TexteNccad.GetText(3968)); //immer innen
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText(3973)); //Außen
                cboBearbeitungsrichtung.Items.Add(Sprache_nccad.TexteNccad.GetText(3972)); //Innen

                // For deburring, the reset field replaces the finishing-height field, and the
                // shared label UeFaktWinkel gets text 4686.
                txtRueckstellmass.Visible = true;
                label17.Visible = true;
                UeFaktWinkel.Visible = true;
                UeFaktWinkel.Text = Sprache_nccad.TexteNccad.GetText(4686); //Rückstellmaß
                label10.Text = Sprache_nccad.TexteNccad.GetText("WH424");

            }

            // Each handled branch adds at least one correction item, so index 0 exists for
            // selections 0 to 3.
            cboBahnkorrektur.SelectedIndex = 0;

            if (cboBearbeitung.SelectedIndex == 0)
            {
                cboBearbeitungsrichtung.SelectedIndex = 0;
            }
            else
            {
                // Index 1 is the first real direction after "*". It exists because branches 1 to 3
                // each add two entries, while selection 0 has only "*" and therefore uses index 0.
                cboBearbeitungsrichtung.SelectedIndex = 1;
            }
        }

    }
}
