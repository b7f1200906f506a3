/*
 * Draws the part of one solid shape (B) that lies inside, or outside, another (A), using the
 * stencil buffer in four passes of fixed-function OpenGL. The first pass lays B's chosen faces
 * into the depth buffer with colour writes off. The next two passes count, per pixel, how many
 * faces of A lie in front of that surface: front faces add one and back faces subtract one. The
 * last pass colours B again only where the low bit of that count meets the stencil test given by
 * the caller. Codes 16 to 22 read the element at CSG_NR of the current file's CAD data, and code
 * 22 also reads AktuelleGerade_Polygon and AktuelleGeradeAnzeigen.
 */
using System.Windows.Forms;

//Opengl Function
using OpenGLSharp.SceneGraph;

using OpenGLSharp;

//*********************************
//*********************************
namespace nccad
{
	public partial class frmMaster : Form
    {
        /// <summary>
        /// Obj_A and Obj_B select shapes from the same code table (0 to 4, 10 to 22), and any other
        /// code draws nothing in that pass. face is passed to glCullFace for both passes over B, so
        /// the faces not named by it are drawn. test is the stencil comparison used in the last
        /// pass. The method does not clear the stencil buffer, enable face culling or set the depth
        /// function, so it relies on the caller's state for those. It returns with the stencil test
        /// off, the depth test off and the cull face left at face.
        /// </summary>
        private void CSG_Inside(int Obj_A, int Obj_B, uint face, uint test)
        {
            /////////////////////////////////////////////////////////////
			//Daten für Punktauswahl  OBJ_B im Stencil Puffer erstellen
			/////////////////////////////////////////////////////////////
			OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);

			//Nur Tiefenwert im Tiefe Puffer aktualisieren
			OpenGL.glColorMask(0, 0, 0, 0);							

			//Flächen von Objekt B für den Tiefenpuffer auswählen
			OpenGL.glCullFace(face);									
            
            // First pass: colour writes are masked just above, so this chain only writes B's depth
            // values. Every code here must draw exactly the same geometry, at the same place, as
            // its copies in the other three chains, or the stencil counts end up comparing
            // different surfaces.
            if (Obj_B == 1) //Kugel
                {
                    // While colour writes are masked this colour never reaches the screen. It only
                    // becomes the current colour until the next glColor3f call.
                    OpenGL.glColor3f(0.5f, 0.5f, 0.0f);
                   
                    // The fixed arguments here must match the sphere drawn in the other three
                    // chains so that B's depth and B's final colour cover the same pixels.
                    DRATAVAN.Basics.CSGDrawSphere(12, 30, 30);
                }
            else if (Obj_B == 2) //Box
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);
                   
                    DRATAVAN.Basics.CSGDrawBox(22);
                }
            else if (Obj_B == 3) //Z-Cylinder
                {
                    // Codes 3 and 4 set no colour of their own, so they are drawn in whatever
                    // colour is current when their branch runs.
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 0, 10, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 10, 0, 1, 1, 360);
                }
            else if (Obj_B == 4) //Kegel
                {
                    // Code 4 uses the same two-call pattern as code 3, with different numbers, and
                    // also inherits the current colour.
                    DRATAVAN.Basics.OPGLDrawCylinder(5, 0, 20, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(50, 20, 0, 1, 1, 360);
                }
            else if (Obj_B == 10) //Big-Z-Cylinder
                {
                    OpenGL.glColor3f(0.5f, 0.0f, 0.0f);
                    
                    // Code 10 is drawn at the current origin with no translation, so its position
                    // depends entirely on the modelview matrix the caller has set.
                    DRATAVAN.Basics.CSGdrawCylinder(14, 20);
                }
            else if (Obj_B == 11) //small-z-cylinder
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);
                    // The drop of 2 along z is undone two lines below, so the matrix after the
                    // branch equals the one before it. Keep this pair balanced, because the
                    // following passes draw with the same matrix.
                    OpenGL.glTranslatef(0.0f, 0.0f, (-2.0f));
                    DRATAVAN.Basics.CSGdrawCylinder(8, 25);
                    OpenGL.glTranslatef(0.0f, 0.0f, 2.0f);
                }
            else if (Obj_B == 0) //Werkstück Zeichnen mit z-Wert +/- 0.2
                {
                    // Code 0 hands the drawing to CSG_Werkstueck_rendern, so whatever that method
                    // draws acts as B in this pass. It is called once per chain, like the fixed
                    // shapes.
                    CSG_Werkstueck_rendern();
                }
            else if (Obj_B == 12) //Kegel
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    // Two cylinders are placed over x = y = 50, the first at z 0 and the second at
                    // z 15. Each translation is undone before the next one. Without that undo the
                    // second would be measured from (50, 50, 0) and land at (100, 100, 15).
                    OpenGL.glTranslatef(50, 50, 0.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(4, 18);
                    OpenGL.glTranslatef(-50, -50, 0.0f);

                    OpenGL.glTranslatef(50, 50, 15.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(7, 15);
                    OpenGL.glTranslatef(-50, -50, -15.0f);
                }
            else if (Obj_B == 13) //Zylinder mit größern Wandstärken
                {
                    OpenGL.glColor3f(0.0f, 0.0f, 0.6f);

                    // Code 13 is a single cylinder placed at (20, 50) in the plane and moved back
                    // right after drawing.
                    OpenGL.glTranslatef(20, 50, 0.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(12, 60);
                    OpenGL.glTranslatef(-20, -50, 0.0f);
                }
            else if (Obj_B == 14) //Schraubstock
                {
                    OpenGL.glColor3f(0.3f, 0.3f, 0.7f);
                    // Code 14 passes a fixed parameter list and no translation, so the plate sits
                    // wherever the current matrix puts it.
                    DRATAVAN.Spannplatten.OPGL_Arbeitsplatte_parametrisch_zeichnen(1, false, 35, 20, 120, 12, 8, 4, 5, 0, 0, 0);

                }
            else if (Obj_B == 15) //KegelSenkung
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    // Code 15 draws the stepped bore at (80, 50, 20) and then removes that offset
                    // again.
                    OpenGL.glTranslatef(80, 50, 20.0f);
                    DRATAVAN.Basics.CSGdrawStufenBohrung(8, 10, 4, 30);
                    OpenGL.glTranslatef(-80, -50, -20.0f);
                }
            else if (Obj_B == 16) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                // Code 16 uses a fixed colour and, unlike codes 17 to 22, no active-plane
                // transformation, so it is drawn in the caller's coordinate frame.
                OpenGL.glColor3f(0.7f, 0.7f, 0.0f);

                // The origin is moved to the arc centre M of the element at CSG_NR, 0.01 above the
                // plane. The double coordinates are narrowed to float for glTranslatef.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The cylinder gets the arc radius and Technologie.Tiefe. For example, radius 6
                // and depth 3 give a cylinder of radius 6 and height 3 standing on M. CSG_NR must
                // index an existing element of the current file's CAD data.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe);
                // Moves back by the centre in X and Y.
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
            }
            else if (Obj_B == 17) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                // The colour is the workpiece material colour brightened by 0.3 per channel. For
                // example, (0.4, 0.5, 0.6) becomes (0.7, 0.8, 0.9).
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                // The active plane of the current file is set before the element is positioned, so
                // the centre offsets below are applied inside that plane. The matching
                // Transformation_Zuruecksetzen call at the end of the branch must receive the same
                // plane.
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The height is Technologie.Tiefe plus 0.01, added in double and then cast. For
                // example, depth 5 gives 5.01. This overload also takes the three flags true,
                // true, false, as codes 18 to 22 do.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01), true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 18) //Rechteck mit der Werkstückdiche (Tachenfräsung...)
            {

                // Code 18 takes the same material-derived colour as 17. Codes 17 to 22 differ only
                // in which geometry they read and where they anchor it.
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                // The rectangle is anchored at its Mittelpunkt rather than at a corner. The whole
                // Rechteck record is still passed to the draw call together with the tool
                // diameter.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                // CSGDrawRechteck receives the rectangle, Technologie.Werkzeugdurchmesser and the
                // depth as float, so the solid depends on the tool size as well as on the outline.
                DRATAVAN.Basics.CSGDrawRechteck(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck,
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 19) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                // Code 19 anchors at the arc centre like code 17.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // Instead of a full cylinder of the arc radius, code 19 passes the whole
                // KreisBogen together with the tool diameter and depth to CSGDrawKreisbogen.
                DRATAVAN.Basics.CSGDrawKreisbogen(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen,
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 20)//Gerade
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                // Code 20 anchors a straight segment at its M point before handing it, with the
                // tool diameter and depth, to CSGDrawGerade.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                DRATAVAN.Basics.CSGDrawGerade(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade,
                                            DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                                            (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

            }
            else if (Obj_B == 21)//Bohrung
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                // Code 21 positions a bore at the element's Punkt.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                // The first argument is half the tool diameter, so a diameter of 8 gives 4. The
                // height is the depth plus 0.01f, so depth 5 gives 5.01.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser / 2,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01f, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 22) //Aktuelle Linie zu Polygon Hinzufügen
            {
                // When AktuelleGeradeAnzeigen is false, this branch draws nothing in this pass.
                // The flag is read again in each of the other chains, so the passes only agree if
                // it stays the same for the whole call.
                if (AktuelleGeradeAnzeigen)
                {
                    OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                    myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    OpenGL.glTranslatef((float)AktuelleGerade_Polygon.M.X, (float)AktuelleGerade_Polygon.M.Y, 0.01f);

                    // The segment geometry comes from AktuelleGerade_Polygon, but the tool
                    // diameter and depth still come from the element at CSG_NR, so that index must
                    // be valid for code 22 too.
                    DRATAVAN.Basics.CSGDrawGerade(AktuelleGerade_Polygon,
                        DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                        (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                    OpenGL.glTranslatef(-(float)AktuelleGerade_Polygon.M.X, -(float)AktuelleGerade_Polygon.M.Y, 0.01f);
                    myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }

            }
            //End of OBJ_B
			/////////////////////////////////////////////////////////////
			//End of Daten für Punktauswahl   OBJ_B im Stencil Puffer erstellen
			/////////////////////////////////////////////////////////////

			/////////////////////////////////////////////////////////////
			//OBJ_A jetzt im Tiefen und Schablonenpuffer ausführen
			/////////////////////////////////////////////////////////////
            //Tiefenpuffer gegen überschreiben sichern
			OpenGL.glDepthMask(0);
			// The depth mask was just cleared, so B's depth stays fixed while A is drawn. As a
			// result, every face of A is compared against B's surface and never against A's own
			// earlier faces.
			OpenGL.glEnable(OpenGL.GL_STENCIL_TEST);
			// GL_ALWAYS lets every fragment of A reach the stencil operation. The reference 0 and
			// mask 0 play no part in the decision.
			OpenGL.glStencilFunc(OpenGL.GL_ALWAYS, 0, 0);   
            // The third operation applies when the depth test passes. Each face of A in front of
            // B's stored depth therefore adds one, and fragments behind B keep the stencil value
            // unchanged.
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_INCR);
			// Culling back faces leaves A's front faces for this counting pass. This only works if
			// GL_CULL_FACE was enabled by the caller.
			OpenGL.glCullFace(OpenGL.GL_BACK);
			// Second pass: A is drawn through the same code table as B. Colour calls inside it
			// have no visible effect, because colour writes stay masked until the last pass.
			if (Obj_A == 1) //Kugel
                {
                    OpenGL.glColor3f(0.5f, 0.5f, 0.0f);
                   
                    // This sphere must match the one in the decrementing pass below, so that front
                    // and back faces cancel where B lies outside.
                    DRATAVAN.Basics.CSGDrawSphere(12, 30, 30);
                }
            else if (Obj_A == 2) //Box
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);
                   
                    DRATAVAN.Basics.CSGDrawBox(22);
                }
            else if (Obj_A == 3) //Z-Cylinder
                {
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 0, 10, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 10, 0, 1, 1, 360);
                }
            else if (Obj_A == 4) //Kegel
                {
                    DRATAVAN.Basics.OPGLDrawCylinder(5, 0, 20, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(50, 20, 0, 1, 1, 360);
                }
            else if (Obj_A == 10) //Big-Z-Cylinder
                {
                    OpenGL.glColor3f(0.5f, 0.0f, 0.0f);
                    
                    // The code 10 cylinder is also drawn without translation, so it sits at the
                    // same place in every pass as long as the caller's matrix does not change
                    // mid-call.
                    DRATAVAN.Basics.CSGdrawCylinder(14, 20);
                }
            else if (Obj_A == 11) //small-z-cylinder
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);
                    OpenGL.glTranslatef(0.0f, 0.0f, (-2.0f));
                    // Same balanced z shift as in the first chain. An unbalanced offset here would
                    // move A between its front-face and back-face passes.
                    DRATAVAN.Basics.CSGdrawCylinder(8, 25);
                    OpenGL.glTranslatef(0.0f, 0.0f, 2.0f);
                }
            else if (Obj_A == 0) //Werkstück Zeichnen mit z-Wert +/- 0.2
                {
                    // When A is the workpiece, its front faces in front of B's surface raise the
                    // stencil value.
                    CSG_Werkstueck_rendern();
                }
            else if (Obj_A == 12) //Kegel
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    OpenGL.glTranslatef(50, 50, 0.0f);
                    // The same pair of offset cylinders as in B's chain. The undo after each draw
                    // keeps both passes over A at identical positions.
                    DRATAVAN.Basics.CSGdrawCylinder(4, 18);
                    OpenGL.glTranslatef(-50, -50, 0.0f);

                    OpenGL.glTranslatef(50, 50, 15.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(7, 15);
                    OpenGL.glTranslatef(-50, -50, -15.0f);
                }
            else if (Obj_A == 13) //Zylinder mit größern Wandstärken
                {
                    OpenGL.glColor3f(0.0f, 0.0f, 0.6f);

                    OpenGL.glTranslatef(20, 50, 0.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(12, 60);
                    OpenGL.glTranslatef(-20, -50, 0.0f);
                }
            else if (Obj_A == 14) //Schraubstock
                {
                    OpenGL.glColor3f(0.3f, 0.3f, 0.7f);
                    DRATAVAN.Spannplatten.OPGL_Arbeitsplatte_parametrisch_zeichnen(1, false, 35, 20, 120, 12, 8, 4, 5, 0, 0, 0);

                }
            else if (Obj_A == 15) //KegelSenkung
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    OpenGL.glTranslatef(80, 50, 20.0f);
                    DRATAVAN.Basics.CSGdrawStufenBohrung(8, 10, 4, 30);
                    OpenGL.glTranslatef(-80, -50, -20.0f);
                }
            else if (Obj_A == 16) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(0.7f, 0.7f, 0.0f);

                // Code 16 for A reads the arc centre of the element at CSG_NR, the same element
                // used for B.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
            }
            else if (Obj_A == 17) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                // The plane transformation must be applied here exactly as for B, or A's counting
                // surfaces would not line up with B's stored depth.
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The height Tiefe + 0.01 must match the back-face pass below, so that front and
                // back faces of this cylinder balance.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01), true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 18) //Rechteck mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                // The rectangle solid for A depends on the tool diameter as well as the outline,
                // as it does for B.
                DRATAVAN.Basics.CSGDrawRechteck(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck,
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 19) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The arc solid for A is built from the whole KreisBogen plus the tool diameter,
                // mirroring code 19 in the other chains.
                DRATAVAN.Basics.CSGDrawKreisbogen(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen, 
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 20)//Gerade
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                // The segment for A is anchored at its own M point before drawing, as in B's
                // chain.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                DRATAVAN.Basics.CSGDrawGerade(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade,
                                            DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                                            (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

            }
            else if (Obj_A == 21)//Bohrung
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                // The bore radius for A is half the tool diameter again, so a diameter of 10 gives
                // radius 5.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser / 2,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01f, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 22) //Aktuelle Linie zu Polygon Hinzufügen
            {
                // If the flag is false, A contributes no increments, so no pixel can count as
                // inside A for code 22.
                if (AktuelleGeradeAnzeigen)
                {
                    OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                    myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    OpenGL.glTranslatef((float)AktuelleGerade_Polygon.M.X, (float)AktuelleGerade_Polygon.M.Y, 0.01f);

                    DRATAVAN.Basics.CSGDrawGerade(AktuelleGerade_Polygon,
                        DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                        (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                    OpenGL.glTranslatef(-(float)AktuelleGerade_Polygon.M.X, -(float)AktuelleGerade_Polygon.M.Y, 0.01f);
                    myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }

            }


			//Back faces, welche Tiefentest nicht bestanden haben verringern Schablonenpuffer
			OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_DECR);	
			// Culling front faces leaves A's back faces. With GL_DECR now on depth pass, each back
			// face in front of B subtracts one. Example: B at depth 5 and A from 3 to 8 gives +1
			// from 3, while 8 fails the test, so the value is 1 and B is inside. A from 1 to 4
			// gives +1 and −1, so the value is 0. Increments run first because GL_DECR stops at
			// zero and would drop counts if run earlier.
			OpenGL.glCullFace(OpenGL.GL_FRONT);
			// Third pass: A must be drawn with the same geometry as in the increment pass, so that
			// only the faces' order in depth relative to B decides the final count.
			if (Obj_A == 1) //Kugel
                {
                    OpenGL.glColor3f(0.5f, 0.5f, 0.0f);

                    DRATAVAN.Basics.CSGDrawSphere(12, 30, 30);
                }
            else if (Obj_A == 2) //Box
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    DRATAVAN.Basics.CSGDrawBox(22);
                }
            else if (Obj_A == 3) //Z-Cylinder
                {
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 0, 10, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 10, 0, 1, 1, 360);
                }
            else if (Obj_A == 4) //Kegel
                {
                    DRATAVAN.Basics.OPGLDrawCylinder(5, 0, 20, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(50, 20, 0, 1, 1, 360);
                }
            else if (Obj_A == 10) //Big-Z-Cylinder
                {
                    OpenGL.glColor3f(0.5f, 0.0f, 0.0f);

                    // Same cylinder as in the increment pass. Any difference in its arguments
                    // would leave stray counts where B lies outside A.
                    DRATAVAN.Basics.CSGdrawCylinder(14, 20);
                }
            else if (Obj_A == 11) //small-z-cylinder
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);
                    OpenGL.glTranslatef(0.0f, 0.0f, (-2.0f));
                    DRATAVAN.Basics.CSGdrawCylinder(8, 25);
                    OpenGL.glTranslatef(0.0f, 0.0f, 2.0f);
                }
            else if (Obj_A == 0) //Werkstück Zeichnen mit z-Wert +/- 0.2
                {
                    // When A is the workpiece, its back faces in front of B's surface lower the
                    // stencil value again.
                    CSG_Werkstueck_rendern();
                }
            else if (Obj_A == 12) //Kegel
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    OpenGL.glTranslatef(50, 50, 0.0f);
                    // The offsets repeat those of the increment pass exactly, so front and back
                    // faces of both cylinders line up.
                    DRATAVAN.Basics.CSGdrawCylinder(4, 18);
                    OpenGL.glTranslatef(-50, -50, 0.0f);

                    OpenGL.glTranslatef(50, 50, 15.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(7, 15);
                    OpenGL.glTranslatef(-50, -50, -15.0f);
                }
            else if (Obj_A == 13) //Zylinder mit größern Wandstärken
                {
                    OpenGL.glColor3f(0.0f, 0.0f, 0.6f);

                    OpenGL.glTranslatef(20, 50, 0.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(12, 60);
                    OpenGL.glTranslatef(-20, -50, 0.0f);
                }
            else if (Obj_A == 14) //Schraubstock
                {
                    OpenGL.glColor3f(0.3f, 0.3f, 0.7f);
                    DRATAVAN.Spannplatten.OPGL_Arbeitsplatte_parametrisch_zeichnen(1, false, 35, 20, 120, 12, 8, 4, 5, 0, 0, 0);

                }
            else if (Obj_A == 15) //KegelSenkung
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    OpenGL.glTranslatef(80, 50, 20.0f);
                    DRATAVAN.Basics.CSGdrawStufenBohrung(8, 10, 4, 30);
                    OpenGL.glTranslatef(-80, -50, -20.0f);
                }
            else if (Obj_A == 16) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(0.7f, 0.7f, 0.0f);

                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // For A, code 16 again uses the arc radius and depth of the element at CSG_NR with
                // no plane transformation.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
            }
            else if (Obj_A == 17) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The height Tiefe + 0.01 matches the increment pass, so the top and bottom of
                // this cylinder cancel correctly.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01), true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 18) //Rechteck mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                DRATAVAN.Basics.CSGDrawRechteck(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck,
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 19) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The arc solid is drawn again with the same tool diameter and depth, so its back
                // faces mirror the front faces counted before.
                DRATAVAN.Basics.CSGDrawKreisbogen(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen,
                                            DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                                            (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 20)//Gerade
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                DRATAVAN.Basics.CSGDrawGerade(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade,
                                            DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                                            (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

            }
            else if (Obj_A == 21)//Bohrung
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                // The bore radius and height match the increment pass: half the tool diameter, and
                // the depth plus 0.01f.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser / 2,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01f, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_A == 22) //Aktuelle Linie zu Polygon Hinzufügen
            {
                // The flag is read again here. If it differs from the increment pass, the front
                // and back counts for code 22 no longer pair up.
                if (AktuelleGeradeAnzeigen)
                {
                    OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                    myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    OpenGL.glTranslatef((float)AktuelleGerade_Polygon.M.X, (float)AktuelleGerade_Polygon.M.Y, 0.01f);

                    DRATAVAN.Basics.CSGDrawGerade(AktuelleGerade_Polygon,
                        DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                        (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                    OpenGL.glTranslatef(-(float)AktuelleGerade_Polygon.M.X, -(float)AktuelleGerade_Polygon.M.Y, 0.01f);
                    myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }

            }
            //End Of OBJ_A

			/////////////////////////////////////////////////////////////
			//Objekt B wieder rendern, Schablonenpuffer gibt Sichtbarkeit vor
			/////////////////////////////////////////////////////////////

			//Tiefenpuffer wider aktivieren
			OpenGL.glDepthMask(1);					
			// Colour writes return, together with depth writes just above, so the next chain is
			// the only one that shows on screen.
			OpenGL.glColorMask(1, 1, 1, 1);
			// This compares the reference 0 with the stencil value masked by 1, so only the parity
			// of the count matters. With GL_NOTEQUAL, pixels with an odd count (B inside A) pass.
			// With GL_EQUAL, pixels with an even count (B outside A) pass.
			OpenGL.glStencilFunc(test, 0, 1);
			// B's fragments would meet B's own depth from the first pass, which a strict less-than
			// comparison rejects, so the depth test is switched off. While it is off, OpenGL also
			// leaves the depth buffer untouched, so it keeps the values from the first pass.
			OpenGL.glDisable(OpenGL.GL_DEPTH_TEST);

			//Front faces von Objekt B rendern, Schablonenpuffer gibt Sichtbarkeit vor
			OpenGL.glCullFace(face);									
			
			// Last pass: B's faces are culled with face again, so exactly the surfaces whose depth
			// was counted get coloured. The colours set in this chain are the only ones that reach
			// the screen.
			if (Obj_B == 1) //Kugel
                {
                    // This colour is visible only on the part of the sphere that passes the
                    // stencil comparison.
                    OpenGL.glColor3f(0.5f, 0.5f, 0.0f);

                    DRATAVAN.Basics.CSGDrawSphere(12, 30, 30);
                }
            else if (Obj_B == 2) //Box
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    DRATAVAN.Basics.CSGDrawBox(22);
                }
            else if (Obj_B == 3) //Z-Cylinder
                {
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 0, 10, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(10, 10, 0, 1, 1, 360);
                }
            else if (Obj_B == 4) //Kegel
                {
                    DRATAVAN.Basics.OPGLDrawCylinder(5, 0, 20, 1, 1, 360);
                    DRATAVAN.Basics.OPGLDrawCylinder(50, 20, 0, 1, 1, 360);
                }
            else if (Obj_B == 10) //Big-Z-Cylinder
                {
                    OpenGL.glColor3f(0.5f, 0.0f, 0.0f);

                    // The code 10 cylinder is coloured red here, but only where the stencil parity
                    // matches test.
                    DRATAVAN.Basics.CSGdrawCylinder(14, 20);
                }
            else if (Obj_B == 11) //small-z-cylinder
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);
                    OpenGL.glTranslatef(0.0f, 0.0f, (-2.0f));
                    DRATAVAN.Basics.CSGdrawCylinder(8, 25);
                    OpenGL.glTranslatef(0.0f, 0.0f, 2.0f);
                }
            else if (Obj_B == 0) //Werkstück Zeichnen mit z-Wert +/- 0.2
                {
                    // When B is the workpiece, only the pixels whose parity matches test show its
                    // surface.
                    CSG_Werkstueck_rendern();
                }
            else if (Obj_B == 12) //Kegel
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    // The offsets repeat those of the first chain exactly, so each coloured pixel
                    // matches the stencil value counted for it.
                    OpenGL.glTranslatef(50, 50, 0.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(4, 18);
                    OpenGL.glTranslatef(-50, -50, 0.0f);

                    OpenGL.glTranslatef(50, 50, 15.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(7, 15);
                    OpenGL.glTranslatef(-50, -50, -15.0f);
                }
            else if (Obj_B == 13) //Zylinder mit größern Wandstärken
                {
                    OpenGL.glColor3f(0.0f, 0.0f, 0.6f);

                    OpenGL.glTranslatef(20, 50, 0.0f);
                    DRATAVAN.Basics.CSGdrawCylinder(12, 60);
                    OpenGL.glTranslatef(-20, -50, 0.0f);
                }
            else if (Obj_B == 14) //Schraubstock
                {
                    OpenGL.glColor3f(0.3f, 0.3f, 0.7f);
                    DRATAVAN.Spannplatten.OPGL_Arbeitsplatte_parametrisch_zeichnen(1, false, 35, 20, 120, 12, 8, 4, 5, 0, 0, 0);

                }
            else if (Obj_B == 15) //KegelSenkung
                {
                    OpenGL.glColor3f(0.0f, 0.5f, 0.0f);

                    OpenGL.glTranslatef(80, 50, 20.0f);
                    DRATAVAN.Basics.CSGdrawStufenBohrung(8, 10, 4, 30);
                    OpenGL.glTranslatef(-80, -50, -20.0f);
                }
            else if (Obj_B == 16) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                // Code 16 shows its fixed yellow tint only in this pass.
                OpenGL.glColor3f(0.7f, 0.7f, 0.0f);

                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
            }
            else if (Obj_B == 17) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                // The brightened material colour makes the cut part stand out against the
                // workpiece. For example, a grey of 0.5 is shown at 0.8.
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The height must match the first chain, because the stencil values were counted
                // against that surface.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius, (float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01), true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 18) //Rechteck mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                // The rectangle solid is drawn once more with the same tool diameter and depth, so
                // its visible part is clipped by the stencil count.
                DRATAVAN.Basics.CSGDrawRechteck(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck,
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 19) //Kreisbogen mit der Werkstückdiche (Tachenfräsung...)
            {

                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                // The arc solid uses the same arguments as in the first chain, so its coloured
                // pixels line up with the stored parity.
                DRATAVAN.Basics.CSGDrawKreisbogen(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen,
                    DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 20)//Gerade
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                DRATAVAN.Basics.CSGDrawGerade(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade,
                                            DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                                            (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

            }
            else if (Obj_B == 21)//Bohrung
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                // The bore is coloured only where the parity matches. Its radius is half the tool
                // diameter, as in the earlier passes.
                DRATAVAN.Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser / 2,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01f, true, true, false);
                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);
                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj_B == 22) //Aktuelle Linie zu Polygon Hinzufügen
            {
                // If the flag is false, nothing is coloured for code 22, whatever the earlier
                // passes counted.
                if (AktuelleGeradeAnzeigen)
                {
                    OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);
                    myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    OpenGL.glTranslatef((float)AktuelleGerade_Polygon.M.X, (float)AktuelleGerade_Polygon.M.Y, 0.01f);

                    DRATAVAN.Basics.CSGDrawGerade(AktuelleGerade_Polygon,
                        DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                        (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                    // Moves back by the segment's M in X and Y before the plane transformation is
                    // reset.
                    OpenGL.glTranslatef(-(float)AktuelleGerade_Polygon.M.X, -(float)AktuelleGerade_Polygon.M.Y, 0.01f);
                    myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }

            }
            //End of OBJ_B

			//Schablonen Puffer wieder deaktivieren
			OpenGL.glDisable(OpenGL.GL_STENCIL_TEST);			
        }
    }
}
