/*
 * Picks one localized text from the generated Properties.Resources class, given a small integer
 * and the current value of A.Sprache. Each public static method uses the same two-level pattern.
 * An outer switch on A.Sprache picks a language branch, and an inner switch on the number returns
 * the resource whose name carries that branch's suffix. Nothing is cached or stored here, so each
 * call reads A.Sprache afresh and a change to it takes effect on the next call. A number a branch
 * does not list ends either in an inner default section or in a fallback return placed after the
 * outer switch.
 */
namespace ResNccad {
	using DAT;
    /// <summary>
    /// Has no fields and no instance members, and none of its methods need an instance. Every
    /// method only reads A.Sprache and resource properties, so calling them in any order or
    /// repeatedly gives the same result as long as A.Sprache is unchanged.
    /// </summary>
    public class Texte {
        //##Get Text Hinweisbilder
        public static string GetTextHinweisbilder(int Zahl) {
            // C# compares the switch string ordinally and case-sensitively, so "d" or "gb" do not
            // match the labels below and land in default. A null A.Sprache matches no label either
            // and also goes to default, without an exception.
            switch (A.Sprache) {
                // German branch, where every case returns a resource whose name ends in _de.
                // Example: with A.Sprache "D" and Zahl 9, the inner switch matches case 9 and
                // returns Vorschub_XY_de at once.
                case "D": {
                        // This inner switch has no default section. An unlisted number therefore
                        // leaves it normally and continues to the break at the end of this branch
                        // instead of returning here.
                        switch (Zahl) {
                            // Cases 1 to 6 return the six resources whose names begin with BAE_,
                            // one per number in the order listed. The same six numbers map to the
                            // BAE_ names of the other languages in the other branches.
                            case 1: {
                                    // Each case block returns at once, so no case needs its own
                                    // break. The braces only give the block a scope and do not
                                    // change the flow.
                                    return Properties.Resources.BAE_Cachse_de;
                                }
                            case 2: {
                                    return Properties.Resources.BAE_HpCachse_de;
                                }
                            case 3: {
                                    return Properties.Resources.BAE_Universal_de;
                                }
                            case 4: {
                                    return Properties.Resources.BAE_Osada_de;
                                }
                            case 5: {
                                    return Properties.Resources.BAE_SF_de;
                                }
                            case 6: {
                                    return Properties.Resources.BAE_DR_de;
                                }
                            // From 7 onward each number returns its own separately named resource.
                            // For example, 11 and 12 give Tiefe_Ges_de and Tiefe_Teil_de, and 13
                            // and 14 give Uebermass_de and Aufmass_de.
                            case 7: {
                                    return Properties.Resources.Spindeldrehzahl_de;
                                }
                            case 8: {
                                    return Properties.Resources.Werkzeug_Durchmesser_de;
                                }
                            case 9: {
                                    return Properties.Resources.Vorschub_XY_de;
                                }
                            case 10: {
                                    return Properties.Resources.Vorschub_Z_de;
                                }
                            case 11: {
                                    return Properties.Resources.Tiefe_Ges_de;
                                }
                            case 12: {
                                    return Properties.Resources.Tiefe_Teil_de;
                                }
                            case 13: {
                                    return Properties.Resources.Uebermass_de;
                                }
                            case 14: {
                                    return Properties.Resources.Aufmass_de;
                                }
                            case 15: {
                                    return Properties.Resources.Drehkontur_Aussen_de;
                                }
                            case 16: {
                                    return Properties.Resources.Drehkontur_Plan_de;
                                }
                            case 17: {
                                    return Properties.Resources.Gewindedrehen_Aussen_de;
                                }
                            case 18: {
                                    return Properties.Resources.Drehkontur_Innen_de;
                                }
                            case 19: {
                                    return Properties.Resources.Einzelteil_de;
                                }
                            case 20: {
                                    return Properties.Resources.Bohren_de;
                                }
                            case 21: {
                                    return Properties.Resources.Sackloch_de;
                                }
                            case 22: {
                                    return Properties.Resources.Bahn_offen_de;
                                }
                            case 23: {
                                    return Properties.Resources.Bahn_geschlossen_de;
                                }
                            case 24: {
                                    return Properties.Resources.Bahnkorrektur_Keine_de;
                                }
                            case 25: {
                                    return Properties.Resources.Bahnkorrektur_Rechts_de;
                                }
                            case 26: {
                                    return Properties.Resources.Bahnkorrektur_Links_de;
                                }
                            case 27: {
                                    return Properties.Resources.Bahnkorrektur_Innen_de;
                                }
                            case 28: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_de;
                                }
                            case 29: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_de;
                                }
                            // Cases 30 to 33 return the four resources with the Werkzeug_ prefix,
                            // in the order Schaftfraeser, Kugelfraeser, Gravierstichel and Bohrer.
                            // The same four numbers are used in each language branch.
                            case 30: {
                                    return Properties.Resources.Werkzeug_Schaftfraeser_de;
                                }
                            case 31: {
                                    return Properties.Resources.Werkzeug_Kugelfraeser_de;
                                }
                            case 32: {
                                    return Properties.Resources.Werkzeug_Gravierstichel_de;
                                }
                            case 33: {
                                    return Properties.Resources.Werkzeug_Bohrer_de;
                                }
                            case 34: {
                                    return Properties.Resources.Schruppmeissel_links_de;
                                }
                            case 35: {
                                    return Properties.Resources.Schruppmeissel_rechts_de;
                                }
                            // No branch has a case 36, so 37 is the first number after 35 that
                            // resolves here. With "D", 37 returns Dummy_de, while 36 passes the
                            // break and receives Dummy_en from the method's last line.
                            case 37: {
                                    return Properties.Resources.Dummy_de;
                                }
                            // Cases 38 to 41 return the Drehen_ resources Vorschub,
                            // Teilzustellung, Werkzeug and Bahnkorrektur. Other Drehen_ names
                            // appear further down at 48, 49 and 51 to 54, so the prefix does not
                            // mark a contiguous range of numbers.
                            case 38: {
                                    return Properties.Resources.Drehen_Vorschub_de;
                                }
                            case 39: {
                                    return Properties.Resources.Drehen_Teilzustellung_de;
                                }
                            case 40: {
                                    return Properties.Resources.Drehen_Werkzeug_de;
                                }
                            case 41: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_de;
                                }
                            case 42: {
                                    return Properties.Resources.Seitenstahl_links_de;
                                }
                            case 43: {
                                    return Properties.Resources.Seitenstahl_rechts_de;
                                }
                            case 44: {
                                    return Properties.Resources.Gewindestahl_Aussen_de;
                                }
                            case 45: {
                                    return Properties.Resources.Einstechstahl_de;
                                }
                            case 46: {
                                    return Properties.Resources.Bohrstahl_de;
                                }
                            case 47: {
                                    return Properties.Resources.Gewindestahl_Innen_de;
                                }
                            case 48: {
                                    return Properties.Resources.Drehen_rechts_links_de;
                                }
                            case 49: {
                                    return Properties.Resources.Drehen_links_rechts_de;
                                }
                            case 50: {
                                    return Properties.Resources.Gewindedrehen_Innen_de;
                                }
                            case 51: {
                                    return Properties.Resources.Drehen_Schlichthoehe_de;
                                }
                            case 52: {
                                    return Properties.Resources.Drehen_Plan_innen_aussen_de;
                                }
                            case 53: {
                                    return Properties.Resources.Drehen_Plan_aussen_innen_de;
                                }
                            case 54: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_keine_de;
                                }
                            case 55: {
                                    return Properties.Resources.Bahnkorrektur_autom_de;
                                }
                            // Cases 56, 58 and 59 all return resources whose names start with
                            // EinstechAbstech. Case 57, which lies between them, returns
                            // Bohren_Spanentl_de.
                            case 56: {
                                    return Properties.Resources.EinstechAbstech_de;
                                }
                            case 57: {
                                    return Properties.Resources.Bohren_Spanentl_de;
                                }
                            case 58: {
                                    return Properties.Resources.EinstechAbstech_rechts_de;
                                }
                            case 59: {
                                    return Properties.Resources.EinstechAbstech_links_de;
                                }
                            // No branch lists 60 or 61, so the numbering picks up again at 62.
                            // Both unlisted values fall through to the Dummy_en return at the end
                            // of the method.
                            case 62: {
                                    return Properties.Resources.NachHinten_de;
                                }
                            case 63: {
                                    return Properties.Resources.NachVorn_de;
                                }
                            case 64: {
                                    return Properties.Resources.Drehz_Schlichten_de;
                                }
                            case 65: {
                                    return Properties.Resources.Drehz_Schruppen_de;
                                }
                            case 66: {
                                    return Properties.Resources.StartHoehe_de;
                                }
                            case 67: {
                                    return Properties.Resources.StartWinkel_de;
                                }
                            case 68: {
                                    return Properties.Resources.WinkelAnzahl_de;
                                }
                            case 69: {
                                    return Properties.Resources.WinkelVersatz_de;
                                }
                            case 70: {
                                    return Properties.Resources.GegenUhrzeigerSinn_de;
                                }
                            case 71: {
                                    return Properties.Resources.HelixUeberlappung_de;
                                }
                            case 72: {
                                    return Properties.Resources.SichAbstand_de;
                                }
                            case 73: {
                                    return Properties.Resources.StartHoeheFraes_de;
                                }
                            case 74: {
                                    return Properties.Resources.TascheWinkel_de;
                                }
                            case 75: {
                                    return Properties.Resources.TascheUeberlappung_de;
                                }
                            case 76: {
                                    return Properties.Resources.UhrzeigerSinn_de;
                                }
                            // 77 has no case, so 78 follows 76 directly. 79 is likewise skipped
                            // before 80, and both missing numbers reach the Dummy_en return.
                            case 78: {
                                    return Properties.Resources.VorschubX_de;
                                }
                            case 80: {
                                    return Properties.Resources.TascheKontur_de;
                                }
                            case 81: {
                                    return Properties.Resources.TascheWinkelPar_de;
                                }
                            // Cases 82 to 84 return the three resources with the Bohrzyklus
                            // prefix. A number added to this group must also be added to the GB, F
                            // and default branches. Otherwise, with those language values, it
                            // falls through to Dummy_en.
                            case 82: {
                                    return Properties.Resources.Bohrzyklus_Kein_de;
                                }
                            case 83: {
                                    return Properties.Resources.Bohrzyklus_Kurz_de;
                                }
                            case 84: {
                                    return Properties.Resources.Bohrzyklus_Rueckzug_de;
                                }
                            // 85 and 86 are the highest numbers any branch lists. Any Zahl of 87
                            // or more, as well as int.MaxValue, reaches the final Dummy_en return.
                            case 85: {
                                    return Properties.Resources.Hauptspindel_EinAus_de;
                                }
                            case 86: {
                                    return Properties.Resources.Hauptspindel_EinAusSpg_de;
                                }
                        }

                        // C# forbids control from running from one switch section into the next.
                        // Because the inner switch can finish without returning, this break is
                        // required. It sends an unlisted number to the return after the outer
                        // switch.
                        break;
                    }
                // English branch. The default branch returns the same resource as this one for
                // each listed number. A case added here therefore needs the same line in default
                // to keep "GB" and unknown language values in step.
                case "GB": {
                        switch (Zahl) {
                            // Example: A.Sprache "GB" with Zahl 1 returns BAE_Cachse_en. Zahl 36
                            // in this branch matches nothing and gets Dummy_en from the method's
                            // last line.
                            case 1: {
                                    return Properties.Resources.BAE_Cachse_en;
                                }
                            case 2: {
                                    return Properties.Resources.BAE_HpCachse_en;
                                }
                            case 3: {
                                    return Properties.Resources.BAE_Universal_en;
                                }
                            case 4: {
                                    return Properties.Resources.BAE_Osada_en;
                                }
                            case 5: {
                                    return Properties.Resources.BAE_SF_en;
                                }
                            case 6: {
                                    return Properties.Resources.BAE_DR_en;
                                }
                            case 7: {
                                    return Properties.Resources.Spindeldrehzahl_en;
                                }
                            case 8: {
                                    return Properties.Resources.Werkzeug_Durchmesser_en;
                                }
                            // Zahl 9 here gives Vorschub_XY_en, the English counterpart of
                            // Vorschub_XY_de in the German branch. The number picks the resource
                            // family, and the branch only picks the suffix.
                            case 9: {
                                    return Properties.Resources.Vorschub_XY_en;
                                }
                            case 10: {
                                    return Properties.Resources.Vorschub_Z_en;
                                }
                            case 11: {
                                    return Properties.Resources.Tiefe_Ges_en;
                                }
                            case 12: {
                                    return Properties.Resources.Tiefe_Teil_en;
                                }
                            case 13: {
                                    return Properties.Resources.Uebermass_en;
                                }
                            case 14: {
                                    return Properties.Resources.Aufmass_en;
                                }
                            case 15: {
                                    return Properties.Resources.Drehkontur_Aussen_en;
                                }
                            case 16: {
                                    return Properties.Resources.Drehkontur_Plan_en;
                                }
                            case 17: {
                                    return Properties.Resources.Gewindedrehen_Aussen_en;
                                }
                            case 18: {
                                    return Properties.Resources.Drehkontur_Innen_en;
                                }
                            case 19: {
                                    return Properties.Resources.Einzelteil_en;
                                }
                            case 20: {
                                    return Properties.Resources.Bohren_en;
                                }
                            case 21: {
                                    return Properties.Resources.Sackloch_en;
                                }
                            case 22: {
                                    return Properties.Resources.Bahn_offen_en;
                                }
                            case 23: {
                                    return Properties.Resources.Bahn_geschlossen_en;
                                }
                            case 24: {
                                    return Properties.Resources.Bahnkorrektur_Keine_en;
                                }
                            case 25: {
                                    return Properties.Resources.Bahnkorrektur_Rechts_en;
                                }
                            case 26: {
                                    return Properties.Resources.Bahnkorrektur_Links_en;
                                }
                            case 27: {
                                    return Properties.Resources.Bahnkorrektur_Innen_en;
                                }
                            case 28: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_en;
                                }
                            case 29: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_en;
                                }
                            case 30: {
                                    return Properties.Resources.Werkzeug_Schaftfraeser_en;
                                }
                            case 31: {
                                    return Properties.Resources.Werkzeug_Kugelfraeser_en;
                                }
                            case 32: {
                                    return Properties.Resources.Werkzeug_Gravierstichel_en;
                                }
                            case 33: {
                                    return Properties.Resources.Werkzeug_Bohrer_en;
                                }
                            case 34: {
                                    return Properties.Resources.Schruppmeissel_links_en;
                                }
                            case 35: {
                                    return Properties.Resources.Schruppmeissel_rechts_en;
                                }
                            // In this branch 37 returns Dummy_en, the same resource the final
                            // return gives for an unlisted number. With "GB" a caller therefore
                            // gets identical text for 36 and 37.
                            case 37: {
                                    return Properties.Resources.Dummy_en;
                                }
                            case 38: {
                                    return Properties.Resources.Drehen_Vorschub_en;
                                }
                            case 39: {
                                    return Properties.Resources.Drehen_Teilzustellung_en;
                                }
                            case 40: {
                                    return Properties.Resources.Drehen_Werkzeug_en;
                                }
                            case 41: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_en;
                                }
                            case 42: {
                                    return Properties.Resources.Seitenstahl_links_en;
                                }
                            case 43: {
                                    return Properties.Resources.Seitenstahl_rechts_en;
                                }
                            case 44: {
                                    return Properties.Resources.Gewindestahl_Aussen_en;
                                }
                            case 45: {
                                    return Properties.Resources.Einstechstahl_en;
                                }
                            case 46: {
                                    return Properties.Resources.Bohrstahl_en;
                                }
                            case 47: {
                                    return Properties.Resources.Gewindestahl_Innen_en;
                                }
                            case 48: {
                                    return Properties.Resources.Drehen_rechts_links_en;
                                }
                            case 49: {
                                    return Properties.Resources.Drehen_links_rechts_en;
                                }
                            case 50: {
                                    return Properties.Resources.Gewindedrehen_Innen_en;
                                }
                            case 51: {
                                    return Properties.Resources.Drehen_Schlichthoehe_en;
                                }
                            case 52: {
                                    return Properties.Resources.Drehen_Plan_innen_aussen_en;
                                }
                            case 53: {
                                    return Properties.Resources.Drehen_Plan_aussen_innen_en;
                                }
                            case 54: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_keine_en;
                                }
                            case 55: {
                                    return Properties.Resources.Bahnkorrektur_autom_en;
                                }
                            case 56: {
                                    return Properties.Resources.EinstechAbstech_en;
                                }
                            case 57: {
                                    return Properties.Resources.Bohren_Spanentl_en;
                                }
                            case 58: {
                                    return Properties.Resources.EinstechAbstech_rechts_en;
                                }
                            case 59: {
                                    return Properties.Resources.EinstechAbstech_links_en;
                                }
                            // 62 and 63 return NachHinten_en and NachVorn_en. As in every branch,
                            // 60 and 61 are not listed just before them.
                            case 62: {
                                    return Properties.Resources.NachHinten_en;
                                }
                            case 63: {
                                    return Properties.Resources.NachVorn_en;
                                }
                            case 64: {
                                    return Properties.Resources.Drehz_Schlichten_en;
                                }
                            case 65: {
                                    return Properties.Resources.Drehz_Schruppen_en;
                                }
                            case 66: {
                                    return Properties.Resources.StartHoehe_en;
                                }
                            case 67: {
                                    return Properties.Resources.StartWinkel_en;
                                }
                            case 68: {
                                    return Properties.Resources.WinkelAnzahl_en;
                                }
                            case 69: {
                                    return Properties.Resources.WinkelVersatz_en;
                                }
                            case 70: {
                                    return Properties.Resources.GegenUhrzeigerSinn_en;
                                }
                            case 71: {
                                    return Properties.Resources.HelixUeberlappung_en;
                                }
                            case 72: {
                                    return Properties.Resources.SichAbstand_en;
                                }
                            case 73: {
                                    return Properties.Resources.StartHoeheFraes_en;
                                }
                            case 74: {
                                    return Properties.Resources.TascheWinkel_en;
                                }
                            case 75: {
                                    return Properties.Resources.TascheUeberlappung_en;
                                }
                            case 76: {
                                    return Properties.Resources.UhrzeigerSinn_en;
                                }
                            case 78: {
                                    return Properties.Resources.VorschubX_en;
                                }
                            case 80: {
                                    return Properties.Resources.TascheKontur_de;
                                }                            
                            case 81: {
                                    return Properties.Resources.TascheWinkelPar_de;
                                }
                            // The three Bohrzyklus numbers 82, 83 and 84 return the _en versions.
                            // They match the _de resources the German branch returns for the same
                            // numbers.
                            case 82: {
                                    return Properties.Resources.Bohrzyklus_Kein_en;
                                }
                            case 83: {
                                    return Properties.Resources.Bohrzyklus_Kurz_en;
                                }
                            case 84: {
                                    return Properties.Resources.Bohrzyklus_Rueckzug_en;
                                }                            
                            case 85: {
                                    return Properties.Resources.Hauptspindel_EinAus_en;
                                }
                            case 86: {
                                    return Properties.Resources.Hauptspindel_EinAusSpg_en;
                                }
                        }

                        // Needed for the same reason as the German branch's break: an unmatched
                        // number completes the inner switch normally and must leave the outer
                        // section explicitly.
                        break;
                    }
                // French branch, with the same set of numbers as the other branches. Example:
                // A.Sprache "F" with Zahl 20 matches case 20 and returns Bohren_fr.
                case "F": {
                        switch (Zahl) {
                            // Zahl 1 with "F" returns BAE_Cachse_fr. The first six cases again
                            // cover the BAE_ resources in the same order as in the German and
                            // English branches.
                            case 1: {
                                    return Properties.Resources.BAE_Cachse_fr;
                                }
                            case 2: {
                                    return Properties.Resources.BAE_HpCachse_fr;
                                }
                            case 3: {
                                    return Properties.Resources.BAE_Universal_fr;
                                }
                            case 4: {
                                    return Properties.Resources.BAE_Osada_fr;
                                }
                            case 5: {
                                    return Properties.Resources.BAE_SF_fr;
                                }
                            case 6: {
                                    return Properties.Resources.BAE_DR_fr;
                                }
                            case 7: {
                                    return Properties.Resources.Spindeldrehzahl_fr;
                                }
                            case 8: {
                                    return Properties.Resources.Werkzeug_Durchmesser_fr;
                                }
                            case 9: {
                                    return Properties.Resources.Vorschub_XY_fr;
                                }
                            case 10: {
                                    return Properties.Resources.Vorschub_Z_fr;
                                }
                            case 11: {
                                    return Properties.Resources.Tiefe_Ges_fr;
                                }
                            case 12: {
                                    return Properties.Resources.Tiefe_Teil_fr;
                                }
                            case 13: {
                                    return Properties.Resources.Uebermass_fr;
                                }
                            case 14: {
                                    return Properties.Resources.Aufmass_fr;
                                }
                            case 15: {
                                    return Properties.Resources.Drehkontur_Aussen_fr;
                                }
                            case 16: {
                                    return Properties.Resources.Drehkontur_Plan_fr;
                                }
                            case 17: {
                                    return Properties.Resources.Gewindedrehen_Aussen_fr;
                                }
                            case 18: {
                                    return Properties.Resources.Drehkontur_Innen_fr;
                                }
                            case 19: {
                                    return Properties.Resources.Einzelteil_fr;
                                }
                            case 20: {
                                    return Properties.Resources.Bohren_fr;
                                }
                            case 21: {
                                    return Properties.Resources.Sackloch_fr;
                                }
                            case 22: {
                                    return Properties.Resources.Bahn_offen_fr;
                                }
                            case 23: {
                                    return Properties.Resources.Bahn_geschlossen_fr;
                                }
                            case 24: {
                                    return Properties.Resources.Bahnkorrektur_Keine_fr;
                                }
                            case 25: {
                                    return Properties.Resources.Bahnkorrektur_Rechts_fr;
                                }
                            case 26: {
                                    return Properties.Resources.Bahnkorrektur_Links_fr;
                                }
                            case 27: {
                                    return Properties.Resources.Bahnkorrektur_Innen_fr;
                                }
                            case 28: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_fr;
                                }
                            case 29: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_fr;
                                }
                            case 30: {
                                    return Properties.Resources.Werkzeug_Schaftfraeser_fr;
                                }
                            case 31: {
                                    return Properties.Resources.Werkzeug_Kugelfraeser_fr;
                                }
                            case 32: {
                                    return Properties.Resources.Werkzeug_Gravierstichel_fr;
                                }
                            case 33: {
                                    return Properties.Resources.Werkzeug_Bohrer_fr;
                                }
                            case 34: {
                                    return Properties.Resources.Schruppmeissel_links_fr;
                                }
                            case 35: {
                                    return Properties.Resources.Schruppmeissel_rechts_fr;
                                }
                            // Here 37 gives Dummy_fr, while an unlisted number such as 36 ends in
                            // Dummy_en. With "F" the two therefore differ in language.
                            case 37: {
                                    return Properties.Resources.Dummy_fr;
                                }
                            case 38: {
                                    return Properties.Resources.Drehen_Vorschub_fr;
                                }
                            case 39: {
                                    return Properties.Resources.Drehen_Teilzustellung_fr;
                                }
                            case 40: {
                                    return Properties.Resources.Drehen_Werkzeug_fr;
                                }
                            case 41: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_fr;
                                }
                            case 42: {
                                    return Properties.Resources.Seitenstahl_links_fr;
                                }
                            case 43: {
                                    return Properties.Resources.Seitenstahl_rechts_fr;
                                }
                            case 44: {
                                    return Properties.Resources.Gewindestahl_Aussen_fr;
                                }
                            case 45: {
                                    return Properties.Resources.Einstechstahl_fr;
                                }
                            case 46: {
                                    return Properties.Resources.Bohrstahl_fr;
                                }
                            case 47: {
                                    return Properties.Resources.Gewindestahl_Innen_fr;
                                }
                            case 48: {
                                    return Properties.Resources.Drehen_rechts_links_fr;
                                }
                            case 49: {
                                    return Properties.Resources.Drehen_links_rechts_fr;
                                }
                            case 50: {
                                    return Properties.Resources.Gewindedrehen_Innen_fr;
                                }
                            case 51: {
                                    return Properties.Resources.Drehen_Schlichthoehe_fr;
                                }
                            case 52: {
                                    return Properties.Resources.Drehen_Plan_innen_aussen_fr;
                                }
                            case 53: {
                                    return Properties.Resources.Drehen_Plan_aussen_innen_fr;
                                }
                            case 54: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_keine_fr;
                                }
                            case 55: {
                                    return Properties.Resources.Bahnkorrektur_autom_fr;
                                }
                            case 56: {
                                    return Properties.Resources.EinstechAbstech_fr;
                                }
                            case 57: {
                                    return Properties.Resources.Bohren_Spanentl_fr;
                                }
                            case 58: {
                                    return Properties.Resources.EinstechAbstech_rechts_fr;
                                }
                            case 59: {
                                    return Properties.Resources.EinstechAbstech_links_fr;
                                }
                            case 62: {
                                    return Properties.Resources.NachHinten_fr;
                                }
                            case 63: {
                                    return Properties.Resources.NachVorn_fr;
                                }
                            case 64: {
                                    return Properties.Resources.Drehz_Schlichten_fr;
                                }
                            case 65: {
                                    return Properties.Resources.Drehz_Schruppen_fr;
                                }
                            case 66: {
                                    return Properties.Resources.StartHoehe_fr;
                                }
                            case 67: {
                                    return Properties.Resources.StartWinkel_fr;
                                }
                            case 68: {
                                    return Properties.Resources.WinkelAnzahl_fr;
                                }
                            case 69: {
                                    return Properties.Resources.WinkelVersatz_fr;
                                }
                            // 70 and 76 return GegenUhrzeigerSinn_fr and UhrzeigerSinn_fr. These
                            // are two distinct resources, six numbers apart, so adjacent numbers
                            // are not related by name.
                            case 70: {
                                    return Properties.Resources.GegenUhrzeigerSinn_fr;
                                }
                            case 71: {
                                    return Properties.Resources.HelixUeberlappung_fr;
                                }
                            case 72: {
                                    return Properties.Resources.SichAbstand_fr;
                                }
                            case 73: {
                                    return Properties.Resources.StartHoeheFraes_fr;
                                }
                            case 74: {
                                    return Properties.Resources.TascheWinkel_fr;
                                }
                            case 75: {
                                    return Properties.Resources.TascheUeberlappung_fr;
                                }
                            case 76: {
                                    return Properties.Resources.UhrzeigerSinn_fr;
                                }
                            case 78: {
                                    return Properties.Resources.VorschubX_fr;
                                }
                            case 80: {
                                    return Properties.Resources.TascheKontur_de;
                                }                            
                            case 81: {
                                    return Properties.Resources.TascheWinkelPar_de;
                                }
                            case 82: {
                                    return Properties.Resources.Bohrzyklus_Kein_fr;
                                }
                            case 83: {
                                    return Properties.Resources.Bohrzyklus_Kurz_fr;
                                }
                            case 84: {
                                    return Properties.Resources.Bohrzyklus_Rueckzug_fr;
                                }
                            case 85: {
                                    return Properties.Resources.Hauptspindel_EinAus_fr;
                                }
                            case 86: {
                                    return Properties.Resources.Hauptspindel_EinAusSpg_fr;
                                }
                        }

                        // Required break, as in the other language branches. It carries a missed
                        // number to the final return.
                        break;
                    }
                // Taken for any A.Sprache other than "D", "GB" and "F", including null and
                // lower-case spellings such as "gb". A new language needs its own label above, or
                // its users receive these texts.
                default: {
                        switch (Zahl) {
                            // Example: A.Sprache "E" with Zahl 2 comes here and returns
                            // BAE_HpCachse_en. It is the same resource the GB branch returns for
                            // 2.
                            case 1: {
                                    return Properties.Resources.BAE_Cachse_en;
                                }
                            case 2: {
                                    return Properties.Resources.BAE_HpCachse_en;
                                }
                            case 3: {
                                    return Properties.Resources.BAE_Universal_en;
                                }
                            case 4: {
                                    return Properties.Resources.BAE_Osada_en;
                                }
                            case 5: {
                                    return Properties.Resources.BAE_SF_en;
                                }
                            case 6: {
                                    return Properties.Resources.BAE_DR_en;
                                }
                            case 7: {
                                    return Properties.Resources.Spindeldrehzahl_en;
                                }
                            case 8: {
                                    return Properties.Resources.Werkzeug_Durchmesser_en;
                                }
                            case 9: {
                                    return Properties.Resources.Vorschub_XY_en;
                                }
                            case 10: {
                                    return Properties.Resources.Vorschub_Z_en;
                                }
                            case 11: {
                                    return Properties.Resources.Tiefe_Ges_en;
                                }
                            case 12: {
                                    return Properties.Resources.Tiefe_Teil_en;
                                }
                            case 13: {
                                    return Properties.Resources.Uebermass_en;
                                }
                            case 14: {
                                    return Properties.Resources.Aufmass_en;
                                }
                            case 15: {
                                    return Properties.Resources.Drehkontur_Aussen_en;
                                }
                            case 16: {
                                    return Properties.Resources.Drehkontur_Plan_en;
                                }
                            case 17: {
                                    return Properties.Resources.Gewindedrehen_Aussen_en;
                                }
                            case 18: {
                                    return Properties.Resources.Drehkontur_Innen_en;
                                }
                            case 19: {
                                    return Properties.Resources.Einzelteil_en;
                                }
                            case 20: {
                                    return Properties.Resources.Bohren_en;
                                }
                            case 21: {
                                    return Properties.Resources.Sackloch_en;
                                }
                            case 22: {
                                    return Properties.Resources.Bahn_offen_en;
                                }
                            case 23: {
                                    return Properties.Resources.Bahn_geschlossen_en;
                                }
                            case 24: {
                                    return Properties.Resources.Bahnkorrektur_Keine_en;
                                }
                            case 25: {
                                    return Properties.Resources.Bahnkorrektur_Rechts_en;
                                }
                            case 26: {
                                    return Properties.Resources.Bahnkorrektur_Links_en;
                                }
                            case 27: {
                                    return Properties.Resources.Bahnkorrektur_Innen_en;
                                }
                            case 28: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_en;
                                }
                            case 29: {
                                    return Properties.Resources.Bahnkorrektur_Aussen_en;
                                }
                            case 30: {
                                    return Properties.Resources.Werkzeug_Schaftfraeser_en;
                                }
                            case 31: {
                                    return Properties.Resources.Werkzeug_Kugelfraeser_en;
                                }
                            case 32: {
                                    return Properties.Resources.Werkzeug_Gravierstichel_en;
                                }
                            case 33: {
                                    return Properties.Resources.Werkzeug_Bohrer_en;
                                }
                            case 34: {
                                    return Properties.Resources.Schruppmeissel_links_en;
                                }
                            case 35: {
                                    return Properties.Resources.Schruppmeissel_rechts_en;
                                }
                            case 37: {
                                    return Properties.Resources.Dummy_en;
                                }
                            case 38: {
                                    return Properties.Resources.Drehen_Vorschub_en;
                                }
                            case 39: {
                                    return Properties.Resources.Drehen_Teilzustellung_en;
                                }
                            case 40: {
                                    return Properties.Resources.Drehen_Werkzeug_en;
                                }
                            case 41: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_en;
                                }
                            case 42: {
                                    return Properties.Resources.Seitenstahl_links_en;
                                }
                            case 43: {
                                    return Properties.Resources.Seitenstahl_rechts_en;
                                }
                            case 44: {
                                    return Properties.Resources.Gewindestahl_Aussen_en;
                                }
                            case 45: {
                                    return Properties.Resources.Einstechstahl_en;
                                }
                            case 46: {
                                    return Properties.Resources.Bohrstahl_en;
                                }
                            case 47: {
                                    return Properties.Resources.Gewindestahl_Innen_en;
                                }
                            case 48: {
                                    return Properties.Resources.Drehen_rechts_links_en;
                                }
                            case 49: {
                                    return Properties.Resources.Drehen_links_rechts_en;
                                }
                            case 50: {
                                    return Properties.Resources.Gewindedrehen_Innen_en;
                                }
                            case 51: {
                                    return Properties.Resources.Drehen_Schlichthoehe_en;
                                }
                            case 52: {
                                    return Properties.Resources.Drehen_Plan_innen_aussen_en;
                                }
                            case 53: {
                                    return Properties.Resources.Drehen_Plan_aussen_innen_en;
                                }
                            case 54: {
                                    return Properties.Resources.Drehen_Bahnkorrektur_keine_en;
                                }
                            case 55: {
                                    return Properties.Resources.Bahnkorrektur_autom_en;
                                }
                            case 56: {
                                    return Properties.Resources.EinstechAbstech_en;
                                }
                            case 57: {
                                    return Properties.Resources.Bohren_Spanentl_en;
                                }
                            case 58: {
                                    return Properties.Resources.EinstechAbstech_rechts_en;
                                }
                            case 59: {
                                    return Properties.Resources.EinstechAbstech_links_en;
                                }
                            case 62: {
                                    return Properties.Resources.NachHinten_en;
                                }
                            case 63: {
                                    return Properties.Resources.NachVorn_en;
                                }
                            case 64: {
                                    return Properties.Resources.Drehz_Schlichten_en;
                                }
                            case 65: {
                                    return Properties.Resources.Drehz_Schruppen_en;
                                }
                            // 66 and 67 return StartHoehe_en and StartWinkel_en, and 73 returns
                            // the separate resource StartHoeheFraes_en. Changing one does not
                            // affect the others.
                            case 66: {
                                    return Properties.Resources.StartHoehe_en;
                                }
                            case 67: {
                                    return Properties.Resources.StartWinkel_en;
                                }
                            case 68: {
                                    return Properties.Resources.WinkelAnzahl_en;
                                }
                            case 69: {
                                    return Properties.Resources.WinkelVersatz_en;
                                }
                            case 70: {
                                    return Properties.Resources.GegenUhrzeigerSinn_en;
                                }
                            case 71: {
                                    return Properties.Resources.HelixUeberlappung_en;
                                }
                            case 72: {
                                    return Properties.Resources.SichAbstand_en;
                                }
                            case 73: {
                                    return Properties.Resources.StartHoeheFraes_en;
                                }
                            case 74: {
                                    return Properties.Resources.TascheWinkel_en;
                                }
                            case 75: {
                                    return Properties.Resources.TascheUeberlappung_en;
                                }
                            case 76: {
                                    return Properties.Resources.UhrzeigerSinn_en;
                                }
                            case 78: {
                                    return Properties.Resources.VorschubX_en;
                                }
                            case 80: {
                                    return Properties.Resources.TascheKontur_de;
                                }                            
                            case 81: {
                                    return Properties.Resources.TascheWinkelPar_de;
                                }
                            case 82: {
                                    return Properties.Resources.Bohrzyklus_Kein_en;
                                }
                            case 83: {
                                    return Properties.Resources.Bohrzyklus_Kurz_en;
                                }
                            case 84: {
                                    return Properties.Resources.Bohrzyklus_Rueckzug_en;
                                }
                            case 85: {
                                    return Properties.Resources.Hauptspindel_EinAus_en;
                                }
                            case 86: {
                                    return Properties.Resources.Hauptspindel_EinAusSpg_en;
                                }
                        }

                        // Required break for the last section as well, because C# also rejects
                        // control reaching the end of the final switch section.
                        break;
                    }
            }

            // Reached only when Zahl matched no case in the selected branch. Every language branch
            // ends in break, so this line catches a miss from each of them.
            return Properties.Resources.Dummy_en;
        }

        /// <summary>
        /// Returns one of twelve CAD_Zeichnen_mit_nccad pages for Zahl 1 to 12. The page number is
        /// part of the resource name, and the suffix follows A.Sprache: "D" gives _de, "F" gives
        /// _fr, and "GB" or any other value gives _en. Any other number ends at the last return.
        /// </summary>
        public static string GetTextAssistentCADZeichnen(int Zahl) {
            // Same language dispatch as GetTextHinweisbilder. "D", "GB" and "F" have labels, and
            // every other value, null included, takes default.
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Zahl equals the page number inside the resource name, with no
                            // arithmetic in between. For example, Zahl 5 with "D" returns
                            // CAD_Zeichnen_mit_nccad_5_de.
                            case 1: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_1_de;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_2_de;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_3_de;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_4_de;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_5_de;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_6_de;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_7_de;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_8_de;
                                }
                            case 9: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_9_de;
                                }
                            case 10: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_10_de;
                                }
                            case 11: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_11_de;
                                }
                            case 12: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_12_de;
                                }
                            // This explicit default only breaks. Zahl 0, 13 or a negative value
                            // therefore leaves the inner switch, and the next break carries it to
                            // the method's last return.
                            default: {
                                    break;
                                }
                        }

                        // Needed because the inner switch can finish without returning, and C#
                        // does not allow one section to run into the next.
                        break;
                    }
                // Returns the _en pages 1 to 12. The default branch further down returns exactly
                // the same resources for the same numbers.
                case "GB": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_8_en;
                                }
                            case 9: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_9_en;
                                }
                            case 10: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_10_en;
                                }
                            case 11: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_11_en;
                                }
                            case 12: {
                                    // 12 is the highest page. A thirteenth page needs a case in
                                    // each of the four branches, or 13 keeps falling through to
                                    // the last return.
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_12_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // French pages 1 to 12. Example: A.Sprache "F" with Zahl 3 returns
                // CAD_Zeichnen_mit_nccad_3_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_1_fr;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_2_fr;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_3_fr;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_4_fr;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_5_fr;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_6_fr;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_7_fr;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_8_fr;
                                }
                            case 9: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_9_fr;
                                }
                            case 10: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_10_fr;
                                }
                            case 11: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_11_fr;
                                }
                            case 12: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_12_fr;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // Unknown or null A.Sprache values get the same _en pages as the GB branch, case
                // for case.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_8_en;
                                }
                            case 9: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_9_en;
                                }
                            case 10: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_10_en;
                                }
                            case 11: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_11_en;
                                }
                            case 12: {
                                    return Properties.Resources.CAD_Zeichnen_mit_nccad_12_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Out-of-range page numbers from every branch end here. Each one returns page 1 of the
            // CAD_Zeichnen_mit_nccad set, shown by the resource name.
            return Properties.Resources.CAD_Zeichnen_mit_nccad_1_de;
        }

        /// <summary>
        /// Returns one of thirteen Bediengrundlagen pages for Zahl 1 to 13, in the language given
        /// by A.Sprache. The page number is embedded in the resource name and the language suffix
        /// is appended after it. Numbers outside 1 to 13 reach the fallback after the outer switch.
        /// </summary>
        public static string GetTextAssistentBediengrundlagen(int Zahl) {
            // The outer switch follows the same rules as in the methods above: case-sensitive
            // labels "D", "GB" and "F", with everything else, null included, going to default.
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Zahl maps one-to-one onto the page number in the name. For example,
                            // Zahl 10 with "D" returns Bediengrundlagen_10_de.
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_1_de;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_2_de;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_3_de;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_4_de;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_5_de;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_6_de;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_7_de;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_8_de;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_9_de;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_10_de;
                                }
                            case 11: {
                                    return Properties.Resources.Bediengrundlagen_11_de;
                                }
                            case 12: {
                                    return Properties.Resources.Bediengrundlagen_12_de;
                                }
                            case 13: {
                                    return Properties.Resources.Bediengrundlagen_13_de;
                                }
                            // The inner default only breaks, so 0, 14 or any negative value moves
                            // on to the outer break and the final return.
                            default: {
                                    break;
                                }
                        }

                        // Required break. The inner switch can end without returning, and C#
                        // forbids falling into the GB section.
                        break;
                    }
                // English pages 1 to 13. The default branch below returns the same resources for
                // the same numbers.
                case "GB": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_8_en;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_9_en;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_10_en;
                                }
                            case 11: {
                                    return Properties.Resources.Bediengrundlagen_11_en;
                                }
                            case 12: {
                                    return Properties.Resources.Bediengrundlagen_12_en;
                                }
                            // 13 is the highest page in this set. A higher number gets the
                            // fallback text from the last return in every language.
                            case 13: {
                                    return Properties.Resources.Bediengrundlagen_13_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // French pages 1 to 13. Example: A.Sprache "F" with Zahl 13 returns
                // Bediengrundlagen_13_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_1_fr;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_2_fr;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_3_fr;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_4_fr;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_5_fr;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_6_fr;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_7_fr;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_8_fr;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_9_fr;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_10_fr;
                                }
                            case 11: {
                                    return Properties.Resources.Bediengrundlagen_11_fr;
                                }
                            case 12: {
                                    return Properties.Resources.Bediengrundlagen_12_fr;
                                }
                            case 13: {
                                    return Properties.Resources.Bediengrundlagen_13_fr;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // Any A.Sprache without its own label receives the English pages here. New
                // language codes need a label, or they silently get these.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_8_en;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_9_en;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_10_en;
                                }
                            case 11: {
                                    return Properties.Resources.Bediengrundlagen_11_en;
                                }
                            case 12: {
                                    return Properties.Resources.Bediengrundlagen_12_en;
                                }
                            case 13: {
                                    return Properties.Resources.Bediengrundlagen_13_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Reached by any unlisted number in any branch. It returns page 1 of the
            // Bediengrundlagen set in the version named by this resource.
            return Properties.Resources.Bediengrundlagen_1_de;
        }

        /// <summary>
        /// Returns one of ten Bediengrundlagen_Dr pages for Zahl 1 to 10 in the language given by
        /// A.Sprache. The set is separate from the thirteen Bediengrundlagen pages, so the same
        /// Zahl selects different text in the two methods.
        /// </summary>
        public static string GetTextAssistentBediengrundlagenDrehen(int Zahl) {
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Zahl maps straight onto the page number in the name. For example,
                            // Zahl 4 with "D" returns Bediengrundlagen_Dr_4_de.
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_Dr_1_de;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_Dr_2_de;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_Dr_3_de;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_Dr_4_de;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_Dr_5_de;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_Dr_6_de;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_Dr_7_de;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_Dr_8_de;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_Dr_9_de;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_Dr_10_de;
                                }
                            // Only breaks, so 11 or 0 passes on to the outer break and then to the
                            // last return.
                            default: {
                                    break;
                                }
                        }

                        // Required so that a missed number leaves the German section rather than,
                        // which C# forbids, running into the GB section.
                        break;
                    }
                // English pages 1 to 10. The default branch repeats exactly these resources for
                // unknown language values.
                case "GB": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_Dr_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_Dr_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_Dr_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_Dr_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_Dr_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_Dr_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_Dr_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_Dr_8_en;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_Dr_9_en;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_Dr_10_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // French pages 1 to 10. Example: A.Sprache "F" with Zahl 10 returns
                // Bediengrundlagen_Dr_10_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_Dr_1_fr;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_Dr_2_fr;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_Dr_3_fr;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_Dr_4_fr;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_Dr_5_fr;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_Dr_6_fr;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_Dr_7_fr;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_Dr_8_fr;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_Dr_9_fr;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_Dr_10_fr;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // Default branch for A.Sprache values other than "D", "GB" and "F". It gives the
                // same English pages as the GB branch.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Bediengrundlagen_Dr_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.Bediengrundlagen_Dr_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.Bediengrundlagen_Dr_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.Bediengrundlagen_Dr_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.Bediengrundlagen_Dr_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.Bediengrundlagen_Dr_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.Bediengrundlagen_Dr_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.Bediengrundlagen_Dr_8_en;
                                }
                            case 9: {
                                    return Properties.Resources.Bediengrundlagen_Dr_9_en;
                                }
                            case 10: {
                                    return Properties.Resources.Bediengrundlagen_Dr_10_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Any number outside 1 to 10 from any branch ends here and returns the English page 1
            // of this set.
            return Properties.Resources.Bediengrundlagen_Dr_1_en;
        }

        /// <summary>
        /// Returns one of eight CAD_CAM_im_Dialog pages for Zahl 1 to 8 in the language given by
        /// A.Sprache. Numbers outside that range reach the single fallback return after the outer
        /// switch.
        /// </summary>
        public static string GetTextAssistentCADCAMDialog(int Zahl) {
            // Dispatches on A.Sprache exactly as the methods above do, with default covering every
            // unlisted value and null.
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            case 1: {
                                    // The number in the resource name equals Zahl. For example,
                                    // Zahl 8 with "D" returns CAD_CAM_im_Dialog_8_de, the last
                                    // page of the set.
                                    return Properties.Resources.CAD_CAM_im_Dialog_1_de;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_2_de;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_3_de;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_4_de;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_5_de;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_6_de;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_7_de;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_8_de;
                                }
                            // An explicit default that only breaks. It has the same effect as
                            // omitting it: an unlisted number continues to the outer break.
                            default: {
                                    break;
                                }
                        }

                        // Required break, because the inner switch can complete normally for
                        // numbers other than 1 to 8.
                        break;
                    }
                // English pages 1 to 8. These are the same resources that the default branch
                // returns.
                case "GB": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_8_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // French pages 1 to 8. Example: A.Sprache "F" with Zahl 2 returns
                // CAD_CAM_im_Dialog_2_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_1_fr;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_2_fr;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_3_fr;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_4_fr;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_5_fr;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_6_fr;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_7_fr;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_8_fr;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // Covers every A.Sprache that is not exactly "D", "GB" or "F", including null,
                // with the English pages.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.CAD_CAM_im_Dialog_8_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Reached for Zahl outside 1 to 8 in any branch. It returns page 1 of this set in the
            // version named by this resource.
            return Properties.Resources.CAD_CAM_im_Dialog_1_de;
        }

        /// <summary>
        /// Returns one of eight pages for Zahl 1 to 8. Despite the method name, the resources come
        /// from the CADCAMprogrammierung_Dr set, with the page number and the language suffix in
        /// each name. Numbers outside 1 to 8 end at the English page 1.
        /// </summary>
        public static string GetTextAssistentCADCAMDialogDrehen(int Zahl) {
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Zahl maps straight onto the page number. For example, Zahl 6 with
                            // "D" returns CADCAMprogrammierung_Dr_6_de.
                            case 1: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_1_de;
                                }
                            case 2: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_2_de;
                                }
                            case 3: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_3_de;
                                }
                            case 4: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_4_de;
                                }
                            case 5: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_5_de;
                                }
                            case 6: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_6_de;
                                }
                            case 7: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_7_de;
                                }
                            case 8: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_8_de;
                                }
                            // Only breaks, so Zahl 9 or 0 leaves the inner switch and ends at the
                            // last return.
                            default: {
                                    break;
                                }
                        }

                        // Required break. C# allows no fall-through into the next section, and
                        // this section can complete without returning.
                        break;
                    }
                // English pages 1 to 8, repeated unchanged in the default branch for unknown
                // language values.
                case "GB": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_8_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // French pages 1 to 8. Example: A.Sprache "F" with Zahl 1 returns
                // CADCAMprogrammierung_Dr_1_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_1_fr;
                                }
                            case 2: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_2_fr;
                                }
                            case 3: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_3_fr;
                                }
                            case 4: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_4_fr;
                                }
                            case 5: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_5_fr;
                                }
                            case 6: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_6_fr;
                                }
                            case 7: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_7_fr;
                                }
                            case 8: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_8_fr;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // Catches every other A.Sprache value, null included, and serves the English
                // pages.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_5_en;
                                }
                            case 6: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_6_en;
                                }
                            case 7: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_7_en;
                                }
                            case 8: {
                                    return Properties.Resources.CADCAMprogrammierung_Dr_8_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Shared fallback for all branches. An unlisted number returns the English first page
            // whatever language was selected.
            return Properties.Resources.CADCAMprogrammierung_Dr_1_en;
        }

        /// <summary>
        /// Returns one of five NCprogrammierung_Dr pages for Zahl 1 to 5 in the language given by
        /// A.Sprache. Any other number falls back to the English first page at the end.
        /// </summary>
        public static string GetTextAssistentCNCDrehen(int Zahl) {
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Zahl is the page number in the name. For example, Zahl 3 with "D"
                            // returns NCprogrammierung_Dr_3_de.
                            case 1: {
                                    return Properties.Resources.NCprogrammierung_Dr_1_de;
                                }
                            case 2: {
                                    return Properties.Resources.NCprogrammierung_Dr_2_de;
                                }
                            case 3: {
                                    return Properties.Resources.NCprogrammierung_Dr_3_de;
                                }
                            case 4: {
                                    return Properties.Resources.NCprogrammierung_Dr_4_de;
                                }
                            case 5: {
                                    return Properties.Resources.NCprogrammierung_Dr_5_de;
                                }
                            // Only breaks. Zahl 6 and above, 0 and negative values all continue to
                            // the outer break.
                            default: {
                                    break;
                                }
                        }

                        // Required break, for the same reason as in the other page methods: the
                        // inner switch can finish without returning.
                        break;
                    }
                // English pages 1 to 5. The default branch returns the same five resources.
                case "GB": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.NCprogrammierung_Dr_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.NCprogrammierung_Dr_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.NCprogrammierung_Dr_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.NCprogrammierung_Dr_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.NCprogrammierung_Dr_5_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // French pages 1 to 5. Example: A.Sprache "F" with Zahl 5 returns
                // NCprogrammierung_Dr_5_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.NCprogrammierung_Dr_1_fr;
                                }
                            case 2: {
                                    return Properties.Resources.NCprogrammierung_Dr_2_fr;
                                }
                            case 3: {
                                    return Properties.Resources.NCprogrammierung_Dr_3_fr;
                                }
                            case 4: {
                                    return Properties.Resources.NCprogrammierung_Dr_4_fr;
                                }
                            case 5: {
                                    return Properties.Resources.NCprogrammierung_Dr_5_fr;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
                // Taken when A.Sprache is not exactly "D", "GB" or "F". It gives the English
                // pages.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.NCprogrammierung_Dr_1_en;
                                }
                            case 2: {
                                    return Properties.Resources.NCprogrammierung_Dr_2_en;
                                }
                            case 3: {
                                    return Properties.Resources.NCprogrammierung_Dr_3_en;
                                }
                            case 4: {
                                    return Properties.Resources.NCprogrammierung_Dr_4_en;
                                }
                            case 5: {
                                    return Properties.Resources.NCprogrammierung_Dr_5_en;
                                }
                            default: {
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Any number outside 1 to 5 ends here and yields NCprogrammierung_Dr_1_en.
            return Properties.Resources.NCprogrammierung_Dr_1_en;
        }

        /// <summary>
        /// Returns one of seven APD_ texts for Zahl 1 to 7, and the APD_Error text in the same
        /// language for any other number. There is no "GB" label: "GB" and every other value
        /// outside "D" and "F" go through default and use the _en resources. Every path returns
        /// inside the switch, so no return follows it.
        /// </summary>
        public static string GetTextAPD_allgemein(int Zahl) {
            // Only two labels here, "D" and "F". Everything else, including "GB" and null, takes
            // the default branch.
            switch (A.Sprache) {
                // Each inner case returns, and the inner default also returns. This section can
                // therefore never complete normally and needs no break before the next label.
                case "D": {
                        switch (Zahl) {
                            // Example: A.Sprache "D" with Zahl 1 returns APD_Welcome_de, and Zahl
                            // 7 returns APD_SaveAs_de.
                            case 1: {
                                    return Properties.Resources.APD_Welcome_de;
                                }
                            case 2: {
                                    return Properties.Resources.APD_KOSYtype_de;
                                }
                            case 3: {
                                    return Properties.Resources.APD_KOSYsize_de;
                                }
                            case 4: {
                                    return Properties.Resources.APD_IFtype_de;
                                }
                            case 5: {
                                    return Properties.Resources.APD_BAEtype_de;
                                }
                            case 6: {
                                    return Properties.Resources.APD_Save_de;
                                }
                            case 7: {
                                    return Properties.Resources.APD_SaveAs_de;
                                }
                            // Any number other than 1 to 7, such as 0 or 8, gets the German error
                            // text in place of a fallback page.
                            default: {
                                    return Properties.Resources.APD_Error_de;
                                }
                        }
                    }
                // No break precedes this label because the German section above ends in returns on
                // every path, which C# accepts.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.APD_Welcome_fr;
                                }
                            case 2: {
                                    return Properties.Resources.APD_KOSYtype_fr;
                                }
                            case 3: {
                                    return Properties.Resources.APD_KOSYsize_fr;
                                }
                            case 4: {
                                    return Properties.Resources.APD_IFtype_fr;
                                }
                            case 5: {
                                    return Properties.Resources.APD_BAEtype_fr;
                                }
                            case 6: {
                                    return Properties.Resources.APD_Save_fr;
                                }
                            case 7: {
                                    return Properties.Resources.APD_SaveAs_fr;
                                }
                            // French error text for every number outside 1 to 7. Example: "F" with
                            // Zahl 9 returns APD_Error_fr.
                            default: {
                                    return Properties.Resources.APD_Error_fr;
                                }
                        }
                    }
                // Handles "GB", null and every other value except "D" and "F". Example: "GB" with
                // Zahl 2 returns APD_KOSYtype_en.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.APD_Welcome_en;
                                }
                            case 2: {
                                    return Properties.Resources.APD_KOSYtype_en;
                                }
                            case 3: {
                                    return Properties.Resources.APD_KOSYsize_en;
                                }
                            case 4: {
                                    return Properties.Resources.APD_IFtype_en;
                                }
                            case 5: {
                                    return Properties.Resources.APD_BAEtype_en;
                                }
                            case 6: {
                                    return Properties.Resources.APD_Save_en;
                                }
                            case 7: {
                                    return Properties.Resources.APD_SaveAs_en;
                                }
                            // Every path of the method now returns. The end of the method is
                            // therefore unreachable, and C# requires no trailing return.
                            default: {
                                    return Properties.Resources.APD_Error_en;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Returns one of five APD_KOSYtype_ texts for Zahl 1 to 5, and the APD_Error text of the
        /// selected language otherwise. Its structure matches GetTextAPD_allgemein: the labels are
        /// "D", "F" and default, and every path returns inside the switch.
        /// </summary>
        public static string GetTextAPD_KOSYtype(int Zahl) {
            switch (A.Sprache) {
                // The German section returns on every path, so it needs no break, and "GB" goes to
                // default like any unlisted value.
                case "D": {
                        switch (Zahl) {
                            case 1: {
                                    // Zahl 1 to 5 map in order to the KOSY3, KOSY3lowcost, MCS,
                                    // KOSY2 and KOSY1 variants of APD_KOSYtype_. For example, Zahl
                                    // 4 with "D" returns APD_KOSYtype_KOSY2_de.
                                    return Properties.Resources.APD_KOSYtype_KOSY3_de;
                                }
                            case 2: {
                                    return Properties.Resources.APD_KOSYtype_KOSY3lowcost_de;
                                }
                            case 3: {
                                    return Properties.Resources.APD_KOSYtype_MCS_de;
                                }
                            case 4: {
                                    return Properties.Resources.APD_KOSYtype_KOSY2_de;
                                }
                            case 5: {
                                    return Properties.Resources.APD_KOSYtype_KOSY1_de;
                                }
                            // Zahl 0, 6 and negative values return the German error text.
                            default: {
                                    return Properties.Resources.APD_Error_de;
                                }
                        }
                    }
                // French variants in the same order. For example, Zahl 2 with "F" returns
                // APD_KOSYtype_KOSY3lowcost_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.APD_KOSYtype_KOSY3_fr;
                                }
                            case 2: {
                                    return Properties.Resources.APD_KOSYtype_KOSY3lowcost_fr;
                                }
                            case 3: {
                                    return Properties.Resources.APD_KOSYtype_MCS_fr;
                                }
                            case 4: {
                                    return Properties.Resources.APD_KOSYtype_KOSY2_fr;
                                }
                            case 5: {
                                    return Properties.Resources.APD_KOSYtype_KOSY1_fr;
                                }
                            default: {
                                    return Properties.Resources.APD_Error_fr;
                                }
                        }
                    }
                // Serves "GB" and every other value that has no label, using the _en variants and
                // APD_Error_en for unknown numbers.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.APD_KOSYtype_KOSY3_en;
                                }
                            case 2: {
                                    return Properties.Resources.APD_KOSYtype_KOSY3lowcost_en;
                                }
                            case 3: {
                                    return Properties.Resources.APD_KOSYtype_MCS_en;
                                }
                            case 4: {
                                    return Properties.Resources.APD_KOSYtype_KOSY2_en;
                                }
                            case 5: {
                                    return Properties.Resources.APD_KOSYtype_KOSY1_en;
                                }
                            default: {
                                    return Properties.Resources.APD_Error_en;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Maps a three-digit code to an APD_KOSYsize_ text in the language given by A.Sprache,
        /// with APD_Error of that language for any unlisted code. Codes 301 to 315 select names
        /// containing KOSY3, and 201 to 215 select names containing KOSY2. The last two digits pick
        /// the same suffix in both ranges where both exist: 313 and 213 both end in Portal1200.
        /// Codes 1 to 5, such as those used by GetTextAPD_KOSYtype, are not listed here and return
        /// the error text.
        /// </summary>
        public static string GetTextAPD_KOSYsize(int Zahl) {
            // Same three-way dispatch as the other APD methods: "D", "F", and default for "GB" and
            // all other values.
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Example: A.Sprache "D" with 301 returns APD_KOSYsize_KOSY3_A5_de.
                            // The 3xx cases come before the 2xx cases, but label order does not
                            // affect which case matches.
                            case 301: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A5_de;
                                }
                            case 302: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A4_de;
                                }
                            // 303 has no case, so 304 follows 302, and 305 is also absent. Both
                            // 303 and 305 return APD_Error, while 203 and 205 do have cases in the
                            // 2xx range.
                            case 304: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A3_de;
                                }
                            case 306: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A3massive_long_de;
                                }
                            case 307: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A1emc_de;
                                }
                            case 308: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A1massive_de;
                                }
                            case 309: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_PortalA1_de;
                                }
                            case 310: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal300_de;
                                }
                            case 311: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal600_de;
                                }
                            case 312: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal900_de;
                                }
                            case 313: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal1200_de;
                                }
                            case 314: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_PortalCustom_de;
                                }
                            case 315: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_custom_de;
                                }
                            // Start of the 2xx range. C# rejects a duplicate case label at compile
                            // time, so a new code must differ from every code already in this
                            // inner switch.
                            case 201: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A5_de;
                                }
                            case 202: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A4_de;
                                }
                            // 203 and 205 return the A4massive and A3massive KOSY2 texts. These
                            // have no 3xx counterpart in this switch.
                            case 203: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A4massive_de;
                                }
                            case 204: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3_de;
                                }
                            case 205: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3massive_de;
                                }
                            case 206: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3massive_long_de;
                                }
                            case 207: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A1emc_de;
                                }
                            case 208: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A1massive_de;
                                }
                            case 209: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_PortalA1_de;
                                }
                            case 210: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal300_de;
                                }
                            case 211: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal600_de;
                                }
                            case 212: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal900_de;
                                }
                            case 213: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal1200_de;
                                }
                            case 214: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_PortalCustom_de;
                                }
                            case 215: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_custom_de;
                                }
                            // Any code outside the listed 2xx and 3xx values, 0 included, returns
                            // the German error text.
                            default: {
                                    return Properties.Resources.APD_Error_de;
                                }
                        }
                    }
                // French texts for the same set of codes. Example: "F" with 210 returns
                // APD_KOSYsize_KOSY2_Portal300_fr.
                case "F": {
                        switch (Zahl) {
                            case 301: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A5_fr;
                                }
                            case 302: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A4_fr;
                                }
                            case 304: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A3_fr;
                                }
                            case 306: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A3massive_long_fr;
                                }
                            case 307: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A1emc_fr;
                                }
                            case 308: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A1massive_fr;
                                }
                            case 309: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_PortalA1_fr;
                                }
                            case 310: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal300_fr;
                                }
                            case 311: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal600_fr;
                                }
                            case 312: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal900_fr;
                                }
                            case 313: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal1200_fr;
                                }
                            case 314: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_PortalCustom_fr;
                                }
                            case 315: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_custom_fr;
                                }
                            case 201: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A5_fr;
                                }
                            case 202: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A4_fr;
                                }
                            case 203: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A4massive_fr;
                                }
                            case 204: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3_fr;
                                }
                            case 205: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3massive_fr;
                                }
                            case 206: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3massive_long_fr;
                                }
                            case 207: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A1emc_fr;
                                }
                            case 208: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A1massive_fr;
                                }
                            case 209: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_PortalA1_fr;
                                }
                            case 210: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal300_fr;
                                }
                            case 211: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal600_fr;
                                }
                            case 212: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal900_fr;
                                }
                            case 213: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal1200_fr;
                                }
                            case 214: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_PortalCustom_fr;
                                }
                            case 215: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_custom_fr;
                                }
                            default: {
                                    return Properties.Resources.APD_Error_fr;
                                }
                        }
                    }
                // Used for "GB" and every value without a label. Example: "GB" with 315 returns
                // APD_KOSYsize_KOSY3_custom_en.
                default: {
                        switch (Zahl) {
                            case 301: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A5_en;
                                }
                            case 302: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A4_en;
                                }
                            case 304: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A3_en;
                                }
                            case 306: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A3massive_long_en;
                                }
                            case 307: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A1emc_en;
                                }
                            case 308: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_A1massive_en;
                                }
                            case 309: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_PortalA1_en;
                                }
                            case 310: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal300_en;
                                }
                            case 311: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal600_en;
                                }
                            case 312: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal900_en;
                                }
                            case 313: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_Portal1200_en;
                                }
                            case 314: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_PortalCustom_en;
                                }
                            case 315: {
                                    return Properties.Resources.APD_KOSYsize_KOSY3_custom_en;
                                }
                            case 201: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A5_en;
                                }
                            case 202: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A4_en;
                                }
                            case 203: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A4massive_en;
                                }
                            case 204: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3_en;
                                }
                            case 205: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3massive_en;
                                }
                            case 206: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A3massive_long_en;
                                }
                            case 207: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A1emc_en;
                                }
                            case 208: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_A1massive_en;
                                }
                            case 209: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_PortalA1_en;
                                }
                            case 210: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal300_en;
                                }
                            case 211: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal600_en;
                                }
                            case 212: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal900_en;
                                }
                            case 213: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_Portal1200_en;
                                }
                            case 214: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_PortalCustom_en;
                                }
                            case 215: {
                                    return Properties.Resources.APD_KOSYsize_KOSY2_custom_en;
                                }
                            // English error text for unlisted codes. Because every path returns,
                            // the method needs no statement after the switch.
                            default: {
                                    return Properties.Resources.APD_Error_en;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Returns one of two APD_IFtype_ texts for Zahl 1 or 2, and the APD_Error text of the
        /// selected language for anything else. The labels are "D", "F" and default, as in the
        /// other APD methods.
        /// </summary>
        public static string GetTextAPD_IFtype(int Zahl) {
            switch (A.Sprache) {
                case "D": {
                        switch (Zahl) {
                            // Zahl 1 gives the IF6 text and Zahl 2 the IF5Master128 text. For
                            // example, Zahl 2 with "D" returns APD_IFtype_IF5Master128_de.
                            case 1: {
                                    return Properties.Resources.APD_IFtype_IF6_de;
                                }
                            case 2: {
                                    return Properties.Resources.APD_IFtype_IF5Master128_de;
                                }
                            // 0, 3 or any other value returns the German error text, so the method
                            // never falls out of the switch.
                            default: {
                                    return Properties.Resources.APD_Error_de;
                                }
                        }
                    }
                // No break is needed before this label because the German section returns on every
                // path.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.APD_IFtype_IF6_fr;
                                }
                            case 2: {
                                    return Properties.Resources.APD_IFtype_IF5Master128_fr;
                                }
                            default: {
                                    return Properties.Resources.APD_Error_fr;
                                }
                        }
                    }
                // "GB" and all other values get the _en texts. Zahl 1 returns APD_IFtype_IF6_en.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.APD_IFtype_IF6_en;
                                }
                            case 2: {
                                    return Properties.Resources.APD_IFtype_IF5Master128_en;
                                }
                            default: {
                                    return Properties.Resources.APD_Error_en;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Returns one of four texts for Zahl 1 to 4. The German resources have no suffix, the
        /// French ones end in _fr, and the default branch's end in _e. Zahl 1 gives the
        /// Druckvorbereitung text, and Zahl 2 to 4 give DruckDateiErzeugen_1 to _3, so the resource
        /// number is Zahl minus one. Any other number returns the Druckvorbereitung text of the
        /// selected language.
        /// </summary>
        public static string GetTextAssistent(int Zahl) {
            // Only "D" and "F" have labels. "GB" and every other value, null included, land in
            // default and use the _e resources.
            switch (A.Sprache) {
                // German section: every path returns, so no break is needed before the next label.
                case "D": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Druckvorbereitung;
                                }
                            // Zahl 2 maps to DruckDateiErzeugen_1. For example, Zahl 4 with "D"
                            // returns DruckDateiErzeugen_3.
                            case 2: {
                                    return Properties.Resources.DruckDateiErzeugen_1;
                                }
                            case 3: {
                                    return Properties.Resources.DruckDateiErzeugen_2;
                                }
                            case 4: {
                                    return Properties.Resources.DruckDateiErzeugen_3;
                                }
                            // An unlisted number, such as 0 or 5, returns the same text as Zahl 1,
                            // so the caller cannot tell the two apart.
                            default: {
                                    return Properties.Resources.Druckvorbereitung;
                                }
                        }
                    }
                // French texts with the same offset. For example, Zahl 3 with "F" returns
                // DruckDateiErzeugen_2_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Druckvorbereitung_fr;
                                }
                            case 2: {
                                    return Properties.Resources.DruckDateiErzeugen_1_fr;
                                }
                            case 3: {
                                    return Properties.Resources.DruckDateiErzeugen_2_fr;
                                }
                            case 4: {
                                    return Properties.Resources.DruckDateiErzeugen_3_fr;
                                }
                            default: {
                                    return Properties.Resources.Druckvorbereitung_fr;
                                }
                        }
                    }
                // Covers "GB" and all unlabeled values with the _e resources. Example: Zahl 2
                // returns DruckDateiErzeugen_1_e.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources.Druckvorbereitung_e;
                                }
                            case 2: {
                                    return Properties.Resources.DruckDateiErzeugen_1_e;
                                }
                            case 3: {
                                    return Properties.Resources.DruckDateiErzeugen_2_e;
                                }
                            case 4: {
                                    return Properties.Resources.DruckDateiErzeugen_3_e;
                                }
                            // Unknown numbers get Druckvorbereitung_e, the same resource as Zahl 1
                            // in this branch.
                            default: {
                                    return Properties.Resources.Druckvorbereitung_e;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Returns one of eleven M3DS texts for Zahl 1 to 11 in the language given by A.Sprache.
        /// The labels are "D", "F" and default, so "GB" gets the _en resources. Any other number
        /// returns a fixed literal that is the same in all three branches and does not come from
        /// the resources.
        /// </summary>
        public static string GetTextAssistentScan3D(int Zahl) {
            switch (A.Sprache) {
                // The German section returns on every path, including its default, so it needs no
                // break.
                case "D": {
                        switch (Zahl) {
                            // The numeric prefix in each resource name is not Zahl minus one. Zahl
                            // 1 uses the _00_ name, and Zahl 2 and 3 both use _01_ names, ending
                            // in Aufbau and Aufbau_rechts.
                            case 1: {
                                    return Properties.Resources._00_M3DS_Methoden_de;
                                }
                            case 2: {
                                    return Properties.Resources._01_M3DS_Aufbau_de;
                                }
                            case 3: {
                                    return Properties.Resources._01_M3DS_Aufbau_rechts_de;
                                }
                            case 4: {
                                    return Properties.Resources._02_M3DS_JustageBild_de;
                                }
                            case 5: {
                                    return Properties.Resources._03_M3DS_JustageWinkel_de;
                                }
                            case 6: {
                                    return Properties.Resources._04_M3DS_0Grad_ReferenzenErmittelnMeth3_de;
                                }
                            // Zahl 6 and 7 return the 0Grad and 45Grad ReferenzenErmittelnMeth3
                            // texts, carrying prefixes _04_ and _05_. Zahl 8 and 9 continue with
                            // _06_ and _07_.
                            case 7: {
                                    return Properties.Resources._05_M3DS_45Grad_ReferenzenErmittelnMeth3_de;
                                }
                            case 8: {
                                    return Properties.Resources._06_M3DS_BildSpeichernMeth3_de;
                                }
                            case 9: {
                                    return Properties.Resources._07_M3DS_AuswertungMeth3_de;
                                }
                            case 10: {
                                    return Properties.Resources._08_M3DS_Abschluss_de;
                                }
                            // Zahl 11 comes after the _08_ text of Zahl 10 but returns a _02_
                            // name, JustageBildMeth5. The order of Zahl therefore does not follow
                            // the prefixes.
                            case 11: {
                                    return Properties.Resources._02_M3DS_JustageBildMeth5_de;
                                }
                            // Returns the literal instead of a resource, so 0, 12 or a negative
                            // Zahl yields this same untranslated text.
                            default: {
                                    return "FEHLER IN GetTextAssistentScan3D()";
                                }
                        }
                    }
                // French texts for Zahl 1 to 11. Example: "F" with Zahl 4 returns
                // _02_M3DS_JustageBild_fr.
                case "F": {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources._00_M3DS_Methoden_fr;
                                }
                            case 2: {
                                    return Properties.Resources._01_M3DS_Aufbau_fr;
                                }
                            case 3: {
                                    return Properties.Resources._01_M3DS_Aufbau_rechts_fr;
                                }
                            case 4: {
                                    return Properties.Resources._02_M3DS_JustageBild_fr;
                                }
                            case 5: {
                                    return Properties.Resources._03_M3DS_JustageWinkel_fr;
                                }
                            case 6: {
                                    return Properties.Resources._04_M3DS_0Grad_ReferenzenErmittelnMeth3_fr;
                                }
                            case 7: {
                                    return Properties.Resources._05_M3DS_45Grad_ReferenzenErmittelnMeth3_fr;
                                }
                            case 8: {
                                    return Properties.Resources._06_M3DS_BildSpeichernMeth3_fr;
                                }
                            case 9: {
                                    return Properties.Resources._07_M3DS_AuswertungMeth3_fr;
                                }
                            case 10: {
                                    return Properties.Resources._08_M3DS_Abschluss_fr;
                                }
                            case 11: {
                                    return Properties.Resources._02_M3DS_JustageBildMeth5_fr;
                                }
                            default: {
                                    // The French branch returns the identical literal for unknown
                                    // numbers, so this text is not localized.
                                    return "FEHLER IN GetTextAssistentScan3D()";
                                }
                        }
                    }
                // Used for "GB", null and every other value without a label. Example: Zahl 10
                // returns _08_M3DS_Abschluss_en.
                default: {
                        switch (Zahl) {
                            case 1: {
                                    return Properties.Resources._00_M3DS_Methoden_en;
                                }
                            case 2: {
                                    return Properties.Resources._01_M3DS_Aufbau_en;
                                }
                            case 3: {
                                    return Properties.Resources._01_M3DS_Aufbau_rechts_en;
                                }
                            case 4: {
                                    return Properties.Resources._02_M3DS_JustageBild_en;
                                }
                            case 5: {
                                    return Properties.Resources._03_M3DS_JustageWinkel_en;
                                }
                            case 6: {
                                    return Properties.Resources._04_M3DS_0Grad_ReferenzenErmittelnMeth3_en;
                                }
                            case 7: {
                                    return Properties.Resources._05_M3DS_45Grad_ReferenzenErmittelnMeth3_en;
                                }
                            case 8: {
                                    return Properties.Resources._06_M3DS_BildSpeichernMeth3_en;
                                }
                            case 9: {
                                    return Properties.Resources._07_M3DS_AuswertungMeth3_en;
                                }
                            case 10: {
                                    return Properties.Resources._08_M3DS_Abschluss_en;
                                }
                            case 11: {
                                    return Properties.Resources._02_M3DS_JustageBildMeth5_en;
                                }
                            // The last inner default also returns. Every path of the method
                            // therefore ends in a return and no statement follows the switch.
                            default: {
                                    return "FEHLER IN GetTextAssistentScan3D()";
                                }
                        }
                    }
            }
        }
    }
}
