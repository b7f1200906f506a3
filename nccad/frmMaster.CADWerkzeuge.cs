/*
 * Menu and tool-button handlers of the main form that either put the drawing into a new CAD
 * construction mode or open modal settings dialogs, plus two helpers that turn the text lines of
 * the drawing-part editor into geometry. Most tool handlers follow one order: ask about saving the
 * current edit, reset active CAD functions and the selection, check their button, write a type
 * number into element 0 of the current file's CAD data, update status labels and input help, then
 * name the new part from a per-kind counter plus one. AktuelleGerade_ermitteln reads the line at
 * IndexZeilennummer and a neighbour to fill AktuelleGerade_Polygon, while PunkteListeErzeugen
 * parses all lines into Liste_Punkte. Both split lines on commas and read the first two fields as
 * X and Y. State is shared through DAT.A, indexed by DAT.A.FileNr, and through fields of this
 * form.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using XPExplorerBar;
using AForge.Video;
using AForge.Video.DirectShow;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;

using STRUDAT.Strukturen;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {



        /// <summary>
        /// Builds the segment between the current editor line and a neighbouring line into
        /// AktuelleGerade_Polygon. P1 comes from the line at IndexZeilennummer. P2 comes from the
        /// next line, or from the previous one when the next has fewer than two fields.
        /// IndexZeilennummer must index an existing line of rtbZTeil, otherwise the array access
        /// throws; right after the editor is cleared its Lines array is empty. If the current line
        /// has fewer than two fields, nothing is changed.
        /// </summary>
        public void AktuelleGerade_ermitteln()
        {
            string StrZeile, StrZeile_1_Komma, StrZeile_2_Komma;
            Double P11X, P11Y, P12X, P12Y;
            KOSY_UTILS.StringUtils StrING = new KOSY_UTILS.StringUtils();

            P12X = 0;
            P12Y = 0;

            string[] strSplit = { }; //As String() *Ist nur initialisiert*
            string[] strSplit2 = { };
            string[] strSplit3 = { };
            string[] Lines_1 = DialogZeichnungsteil.rtbZTeil.Lines;
            StrZeile = Lines_1[IndexZeilennummer];
            strSplit = StrING.SplitString(StrZeile, new char[] { ',' });
            // The following-line split starts empty, so on the last line the length check below
            // fails and the previous line is used instead.
            strSplit2 = new string[0];
            // Defaults the previous-line split to the current line's split; it is only read when
            // IndexZeilennummer is not 0, and then the block below replaces it.
            strSplit3 = strSplit;
            //wenn man sich nicht in der letzten Zeile befindet 
            if (IndexZeilennummer < (Lines_1.Length - 1))
            {
                StrZeile_1_Komma = Lines_1[IndexZeilennummer + 1];
                strSplit2 = StrING.SplitString(StrZeile_1_Komma, new char[] { ',' });
            }
            if (IndexZeilennummer != 0)
            {
                StrZeile_2_Komma = Lines_1[IndexZeilennummer - 1];
                strSplit3 = StrING.SplitString(StrZeile_2_Komma, new char[] { ',' });
            }

            if (strSplit.Length > 1)
            {
                P11X = StrING.StringToDouble(strSplit[0]);
                P11Y = StrING.StringToDouble(strSplit[1]);

                if (IndexZeilennummer < Lines_1.Length)
                {
                    // The next line wins over the previous line: the previous line is only read
                    // when the next one has fewer than two fields.
                    if (strSplit2.Length > 1)
                    {
                        P12X = StrING.StringToDouble(strSplit2[0]);
                        P12Y = StrING.StringToDouble(strSplit2[1]);
                        AktuelleGeradeAnzeigen = true;
                    }
                    else if (IndexZeilennummer != 0)
                    {
                        if (strSplit3.Length > 1)
                        {
                            P12X = StrING.StringToDouble(strSplit3[0]);
                            P12Y = StrING.StringToDouble(strSplit3[1]);
                            AktuelleGeradeAnzeigen = true;
                        }
                    }
                }

                // In these Betriebsmode values all three Z coordinates are zeroed; modes other
                // than these and 2 and 5 keep whatever Z values the polygon already had.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    AktuelleGerade_Polygon.P1.Z = 0;
                    AktuelleGerade_Polygon.P2.Z = 0;
                    AktuelleGerade_Polygon.M.Z = 0;
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    AktuelleGerade_Polygon.P1.Z = 0;
                    AktuelleGerade_Polygon.P2.Z = 0;
                    AktuelleGerade_Polygon.M.Z = 0;
                    // Modes 2 and 5 halve both Y inputs before they are stored, e.g. P11 (10, 4)
                    // and P12 (10, 8) end up with Y 2 and 4.
                    P11Y = P11Y / 2;
                    P12Y = P12Y / 2;
                }
                //Rechts
                AktuelleGerade_Polygon.P1.X = P11X;
                AktuelleGerade_Polygon.P1.Y = P11Y;
                //Links
                AktuelleGerade_Polygon.P2.X = P12X;
                AktuelleGerade_Polygon.P2.Y = P12Y;
                //Bezug
                AktuelleGerade_Polygon.M.X = (AktuelleGerade_Polygon.P2.X + AktuelleGerade_Polygon.P1.X) / 2;
                AktuelleGerade_Polygon.M.Y = (AktuelleGerade_Polygon.P2.Y + AktuelleGerade_Polygon.P1.Y) / 2;
                //Länge
                AktuelleGerade_Polygon.L = Math.Sqrt((AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) * (AktuelleGerade_Polygon.P1.X - AktuelleGerade_Polygon.P2.X) + (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y) * (AktuelleGerade_Polygon.P1.Y - AktuelleGerade_Polygon.P2.Y));
                //Winkel
                AktuelleGerade_Polygon.GradWinkel = MAGL.TrigonometrieGeometrie.DrehWink(AktuelleGerade_Polygon.P2.X - AktuelleGerade_Polygon.P1.X, AktuelleGerade_Polygon.P2.Y - AktuelleGerade_Polygon.P1.Y) * 180 / Math.PI;
            }

        }

        private void tabpageZeichnungsteilLinie_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Calls NCEditorAndocken_nurSim, then opens the dialog that matches DAT.A.AnwendungVers;
        /// any other version value does nothing further. For version 2, once the modal dialog
        /// closes, the technology data, texts, surface and operating-mode environment are rebuilt
        /// in that order. In Betriebsmode 11 or 16 the technology is also saved for the current
        /// file's EasyRunSTL entry, with DAT.A.TechMW passed by reference.
        /// </summary>
        private void mnuParameterBearbeitungseinheiten_Click(object sender, System.EventArgs e)
        {
            int FileNrTemp = 0;
            NCEditorAndocken_nurSim();

            if (DAT.A.AnwendungVers == 2)
            {
                frmBearbeitungseinheitExtruder BearbeitungseinheitExtruder = new frmBearbeitungseinheitExtruder(false);
                BearbeitungseinheitExtruder.ShowDialog();
                DialogTechnologie.InitBAE();
                SetzeTexte();
                ProgrammoberflaecheEinstellen();
                Betriebsmodusumgebung_umstellen(DAT.A.FileNr, false);

                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                {
                    TechnologieSpeichern(EasyRunSTL[DAT.A.FileNr], ref DAT.A.TechMW);
                }

            }
            else if (DAT.A.AnwendungVers == 3)
            {
                // Version 3 only calls DialogTechnologie.InitBAE after its dialog, without the
                // surface and mode refresh done for version 2.
                frmHauptspindel frmHome = new frmHauptspindel();
                frmHome.ShowDialog();
                DialogTechnologie.InitBAE();
            }

        }

        private void mnuParameterMaschineBesonderes_Click(object sender, System.EventArgs e)
        {
            NCEditorAndocken_nurSim();
            frmBesonderes frmBesonderes = new frmBesonderes();
            frmBesonderes.ShowDialog();
        }

        /// <summary>
        /// Takes the radio button out of the tab order once it gets focus, so later Tab presses
        /// skip it.
        /// </summary>
        private void rbtnLinestyle_Ausgezogen_Enter(object sender, System.EventArgs e)
        {
            rbtnLinestyle_Ausgezogen.TabStop = false;
        }

        /// <summary>
        /// Same tab-order handling as rbtnLinestyle_Ausgezogen.
        /// </summary>
        private void rbtnLinewith_Fein_Enter(object sender, System.EventArgs e)
        {
            rbtnLinewith_Fein.TabStop = false;
        }
        private void mnuFarbeinstellungen_Click(object sender, System.EventArgs e)
        {
            NCEditorAndocken_nurSim();
            frmFarben frmFarben = new frmFarben();
            // The stored colours hold RGB components as fractions, which are scaled by 255 and
            // truncated, e.g. 0.5 becomes 127. A component outside 0 to 1 makes FromArgb throw
            // ArgumentException. Only the first three entries of each array are used.
            frmFarben.Color_PaperCAD.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorZeichenpapier[0] * 255), (int)(DAT.A.OPGL_ColorZeichenpapier[1] * 255), (int)(DAT.A.OPGL_ColorZeichenpapier[2] * 255));
            frmFarben.Color_ZT_selektiert.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorSelectObject[0] * 255), (int)(DAT.A.OPGL_ColorSelectObject[1] * 255), (int)(DAT.A.OPGL_ColorSelectObject[2] * 255));
            frmFarben.Color_ZT_geladen.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorLoadObject[0] * 255), (int)(DAT.A.OPGL_ColorLoadObject[1] * 255), (int)(DAT.A.OPGL_ColorLoadObject[2] * 255));
            frmFarben.Color_GitterHaupt.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorGitterHaupt[0] * 255), (int)(DAT.A.OPGL_ColorGitterHaupt[1] * 255), (int)(DAT.A.OPGL_ColorGitterHaupt[2] * 255));
            frmFarben.Color_GitterNeben.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorGitterNeben[0] * 255), (int)(DAT.A.OPGL_ColorGitterNeben[1] * 255), (int)(DAT.A.OPGL_ColorGitterNeben[2] * 255));
            frmFarben.picColor_WerkstueckIndiv1.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorWerkstueckIndiv1[0] * 255), (int)(DAT.A.OPGL_ColorWerkstueckIndiv1[1] * 255), (int)(DAT.A.OPGL_ColorWerkstueckIndiv1[2] * 255));
            frmFarben.picColor_WerkstueckIndiv2.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorWerkstueckIndiv2[0] * 255), (int)(DAT.A.OPGL_ColorWerkstueckIndiv2[1] * 255), (int)(DAT.A.OPGL_ColorWerkstueckIndiv2[2] * 255));
            frmFarben.picColorSTL.BackColor = System.Drawing.Color.FromArgb((int)(DAT.A.OPGL_ColorSTL[0] * 255), (int)(DAT.A.OPGL_ColorSTL[1] * 255), (int)(DAT.A.OPGL_ColorSTL[2] * 255));

            // ShowDialog blocks until the colour dialog closes, so the refresh below redraws the
            // OpenGL panel afterwards.
            frmFarben.ShowDialog();
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Delegates to the public CADPunkt_Do, which holds the whole setup so it can also be run
        /// without a mouse event.
        /// </summary>
        private void btnCADPunkt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Reset-Funktionen

            CADPunkt_Do();

        }

        /// <summary>
        /// Switches into point-drawing mode. The save query, the resets and the selection clear
        /// come first. Only then is the button checked and Typ 12 written to element 0 of the
        /// current file's CAD data; the same 12 is later passed to
        /// ObjektdatenFelderAnzeigen_zusammen.
        /// </summary>
        public void CADPunkt_Do()
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADPunkt.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 12;
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1245);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH59");
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            RotatePanReset();
            //Letzen Grundfang aktualisieren, damit Neuzeichnung an der richtigen Stelle beginnt
            EingestellterFangFlagSetzen();
            //Eingabehilfe einrichten 
            DialogZeichnungsteil.Eingabehilfe_Punkt();
            ObjektdatenFelderAnzeigen_zusammen(12);

            // While DAT.A.PasteCAD_DATA is set, the first two panel flags are passed as false
            // instead of true.
            if (DAT.A.PasteCAD_DATA) Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            else Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            // The default name appends the point counter plus one, e.g. with
            // Zeichnungsteile_Count.Punkte at 3 the name ends in 4.
            int Zaehler = Zeichnungsteile_Count.Punkte + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1245) + " " + Zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// This handler and the following trim, extend, rounding and chamfer handlers only run
        /// Abfrage_Bearbeitung_sichern; they set no tool state or Typ.
        /// </summary>
        private void btnTrimmen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }

        private void btnVerlaengern_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }
        private void btnTrimmenVerlaengern_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }
        private void btnTrimmen2Zeichnungsteile_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }

        private void btnVerlaengern2Zeichnungsteile_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();

        }

        /// <summary>
        /// HINWEIS_nicht_verfuegbar is called with the same sender and event arguments before the
        /// save query.
        /// </summary>
        private void btnAuftrennen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            HINWEIS_nicht_verfuegbar(sender, e);
            Abfrage_Bearbeitung_sichern();
        }

        private void btnKonturVerfolgen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            HINWEIS_nicht_verfuegbar(sender, e);
            Abfrage_Bearbeitung_sichern();
        }

        private void btnAbrunden_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }
        private void btnAbrundenSelektiv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }

        private void btnFasen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }
        private void btnFasenSelektiv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
        }

        /// <summary>
        /// Unlike the drawing tools, this writes no Typ into the CAD data. It checks the button,
        /// sets the construction snap and then opens frmVerduennen modally, and the button is left
        /// checked when the dialog returns.
        /// </summary>
        private void btnCADVerduennen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            btnCADVerduennen.Checked = true;

            KonstruktionsfangSetzen();
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1201);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3148);

            frmVerduennen FrmVerduennen = new frmVerduennen();

            FrmVerduennen.ShowDialog();
        }

        /// <summary>
        /// Opens frmKonvertierung modally with this form as its argument, then branches on this
        /// form's Konvertierung field as read after the dialog returns.
        /// </summary>
        private void btnCADKonvertierung_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            btnCADKonvertierung.Checked = true;
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(10174);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("");
            frmKonvertierung FrmKonvertierung = new frmKonvertierung(this);
            FrmKonvertierung.TopMost = true;
            FrmKonvertierung.ShowDialog();
            // Values 1 and 2 both set the search cursor and differ only in the first status text;
            // any value other than 1 to 3 keeps the status texts set above.
            if (Konvertierung == 1)
            {
                SuchCursorSetzen();
                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1509);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
            }
            else if (Konvertierung == 2)
            {
                SuchCursorSetzen();
                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1505);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
            }
            else if (Konvertierung == 3)
            {
                //Bisherige Übersetzung löschen
                CAD_Objekte_array_loeschen();

                // Value 3 clears the converted objects and refreshes the CAD data. It then resets
                // Konvertierung to 0, enters edit mode, redraws and unchecks the button.
                CAD_Daten_Aktualisieren();

                labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1205);
                labStatus1.Text = Sprache_nccad.TexteNccad.GetText("Bitte wählen Sie die Layer aus");
                Konvertierung = 0;
                EditierenSetzen();
                OpenGLPanel.Refresh();
                btnCADKonvertierung.Checked = false;
            }
            // In Betriebsmode 15 the CAD tree is refilled no matter which branch ran.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                myTreeFunk.CADTreeFill(1);
            }
        }

        private void HINWEIS_nicht_verfuegbar(object sender, System.EventArgs e)
        {
        }

        private void btnCADPunkteListe_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Aufruf über CAD_DialogFelder(13)
            //Reset-Funktionen
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            DialogTechnologie.InitBAE();

            // Typ 13 matches the value passed to ObjektdatenFelderAnzeigen_zusammen below.
            btnCADPunkteListe.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 13;
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH48");
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH60");

            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            RotatePanReset();
            //Letzen Grundfang aktualisieren, damit Neuzeichnung an der richtigen Stelle beginnt
            EingestellterFangFlagSetzen();

            //Liste leeren
            AnzahlPunkte = 0;
            // Array.Clear zeroes the elements but keeps the array length, which
            // PunkteListeErzeugen later grows or trims.
            int Anzahl = Liste_Punkte.Length;
            System.Array.Clear(Liste_Punkte, 0, Anzahl);
            DialogZeichnungsteil.rtbZTeil.Clear();
            //Zeilennummer der Bearbeitung
            IndexZeilennummer = 0;
            // Both line indices restart at 0. Because the editor was just cleared,
            // AktuelleGerade_ermitteln needs a line to exist before it runs.
            LastIndexZeilennummer = 0;
            //Eingabehilfe einrichten 
            DialogZeichnungsteil.Eingabehilfe_PunkteListe();

            ObjektdatenFelderAnzeigen_zusammen(13);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            int Zaehler = Zeichnungsteile_Count.PunkteListe + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH48") + " " + Zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Parses every editor line into Liste_Punkte, shifting each point by (ZeichBezugX,
        /// ZeichBezugY) and setting Z to 0. AnzahlPunkte starts at 1 and is only raised for the
        /// second and later points, so it reads 1 both with zero and with one stored point.
        /// CADValTemp.P1Ready marks that a first point was stored. P2Ready marks that the list
        /// ended on a repeated point or on a second fieldless line. The array is trimmed to
        /// AnzahlPunkte and TextWurdeGeaendert is cleared.
        /// </summary>
        public void PunkteListeErzeugen()
        {
            string[] Lines;
            string StrZeile;
            Double P11X, P11Y;
            KOSY_UTILS.StringUtils StrING = new KOSY_UTILS.StringUtils();
            string[] strSplit;


            bool AnfangEinmalIn = false;
            bool KreisschliessungEinmalIn = false;

            CADValTemp.P1Ready = false;
            CADValTemp.P2Ready = false;
            Lines = DialogZeichnungsteil.rtbZTeil.Lines;
            AnzahlPunkte = 1;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 13;
            //As Maschinendaten Strukturen löschen.
            int Anzahl = Liste_Punkte.Length;
            System.Array.Clear(Liste_Punkte, 0, Anzahl);
            // The F3 invariant-culture format writes 0.000 with a dot, whatever the user's locale.
            DialogZeichnungsteil.txtObjekteditor2.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", 0);

            // Keeps at least one spare slot past AnzahlPunkte; when Length is not greater, the
            // array grows to AnzahlPunkte + 50.
            if (!(Liste_Punkte.Length > AnzahlPunkte))
            {
                //Speicher angemessen erweitern.
                System.Array.Resize(ref Liste_Punkte, AnzahlPunkte + 50);
            }

            for (int I = 0; I < Lines.Length; I++)
            {
                StrZeile = Lines[I];
                // Only the first two fields of a line are read, and a line with exactly one field
                // is skipped.
                strSplit = StrING.SplitString(StrZeile, new char[] { ',' });
                //Eine Zahl, um einen letzten Punkt zu markieren
                if (strSplit.Length == 1 || strSplit.Length == 0)
                {
                    //Dialog ist ein Zustandslogik. Schalter zeigen sein Zustand.
                    if (strSplit.Length == 0 && btnCADPunkteListe.Checked && AnzahlPunkte >= 2)
                    {
                        // A line that splits into no fields counts only when the button is checked
                        // and at least two points are stored. The first such line just sets
                        // AnfangEinmalIn; the second sets P2Ready and ends parsing, so a single
                        // blank line does not end the list.
                        if (!AnfangEinmalIn)
                        {
                            AnfangEinmalIn = true;
                        }
                        else
                        {
                            CADValTemp.P2Ready = true;
                            break;
                        }
                    }
                }
                else if (strSplit.Length > 1)
                {
                    P11X = StrING.StringToDouble(strSplit[0]);
                    P11Y = StrING.StringToDouble(strSplit[1]);

                    // KreisschliessungEinmalIn limits this branch to the first point. Without it,
                    // the second point would also see AnzahlPunkte == 1 and overwrite index 0.
                    if (AnzahlPunkte == 1 && !KreisschliessungEinmalIn)
                    {
                        KreisschliessungEinmalIn = true;
                        Liste_Punkte[AnzahlPunkte - 1].X = P11X + ZeichBezugX;
                        Liste_Punkte[AnzahlPunkte - 1].Y = P11Y + ZeichBezugY;
                        Liste_Punkte[AnzahlPunkte - 1].Z = 0;
                        CADValTemp.P1Ready = true;

                    }
                    else
                    {
                        AnzahlPunkte = AnzahlPunkte + 1;
                        // Growth happens before the duplicate test, so a discarded repeated point
                        // can still enlarge the array; the final resize trims it again.
                        if (!(Liste_Punkte.Length > AnzahlPunkte))
                        {
                            //Speicher angemessen erweitern.
                            System.Array.Resize(ref Liste_Punkte, AnzahlPunkte + 50);
                        }
                        if (P11X + ZeichBezugX == Liste_Punkte[AnzahlPunkte - 2].X && P11Y + ZeichBezugY == Liste_Punkte[AnzahlPunkte - 2].Y)
                        {
                            CADValTemp.P2Ready = true;
                            AnzahlPunkte--;
                            break;
                        }
                        Liste_Punkte[AnzahlPunkte - 1].X = P11X + ZeichBezugX;
                        Liste_Punkte[AnzahlPunkte - 1].Y = P11Y + ZeichBezugY;
                        Liste_Punkte[AnzahlPunkte - 1].Z = 0;
                    }
                }
            }

            // Trims the array to exactly AnzahlPunkte elements; if no point was parsed, one
            // cleared element remains.
            System.Array.Resize(ref Liste_Punkte, AnzahlPunkte);
            TextWurdeGeaendert = false;
        }

        /// <summary>
        /// Writes Typ 9 and an empty GravurText.Text to element 0 and sets TextEditMode to 0 before
        /// the input help is built. Reference point option 1 is preselected in GravurDialog.
        /// </summary>
        private void btnCADGravurtext_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Aufruf über CAD_DialogFelder(9)
            //Reset-Funktionen
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            DialogTechnologie.InitBAE();

            btnCADGravurtext.Checked = true;
            GravurDialog.rbtnBezugspunkt1.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 9;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1253);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH64");

            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            RotatePanReset();
            //Letzen Grundfang aktualisieren, damit Neuzeichnung an der richtigen Stelle beginnt
            EingestellterFangFlagSetzen();

            DAT.A.TextEditMode = 0;
            //Eingabehilfe einrichten 
            DialogZeichnungsteil.Eingabehilfe_Gravurtext();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            ObjektdatenFelderAnzeigen_zusammen(9);
            GruppePruefen_Anlegen();
            // The name counter is Zeichnungsteile_Count.Gravuren plus one.
            int Zaehler = Zeichnungsteile_Count.Gravuren + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText(1253) + " " + Zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
        }

        private void btnCADGravurtextmaxez_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Aufruf über CAD_DialogFelder(7)
            //Reset-Funktionen
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            // The font check runs after the resets. When KOSY_UTILS.FontHandling.OldFontCount is
            // not positive, the message appears with the previous tool already cleared and no new
            // button checked.
            if (!(KOSY_UTILS.FontHandling.OldFontCount > 0))
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();

            btnCADGravurtextmaxez.Checked = true;
            // Typ 7 in element 0 matches the value passed to ObjektdatenFelderAnzeigen_zusammen
            // below.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 7;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1257);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3161);

            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            RotatePanReset();
            //Letzen Grundfang aktualisieren, damit Neuzeichnung an der richtigen Stelle beginnt
            EingestellterFangFlagSetzen();

            DAT.A.TextEditMode = 0;
            //Eingabehilfe einrichten 
            DialogZeichnungsteil.Eingabehilfe_MAX_Gravurtext_einzeilig();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            ObjektdatenFelderAnzeigen_zusammen(7);
            GruppePruefen_Anlegen();
            // Uses its own counter, separate from the counters of the multi-line and plain
            // engraving variants.
            int Zaehler = Zeichnungsteile_Count.Gravuren_maxEz + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH301") + " " + Zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Follows the same sequence as the single-line variant, but with Typ 8, the multi-line
        /// input help and the Gravuren_maxMz counter.
        /// </summary>
        private void btnCADGravurtextmaxmz_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Aufruf über CAD_DialogFelder(8)
            //Reset-Funktionen
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            // The same font check applies: it returns before any button is checked or any Typ is
            // written when the count is not positive.
            if (!(KOSY_UTILS.FontHandling.OldFontCount > 0))
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH464"));
                return;
            }

            DialogTechnologie.InitBAE();

            btnCADGravurtextmaxmz.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 8;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1261);
            labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH64");

            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            //Rotieren und Pan-Funktion an Bedinungsbefehlen anpassen
            RotatePanReset();
            //Letzen Grundfang aktualisieren, damit Neuzeichnung an der richtigen Stelle beginnt
            EingestellterFangFlagSetzen();

            DAT.A.TextEditMode = 0;
            //Eingabehilfe einrichten 
            DialogZeichnungsteil.Eingabehilfe_MAX_Gravurtext_mehrzeilig();
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            ObjektdatenFelderAnzeigen_zusammen(8);
            GruppePruefen_Anlegen();
            int Zaehler = Zeichnungsteile_Count.Gravuren_maxMz + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = Sprache_nccad.TexteNccad.GetText("WH302") + " " + Zaehler.ToString();
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>
        /// Forwards to mnuParameterEditieren_Click with the same sender and event arguments.
        /// </summary>
        private void mnuMaschine_anlegen_Click(object sender, System.EventArgs e)
        {
            mnuParameterEditieren_Click(sender, e);
        }
    }
}
