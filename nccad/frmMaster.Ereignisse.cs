using System;
using System.Globalization;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    public partial class frmMaster
    {
        #region Zeichenfenster: Maustaste

        /// <summary>
        /// Mouse button on the drawing panel. The view tools and the wheel button only note where
        /// the drag starts (MouseMove rotates and pans from there). A box is drawn with two clicks
        /// (zoom, printing, the tools that act on a boxed selection); MouseMove draws it and
        /// OpenGLPanel_MouseUp evaluates it once both corners are set. The drawing and editing
        /// tools take the point that MouseMove shows at the cursor (already snapped) as their
        /// next point; the click that completes a part stores it (Aenderung_uebernehmen), and the
        /// tool stays on for the next part.
        /// </summary>
        private void OpenGLPanel_MouseDown(object sender, MouseEventArgs e)
        {
            OpenGLPanel.Focus();
            OPGL_Mouse_LastX = e.X;
            OPGL_Mouse_LastY = e.Y;

            if (e.Button == MouseButtons.Middle)
            {
                MouseRadDown = true;
                PanStartSetzen();
                return;
            }
            if (e.Button != MouseButtons.Left)
                return;

            OPGL_MouseDown = true;
            if (SB_OPGL_Rotate.Checked)
                return;
            if (SB_OPGL_Pan.Checked)
            {
                PanStartSetzen();
                return;
            }
            if (SB_OPGL_Zoom.Checked)
            {
                BoxEckeSetzen();
                return;
            }
            if (tabctrlProzesskette.SelectedTab != tabpageCAD || DAT.A.FileNr <= 0)
                return;

            if (DateiDrucken)
            {
                if (DAT.A.PrintOption == 1)
                {
                    // The print frame of the paper size hangs at the cursor; the click places it.
                    Drucken(CADValTemp.P1.X, CADValTemp.P1.X + DAT.A.MaxDruckBreite,
                            CADValTemp.P1.Y, CADValTemp.P1.Y + DAT.A.MaxDruckHoehe);
                }
                else
                {
                    BoxEckeSetzen();
                }
                return;
            }

            if (!CADValTemp.MarkiertReady && BoxWerkzeugAktiv())
            {
                BoxEckeSetzen();
                return;
            }

            if (btnCADZeichnungsteilEditieren.Checked)
            {
                // The part under the cursor (found while hovering) is loaded into the dialogs.
                if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                {
                    DAT.A.Marked_Objects[1] = DAT.A.Marked_Objects[0];
                    Marked_Objects_Count = 1;
                    CAD_Objektdaten_anzeigen((int)NODEINFO.ZTEIL);
                    myTreeFunk.TreeCADObjekte_Selektion();   // as a click on its tree node
                }
                return;
            }

            if (ZeichnungsteilWahlWerkzeugAktiv())
            {
                ZeichnungsteilWaehlen();
                return;
            }

            if (btnCADSymbolLaden.Checked || btnCADBemassungHorizontal.Checked || btnCADBemassungVertikal.Checked)
            {
                EinfuegepunktSetzen();
                return;
            }

            if (CADValTemp.MarkiertReady)
            {
                BearbeitungspunktSetzen();
                return;
            }

            if (btnCADPolygon.Checked || btnKurveInterpolation.Checked || btnKurveApproximation.Checked || btnCADPunkteListe.Checked)
            {
                StuetzpunktSetzen(e.Clicks > 1);
                return;
            }

            ZeichenpunktSetzen();
        }

        /// <summary>Pan starts where the cursor stands, so the view keeps its offset until the mouse moves.</summary>
        private void PanStartSetzen()
        {
            OPGL_Mouse_LastDown_X = OPGL_Mouse_Pos_X_ABS_o_Pan - OPGL_Verschieben_X;
            OPGL_Mouse_LastDown_Y = OPGL_Mouse_Pos_Y_ABS_o_Pan - OPGL_Verschieben_Y;
        }

        /// <summary>The first click sets the first corner of a box, the second one the other corner.</summary>
        private void BoxEckeSetzen()
        {
            if (!OPGL_MouseBoxP1)
            {
                OPGL_MouseBoxP1 = true;
                OPGL_MouseBoxP2 = false;
                OPGL_Mouse_LastDown_X = (float)MouseData.Pos_X;
                OPGL_Mouse_LastDown_Y = (float)MouseData.Pos_Y;
                OPGL_Panel_X_min_EXT = OPGL_Panel_X_max_EXT = OPGL_Mouse_LastDown_X;
                OPGL_Panel_Y_min_EXT = OPGL_Panel_Y_max_EXT = OPGL_Mouse_LastDown_Y;
            }
            else
            {
                OPGL_MouseBoxP2 = true;
            }
        }

        /// <summary>The tools that act on the parts inside a box (the same list OpenGLPanel_MouseUp evaluates).</summary>
        private bool BoxWerkzeugAktiv()
        {
            return btnCADRotieren.Checked || btnSpiegelnHoriz.Checked || btnSpiegelnVerti.Checked ||
                   btnSpiegelnHorizKopie.Checked || btnSpiegelnVertiKopie.Checked || btnDelete.Checked ||
                   btnCADSkalieren.Checked || btnCADVerschieben.Checked || btnCADKopieren.Checked ||
                   btnKreisfoermigAnordnen.Checked || Konvertierung == 1 || Konvertierung == 2 ||
                   btnCADSymbolSpeichern.Checked || btnCADSymbolAufloesen.Checked ||
                   btnCADKonturVerfolgen.Checked || btnCADStauchenStrecken.Checked;
        }

        /// <summary>The cursor point with the depth of the given editor field (0 in the turning modes).</summary>
        private STRUDAT.Strukturen.PUNKT MausPunkt(TextBox Tiefe)
        {
            STRUDAT.Strukturen.PUNKT P = new STRUDAT.Strukturen.PUNKT();
            P.X = MouseData.Pos_X;
            P.Y = MouseData.Pos_Y;
            int Modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            P.Z = (Modus == 2 || Modus == 5) ? 0 : myStrUtls.StringToDouble(Tiefe.Text);
            return P;
        }

        /// <summary>
        /// The next point of the selected parts' edit: the base point of moving, copying and
        /// scaling, then their target; the centre of rotating, then its angle; the axis point of
        /// mirroring, the centre of the circular array, the fixed point of squeezing and
        /// stretching and the insertion point of a symbol to save, which complete the edit
        /// (BearbeitungAusfuehren).
        /// </summary>
        private void BearbeitungspunktSetzen()
        {
            bool Fertig = false;
            if (!CADValTemp.P1Ready)
            {
                CADValTemp.P1 = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
                CADValTemp.P1Ready = true;
                Fertig = btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                         btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
                         btnKreisfoermigAnordnen.Checked || btnCADStauchenStrecken.Checked ||
                         btnCADSymbolSpeichern.Checked;
                // The parts to scale are taken relative to the base point; the scaled frame
                // then follows the cursor (MouseMove) up to the target.
                if (btnCADSkalieren.Checked && !DAT.A.DevFlagSkalierenAnders)
                    Bearbeiten.CAD_Objekt_skalieren_vorbereiten(CADValTemp.P1.X, CADValTemp.P1.Y, this);
            }
            else if (btnCADRotieren.Checked && !CADValTemp.AlphaReady)
            {
                CADValTemp.AlphaReady = true;
                Fertig = true;
            }
            else if ((btnCADVerschieben.Checked || btnCADKopieren.Checked || btnCADSkalieren.Checked) && !CADValTemp.P2Ready)
            {
                CADValTemp.P2.X = MouseData.Pos_X;
                CADValTemp.P2.Y = MouseData.Pos_Y;
                CADValTemp.P2Ready = true;
                Fertig = true;
            }
            if (Fertig)
                BearbeitungAusfuehren();
            ZeichnungsteilAbschliessen(Fertig);
        }

        /// <summary>
        /// The next point of the drawing tool in use. Lines, rectangles, slots, engraving
        /// rectangles, threads and parting off take a start and an end point; circles and
        /// ellipses a centre and a point on the rim; arcs (also the engraving arcs) a start, an
        /// end and a point on the arc; points, NC points, one-line texts, the reference point and
        /// the unclamp position one point; gears and racks their position. A centre entered in
        /// the dialog before the first click makes the click the end of the part.
        /// </summary>
        private void ZeichenpunktSetzen()
        {
            TeilVorbereiten();
            bool Fertig = false;
            bool ZweiPunkte = btnCADGerade.Checked || btnCADRechteck2P.Checked || btnCADLangloch.Checked ||
                              btnCADGravurtextmaxmz.Checked || btnCADBeschriftungMaxMz.Checked || btnCADGravurtext.Checked ||
                              btnCADGewindeAussen.Checked || btnCADGewindeInnen.Checked || btnCADAbstechen.Checked;
            bool DreiPunkte = btnCADBogen.Checked || btnCADGravurtextBogen.Checked || btnCADGravurtextBogenMaxEz.Checked;
            bool MittelpunktRand = btnCADKreis.Checked || btnCADEllipse.Checked;
            bool EinPunkt = btnCADPunkt.Checked || btnCAD_NCpunkt.Checked || btnCADGravurtextmaxez.Checked ||
                            btnCadBeschriftugMaxEz.Checked || btnCADBezugspunkt.Checked || btnCADAusspannposition.Checked ||
                            btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked || btnCADZahnstange.Checked;

            if (ZweiPunkte)
            {
                if (CADValTemp.MReady && !CADValTemp.P1Ready)
                {
                    CADValTemp.P1 = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
                    CADValTemp.P1Ready = true;
                    Fertig = true;
                }
                else if (!CADValTemp.P1Ready)
                {
                    CADValTemp.P1 = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
                    CADValTemp.P1Ready = true;
                    ErstenPunktEintragen(CADValTemp.P1);
                }
                else if (!CADValTemp.P2Ready)
                {
                    CADValTemp.P2 = MausPunkt(DialogZeichnungsteil.txtObjekteditor4);
                    CADValTemp.P2Ready = true;
                    Fertig = true;
                }
            }
            else if (DreiPunkte)
            {
                if (!CADValTemp.P1Ready)
                {
                    CADValTemp.P1 = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
                    CADValTemp.P1Ready = true;
                }
                else if (!CADValTemp.P2Ready)
                {
                    CADValTemp.P2 = MausPunkt(DialogZeichnungsteil.txtObjekteditor4);
                    CADValTemp.P2Ready = true;
                }
                else if (!CADValTemp.MReady)
                {
                    // MouseMove has worked out the arc through the cursor (its centre M).
                    CADValTemp.MReady = true;
                    Fertig = true;
                }
            }
            else if (MittelpunktRand)
            {
                if (!CADValTemp.MReady)
                {
                    CADValTemp.M = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
                    CADValTemp.MReady = true;
                    ErstenPunktEintragen(CADValTemp.M);
                }
                else if (!CADValTemp.RReady)
                {
                    // MouseMove has worked out the radius from the cursor (P1 on the rim).
                    CADValTemp.P1Ready = true;
                    CADValTemp.RReady = true;
                    Fertig = true;
                }
            }
            else if (EinPunkt)
            {
                CADValTemp.P1 = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
                CADValTemp.P1Ready = true;
                ErstenPunktEintragen(CADValTemp.P1);
                Fertig = true;
            }
            ZeichnungsteilAbschliessen(Fertig);
        }

        /// <summary>
        /// The preview (OPGL_TempObjektZeichnen) reads the first point of a circle or an ellipse
        /// (its centre), a rectangle, a slot, a point or an engraving text back from the dialog row
        /// where it is typed (MouseMove fills only the rows of the later points), so the click puts
        /// it there, as "X,Y" from the drawing origin.
        /// </summary>
        private void ErstenPunktEintragen(STRUDAT.Strukturen.PUNKT P)
        {
            string XY = string.Format(CultureInfo.InvariantCulture, "{0:F3},{1:F3}", P.X - ZeichBezugX, P.Y - ZeichBezugY);
            if (btnCADKreis.Checked || btnCADEllipse.Checked || btnCADRechteck2P.Checked || btnCADLangloch.Checked || btnCADPunkt.Checked)
                DialogZeichnungsteil.txtObjekteditor1.Text = XY;
            else if (btnCADGravurtext.Checked)
                GravurDialog.txtPosition1.Text = XY;
            else if (btnCADGravurtextmaxmz.Checked || btnCADBeschriftungMaxMz.Checked)
                GravurDialog_max_mz.txtPosition1.Text = XY;
            else if (btnCADGravurtextmaxez.Checked || btnCadBeschriftugMaxEz.Checked)
                GravurDialog_max_ez.txtPosition.Text = XY;
        }

        /// <summary>
        /// Storing a part empties slot 0 while the tool stays on. The next part then gets the kind
        /// that the tool's button sets when it is switched on (btnCAD..._MouseDown), and the
        /// dimensions and the reference point again count as documentation, outside any group.
        /// </summary>
        private void TeilVorbereiten()
        {
            if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ != 0)
                return;
            int Typ = ZeichenwerkzeugTyp();
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = Typ;
            if ((Typ >= 19 && Typ <= 23) || Typ == (int)STRUDAT.CAD_Typ.ZEICHENBEZUGSPUNKT)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Dokumentation = true;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 0;
            }
        }

        /// <summary>The part kind (CAD_DATEN.Typ) that the button of the drawing tool in use sets; 0 for none.</summary>
        private int ZeichenwerkzeugTyp()
        {
            if (btnCADGerade.Checked || btnCADTangente.Checked || btnCADTangente_Aussen.Checked || btnCADTangente_Innen.Checked) return 2;
            if (btnCADRechteck2P.Checked) return (int)DAT.A.dEnum.SEGMENTTYPEN.SEGMENT_P2R;
            if (btnCADKreis.Checked) return 4;
            if (btnCADBogen.Checked) return 5;
            if (btnCADPolygon.Checked) return 6;
            if (btnCADGravurtextmaxez.Checked) return 7;
            if (btnCADGravurtextmaxmz.Checked) return 8;
            if (btnCADGravurtext.Checked) return 9;
            if (btnCADGravurtextBogen.Checked) return 10;
            if (btnCADGravurtextBogenMaxEz.Checked) return 11;
            if (btnCADPunkt.Checked) return 12;
            if (btnCADPunkteListe.Checked) return 13;
            if (btnKurveInterpolation.Checked) return 14;
            if (btnKurveApproximation.Checked) return 15;
            if (btnCADLangloch.Checked) return 17;
            if (btnCADEllipse.Checked) return 18;
            if (btnCADBemassungHorizontal.Checked) return (int)KOSY_UTILS.Konstanten.KONTUR.BEM_HORIZONT;
            if (btnCADBemassungVertikal.Checked) return (int)KOSY_UTILS.Konstanten.KONTUR.BEM_VERTIKAL;
            if (btnCADBemassungSchraeg.Checked) return 21;
            if (btnCADBemassungWinkel.Checked) return 22;
            if (btnCADBemassungRadius.Checked) return 23;
            if (btnCADAusspannposition.Checked) return 25;
            if (btnCADBezugspunkt.Checked) return (int)STRUDAT.CAD_Typ.ZEICHENBEZUGSPUNKT;
            if (btnCadBeschriftugMaxEz.Checked) return 30;
            if (btnCADBeschriftungMaxMz.Checked) return 33;
            if (btnCADGewinde.Checked) return 49;
            if (btnCADAbstechen.Checked) return 51;
            if (btnCADGewindeInnen.Checked) return 103;
            if (btnCADGewindeAussen.Checked) return 104;
            if (btnCAD_NCpunkt.Checked) return 200;
            return 0;
        }

        /// <summary>
        /// A click adds the cursor point as a new line "x,y" (relative to the drawing origin) to
        /// the point list of the part dialog, from which PolygonErzeugen / PunkteListeErzeugen
        /// build the part; a double click ends the list with the empty lines that finish it.
        /// </summary>
        private void StuetzpunktSetzen(bool Abschliessen)
        {
            TeilVorbereiten();
            RichTextBox Liste = DialogZeichnungsteil.rtbZTeil;
            if (Abschliessen)
            {
                Liste.AppendText(Environment.NewLine + Environment.NewLine);
            }
            else
            {
                if (Liste.TextLength > 0 && !Liste.Text.EndsWith("\n"))
                    Liste.AppendText(Environment.NewLine);
                Liste.AppendText(string.Format(CultureInfo.InvariantCulture, "{0:F3},{1:F3}",
                                               MouseData.Pos_X - ZeichBezugX, MouseData.Pos_Y - ZeichBezugY));
            }
            if (btnCADPunkteListe.Checked)
                PunkteListeErzeugen();
            else
                PolygonErzeugen(btnCADPolygon.Checked, btnKurveInterpolation.Checked, btnKurveApproximation.Checked);
            ZeichnungsteilAbschliessen(CADValTemp.P2Ready);
        }

        /// <summary>
        /// Redraws the panel, which also works the part out in slot 0; a completed part or edit
        /// is then stored the way the closing dialog stores it.
        /// </summary>
        private void ZeichnungsteilAbschliessen(bool Fertig)
        {
            if (Fertig)
                Dirtflag_CAD = true;
            OpenGLPanel.Refresh();
            if (Fertig)
                Aenderung_uebernehmen();
        }

        #endregion

        #region Zeichenfenster: Bearbeitungswerkzeuge

        /// <summary>
        /// Works out the edit that the last point completed with the tool's own method. Moving,
        /// rotating, mirroring, copying and the circular array put the changed parts into
        /// CAD_Daten_Temp[1..ObjektNrTemp], one per marked part (per copy), which
        /// CAD_Daten_Aktualisieren then writes over the marked parts or appends to the drawing
        /// (Aenderung_uebernehmen). Scaling (but the developer variant, which takes the temporary
        /// list too), squeezing and stretching change the parts in place; the symbol to save goes
        /// to the file chosen in its dialog. Vertical mirroring mirrors about the vertical line
        /// through the clicked point, horizontal mirroring about the horizontal one.
        /// </summary>
        private void BearbeitungAusfuehren()
        {
            int Anzahl = Marked_Objects_Count;
            double dx = CADValTemp.P2.X - CADValTemp.P1.X, dy = CADValTemp.P2.Y - CADValTemp.P1.Y;
            // The circular array leaves the list as long as its copies.
            if (CAD_Daten_Temp.Length <= Anzahl)
                Array.Resize(ref CAD_Daten_Temp, Anzahl + 1);
            int[] SymbolIndex = new int[Anzahl + 1];
            for (int i = 1; i <= Anzahl; i++)
            {
                if (btnCADVerschieben.Checked)
                    Bearbeiten.CAD_Objekt_Verschieben(DAT.A.Marked_Objects[i], dx, dy, i);
                else if (btnCADRotieren.Checked)
                    Bearbeiten.CAD_Objekt_drehen(DAT.A.Marked_Objects[i], CADValTemp.Alpha * Math.PI / 180, CADValTemp.P1, this, i, ref SymbolIndex);
            }
            ObjektNrTemp = Anzahl;
            if (btnCADKopieren.Checked)
                Bearbeiten.CAD_Objekt_Kopieren(dx, dy, this);
            else if (btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked)
                Bearbeiten.CAD_Objekt_Spiegeln(CADValTemp.P1.X, 1, this);
            else if (btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked)
                Bearbeiten.CAD_Objekt_Spiegeln(CADValTemp.P1.Y, 0, this);
            else if (btnKreisfoermigAnordnen.Checked)
                Bearbeiten.KreisFoermigAnordnen(CADValTemp.P1, this, Anzahl);
            else if (btnCADSkalieren.Checked)
                Bearbeiten.CAD_Objekt_skalieren(CADValTemp.P1.X, CADValTemp.P1.Y, CADValTemp.P2.X, CADValTemp.P2.Y, this);
            else if (btnCADStauchenStrecken.Checked)
                Bearbeiten.CAD_Objekt_SkalierenStreckenStauchen(CADValTemp.P1.X, CADValTemp.P1.Y, this);
            else if (btnCADSymbolSpeichern.Checked)
            {
                Symbol.SymbolSpeichern(CADValTemp.P1, this);
                // The save leaves the symbol file's parts and prototypes in the list, fewer than
                // were marked where it dissolved marked symbols; CADArbeitswerteDelete clears them.
                ObjektNrTemp = CAD_Daten_Temp.Length - 1;
            }
            // The parts changed in place show unmarked again, as those written back do.
            if (btnCADStauchenStrecken.Checked || btnCADSymbolSpeichern.Checked)
                SelektierteObjekte_zuruecksetzen();
        }

        /// <summary>The tools of the Umwandlung pane whose parts are picked one by one (ZeichnungsteilWaehlen).</summary>
        private bool ZeichnungsteilWahlWerkzeugAktiv()
        {
            return btnTrimmen.Checked || btnVerlaengern.Checked || btnTrimmenVerlaengern.Checked ||
                   btnTrimmen2Zeichnungsteile.Checked || btnVerlaengern2Zeichnungsteile.Checked ||
                   btnAbrunden.Checked || btnFasen.Checked || btnAbrundenSelektiv.Checked ||
                   btnFasenSelektiv.Checked || btnCADVerduennen.Checked;
        }

        /// <summary>
        /// A click on a part for the tools of the Umwandlung pane. Trimming and extending take
        /// the snap point of the part under the cursor (Objekt_fangen): first the part to change,
        /// at its end that is to move, then the part it is cut at or extended to, whose picked end
        /// the two-part tools move as well. The selective fillet and chamfer take two lines
        /// (Gerade_selektieren), the fillet and chamfer of a contour the part found under the
        /// cursor while hovering, each with the radius or length of its dialog; thinning takes
        /// the path under the cursor. The changed drawing is shown and the tool stays on.
        /// </summary>
        private void ZeichnungsteilWaehlen()
        {
            STRUDAT.Strukturen.PUNKT P = new STRUDAT.Strukturen.PUNKT();
            bool Runden = btnAbrunden.Checked || btnAbrundenSelektiv.Checked;
            int Teil;
            if (btnAbrunden.Checked || btnFasen.Checked)
            {
                Teil = DAT.A.Marked_Objects[0];
                if (Teil <= 0 || Teil > DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                    return;
                Umwandlung.GetRundFasBahn(Teil, Runden ? Radius_Abrunden : Laenge_Fasen, Runden, this);
            }
            else if (btnAbrundenSelektiv.Checked || btnFasenSelektiv.Checked)
            {
                Gerade_selektieren(MouseData.Pos_X, MouseData.Pos_Y, FangDistanz);
                OpenGLPanel.Refresh();
                if (AnzahlGerade < 2)
                    return;
                Umwandlung.RundFasGeraden(DAT.A.Marked_Objects[1], DAT.A.Marked_Objects[2], Runden ? Radius_Abrunden : Laenge_Fasen, Runden, this);
            }
            else
            {
                Teil = Objekt_fangen(MouseData.Pos_X, MouseData.Pos_Y, FangDistanz, 0, ref P);
                if (Teil <= 0)
                    return;
                int Teil1 = DAT.A.Marked_Objects[1];
                if (btnCADVerduennen.Checked)
                {
                    DAT.A.Marked_Objects[1] = Teil;
                    Marked_Objects_Count = 1;
                    Umwandlung.Verduennen();
                    // The thinned path takes the part's place.
                    if (ObjektNrTemp > 0)
                    {
                        Objekt_loeschen(Teil);
                        CAD_Daten_Aktualisieren();
                    }
                }
                else if (!CADValTemp.MarkiertReady)
                {
                    // The first part is kept while the second is looked for.
                    DAT.A.Marked_Objects[1] = Teil;
                    Marked_Objects_Count = 1;
                    CADValTemp.P1 = P;
                    CADValTemp.P1Ready = CADValTemp.MarkiertReady = true;
                    OpenGLPanel.Refresh();
                    return;
                }
                else if (btnTrimmen.Checked)
                    Umwandlung.Trimmen(Teil1, Teil, CADValTemp.P1.X, CADValTemp.P1.Y, this);
                else if (btnVerlaengern.Checked)
                    Umwandlung.Verlaengern(Teil1, Teil, CADValTemp.P1.X, CADValTemp.P1.Y, this);
                else if (btnTrimmenVerlaengern.Checked)
                    Umwandlung.TrimmenVerlaengern(Teil1, Teil, CADValTemp.P1.X, CADValTemp.P1.Y, P.X, P.Y, this);
                else if (btnTrimmen2Zeichnungsteile.Checked)
                    Umwandlung.TrimmenZweiTeile(Teil1, Teil, CADValTemp.P1.X, CADValTemp.P1.Y, P.X, P.Y, this);
                else
                    Umwandlung.VerlaengernZweiTeile(Teil1, Teil, CADValTemp.P1.X, CADValTemp.P1.Y, P.X, P.Y, this);
            }
            CADArbeitswerteDelete();
            SelektierteObjekte_zuruecksetzen();
            Flag_CAD_Changed = true;
            Flag_CAM_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            myTreeFunk.CADTreeFill(1);
            OpenGLPanel.Refresh();
        }

        /// <summary>
        /// A click of the symbol insertion and of the horizontal and vertical dimensions. The
        /// symbol: the first click fixes its insertion point (its frame then scales with the
        /// cursor while Space is held, MouseMove), the second inserts it there
        /// (Symbol.SymbolEinfuegen), appended to the drawing by CAD_Daten_Aktualisieren. The
        /// dimension: the two points measured, then the position of its dimension line (the
        /// preview draws it from slot 0 once the three points are set), stored as the drawing
        /// tools store their parts. A horizontal dimension line runs at y1 between x1 and x2, its
        /// extension lines come from y2; a vertical one runs at x1 between y1 and y2, its
        /// extension lines come from x2 (OPGL_BemassungHor / OPGL_BemassungVer).
        /// </summary>
        private void EinfuegepunktSetzen()
        {
            STRUDAT.Strukturen.PUNKT P = MausPunkt(DialogZeichnungsteil.txtObjekteditor2);
            if (!CADValTemp.P1Ready)
            {
                TeilVorbereiten();
                CADValTemp.P1 = P;
                CADValTemp.P1Ready = true;
            }
            else if (btnCADSymbolLaden.Checked)
            {
                Symbol.SymbolEinfuegen(CADValTemp.P1, ref CAD_Daten_Temp, CAD_Daten_TempSymbol, sk_sy_gr);
                ObjektNrTemp = CAD_Daten_Temp.Length - 1;
                CAD_Daten_Aktualisieren();
                Flag_CAM_Changed = true;
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            }
            else if (!CADValTemp.P2Ready)
            {
                CADValTemp.P2 = P;
                CADValTemp.P2Ready = true;
            }
            else
            {
                CADValTemp.P3 = P;
                CADValTemp.P3Ready = true;
                bool Horizontal = btnCADBemassungHorizontal.Checked;
                STRUDAT.Strukturen.CAD_DATEN Teil = DAT.A.CAD_Daten[DAT.A.FileNr][0];
                Teil.Bemassung.x1 = Horizontal ? CADValTemp.P1.X : CADValTemp.P3.X;
                Teil.Bemassung.x2 = Horizontal ? CADValTemp.P2.X : CADValTemp.P1.X;
                Teil.Bemassung.y1 = Horizontal ? CADValTemp.P3.Y : CADValTemp.P1.Y;
                Teil.Bemassung.y2 = Horizontal ? CADValTemp.P1.Y : CADValTemp.P2.Y;
                Teil.Origin.X = Teil.Bemassung.x1;
                Teil.Origin.Y = Teil.Bemassung.y1;
                Teil.GravurText.FontHeight = DAT.A.StandardBemassFontHeight;
                DAT.A.CAD_Daten[DAT.A.FileNr][0] = Teil;
                ZeichnungsteilAbschliessen(true);
                return;
            }
            OpenGLPanel.Refresh();
        }

        #endregion

        #region Menue Datei

        /// <summary>File, New, CAD/CAM drawing: a new turning drawing in the turning edition (version 3), else a new milling drawing.</summary>
        private void mnuCADCAMNeu_Click(object sender, EventArgs e)
        {
            if (DAT.A.AnwendungVers == 3)
                mnuDrehenNeu_Click(sender, e);
            else
                mnuFraesenNeu_Click(sender, e);
        }

        /// <summary>File, New, NC program: a new turning or milling NC program, by the edition as above.</summary>
        private void mnuNCProgrammNeu_Click(object sender, EventArgs e)
        {
            if (DAT.A.AnwendungVers == 3)
                mnuCADNCLatheNew_Click(sender, e);
            else
                mnuCADNCMillNew_Click(sender, e);
        }

        /// <summary>File, New, drawing: the same as the start button for a new drawing.</summary>
        private void mnuCADNeu_Click(object sender, EventArgs e)
        {
            btnSTARTNeuZeichnung_Click(sender, e);
        }

        /// <summary>File, Open, CAD/CAM drawing.</summary>
        private void mnuCADCAMZeichnungOeffnen_Click(object sender, EventArgs e)
        {
            if (PruefeDateiAnzahl_SchliesseLetzteDatei())
                FileOpenCAD(false, "");
        }

        /// <summary>File, Open, NC program: the import of an NC program into the simulation.</summary>
        private void mnuCNCProgOeffnen_Click(object sender, EventArgs e)
        {
            mnuDINImport(false, "", false);
        }

        /// <summary>File, Import, G-code: the same import of an NC (DIN) program.</summary>
        private void mnuGcode_Click(object sender, EventArgs e)
        {
            mnuDINImport(false, "", false);
        }

        /// <summary>File, Page setup: the page and margin dialog of the printing (frmSeiteEinrichten).</summary>
        private void seiteEinrichtenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            using (MISC.frmSeiteEinrichten Seite = new MISC.frmSeiteEinrichten())
                Seite.ShowDialog(this);
        }

        /// <summary>
        /// File, Print. The NC modes print the NC program (the text of the editor) at once; on the
        /// CAD tab the area to print is then chosen in the drawing, as a box or, with print option
        /// 1, as a frame of the paper size (OpenGLPanel_MouseDown / MouseUp call Drucken).
        /// </summary>
        private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ErrorCode;
            if (DAT.A.FileNr <= 0 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode < 1)
                return;
            NCEditorAndocken_nurSim();
            MISC.Print.SetzeDruckBereich(out ErrorCode);
            if (ErrorCode != 0)
                return;
            int Modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            if (Modus == 7 || Modus == 8 || Modus == 9 || Modus == 11 || Modus == 12 || Modus == 13 || Modus == 16)
            {
                MISC.frmDrucken.rtbToPrint = rtbSIMULATIONNCData;
                Drucken(0, 0, 0, 0);
            }
            else if (tabctrlProzesskette.SelectedTab == tabpageCAD)
            {
                Abfrage_Bearbeitung_sichern();
                CADFunktionenZuruecksetzen();
                SelektierteObjekte_zuruecksetzen();
                DateiDrucken = true;
                labStatus0.Text = druckenToolStripMenuItem.Text;
                OpenGLPanel.Refresh();
            }
        }

        #endregion

        #region Menue Parameter und Hilfe

        /// <summary>Parameters, Service functions (frmServiceFunktionen).</summary>
        private void mnuServiceFunktionen_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            using (frmServiceFunktionen Service = new frmServiceFunktionen())
                Service.ShowDialog(this);
        }

        /// <summary>Parameters, Parameter files, Choose folders: the folder dialog of the installation in use.</summary>
        private void mnuOrdnerWaehlen_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            if (DAT.A.DevFlagPortableVersion)
            {
                using (frmSelectFolderDialog_Portable Ordner = new frmSelectFolderDialog_Portable())
                    Ordner.ShowDialog(this);
            }
            else
            {
                using (frmSelectFolderDialog Ordner = new frmSelectFolderDialog())
                    Ordner.ShowDialog(this);
            }
        }

        /// <summary>Parameters, Parameter files, Import/Export: the moving helper that takes the data folders to and from another installation.</summary>
        private void mnuImport_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            Umzugshelfer_Click(sender, e);
        }

        /// <summary>Help, Enter licence data: the licence dialog of the program, as at the start.</summary>
        private void mnuLizenzdatenEingeben_Click(object sender, EventArgs e)
        {
            NCEditorAndocken_nurSim();
            MISC.frmLizenz Lizenz = new MISC.frmLizenz(1);
            Lizenz.ShowDialog(this);
        }

        #endregion

        #region Registerkarten, Assistent und Simulation

        private void tabpageAssistent_Enter(object sender, EventArgs e)
        {
            Assistent_Enter();
        }

        /// <summary>Next and Back of the assistant panel: the same as the assistant's own buttons.</summary>
        private void btnWeiter_Click(object sender, EventArgs e)
        {
            WeiterAssistentClick();
        }

        private void btnZurueck_Click(object sender, EventArgs e)
        {
            ZurueckAssistentClick();
        }

        /// <summary>The 3D milling simulation of the NC data.</summary>
        private void btnSIMULATION_OPGL_Click(object sender, EventArgs e)
        {
            OPGL_Simulation_starten();
        }

        #endregion

        #region STL-Assistent (Task-Pane)

        // The edit buttons of the STL milling task pane open the assistant tab at the page that
        // sets the value: 0 working mode, 1 kind of part, 2 position and size, 3 machining data,
        // 4 machining conditions.
        private void btnArbeitsmodusEditieren_Click(object sender, EventArgs e)
        {
            AssistentSeiteZeigen(0);
        }

        private void btnBearbArtEditieren_Click(object sender, EventArgs e)
        {
            AssistentSeiteZeigen(1);
        }

        private void btnSTLInfoEditieren_Click(object sender, EventArgs e)
        {
            AssistentSeiteZeigen(2);
        }

        private void btnEditierenBearbeitungsdaten_Click(object sender, EventArgs e)
        {
            AssistentSeiteZeigen(3);
        }

        private void btnBearbBedEditieren_Click(object sender, EventArgs e)
        {
            AssistentSeiteZeigen(4);
        }

        private void AssistentSeiteZeigen(int Seite)
        {
            if (Seite >= myPanelQuickNSimple.Length)
                Seite = myPanelQuickNSimple.Length - 1;
            panelCounterQuickAndSimple = Seite;
            AssistentEnterGesperrt = true;
            tabctrlProzesskette.SelectedTab = tabpageAssistent;
            tabpageAssistent.Show();
            ZeigePanelQuickNSimple(panelCounterQuickAndSimple);
        }

        // The roughing and finishing buttons of the tool bar (developer or ModuleWorks dialog
        // setting) set up the ModuleWorks job of one pass again from the STL milling data, as
        // DatenMWStructTechnologieSpeichern does for every pass.
        private void btnSchruppen1_Click(object sender, EventArgs e) { SchruppenSetzen(0); }
        private void btnSchruppen2_Click(object sender, EventArgs e) { SchruppenSetzen(1); }
        private void btnSchruppen3_Click(object sender, EventArgs e) { SchruppenSetzen(2); }
        private void btnSchruppen4_Click(object sender, EventArgs e) { SchruppenSetzen(3); }
        private void btnSchlichten1_Click(object sender, EventArgs e) { SchlichtenSetzen(0); }
        private void btnSchlichten2_Click(object sender, EventArgs e) { SchlichtenSetzen(1); }
        private void btnSchlichten3_Click(object sender, EventArgs e) { SchlichtenSetzen(2); }
        private void btnSchlichten4_Click(object sender, EventArgs e) { SchlichtenSetzen(3); }

        private void SchruppenSetzen(int i)
        {
            if (DAT.A.FileNr <= 0 || i >= AnzahlSchruppen)
                return;
            if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0 || EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1)
            {
                MWFunktionen.MWInitSchruppen(ref MWSchruppen[i]);
                DatenInMWStructSchruppenSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchruppen[i], i);
            }
            else
            {
                MWFunktionen.MWInitSchruppenRotation(ref MWSchruppen[i]);
                DatenInMWStructRotationSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchruppen[i], i);
            }
            InitialisiereSchruppen(MWSchruppen[i], i);
        }

        private void SchlichtenSetzen(int i)
        {
            if (DAT.A.FileNr <= 0 || i >= AnzahlSchlichten)
                return;
            if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0)
            {
                MWFunktionen.MWInitSchlichtenParallel(ref MWSchlichten[i], i);
                DatenInMWStructSchlichtenParallelSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
            }
            else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1)
            {
                MWFunktionen.MWInitSchlichtenKonstanZ(ref MWSchlichten[i]);
                DatenInMWStructSchlichtenKonstantZSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
            }
            else
            {
                MWFunktionen.MWInitSchlichtenRotation(ref MWSchlichten[i]);
                DatenInMWStructRotationSpeichern(EasyRunSTL[DAT.A.FileNr], ref MWSchlichten[i], i);
            }
            InitialisiereSchlichten(MWSchlichten[i], i);
        }

        #endregion

        #region CAD-Werkzeuge

        /// <summary>Parting off / grooving: arms the tool (part kind 51, start and end point) like the other two-point tools.</summary>
        private void btnCADAbstechen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            DialogTechnologie.InitBAE();
            btnCADAbstechen.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 51;
            RotatePanReset();
            EingestellterFangFlagSetzen();
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            DialogZeichnungsteil.Eingabehilfe_EinstechenAbstechen();
            ObjektdatenFelderAnzeigen_zusammen(51);
            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            GruppePruefen_Anlegen();
            labStatus0.Text = btnCADAbstechen.ToolTipText;
            labStatus1.Text = TexteNccad.GetText("WH57");
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText("WH386") + " " + (Zeichnungsteile_Count.EinsAbstechen + 1);
            DialogfeldTechnologie_NameAendern();
        }

        /// <summary>Grid snap on or off for the active file, as the F2 key switches it (bit 0 of the snap flags).</summary>
        private void btnCADGitterFangen_MouseDown(object sender, MouseEventArgs e)
        {
            btnCADGitterFangen.Checked = !btnCADGitterFangen.Checked;
            DAT.A.File_Data[DAT.A.FileNr].Fang.Aktiv = btnCADGitterFangen.Checked;
            if (btnCADGitterFangen.Checked)
            {
                EingestellterFangFlag |= 1;
                FangFlag |= 1;
            }
            else
            {
                EingestellterFangFlag &= ~1;
                FangFlag &= ~1;
            }
        }

        /// <summary>
        /// Arms contour tracing: the parts are then chosen with a box, and OpenGLPanel_MouseUp
        /// traces them (Umwandlung.VerfolgeKontur).
        /// </summary>
        private void btnCADKonturVerfolgen_MouseDown(object sender, MouseEventArgs e)
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            btnCADKonturVerfolgen.Checked = true;
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            labStatus0.Text = btnCADKonturVerfolgen.ToolTipText;
            labStatus1.Text = TexteNccad.GetText(3155);
            SuchCursorSetzen();

            // The catch radius of the contour following (BahnDTyp.FangRad), as the thinning tool
            // shows its own settings first (frmVerduennen).
            frmKonturVerfolgen FrmKonturVerfolgen = new frmKonturVerfolgen();
            FrmKonturVerfolgen.ShowDialog();
        }

        #endregion
    }
}
