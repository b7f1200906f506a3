/*
 * Renders lathe tools as immediate-mode OpenGL geometry: a rhombic insert and a five-cornered tool
 * bit built from TOOL_LATHE dimensions, a tool solid taken from literal triangle data, and a drill
 * made of three Basics.OPGLDrawCylinder calls. The insert and the bit follow the same path: corner
 * points are computed in the XY plane and optionally turned about the origin with
 * STL.Punkt_Drehen. Each outline edge is then extruded down by Schneidplattenhoehe into a side
 * quad, and the top and bottom are closed with triangles, each face lit by a normal from
 * Basics.OPGL_calcNormal. Geometry goes straight into the current OpenGL context and transform, so
 * the caller must have a context current and its placement matrix applied before calling. The
 * insert, bit and drill methods switch on alpha blending and leave it on, and the insert and bit
 * finish with yellow as the current colour after outlining the edges that meet at their origin
 * corner.
 */
using CmodSTL;
using STL = CmodSTL.STL;
using MAGL;
using STRUDAT.Strukturen;
using OpenGLSharp.SceneGraph;
using System;

namespace DRATAVAN
{
    /// <summary>
    /// Has no fields and is never instantiated by its own code; the only state its methods share is
    /// the OpenGL context. Each drawing call therefore depends on the colour, blend mode and
    /// modelview matrix current when it runs, and the blend and colour changes made here persist
    /// for whatever is drawn afterwards.
    /// </summary>
    public class Drehwerkzeuge
    {
        public static void Drehwerkzeug_parametrisch(TOOL_LATHE Werkzeugdaten, float[] OPGL_ToolColor)
        {
        }
        /// <summary>
        /// Draws a rhombic insert as a closed prism. The four diamond corners are built on the
        /// plane z = 0.05 with corner A at the origin and are optionally rotated by
        /// Schneidplattenwinkel. Each of the four edges is then extruded down by
        /// Schneidplattenhoehe into a side quad, and top and bottom diamonds close the solid. The
        /// side faces are drawn before any colour is set here, so they use the colour current on
        /// entry. OPGL_ToolColor must hold at least four entries, because index 3 is read.
        /// </summary>
        public static void Schneidplatte_rombisch(TOOL_LATHE Werkzeugdaten, float[] OPGL_ToolColor)
        {
            float Hauptachse = 0;

            // Standard alpha blending mixes each fragment as source × alpha + destination × (1 −
            // alpha), so OPGL_ToolColor[3] sets how see-through the top and bottom faces are.
            // Blending is switched on and not switched off again, so geometry drawn after this
            // call is blended too.
            OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
            OpenGL.glEnable(OpenGL.GL_BLEND);

         #region Werkzeuggeometrie berechnen

            // Half the width divided by the tangent of half the Schneidenwinkel gives half of the
            // long diagonal; the angle is converted from degrees by /180 * π. For a width of 10
            // and an angle of 90, tan 45° = 1, so this yields 5.
            Hauptachse = (float)((Werkzeugdaten.Schneidplattenbreite /2)/ Math.Tan( (Werkzeugdaten.Schneidenwinkel /2)/180 * Math.PI ));
            // Doubled to the full length from A to the opposite corner D (10 in the example); the
            // side corners B and C then sit at half of it.
            Hauptachse *= 2;

            PUNKT_FLOAT_XYZ Pkt_A = new PUNKT_FLOAT_XYZ();

            // All four corners share z = 0.05, so the top face is flat at that height and the
            // bottom lies at 0.05 − Schneidplattenhoehe.
            Pkt_A.x = (float)0;
            Pkt_A.y = (float)0;
            Pkt_A.z = (float)0.05;

            PUNKT_FLOAT_XYZ Pkt_B = new PUNKT_FLOAT_XYZ();
            // Left side corner: half the width toward −x and half the long diagonal toward −y,
            // giving B = (−5, −5, 0.05) with the example numbers.
            Pkt_B.x = (float)(-(Werkzeugdaten.Schneidplattenbreite / 2));
            Pkt_B.y = (float)-(Hauptachse / 2);
            Pkt_B.z = 0.05F;

            PUNKT_FLOAT_XYZ Pkt_D = new PUNKT_FLOAT_XYZ();

            // Corner opposite A at (0, −Hauptachse), so the diamond extends from the origin down
            // the −y axis; (0, −10) in the example.
            Pkt_D.x = (float)0;
            Pkt_D.y = (float)-Hauptachse;
            Pkt_D.z = (float)0.05;

            PUNKT_FLOAT_XYZ Pkt_C = new PUNKT_FLOAT_XYZ();

            // Right side corner, the mirror image of B across the y axis: (5, −5) in the example.
            Pkt_C.x = (float)(Werkzeugdaten.Schneidplattenbreite / 2);
            Pkt_C.y = (float)-(Hauptachse/2) ;
            Pkt_C.z = (float)0.05;

            // Rotation runs only for a non-zero angle. When it runs, all four corners get the same
            // angle, flags and pivot, so the diamond turns as one rigid shape instead of being
            // distorted.
            if (Werkzeugdaten.Schneidplattenwinkel != 0)
            {
                PUNKT_FLOAT_XYZ Pkt_1 = new PUNKT_FLOAT_XYZ();
                // Pivot for the rotation, placed at the origin where corner A lies.
                Pkt_1.x = 0;
                Pkt_1.y = 0;
                Pkt_1.z = 0;
                Pkt_A = STL.Punkt_Drehen(Pkt_A, Werkzeugdaten.Schneidplattenwinkel, false, false, true, Pkt_1);
                Pkt_B = STL.Punkt_Drehen(Pkt_B, Werkzeugdaten.Schneidplattenwinkel, false, false, true, Pkt_1);
                Pkt_C = STL.Punkt_Drehen(Pkt_C, Werkzeugdaten.Schneidplattenwinkel, false, false, true, Pkt_1);
                Pkt_D = STL.Punkt_Drehen(Pkt_D, Werkzeugdaten.Schneidplattenwinkel, false, false, true, Pkt_1);
            }


#endregion

         #region Schneidplatte zeichnen

            // Normale and the four-row viereck buffer are reused for every face. Each face here
            // overwrites all twelve coordinates and recomputes the normal before drawing, so
            // values from the previous face cannot carry over into the next.
            float[] Normale = new float[3];
            float[][] viereck = new float[4][]{new float[3]
                                              ,new float[3]
                                              ,new float[3]
                                              ,new float[3]};

            // First side face, along edge A–B. Rows 0 and 1 are the edge on the top plane, and
            // rows 2 and 3 are the same points moved down by Schneidplattenhoehe. The next three
            // faces repeat this layout for B–D, D–C and C–A.
            viereck[0][0] = Pkt_A.x;
            viereck[0][1] = Pkt_A.y;
            viereck[0][2] = Pkt_A.z;
            viereck[1][0] = Pkt_B.x;
            viereck[1][1] = Pkt_B.y;
            viereck[1][2] = Pkt_B.z;
            viereck[2][0] = Pkt_A.x;
            viereck[2][1] = Pkt_A.y;
            viereck[2][2] = Pkt_A.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_B.x;
            viereck[3][1] = Pkt_B.y;
            viereck[3][2] = Pkt_B.z - Werkzeugdaten.Schneidplattenhoehe;

         #region  Unterseite der Schneide

            // The normal is computed from the filled rows before glBegin and sent with glNormal3fv
            // as the first call inside it, so both triangles of the face are lit with this single
            // flat normal.
            Basics.OPGL_calcNormal(viereck, Normale);

            // The quad is split along the diagonal from row 1 to row 2 into triangles (0, 2, 1)
            // and (2, 3, 1). Both triangles list their corners in the same turning order, so the
            // two halves face the same way.
            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            // Outlines the quad with four separate line segments: top edge 0–1, vertical 1–3,
            // bottom edge 2–3 and vertical 2–0. They take the same current colour as the faces.
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion

            // Second side face along B–D, with the same row layout: the top pair first, then the
            // pair lowered by the height.
            viereck[0][0] = Pkt_B.x;
            viereck[0][1] = Pkt_B.y;
            viereck[0][2] = Pkt_B.z;
            viereck[1][0] = Pkt_D.x;
            viereck[1][1] = Pkt_D.y;
            viereck[1][2] = Pkt_D.z;
            viereck[2][0] = Pkt_B.x;
            viereck[2][1] = Pkt_B.y;
            viereck[2][2] = Pkt_B.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_D.x;
            viereck[3][1] = Pkt_D.y;
            viereck[3][2] = Pkt_D.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion

            // Third side face along D–C.
            viereck[0][0] = Pkt_D.x;
            viereck[0][1] = Pkt_D.y;
            viereck[0][2] = Pkt_D.z;
            viereck[1][0] = Pkt_C.x;
            viereck[1][1] = Pkt_C.y;
            viereck[1][2] = Pkt_C.z;
            viereck[2][0] = Pkt_D.x;
            viereck[2][1] = Pkt_D.y;
            viereck[2][2] = Pkt_D.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_C.x;
            viereck[3][1] = Pkt_C.y;
            viereck[3][2] = Pkt_C.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion

            // Fourth side face along C–A, closing the ring A–B–D–C around the diamond.
            viereck[0][0] = Pkt_C.x;
            viereck[0][1] = Pkt_C.y;
            viereck[0][2] = Pkt_C.z;
            viereck[1][0] = Pkt_A.x;
            viereck[1][1] = Pkt_A.y;
            viereck[1][2] = Pkt_A.z;
            viereck[2][0] = Pkt_C.x;
            viereck[2][1] = Pkt_C.y;
            viereck[2][2] = Pkt_C.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_A.x;
            viereck[3][1] = Pkt_A.y;
            viereck[3][2] = Pkt_A.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion

            // Top and bottom faces use the tool colour, including its alpha.
            OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);

            // Top diamond at z = 0.05. The rows are filled A, B, C, D rather than in outline
            // order, so the triangles (A, C, B) and (C, D, B) split the diamond along the short
            // diagonal B–C. In the example that diagonal runs along y = −5 from (−5, −5) to (5,
            // −5).
            viereck[0][0] = Pkt_A.x;
            viereck[0][1] = Pkt_A.y;
            viereck[0][2] = Pkt_A.z;
            viereck[1][0] = Pkt_B.x;
            viereck[1][1] = Pkt_B.y;
            viereck[1][2] = Pkt_B.z;
            viereck[2][0] = Pkt_C.x;
            viereck[2][1] = Pkt_C.y;
            viereck[2][2] = Pkt_C.z;
            viereck[3][0] = Pkt_D.x;
            viereck[3][1] = Pkt_D.y;
            viereck[3][2] = Pkt_D.z;

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            // Only the edges B–D and C–D are outlined in the tool colour; the two edges meeting at
            // A are drawn separately in yellow.
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();

            // Yellow keeps the tool colour's alpha, so the highlighted edges blend the same way as
            // the body.
            OpenGL.glColor4f(1, 1, 0, OPGL_ToolColor[3]);

            // The modelview matrix is shifted up by 0.05, so the yellow edges A–B and A–C lie at z
            // = 0.1, just above the top face rather than in its plane. The opposite translation
            // right after restores the matrix, which the bottom face and the caller rely on.
            OpenGL.glTranslated(0, 0, 0.05);
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();
            OpenGL.glTranslated(0, 0, -0.05);

            // Back to the tool colour for the bottom diamond.
            OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);

            // Bottom diamond: the same corners in the same row order as the top, each lowered by
            // Schneidplattenhoehe, so the same triangle indices apply.
            viereck[0][0] = Pkt_A.x;
            viereck[0][1] = Pkt_A.y;
            viereck[0][2] = Pkt_A.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[1][0] = Pkt_B.x;
            viereck[1][1] = Pkt_B.y;
            viereck[1][2] = Pkt_B.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[2][0] = Pkt_C.x;
            viereck[2][1] = Pkt_C.y;
            viereck[2][2] = Pkt_C.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_D.x;
            viereck[3][1] = Pkt_D.y;
            viereck[3][2] = Pkt_D.z - Werkzeugdaten.Schneidplattenhoehe;

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();

            // The edges at A are also highlighted on the bottom, without the lift used on top.
            // Yellow stays the current colour when the method returns.
            OpenGL.glColor4f(1, 1, 0, OPGL_ToolColor[3]);
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

         #endregion


        }
        /// <summary>
        /// Draws one fixed solid from literal data. It takes no parameters and sets no colour or
        /// blend state, so it appears in whatever colour, blend mode and transform the caller has
        /// made current.
        /// </summary>
        public static void Drehwerkzeug_spitz_60G_R025_10x10()
        {
            // A single GL_TRIANGLES batch of 32 triangles, each introduced by its own glNormal3f
            // followed by exactly three vertices, so every facet is lit flat. Reshaping this solid
            // means replacing the literal coordinates and normals together.
            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3f(-0.7049103f, 0.6084441f, -0.3645508f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(0.7106927f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(0.8021282f, 58.68243f, 0.00000f);
            OpenGL.glNormal3f(-0.7049103f, 0.6084441f, -0.3645508f);
            OpenGL.glVertex3f(0.8021282f, 58.68243f, 0.00000f);
            OpenGL.glVertex3f(0.7106927f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(0.8021282f, 64.67396f, 10.00000f);
            OpenGL.glNormal3f(-0.2578203f, 0.8288133f, -0.4965856f);
            OpenGL.glVertex3f(0.9266803f, 58.72118f, 0.00000f);
            OpenGL.glVertex3f(0.8021282f, 64.67396f, 10.00000f);
            OpenGL.glVertex3f(0.9266803f, 64.71270f, 10.00000f);
            OpenGL.glNormal3f(0.2578203f, 0.8288133f, -0.4965856f);
            OpenGL.glVertex3f(1.051232f, 64.67396f, 10.00000f);
            OpenGL.glVertex3f(0.9266803f, 58.72118f, 0.00000f);
            OpenGL.glVertex3f(0.9266803f, 64.71270f, 10.00000f);
            OpenGL.glNormal3f(0.2578203f, 0.8288133f, -0.4965856f);
            OpenGL.glVertex3f(1.051232f, 64.67396f, 10.00000f);
            OpenGL.glVertex3f(1.051232f, 58.68243f, 0.00000f);
            OpenGL.glVertex3f(0.9266803f, 58.72118f, 0.00000f);
            OpenGL.glNormal3f(0.7049103f, 0.6084441f, -0.3645508f);
            OpenGL.glVertex3f(1.051232f, 64.67396f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(1.051232f, 58.68243f, 0.00000f);
            OpenGL.glNormal3f(0.7049103f, 0.6084441f, -0.3645508f);
            OpenGL.glVertex3f(1.051232f, 58.68243f, 0.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 58.57650f, 0.00000f);
            OpenGL.glNormal3f(-0.2578203f, 0.8288133f, -0.4965856f);
            OpenGL.glVertex3f(0.8021282f, 58.68243f, 0.00000f);
            OpenGL.glVertex3f(0.8021282f, 64.67396f, 10.00000f);
            OpenGL.glVertex3f(0.9266803f, 58.72118f, 0.00000f);
            OpenGL.glNormal3f(0.8639503f, 0.4319752f, -0.258819f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 58.57650f, 0.00000f);
            OpenGL.glNormal3f(0.8639503f, 0.4319752f, -0.258819f);
            OpenGL.glVertex3f(1.142668f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 49.00847f, 0.00000f);
            // The triangles with normal (0, 0, 1) from here on all have z = 10 and together form
            // one flat face.
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(1.051232f, 64.67396f, 10.00000f);
            OpenGL.glVertex3f(0.9266803f, 64.71270f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(0.9266803f, 64.71270f, 10.00000f);
            OpenGL.glVertex3f(0.8021282f, 64.67396f, 10.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(0.7106927f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(0.8021282f, 64.67396f, 10.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(0.7106927f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(5.92668f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(1.142668f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, 1.00000f);
            OpenGL.glVertex3f(-4.07332f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            // These two triangles lie in the plane x = −4.07332 with a normal along −x; the tiny
            // off-axis components of the normal are negligible.
            OpenGL.glNormal3f(-1.00000f, -1.130409e-16f, 6.772874e-17f);
            OpenGL.glVertex3f(-4.07332f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 10.00000f);
            OpenGL.glNormal3f(-1.00000f, -1.268607e-16f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 0.00000f);
            // The triangles with normal (0, 0, −1) all have z = 0 and form the opposite flat face.
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(0.8021282f, 58.68243f, 0.00000f);
            OpenGL.glVertex3f(0.9266803f, 58.72118f, 0.00000f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(0.9266803f, 58.72118f, 0.00000f);
            OpenGL.glVertex3f(1.051232f, 58.68243f, 0.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(1.142668f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(1.051232f, 58.68243f, 0.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(1.142668f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(1.142668f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 49.00847f, 0.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(-4.07332f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 0.00000f);
            OpenGL.glNormal3f(0.00000f, 0.00000f, -1.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 0.00000f);
            // Face in the plane x = 5.92668 with normal +x.
            OpenGL.glNormal3f(1.00000f, 0.00000f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 49.00847f, 0.00000f);
            OpenGL.glNormal3f(1.00000f, 0.00000f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 49.00847f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 0.00000f);
            // Face where y is zero up to about 3e-15, with normal −y.
            OpenGL.glNormal3f(3.061516e-16f, -1.00000f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            OpenGL.glNormal3f(3.061516e-16f, -1.00000f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 10.00000f);
            OpenGL.glVertex3f(-4.07332f, 0.00000f, 0.00000f);
            OpenGL.glVertex3f(5.92668f, 3.061516e-15f, 0.00000f);
            OpenGL.glNormal3f(-0.8639503f, 0.4319752f, -0.258819f);
            OpenGL.glVertex3f(0.7106927f, 64.56802f, 10.00000f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 55.00000f, 10.00000f);
            OpenGL.glNormal3f(-0.8639503f, 0.4319752f, -0.258819f);
            OpenGL.glVertex3f(-4.07332f, 55.00000f, 10.00000f);
            OpenGL.glVertex3f(0.7106927f, 58.57650f, 0.00000f);
            OpenGL.glVertex3f(-4.07332f, 49.00847f, 0.00000f);
            OpenGL.glEnd();
        }

        /// <summary>
        /// Draws a tool bit as a five-cornered prism built from TOOL_LATHE lengths and angles.
        /// Pkt_1 sits at the origin. A and B are reached by chaining Length3/Angle3 and then
        /// Length4/Angle4, while D and C chain Length2/Angle2 and then Length1/Angle1. All five
        /// points are optionally rotated by Orientation. Each outline edge becomes a side quad
        /// extruded down by Schneidplattenhoehe, and the top at z = 0 and the bottom are filled
        /// with a three-triangle fan.
        /// </summary>
        public static void Drehmeisel(TOOL_LATHE Werkzeugdaten, float[] OPGL_ToolColor)
        {
            // Scratch components of the four edge vectors: xyz/xyz1 belong to edge 3, x2yz/x2yz1
            // to edge 4, xy2z/xy2z1 to edge 2 and x2y2z/x2y2z1 to edge 1. The names without a
            // trailing 1 hold the cosine parts, and those ending in 1 hold the sine parts.
            double xyz = 0, x2yz = 0, xy2z = 0, x2y2z = 0;
            double xyz1 = 0, x2yz1 = 0, xy2z1 = 0, x2y2z1 = 0;

            // The same alpha blending as the rhombic insert, again left enabled.
            OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
            OpenGL.glEnable(OpenGL.GL_BLEND);

            #region Werkzeuggeometrie berechnen
            // Corner at the origin. Unlike the rhombic insert's pivot, this point is itself a
            // polygon corner and is rotated along with the others.
            PUNKT_FLOAT_XYZ Pkt_1 = new PUNKT_FLOAT_XYZ();
            Pkt_1.x = 0;
            Pkt_1.y = 0;
            Pkt_1.z = 0;
            // Edge from the origin to A: Length3 long at Angle3 degrees measured from +x, with its
            // y part taken toward −y below.
            xyz = Werkzeugdaten.Length3 * Math.Cos(Werkzeugdaten.Angle3 * Math.PI / 180.0);
            xyz1 = Werkzeugdaten.Length3 * Math.Sin(Werkzeugdaten.Angle3 * Math.PI / 180.0);

            // Using 180 − Angle4 gives a cosine of −cos Angle4 with the same sine, so after the
            // subtraction below B = A + Length4·(cos Angle4, −sin Angle4).
            x2yz = Werkzeugdaten.Length4 * Math.Cos((180.0 - Werkzeugdaten.Angle4) * Math.PI / 180.0);
            x2yz1 = Werkzeugdaten.Length4 * Math.Sin((180.0 - Werkzeugdaten.Angle4) * Math.PI / 180.0);

            PUNKT_FLOAT_XYZ Pkt_A = new PUNKT_FLOAT_XYZ();

            Pkt_A.x = (float)xyz;
            Pkt_A.y = (float)-xyz1;
            Pkt_A.z = 0;

            PUNKT_FLOAT_XYZ Pkt_B = new PUNKT_FLOAT_XYZ();
            // With Length3 = 10, Angle3 = 0, Length4 = 20 and Angle4 = 90, this gives A = (10, 0)
            // and B = (10, −20).
            Pkt_B.x = (float)(xyz - x2yz);
            Pkt_B.y = (float)-(xyz1 + x2yz1);
            Pkt_B.z = 0;

            // The edge from the origin to D mirrors A's edge onto the −x side: D = (−Length2·cos
            // Angle2, −Length2·sin Angle2).
            xy2z = Werkzeugdaten.Length2 * Math.Cos(Werkzeugdaten.Angle2 * Math.PI / 180.0);
            xy2z1 = Werkzeugdaten.Length2 * Math.Sin(Werkzeugdaten.Angle2 * Math.PI / 180.0);

            PUNKT_FLOAT_XYZ Pkt_D = new PUNKT_FLOAT_XYZ();

            Pkt_D.x = (float)-xy2z;
            Pkt_D.y = (float)-xy2z1;
            Pkt_D.z = 0;

            // Again 180 − Angle1 flips the cosine, so C = D + Length1·(−cos Angle1, −sin Angle1).
            // With Length2 = 10, Angle2 = 0, Length1 = 20 and Angle1 = 90 this gives D = (−10, 0)
            // and C = (−10, −20). Together with the A and B example, the outline is a 20 × 20
            // square hanging below the origin.
            x2y2z = Werkzeugdaten.Length1 * Math.Cos((180 - Werkzeugdaten.Angle1) * Math.PI / 180.0);
            x2y2z1 = Werkzeugdaten.Length1 * Math.Sin((180 - Werkzeugdaten.Angle1) * Math.PI / 180.0);

            PUNKT_FLOAT_XYZ Pkt_C = new PUNKT_FLOAT_XYZ();

            Pkt_C.x = (float)-(xy2z - x2y2z);
            Pkt_C.y = (float)-(x2y2z1 + xy2z1);
            Pkt_C.z = 0;

            // A non-zero Orientation turns all five points, Pkt_1 included, with the same angle
            // and a separate origin pivot, keeping the outline rigid.
            if (Werkzeugdaten.Orientation != 0)
            {
                PUNKT_FLOAT_XYZ Pkt_Drehpunkt = new PUNKT_FLOAT_XYZ();
                Pkt_Drehpunkt.x = 0;
                Pkt_Drehpunkt.y = 0;
                Pkt_Drehpunkt.z = 0;
                Pkt_1 = STL.Punkt_Drehen(Pkt_1, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_A = STL.Punkt_Drehen(Pkt_A, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_B = STL.Punkt_Drehen(Pkt_B, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_C = STL.Punkt_Drehen(Pkt_C, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_D = STL.Punkt_Drehen(Pkt_D, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
            }


            #endregion

            #region Schneidplatte zeichnen

            // Five rows are needed because the top and bottom faces use all five corners; the side
            // faces fill only rows 0–3 and leave row 4 untouched.
            float[] Normale = new float[3];
            float[][] viereck = new float[5][]{new float[3]
                                              ,new float[3]
                                              ,new float[3]
                                              ,new float[3]
                                              ,new float[3]};

            // The side faces follow the outline Pkt_1 → D → C → B → A → Pkt_1, each with the
            // rhombic insert's row layout: the edge on z = 0 in rows 0–1 and its lowered copy in
            // rows 2–3. This first face runs along Pkt_1–D.
            viereck[0][0] = Pkt_1.x;
            viereck[0][1] = Pkt_1.y;
            viereck[0][2] = Pkt_1.z;
            viereck[1][0] = Pkt_D.x;
            viereck[1][1] = Pkt_D.y;
            viereck[1][2] = Pkt_D.z;
            viereck[2][0] = Pkt_1.x;
            viereck[2][1] = Pkt_1.y;
            viereck[2][2] = Pkt_1.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_D.x;
            viereck[3][1] = Pkt_D.y;
            viereck[3][2] = Pkt_D.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide
            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();
            #endregion
            // Side face along D–C.
            viereck[0][0] = Pkt_D.x;
            viereck[0][1] = Pkt_D.y;
            viereck[0][2] = Pkt_D.z;
            viereck[1][0] = Pkt_C.x;
            viereck[1][1] = Pkt_C.y;
            viereck[1][2] = Pkt_C.z;
            viereck[2][0] = Pkt_D.x;
            viereck[2][1] = Pkt_D.y;
            viereck[2][2] = Pkt_D.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_C.x;
            viereck[3][1] = Pkt_C.y;
            viereck[3][2] = Pkt_C.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion
            // Side face along C–B.
            viereck[0][0] = Pkt_C.x;
            viereck[0][1] = Pkt_C.y;
            viereck[0][2] = Pkt_C.z;
            viereck[1][0] = Pkt_B.x;
            viereck[1][1] = Pkt_B.y;
            viereck[1][2] = Pkt_B.z;
            viereck[2][0] = Pkt_C.x;
            viereck[2][1] = Pkt_C.y;
            viereck[2][2] = Pkt_C.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_B.x;
            viereck[3][1] = Pkt_B.y;
            viereck[3][2] = Pkt_B.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();
            #endregion
            // Side face along B–A.
            viereck[0][0] = Pkt_B.x;
            viereck[0][1] = Pkt_B.y;
            viereck[0][2] = Pkt_B.z;
            viereck[1][0] = Pkt_A.x;
            viereck[1][1] = Pkt_A.y;
            viereck[1][2] = Pkt_A.z;
            viereck[2][0] = Pkt_B.x;
            viereck[2][1] = Pkt_B.y;
            viereck[2][2] = Pkt_B.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_A.x;
            viereck[3][1] = Pkt_A.y;
            viereck[3][2] = Pkt_A.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion
            // Side face along A–Pkt_1, closing the ring.
            viereck[0][0] = Pkt_A.x;
            viereck[0][1] = Pkt_A.y;
            viereck[0][2] = Pkt_A.z;
            viereck[1][0] = Pkt_1.x;
            viereck[1][1] = Pkt_1.y;
            viereck[1][2] = Pkt_1.z;
            viereck[2][0] = Pkt_A.x;
            viereck[2][1] = Pkt_A.y;
            viereck[2][2] = Pkt_A.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_1.x;
            viereck[3][1] = Pkt_1.y;
            viereck[3][2] = Pkt_1.z - Werkzeugdaten.Schneidplattenhoehe;

            #region  Unterseite der Schneide

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion
            // Top and bottom use the tool colour; the five sides above were drawn in the colour
            // current on entry.
            OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);

            // The top face rows are Pkt_1, D, A, B, C. The fan (Pkt_1, A, D), (A, C, D), (A, B, C)
            // covers the outline when it is convex. In the square example the first triangle has
            // all three points on y = 0 and so has no area, and the other two split the square
            // along A–C.
            viereck[0][0] = Pkt_1.x;
            viereck[0][1] = Pkt_1.y;
            viereck[0][2] = Pkt_1.z;
            viereck[1][0] = Pkt_D.x;
            viereck[1][1] = Pkt_D.y;
            viereck[1][2] = Pkt_D.z;
            viereck[2][0] = Pkt_A.x;
            viereck[2][1] = Pkt_A.y;
            viereck[2][2] = Pkt_A.z;
            viereck[3][0] = Pkt_B.x;
            viereck[3][1] = Pkt_B.y;
            viereck[3][2] = Pkt_B.z;
            viereck[4][0] = Pkt_C.x;
            viereck[4][1] = Pkt_C.y;
            viereck[4][2] = Pkt_C.z;

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glEnd();

            // Outlines the three edges away from the origin corner: A–B, B–C and C–D.
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            // The two edges meeting at the origin corner, Pkt_1–D and A–Pkt_1, are drawn in yellow
            // with the tool alpha.
            OpenGL.glColor4f(1, 1, 0, OPGL_ToolColor[3]);

            // Lifting by 0.05 puts the yellow edges just above the top face, which lies at z = 0.
            // The reverse translation restores the modelview matrix before the bottom face is
            // drawn.
            OpenGL.glTranslated(0, 0, 0.05);
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();
            OpenGL.glTranslated(0, 0, -0.05);

            OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);

            // Bottom face: the same five corners in the same order, lowered by
            // Schneidplattenhoehe, so the same fan indices apply.
            viereck[0][0] = Pkt_1.x;
            viereck[0][1] = Pkt_1.y;
            viereck[0][2] = Pkt_1.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[1][0] = Pkt_D.x;
            viereck[1][1] = Pkt_D.y;
            viereck[1][2] = Pkt_D.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[2][0] = Pkt_A.x;
            viereck[2][1] = Pkt_A.y;
            viereck[2][2] = Pkt_A.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[3][0] = Pkt_B.x;
            viereck[3][1] = Pkt_B.y;
            viereck[3][2] = Pkt_B.z - Werkzeugdaten.Schneidplattenhoehe;
            viereck[4][0] = Pkt_C.x;
            viereck[4][1] = Pkt_C.y;
            viereck[4][2] = Pkt_C.z - Werkzeugdaten.Schneidplattenhoehe;

            Basics.OPGL_calcNormal(viereck, Normale);

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            OpenGL.glNormal3fv(Normale);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glEnd();

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[3]);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[4]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();

            // The bottom edges at the origin corner are drawn in yellow without a lift, and yellow
            // remains the current colour on return.
            OpenGL.glColor4f(1, 1, 0, OPGL_ToolColor[3]);

            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glVertex3fv(viereck[1]);
            OpenGL.glEnd();
            OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3fv(viereck[2]);
            OpenGL.glVertex3fv(viereck[0]);
            OpenGL.glEnd();

            #endregion
        }

        /// <summary>
        /// Draws a body along x from three Basics.OPGLDrawCylinder calls, each placed by a
        /// temporary translation of the modelview matrix. Height / 2, Length1 and the value achse2
        /// derived from Angle1 set their sizes and positions.
        /// </summary>
        public static void Bohrer(TOOL_LATHE Werkzeugdaten, float[] OPGL_ToolColor)
        {
            double achse1 = 0;
            double achse2 = 0;

            // Alpha blending is switched on as in the other methods and stays on.
            OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
            OpenGL.glEnable(OpenGL.GL_BLEND);

            #region Werkzeuggeometrie berechnen

            PUNKT_FLOAT_XYZ Pkt_1 = new PUNKT_FLOAT_XYZ();
            Pkt_1.x = 0;
            Pkt_1.y = 0;
            Pkt_1.z = 0;

          #region Schneidplattengeometrie

            // Half of Height, the same value that is passed as Height / 2 to the cylinder calls.
            achse1 = Werkzeugdaten.Height / 2;
            // achse2 = Height/2 · tan((180 − Angle1)/2 degrees). For Height 10 and Angle1 90 that
            // is 5 · tan 45° = 5. A larger Angle1 makes it shorter: Angle1 = 120 gives 5 · tan 30°
            // ≈ 2.89.
            achse2 = Werkzeugdaten.Height / 2 * Math.Tan((180 - Werkzeugdaten.Angle1) / 2 * Math.PI / 180.0);

            PUNKT_FLOAT_XYZ Pkt_A = new PUNKT_FLOAT_XYZ();
            Pkt_A.x = (float)achse1;
            Pkt_A.y = (float)achse2;
            Pkt_A.z = 0;
            PUNKT_FLOAT_XYZ Pkt_B = new PUNKT_FLOAT_XYZ();
            Pkt_B.x = (float)-achse1;
            Pkt_B.y = (float)achse2;
            Pkt_B.z = 0;

            PUNKT_FLOAT_XYZ Pkt_C = new PUNKT_FLOAT_XYZ();
            Pkt_C.x = (float)achse1;
            Pkt_C.y = (float)(Werkzeugdaten.Length1);
            Pkt_C.z = 0;
            PUNKT_FLOAT_XYZ Pkt_D = new PUNKT_FLOAT_XYZ();
            Pkt_D.x = (float)(-achse1);
            Pkt_D.y = (float)(Werkzeugdaten.Length1);
            Pkt_D.z = 0;


            #endregion
            Werkzeugdaten.Orientation = -90; //wichtig !

            if (Werkzeugdaten.Orientation != 0)
            {
                PUNKT_FLOAT_XYZ Pkt_Drehpunkt = new PUNKT_FLOAT_XYZ();
                Pkt_Drehpunkt.x = 0;
                Pkt_Drehpunkt.y = 0;
                Pkt_Drehpunkt.z = 0;

                Pkt_D = STL.Punkt_Drehen(Pkt_D, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_C = STL.Punkt_Drehen(Pkt_C, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_A = STL.Punkt_Drehen(Pkt_A, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_1 = STL.Punkt_Drehen(Pkt_1, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);
                Pkt_B = STL.Punkt_Drehen(Pkt_B, Werkzeugdaten.Orientation, false, false, true, Pkt_Drehpunkt);

            }

            #endregion

            // The first arguments of the first two calls, achse2 and Length1 − achse2, add up to
            // Length1, which is the offset of the third call. With Height 10, Angle1 90 and
            // Length1 50, the three calls are placed at x = 0, 5 and 50.
            Basics.OPGLDrawCylinder( (float)achse2, 0,  (float)Werkzeugdaten.Height / 2, 1, 1, 360);
            // Each glTranslatef is undone by its negative right after the call it positions, so
            // the modelview matrix ends where it started. A translation left in place would shift
            // everything the caller draws next.
            OpenGL.glTranslatef((float)achse2, 0, 0);
            Basics.OPGLDrawCylinder( (float)(Werkzeugdaten.Length1 - achse2),   (float)Werkzeugdaten.Height / 2,(float)Werkzeugdaten.Height / 2, 0, 0,  360);
            OpenGL.glTranslatef((float)-achse2, 0, 0);
            // Moves to x = Length1 for the last call; the next line moves back again.
            OpenGL.glTranslatef((float)Werkzeugdaten.Length1, 0, 0);
            Basics.OPGLDrawCylinder(  0, 0, (float)Werkzeugdaten.Height / 2, 1, 1,  360);
            OpenGL.glTranslatef((float)-Werkzeugdaten.Length1, 0, 0);
        }
    }
}
