/*
 * Draws a table top made of side-by-side segments, each with a T-shaped slot, as filled triangles
 * in immediate-mode OpenGL. Every face is built in a local frame where X runs across the segments,
 * Y is height and Z runs from 0 back to minus Segmenttiefe. The modelview matrix is first moved
 * and rotated by the offsets and the Segment_drehen choice. The bottom and both end faces are then
 * drawn once over the full width, and the loop draws each segment's slotted front profile, top
 * strips, slot walls and back profile. Every quad goes through the shared four-corner polygon
 * array, gets a normal from Basics.OPGL_calcNormal and is emitted as two triangles, and at the end
 * the setup transforms are applied in reverse so the caller's matrix is restored without a matrix
 * stack.
 */
namespace DRATAVAN
{
    public partial class Spannplatten
    {
        /// <summary>
        /// The method changes the current modelview matrix and the front-face winding directly
        /// instead of working on a copy. Segmentanzahl sets how many segments of Segmentbreite are
        /// laid side by side, so the total width is Segmentanzahl * Segmentbreite. With zero
        /// segments the loop draws nothing and the full-width faces collapse to zero width. For the
        /// faces to meet as a closed solid, Segmenthoehe has to exceed T_Nut_Kopfhoehe +
        /// T_Nut_Grundhoehe and Segmentbreite has to exceed both slot widths; otherwise the derived
        /// coordinates cross over.
        /// </summary>
        public static void OPGL_Arbeitsplatte_parametrisch_zeichnen_ORIGINALKOPIE(int Segmentanzahl, bool Segment_drehen, double Segmentbreite, double Segmenthoehe, double Segmenttiefe, double T_Nut_Grundbreite, double T_Nut_Kopfbreite, double T_Nut_Grundhoehe, double T_Nut_Kopfhoehe, double OPGL_X_Offset_Arbeitsplatte, double OPGL_Y_Offset_Arbeitsplatte, double OPGL_Z_Offset_Arbeitsplatte)
        {
            int i;
            // Three floats for the face normal, shared by every quad in the method and overwritten
            // for each one.
            float[] normal;
            float[][] polygon;
            normal = new float[3];
            // Four corners of three floats each (x, y, z) for one quad at a time. Every face below
            // rewrites all twelve values before its normal is taken, so no face inherits a stale
            // corner from the previous one.
            polygon = new float[4][];
            polygon[0] = new float[3];
            polygon[1] = new float[3];
            polygon[2] = new float[3];
            polygon[3] = new float[3];
            if(Segment_drehen)
            {
                // GL calls compose so that vertices are transformed by the last call first. A
                // local point is turned 90 degrees about Y, then about X, then moved, ending at
                // world (z + Segmenttiefe - offX, x - offY, y - offZ). Width now runs along world
                // Y, height along Z and depth along X. Because z goes from 0 to -Segmenttiefe, the
                // depth covers world X from -offX to -offX + Segmenttiefe, the positive side of
                // the negated offset, as in the other branch.
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)-(OPGL_X_Offset_Arbeitsplatte - Segmenttiefe), (float)-OPGL_Y_Offset_Arbeitsplatte, (float)-OPGL_Z_Offset_Arbeitsplatte);
                OpenGLSharp.SceneGraph.OpenGL.glRotatef((float)90.0, (float)1.0, (float)0.0, (float)0.0);
                OpenGLSharp.SceneGraph.OpenGL.glRotatef((float)90.0, (float)0.0, (float)1.0, (float)0.0);
            }
            else
            {
                // Only the X rotation applies here, so local (x, y, z) ends at world (x - offX, -z
                // - offY, y - offZ): width along X, height along Z and depth along positive Y.
                // Example: with Segmenttiefe 80 and offY 0, the back edge z = -80 lands at world Y
                // = 80.
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)-OPGL_X_Offset_Arbeitsplatte, (float)-OPGL_Y_Offset_Arbeitsplatte, (float)-OPGL_Z_Offset_Arbeitsplatte);
                OpenGLSharp.SceneGraph.OpenGL.glRotatef((float)90.0, (float)1.0, (float)0.0, (float)0.0);
            }

            // Clockwise winding becomes front-facing. The reset block at the end leaves this
            // setting in place, so drawing done after this method also sees clockwise as front.
            OpenGLSharp.SceneGraph.OpenGL.glFrontFace(OpenGLSharp.SceneGraph.OpenGL.GL_CW);

            //Vorderseite
            polygon[0][0] = (float)(0.0);
            // Bottom face in the y = 0 plane across all segments, from x = 0 to Segmentanzahl *
            // Segmentbreite and z = 0 to -Segmenttiefe. For example, 3 segments of 100 with depth
            // 80 give a 300 by 80 rectangle.
            polygon[0][1] = (float)(0.0);
            polygon[0][2] = (float)(0.0);
            polygon[1][0] = (float)(Segmentanzahl * Segmentbreite);
            polygon[1][1] = (float)(0.0);
            polygon[1][2] = (float)(0.0);
            polygon[2][0] = (float)(Segmentanzahl * Segmentbreite);
            polygon[2][1] = (float)(0.0);
            polygon[2][2] = (float)(-Segmenttiefe);
            polygon[3][0] = (float)(0.0);
            polygon[3][1] = (float)(0.0);
            polygon[3][2] = (float)(-Segmenttiefe);
            // OPGL_calcNormal receives the corners just written together with the shared normal
            // array, which is sent next as the face normal. It therefore has to come after all
            // four corners are set and before glBegin.
            Basics.OPGL_calcNormal(polygon, normal);
            // Each quad is drawn as triangles 0-1-2 and 2-3-0, sharing the diagonal from corner 0
            // to corner 2. The corners must therefore follow the rectangle's outline in order;
            // listing them out of order would make the two triangles overlap and leave part of the
            // rectangle uncovered.
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
            // OpenGL keeps this as the current normal for all six vertices and for any later
            // vertex sent without a normal of its own.
            OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
            OpenGLSharp.SceneGraph.OpenGL.glEnd();

            //Anschlussseite
            polygon[0][0] = (float)(0.0);
            // Left end face in the x = 0 plane, spanning full height and depth. It is drawn as one
            // full rectangle, so at this end it also covers the slot cross-section.
            polygon[0][1] = (float)(0.0);
            polygon[0][2] = (float)(0);
            polygon[1][0] = (float)(0.0);
            polygon[1][1] = (float)(0.0);
            polygon[1][2] = (float)(-Segmenttiefe);
            polygon[2][0] = (float)(0.0);
            polygon[2][1] = (float)(Segmenthoehe);
            polygon[2][2] = (float)(-Segmenttiefe);
            polygon[3][0] = (float)(0.0);
            polygon[3][1] = (float)(Segmenthoehe);
            polygon[3][2] = (float)(0);
            Basics.OPGL_calcNormal(polygon, normal);
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
            OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
            OpenGLSharp.SceneGraph.OpenGL.glEnd();

            //Ruecken
            polygon[0][0] = (float)(Segmentanzahl * Segmentbreite);
            // Right end face at x = Segmentanzahl * Segmentbreite, a full rectangle like the left
            // end, with the same corner order and only x changed.
            polygon[0][1] = (float)(0.0);
            polygon[0][2] = (float)(0);
            polygon[1][0] = (float)(Segmentanzahl * Segmentbreite);
            polygon[1][1] = (float)(0.0);
            polygon[1][2] = (float)(-Segmenttiefe);
            polygon[2][0] = (float)(Segmentanzahl * Segmentbreite);
            polygon[2][1] = (float)(Segmenthoehe);
            polygon[2][2] = (float)(-Segmenttiefe);
            polygon[3][0] = (float)(Segmentanzahl * Segmentbreite);
            polygon[3][1] = (float)(Segmenthoehe);
            polygon[3][2] = (float)(0);
            Basics.OPGL_calcNormal(polygon, normal);
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
            OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
            OpenGLSharp.SceneGraph.OpenGL.glEnd();

            // One pass per segment. All segment geometry below is written in segment-local
            // coordinates from x = 0 to Segmentbreite and moved into place by the translation that
            // follows.
            for (i = 0; i < Segmentanzahl; i++)
            {
                // The shift is the absolute amount Segmentbreite * i, which works only because the
                // matching shift at the end of the body removes it again each pass. With width
                // 100, segment 2 is moved by 200 and then by -200. Without the back shift the
                // moves would accumulate, and segment 2 would sit at 0 + 100 + 200 = 300.
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)((Segmentbreite) * i), 0.0F, 0.0F);

                //Unterbau
                polygon[0][0] = (float)(0.0);
                // Front face of the solid base below the slot, in the z = 0 plane, from y = 0 up
                // to Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe. With Segmenthoehe 50,
                // T_Nut_Kopfhoehe 10 and T_Nut_Grundhoehe 12, that is y = 0 to 28.
                polygon[0][1] = (float)(0.0);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)(Segmentbreite);
                polygon[1][1] = (float)(0.0);
                polygon[1][2] = (float)(0.0);
                polygon[2][0] = (float)(Segmentbreite);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[2][2] = (float)(0);
                polygon[3][0] = (float)(0.0);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[3][2] = (float)(0);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // '__|
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                // This and the next three triangle pairs fill the rest of the front profile around
                // the slot and send no normal, so they reuse the one last set for the base face.
                // This pair is the left block of the lower band: x = 0 to (Segmentbreite -
                // T_Nut_Grundbreite) * 0.5 and y from the top of the base to Segmenthoehe -
                // T_Nut_Kopfhoehe. With width 100 and T_Nut_Grundbreite 30, that is x = 0 to 35, y
                // = 28 to 40.
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // |__'
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                // Right block of the same band, mirrored: x from Segmentbreite minus that half
                // margin up to Segmentbreite, 65 to 100 in the example. This leaves a gap of
                // T_Nut_Grundbreite (30) between the two lower blocks.
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // |``|
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                // Right block of the upper band, y = Segmenthoehe - T_Nut_Kopfhoehe to
                // Segmenthoehe, with the margin (Segmentbreite - T_Nut_Kopfbreite) * 0.5. With
                // T_Nut_Kopfbreite 16 it spans x = 58 to 100. The upper gap is narrower than the
                // lower one whenever T_Nut_Kopfbreite is smaller than T_Nut_Grundbreite.
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Left block of the upper band, x = 0 to (Segmentbreite - T_Nut_Kopfbreite) * 0.5,
                // which is 0 to 42 and y = 40 to 50 in the example.
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                //Links Display-Seite
                polygon[0][0] = (float)(0.0);
                // Top strip left of the slot opening, in the y = Segmenthoehe plane, from x = 0 to
                // the upper margin and through the full depth.
                polygon[0][1] = (float)(Segmenthoehe);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe);
                polygon[1][2] = (float)(0);
                polygon[2][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)(0.0);
                polygon[3][1] = (float)(Segmenthoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Matching top strip right of the opening. Its corners are assigned from index 3
                // down to 0, so corner 0 is the far corner (Segmentbreite, Segmenthoehe,
                // -Segmenttiefe). Tracing the edges, the first runs along -x and the second along
                // +z, while the left strip runs along +x then -z. Both give the same cross-product
                // direction, so the two strips share one winding.
                polygon[3][0] = (float)(Segmentbreite);
                polygon[3][1] = (float)(Segmenthoehe);
                polygon[3][2] = (float)(0);
                polygon[2][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe);
                polygon[2][2] = (float)(0);
                polygon[1][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe);
                polygon[1][2] = (float)(-Segmenttiefe);
                polygon[0][0] = (float)(Segmentbreite);
                polygon[0][1] = (float)(Segmenthoehe);
                polygon[0][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Vertical wall at x = (Segmentbreite - T_Nut_Kopfbreite) * 0.5, 42 in the
                // example. It bounds the upper part of the slot on the left, from y = Segmenthoehe
                // - T_Nut_Kopfhoehe to Segmenthoehe, through the full depth.
                polygon[0][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[1][2] = (float)(0);
                polygon[2][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Opposite wall of the upper slot part at x = Segmentbreite - (Segmentbreite -
                // T_Nut_Kopfbreite) * 0.5, 58 in the example, built with the same corner order as
                // the left wall and only x changed.
                polygon[0][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[1][2] = (float)(0);
                polygon[2][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Left wall of the lower slot part at x = (Segmentbreite - T_Nut_Grundbreite) *
                // 0.5, running from the top of the base to Segmenthoehe - T_Nut_Kopfhoehe. In the
                // example that is x = 35, y = 28 to 40.
                polygon[0][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[1][2] = (float)(0);
                polygon[2][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Right wall of the lower slot part at x = Segmentbreite minus the same margin, 65
                // in the example, again with the same corner order.
                polygon[0][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[1][2] = (float)(0);
                polygon[2][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Horizontal strip at y = Segmenthoehe - T_Nut_Kopfhoehe between the lower and
                // upper left walls, x from (Segmentbreite - T_Nut_Grundbreite) * 0.5 to
                // (Segmentbreite - T_Nut_Kopfbreite) * 0.5, 35 to 42 in the example. If
                // T_Nut_Kopfbreite equals T_Nut_Grundbreite, both x values match and this quad has
                // zero area.
                polygon[0][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[0][2] = (float)(0.0);
                polygon[1][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[1][2] = (float)(0.0);
                polygon[2][0] = (float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Same strip on the right side, x running from the lower-part margin to the
                // upper-part margin, 65 to 58 in the example.
                polygon[0][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[0][2] = (float)(0.0);
                polygon[1][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[1][2] = (float)(0.0);
                polygon[2][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Floor of the slot in the plane y = Segmenthoehe - T_Nut_Kopfhoehe -
                // T_Nut_Grundhoehe. It spans the lower slot width T_Nut_Grundbreite (x = 35 to 65)
                // and the full depth, at the same height as the top edge of the base face.
                polygon[0][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[0][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[0][2] = (float)(0.0);
                polygon[1][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[1][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[1][2] = (float)(0.0);
                polygon[2][0] = (float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[2][2] = (float)(-Segmenttiefe);
                polygon[3][0] = (float)((Segmentbreite - T_Nut_Grundbreite) * 0.5);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[3][2] = (float)(-Segmenttiefe);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                //Rechts Display-Seite
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)(0.0), (float)(0.0), (float)(-Segmenttiefe));

                // Back face of the base, drawn with the front-face coordinates. The preceding
                // shift of -Segmenttiefe in Z has moved z = 0 onto the back plane. Since the
                // corners match the front base, OPGL_calcNormal gets the same input here.
                polygon[0][0] = (float)(0.0);
                polygon[0][1] = (float)(0.0);
                polygon[0][2] = (float)(0);
                polygon[1][0] = (float)(Segmentbreite);
                polygon[1][1] = (float)(0.0);
                polygon[1][2] = (float)(0.0);
                polygon[2][0] = (float)(Segmentbreite);
                polygon[2][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[2][2] = (float)(0);
                polygon[3][0] = (float)(0.0);
                polygon[3][1] = (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe);
                polygon[3][2] = (float)(0);
                Basics.OPGL_calcNormal(polygon, normal);
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3fv(normal);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[1]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[2]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[3]);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3fv(polygon[0]);
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // '__|
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                // Back copies of the four profile blocks follow, each identical to its front
                // counterpart including vertex order, and all use the normal just set for the back
                // base face. This one is the lower left block.
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // |__'
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                // Lower right block of the back profile, x = 65 to 100 in the example.
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Grundbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe - T_Nut_Grundhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // |``|
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                // Upper right block of the back profile, x = 58 to 100 in the example.
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(Segmentbreite - (Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Upper left block of the back profile, x = 0 to 42 in the example.
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)((Segmentbreite - T_Nut_Kopfbreite) * 0.5), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)(0.0), (float)(Segmenthoehe - T_Nut_Kopfhoehe), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // This shift and the next cancel the two translations made in this pass: Z by
                // +Segmenttiefe here, then X by -Segmentbreite * i. The next segment therefore
                // starts from the same matrix as the first. Translations commute, so the order of
                // these two does not matter.
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)(0.0), (float)(0.0), (float)(Segmenttiefe));

                // Zurueckziehen
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)(-Segmentbreite * i), 0.0F, 0.0F);
            } // Ende for

            // reset
            if (Segment_drehen)
            {
                // The setup is undone in reverse. The Y rotation acts first on vertices, so it is
                // removed first, then the X rotation, then the offset translation. This leaves the
                // matrix as the caller had it, apart from float rounding.
                OpenGLSharp.SceneGraph.OpenGL.glRotatef((float)(-90.0), (float)(0.0), (float)(1.0), (float)(0.0));
                OpenGLSharp.SceneGraph.OpenGL.glRotatef((float)(-90.0), (float)(1.0), (float)(0.0), (float)(0.0));
                // Adds back the same X amount, OPGL_X_Offset_Arbeitsplatte - Segmenttiefe, that
                // the rotated setup subtracted. Each reset branch has to stay in step with its
                // setup branch.
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)(OPGL_X_Offset_Arbeitsplatte - Segmenttiefe), (float)OPGL_Y_Offset_Arbeitsplatte, (float)OPGL_Z_Offset_Arbeitsplatte);
            }
            else
            {
                // The plain case has only the X rotation to remove before the offsets are added
                // back.
                OpenGLSharp.SceneGraph.OpenGL.glRotatef((float)-90f, (float)1.0, (float)0.0, (float)0.0);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)OPGL_X_Offset_Arbeitsplatte, (float)OPGL_Y_Offset_Arbeitsplatte, (float)OPGL_Z_Offset_Arbeitsplatte);
            }
        }
    }
}
