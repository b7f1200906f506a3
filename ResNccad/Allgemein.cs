/*
 * Maps integer codes to bitmap images held in Properties.Resources, with one static lookup per
 * picture group: dialog pictures, hint pictures, start pictures, two icon states, two
 * manual-control pictures, the EasyRunSTL set and milling-tool outlines. Each method is a single
 * switch on its Zahl argument and shares no state with the others, so they can be called in any
 * order. An unlisted code does not take a separate error path; it falls back to a fixed image,
 * Dummy in four groups and the code-1 image in the other three. The tool lookup alone copies its
 * resource into a new Bitmap and turns magenta pixels transparent.
 */
using System.Drawing;
using DAT;

namespace ResNccad
{
    /// <summary>
    /// Holds only static lookups and no fields, so no instance is needed and the code passed in is
    /// the only input each method reads.
    /// </summary>
    public class Allgemein
    {


        /// <summary>
        /// Returns the dialog picture for codes 1 to 52; each number is a fixed key, so renumbering
        /// a case changes the image every caller passing that number receives. A code outside 1 to
        /// 52, including 0 and negative values, gets Dummy, which is also what code 42 returns.
        /// </summary>
        public static Image GetImageDialogbilder(int Zahl)
        {
            switch (Zahl)
            {
                // Codes 1 and 2 are the two Bogen pictures and 3 and 4 the two Gerade pictures,
                // with the Fraesen variant on the odd code and the Drehen variant on the even one.
                case 1:
                    return Properties.Resources.Dialogbild_Fraesen_BogenW;

                case 2:
                    return Properties.Resources.Dialogbild_Drehen_Bogen;

                case 3:
                    return Properties.Resources.Dialogbild_Fraesen_GeradeW;

                case 4:
                    return Properties.Resources.Dialogbild_Drehen_Gerade;

                case 5:
                    return Properties.Resources.Hilfsbilder_b180_h100_Kreis;

                case 6:
                    return Properties.Resources.Dialogbild_Fraesen_Langloch;

                case 7:
                    return Properties.Resources.Hilfsbilder_b180_h100_Polygon;

                case 8:
                    return Properties.Resources.Hilfsbilder_b180_h100_Drehen_Polygon;

                case 9:
                    return Properties.Resources.Hilfsbilder_b180_h100_Punkt;

                case 10:
                    return Properties.Resources.Hilfsbilder_b180_h100_Punkte_P1P2P3;

                case 11:
                    return Properties.Resources.Hilfsbilder_b180_h100_Rechteck;

                // The Gravurtext pictures sit at codes 12, 35, 36 and 52, which are not
                // contiguous, so a range test on the code will not pick out all of them.
                case 12:
                    return Properties.Resources.Hilfsbilder_b180_h100_Gravurtext_einzeilig;

                // Codes 13 to 16 alternate plain and _mit_Kopie Spiegeln pictures, Horizontal
                // first: odd codes give the plain picture and even codes the one with copy.
                case 13:
                    return Properties.Resources.Hilfsbilder_b180_h100_Spiegeln_Horizontal;

                case 14:
                    return Properties.Resources.Hilfsbilder_b180_h100_Spiegeln_Horizontal_mit_Kopie;

                case 15:
                    return Properties.Resources.Hilfsbilder_b180_h100_Spiegeln_Vertikal;

                case 16:
                    return Properties.Resources.Hilfsbilder_b180_h100_Spiegeln_Vertikal_mit_Kopie;

                case 17:
                    return Properties.Resources.Hilfsbilder_b180_h100_Verschieben_Kopieren;

                // Codes 18 to 21 return the four Bemassung pictures in the order Horizontal,
                // Radius, Schraeg, Vertikal.
                case 18:
                    return Properties.Resources.Hilfsbilder_b180_h100_Bemassung_Horizontal;

                case 19:
                    return Properties.Resources.Hilfsbilder_b180_h100_Bemassung_Radius;

                case 20:
                    return Properties.Resources.Hilfsbilder_b180_h100_Bemassung_Schraeg;

                case 21:
                    return Properties.Resources.Hilfsbilder_b180_h100_Bemassung_Vertikal;

                case 22:
                    return Properties.Resources.Hilfsbilder_b180_h100_Drehen;

                // Codes 23 to 30 follow the numbering inside the resource names, so code 22 + n
                // returns Linienart_n; for example, code 26 gives Linienart_4_Mitte.
                case 23:
                    return Properties.Resources.Linienart_1_Ausgezogen;

                case 24:
                    return Properties.Resources.Linienart_2_Gestrichelt;

                case 25:
                    return Properties.Resources.Linienart_3_Verdeckt;

                case 26:
                    return Properties.Resources.Linienart_4_Mitte;

                case 27:
                    return Properties.Resources.Linienart_5_Punkt;

                case 28:
                    return Properties.Resources.Linienart_6_Strichpunkt;

                case 29:
                    return Properties.Resources.Linienart_7_Rand;

                case 30:
                    return Properties.Resources.Linienart_8_Getrennt;

                // The line widths continue that sequence: code 30 + n returns Linienbreite_n, so
                // 32 gives Linienbreite_2_Mittel and 33 the last of the three.
                case 31:
                    return Properties.Resources.Linienbreite_1_Fein;

                case 32:
                    return Properties.Resources.Linienbreite_2_Mittel;

                case 33:
                    return Properties.Resources.Linienbreite_3_Dick;

                case 34:
                    return Properties.Resources.Hilfsbilder_b180_h100_Konstruktionspunkt_Verschieben;

                case 35:
                    return Properties.Resources.Hilfsbilder_b180_h100_Gravurtext_mehrzeilig;

                case 36:
                    return Properties.Resources.Hilfsbilder_b180_h100_Gravurtext_True;

                case 37:
                    return Properties.Resources.Dialogbild_Drehen_GewindeAu;

                case 38:
                    return Properties.Resources.Dialogbild_Drehen_GewindeIn;

                case 39:
                    return Properties.Resources.Dialogbild_Drehen_Abstechen;

                case 40:
                    return Properties.Resources.Dialogbild_Drehen_AusspannP;

                case 41:
                    return Properties.Resources.Dialogbild_Fraesen_Ausspann;

                // Code 42 returns Dummy explicitly, so by the image alone a caller cannot tell it
                // apart from an unlisted code.
                case 42:
                    return Properties.Resources.Dummy;

                case 43:
                    return Properties.Resources.Dialogbild_Fr_Zahnrad_Neutr;

                case 44:
                    return Properties.Resources.Dialogbild_Fraesen_Gewinde;

                case 45:
                    return Properties.Resources.Dialogbild_Fraesen_KurveApp;

                case 46:
                    return Properties.Resources.Dialogbild_Fraesen_KurveInt;

                case 47:
                    return Properties.Resources.Dialogbild_Fraes_TangenteO;

                case 48:
                    return Properties.Resources.Dialogbild_Fraes_TangInnO;

                case 49:
                    return Properties.Resources.Dialogbild_Fraes_TangAussO;

                case 50:
                    return Properties.Resources.Dialogbild_Fraes_3Dpoly;

                case 51:
                    return Properties.Resources.Dialogbild_Fraes_EllipseH;

                case 52:
                    return Properties.Resources.Hilfsbilder_b180_h100_GravurtextAmBogen;

                // Any code not listed above, for example 0 or 53, lands here and gets the same
                // Dummy image as code 42.
                default:
                    return Properties.Resources.Dummy;
            }
        }


        /// <summary>
        /// Returns the hint picture for codes 1 to 88; 0, negative values and anything above 88 get
        /// Dummy, as does code 37. Some codes share one image: 28 and 29 both return
        /// Bahnkorrektur_Aussen, and 33, 34 and 35 all return Werkzeug_Bohrer, so an image cannot
        /// always be mapped back to a single code.
        /// </summary>
        public static Image GetImageHinweisbilder(int Zahl)
        {
            switch (Zahl)
            {
                // Codes 1 to 6 return the six BAE_ pictures.
                case 1:
                    return Properties.Resources.BAE_Cachse;

                case 2:
                    return Properties.Resources.BAE_HpCachse;

                case 3:
                    return Properties.Resources.BAE_Universal;

                case 4:
                    return Properties.Resources.BAE_Osada;

                case 5:
                    return Properties.Resources.BAE_SF;

                case 6:
                    return Properties.Resources.BAE_DR;

                case 7:
                    return Properties.Resources.Spindeldrehzahl;

                case 8:
                    return Properties.Resources.Werkzeug_Durchmesser;

                case 9:
                    return Properties.Resources.Vorschub_XY;

                case 10:
                    return Properties.Resources.Vorschub_Z;

                case 11:
                    return Properties.Resources.Tiefe_Ges;

                case 12:
                    return Properties.Resources.Tiefe_Teil;

                case 13:
                    return Properties.Resources.Uebermass;

                case 14:
                    return Properties.Resources.Aufmass;

                case 15:
                    return Properties.Resources.Drehkontur_Aussen;

                case 16:
                    return Properties.Resources.Drehkontur_Plan;

                case 17:
                    return Properties.Resources.Gewindedrehen_Aussen;

                case 18:
                    return Properties.Resources.Drehkontur_Innen;

                case 19:
                    return Properties.Resources.Einzelteil;

                case 20:
                    return Properties.Resources.Bohren;

                case 21:
                    return Properties.Resources.Sackloch_Rechteck;

                case 22:
                    return Properties.Resources.Bahn_offen;

                case 23:
                    return Properties.Resources.Bahn_geschlossen;

                // Codes 24 to 28 cover the Bahnkorrektur pictures in the order Keine, Rechts,
                // Links, Innen, Aussen.
                case 24:
                    return Properties.Resources.Bahnkorrektur_Keine;

                case 25:
                    return Properties.Resources.Bahnkorrektur_Rechts;

                case 26:
                    return Properties.Resources.Bahnkorrektur_Links;

                case 27:
                    return Properties.Resources.Bahnkorrektur_Innen;

                case 28:
                    return Properties.Resources.Bahnkorrektur_Aussen;

                case 29:
                    return Properties.Resources.Bahnkorrektur_Aussen;

                case 30:
                    return Properties.Resources.Werkzeug_Schaftfraeser;

                case 31:
                    return Properties.Resources.Werkzeug_Kugelfraeser;

                case 32:
                    return Properties.Resources.Werkzeug_Gravierstichel;

                case 33:
                    return Properties.Resources.Werkzeug_Bohrer;

                case 34:
                    return Properties.Resources.Werkzeug_Bohrer;

                case 35:
                    return Properties.Resources.Werkzeug_Bohrer;

                case 36:
                    return Properties.Resources.Sackloch_Kreis;

                case 37:
                    return Properties.Resources.Dummy;

                case 38:
                    return Properties.Resources.Drehen_Vorschub;

                case 39:
                    return Properties.Resources.Drehen_Teilzustellung;

                case 40:
                    return Properties.Resources.Drehen_Werkzeug;

                case 41:
                    return Properties.Resources.Drehen_Bahnkorrektur;

                // Codes 42 to 47 return the six pictures whose resource names carry a DIN number:
                // three Seitenstahl or Einstechstahl, one Bohrstahl and the outer and inner
                // Gewindestahl.
                case 42:
                    return Properties.Resources.Seitenstahl_DIN_4980L;

                case 43:
                    return Properties.Resources.Seitenstahl_DIN_4987;

                case 44:
                    return Properties.Resources.Gewindestahl_Aussen_DIN282;

                case 45:
                    return Properties.Resources.Einstechstahl_DIN4981R;

                case 46:
                    return Properties.Resources.Bohrstahl_DIN_4974R;

                case 47:
                    return Properties.Resources.Gewindestahl_Innen_DIN283;

                case 48:
                    return Properties.Resources.Drehen_rechts_links;

                case 49:
                    return Properties.Resources.Drehen_links_rechts;

                case 50:
                    return Properties.Resources.Plandrehen_Aussen_Innen;

                case 51:
                    return Properties.Resources.Plandrehen_Innen_Aussen;

                case 52:
                    return Properties.Resources.Gewindedrehen_Innen;

                // Codes 53 to 58 follow the numbering in the resource names, so code 52 + n
                // returns MS_Aufspann_n; code 55 gives MS_Aufspann_3.
                case 53:
                    return Properties.Resources.MS_Aufspann_1;

                case 54:
                    return Properties.Resources.MS_Aufspann_2;

                case 55:
                    return Properties.Resources.MS_Aufspann_3;

                case 56:
                    return Properties.Resources.MS_Aufspann_4;

                case 57:
                    return Properties.Resources.MS_Aufspann_5;

                case 58:
                    return Properties.Resources.MS_Aufspann_6;

                case 59:
                    return Properties.Resources.Hinweisbild_Drehen_Schlichthoehe;

                case 60:
                    return Properties.Resources.Drehen_AbstechRechts;

                case 61:
                    return Properties.Resources.Drehen_AbstechLinks;

                // Codes 62 to 69 are the Hinweisb_DrFr_ set and 70 to 76 the Hinweisb_Fr_ set;
                // codes 80 and 81 add two more Hinweisb_Fr_ pictures outside that run.
                case 62:
                    return Properties.Resources.Hinweisb_DrFr_DrehHinten;

                case 63:
                    return Properties.Resources.Hinweisb_DrFr_DrehVorne;

                case 64:
                    return Properties.Resources.Hinweisb_DrFr_DrehzSchlicht;

                case 65:
                    return Properties.Resources.Hinweisb_DrFr_DrehzSchrupp;

                case 66:
                    return Properties.Resources.Hinweisb_DrFr_StartHoehe;

                case 67:
                    return Properties.Resources.Hinweisb_DrFr_StartWinkel;

                case 68:
                    return Properties.Resources.Hinweisb_DrFr_WinkelAnzahl;

                case 69:
                    return Properties.Resources.Hinweisb_DrFr_WinkelVersatz;

                case 70:
                    return Properties.Resources.Hinweisb_Fr_GegenUhrzeigerS;

                case 71:
                    return Properties.Resources.Hinweisb_Fr_HelixUeberlappu;

                case 72:
                    return Properties.Resources.Hinweisb_Fr_SichAbstand;

                case 73:
                    return Properties.Resources.Hinweisb_Fr_StartHoehe;

                case 74:
                    return Properties.Resources.Hinweisb_Fr_TascheWinkel;

                case 75:
                    return Properties.Resources.Hinweisb_Fr_UeberlFaktor;

                case 76:
                    return Properties.Resources.Hinweisb_Fr_UhrzeigerSinn;

                case 77:
                    return Properties.Resources.Hinweisbild_DrehFraes_Schli;
                case 78:
                    return Properties.Resources.Hinweisbild_DrehFraes_Fx;

                case 79:
                    return Properties.Resources.Hinweisbild_Drehen_00;

                case 80:
                    return Properties.Resources.Hinweisb_Fr_TascheKontPar;

                case 81:
                    return Properties.Resources.Hinweisb_Fr_TascheWinkPar;
                // Codes 82 to 84 return the three BohrZyklus pictures in the order Kein, Kurz,
                // Rueckzug.
                case 82:
                    return Properties.Resources.BohrZyklus_Kein;
                case 83:
                    return Properties.Resources.BohrZyklus_Kurz;
                case 84:
                    return Properties.Resources.BohrZyklus_Rueckzug;
                case 85:
                    return Properties.Resources.Drehen_Hauptspindel_Ein;
                case 86:
                    return Properties.Resources.Drehen_Hauptspindel_EinSpg;
                case 87:
                    return Properties.Resources.MAX_Logo_Print;
                case 88:
                    return Properties.Resources.KOSY;
                // Any code not listed, such as 0 or 89, gets Dummy, the same image as code 37.
                default:
                    return Properties.Resources.Dummy;
            }
        }


        /// <summary>
        /// Returns the start picture for codes 1 to 13. Any other code falls back to CAD_CAM_NEU,
        /// which is also the code-1 image, so an out-of-range code cannot be told apart from code 1
        /// by its result.
        /// </summary>
        public static Image GetImageAnwendungsbilder(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.CAD_CAM_NEU;

                case 2:
                    return Properties.Resources.CNC_NEU;

                case 3:
                    return Properties.Resources.CAD_NEU;

                case 4:
                    return Properties.Resources.CAD_CAM_Oeffnen;

                case 5:
                    return Properties.Resources.CNC_Oeffnen;

                case 6:
                    return Properties.Resources.Drehen_Neu;

                case 7:
                    return Properties.Resources.STL_x300_y180;

                case 8:
                    return Properties.Resources.Drehen_Oeffnen;

                case 9:
                    return Properties.Resources.Nebene_Nah;

                case 10:
                    return Properties.Resources.QuickUndSimple_Nah;

                case 11:
                    return Properties.Resources.DrehenUndFraesen;

                case 12:
                    return Properties.Resources.DXFimport;

                case 13:
                    return Properties.Resources.Drehen_DXF_Import1;

                default:
                    return Properties.Resources.CAD_CAM_NEU;
            }
        }


        /// <summary>
        /// Two-state lookup: code 2 gives Konstruktionsfang_EIN, and every other value, 1 included,
        /// gives Konstruktionsfang_AUS, so any value except 2 shows the AUS picture.
        /// </summary>
        public static Image GetImageIcons(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.Konstruktionsfang_AUS;
                case 2:
                    return Properties.Resources.Konstruktionsfang_EIN;

                default:
                    return Properties.Resources.Konstruktionsfang_AUS;
            }
        }


        /// <summary>
        /// Code 2 returns the b_g_Handrad picture; 1 and every other value return
        /// i_CursorTasten_1_grey_03.
        /// </summary>
        public static Image GetImageHandsteuerung(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.i_CursorTasten_1_grey_03;

                case 2:
                    return Properties.Resources.b_g_Handrad_1_4;

                default:
                    return Properties.Resources.i_CursorTasten_1_grey_03;
            }
        }


        /// <summary>
        /// Returns one of nine EasyRunSTL pictures: 1 to 3 the Bearb_Mat images, 4 Bearb_WerkzSet,
        /// 5 the Bearb_Bsp image, 6 and 7 the two Simul_ images, and 8 and 9 across and along. Any
        /// other code gives Dummy.
        /// </summary>
        public static Image GetImageEasyRunSTL(int Zahl)
        {
            switch (Zahl)
            {
                case 1:
                    return Properties.Resources.Bearb_MatWeich_160x80;

                case 2:
                    return Properties.Resources.Bearb_MatMittel_160x80;

                case 3:
                    return Properties.Resources.Bearb_MatHart_160x80;

                case 4:
                    return Properties.Resources.Bearb_WerkzSet_160x80;

                case 5:
                    return Properties.Resources.Bearb_BspSchiffliXYZ_200x12;

                case 6:
                    return Properties.Resources.Simul_Freiformteil_160x80;

                case 7:
                    return Properties.Resources.Simul_Maschinenbauteil_160x;

                case 8:
                    return Properties.Resources.across;

                case 9:
                    return Properties.Resources.along;

                default:
                    return Properties.Resources.Dummy;
            }
        }


        /// <summary>
        /// Returns a milling-tool outline for codes 1 to 33 as a new Bitmap with magenta made
        /// transparent. Codes are grouped by tool family, and within each family the _Zylindrisch
        /// variants come before the _ZylinderKonus ones. For example, 12 to 14 are the
        /// Konusfraeser_Zylindrisch outlines and 15 to 17 the Konusfraeser_ZylinderKonus ones, each
        /// ordered Flach, Gerundet, Kugel.
        /// </summary>
        public static Image GetImageToolMill(int Zahl)
        {
            // Starting from a Dummy copy means codes 34 and 35, and any unlisted value, still
            // reach the transparency step and return an image, because the switch has no default
            // branch.
            Bitmap bm2 = new Bitmap(Properties.Resources.Dummy);

            switch (Zahl)
            {
                case 1:
                    bm2 = new Bitmap(Properties.Resources.Schaftfraeser_Zylindrisch);
                    break;

                case 2:
                    bm2 = new Bitmap(Properties.Resources.Schaftfraeser_ZylinderKonus);
                    break;

                case 3:
                    bm2 = new Bitmap(Properties.Resources.Vollradienfraeser_Zylindrisch);
                    break;

                case 4:
                    bm2 = new Bitmap(Properties.Resources.Vollradienfraeser_ZylinderKonus);
                    break;

                case 5:
                    bm2 = new Bitmap(Properties.Resources.Radienfraeser_Zylindrisch);
                    break;

                case 6:
                    bm2 = new Bitmap(Properties.Resources.Radienfraeser_ZylinderKonus);
                    break;

                case 7:
                    bm2 = new Bitmap(Properties.Resources.Kugelfraser_Zylindrisch);
                    break;

                case 8:
                    bm2 = new Bitmap(Properties.Resources.Kugelfraeser_ZylinderKonus);
                    break;

                case 9:
                    // Codes 9 to 11 are the only family with three variants and no ZylinderKonus
                    // form: Flach, Gerundet and Kugel T-Nutenfraeser.
                    bm2 = new Bitmap(Properties.Resources.TNutenfraeser_Flach);
                    break;

                case 10:
                    bm2 = new Bitmap(Properties.Resources.TNutenfraeser_Gerundet);
                    break;

                case 11:
                    bm2 = new Bitmap(Properties.Resources.TNutenfraeser_Kugel);
                    break;

                case 12:
                    bm2 = new Bitmap(Properties.Resources.Konusfraeser_Zylindrisch_Flach);
                    break;

                case 13:
                    bm2 = new Bitmap(Properties.Resources.Konusfraeser_Zylindrisch_Gerundet);
                    break;

                case 14:
                    bm2 = new Bitmap(Properties.Resources.Konusfraeser_Zylindrisch_Kugel);
                    break;

                case 15:
                    bm2 = new Bitmap(Properties.Resources.Konusfraeser_ZylinderKonus_Flach);
                    break;

                case 16:
                    bm2 = new Bitmap(Properties.Resources.Konusfraeser_ZylinderKonus_Gerundet);
                    break;

                case 17:
                    bm2 = new Bitmap(Properties.Resources.Konusfraeser_ZylinderKonus_Kugel);
                    break;

                case 18:
                    // Codes 18 to 21 are the Schwalbenschwanzfraeser outlines, which have no Kugel
                    // variant, so this family has four codes where the Konus and Fasen families
                    // have six.
                    bm2 = new Bitmap(Properties.Resources.Schwalbenschwanzfraeser_Zylindrisch_Flach);
                    break;

                case 19:
                    bm2 = new Bitmap(Properties.Resources.Schwalbenschwanzfraeser_Zylindrisch_Gerundet);
                    break;

                case 20:
                    bm2 = new Bitmap(Properties.Resources.Schwalbenschwanzfraeser_ZylinderKonus_Flach);
                    break;

                case 21:
                    bm2 = new Bitmap(Properties.Resources.Schwalbenschwanzfraeser_ZylinderKonus_Gerundet);
                    break;

                case 22:
                    bm2 = new Bitmap(Properties.Resources.Fasenfraeser_Zylindrisch_Flach);
                    break;

                case 23:
                    bm2 = new Bitmap(Properties.Resources.Fasenfraeser_Zylindrisch_Gerundet);
                    break;

                case 24:
                    bm2 = new Bitmap(Properties.Resources.Fasenfraeser_Zylindrisch_Kugel);
                    break;

                case 25:
                    bm2 = new Bitmap(Properties.Resources.Fasenfraeser_ZylinderKonus_Flach);
                    break;

                case 26:
                    bm2 = new Bitmap(Properties.Resources.Fasenfraeser_ZylinderKonus_Gerundet);
                    break;

                case 27:
                    bm2 = new Bitmap(Properties.Resources.Fasenfraeser_ZylinderKonus_Kugel);
                    break;

                case 28:
                    bm2 = new Bitmap(Properties.Resources.Tonnenfraeser_Zylindrisch);
                    break;

                case 29:
                    bm2 = new Bitmap(Properties.Resources.Tonnenfraeser_ZylinderKonus);
                    break;

                case 30:
                    bm2 = new Bitmap(Properties.Resources.Linsenfraeser_Zylindrisch);
                    break;

                case 31:
                    bm2 = new Bitmap(Properties.Resources.Linsenfraeser_ZylinderKonus);
                    break;

                case 32:
                    bm2 = new Bitmap(Properties.Resources.Bohrer_Zylindrisch);
                    break;

                case 33:
                    bm2 = new Bitmap(Properties.Resources.Bohrer_ZylinderKonus);
                    break;

                case 34:
                    bm2 = new Bitmap(Properties.Resources.Dummy);
                    break;

                case 35:
                    bm2 = new Bitmap(Properties.Resources.Dummy);
                    break;
            }

            // MakeTransparent with RGB 255,0,255 clears every pure magenta pixel of the copy.
            // Because bm2 is a Bitmap newly built from the resource, the resource image itself is
            // not altered. A pixel of 255,0,254 stays opaque, so a background meant to vanish must
            // be exactly that colour.
            bm2.MakeTransparent(Color.FromArgb(255, 0, 255));

            // Each call builds a new Bitmap, so the caller holds its own copy and can dispose of
            // it without affecting later calls.
            return bm2;
        }
    }
}
