/*
 * Draws the CAD elements of the active file (DAT.A.FileNr) with OpenGL in one pass over the
 * element list, choosing a drawing routine by each element's Typ. Most branches follow the same
 * order: set the element colour with OPGL_Objektcolor_Set, set line width and style from the
 * element, call the type's draw routine, then reset the style to width 1 and style 1. Some text,
 * slot and curve types can also draw a red helper outline when myMaster.HilfsLinienAnzeigen is on;
 * this briefly overrides the shared static frmMaster.CAD_Linienbreite and CAD_Linienart and then
 * restores them through the LastCAD_ fields. Element selection, group selection and loaded-part
 * state come from DAT.A and frmMaster and affect only the 3D bitmap colour and the construction
 * rectangle shading. A failure in one element is reported in a message box and the loop moves on
 * to the next element, while a failure outside the loop ends the whole pass.
 */
using System;
using System.Windows.Forms;
using STRUDAT.Strukturen;
namespace nccad
{

    public partial class OPGL_Draw
    {
        /// <summary>
        /// Alpha is the opacity handed to most draw routines. It is a plain parameter, so any
        /// change made inside the loop applies to every element drawn after that point in the same
        /// call.
        /// </summary>
        public void OPGL_CADObjekteZeichnen(float Alpha)
        {
            // The outer try covers the setup before the loop, such as the mode check and
            // OPGL_Drehkontur_verschliessen. Its catch shows the message and ends the method
            // without drawing the rest.
            try
            {
                // Origin is a local point that the marker section near the end of the loop can
                // fill from an element's Origin.
                PUNKT Origin = new PUNKT();
                // An empty element list returns at once. No element is drawn, and FangPunkteNr
                // keeps whatever value the previous pass left in it.
                if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count == 0) return;
                // FangPunkteNr is set to 0 for the active file before any element draw routine
                // runs in this pass.
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = 0;
                //Drehteilkontur und ggf. Drehteil : Restmaterial-, Aussenkontur aktualisieren
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) | (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) | (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8))
                {
                    // In operating modes 2, 5 and 8, OPGL_Drehkontur_verschliessen runs before the
                    // element loop, but only when the 2D view button is not checked. In 2D view
                    // this step is skipped and the elements are drawn as stored.
                    if (!myMaster.btnView2D.Checked)
                    {
                        OPGL_Drehkontur_verschliessen(myMaster);
                    }
                }

                // Element indices run from 1 to CAD_Daten_Count inclusive, so slot 0 of CAD_Daten
                // is never drawn here. For example, a count of 3 draws indices 1, 2 and 3.
                for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                {
                    // Each element has its own try. An exception while drawing element i shows a
                    // message box and the loop goes on with i + 1. A drawing fault that repeats
                    // shows one box per failing element on every redraw.
                    try
                    {
                        // Elements of type TEL_NIX are skipped entirely, including the
                        // marker-point section at the end of the loop body.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ != (int)STRUDAT.Strukturen.TELEM_TYP.TEL_NIX)
                        {
                            // Invisible elements are skipped here, before any colour, style or
                            // marker work is done for them.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Visible)
                            {

                                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 &
                                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 12 &
                                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 13 &
                                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16) //alle Typen anzeigen über CAD Effekte!
                                {
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group >= 0)
                                    {
                                        if (!DAT.A.CAD_Daten[DAT.A.FileNr][i].Visible) continue;
                                    }
                                }
                                // In operating mode 3, while the simulation or output tab is
                                // selected, every element is skipped. The element geometry and the
                                // construction markers therefore disappear from this pass, while
                                // the tabs are open in that mode.
                                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                                {
                                    if (myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION ||
                                        myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
                                    {

                                        continue;
                                    }
                                }
                                #region Linie
                                // Plain straight line. If the element's Technologie.Steg flag is
                                // set, the element is rendered as STL triangles in the selection
                                // colour instead of as a line. Otherwise OPGL_GeradeDraw draws it
                                // on the element's plane.
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_GERADE)
                                {
                                    // The colour is set before the line style, so the draw call
                                    // that follows uses both the element's colour and its own line
                                    // width and line type.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    // Line width and line type are taken from the element itself,
                                    // not from the global defaults held in frmMaster.
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    // STL_Dreiecke_rendern receives DAT.A.OPGL_ColorSelectObject
                                    // as its colour array in every Steg branch of this method, not
                                    // the colour set by OPGL_Objektcolor_Set.
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_GeradeDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false, false);

                                    // The style is reset to width 1, style 1 after each element so
                                    // the next element or later drawing does not inherit this
                                    // element's width or dash pattern.
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Rechteck
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_RECHTECK)
                                {
                                    // The rectangle uses the same colour, style, draw and reset
                                    // order as the line, but it has no Steg alternative.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_RechteckDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Kreissegment
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_KREIS)
                                {
                                    // Full circle, drawn through OPGL_KreisDraw on the element's
                                    // plane.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_KreisDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Bogen
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BOGEN)
                                {
                                    // Arc. Unlike the rectangle and circle, OPGL_BogenDraw also
                                    // receives Alpha.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_BogenDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Polygon
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_POLYGON)
                                {
                                    // Polygon. With Steg set, it is rendered as STL triangles in
                                    // the selection colour. Otherwise OPGL_PolygonDraw is called
                                    // with its last two flags true; the helper outlines of the
                                    // spline curves further down call the same routine with both
                                    // flags false.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_PolygonDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false, true, true);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Gravurtext,Biegeteiletext
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_TEXT || DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_GEWINDELEITLINIE)
                                {
                                    // Engraving text and the thread guide line share the same text
                                    // routine, OPGL_OldGravurTextDraw.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_OldGravurTextDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region TextBloc,Biegeteiletextbloc
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_TEXTBLOC || DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_TEXT_MULTILINE)
                                {
                                    // Text block and multiline text share
                                    // OPGL_OldGravurTextMultilineDraw.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_OldGravurTextMultilineDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // Helper outline for text blocks, drawn only when helper lines
                                    // are switched on. The element is drawn a second time through
                                    // OPGL_RechteckDraw as a thin red continuous outline.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        // The temporary colour is set with index 0, the element's
                                        // plane and opacity 1.
                                        OPGL_TempObjektcolor_Set(0, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, 1);
                                        // The style is first applied from the current global
                                        // frmMaster values, then replaced further down by width 1
                                        // and a continuous line.
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        // Opaque red is set after OPGL_TempObjektcolor_Set, so red
                                        // is the last colour set before the outline is drawn.
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        // The global width and line type are saved in the static
                                        // LastCAD_ fields before being overwritten. For example, a
                                        // global width of 3 is saved, the outline is drawn at
                                        // width 1, and width 3 is written back afterwards.
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        // The outline always uses a continuous line, whatever the
                                        // global line type is.
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OPGL_RechteckDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                        // The saved values are restored. Because
                                        // frmMaster.CAD_Linienbreite and CAD_Linienart are static
                                        // and shared, any code that reads them between the
                                        // override and this restore sees width 1 and a continuous
                                        // line.
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        // Re-applies the restored global style. Note that this
                                        // branch ends with the global style in effect, not width 1
                                        // and style 1.
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                    }

                                }
                                #endregion

                                #region AutoCADText
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_AUTOCAD_TEXT)
                                {
                                    // AutoCAD text. The same colour and line style handling is
                                    // used as for the other text types.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    // DevFlagCAD2D chooses between OPGL_GravurTextDraw_CAD2D and
                                    // OPGL_GravurTextDraw. Both receive the same index, plane and
                                    // flag.
                                    if (DAT.A.DevFlagCAD2D)
                                        OPGL_GravurTextDraw_CAD2D(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    else
                                    OPGL_GravurTextDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // Same red helper outline as for text blocks, but the
                                    // temporary colour uses the file's ActivePlane instead of the
                                    // element's own plane number.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1);
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        // The outline itself is still drawn with the element's
                                        // plane number, EbeneNr.
                                        OPGL_RechteckDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                    }
                                }
                                #endregion

                                #region GEN_GRAVURTEXT_ARC
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_GEN_GRAVURTEXT_ARC)
                                {
                                    // Generated engraving text along an arc, drawn by
                                    // OPGL_GravurTextBogenDraw.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_GravurTextBogenDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // The helper outline for arc text draws the element through
                                    // OPGL_BogenDraw at full opacity (1) instead of as a
                                    // rectangle. The save, override and restore steps are the same
                                    // as in the other outline branches.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1);
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        // An opacity of 1 is passed here, so the outline ignores
                                        // the Alpha used for the text itself.
                                        OPGL_BogenDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, 1, false);
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                                    }
                                }
                                #endregion

                                #region Gravurtext auf Bogen(OLDTYPE)
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_OLD_GRAVURTEXT_ARC)
                                {
                                    // Older-format arc engraving text. Its helper outline is the
                                    // same arc outline as in the generated arc-text branch above.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_OldGravurTextBogenDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // Helper arc outline for the older type. The temporary colour
                                    // uses the file's ActivePlane, as in the other arc-text
                                    // branch.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        OPGL_TempObjektcolor_Set(0, DAT.A.File_Data[DAT.A.FileNr].ActivePlane, 1);
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OPGL_BogenDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, 1, false);
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                                    }

                                }
                                #endregion

                                #region Punkt
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_POINT)
                                {
                                    // Single point. With Steg set, it is rendered as STL
                                    // triangles. Otherwise OPGL_PunktDraw draws it by index and
                                    // plane.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_PunktDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Punktset
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_POINTLIST)
                                {
                                    // Point set. With Steg set, it is rendered as STL triangles.
                                    // Otherwise OPGL_PunkteListeDraw draws all its points.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_PunkteListeDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region BemassungHorizontal
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNGHORIZONTAL)
                                {
                                    // Horizontal dimension. The element's own line style is
                                    // applied, and later reset, only when
                                    // DevFlagSchriftParameterErweitert is on. With the flag off,
                                    // the dimension is drawn in whatever style is current at that
                                    // moment, usually width 1 and style 1 left by the previous
                                    // branch. Unlike most branches, the style comes before the
                                    // colour here.
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    OPGL_BemassungHor(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region BemassungVetikal
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNGVERTIKAL)
                                {
                                    // Vertical dimension, with the same flag-dependent style
                                    // handling as the horizontal one.
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    OPGL_BemassungVer(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region BemassungSchraeg
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNG)
                                {
                                    // Oblique (aligned) dimension, drawn by OPGL_BemassungSchr,
                                    // with the same flag-dependent style handling.
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    OPGL_BemassungSchr(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region BemassungRadius
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNGRADIUS)
                                {
                                    // Radius dimension, drawn by OPGL_BemassungRad, with the same
                                    // flag-dependent style handling.
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    OPGL_BemassungRad(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Langloch

                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_LANGLOCH)
                                {
                                    // Slot. It is drawn by OPGL_LanglochDraw and, when helper
                                    // lines are on, gets the same thin red rectangle outline as
                                    // text blocks, using the element's own plane for the temporary
                                    // colour.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_LanglochDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // The helper outline for the slot passes the slot element's
                                    // own index to OPGL_RechteckDraw.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        OPGL_TempObjektcolor_Set(0, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, 1);
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OPGL_RechteckDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                    }
                                }
                                #endregion

                                #region Hilfslinie
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_KONSTRUKTIONSGERADE)
                                {

                                    // Construction line. It is drawn exactly like a plain line,
                                    // including the Steg alternative.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_GeradeDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Hilfslinie
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_GEOMETRIEGERADE)
                                {

                                    // Geometry line. It is also drawn like a plain line through
                                    // OPGL_GeradeDraw.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_GeradeDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Ein-Abstechen
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_EINABSTACH)
                                {
                                    // Recess or parting element. OPGL_EinAbstechenDraw receives
                                    // the index and Alpha but no plane number.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_EinAbstechenDraw(i, Alpha, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Ausspannung
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_AUSSPANNUNG)
                                {
                                    // Clamping element. With Steg set, it is rendered as STL
                                    // triangles. Otherwise OPGL_AusspannDraw draws it.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                        OPGL_AusspannDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Bezier

                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_PUNKT)
                                {
                                    // Elements of type TEL_PUNKT (region Bezier) always use width
                                    // 1 and style 1. The element's own line width and line type
                                    // are not applied.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else
                                    OPGL_BezPunktDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Bit3D
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BITMAP3D)
                                {
                                    // The 3D bitmap element is skipped completely in 2D view,
                                    // which also skips the marker section below for it.
                                    if (myMaster.btnView2D.Checked)
                                        continue;

                                    //material shininess
                                    OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 80);

                                    // Farbe is the RGBA colour handed both to glColor4f and to
                                    // STL_Dreiecke_rendern. Later assignments override earlier
                                    // ones in this order: darkened object colour, darkened group
                                    // colour, STL colour, darkened selection colour, darkened
                                    // loaded-part colour, darkened group-selection colour.
                                    float[] Farbe = new float[4];
                                    Farbe[0] = 0.45f;
                                    Farbe[3] = 1;
                                    // Alpha becomes 0.1 when the simulation or output tab is
                                    // selected in operating mode 12 or 13, and 1 otherwise.
                                    // Because Alpha is the method parameter, this value also
                                    // applies to every element drawn later in the same call.
                                    if (((myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION) | (myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)) &
                                        ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) | (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)))
                                    {
                                        Alpha = 0.1f;
                                    }
                                    else
                                        Alpha = 1;
                                    // The base colour is the global object colour darkened by 0.35
                                    // in each channel. For example, an object colour of (0.8, 0.6,
                                    // 0.5) becomes (0.45, 0.25, 0.15).
                                    Farbe[0] = (frmMaster.OPGL_ColorObject[0] - 0.35f);
                                    Farbe[1] = (frmMaster.OPGL_ColorObject[1] - 0.35f);
                                    Farbe[2] = (frmMaster.OPGL_ColorObject[2] - 0.35f);
                                    Farbe[3] = Alpha;
                                    // Any non-zero group replaces the base colour with that
                                    // group's colour, looked up by group number and plane number
                                    // and darkened by the same 0.35.
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group != 0)
                                    {
                                        Farbe[0] = (DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr].Color.R - 0.35f);
                                        Farbe[1] = (DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr].Color.G - 0.35f);
                                        Farbe[2] = (DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr].Color.B - 0.35f);
                                        Farbe[3] = Alpha;
                                    }
                                    // A defined technology uses the STL colour without darkening
                                    // and overrides the group colour.
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Definiert)
                                    {
                                        Farbe[0] = DAT.A.OPGL_ColorSTL[0];
                                        Farbe[1] = DAT.A.OPGL_ColorSTL[1];
                                        Farbe[2] = DAT.A.OPGL_ColorSTL[2];
                                        Farbe[3] = Alpha;
                                    }

                                    // The loop checks every index from 0 to Marked_Objects_Count
                                    // inclusive. When element i appears in the marked list, the
                                    // darkened selection colour replaces all earlier choices.
                                    for (int j = 0; j <= frmMaster.Marked_Objects_Count; j++)
                                    {
                                        if (i == DAT.A.Marked_Objects[j])
                                        {
                                            Farbe[0] = (DAT.A.OPGL_ColorSelectObject[0] - 0.35f);
                                            Farbe[1] = (DAT.A.OPGL_ColorSelectObject[1] - 0.35f);
                                            Farbe[2] = (DAT.A.OPGL_ColorSelectObject[2] - 0.35f);
                                            Farbe[3] = Alpha;
                                        }
                                        // The loaded-part test does not depend on j. If i is the
                                        // part loaded for editing, the darkened load colour wins
                                        // over the selection colour on every pass of this loop.
                                        if (i == frmMaster.Zeichnungsteil_geladen_f_Bearbeitung)
                                        {
                                            Farbe[0] = (DAT.A.OPGL_ColorLoadObject[0] - 0.35f);
                                            Farbe[1] = (DAT.A.OPGL_ColorLoadObject[1] - 0.35f);
                                            Farbe[2] = (DAT.A.OPGL_ColorLoadObject[2] - 0.35f);
                                            Farbe[3] = Alpha;
                                            OpenGLSharp.SceneGraph.OpenGL.glColor4f(DAT.A.OPGL_ColorLoadObject[0], DAT.A.OPGL_ColorLoadObject[1], DAT.A.OPGL_ColorLoadObject[2], Alpha);
                                        }
                                    }
                                    // The group-selection colour applies only when the element's
                                    // group equals CAD_Group_Select and is non-zero, so group 0 is
                                    // never highlighted this way. It is checked last, so it
                                    // overrides the loaded-part colour.
                                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group == DAT.A.CAD_Group_Select) & (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group != 0))
                                    {
                                        Farbe[0] = (DAT.A.OPGL_ColorSelectObject[0] - 0.35f);
                                        Farbe[1] = (DAT.A.OPGL_ColorSelectObject[1] - 0.35f);
                                        Farbe[2] = (DAT.A.OPGL_ColorSelectObject[2] - 0.35f);
                                        Farbe[3] = Alpha;
                                    }
                                    // The final colour is made current and also passed to
                                    // STL_Dreiecke_rendern. Afterwards the front-face shininess is
                                    // set to 170, not back to any earlier value, so the material
                                    // keeps shininess 170 after the first 3D bitmap has been
                                    // drawn.
                                    OpenGLSharp.SceneGraph.OpenGL.glColor4f(Farbe[0], Farbe[1], Farbe[2], Farbe[3]);
                                    STL_Dreiecke_rendern(i, Farbe, DAT.A.FileNr);
                                    //material shininess
                                    OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT,
                                        OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 170);

                                }
                                #endregion

                                #region Gewinde
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_THREAD)
                                {
                                    // Thread. It uses the same colour and line style handling as
                                    // the other geometry types.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    // The thread's centre point KreisBogen.M is drawn as a point
                                    // first, then OPGL_GewindeDraw draws the thread itself with
                                    // Alpha.
                                    OPGL_PunktDraw(DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.M);
                                    OPGL_GewindeDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region HöhenPunkt
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_HOEHENPUNKT)
                                {
                                    // Height point. It is drawn by OPGL_BemassungWin and uses the
                                    // same flag-dependent style handling as the dimension types.
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    OPGL_BemassungWin(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    if (DAT.A.DevFlagSchriftParameterErweitert) DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Vorzugsrechteck
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_KONSTRUKTIONSRECHTECK)
                                {
                                    // Construction rectangle. No colour or line style is set for
                                    // it here. When it is in the marked list, its area is filled
                                    // with a translucent pink (1, 0.5, 1, 0.25). An index listed
                                    // more than once in the marked list is filled once per entry,
                                    // so the shading gets stronger.
                                    for (int j = 0; j <= frmMaster.Marked_Objects_Count; j++)
                                    {
                                        //wenn einer dieser objekte markiert ist, diesen bereich schattieren...
                                        if (i == DAT.A.Marked_Objects[j])
                                        {
                                            OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0.5f, 1, 0.25f);
                                            // Standard alpha blending (source alpha, one minus
                                            // source alpha) is enabled only for the fill and
                                            // disabled again right after, so later elements are
                                            // drawn without blending.
                                            OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA);
                                            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND);
                                            // The fill is drawn inside the ActivePlane
                                            // transformation, and the same plane is passed to
                                            // Transformation_Zuruecksetzen so the setting and
                                            // resetting match.
                                            Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                            // Rahmen_filed_zeichnen receives the corners in the
                                            // order x1, x2, y1, y2, converted from the rectangle's
                                            // P1 and P2 to float.
                                            DRATAVAN.Basics.Rahmen_filed_zeichnen((float)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.Y, (float)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.Y, true);
                                            Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                            OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND);
                                        }
                                    }
                                    // FangpunkteBitmap runs for every visible construction
                                    // rectangle, whether it is marked or not.
                                    FangpunkteBitmap(i, false);
                                }
                                #endregion

                                #region Kurve N121-126
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_INTERPOLATIONSKURVE_NBSPLINE)
                                {
                                    // Interpolation or approximation curve, drawn by
                                    // OPGL_KurveInterpolationApproximationDraw with the last flag
                                    // true. The NC variant below passes false.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_KurveInterpolationApproximationDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false, true);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // When helper lines are on, the same element is drawn again in
                                    // thin red through OPGL_PolygonDraw with all three flags
                                    // false, using the same save, override and restore of the
                                    // global style.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        OPGL_TempObjektcolor_Set(0, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, 1);
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OPGL_PolygonDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false, false, false);
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                    }
                                }
                                #endregion

                                #region Kurve N11-16 NC121-126
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_NC_INTERPOLATIONSKURVE_NBSPLINE)
                                {
                                    // NC variant of the curve. It is drawn by the same routine
                                    // with the last flag false and has the same red helper
                                    // polygon.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_KurveInterpolationApproximationDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);

                                    // The helper polygon for the NC curve is identical to the one
                                    // for the non-NC curve above.
                                    if (myMaster.HilfsLinienAnzeigen)
                                    {
                                        OPGL_TempObjektcolor_Set(0, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, 1);
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 1);
                                        frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                                        frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                                        frmMaster.CAD_Linienbreite = 1;
                                        frmMaster.CAD_Linienart = (int)LINIEN_TYP.CONTINUOUS;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                        OPGL_PolygonDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false, false, false);
                                        frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                                        frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                                        DRATAVAN.Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                                    }
                                }
                                #endregion

                                #region Linie3D
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_POLYGON3D)
                                {

                                    // 3D polygon, drawn by OPGL_D3DPolygonDraw with Alpha and the
                                    // last flag true.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_D3DPolygonDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha, false, true);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region Uhr

                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_CLOCK)
                                {
                                    // Clock-type element, drawn through OPGL_EllipseDraw on the
                                    // element's plane.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    OPGL_EllipseDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                #region CNC-Punkt
                                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_CNCPUNKT)
                                {
                                    // CNC point. With Steg set, it is rendered as STL triangles in
                                    // the selection colour. Otherwise OPGL_CNCpunktDraw draws it.
                                    OPGL_Objektcolor_Set(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, Alpha);
                                    DRATAVAN.Basics.Line_Set_Style(DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienbreite, DAT.A.CAD_Daten[DAT.A.FileNr][i].CAD_Linienart);
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Steg)
                                        STL_Dreiecke_rendern(i, DAT.A.OPGL_ColorSelectObject, DAT.A.FileNr);
                                    else 
                                        OPGL_CNCpunktDraw(i, DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr, false);
                                    DRATAVAN.Basics.Line_Set_Style(1, 1);
                                }
                                #endregion

                                // After the type branch, construction markers are drawn when
                                // marker points are enabled and any of the edit, move, rotate,
                                // copy or mirror buttons is checked. This uses non-short-circuit
                                // operators, so every button state is read. Only visible elements
                                // that were not skipped earlier reach this point.
                                if ((myMaster.MarkierungspunkteAnzeigen) & (myMaster.btnCADZeichnungsteilEditieren.Checked |
                                myMaster.btnCADVerschieben.Checked |
                                myMaster.btnCADRotieren.Checked |
                                myMaster.btnCADKopieren.Checked |
                                myMaster.btnSpiegelnHoriz.Checked |
                                myMaster.btnSpiegelnHorizKopie.Checked |
                                myMaster.btnSpiegelnVerti.Checked |
                                myMaster.btnSpiegelnVertiKopie.Checked))
                                {
                                    //anderedarstellung der Hilfslinien f. Drehpunkt
                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNGHORIZONTAL |
                                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNGVERTIKAL |
                                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNG |
                                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_BEMASSUNGRADIUS |
                                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_GEWINDELEITLINIE |
                                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_HOEHENPUNKT |
                                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (int)TELEM_TYP.TEL_TEXT)
                                    {
                                        // For dimension, thread guide line, height point and text
                                        // elements, the construction point is drawn at the
                                        // element's Origin inside that element's own plane
                                        // transformation. The transformation is then reset for the
                                        // same plane.
                                        Transformation_Setzen(DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr);
                                        Origin = DAT.A.CAD_Daten[DAT.A.FileNr][i].Origin;
                                        myMaster.OPGL_Konstruktionspunkt_zeichnen(DAT.A.CAD_Daten[DAT.A.FileNr][i].Origin);
                                        Transformation_Zuruecksetzen(DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr);
                                    }
                                }
                            }
                        }
                    }
                    #region Exception

                    catch (Exception CADExc)
                    {
                        // The inner catch reports the element's exception message and lets the for
                        // loop continue with the next index.
                        MessageBox.Show(CADExc.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    #endregion
                }
            }

            #region Exception
            catch (Exception ObjektzeichnenExc)
            {
                // The outer catch reports exceptions raised outside the per-element try, such as
                // in the empty-list check or in OPGL_Drehkontur_verschliessen, and then ends the
                // method.
                MessageBox.Show(ObjektzeichnenExc.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
    }
}
