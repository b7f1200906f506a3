/*
 * Turns each mouse move over the OpenGL panel into model coordinates, snaps them to the file's
 * grid if grid snapping is on, and then runs whichever interaction is active. View gestures
 * (rotate, pan, zoom box) change OPGL_Rotieren_*, OPGL_Verschieben_* or the OPGL_Panel_*_EXT
 * extents and end the call at once. Otherwise the position is shown, a selection box or
 * print-scale hint may be updated, and on the CAD tab the object under the cursor is picked into
 * DAT.A.Marked_Objects[0] and marked in the object tree. The last part writes live preview values
 * for the tool in progress into CADValTemp, into the element at CAD_Daten index 0 and into the
 * DialogZeichnungsteil and engraving dialog fields. The branch is chosen by the checked tool
 * button and by CADValTemp's Ready flags, which this method reads but never sets. Press-time
 * values such as OPGL_Mouse_LastDown_X/Y, MouseRadDown and the key flags are also only read here,
 * so other handlers must keep them current.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using STRUDAT;
using Sprache_nccad;
using System.Globalization;
using DEV_UTILS;
using CodeConverter;
using AForge.Video.DirectShow;
using System.Media;
using Microsoft.VisualBasic;
using DRATAVAN;


namespace nccad
{
    public partial class frmMaster : Form
    {
        #region OpenGL_Panel - nur CNC und 2D
        /// <summary>
        /// Mouse-move handler for the OpenGL panel. The order matters: snap first, skip if the
        /// snapped position did not change, then rotate, pan and zoom (each ends the call), then
        /// the shift jump, the selection box, hover picking and finally the live preview values.
        /// Every early exit calls MouseTimerStarten, so new exits should do the same.
        /// </summary>
        private void OpenGLPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // A, B and Scale are scratch values shared by unrelated branches. A ends up as a
            // circle radius, B as a segment length, and Scale as either a print scale or a box
            // scaling factor. Each branch assigns its variable before reading it, so no value
            // carries over from one branch to another.
            double A, B, Scale;
            // XBack and YBack receive the snapped grid position, and FangX and FangY the snap
            // distances. All four are used only inside the grid-snapping block below.
            double XBack=0,YBack = 0,FangX, FangY;
            // XWeg and YWeg are reused. During snapping they hold the position in snap-distance
            // units. In the print branch they hold the absolute width and height of the selection
            // box in model units.
            double XWeg,YWeg;
            // These values are used only by the scaling and symbol boxes at the end. x_wahl and
            // y_wahl are drag distances from P1, x1 and y1 are the per-axis ratios to the stored
            // box size, and the four x_fakt/y_fakt values are the box edges after scaling.
            double x_wahl, y_wahl, x1, y1, x_fakt, y_fakt_o, x_fakt_r, y_fakt_u;
            // Records whether the last call to Mark_TreeNode_to_CAD_Objekt reported success. With
            // symbols it is overwritten for each part, so only the last part's result decides the
            // branch that follows.
            bool marked;
            Strukturen.PUNKT PointPlane;
            // C# requires a ref argument to be definitely assigned, so PointPlane is created
            // before it is handed to Objekt_fangen.
            PointPlane = new Strukturen.PUNKT();
            // z1 is passed by reference to the tangent calculations. It starts false on every
            // event, so nothing from an earlier mouse move reaches those calculations through it.
            bool z1 = false;
            // Keep the previous position so the check further down can skip events where the
            // snapped position stayed the same.
            MouseData.Pos_X_Last = MouseData.Pos_X;
            MouseData.Pos_Y_Last = MouseData.Pos_Y;
            // OpenGL counts Y from the bottom edge and Windows Forms from the top, so the panel
            // height minus e.Y flips the axis before converting.
            OPGL_MouseFeedBack(e.X, OpenGLPanel.Height - e.Y);
            // Grid snapping applies only when bit 1 of FangFlag is set and bit 2 is clear. With
            // bit 2 set, object snapping via Objekt_fangen is used further down instead.
            if ((FangFlag & 1) == 1 && (FangFlag & 2) != 2)
            {
                // The snap distances come from the settings of the file selected by DAT.A.FileNr,
                // so switching files also switches the grid.
                FangX = DAT.A.File_Data[DAT.A.FileNr].Fang.Fangdistanz_X;
                FangY = DAT.A.File_Data[DAT.A.FileNr].Fang.Fangdistanz_Y;

                // The snap distances are divisors here, so this assumes they are non-zero.
                XWeg = OPGL_Mouseposition.x / FangX;
                // Dividing by the snap distance gives the position in grid units, which Math.Round
                // then turns into the nearest grid index.
                YWeg = OPGL_Mouseposition.y / FangY;

                // Example: snap distance 2.5 and mouse at 7.4 gives 2.96, which rounds to 3, so
                // the position becomes 7.5. Math.Round rounds halves to even, so 6.25 / 2.5 = 2.5
                // becomes 2 and the position becomes 5.0, not 7.5.
                XBack = Math.Round(XWeg, 0);
                // Multiplying the rounded index by the distance gives a model coordinate that lies
                // on a grid line. Negative positions snap the same way: -7.4 with distance 2.5
                // gives -2.96, which rounds to -3 and becomes -7.5.
                XBack = XBack * FangX;
                YBack = Math.Round(YWeg, 0);
                // Y uses its own distance, so grid cells can be rectangular, for example 2.5 wide
                // and 1 high.
                YBack = YBack * FangY;
                // When grid snapping is off, this block is skipped and MouseData.Pos_X/Y keep the
                // values they had after OPGL_MouseFeedBack.
                MouseData.Pos_X = XBack;
                MouseData.Pos_Y = YBack;
            }
            // With snapping on, every move inside one grid cell ends here. Nothing below runs
            // until the snapped point changes.
            if (MouseData.Pos_X == MouseData.Pos_X_Last && MouseData.Pos_Y == MouseData.Pos_Y_Last) return;
            // Index 0 of CAD_Daten is the element currently being edited. For types 6, 14 and 15
            // its P2 follows the snapped cursor.
            if (Zeichnungsteil_geladen_f_Bearbeitung == 0 && ( DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 6 ||
                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 14 ||
                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].Typ == 15))
            {
                //Bohrungen oder zirkulare Löcher sind als bearbeitetes Zeichnungsteil geladen 
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                // This runs before the rotate and pan checks, so P2 follows the cursor even while
                // a view gesture is in progress.
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
            }
            // In Betriebsmode 4 the view is never rotated, so the rotate tool and the wheel drag
            // fall through to the pan and zoom checks.
            if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4))
            {
                // Rotation is driven either by a left drag with the rotate button checked, or by a
                // wheel-button drag outside 2D view without Ctrl. Ctrl plus wheel drag is handled
                // as panning below.
                if (OPGL_MouseDown && SB_OPGL_Rotate.Checked   ||
                    MouseRadDown && !btnView2D.Checked && !ControlKeyOn)
                {
                    // Any free rotation leaves the named standard views, so the view button
                    // switches to the "undefined view" image.
                    sbtnView.Image = mnuUndefView.Image;
                    // A mouse delta of 10 pixels adds 2 to the rotation value. The divisor 5 sets
                    // how sensitive the rotation is.
                    OPGL_Rotieren_X += (float)(((double)e.X - (double)OPGL_Mouse_LastX) / 5);
                    // Horizontal movement changes OPGL_Rotieren_X and vertical movement changes
                    // OPGL_Rotieren_Y. Example: moving 15 pixels right and 5 pixels up adds 3 to X
                    // and -1 to Y, because the Windows Forms Y coordinate grows downward.
                    OPGL_Rotieren_Y += (float)(((double)e.Y - (double)OPGL_Mouse_LastY) / 5);
                    // The reference point moves with each event, so the next delta is measured
                    // from here, not from the press position.
                    OPGL_Mouse_LastX = e.X;
                    // Without this update, each event would add the full distance from the press
                    // point again, and the rotation would speed up the longer the drag lasts.
                    OPGL_Mouse_LastY = e.Y;
                    // Control.Refresh invalidates the panel and redraws it at once, so the rotated
                    // view is painted before the handler returns.
                    OpenGLPanel.Refresh();
                    MouseTimerStarten();
                    // Returning here skips hover picking and all preview updates while the view
                    // rotates.
                    return;
                }
            }
            // Panning comes from a left drag with the pan button checked, or from a wheel-button
            // drag with Ctrl held. A wheel drag without Ctrl in Betriebsmode 4 matches neither
            // this check nor the rotation check, and is stopped by the wheel check further down.
            if (OPGL_MouseDown && SB_OPGL_Pan.Checked ||
                MouseRadDown && ControlKeyOn)
            {
                // The pan offset is absolute, measured from where the button went down, not added
                // up per event. This keeps the offset free of drift from skipped events.
                OPGL_Verschieben_X = OPGL_Mouse_Pos_X_ABS_o_Pan - OPGL_Mouse_LastDown_X;
                // Example: if the stored down position is 40 and the absolute position is now 55,
                // the shift is 15. Moving back to 40 returns the offset to 0, whatever happened in
                // between.
                OPGL_Verschieben_Y = OPGL_Mouse_Pos_Y_ABS_o_Pan - OPGL_Mouse_LastDown_Y;

                // The panel is repainted at once with the new offset before the timer restarts and
                // the handler returns.
                OpenGLPanel.Refresh();
                MouseTimerStarten();
                return;
            }
            // Zoom box: only a box with both width and height non-zero is stored. A drag along a
            // single grid line keeps the previous box.
            if (OPGL_MouseBoxP1 && SB_OPGL_Zoom.Checked)//Zoom aktiv - Box wird bestimmt
            {
                // Only active while the zoom tool is checked and the first corner has been set.
                // OPGL_MouseBoxP1 is only read here, not set.
                if (MouseData.Pos_X - OPGL_Mouse_LastDown_X != 0 && MouseData.Pos_Y - OPGL_Mouse_LastDown_Y != 0)
                {
                    // Min and max are sorted so the box is valid whatever the drag direction.
                    // Example: press at X 50 and move to X 20 gives min 20 and max 50.
                    if (OPGL_Mouse_LastDown_X <= MouseData.Pos_X)
                    {
                        // The extents are floats, so the double position is cast and keeps only
                        // about seven significant digits.
                        OPGL_Panel_X_min_EXT = OPGL_Mouse_LastDown_X;
                        OPGL_Panel_X_max_EXT = (float)MouseData.Pos_X;
                    }
                    else
                    {
                        OPGL_Panel_X_min_EXT = (float)MouseData.Pos_X;
                        OPGL_Panel_X_max_EXT = OPGL_Mouse_LastDown_X;
                    }
                    // Y is sorted the same way as X. Example: press at Y 10 and move to Y 30 gives
                    // min 10 and max 30.
                    if (OPGL_Mouse_LastDown_Y <= MouseData.Pos_Y)
                    {
                        OPGL_Panel_Y_min_EXT = OPGL_Mouse_LastDown_Y;
                        OPGL_Panel_Y_max_EXT = (float)MouseData.Pos_Y;
                    }
                    else
                    {
                        OPGL_Panel_Y_min_EXT = (float)MouseData.Pos_Y;
                        OPGL_Panel_Y_max_EXT = OPGL_Mouse_LastDown_Y;
                    }


                    // The repaint shows the new zoom box. The return that follows keeps hover
                    // picking and previews from running. A zero-size box does not return here and
                    // continues below, but hover picking is still skipped there because
                    // OPGL_MouseBoxP1 is set.
                    OpenGLPanel.Refresh();
                    MouseTimerStarten();
                    return;
                }
            }
            
            // After the view tools, a checked rotate tool or a held wheel button always ends the
            // call here. No picking or preview runs during these gestures.
            if (SB_OPGL_Rotate.Checked || MouseRadDown)
            {
                // Stops three cases: any wheel drag that reached this point (for example without
                // Ctrl in Betriebsmode 4), and moving with the rotate tool checked but no button
                // pressed.
                return;
            }
            // Both points are used only by the Shift jump that follows.
            Point point, mpoint;
            //Wenn Shift gedrückt ist:
            // Cursorposition an Startpunkt zeichnung setzen
            // OpenGLPanel Refreshen
            if (ShiftKeyOn &&
                (btnCADGerade.Checked || btnCADPunkt.Checked || btnCADPunkteListe.Checked ||
                btnCADRechteck2P.Checked || btnCADPolygon.Checked||
                btnCADKreis.Checked || btnCADBogen.Checked|| 
                btnCADLangloch.Checked || btnCADGravurtext.Checked || 
                btnCADGravurtextmaxez.Checked || btnCADGravurtextmaxmz.Checked ||
                btnCAD_NCpunkt.Checked || btnCADGravurtextBogen.Checked ||
                btnCADGravurtextBogenMaxEz.Checked || btnCADGewindeAussen.Checked || 
                btnCADGewindeInnen.Checked || btnCADAbstechen.Checked ||
                btnCADGewinde.Checked || btnCADVerschieben.Checked || 
                btnCADKopieren.Checked || btnCADRotieren.Checked || 
                btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked || 
                btnKurveInterpolation.Checked ||
                btnKurveApproximation.Checked || btnCADEllipse.Checked ||
                btnCadBeschriftugMaxEz.Checked || btnCADBeschriftungMaxMz.Checked ||
                (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked)))
            {
                // The position is forced to 0,0 before display and conversion. Both the status bar
                // and the cursor jump therefore use the origin.
                MouseData.Pos_X = (double)0;
                MouseData.Pos_Y = (double)0;
               
                    // Called here with the forced origin and again right after this block. Both
                    // calls see 0,0, so the coordinate display stays on the origin for this event.
                    MauspositionAnzeigen();

                // dispX and dispY are filled through ref parameters, so they only need a starting
                // value here.
                double dispX = 0.0;
                double dispY = 0.0;
                // Converts the model point 0,0 into panel pixels (dispX, dispY), measured from the
                // lower-left corner.
                OPGL_MouseFeedBack_2(MouseData.Pos_X, MouseData.Pos_Y, ref dispX, ref dispY);

                point = new Point(0, 0);
                // PointToScreen gives the screen position of the panel's top-left client corner.
                // The panel-relative pixels from OPGL_MouseFeedBack_2 are added to it below.
                mpoint = OpenGLPanel.PointToScreen(point); 
                point = System.Windows.Forms.Cursor.Position;
                // The pixel Y is flipped back to screen orientation (height - dispY) and shifted
                // by the panel's screen origin. Setting Cursor.Position can raise another
                // MouseMove, which the unchanged-position check then absorbs.
                System.Windows.Forms.Cursor.Position = new Point((int)(mpoint.X + dispX), (int)(OpenGLPanel.Height - dispY +mpoint.Y));
                // Repaints the view after the cursor has been moved to the drawing origin.
                OpenGLPanel.Refresh();
                // Records the screen position the cursor was forced to, after the jump.
                lastMouseScreenPosition = System.Windows.Forms.Cursor.Position;
           }
            
            //Mausposition anzeigen
            MauspositionAnzeigen();
            //Statubar refreshen
            staMASTER.Refresh();
            // A selection box is being drawn: the first corner is set and the second is not yet
            // set. This applies only to tools that act on a set of objects, or to printing.
            if (OPGL_MouseBoxP1 && !OPGL_MouseBoxP2)//Selektiere Objekte wird bestimmt
            {
                // Only these tools, the conversion modes 1 and 2, and printing use a drag box to
                // collect objects. For any other tool the box is not stored here.
                if (btnCADRotieren.Checked || btnSpiegelnHoriz.Checked || btnSpiegelnVerti.Checked ||
                         btnSpiegelnHorizKopie.Checked || btnSpiegelnVertiKopie.Checked || 
                         btnDelete.Checked || btnCADSkalieren.Checked || btnCADVerschieben.Checked || 
                         btnCADKopieren.Checked || btnKreisfoermigAnordnen.Checked ||
                         btnCADSymbolSpeichern.Checked || btnCADSymbolAufloesen.Checked ||
                         Konvertierung == 1 || Konvertierung == 2 ||
                         DateiDrucken || btnCADKonturVerfolgen.Checked ||
                         btnCADStauchenStrecken.Checked)
                {
                    // As with the zoom box, a zero-width or zero-height box is not stored.
                    if (MouseData.Pos_X - OPGL_Mouse_LastDown_X != 0 && MouseData.Pos_Y - OPGL_Mouse_LastDown_Y != 0)
                    {
                        // Uses the same min/max sorting as the zoom box and writes into the same
                        // OPGL_Panel_*_EXT fields, so the zoom box and the selection box share
                        // this storage.
                        if (OPGL_Mouse_LastDown_X <= MouseData.Pos_X)
                        {
                            OPGL_Panel_X_min_EXT = OPGL_Mouse_LastDown_X;
                            OPGL_Panel_X_max_EXT = (float)MouseData.Pos_X;
                        }
                        else
                        {
                            OPGL_Panel_X_min_EXT = (float)MouseData.Pos_X;
                            OPGL_Panel_X_max_EXT = OPGL_Mouse_LastDown_X;
                        }
                        if (OPGL_Mouse_LastDown_Y <= MouseData.Pos_Y)
                        {
                            OPGL_Panel_Y_min_EXT = OPGL_Mouse_LastDown_Y;
                            OPGL_Panel_Y_max_EXT = (float)MouseData.Pos_Y;
                        }
                        else
                        {
                            OPGL_Panel_Y_min_EXT = (float)MouseData.Pos_Y;
                            OPGL_Panel_Y_max_EXT = OPGL_Mouse_LastDown_Y;
                        }
                        // Print option 0 with a printing box: the box size drives a print scale
                        // hint in labStatus3.
                        if (DAT.A.PrintOption == 0 && DateiDrucken)
                        {
                            // Example: pressed at (10,10) and now at (-30,40) gives a width of 40
                            // and a height of 30 for the scale calculation.
                            XWeg = Math.Abs(MouseData.Pos_X - OPGL_Mouse_LastDown_X);
                            YWeg = Math.Abs(MouseData.Pos_Y - OPGL_Mouse_LastDown_Y);
                            // A result of 0 or less is treated as "no valid scale" and hides the
                            // hint.
                            Scale = MISC.Print.CalcPrintScale(XWeg, YWeg);
                            // CalcPrintScale computes the scale from the box size. This code only
                            // classifies its result: hidden, shown as a reciprocal, or shown
                            // directly.
                            if (Scale > 0)
                            {
                                // Scales above DAT.A.MaxPrintScale are not offered, so the hint is
                                // hidden.
                                if (Scale <= DAT.A.MaxPrintScale)
                                {
                                    // Scales below 1 are shown as their reciprocal with text 3360.
                                    // Example: 0.25 is shown as 4.000. Scales of 1 or more are
                                    // shown directly with text 3361.
                                    if (Scale < 1)
                                    {
                                        labStatus3.Visible = true;
                                        // Showing the reciprocal keeps the number at 1 or more. A
                                        // scale of 0.5 therefore appears as 2.000 rather than
                                        // 0.500, and the text key tells the two forms apart.
                                        labStatus3.Text = TexteNccad.GetTextVar1(3360, string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((double)1 / Scale)));
                                    }
                                    else
                                    {
                                        labStatus3.Visible = true;
                                        // Example: a scale of 2.5 appears as 2.500 with text 3361.
                                        labStatus3.Text = TexteNccad.GetTextVar1(3361, string.Format(CultureInfo.InvariantCulture, "{0:F3}", Scale));
                                    }
                                }
                                else
                                {
                                    // A scale above the limit only hides the hint. The box itself
                                    // is still stored and is redrawn by the refresh below.
                                    labStatus3.Visible = false;
                                }
                            }
                            else
                            {
                                labStatus3.Visible = false;
                            }

                        }
                        // The refresh runs only when a box of non-zero size was stored. Otherwise
                        // the previous box stays on screen until a later event changes it.
                        OpenGLPanel.Refresh();
                    }
                }
                
            }
            // Hover picking runs only on the CAD tab, without Shift, with no view tool checked and
            // no box being drawn.
            if (tabctrlProzesskette.SelectedTab == tabpageCAD && !ShiftKeyOn &&
                    !SB_OPGL_Rotate.Checked && !SB_OPGL_Pan.Checked && !SB_OPGL_Zoom.Checked && !OPGL_MouseBoxP1)
            {
                // Once the marking is finished (MarkiertReady), hovering no longer changes the
                // selection.
                if (!CADValTemp.MarkiertReady)
                {
                    // Bit 4 of FangFlag selects whole objects under the cursor via Objekt_suchen.
                    // The else branch, with bit 2, snaps to objects within FangDistanz via
                    // Objekt_fangen instead.
                    if ((FangFlag & 4) == 4 && (btnCADZeichnungsteilEditieren.Checked ||
                        btnDelete.Checked || btnSpiegelnHorizKopie.Checked ||
                        btnSpiegelnHoriz.Checked || btnSpiegelnVerti.Checked ||
                        btnSpiegelnVertiKopie.Checked || btnCADRotieren.Checked ||
                        btnCADVerschieben.Checked || btnCADKopieren.Checked || btnFasen.Checked ||
                        btnFasenSelektiv.Checked || btnAbrunden.Checked ||
                        btnAbrundenSelektiv.Checked || btnCADBemassungRadius.Checked ||
                        btnKreisfoermigAnordnen.Checked || btnCADSymbolAufloesen.Checked ||
                        Konvertierung == 1 || Konvertierung == 2 ||
                        btnCADKonturVerfolgen.Checked ||
                        btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked ||
                        btnCADZahnstange.Checked || btnCADTangente.Checked || 
                        btnCADTangente_Aussen.Checked || btnCADTangente_Innen.Checked || 
                        btnCADStauchenStrecken.Checked || btnD3DPolygon.Checked) ||
                        (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))
                    {
                        // For symbol resolving the search is told to look for symbols.
                        DAT.A.Marked_Objects[0] = Objekt_suchen(btnCADSymbolAufloesen.Checked);
                        // Valid object indices run from 1 to CAD_Daten_Count. Index 0 is the
                        // temporary edit element, and 0 or negative means no hit.
                        if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                        {
                            // The tree is only unmarked when the hovered object changes, so it
                            // does not flicker while the cursor stays on one object.
                            if (LastMarked_Object != DAT.A.Marked_Objects[0])
                            {
                                // Demark_TreeNodes_Selected removes the previous object's marks
                                // before the new object is marked. This keeps at most one hovered
                                // object highlighted.
                                myTreeFunk.Demark_TreeNodes_Selected();
                            }
                            // marked starts false. A hit on the element loaded for editing
                            // therefore counts as "nothing marked" in the branches below.
                            marked = false;
                            // The element loaded for editing is never marked again by hovering.
                            if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] != Zeichnungsteil_geladen_f_Bearbeitung)
                            {
                                // IstSymbol decides between marking the object alone and marking
                                // every part of its symbol.
                                if (!DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].IstSymbol)
                                {
                                    // A plain object is marked with mode 2, the same mode that
                                    // symbol parts of type 31 get below. The result tells whether
                                    // a tree node was found for it.
                                    marked = myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[0], false, 2, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                }
                                else
                                {
                                    // A symbol is marked through all of its parts. The returned
                                    // array is 1-based with slot 0 unused, so the count is Length
                                    // - 1.
                                    Symbol.GetZTeileVomSymbol(DAT.A.Marked_Objects[0], DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count, DAT.A.CAD_Daten[DAT.A.FileNr], ref Marked_ObjectsSymbol);
                                    Marked_Objects_Count = Marked_ObjectsSymbol.Length - 1;
                                    // Slot 0 keeps the hovered symbol index, and slots 1 to
                                    // Marked_Objects_Count receive its parts. The symbol and its
                                    // parts therefore sit side by side in one array.
                                    for (int i = 1; i <= Marked_Objects_Count; i++)
                                    {
                                        // Entries above the new count are left as they were. Code
                                        // that reads Marked_Objects has to go by
                                        // Marked_Objects_Count, not by the array length.
                                        DAT.A.Marked_Objects[i] = Marked_ObjectsSymbol[i];
                                        // Parts of type 31 are marked with mode 2, like a single
                                        // object. All other parts use mode 3.
                                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 31)
                                        {
                                            marked = myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[i], false, 2, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                        }
                                        else
                                        {
                                            // marked is overwritten in every iteration, so only
                                            // the last part's result decides whether the branch
                                            // below treats the hover as marked.
                                            marked = myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[i], false, 3, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                        }
                                    }
                                }
                            }
                            // Clears the tree's own selection so only the marked nodes are
                            // highlighted.
                            DialogBaum.treeCADObjekte.SelectedNode = null;

                            // Nothing was marked in the tree: in normal operation (no element
                            // loaded), the selection is reset only when no lines or arcs are
                            // collected (AnzahlGerade and AnzahlKreisBogen both 0). Otherwise a
                            // pending multi-step pick would be lost.
                            if (!marked)
                            {
                                if (Zeichnungsteil_geladen_f_Bearbeitung < 1)//normalbetrieb
                                {
                                    if (AnzahlGerade == 0 && AnzahlKreisBogen == 0)
                                    {
                                        // Clears the collected selection. This happens on every
                                        // event where the hovered object cannot be marked while
                                        // nothing is being collected.
                                        SelektierteObjekte_zuruecksetzen();
                                        if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
                                        {
                                            // WH83 is set only when the drawing has at least one
                                            // element. With an empty drawing the status line keeps
                                            // its previous text unless a tool text below replaces
                                            // it.
                                            labStatus1.Text = TexteNccad.GetText("WH83");
                                            // The tree is demarked again after the reset, so no
                                            // marks from the failed attempt stay visible.
                                            myTreeFunk.Demark_TreeNodes_Selected();
                                        }
                                    }
                                    // Status text tells the user the next step for the active
                                    // tool: 3150 for transform tools, 3155 for contour following
                                    // and 3148 for node editing or thinning.
                                    if (btnCADVerschieben.Checked || btnCADKopieren.Checked ||
                                        btnCADRotieren.Checked || btnDelete.Checked ||
                                        btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                                        btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
                                        btnKreisfoermigAnordnen.Checked ||
                                        Konvertierung == 1 || Konvertierung == 2 ||
                                        (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))
                                    {
                                        // These texts are set whether or not the reset above ran,
                                        // so for the listed tools they replace WH83.
                                        labStatus1.Text = TexteNccad.GetText(3150);
                                    }
                                    else if (btnCADKonturVerfolgen.Checked)
                                    {
                                        labStatus1.Text = TexteNccad.GetText(3155);
                                    }
                                    else if (btnCADKnotenwerkzeug.Checked || btnCADVerduennen.Checked)
                                    {
                                        // Node editing and thinning get their own hint, even
                                        // though neither tool is in the list that leads to this
                                        // branch through Objekt_suchen.
                                        labStatus1.Text = TexteNccad.GetText(3148);
                                    }
                                }
                            }
                            else
                            {
                                // The tree's own selection is cleared a second time before the
                                // status text is built.
                                DialogBaum.treeCADObjekte.SelectedNode = null;
                                // This list adds the edit tool, rounding and chamfering to the
                                // transform tools. Only for these tools does the status line name
                                // the hovered object.
                                if (btnCADZeichnungsteilEditieren.Checked || btnCADVerschieben.Checked ||
                                    btnCADKopieren.Checked ||
                                    btnCADRotieren.Checked || btnDelete.Checked ||
                                    btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                                    btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
                                    btnAbrunden.Checked || btnAbrundenSelektiv.Checked ||
                                    btnFasen.Checked || btnFasenSelektiv.Checked ||
                                    btnKreisfoermigAnordnen.Checked ||
                                    Konvertierung == 1 || Konvertierung == 2 ||
                                    btnCADKonturVerfolgen.Checked ||
                                    (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))
                                {
                                    if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
                                    {
                                        // The status text names the loaded element and, if
                                        // different, also the hovered one.
                                        if (Zeichnungsteil_geladen_f_Bearbeitung == DAT.A.Marked_Objects[0])
                                        {

                                            // Hovering the element that is already loaded shows
                                            // WH387, its tree name and WH388.
                                            labStatus1.Text = TexteNccad.GetText("WH387") + @" " + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].TreeName + @" " + TexteNccad.GetText("WH388");

                                        }
                                        else if (Zeichnungsteil_geladen_f_Bearbeitung > 0)
                                        {
                                            string tempString = "";
                                            // The loaded element is named first, then the hovered
                                            // one followed by WH202, so both appear in one status
                                            // line.
                                            tempString = TexteNccad.GetText("WH387") + " " + DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].TreeName + " " + TexteNccad.GetText("WH388");

                                            labStatus1.Text = tempString + " " + TexteNccad.GetText("WH387") + " " + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].TreeName + " " + TexteNccad.GetText("WH202");


                                        }
                                        else
                                        {
                                            // A plain object shows only its own tree name. Symbols
                                            // are handled in the else branch.
                                            if (!DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].IstSymbol)
                                            {
                                                labStatus1.Text = TexteNccad.GetText("WH387") + @" " + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].TreeName + @" " + TexteNccad.GetText("WH202");
                                            }
                                            else
                                            {
                                                // For a symbol, the text of its first part of type
                                                // 31 is shown together with the symbol's info text.
                                                for (int i = 1; i <= Marked_Objects_Count; i++)
                                                {
                                                    // Marked_ObjectsSymbol and Marked_Objects_Count were
                                                    // filled for this symbol earlier in this call, so
                                                    // this copy writes the same values again before the
                                                    // type check.
                                                    DAT.A.Marked_Objects[i] = Marked_ObjectsSymbol[i];
                                                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 31)
                                                    {
                                                        // The text joins the symbol part's tree name and the
                                                        // symbol's info text with a dash.
                                                        labStatus1.Text = TexteNccad.GetText(3355) + @" " + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].TreeName + @" – " + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Symbol.InfoText;
                                                        // Only the first part of type 31 is used. Without
                                                        // such a part the status line keeps its previous
                                                        // text.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Remembered so the next event can tell whether the hover target
                            // changed.
                            LastMarked_Object = DAT.A.Marked_Objects[0];
                        }
                        else
                        {
                            // The cursor is over no object: the tree marks are removed and the
                            // status falls back to the tool hint.
                            myTreeFunk.Demark_TreeNodes_Selected();
                            // Same tool list as the hovered case plus StauchenStrecken, and only
                            // while no view tool is checked.
                            if (btnCADZeichnungsteilEditieren.Checked || (btnCADVerschieben.Checked || btnCADKopieren.Checked ||
                                btnCADRotieren.Checked || btnDelete.Checked ||
                                btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                                btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
                                btnAbrunden.Checked || btnAbrundenSelektiv.Checked ||
                                btnFasen.Checked || btnFasenSelektiv.Checked ||
                                btnKreisfoermigAnordnen.Checked ||
                                Konvertierung == 1 || Konvertierung == 2 ||
                                btnCADKonturVerfolgen.Checked || btnCADStauchenStrecken.Checked ||
                                (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked)) &&
                                 !SB_OPGL_Rotate.Checked && !SB_OPGL_Pan.Checked && !SB_OPGL_Zoom.Checked)
                            {
                                if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
                                {
                                    // With an element loaded, the status names that element even
                                    // though nothing is hovered.
                                    if (Zeichnungsteil_geladen_f_Bearbeitung > 0)
                                    {
                                        string tempString = "";
                                        tempString = TexteNccad.GetText("WH387") + " " + DAT.A.CAD_Daten[DAT.A.FileNr][Zeichnungsteil_geladen_f_Bearbeitung].TreeName + " " + TexteNccad.GetText("WH388");

                                        labStatus1.Text = tempString;
                                    }
                                    else
                                    {
                                        // As in the hover branch, the selection is only cleared or
                                        // rebuilt while no lines or arcs are being collected.
                                        if (AnzahlGerade == 0 && AnzahlKreisBogen == 0)
                                        {
                                            // -1 marks "nothing hovered" for the code that
                                            // follows.
                                            DAT.A.Marked_Objects[0] = -1;
                                            // With Flag_Mehrere_Selektieren set, the existing
                                            // selection is left as it is.
                                            if (!Flag_Mehrere_Selektieren)
                                            {
                                                // If a group is loaded for editing, the selection is
                                                // rebuilt from that group instead of being left
                                                // empty.
                                                if (Gruppe_geladen_f_Bearbeitung < 0)
                                                {
                                                    SelektierteObjekte_zuruecksetzen();
                                                }
                                                else
                                                {
                                                    // The reset clears the list first. The loop below
                                                    // then fills it again from the loaded group.
                                                    SelektierteObjekte_zuruecksetzen();
                                                    // The count restarts at 0 and is increased before
                                                    // each write, so the first group member lands in
                                                    // slot 1.
                                                    Marked_Objects_Count = 0;
                                                    // Only members on the active plane are collected.
                                                    // IncMarked_Objects is called before each write so
                                                    // the slot exists.
                                                    for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
                                                    {
                                                        // Elements on other planes are skipped even if they
                                                        // belong to the loaded group.
                                                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr != DAT.A.File_Data[DAT.A.FileNr].ActivePlane) continue;
                                                        // Example: with group 2 loaded and elements 4 and 9
                                                        // of group 2 on the active plane,
                                                        // Marked_Objects_Count ends at 2, with 4 in slot 1
                                                        // and 9 in slot 2.
                                                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group == Gruppe_geladen_f_Bearbeitung)
                                                        {
                                                            Marked_Objects_Count = Marked_Objects_Count + 1;
                                                            IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                                            DAT.A.Marked_Objects[Marked_Objects_Count] = i;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // WH83 is the default text here. The tool-specific texts
                                        // below replace it for their tools.
                                        labStatus1.Text = TexteNccad.GetText("WH83");
                                        if (btnCADVerschieben.Checked || btnCADKopieren.Checked ||
                                            btnCADRotieren.Checked || btnDelete.Checked ||
                                            btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked ||
                                            btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
                                            btnKreisfoermigAnordnen.Checked ||
                                            Konvertierung == 1 || Konvertierung == 2 ||
                                            (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked))
                                        {
                                            labStatus1.Text = TexteNccad.GetText(3150);
                                        }
                                        else if (btnCADKonturVerfolgen.Checked)
                                        {
                                            labStatus1.Text = TexteNccad.GetText(3155);
                                        }
                                        else if (btnCADKnotenwerkzeug.Checked || btnCADVerduennen.Checked)
                                        {
                                            labStatus1.Text = TexteNccad.GetText(3148);
                                        }
                                    }
                                }
                            }
                        }
                        // The repaint shows the new marks. It runs whether or not anything was
                        // hit.
                        OpenGLPanel.Refresh();
                        MouseTimerStarten();
                        // The outer and inner tangent tools go on to the tangent preview below.
                        // Every other selection tool ends the call here.
                        if (!btnCADTangente_Aussen.Checked && !btnCADTangente_Innen.Checked) return;
                    }
                    else if ((FangFlag & 2) == 2 && (btnCADKnotenwerkzeug.Checked ||
                        btnCADGerade.Checked || btnCADRechteck2P.Checked || btnCADKreis.Checked ||
                        btnCADBogen.Checked || btnCADPolygon.Checked || btnCADPunkt.Checked ||
                        btnCADPunkteListe.Checked || btnCADLangloch.Checked ||
                        btnCADGravurtextmaxez.Checked || btnCADGravurtextmaxmz.Checked ||
                        btnCADGravurtext.Checked || btnCADGewindeAussen.Checked ||
                        btnCADGewindeInnen.Checked || btnCADAbstechen.Checked || btnTrimmen.Checked ||
                        btnVerlaengern.Checked || btnTrimmenVerlaengern.Checked ||
                        btnTrimmen2Zeichnungsteile.Checked || btnVerlaengern2Zeichnungsteile.Checked ||
                        btnCADBemassungHorizontal.Checked ||
                        btnCADBemassungVertikal.Checked ||
                        btnCADBemassungSchraeg.Checked ||
                        btnCADBemassungRadius.Checked ||
                        btnCADAusspannposition.Checked ||
                        btnCADBezugspunkt.Checked ||
                        btnCADVerduennen.Checked ||
                        btnCADGewinde.Checked || btnCADBemassungWinkel.Checked ||
                        btnCADTangente.Checked || btnCADTangente_Aussen.Checked ||
                        btnCADTangente_Innen.Checked || btnCadBeschriftugMaxEz.Checked ||
                        btnCADBeschriftungMaxMz.Checked ||
                        btnCADGravurtextBogen.Checked || btnCADGravurtextBogenMaxEz.Checked ||
                        btnCAD_NCpunkt.Checked || btnKurveInterpolation.Checked ||
                        btnKurveApproximation.Checked || btnCADEllipse.Checked))
                    {
                        // Picks the object within FangDistanz of the snapped point. PointPlane
                        // receives a point from the pick and is not used further in this method.
                        DAT.A.Marked_Objects[0] = Objekt_fangen((double)MouseData.Pos_X, (double)MouseData.Pos_Y, FangDistanz, 0, ref PointPlane);
                        // 0 means nothing in reach, so only the coordinates are updated.
                        if (DAT.A.Marked_Objects[0] == 0)
                        {
                            // MauspositionAnzeigen runs in every outcome of this branch, so the
                            // coordinates stay current while objects are being picked.
                            MauspositionAnzeigen();
                        }
                        else if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                        {
                            // Same demarking rule as in the selection branch: the tree is cleared
                            // only when the picked object changes.
                            if (LastMarked_Object != DAT.A.Marked_Objects[0])
                            {
                                myTreeFunk.Demark_TreeNodes_Selected();
                            }
                            marked = false;
                            // The element loaded for editing is excluded here too, so it never
                            // gets marked by snapping.
                            if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] != Zeichnungsteil_geladen_f_Bearbeitung)
                            {
                                if (!DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].IstSymbol)
                                {
                                    marked = myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[0], false, 2, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                }
                                else
                                {
                                    // Symbol parts are collected and marked the same way as in the
                                    // selection branch, with mode 2 for type 31 and mode 3 for the
                                    // rest.
                                    Symbol.GetZTeileVomSymbol(DAT.A.Marked_Objects[0], DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count, DAT.A.CAD_Daten[DAT.A.FileNr], ref Marked_ObjectsSymbol);
                                    Marked_Objects_Count = Marked_ObjectsSymbol.Length - 1;
                                    for (int i = 1; i <= Marked_Objects_Count; i++)
                                    {
                                        DAT.A.Marked_Objects[i] = Marked_ObjectsSymbol[i];
                                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 31)
                                        {
                                            marked = myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[i], false, 2, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                        }
                                        else
                                        {
                                            marked = myTreeFunk.Mark_TreeNode_to_CAD_Objekt(DAT.A.Marked_Objects[i], false, 3, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                        }
                                    }
                                }
                            }
                            DialogBaum.treeCADObjekte.SelectedNode = null;

                            // Unlike the selection branch, a failed mark here only resets the
                            // selection. The status line is left unchanged.
                            if (!marked)
                            {
                                if (Zeichnungsteil_geladen_f_Bearbeitung < 1)//normalbetrieb
                                {
                                    if (AnzahlGerade == 0 && AnzahlKreisBogen == 0)
                                    {
                                        SelektierteObjekte_zuruecksetzen();
                                    }
                                }
                            }
                            else
                            {
                                DialogBaum.treeCADObjekte.SelectedNode = null;
                                // Here LastMarked_Object is updated only on a successful mark. The
                                // selection branch updates it on every valid hit.
                                LastMarked_Object = DAT.A.Marked_Objects[0];
                            }
                            MauspositionAnzeigen();
                        }
                        else
                        {
                            // An out-of-range result resets the selection only if it differs from
                            // the last hovered value.
                            if (LastMarked_Object != DAT.A.Marked_Objects[0])
                            {
                                // An index that is negative or beyond CAD_Daten_Count clears the
                                // tree and the selection once. Further events with the same value
                                // do nothing more.
                                myTreeFunk.Demark_TreeNodes_Selected();
                                SelektierteObjekte_zuruecksetzen();
                            }
                            MauspositionAnzeigen();
                            OpenGLPanel.Refresh();
                        }
                    }
                }
                else
                {

                    // Once the marking is finished, object snapping still runs for these tools so
                    // the base point can lock onto geometry. Only the last hit is remembered.
                    if ((FangFlag & 2) == 2 && (btnSpiegelnHorizKopie.Checked ||
                        btnSpiegelnHoriz.Checked || btnSpiegelnVerti.Checked ||
                        btnSpiegelnVertiKopie.Checked || btnCADRotieren.Checked ||
                        btnCADVerschieben.Checked || btnCADKopieren.Checked
                        || btnCADKnotenwerkzeug.Checked || btnCADVerduennen.Checked || btnCADSkalieren.Checked ||
                        btnTrimmen.Checked || btnVerlaengern.Checked || btnKreisfoermigAnordnen.Checked ||
                        btnCADSymbolSpeichern.Checked || btnCADSymbolAufloesen.Checked ||
                        Konvertierung == 1 || Konvertierung == 2 ||
                        btnCADKonturVerfolgen.Checked ||
                        btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked ||
                        btnCADZahnstange.Checked || btnCADTangente.Checked))
                    {
                        // This pick only feeds LastMarked_Object. The tree and the selection are
                        // not touched because the marking is already finished.
                        DAT.A.Marked_Objects[0] = Objekt_fangen((double)MouseData.Pos_X, (double)MouseData.Pos_Y, FangDistanz, 0, ref PointPlane);
                        if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                        {
                            MauspositionAnzeigen();
                            // A miss leaves LastMarked_Object as it was.
                            LastMarked_Object = DAT.A.Marked_Objects[0];
                        }
                    }

                }
            }

            // From here on the dialog fields show live values. All coordinates are shown relative
            // to the drawing reference point ZeichBezugX/Y, with three decimals and invariant
            // culture, so a dot is always the decimal separator.
            if (CADValTemp.MarkiertReady && !CADValTemp.P1Ready && btnCADSkalieren.Checked && !DAT.A.DevFlagSkalierenAnders)
            {
                // In the standard scaling mode only the cursor is shown as the base point
                // candidate. It uses the combined "X,Y" form in every Betriebsmode.
                DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_X) - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y) - ZeichBezugY));
                // Refreshing the text box repaints it at once, so the value is visible while the
                // mouse is still moving.
                DialogZeichnungsteil.txtObjekteditor1.Refresh();
            }
            else if (CADValTemp.MarkiertReady && !CADValTemp.P1Ready && (btnCADRotieren.Checked || btnCADVerschieben.Checked ||
                btnCADKopieren.Checked || btnKreisfoermigAnordnen.Checked || 
                (DAT.A.DevFlagSkalierenAnders && btnCADSkalieren.Checked)))
            {
                // Betriebsmodes 1, 3, 4, 6 and 15 show a point as one "X,Y" field. Modes 2 and 5
                // split it into X, Y times two and Y in separate fields. A mode outside these
                // lists updates no fields here.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_X) - ZeichBezugX)) + "," +
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y) - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor1.Refresh();
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    // Field 1 holds X relative to the reference point.
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_X) - ZeichBezugX));
                    // Example: Y 12.5 with reference 0 shows 25.000 here and 12.500 in field 4.
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y * 2) - ZeichBezugY * 2));
                    // Field 4 holds the Y offset without doubling, so fields 2 and 4 always differ
                    // by a factor of two.
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y) - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor1.Refresh();
                    DialogZeichnungsteil.txtObjekteditor2.Refresh();
                    DialogZeichnungsteil.txtObjekteditor4.Refresh();
                }
            }
            else if (CADValTemp.MarkiertReady && CADValTemp.P1Ready && !CADValTemp.P2Ready && (btnCADVerschieben.Checked ||
                btnCADKopieren.Checked || btnCADSkalieren.Checked))
            {
                // After the base point P1 is fixed, move, copy and scale show the target position
                // and its offset from P1.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                    DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    if (btnCADSkalieren.Checked)
                    {
                        if (DAT.A.DevFlagSkalierenAnders)
                        {
                            // In the alternative scaling mode, fields 3 and 4 show the drag
                            // distance from the press point, not the absolute position.
                            DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X - OPGL_Mouse_LastDown_X));
                            // Example: pressed at X 10 and now at X 14 shows 4.000 in field 3.
                            DialogZeichnungsteil.txtObjekteditor3.Refresh();
                            DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y - OPGL_Mouse_LastDown_Y));
                            DialogZeichnungsteil.txtObjekteditor4.Refresh();
                        }
                        else
                        {
                            // The standard scaling mode shows the absolute cursor position,
                            // without subtracting the reference point.
                            DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X)) + "," +
                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y));
                            DialogZeichnungsteil.txtObjekteditor3.Refresh();

                        }
                    }
                    else
                    {
                        // For move and copy, field 3 shows the absolute target position, not one
                        // relative to ZeichBezugX/Y.
                        DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X)) + "," +
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y));
                        DialogZeichnungsteil.txtObjekteditor3.Refresh();

                    }
                    // Field 5 holds the offset from the base point P1. Example: P1 (10,10) and
                    // cursor (15,7) shows "5.000,-3.000".
                    DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_X) - CADValTemp.P1.X)) + "," +
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y) - CADValTemp.P1.Y));
                    DialogZeichnungsteil.txtObjekteditor5.Refresh();
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    // In the split layout, fields 3, 6 and 8 show the absolute target X, twice Y
                    // and Y. Fields 5, 10 and 12 show the same three values for the offset from
                    // P1. Example: P1 (10,4) and cursor (16,7) give 16, 14 and 7, then 6, 6 and 3.
                    DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X));
                    DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y * 2));
                    DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y));

                    DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X - CADValTemp.P1.X));
                    DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y - CADValTemp.P1.Y) * 2));
                    DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", ((MouseData.Pos_Y - CADValTemp.P1.Y)));

                    DialogZeichnungsteil.txtObjekteditor3.Refresh();
                    DialogZeichnungsteil.txtObjekteditor6.Refresh();
                    DialogZeichnungsteil.txtObjekteditor8.Refresh();
                    DialogZeichnungsteil.txtObjekteditor5.Refresh();
                    DialogZeichnungsteil.txtObjekteditor10.Refresh();
                    DialogZeichnungsteil.txtObjekteditor12.Refresh();
                }
            }
            else if (CADValTemp.MarkiertReady && CADValTemp.P1Ready && !CADValTemp.AlphaReady && btnCADRotieren.Checked)
            {
                // The cursor on the pivot would give no direction, so the angle is only computed
                // for other points.
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Returning keeps P2 and the angle field at their last values for the whole
                    // time the cursor sits on the pivot.
                    MouseTimerStarten();
                    return;
                }
                // P2 is the point the rotation angle is measured to. Its X and Y follow the
                // cursor.
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                // Z is not taken from the mouse. It is read back from field 4 so a value the user
                // typed stays in place.
                CADValTemp.P2.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                // DrehWink returns radians. Example: a direction of (0,1) gives π/2, which is
                // shown as 90.000.
                CADValTemp.Alpha = MAGL.TrigonometrieGeometrie.DrehWink(CADValTemp.P2.X - CADValTemp.P1.X, CADValTemp.P2.Y - CADValTemp.P1.Y) * 180 / Math.PI;
                // Field 9 receives the angle in degrees with three decimals.
                DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.Alpha);
                DialogZeichnungsteil.txtObjekteditor9.Refresh();
                // The panel is repainted so the rotation preview follows the new angle.
                OpenGLPanel.Refresh();
            }
            else if (btnCADZahnradAussenverzahnt.Checked || btnCADZahnradInnenverzahnt.Checked ||
                btnCADZahnstange.Checked)
            {
                // Only the first point is shown. Once P1 is fixed, the gear and rack tools update
                // nothing here.
                if (!CADValTemp.P1Ready)//Startpunkt wurde festgelegt
                {
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X - ZeichBezugX)) + "," +
                                          string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor1.Refresh();
                }
            }
            // This is a separate if, not part of the chain above, so it is checked after whichever
            // branch ran there.
            if (CADValTemp.MarkiertReady && !CADValTemp.P1Ready && (btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
                btnSpiegelnHoriz.Checked || btnSpiegelnHorizKopie.Checked))
            {

                // Until P1 is fixed, the mirror tools show the cursor relative to the reference
                // point in field 1.
                DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X - ZeichBezugX)) + "," +
                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor1.Refresh();

            }
            // Line preview from a fixed start point. The node tool and thinning reuse it when the
            // edit element at index 0 is of type 2.
            if (btnCADGerade.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && !CADValTemp.MReady && !CADValTemp.AReady && !CADValTemp.AlphaReady ||
                (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 2) ||
                (btnCADVerduennen.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 2))
            {
                //wir haben einen Startpunkt und wir zeichnen eine Linie
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Returning avoids a zero-length line, which would give the angle calculation
                    // below no direction.
                    MouseTimerStarten();
                    return;
                }
                // P2 follows the cursor while P1 stays where it was fixed.
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                // Line length. Example: P1 (0,0) and P2 (3,4) gives 5.000. M is the midpoint
                // (1.5,2).
                B = Math.Sqrt((CADValTemp.P1.X - CADValTemp.P2.X) * (CADValTemp.P1.X - CADValTemp.P2.X) + (CADValTemp.P1.Y - CADValTemp.P2.Y) * (CADValTemp.P1.Y - CADValTemp.P2.Y));
                CADValTemp.M.X = (CADValTemp.P2.X + CADValTemp.P1.X) / 2;
                CADValTemp.M.Y = (CADValTemp.P2.Y + CADValTemp.P1.Y) / 2;
                CADValTemp.Alpha = MAGL.TrigonometrieGeometrie.DrehWink(CADValTemp.P2.X - CADValTemp.P1.X, CADValTemp.P2.Y - CADValTemp.P1.Y) * 180 / Math.PI;
                // The same Betriebsmode groups as above choose between combined and split fields.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    // Z is read from field 4 and written back in F3 format below, so a typed 2
                    // reappears as 2.000.
                    CADValTemp.P2.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    // Field 2 shows P1's Z as it is, because no reference offset is applied to Z.
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                    DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);
                    // Field 5 shows the midpoint M computed above, relative to the reference
                    // point.
                    DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    // In the split layout Z is fixed at 0, and field 4 carries P1's Y instead of a
                    // Z value.
                    CADValTemp.P2.Z = (0);
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX));
                    // Example: P1.Y 8 with reference Y 3 gives 10.000 in field 2 and 5.000 in
                    // field 4.
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    // P2 goes to fields 3, 6 and 8 and the midpoint to fields 5, 10 and 12. Both
                    // follow the same pattern as P1: X, twice Y, then Y.
                    DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));
                }
                // Length and angle are written in every Betriebsmode, including modes outside both
                // groups.
                DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", B);
                DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.Alpha);
                // Each field is refreshed so its value appears while the mouse is still moving.
                // Fields not written in the current mode repaint their old text.
                DialogZeichnungsteil.txtObjekteditor1.Refresh();
                DialogZeichnungsteil.txtObjekteditor2.Refresh();
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                DialogZeichnungsteil.txtObjekteditor5.Refresh();
                DialogZeichnungsteil.txtObjekteditor6.Refresh();
                DialogZeichnungsteil.txtObjekteditor7.Refresh();
                DialogZeichnungsteil.txtObjekteditor8.Refresh();
                DialogZeichnungsteil.txtObjekteditor9.Refresh();
                DialogZeichnungsteil.txtObjekteditor10.Refresh();
                DialogZeichnungsteil.txtObjekteditor12.Refresh();
                // The panel repaint draws the line preview from P1 to the new P2.
                OpenGLPanel.Refresh();

            }
            else if (btnCADGerade.Checked && CADValTemp.MReady && !CADValTemp.P2Ready && !CADValTemp.P1Ready)
            {
                //wir haben einen Mittelpunkt und wir zeichnen eine Linie
                if (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y)
                {
                    // The midpoint stays fixed. Returning avoids an end point that lies on it.
                    MouseTimerStarten();
                    return;
                }
                // In the midpoint mode the cursor sets P1, and P2 is not computed here.
                CADValTemp.P1.X = (double)MouseData.Pos_X;
                CADValTemp.P1.Y = (double)MouseData.Pos_Y;
                
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    // P1's Z is taken from field 4, which this branch does not overwrite in these
                    // modes, so the field keeps what the user typed.
                    CADValTemp.P1.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    // In the split layout P1's Z is fixed at 0 and field 4 is overwritten with
                    // P1's Y.
                    CADValTemp.P1.Z = (0);
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                }
                DialogZeichnungsteil.txtObjekteditor1.Refresh();
                DialogZeichnungsteil.txtObjekteditor2.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADRechteck2P.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready &&
                !CADValTemp.MReady && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady ||
                (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 3))
            {
                //wir haben einen Startpunkt und wir zeichnen ein Rechteck
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    MouseTimerStarten();
                    return;
                }
                // P1 and the cursor are the opposite corners of the rectangle.
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;

                // The Z of the second corner is read from field 4 and written back formatted
                // below.
                CADValTemp.P2.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);

                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);

                // Fields 11 and 12 show the two other corners. Example: P1 (0,0) and P2 (10,5)
                // give "10.000,0.000" in field 11 and "0.000,5.000" in field 12.
                DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));

                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                DialogZeichnungsteil.txtObjekteditor5.Refresh();
                DialogZeichnungsteil.txtObjekteditor7.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADRechteck2P.Checked && CADValTemp.MReady && !CADValTemp.P2Ready && !CADValTemp.P1Ready && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady)
            {
                //wir haben einen Mittelpunkt und wir zeichnen ein Rechteck
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // This compares with P1, which the previous event set to the cursor position.
                    // It returns when the cursor reaches that corner again.
                    MouseTimerStarten();
                    return;
                }
                // With a fixed midpoint, P1 follows the cursor and field 1 shows it relative to
                // the reference point.
                CADValTemp.P1.X = (double)MouseData.Pos_X;
                CADValTemp.P1.Y = (double)MouseData.Pos_Y;
                CADValTemp.P1.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);
                DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                DialogZeichnungsteil.txtObjekteditor1.Refresh();
                DialogZeichnungsteil.txtObjekteditor2.Refresh();
                OpenGLPanel.Refresh();

            }
            //KreisGravieren
            else if (
                btnCADKreis.Checked && CADValTemp.MReady && !CADValTemp.RReady && !CADValTemp.P1Ready ||
                (btnCADKnotenwerkzeug.Checked && CADValTemp.MReady && !CADValTemp.RReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 4))
            {
                //wir haben einen Mittelpunt und wir zeichnen einen Kreis
                if (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y)
                {
                    // A cursor on the centre would give radius 0, so the event is skipped.
                    MouseTimerStarten();
                    return;
                }
                // P1 is the point on the circle, and its distance to M is the radius.
                CADValTemp.P1.X = MouseData.Pos_X;
                CADValTemp.P1.Y = MouseData.Pos_Y;
                CADValTemp.P1.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                // Example: M (0,0) and cursor (3,4) give radius 5. Field 7 then shows 5.000 and
                // field 5 shows 10.000.
                A = Math.Sqrt((CADValTemp.P1.X - CADValTemp.M.X) * (CADValTemp.P1.X - CADValTemp.M.X) + (CADValTemp.P1.Y - CADValTemp.M.Y) * (CADValTemp.P1.Y - CADValTemp.M.Y));
                // The radius is kept in CADValTemp.R as well as shown in the fields.
                CADValTemp.R = A;
                DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A));
                DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (2 * A));
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                DialogZeichnungsteil.txtObjekteditor5.Refresh();
                DialogZeichnungsteil.txtObjekteditor7.Refresh();
                // The panel repaint shows the circle with the new radius.
                OpenGLPanel.Refresh();

            }
            
            else if ((btnCADBogen.Checked && CADValTemp.P1Ready &&
                CADValTemp.P2Ready && !CADValTemp.MReady && !CADValTemp.RReady && !CADValTemp.AlphaReady)
                || (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready &&
                CADValTemp.P2Ready && !CADValTemp.MReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 5) ||
                (btnCADVerduennen.Checked && CADValTemp.P1Ready &&
                CADValTemp.P2Ready && !CADValTemp.MReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 5))
            {
                //wir haben einen Start- und Endpunkt und wir zeichnen einen Kreisbogen
                if (MoveFlag == 3)
                {
                    //den Mittelpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y))
                    {
                        // MoveFlag 3 moves the centre. The centre may not coincide with either end
                        // point.
                        MouseTimerStarten();
                        return;
                    }
                    // The centre follows the cursor while both end points stay fixed.
                    CADValTemp.M.X = MouseData.Pos_X;
                    CADValTemp.M.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // The centre's Z is read from field 6 and written back formatted.
                        CADValTemp.M.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor6.Text));
                        // The chained assignment writes the same "X,Y" text into fields 5 and 11.
                        DialogZeichnungsteil.txtObjekteditor5.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));
                        DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.M.Z);
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                    {
                        CADValTemp.M.Z = (0);
                        DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX));
                        // Field 10 receives M.Y as it is, without the reference offset.
                        DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y));
                    }
                    // The arc at index 0 is rebuilt from all three points on every move.
                    // KreisBogenBerechnen returns the radius and the central angle, which is
                    // converted from radians to degrees for field 9.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    // The result of KreisBogenBerechnen replaces the whole KreisBogen of the edit
                    // element. Its radius and angles then match the three points written just
                    // before.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    // Field 7 shows the recalculated radius.
                    DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Radius);
                    // Example: a central angle of π/2 appears as 90.000.
                    DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel * 180 / Math.PI));

                    DialogZeichnungsteil.txtObjekteditor5.Refresh();
                    DialogZeichnungsteil.txtObjekteditor6.Refresh();
                    DialogZeichnungsteil.txtObjekteditor7.Refresh();
                    DialogZeichnungsteil.txtObjekteditor9.Refresh();
                    DialogZeichnungsteil.txtObjekteditor10.Refresh();
                    DialogZeichnungsteil.txtObjekteditor11.Refresh();
                    DialogZeichnungsteil.txtObjekteditor12.Refresh();
                    // The panel repaint shows the recalculated arc.
                    OpenGLPanel.Refresh();

                }
                else if (MoveFlag == 2)
                {
                    //den Endpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y))
                    {
                        // MoveFlag 2 moves the end point. It may not coincide with the start point
                        // or the centre.
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.P2.X = MouseData.Pos_X;
                    CADValTemp.P2.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // The end point's Z is read from field 4.
                        CADValTemp.P2.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                        // Fields 3 and 11 receive the same end point text.
                        DialogZeichnungsteil.txtObjekteditor3.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                        DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);

                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                    {
                        CADValTemp.P2.Z = (0);
                        DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX));
                        // Field 10 receives P2.Y as it is, without the reference offset.
                        DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y));
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    // The arc is recalculated from the three points, as for the centre move.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Radius);
                    DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel * 180 / Math.PI));

                    DialogZeichnungsteil.txtObjekteditor3.Refresh();
                    DialogZeichnungsteil.txtObjekteditor4.Refresh();
                    DialogZeichnungsteil.txtObjekteditor7.Refresh();
                    DialogZeichnungsteil.txtObjekteditor9.Refresh();
                    DialogZeichnungsteil.txtObjekteditor6.Refresh();
                    DialogZeichnungsteil.txtObjekteditor8.Refresh();
                    DialogZeichnungsteil.txtObjekteditor11.Refresh();
                    DialogZeichnungsteil.txtObjekteditor12.Refresh();
                    OpenGLPanel.Refresh();

                }
                else if (MoveFlag == 1)
                {
                    //Startpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y) || (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y))
                    {
                        // MoveFlag 1 moves the start point. It may not coincide with the end point
                        // or the centre.
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.P1.X = MouseData.Pos_X;
                    CADValTemp.P1.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // The start point's Z is read from field 2.
                        CADValTemp.P1.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor2.Text));
                        // Fields 1 and 11 receive the same start point text.
                        DialogZeichnungsteil.txtObjekteditor1.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                        DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);

                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                    {
                        CADValTemp.P1.Z = (0);
                        DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX));
                        // Field 4 receives P1.Y as it is, without the reference offset.
                        DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y));
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    // The arc is recalculated from the three points, as for the other two moves.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Radius);
                    DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel * 180 / Math.PI));

                    DialogZeichnungsteil.txtObjekteditor1.Refresh();
                    DialogZeichnungsteil.txtObjekteditor2.Refresh();
                    DialogZeichnungsteil.txtObjekteditor4.Refresh();
                    DialogZeichnungsteil.txtObjekteditor7.Refresh();
                    DialogZeichnungsteil.txtObjekteditor9.Refresh();
                    DialogZeichnungsteil.txtObjekteditor11.Refresh();
                    DialogZeichnungsteil.txtObjekteditor12.Refresh();
                    OpenGLPanel.Refresh();

                }

            }
            else if (btnCADPolygon.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready || 
                   (btnKurveInterpolation.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready) ||
                    (btnKurveApproximation.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready))
            {
                //wir haben einen Stützpunkt und wir zeichnen ein Polygon
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // On the first segment the cursor may not sit on the support point. Once more
                    // than one support point exists, returning to it is allowed, for example to
                    // close the shape.
                    if (AnzahlStuetzpunkte > 1)
                    {
                        //sonst pruefen wir nicht - wir sind ja am 2. Punkt und der ist jetzt gleich dem ersten
                    }
                    else
                    {
                        // With a single support point, a cursor on it is skipped.
                        MouseTimerStarten();
                        return;
                    }
                }
                // P2 is the candidate for the next support point and follows the cursor.
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    // P2's Z is read from field 4. This branch writes no dialog fields.
                    CADValTemp.P2.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    CADValTemp.P2.Z = (0);
                }

                // Only the panel is repainted for polygons and curves.
                OpenGLPanel.Refresh();

            }
            else if (btnCADLangloch.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready &&
                !CADValTemp.MReady && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady ||
                 (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 17))
            {
                //wir haben einen Startpunkt und wir zeichnen ein Langloch
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Same start-point rule as for lines and rectangles.
                    MouseTimerStarten();
                    return;
                }
                // The slot preview is spanned by P1 and the cursor, in the same way as the
                // rectangle.
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;

                CADValTemp.P2.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);

                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);

                // Same corner fields as for the rectangle. Example: P1 (2,1) and P2 (12,3) give
                // "12.000,1.000" and "2.000,3.000".
                DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));

                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                DialogZeichnungsteil.txtObjekteditor5.Refresh();
                DialogZeichnungsteil.txtObjekteditor7.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADLangloch.Checked && CADValTemp.MReady && !CADValTemp.P2Ready && !CADValTemp.P1Ready && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady)
            {
                //wir haben einen Mittelpunkt und wir zeichnen ein Langloch
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // This compares with P1, which follows the cursor in this branch, as in the
                    // rectangle midpoint case.
                    MouseTimerStarten();
                    return;
                }
                // With a fixed midpoint, P1 follows the cursor.
                CADValTemp.P1.X = (double)MouseData.Pos_X;
                CADValTemp.P1.Y = (double)MouseData.Pos_Y;
                CADValTemp.P1.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);
                DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);

                DialogZeichnungsteil.txtObjekteditor1.Refresh();
                DialogZeichnungsteil.txtObjekteditor2.Refresh();
                OpenGLPanel.Refresh();

            }
            //Gravur Text einstellen
            else if (btnCADGravurtextmaxmz.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready ||
                        (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 8))
            {
                //wir gravieren Text
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Same start-point rule as for lines.
                    MouseTimerStarten();
                    return;
                }
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                
                // For engraving text, Z is read from field 2, not field 4 as in the line and
                // rectangle cases.
                CADValTemp.P2.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor2.Text);
                // The second position in the engraving dialog shows the same text as field 3.
                GravurDialog_max_mz.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
				                                           string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);

                // Fields 11 and 12 show the other two corners of the rectangle spanned by P1 and
                // P2.
                DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));

                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADBeschriftungMaxMz.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready ||
                        (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 33))
            {
                //wir gravieren Text
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Same start-point rule as for lines.
                    MouseTimerStarten();
                    return;
                }
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;

                CADValTemp.P2.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor2.Text);
                // This branch writes into the same GravurDialog_max_mz position field as the
                // max-mz engraving branch above.
                GravurDialog_max_mz.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                                           string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);

                DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));

                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADGravurtext.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && !CADValTemp.MReady && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady
                        || (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 9))
            {
                //wir gravieren Text
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Same start-point rule as for lines.
                    MouseTimerStarten();
                    return;
                }
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;

                CADValTemp.P2.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor2.Text);

                // GravurDialog receives the second position, and its field is refreshed together
                // with fields 3 and 4.
                GravurDialog.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);
                DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                GravurDialog.txtPosition2.Refresh();
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADGravurtext.Checked && CADValTemp.MReady && !CADValTemp.P2Ready && !CADValTemp.P1Ready && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady)
            {
                //wir haben ein P1 f Textausrichtung
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // This compares with P1, which follows the cursor in this branch.
                    MouseTimerStarten();
                    return;
                }
                // P1 follows the cursor, and only GravurDialog's first position is updated here.
                CADValTemp.P1.X = (double)MouseData.Pos_X;
                CADValTemp.P1.Y = (double)MouseData.Pos_Y;
                CADValTemp.P1.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);

                GravurDialog.txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                GravurDialog.txtPosition1.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (
                        btnCADGravurtextBogen.Checked && CADValTemp.P1Ready
                        && CADValTemp.P2Ready && !CADValTemp.MReady && !CADValTemp.RReady && !CADValTemp.AlphaReady
                        ||
                        ( btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready 
                        && CADValTemp.P2Ready && !CADValTemp.MReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 10)||
                            (btnCADVerduennen.Checked && CADValTemp.P1Ready
                        && CADValTemp.P2Ready && !CADValTemp.MReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 10)            
            )
            {
                //wir gravieren Bogentext
                if (MoveFlag == 3)
                {
                    //den Mittelpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y))
                    {
                        // The same three MoveFlag cases apply as for the arc. The moving point may
                        // not coincide with either of the other two.
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.M.X = MouseData.Pos_X;
                    CADValTemp.M.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // For arc text Z is always 0, and its fields are only updated in modes 1,
                        // 3, 4, 6 and 15.
                        CADValTemp.M.Z = 0;

                        // The centre text goes to both GravurBogenDialog and field 11.
                        GravurBogenDialog.txtMittelpunkt.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));

                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    // The arc is recalculated before the engraving data copies its values.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    // The arc values are copied into GravurTextBogen so the text follows the
                    // recalculated arc. The max-Ez variant below does not copy them.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Startpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Endpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.M = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Radius = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Radius;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Startwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startwinkel;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endwinkel;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Zentriwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel;
                    OpenGLPanel.Refresh();

                }
                else if (MoveFlag == 2)
                {
                    //den Endpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y))
                    {
                        // Same rule as for the centre move: the end point may not land on the
                        // start point or the centre.
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.P2.X = MouseData.Pos_X;
                    CADValTemp.P2.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // In these modes the end point's Z is always 0.
                        CADValTemp.P2.Z = 0;

                        // Field 11 shows the end point here and the start point or centre in the
                        // other two cases, so it always holds the point that moves.
                        GravurBogenDialog.txtPosition2.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Startpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Endpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.M = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Radius = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Radius;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Startwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startwinkel;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endwinkel;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Zentriwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel;
                    OpenGLPanel.Refresh();

                }
                else if (MoveFlag == 1)
                {
                    //Startpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y))
                    {
                        // Same rule as for the other moves: the start point may not land on the
                        // end point or the centre.
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.P1.X = MouseData.Pos_X;
                    CADValTemp.P1.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // In these modes the start point's Z is always 0.
                        CADValTemp.P1.Z = 0;

                        GravurBogenDialog.txtPosition1.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Startpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Endpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.M = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Radius = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Radius;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Startwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startwinkel;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Endwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endwinkel;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Zentriwinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel;
                    OpenGLPanel.Refresh();
                }
            }
            else if (
                        btnCADGravurtextBogenMaxEz.Checked && CADValTemp.P1Ready
                        && CADValTemp.P2Ready && !CADValTemp.MReady && !CADValTemp.RReady && !CADValTemp.AlphaReady
                        || (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready
                        && CADValTemp.P2Ready && !CADValTemp.MReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 11)||
                            (btnCADVerduennen.Checked && CADValTemp.P1Ready
                        && CADValTemp.P2Ready && !CADValTemp.MReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 11)
            )
            {
                //wir gravieren Bogentext
                if (MoveFlag == 3)
                {
                    //den Mittelpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y))
                    {
                        // Same three cases as for the arc text, but only the arc values are
                        // recalculated here.
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.M.X = MouseData.Pos_X;
                    CADValTemp.M.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        CADValTemp.M.Z = 0;

                        // The max-Ez dialog receives the centre together with field 11.
                        GravurBogenDialogMaxEz.txtMittelpunkt.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));

                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    // The arc is recalculated from the moved centre.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    OpenGLPanel.Refresh();

                }
                else if (MoveFlag == 2)
                {
                    //den Endpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y) || (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y))
                    {
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.P2.X = MouseData.Pos_X;
                    CADValTemp.P2.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        CADValTemp.P2.Z = 0;

                        // As with the other arc text, field 11 shows whichever point is moving.
                        GravurBogenDialogMaxEz.txtPosition2.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    OpenGLPanel.Refresh();

                }
                else if (MoveFlag == 1)
                {
                    //Startpunkt verschieben
                    if ((MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y) || (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y))
                    {
                        MouseTimerStarten();
                        return;
                    }
                    CADValTemp.P1.X = MouseData.Pos_X;
                    CADValTemp.P1.Y = MouseData.Pos_Y;
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                                                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        CADValTemp.P1.Z = 0;

                        GravurBogenDialogMaxEz.txtPosition1.Text = DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    }
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt = CADValTemp.P1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt = CADValTemp.P2;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M = CADValTemp.M;
                    // The arc is recalculated from the moved start point.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    OpenGLPanel.Refresh();

                }
            }
            else if (btnCADGewindeAussen.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready ||
                    (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 104) ||
                    btnCADGewindeInnen.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready ||
                    (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 103)
                    )
            {
                //wir haben einen Startpunkt und wir zeichnen eine Gewinde Außen
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Same start-point rule as for lines.
                    MouseTimerStarten();
                    return;
                }
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                // Threads are always horizontal: P2 takes the cursor's X and keeps P1's Y. The
                // length therefore equals |P2.X - P1.X|.
                CADValTemp.P2.Y = CADValTemp.P1.Y;
                // Example: P1.X 10 and cursor X 35 give a length of 25.000 in field 3.
                B = Math.Sqrt((CADValTemp.P1.X - CADValTemp.P2.X) * (CADValTemp.P1.X - CADValTemp.P2.X) + (CADValTemp.P1.Y - CADValTemp.P2.Y) * (CADValTemp.P1.Y - CADValTemp.P2.Y));
                CADValTemp.M.X = (CADValTemp.P2.X + CADValTemp.P1.X) / 2;
                CADValTemp.M.Y = (CADValTemp.P2.Y + CADValTemp.P1.Y) / 2;
                // Because P2.Y equals P1.Y, the angle is computed from a purely horizontal
                // direction.
                CADValTemp.Alpha = MAGL.TrigonometrieGeometrie.DrehWink(CADValTemp.P2.X - CADValTemp.P1.X, CADValTemp.P2.Y - CADValTemp.P1.Y) * 180 / Math.PI;
                // The thread's end point always has Z 0.
                CADValTemp.P2.Z = (0);
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    // The split layout shows only P1, in fields 1, 2 and 4.
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Y * 2 - ZeichBezugY * 2);
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                {
                    // Betriebsmode 3 shows P1 in combined form. Modes 1, 4, 6 and 15 leave field 1
                    // unchanged here.
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                                               string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));

                }

                // Field 3 holds the length here, not a point as in the other branches.
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", B);
                DialogZeichnungsteil.txtObjekteditor1.Refresh();
                DialogZeichnungsteil.txtObjekteditor2.Refresh();
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                OpenGLPanel.Refresh();

            }
            else if (btnCADAbstechen.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready &&
                !CADValTemp.MReady && !CADValTemp.AReady && !CADValTemp.BReady && !CADValTemp.AlphaReady ||
                (btnCADKnotenwerkzeug.Checked && CADValTemp.P1Ready && !CADValTemp.P2Ready && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 51))
            {
                //wir haben einen Startpunkt und wir zeichnen ein Abstechrechteck (wie Linie mit der Breite = 0
                if (MouseData.Pos_X == CADValTemp.P1.X && MouseData.Pos_Y == CADValTemp.P1.Y)
                {
                    // Same start-point rule as for lines.
                    MouseTimerStarten();
                    return;
                }
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                // This branch always uses the split layout, whatever the Betriebsmode.
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX));
                DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y * 2 - ZeichBezugY * 2));
                DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor6.Refresh();
                DialogZeichnungsteil.txtObjekteditor8.Refresh();
                OpenGLPanel.Refresh();

            }
            //Gewinde Innen oder Außen
            else if (btnCADGewinde.Checked)
            {
                // Before the centre is fixed, the thread tool only shows the cursor position.
                if (!CADValTemp.MReady)
                {
                    // Field 1 shows the cursor relative to the reference point. Once the centre is
                    // fixed, nothing is updated here.
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_X - ZeichBezugX)) + "," +
                                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (MouseData.Pos_Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor1.Refresh();
                    OpenGLPanel.Refresh();

                }
            }

            // With P1, P2 and M all set, the cursor drives the third point P3. This runs after the
            // tool branches above, so it can follow any of them in the same event.
            if (CADValTemp.P1Ready && CADValTemp.P2Ready && CADValTemp.MReady)
            {
                // P3 follows the cursor, and its Z is read from field 4.
                CADValTemp.P3.X = MouseData.Pos_X;
                CADValTemp.P3.Y = MouseData.Pos_Y;
                CADValTemp.P3.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);
                OpenGLPanel.Refresh();
            }
            else if (DateiDrucken && !CADValTemp.P1Ready && DAT.A.PrintOption == 1)
            {
                // In print option 1, P1 follows the cursor until it is fixed.
                CADValTemp.P1.X = (double)MouseData.Pos_X;
                CADValTemp.P1.Y = (double)MouseData.Pos_Y;
                CADValTemp.P1.Z = 0;
                OpenGLPanel.Refresh();
            }
            else if (btnCADTangente.Checked&& !CADValTemp.P2Ready)
            {
                //wir haben einen Startpunkt und wir zeichnen eine Linie
                if (MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y)
                {
                    // This compares with the last P2, so the tangent is only recomputed when the
                    // cursor reaches a new point.
                    MouseTimerStarten();
                    return;
                }
                // P2 follows the cursor.
                CADValTemp.P2.X = (double)MouseData.Pos_X;
                CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                
                // P1 is not fixed for a tangent: TangenteBerechnen moves it onto the touching
                // point for the current P2. SpaceKeyOn is passed in, and z1 is passed by
                // reference, to this calculation.
                MAGL.TrigonometrieGeometrie.TangenteBerechnen(CADValTemp.P2, Tangent, ref CADValTemp.P1, SpaceKeyOn, ref z1);
                // Length, midpoint and angle use the P1 that TangenteBerechnen returned.
                B = Math.Sqrt((CADValTemp.P1.X - CADValTemp.P2.X) * (CADValTemp.P1.X - CADValTemp.P2.X) + (CADValTemp.P1.Y - CADValTemp.P2.Y) * (CADValTemp.P1.Y - CADValTemp.P2.Y));
                CADValTemp.M.X = (CADValTemp.P2.X + CADValTemp.P1.X) / 2;
                CADValTemp.M.Y = (CADValTemp.P2.Y + CADValTemp.P1.Y) / 2;
                
                CADValTemp.Alpha = MAGL.TrigonometrieGeometrie.DrehWink(CADValTemp.P2.X - CADValTemp.P1.X, CADValTemp.P2.Y - CADValTemp.P1.Y) * 180 / Math.PI;
                // The field layout is the same as in the line preview.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                   DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                {
                    CADValTemp.P2.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                    DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);
                    DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX)) + "," +
                                string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                         DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                {
                    CADValTemp.P2.Z = (0);
                    DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                    DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX));
                    DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y * 2 - ZeichBezugY * 2));
                    DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));

                }

                DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", B);
                DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.Alpha);
                DialogZeichnungsteil.txtObjekteditor1.Refresh();
                DialogZeichnungsteil.txtObjekteditor2.Refresh();
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                DialogZeichnungsteil.txtObjekteditor5.Refresh();
                DialogZeichnungsteil.txtObjekteditor6.Refresh();
                DialogZeichnungsteil.txtObjekteditor7.Refresh();
                DialogZeichnungsteil.txtObjekteditor8.Refresh();
                DialogZeichnungsteil.txtObjekteditor9.Refresh();
                DialogZeichnungsteil.txtObjekteditor10.Refresh();
                DialogZeichnungsteil.txtObjekteditor12.Refresh();
                OpenGLPanel.Refresh();

            }
            //Bei Tangente aussen
            else if ((btnCADTangente_Aussen.Checked && !CADValTemp.P2Ready && AnzahlKreisBogen == 1)||
                (btnCADTangente_Innen.Checked && !CADValTemp.P2Ready && AnzahlKreisBogen == 1))
            {

                //wir haben einen Startpunkt und wir zeichnen eine Linie
                if (MouseData.Pos_X == CADValTemp.P2.X && MouseData.Pos_Y == CADValTemp.P2.Y)
                {
                    // Same comparison with the last P2 as for the plain tangent.
                    MouseTimerStarten();
                    return;
                }
                // Outer and inner tangents need exactly one collected arc (AnzahlKreisBogen == 1)
                // and a hovered object of type 4 or 5. The calculation may also adjust P2.
                if (DAT.A.Marked_Objects[0] >= 0)
                {
                    // P2 starts at the cursor, and the tangent calculation may move it.
                    CADValTemp.P2.X = (double)MouseData.Pos_X;
                    CADValTemp.P2.Y = (double)MouseData.Pos_Y;
                    // The try covers the type check and the tangent calculation, so an exception
                    // from either leaves the preview as it was.
                    try
                    {
                        // For any other type, P1 stays unchanged and no field is written.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 4 ||
                        DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].Typ == 5)
                        {
                            if (btnCADTangente_Aussen.Checked)
                            {

                                // The hovered object's KreisBogen is passed in, and P1 and P2 are
                                // both passed by reference.
                                MAGL.TrigonometrieGeometrie.TangenteAussenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].KreisBogen, ref CADValTemp.P2, Tangent, ref CADValTemp.P1, SpaceKeyOn, ref z1);
                            }
                            else if (btnCADTangente_Innen.Checked)
                            {
                                MAGL.TrigonometrieGeometrie.TangenteInnenBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[0]].KreisBogen, ref CADValTemp.P2, Tangent, ref CADValTemp.P1, SpaceKeyOn, ref z1);
                            }
                            // Length, midpoint and angle are computed after the calculation, so
                            // they use the adjusted points.
                            B = Math.Sqrt((CADValTemp.P1.X - CADValTemp.P2.X) * (CADValTemp.P1.X - CADValTemp.P2.X) + (CADValTemp.P1.Y - CADValTemp.P2.Y) * (CADValTemp.P1.Y - CADValTemp.P2.Y));
                            CADValTemp.M.X = (CADValTemp.P2.X + CADValTemp.P1.X) / 2;
                            CADValTemp.M.Y = (CADValTemp.P2.Y + CADValTemp.P1.Y) / 2;
                            CADValTemp.Alpha = MAGL.TrigonometrieGeometrie.DrehWink(CADValTemp.P2.X - CADValTemp.P1.X, CADValTemp.P2.Y - CADValTemp.P1.Y) * 180 / Math.PI;
                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6 ||
                               DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                            {
                                CADValTemp.P2.Z = (myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text));
                                DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                                DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX)) + "," +
                                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P2.Z);
                                DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX)) + "," +
                                            string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                                     DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
                            {
                                CADValTemp.P2.Z = (0);
                                DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX));
                                DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y * 2 - ZeichBezugY * 2));
                                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.X - ZeichBezugX));
                                DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y * 2 - ZeichBezugY * 2));
                                DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P2.Y - ZeichBezugY));
                                DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.X - ZeichBezugX));
                                DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y * 2 - ZeichBezugY * 2));
                                DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.M.Y - ZeichBezugY));

                            }

                            // Length and angle go into fields 7 and 9, as for the line.
                            DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", B);
                            DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.Alpha);
                            DialogZeichnungsteil.txtObjekteditor1.Refresh();
                            DialogZeichnungsteil.txtObjekteditor2.Refresh();
                            DialogZeichnungsteil.txtObjekteditor3.Refresh();
                            DialogZeichnungsteil.txtObjekteditor4.Refresh();
                            DialogZeichnungsteil.txtObjekteditor5.Refresh();
                            DialogZeichnungsteil.txtObjekteditor6.Refresh();
                            DialogZeichnungsteil.txtObjekteditor7.Refresh();
                            DialogZeichnungsteil.txtObjekteditor8.Refresh();
                            DialogZeichnungsteil.txtObjekteditor9.Refresh();
                            DialogZeichnungsteil.txtObjekteditor10.Refresh();
                            DialogZeichnungsteil.txtObjekteditor12.Refresh();
                            OpenGLPanel.Refresh();

                        }
                    }
                    catch (Exception e1)
                    {
                        // Calculation errors are shown only in development builds. Otherwise the
                        // preview simply stays as it was.
                        if (DAT.A.Develop) MessageBox.Show(e1.Message + "\r\n" + e1.Source, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if ((btnCADEllipse.Checked && CADValTemp.MReady && !CADValTemp.RReady && !CADValTemp.P1Ready) ||
                (btnCADKnotenwerkzeug.Checked && CADValTemp.MReady && !CADValTemp.RReady && DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 18))
            {
                //wir haben einen Mittelpunt und wir zeichnen einen Ellipse
                if (MouseData.Pos_X == CADValTemp.M.X && MouseData.Pos_Y == CADValTemp.M.Y)
                {
                    // A cursor on the centre is skipped.
                    MouseTimerStarten();
                    return;
                }
                // P1 follows the cursor, and only fields 3 and 4 are updated.
                CADValTemp.P1.X = MouseData.Pos_X;
                CADValTemp.P1.Y = MouseData.Pos_Y;
                CADValTemp.P1.Z = myStrUtls.StringToDouble(DialogZeichnungsteil.txtObjekteditor4.Text);
                DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.X - ZeichBezugX)) + "," +
                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", (CADValTemp.P1.Y - ZeichBezugY));
                DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", CADValTemp.P1.Z);
                DialogZeichnungsteil.txtObjekteditor3.Refresh();
                DialogZeichnungsteil.txtObjekteditor4.Refresh();
                OpenGLPanel.Refresh();

            }
            // Scaling preview box: one factor keeps the aspect ratio, taking the larger of the X
            // and Y ratios. Example: a box 10 wide and 5 high dragged to 20 by 5 gives the ratios
            // 2 and 1, so the scale is 2.
            if (btnCADSkalieren.Checked && CADValTemp.P1Ready && sk_sy_gr.Anzeigen)
            {
                // The distances are absolute, so dragging in any direction from P1 makes the box
                // larger.
                x_wahl = Math.Abs(MouseData.Pos_X - CADValTemp.P1.X);
                y_wahl = Math.Abs(MouseData.Pos_Y - CADValTemp.P1.Y);
                // sk_sy_gr.Width and Height are used as divisors, so this assumes a box of
                // non-zero size.
                x1 = x_wahl / sk_sy_gr.Width;
                y1 = y_wahl / sk_sy_gr.Height;
                Scale = Math.Max(x1, y1);
                // The stored offsets Left, Top, Right and Bottom are scaled around P1. Example:
                // Left -5, Right 5, Top 2 and Bottom -2 with scale 2 give X from P1.X-10 to
                // P1.X+10 and Y from P1.Y-4 to P1.Y+4.
                x_fakt = sk_sy_gr.Left * Scale;
                y_fakt_o = sk_sy_gr.Top * Scale;
                x_fakt_r = sk_sy_gr.Right * Scale;
                y_fakt_u = sk_sy_gr.Bottom * Scale;
                OPGL_Panel_X_min_sk_gr = (float)(CADValTemp.P1.X + x_fakt);
                OPGL_Panel_X_max_sk_gr = (float)(CADValTemp.P1.X + x_fakt_r);
                // Bottom gives the minimum Y and Top the maximum Y, so the offsets assume Y grows
                // upward.
                OPGL_Panel_Y_min_sk_gr = (float)(CADValTemp.P1.Y + y_fakt_u);
                OPGL_Panel_Y_max_sk_gr = (float)(CADValTemp.P1.Y + y_fakt_o);
                OpenGLPanel.Refresh();
            }
            // Before placement, a symbol or image box follows the cursor at its stored offsets and
            // original size.
            if (!CADValTemp.P1Ready && btnCADSymbolLaden.Checked && sk_sy_gr.Anzeigen ||
                !CADValTemp.P1Ready && BildLaden && sk_sy_gr.Anzeigen)
            {
                // Example: offsets Left -5 and Right 5 with the cursor at X 20 give a box from 15
                // to 25.
                OPGL_Panel_X_min_sk_gr = (float)(MouseData.Pos_X + sk_sy_gr.Left);
                OPGL_Panel_X_max_sk_gr = (float)(MouseData.Pos_X + sk_sy_gr.Right);
                OPGL_Panel_Y_min_sk_gr = (float)(MouseData.Pos_Y + sk_sy_gr.Bottom);
                OPGL_Panel_Y_max_sk_gr = (float)(MouseData.Pos_Y + sk_sy_gr.Top);
                OpenGLPanel.Refresh();
            }
            else if (CADValTemp.P1Ready && btnCADSymbolLaden.Checked && sk_sy_gr.Anzeigen ||
                CADValTemp.P1Ready && BildLaden && sk_sy_gr.Anzeigen)
            {
                // With Space held, the drag from P1 resizes it. The per-axis factors are stored in
                // ScaleX and ScaleY, but the box drawn uses the larger factor for both.
                if (SpaceKeyOn)
                {
                    // Works like the scaling box above, but only while Space is held. Without
                    // Space the box stays where it was.
                    x_wahl = Math.Abs(MouseData.Pos_X - CADValTemp.P1.X);
                    y_wahl = Math.Abs(MouseData.Pos_Y - CADValTemp.P1.Y);
                    x1 = x_wahl / sk_sy_gr.Width;
                    y1 = y_wahl / sk_sy_gr.Height;
                    // ScaleX and ScaleY keep the separate factors. Example: a box 10 by 5 dragged
                    // to 30 by 5 stores 3 and 1, while the box is drawn with 3 on both axes.
                    sk_sy_gr.ScaleX = x1;
                    sk_sy_gr.ScaleY = y1;
                    Scale = Math.Max(x1, y1);
                    x_fakt = sk_sy_gr.Left * Scale;
                    y_fakt_o = sk_sy_gr.Top * Scale;
                    x_fakt_r = sk_sy_gr.Right * Scale;
                    y_fakt_u = sk_sy_gr.Bottom * Scale;
                    OPGL_Panel_X_min_sk_gr = (float)(CADValTemp.P1.X + x_fakt);
                    OPGL_Panel_X_max_sk_gr = (float)(CADValTemp.P1.X + x_fakt_r);
                    OPGL_Panel_Y_min_sk_gr = (float)(CADValTemp.P1.Y + y_fakt_u);
                    OPGL_Panel_Y_max_sk_gr = (float)(CADValTemp.P1.Y + y_fakt_o);
                    OpenGLPanel.Refresh();

                }
            }
            // Restarts the mouse timer and repaints the whole form so the status bar and dialogs
            // match the new position.
            MouseTimerStarten();
            // Control.Refresh on the form repaints it and its child controls at once.
            this.Refresh();
        }

        #endregion
    }
}
