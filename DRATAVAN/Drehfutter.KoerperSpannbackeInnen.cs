using System;
using OpenGLSharp.SceneGraph;

namespace DRATAVAN
{
    public partial class Drehfutter
    {
        /// <summary>
        /// Draws the body of the 150 mm chuck in its own frame, in immediate mode. The spindle
        /// axis is z; the front face lies at z = 0 and the body reaches back to z = -65. Radius 75
        /// (diameter 150) from z = 0 to -55, then the mounting hub of radius 55 to z = -65, with a
        /// through bore of radius 20. OPGL_Drehfutter_150mm_zeichnen turns z onto the spindle
        /// axis and places the face so that the jaws stand 25 in front of it and 15 in its
        /// guides.
        /// </summary>
        public static void OPGL_Drehfutter_150mm_Koerper_zeichnen()
        {
            // Closed profile (radius, z) of the body, turned about the z axis. Walking it in
            // this order puts the outside of the body to the left of each step, so the normal
            // of a step (dr, dz) is (-dz, dr).
            float[,] profil = { { 20, 0 }, { 75, 0 }, { 75, -55 }, { 55, -55 }, { 55, -65 }, { 20, -65 }, { 20, 0 } };
            const int segmente = 72;

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            for (int k = 0; k + 1 < profil.GetLength(0); k++)
            {
                float r0 = profil[k, 0], z0 = profil[k, 1], r1 = profil[k + 1, 0], z1 = profil[k + 1, 1];
                float laenge = (float)Math.Sqrt((r1 - r0) * (r1 - r0) + (z1 - z0) * (z1 - z0));
                float nr = -(z1 - z0) / laenge, nz = (r1 - r0) / laenge;
                for (int i = 0; i < segmente; i++)
                {
                    double w0 = 2 * Math.PI * i / segmente, w1 = 2 * Math.PI * (i + 1) / segmente;
                    float c0 = (float)Math.Cos(w0), s0 = (float)Math.Sin(w0);
                    float c1 = (float)Math.Cos(w1), s1 = (float)Math.Sin(w1);
                    // Two triangles per segment: start of the step at w0, its end at w0 and w1,
                    // start at w1. Each vertex gets the normal at its own angle, so the round
                    // walls are shaded smooth.
                    OpenGL.glNormal3f(nr * c0, nr * s0, nz); OpenGL.glVertex3f(r0 * c0, r0 * s0, z0);
                    OpenGL.glNormal3f(nr * c0, nr * s0, nz); OpenGL.glVertex3f(r1 * c0, r1 * s0, z1);
                    OpenGL.glNormal3f(nr * c1, nr * s1, nz); OpenGL.glVertex3f(r1 * c1, r1 * s1, z1);
                    OpenGL.glNormal3f(nr * c0, nr * s0, nz); OpenGL.glVertex3f(r0 * c0, r0 * s0, z0);
                    OpenGL.glNormal3f(nr * c1, nr * s1, nz); OpenGL.glVertex3f(r1 * c1, r1 * s1, z1);
                    OpenGL.glNormal3f(nr * c1, nr * s1, nz); OpenGL.glVertex3f(r0 * c1, r0 * s1, z0);
                }
            }
            OpenGL.glEnd();
        }

        /// <summary>
        /// Draws one inner jaw in the jaw's own frame, like the outer jaw: x 0 to 40 along the
        /// spindle axis (40 is the front), y 0 to 16 across, z 0 (outside) down toward the axis.
        /// Its steps fall toward the front: x 0 to 20 reaches z = -28, x 20 to 30 z = -34 and the
        /// tip x 30 to 40 z = -40. The caller places the jaw 40 outside the clamping radius, so
        /// the tip's face at z = -40 lies on the clamping diameter.
        /// </summary>
        public static void OPGL_Drehfutter_150mm_Spannbacke_innen_zeichnen()
        {
            // Steps: x from, x to, depth.
            float[,] stufen = { { 0, 20, 28 }, { 20, 30, 34 }, { 30, 40, 40 } };
            const float b = 16;

            OpenGL.glBegin(OpenGL.GL_TRIANGLES);
            // Outside face z = 0 and rear face x = 0.
            Viereck(0, 0, 1, 0, 0, 0, 40, 0, 0, 40, b, 0, 0, b, 0);
            Viereck(-1, 0, 0, 0, 0, 0, 0, b, 0, 0, b, -28, 0, 0, -28);
            for (int k = 0; k < stufen.GetLength(0); k++)
            {
                float x0 = stufen[k, 0], x1 = stufen[k, 1], t = -stufen[k, 2];
                // Face toward the axis, then the two sides y = 0 and y = b.
                Viereck(0, 0, -1, x0, 0, t, x0, b, t, x1, b, t, x1, 0, t);
                Viereck(0, -1, 0, x0, 0, 0, x0, 0, t, x1, 0, t, x1, 0, 0);
                Viereck(0, 1, 0, x0, b, 0, x1, b, 0, x1, b, t, x0, b, t);
                // Riser up to the next, deeper step; it faces the rear (-x).
                if (k + 1 < stufen.GetLength(0))
                {
                    float tn = -stufen[k + 1, 2];
                    Viereck(-1, 0, 0, x1, 0, t, x1, b, t, x1, b, tn, x1, 0, tn);
                }
            }
            // Front face x = 40 of the tip.
            Viereck(1, 0, 0, 40, 0, 0, 40, 0, -40, 40, b, -40, 40, b, 0);
            OpenGL.glEnd();
        }

        /// <summary>
        /// One flat quad A-B-C-D as two triangles with the normal (nx, ny, nz); the corners run
        /// counter-clockwise seen from the side the normal points to. Call between glBegin and
        /// glEnd of a GL_TRIANGLES batch.
        /// </summary>
        private static void Viereck(float nx, float ny, float nz,
            float ax, float ay, float az, float bx, float by, float bz,
            float cx, float cy, float cz, float dx, float dy, float dz)
        {
            OpenGL.glNormal3f(nx, ny, nz);
            OpenGL.glVertex3f(ax, ay, az);
            OpenGL.glVertex3f(bx, by, bz);
            OpenGL.glVertex3f(cx, cy, cz);
            OpenGL.glVertex3f(ax, ay, az);
            OpenGL.glVertex3f(cx, cy, cz);
            OpenGL.glVertex3f(dx, dy, dz);
        }
    }
}
