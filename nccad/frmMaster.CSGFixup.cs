using nccad.Properties;
using UTIL;
using DRATAVAN;
using DAT;
using OpenGLSharp.SceneGraph;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {

        #region 3D


        #region CSG

        /// <summary>
        /// Resets the depth buffer to the surface of one shape without drawing any colour. Colour
        /// writes and the stencil test are switched off and the depth compare is GL_ALWAYS, so each
        /// fragment of the shape overwrites the stored depth. The shape codes match those of
        /// CSG_Inside. An unknown code draws nothing, but the depth compare is still set back to
        /// GL_LESS at the end.
        /// </summary>
        private void CSG_FIXUP(int Obj)
        {
            // color-buffer zunaechst wieder ausknipsen
            OpenGL.glColorMask((byte)0, (byte)0, (byte)0, (byte)0);

            // depth buffer einschalten
            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);

            // um alle pixel der views ausserhalb des test-objektes
            // aus loeschen
            OpenGL.glDisable(OpenGL.GL_STENCIL_TEST);

            // With GL_ALWAYS a fragment replaces the stored depth even where it lies farther away.
            // Depth only changes if glDepthMask is on, and it is not set here. Culling is not set
            // either, so which faces write depth depends on the cull state left by the caller.
            OpenGL.glDepthFunc(OpenGL.GL_ALWAYS);

            // Code 0 uses the workpiece itself.
            if (Obj == 0)
            {
                CSG_Werkstueck_rendern();
            }
            else if (Obj == 1)
            {
                // test-kugel
                OpenGL.glColor3f(0.5f, 0.5f, 0.0f);

                Basics.CSGDrawSphere(12, 30, 30);
            }
            else if (Obj == 2)
            {
                // test-Kubus
                OpenGL.glColor3f(0f, 0.5f, 0f);

                Basics.CSGDrawBox(22);
            }
            else if (Obj == 3)
            {
                // Einsenarbeitsplatten

                Basics.OPGLDrawCylinder(10, 0, 10, 1, 1, 360);
                Basics.OPGLDrawCylinder(10, 10, 0, 1, 1, 360);
            }
            else if (Obj == 4)
            {
                // Schraubstock
                Basics.OPGLDrawCylinder(5, 0, 20, 1, 1, 360);
                Basics.OPGLDrawCylinder(50, 20, 0, 1, 1, 360);
            }
            else if (Obj == 10)
            {
                // Spannplatte 20mm

                OpenGL.glColor3f(0.5f, 0, 0);

                Basics.CSGdrawCylinder(14, 20);
            }
            else if (Obj == 11)
            {
                // Topaus

                OpenGL.glColor3f(0f, 0.5f, 0f);

                // The -2 and +2 must stay equal and opposite so the matrix is back where it
                // started after the draw.
                OpenGL.glTranslatef(0, 0, -2);
                Basics.CSGdrawCylinder(8, 25);
                OpenGL.glTranslatef(0, 0, 2);
            }
            else if (Obj == 12)
            {
                // Spannplatte 20mm Bereich 1

                OpenGL.glColor3f(0f, 0.5f, 0f);

                // Both translate pairs cancel (50,50,0 and 50,50,15), so the matrix is unchanged
                // after this branch.
                OpenGL.glTranslatef(50f, 50f, 0f);
                Basics.CSGdrawCylinder(4, 18);
                OpenGL.glTranslatef(-50f, -50f, 0f);

                OpenGL.glTranslatef(50f, 50, 15f);
                Basics.CSGdrawCylinder(7, 15 );
                OpenGL.glTranslatef(-50f, -50f, -15f);


            }
            else if (Obj == 13)
            {
                // Spannplatte 20mm Bereich 2

                OpenGL.glColor3f(0, 0, 0.6f);

                OpenGL.glTranslatef(20f, 50f, 0f);
                Basics.CSGdrawCylinder(12, 60);
                OpenGL.glTranslatef(-20f, -50f, 0f);
            }
            else if (Obj == 14)
            {
                // Arbeitsplatten

                OpenGL.glColor3f(0.3f, 0.3f, 0.7f);

                // Drawn from fixed parameters only, so this plate does not depend on the current
                // file.
                Spannplatten.OPGL_Arbeitsplatte_parametrisch_zeichnen(Segmentanzahl: 1, Segment_drehen: false, Segmentbreite: 35F,
                    Segmenthoehe: 20F, Segmenttiefe: 120F, T_Nut_Grundbreite: 12F, T_Nut_Kopfbreite: 8F, T_Nut_Grundhoehe: 4F, T_Nut_Kopfhoehe: 5F,
                    OPGL_X_Offset_Arbeitsplatte: 0F, OPGL_Y_Offset_Arbeitsplatte: 0F, OPGL_Z_Offset_Arbeitsplatte: 0F);
            }
            else if (Obj == 15)
            {
                //Stuffenbohrung

                OpenGL.glColor3f(0f, 0.5f, 0f);

                OpenGL.glTranslatef(80f, 50f, 20f);
                Basics.CSGdrawStufenBohrung(8, 10, 4, 30);
                OpenGL.glTranslatef(-80f, -50f, -20f);
            }
            else if (Obj == 16)
            {
                // Bohrung mit stange zu defintion des CSG-Ab-Ziehbildes
                OpenGL.glColor3f(0.7f, 0.7f, 0f);

                // Codes 16 to 22 read the element at CSG_NR of the current file, so CSG_NR and
                // DAT.A.FileNr must index a valid element. Code 16 is drawn without the
                // working-plane transformation.
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);

                Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe);

                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);

            }
            else if (Obj == 17)
            {
                // Bohrung ab-ziehen
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);

                // Transformation_Setzen and Transformation_Zuruecksetzen are paired inside the
                // branch with the same ActivePlane, so the shape lies in the active working plane.
                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);

                // The extra 0.01 lets the cut reach just past the programmed depth. For example,
                // Tiefe 5 gives a height of 5.01.
                Basics.CSGdrawCylinder((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.Radius,
                    (float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01), true, true, false);

                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);

                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);


            }
            else if (Obj == 18)
            {
                // Cut shapes take the stock colour plus 0.3 per channel, and OpenGL clamps values
                // above 1. Colour writes are off in this method, so the colour only sets the
                // current colour state.
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);

                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);

                Basics.CSGDrawRechteck(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck, DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Rechteck.Mittelpunkt.Y, 0.01f);

                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj == 19)
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);

                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);

                Basics.CSGDrawKreisbogen(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen, DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].KreisBogen.M.Y, 0.01f);

                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj == 20) // Gerade
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);

                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);

                Basics.CSGDrawGerade(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser,
                    (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Gerade.M.Y, 0.01f);

                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

            }
            else if (Obj == 21)
            {
                OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);

                myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                OpenGL.glTranslatef((float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);

                // The radius is half the tool diameter, so a 6 mm tool gives radius 3.
                Basics.CSGdrawCylinder((float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser / 2),
                    (float)(DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe + 0.01), true, true, false);

                OpenGL.glTranslatef(-(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.X, -(float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Punkt.Y, 0.01f);

                myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
            else if (Obj == 22) // Polygon
            {
                // When AktuelleGeradeAnzeigen is false, code 22 draws nothing and the depth buffer
                // stays as it was.
                if (AktuelleGeradeAnzeigen == true)
                {
                    OpenGL.glColor3f(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G + 0.3f, DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B + 0.3f);

                    myOPGLDraw.Transformation_Setzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    OpenGL.glTranslatef((float)AktuelleGerade_Polygon.M.X, (float)AktuelleGerade_Polygon.M.Y, 0.01f);

                    // The geometry comes from AktuelleGerade_Polygon, but tool diameter and depth
                    // are still read from the element at CSG_NR.
                    Basics.CSGDrawGerade(AktuelleGerade_Polygon, DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Werkzeugdurchmesser, (float)DAT.A.CAD_Daten[DAT.A.FileNr][CSG_NR].Technologie.Tiefe, true, true, false);

                    OpenGL.glTranslatef(-(float)AktuelleGerade_Polygon.M.X, -(float)AktuelleGerade_Polygon.M.Y, 0.01f);


                    myOPGLDraw.Transformation_Zuruecksetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                }
            }

            // GL_LESS is restored so later drawing uses the normal depth comparison. The colour
            // mask stays off and the stencil test stays disabled, so the caller has to switch
            // colour writes back on.
            OpenGL.glDepthFunc(OpenGL.GL_LESS);
        }

        #endregion CSG
        #endregion 3D
    }
}
