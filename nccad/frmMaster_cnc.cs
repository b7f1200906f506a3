/*
 * Sets up and resizes the OpenGL view of the drawing panel, picks lines and arcs near the
 * crosshair, scales inserted pictures, sets reference-point radio buttons and runs the machine
 * commissioning dialog. The resize handler derives a 2D orthographic window from the workpiece or
 * paper size of the active file, or from a one-shot zoom window, and shifts it by the program
 * offset. The load routine sets the viewport, depth test and lighting but leaves projection at
 * identity. The picking routines walk the CAD elements of the active file, test the crosshair
 * against rectangles of tolerance d around lines or arc chords, and record one hit per call in
 * DAT.A.Marked_Objects. The commissioning routine asks for consent, searches for the COM port and
 * reports the result code.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using STRUDAT.Strukturen;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;



namespace nccad
{
    public partial class frmMaster : Form
    {
        // Event-Handler that is run when the OpenGLPanel is resize.
        private void OpenGLPanel_Resize_Herre(object sender, EventArgs e)
        {
            // Rebuilds the projection on each resize: picks world extents, shifts them, takes half
            // of the larger span as the view radius and fits an orthographic box of that size
            // around the extents' midpoint. Setting a height of 1 when the client height is 0
            // keeps the Width / Height division in glOrtho from dividing by zero.
            float xKoord_min, xKoord_max, yKoord_min, yKoord_max;
            float ViewRadius;
            PUNKT PerfectCenter;
            float fltCenter_x; float fltCenter_y;

            // Viewport-Transformation
            if (OpenGLPanel.ClientRectangle.Height == 0)
                OpenGLPanel.Height = 1;

            //Beim einfädeln der Größe des Panels muß auch die Bildwiedergabe in dem Viewport geregelt werden.
            //Das ist hier der Fall:
            OpenGL.glViewport(0, 0, OpenGLPanel.ClientRectangle.Width, OpenGLPanel.ClientRectangle.Height);
            // The projection matrix is reset to identity so that glOrtho below replaces the old
            // view instead of being multiplied onto it.
            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION); // Wird mit der Viewportgröße geändert.
            OpenGL.glLoadIdentity();

            // Macht eine komplette neue Berechnung der Ansicht,
            // wenn kein Zoomfenster gesetzt ist. Sonst wird das Zoomfenster verwendet.

            if (OPGL_ZOOMFenster_setzen == false)
            {
                // Extents depend on Betriebsmode of the active file; the single | evaluates both
                // comparisons, which gives the same result as || here. For mode 2 or 8 with Length
                // 100 and Da 40, x runs from -130 to 20 and y from -5 to 60, so the part lies at
                // negative x.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
                {
                    // Drehteile bzw. Plasma
                    xKoord_min = -((float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Length + 30f);
                    xKoord_max = 20;
                    yKoord_min = -5;
                    yKoord_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Da + 20f;
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 10)
                {
                    // 3D,Fraesen und Messen
                    xKoord_min = -2;
                    // Modes 1, 7 and 10 use the workpiece box with a 2-unit margin. With X_max 100
                    // and Y_max 50, x runs from -2 to 102 and y from -2 to 52.
                    xKoord_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max + 2f;
                    yKoord_min = -2;
                    yKoord_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + 2f;
                }
                else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4)
                {
                    xKoord_min = -2;
                    // Modes 4 and 5 frame the paper size of the active file instead of a
                    // workpiece, again with a 2-unit margin.
                    xKoord_max = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Breite + 2f;
                    yKoord_min = -2;
                    yKoord_max = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Hoehe + 2f;
                }
                else
                {
                    // Alle andere
                    xKoord_min = -20;
                    // Any other mode gets a fixed window of -20 to 300 on both axes.
                    xKoord_max = 300;
                    yKoord_min = -20;
                    yKoord_max = 300;
                }
            }
            else
            {
                // The zoom window applies once. The flag is cleared here, so the next resize
                // recomputes the extents from the mode unless the flag is set again before it.
                OPGL_ZOOMFenster_setzen = false;
                xKoord_min = OPGL_Panel_X_min_EXT;
                xKoord_max = OPGL_Panel_X_max_EXT;
                yKoord_min = OPGL_Panel_Y_min_EXT;
                yKoord_max = OPGL_Panel_Y_max_EXT;

            }
            //Es wird um den Wert des Bearbeitungsprogramm verschoben
            xKoord_min += OPGL_Verschieben_X;
            // The offset is added to both ends of each axis, so the spans stay the same and only
            // the center moves.
            xKoord_max += OPGL_Verschieben_X;
            yKoord_min += OPGL_Verschieben_Y;
            yKoord_max += OPGL_Verschieben_Y;

            // Den ganzen Zeichenbereich bestimmen

            if (xKoord_max - xKoord_min >= yKoord_max - yKoord_min)
            {
                // Sonderfall wenn x_width >= y_width
                // Default-Wert
                ViewRadius = (xKoord_max - xKoord_min) / 2f;
            }
            else
            {
                // Sonderfall wenn y_width >= x_width
                // Default-Wert
                ViewRadius = (yKoord_max - yKoord_min) / 2f;
            }

            // Zentrierung des zu zeichnenden Fenster -------------------------
            PerfectCenter = new PUNKT();
            // ViewRadius is half of the larger span, so the larger axis sets the scale. In the 104
            // × 54 example above it is 52, and the center is (50, 25).
            PerfectCenter.X = xKoord_min + (xKoord_max - xKoord_min) / 2f;
            PerfectCenter.Y = yKoord_min + (yKoord_max - yKoord_min) / 2f;
            fltCenter_x = (float)PerfectCenter.X;
            fltCenter_y = (float)PerfectCenter.Y;

            // The vertical half-height is ViewRadius and the horizontal half-width is ViewRadius
            // times the aspect ratio, so one unit is equally long on both axes. For an 800 × 400
            // panel in the example, x spans -54 to 154 and y spans -27 to 77. The depth range is
            // ±300 × ViewRadius, so geometry far from Z = 0 is not clipped.
            OpenGL.glOrtho(-(ViewRadius * OpenGLPanel.ClientRectangle.Width / OpenGLPanel.ClientRectangle.Height) + fltCenter_x, ViewRadius * OpenGLPanel.ClientRectangle.Width / OpenGLPanel.ClientRectangle.Height + fltCenter_x, -ViewRadius + fltCenter_y, ViewRadius + fltCenter_y, -(300f * ViewRadius), 300f * ViewRadius);

            // Drawing code can then build its transforms on a clean modelview matrix. Refresh
            // makes the panel repaint with the new projection.
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glLoadIdentity();
            OpenGLPanel.Refresh();
        }


        // load-Event: Load of OpenGL settings.
        private void OpenGLPanel_Load()
        {

            // if the Height of the Panel is 0 (when the openglpanel is initalized),
            // then set the height to 1. If the Height is smaller than 0, error and crashes.
            if ((OpenGLPanel.ClientRectangle.Height == 0))
                OpenGLPanel.Height = 1;

            // Sets up OpenGL state once: the viewport, identity matrices, depth testing and
            // lighting. The orthographic view itself is built in the resize handler. The height
            // guard has the same purpose as there.
            OpenGL.glViewport(0, 0, OpenGLPanel.ClientRectangle.Width, OpenGLPanel.ClientRectangle.Height);
            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
            OpenGL.glLoadIdentity();

            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glLoadIdentity();

            // Depth testing lets nearer surfaces hide farther ones. The global ambient term is set
            // separately from the per-light ambient values.
            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);
            OpenGL.glLightModelfv(OpenGL.GL_LIGHT_MODEL_AMBIENT, OPGL_Light_Low);
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_AMBIENT, OPGL_LightAmbient);
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_DIFFUSE, OPGL_LightDiffuse);
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_SPECULAR, OPGL_LightSpecular);
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_POSITION, OPGL_LightPosition_0);
            OpenGL.glEnable(OpenGL.GL_LIGHT0);
            // All three lights share the same ambient, diffuse and specular colors and differ only
            // in their positions, which lights the model from three directions.
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_AMBIENT, OPGL_LightAmbient);
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_DIFFUSE, OPGL_LightDiffuse);
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_SPECULAR, OPGL_LightSpecular);
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_POSITION, OPGL_LightPosition_1);
            OpenGL.glEnable(OpenGL.GL_LIGHT1);
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_AMBIENT, OPGL_LightAmbient);
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_DIFFUSE, OPGL_LightDiffuse);
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_SPECULAR, OPGL_LightSpecular);
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_POSITION, OPGL_LightPosition_2);
            OpenGL.glEnable(OpenGL.GL_LIGHT2);
            OpenGL.glEnable(OpenGL.GL_LIGHTING);
            OpenGL.glEnable(OpenGL.GL_COLOR_MATERIAL);
            // With color material enabled, each glColor call sets the ambient and diffuse material
            // of both faces. Only the specular reflectance and shininess below are set as fixed
            // material values, and only for front faces.
            OpenGL.glColorMaterial(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_AMBIENT_AND_DIFFUSE);
            // Rueckseite -^-
            OpenGL.glMaterialfv(OpenGL.GL_FRONT, OpenGL.GL_SPECULAR, OPGL_Light_SpecularRef);
            // A shininess of 128 is the largest value OpenGL accepts and gives the narrowest
            // specular highlight.
            OpenGL.glMateriali(OpenGL.GL_FRONT, OpenGL.GL_SHININESS, 128);
            // Normals are rescaled to unit length after the modelview transform, so scaling the
            // model does not change its lighting.
            OpenGL.glEnable(OpenGL.GL_NORMALIZE);
        }


        // Markiert die Gerade an den Fadenkreuzkoordinaten
        private void Gerade_selektieren(double POSITION_FADENKREUZ_X, double POSITION_FADENKREUZ_Y, double d)
        {
            // Marks at most one unmarked, visible line on the active plane whose tolerance
            // rectangle, d wide around the line, contains the crosshair point. AnzahlGerade and
            // Marked_Objects_Count move from 0 to 1 to 2 over successive calls, and on the second
            // hit MarkiertReady is set.
            RECHTECK r = new RECHTECK();
            bool gefunden = false;
            int k;
            // CAD elements are indexed from 1 to CAD_Daten_Count inclusive, so index 0 is never
            // examined.
            for (k = 1; k <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; k++)
            {
                // Elements on other planes are skipped. The lock flag is looked up by the
                // element's technology group and the active plane, so a locked group hides its
                // elements from picking.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][k].EbeneNr != DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                    continue;
                // Versteckte Elemente und gesperrte Ebenen ueberlesen
                if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Visible & !DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][k].Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt)
                {
                    // Versteckte Elemente nicht selektieren
                    if (!DAT.A.CAD_Daten[DAT.A.FileNr][k].Markiert)
                    {
                        // Nur nach nicht selektierten Geraden suchen
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Typ == (int)STRUDAT.CAD_TYPEN.GERADE) // Für Gerade!
                        {
                            // The hit test is whether the crosshair lies inside a rectangle that
                            // MAGL.Vector.RechteckUmGeradeGenerieren builds around the line with
                            // tolerance d.
                            r = MAGL.Vector.RechteckUmGeradeGenerieren(DAT.A.CAD_Daten[DAT.A.FileNr][k].Gerade, d);
                            gefunden = MAGL.Vector.PunktImRechteck(r, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                            if (gefunden)
                            {
                                // If AnzahlGerade is neither 0 nor 1, neither branch runs and
                                // Marked_Objects_Count keeps its current value for the store
                                // below.
                                if (AnzahlGerade == 0)
                                {
                                    // wenn noch nix selektiert
                                    // erste Gerade gefunden und perfekt unter dem Cursor
                                    Marked_Objects_Count = 1;
                                    AnzahlGerade = 1;
                                }
                                else if (AnzahlGerade == 1)
                                {
                                    // Zweite Gerade gefunden
                                    AnzahlGerade = 2;
                                    Marked_Objects_Count = 2;
                                    CADValTemp.MarkiertReady = true; // Setzen der Waehlbuttons wegmachen

                                }

                                // The element index k is stored at the current marked slot and the
                                // element is flagged, so later calls skip it. The early return
                                // means at most one line is picked per call.
                                DAT.A.Marked_Objects[Marked_Objects_Count] = k;
                                DAT.A.CAD_Daten[DAT.A.FileNr][k].Markiert = true;
                                return;
                            }
                        }
                    }
                }
            }
        }

        // Markiert den Kreisbogen an den Fadenkreuzkoordinaten
        private void KreisBogen_selektieren(double POSITION_FADENKREUZ_X, double POSITION_FADENKREUZ_Y, double d)
        {

            // Same picking scheme as for lines, but circles and arcs are approximated by 16
            // chords. Each chord is tested against a rectangle of tolerance d, and the first chord
            // that contains the crosshair marks the element.
            RECHTECK r = new RECHTECK();
            GERADE g = new GERADE();
            bool found = false;
            // The resolution sets the chord count. A full circle gets a step of 2π / 16, which is
            // 22.5°.
            double bogen_aufloesung = 16;// Kreise und Kreisboegen werden mit 16 Teilstuecken angenaehert
            double bogenwinkel;
            double bogentemp;
            double endwinkeltemp;
            double winkelmax;
            int k;
            for (k = 1; k <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; k++)
            {
                if (DAT.A.CAD_Daten[DAT.A.FileNr][k].EbeneNr != DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                    continue;
                // Versteckte Elemente und gesperrte Ebenen ueberlesen
                if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Visible & !DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][k].Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt)
                {
                    // The try covers one element at a time, so an exception skips only that
                    // element and the loop goes on with the next index.
                    try
                    {
                        // Versteckte Elemente nicht selektieren
                        if (!DAT.A.CAD_Daten[DAT.A.FileNr][k].Markiert)
                        {
                            // Nur nach nicht selektierten Kreisboegen suchen
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Typ == (int)STRUDAT.CAD_TYPEN.KREIS) // Für Kreis!
                            {
                                bogentemp = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Radius;
                                // The polygon for a full circle starts at angle 0, the point
                                // radius units to the right of the center, and proceeds
                                // counterclockwise.
                                g.P1.X = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.X + bogentemp;
                                g.P1.Y = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.Y;

                                // Angles are in radians. 360 × π / 180 is 2π, so the step is about
                                // 0.3927.
                                bogenwinkel = 360d * (Math.PI / 180d) / bogen_aufloesung;

                                // The loop stops before the angle reaches 2π. The chord that
                                // closes the circle back to angle 0 is tested after the loop.
                                for (winkelmax = bogenwinkel; winkelmax < 360d * (Math.PI / 180d); winkelmax += bogenwinkel)
                                {
                                    g.P2.Y = Math.Sin(winkelmax) * bogentemp + DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.Y; // Sinus
                                    g.P2.X = Math.Cos(winkelmax) * bogentemp + DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.X; // Cos

                                    r = MAGL.Vector.RechteckUmGeradeGenerieren(g, d);

                                    found = MAGL.Vector.PunktImRechteck(r, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);

                                    if (found)
                                    {
                                        if (AnzahlKreisBogen == 0)
                                        {
                                            // wenn noch nix selektiert
                                            // erste Gerade gefunden und perfekt unter dem Cursor
                                            Marked_Objects_Count = 1;
                                            AnzahlKreisBogen = 1;
                                        }
                                        else if (AnzahlKreisBogen == 1)
                                        {
                                            // Zweite Gerade gefunden
                                            AnzahlKreisBogen = 2;
                                            Marked_Objects_Count = 2;
                                            CADValTemp.MarkiertReady = true; // Setzen der Waehlbuttons wegmachen

                                        }
                                        else
                                        {
                                            // es ist schon mehr als eine Gerade markiert worden
                                            return;
                                        }

                                        // IncMarked_Objects is called with the updated count
                                        // before k is written into Marked_Objects at that count.
                                        // The arc case further down follows the same order.
                                        IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);

                                        DAT.A.Marked_Objects[Marked_Objects_Count] = k;
                                        DAT.A.CAD_Daten[DAT.A.FileNr][k].Markiert = true;


                                        break;
                                    }

                                    // The end of one chord becomes the start of the next, so the
                                    // chords form one connected polygon.
                                    g.P1 = g.P2;
                                }

                                if (found)
                                {
                                    return;
                                }
                                // Closing chord, from the last polygon point back to the start
                                // point at angle 0. It is only reached when no earlier chord was
                                // hit.
                                g.P2.X = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.X + bogentemp;
                                g.P2.Y = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.Y;
                                r = MAGL.Vector.RechteckUmGeradeGenerieren(g, d);
                                //Now you will try to look, if the constructed Rectangle is in closer distance to the coordinates at the mouse-pointer:
                                found = MAGL.Vector.PunktImRechteck(r, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                if (found)
                                {
                                    if (AnzahlKreisBogen == 0)
                                    {
                                        // wenn noch nix selektiert
                                        // erste Gerade gefunden und perfekt unter dem Cursor
                                        Marked_Objects_Count = 1;
                                        AnzahlKreisBogen = 1;
                                    }
                                    else if (AnzahlKreisBogen == 1)
                                    {
                                        // Zweite Gerade gefunden
                                        AnzahlKreisBogen = 2;
                                        Marked_Objects_Count = 2;
                                        CADValTemp.MarkiertReady = true; // Setzen der Waehlbuttons wegmachen
                                    }

                                    IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                    DAT.A.Marked_Objects[Marked_Objects_Count] = k;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][k].Markiert = true;

                                    return;
                                }
                            }
                            else if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Typ == (int)STRUDAT.CAD_TYPEN.BOGEN) // Für Kreisbogen!
                            {
                                // An arc's polygon starts at its stored start point and steps from
                                // Startwinkel toward Endwinkel with decreasing angles, which is
                                // clockwise.
                                g.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Startpunkt;

                                //Winkel der Bögen - in Radians umrechnen

                                // an Bruchkante aufhören
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Startwinkel > DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Endwinkel)
                                {
                                    // Without wrap-around, the swept angle is simply Start − End.
                                    // For example, Start π/2 and End 0 give π/2, with steps of
                                    // π/32.
                                    winkelmax = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Startwinkel - DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Endwinkel;
                                    bogenwinkel = winkelmax / bogen_aufloesung;
                                }
                                else
                                    // Kreisbogen der Bruchkante überquert
                                    {
                                    // If Startwinkel ≤ Endwinkel, the clockwise sweep passes 0.
                                    // For example, Start 0.5 and End 6.0 give 2π − 6.0 + 0.5 ≈
                                    // 0.783, and the angles run below 0 into negative values,
                                    // which Sin and Cos accept. Equal angles give 2π, a full turn.
                                    winkelmax = 2 * Math.PI - DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Endwinkel + DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Startwinkel;
                                    bogenwinkel = winkelmax / bogen_aufloesung;
                                }
                                // bogentemp is the absolute angle of the next polygon point: one
                                // step below the start, then lowered by one step per chord.
                                bogentemp = DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Startwinkel - bogenwinkel;
                                // endwinkeltemp only counts the accumulated sweep. The loop runs
                                // while that sweep stays below winkelmax, which is about 15 chords
                                // for 16 steps.
                                for (endwinkeltemp = bogenwinkel; endwinkeltemp < winkelmax; endwinkeltemp += winkelmax / bogen_aufloesung)
                                {
                                    g.P2.Y = Math.Sin(bogentemp) * DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Radius + DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.Y; // Sinus
                                    g.P2.X = Math.Cos(bogentemp) * DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.Radius + DAT.A.CAD_Daten[DAT.A.FileNr][k].KreisBogen.M.X; // Cos

                                    r = MAGL.Vector.RechteckUmGeradeGenerieren(g, d);
                                    found = MAGL.Vector.PunktImRechteck(r, POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y);
                                    if (found)
                                    {
                                        if (AnzahlKreisBogen == 0)
                                        {
                                            // wenn noch nix selektiert
                                            // erste Gerade gefunden und perfekt unter dem Cursor
                                            Marked_Objects_Count = 1;
                                            AnzahlKreisBogen = 1;
                                        }
                                        else if (AnzahlKreisBogen == 1)
                                        {
                                            // Zweite Gerade gefunden
                                            AnzahlKreisBogen = 2;
                                            Marked_Objects_Count = 2;
                                            CADValTemp.MarkiertReady = true; // Setzen der Waehlbuttons wegmachen

                                        }

                                        IncMarked_Objects(ref DAT.A.Marked_Objects, Marked_Objects_Count);
                                        DAT.A.Marked_Objects[Marked_Objects_Count] = k;
                                        DAT.A.CAD_Daten[DAT.A.FileNr][k].Markiert = true;
                                        return;
                                    }

                                    g.P1 = g.P2;
                                    bogentemp -= winkelmax / bogen_aufloesung;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown only when DAT.A.Develop is set. Otherwise they are
                        // dropped silently.
                        if (DAT.A.Develop)
                        {
                            MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales the picture's rectangle about the origin by the larger of the two symbol scale
        /// factors, moves it to the insertion point and recomputes its corners. For example, P1
        /// (10, 5) with factor 2 and insertion point (100, 50) becomes (120, 60), and Laenge 30
        /// becomes 60. Changes go to the caller's variable through ref.
        /// </summary>
        private void BildEinfuegen(PUNKT Einfuegepunkt, ref CAD_DATEN CAD_DatenBild, SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
        {
            double sk_sy_gr_f;

            sk_sy_gr_f = 1;
            // Using the larger factor for both axes scales the picture uniformly, so its
            // proportions stay the same.
            sk_sy_gr_f = Math.Max(sk_sy_gr.ScaleX, sk_sy_gr.ScaleY);
            // scaling by the Applicvation Scale defined by the User.
            CAD_DatenBild.Rechteck.P1.X = CAD_DatenBild.Rechteck.P1.X * sk_sy_gr_f + Einfuegepunkt.X;
            CAD_DatenBild.Rechteck.P1.Y = CAD_DatenBild.Rechteck.P1.Y * sk_sy_gr_f + Einfuegepunkt.Y;
            CAD_DatenBild.Rechteck.Laenge = CAD_DatenBild.Rechteck.Laenge * sk_sy_gr_f;
            CAD_DatenBild.Rechteck.Breite = CAD_DatenBild.Rechteck.Breite * sk_sy_gr_f;
            // The corner coordinates are recomputed from the new P1, Laenge and Breite, and the
            // returned rectangle replaces the old one.
            CAD_DatenBild.Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinaten(CAD_DatenBild.Rechteck);
        }

        /// <summary>
        /// Maps reference point numbers 1 to 5 to the matching radio button of
        /// DialogZeichnungsteil. Any other value changes nothing. Being static, it can reach only
        /// static members such as DialogZeichnungsteil.
        /// </summary>
        public static void BezugspunktSetzenRechteck(int Flag_BP)
        {
            switch (Flag_BP)
            {
                case 1:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;

                        break;
                    }

                case 2:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;

                        break;
                    }

                case 3:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;

                        break;
                    }

                case 4:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt4.Checked = true;

                        break;
                    }

                case 5:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt5.Checked = true;

                        break;
                    }
            }

        }

        /// <summary>
        /// Line variant of the mapping above. Only reference points 1 to 3 are handled, and other
        /// values leave the buttons unchanged.
        /// </summary>
        private void BezugspunktSetzenGerade(int Flag_BP)
        {
            switch (Flag_BP)
            {
                case 1:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;

                        break;
                    }

                case 2:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt2.Checked = true;

                        break;
                    }

                case 3:
                    {
                        DialogZeichnungsteil.rbtnBezugspunkt3.Checked = true;

                        break;
                    }
            }
        }

        /// <summary>
        /// Commissioning flow: explain the prerequisites, search for the machine's COM port after
        /// consent, report the result code, optionally save settings, and offer the manual control.
        /// The local intKosyCOM holds the search result code, while the port number is read from
        /// DAT.A.intKosyCOM.
        /// </summary>
        private void Run_Inbetriebnahme()
        {
            // Variablen: String-Objekt um die Anfangsmeldung zu erstellen
            StringBuilder sb;
            string sbCap = string.Empty;
            DialogResult msgResult = DialogResult.Cancel;
            // COM-Port ermitteln
            int intKosyCOM = -1;
            // * INBETRIEBNAHME CNC : starten
            sbCap = "INBETRIEBNAHME";

            sb = new StringBuilder();
            sb.AppendLine("INBETRIEBNAHME");
            sb.AppendLine("");
            sb.AppendLine("Der Anschluß der Maschine /Steuerung (COM-Port) wird jetzt ermittelt.");
            sb.AppendLine("Dazu muss die Maschine/ Steuerung korrekt angeschlossen und eingeschalten sein.");
            sb.AppendLine("");
            sb.AppendLine("Wenn ein USB-RS232-Adapter eingesetzt wird, so muß dieser angeschlossen und installiert sein (Gerätemanager).");
            sb.AppendLine("Sollten die genannten Voraussetzungen erfüllt sein, dann kann der Anschluß jetzt gesucht werden (\"Ja\").");
            sb.AppendLine("");
            sb.AppendLine("Sollten die genannten Voraussetzungen NICHT erfüllt sein, dann brechen Sie den Vorgang ab (\"Nein\") und beheben Sie den Mangel.");
            sb.AppendLine("Die Inbetriebnahme kann über die entsprechende Desktop-Verknüpfung wiederholt werden.");
            sb.AppendLine("");
            sb.AppendLine("Sollten Sie sich unsicher sein, ob die erforderlichen Voraussetzungen für die Inbetriebnahme erfüllt sind, dann brechen Sie den Vorgang ab (\"Abbrechen\") und wenden Sie sich an den verantwortlichen Systembetreuer.");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("Sind die Voraussetzungen erfüllt UND soll die INBETRIEBNAHME erfolgen?");
            // Only Yes continues. No and Cancel both leave the method without any further action.
            msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // The builder is cleared after each message box, so the next message is built into an
            // empty builder.
            sb.Remove(0, sb.Length);

            if ((msgResult == DialogResult.Yes) )
            {

                // COM-Port ermitteln
                frmProgress_mitText frmW = new frmProgress_mitText("Suche COM-Ports/ Maschine ...", "Suche COM-Ports und Maschine." + "\r\n" + "Bitte warten ...");

                // The progress window shows a marquee bar instead of block progress, because the
                // search has no known length. It stays open until the search call returns.
                frmW.prgbrBlocks.Visible = false;
                frmW.prgbrMarquee.Visible = true;
                frmW.Show();
                // The result code drives the switch below: 0 means no ports, 1 means no machine, 2
                // means found but not saved, 3 means found and saved. Any other value takes the
                // default branch.
                intKosyCOM = myOutCOM.SearchAndStoreCOMport(2);
                frmW.prgbrMarquee.MarqueeAnimationSpeed = 0;
                frmW.Dispose();
                // * INBETRIEBNAHME CNC : Auswertung Ergebnis
                switch (intKosyCOM)
                {

                    // Code 0 only shows a warning. Control then falls through to the manual
                    // control check, which requires a code above 1.
                    case 0:
                        {
                            // Keine Com_Ports gefunden
                            sbCap = "Keine COM-Ports gefunden";
                            sb.AppendLine("Es wurden keine verfügbaren COM-Ports gefunden!");
                            sb.AppendLine("");
                            sb.AppendLine("Prüfen Sie den Gerätemanager oder wenden Sie sich an den verantwortlichen Systembetreuer.");
                            msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                    case 1:
                        {
                            // no answer from machine
                            sbCap = "Keine Maschine/ Steuerung gefunden";
                            sb.AppendLine("An den verfügbaren COM-Ports wurde keine Maschine/ Steuerung gefunden!");
                            sb.AppendLine("");
                            sb.AppendLine("Prüfen Sie:");
                            sb.AppendLine("\t - Maschine/ Steuerung am PC angeschlossen (RS232)?");
                            sb.AppendLine("\t - Stromversorgung an Maschine/ Steuerung angeschlossen");
                            sb.AppendLine("\t   (Netzkabel 230V)?");
                            sb.AppendLine("\t - Maschine/ Steuerung eingeschaltet?");
                            sb.AppendLine("\t - Not-Haltschalter in Stellung \"frei\".");
                            sb.AppendLine("\t - RESET-Taste betätigt (nur wenn vorhanden)?");
                            sb.AppendLine("");
                            sb.AppendLine("Möchten Sie die Inbetriebnahme wiederholen?");
                            msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                            // A retry calls this method again recursively. When that call returns,
                            // this one continues, and with code 1 it skips the manual control
                            // prompt.
                            if (msgResult == DialogResult.Yes)
                                // Inbetriebnahme wiederholen
                                Run_Inbetriebnahme();
                            // Keine Cancel_Abfrage noetig da zuvor schon der letzte genutzte
                            // Com-Port ausgewaehlt wurde und alle anderen Fehler schon ausgeschlossen worden sind.
                            break;
                        }
                    

                    case 2:
                        {
                            //  comport found but not saved in ini-file
                            sbCap = "Maschine/ Steuerung gefunden";
                            // The port number shown comes from DAT.A.intKosyCOM, which is read
                            // here after the search.
                            sb.AppendLine("Es wurde eine Maschine/ Steuerung gefunden" + "\r\n" + "an COM-Port: " + DAT.A.intKosyCOM.ToString() + ".");
                            sb.AppendLine("Die Anschluß-Einstellungen wurden noch nicht gespeichert.");
                            sb.AppendLine("");
                            sb.AppendLine("Möchten Sie die Anschluß-Einstellungen jetzt speichern?");
                            msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                            // Saving writes all sections to the XML ini file, and the error status
                            // goes into the form's ErrorCode field. Declining still leads to the
                            // manual control prompt below.
                            if (msgResult == DialogResult.Yes)
                                MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.allSections, ref ErrorCode);
                            break;
                        }

                    case 3:
                        {
                            // comport found and saved in ini-file
                            sbCap = "Maschine/ Steuerung gefunden";
                            sb.AppendLine("Es wurde eine Maschine/ Steuerung gefunden" + "\r\n" + "an COM-Port: " + DAT.A.intKosyCOM.ToString() + ".");
                            sb.AppendLine("Die Anschluß-Einstellungen wurden gespeichert.");
                            msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    

                    default:
                        {
                            sbCap = "PROBLEM";
                            sb.AppendLine("Die Inbetriebnahme konnte nicht durchgeführt werden!");
                            sb.AppendLine("");
                            sb.AppendLine("Prüfen Sie den Gerätemanager oder wenden Sie sich an den verantwortlichen Systembetreuer.");
                            msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    

                }

                sb.Remove(0, sb.Length);

                // Codes above 1 count as a machine found. The prompt is skipped when the customer
                // settings already open the manual control.
                if (intKosyCOM > 1 & !DAT.A.CustSet.OpenManualControl)
                {
                    // comport found
                    // ------------------------------------
                    // * INBETRIEBNAHME CNC : Fragt die Handsteuerung zu öffnen
                    sbCap = "Handsteuerung öffnen";
                    sb.AppendLine("Die Handsteuerung kann jetzt geöffnet und die Maschinenfunktionen geprüft werden.");
                    sb.AppendLine("");
                    sb.AppendLine("Soll die Handsteuerung geöffnet werden?");
                    msgResult = MessageBox.Show(sb.ToString(), sbCap, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                    sb.Remove(0, sb.Length);

                    // The manual control opens only on Yes. No and Cancel end the commissioning
                    // here.
                    if (msgResult == DialogResult.Yes)
                        HandsteuerungOeffnen();
                }

            }

        }
    }
}
