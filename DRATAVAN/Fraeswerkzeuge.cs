/*
 * Draws a milling cutter from the numbers in a tool record, using fixed-function OpenGL calls on
 * whatever modelview matrix the caller has set up. The tool is built as a chain of segments along
 * one axis, starting from the tip at the origin. The tip shape is picked from the corner radius
 * and the point angle, and the cutting length is drawn in a fixed translucent colour. The neck,
 * transition, shank and end cap use the caller's colour. Each translation and the rotation is
 * undone by its inverse instead of a matrix push/pop, so the caller's matrix comes back unchanged.
 */
namespace DRATAVAN
{
    using OpenGLSharp.SceneGraph;
    using System;
    using System.Runtime.CompilerServices;

    public class Fraeswerkzeuge
    {
        /// <summary>
        /// Standard OpenGL enum values for alpha blending and the blend capability, kept as uint
        /// for the binding's parameters.
        /// </summary>
        private const uint GL_SRC_ALPHA = 0x0302;
        private const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        private const uint GL_BLEND = 0x0BE2;

        /// <summary>
        /// Expects OPGL_ToolColor to hold at least four components (RGBA). Blending is enabled on
        /// entry and disabled on exit, but the blend function set here is left in place.
        /// </summary>
        public static void Fraeswerkzeug_parametrisch(STRUDAT.Strukturen.TOOL_MILL Werkzeugdaten, float[] OPGL_ToolColor)
        {
            float dSchneide = (float) Werkzeugdaten.DurchmesserSchneide;
            float schneidenlaenge = (float) Werkzeugdaten.Schneidenlaenge;
            float werkzeuglaenge = (float) Werkzeugdaten.Werkzeuglaenge;
            float dSchaft = (float) Werkzeugdaten.DurchmesserSchaft;
            float schaftlaenge = (float) Werkzeugdaten.Schaftlaenge;
            float uebergangslaenge = (float) Werkzeugdaten.Schaft_Uebergangslaenge;
            float r = (float) Werkzeugdaten.Spitzenradius;
            float s = (float) Werkzeugdaten.Spitzenwinkel;
            float versatzX = 0f;
            float versatzY = 0f;
            float versatzZ = 0f;
            float[] schneidenFarbe = new float[4] { 0.25f, 0.25f, 0.35f, 0.9f };

            OpenGL.glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA); OpenGL.glColor4f(schneidenFarbe[0], schneidenFarbe[1], schneidenFarbe[2], schneidenFarbe[3]);

            OpenGL.glEnable(GL_BLEND);            

            // versatzX..versatzZ are always zero here, so this offset and its undo at the end have no
            // effect.
            OpenGL.glTranslated((double) versatzX, (double) versatzY, (double) versatzZ);
            // After this rotation, local X is the tool axis, so every later glTranslated moves
            // along the tool. Each segment call takes its length as the first argument, matching
            // those translations.
            OpenGL.glRotatef(-90f, 0f, 1f, 0f);
            // A corner radius takes precedence over a point angle; s is only looked at when r is
            // zero or negative.
            if (r > 0f)
            {
                float flachRadius = (dSchneide / 2f) - r;
                // The first test always holds for r > 0, so the real condition is that r stays at
                // least 0.001 below the cutting radius. For example, dSchneide = 10 and r = 2 give
                // flachRadius = 3. That draws a flat face of radius 3, then a cone over length 2
                // widening to radius 5, then the straight flute from 2 up to schneidenlaenge.
                if ((flachRadius < (dSchneide / 2f)) && (flachRadius >= 0.001))
                {
                    Basics.OPGLDrawCylinder(0.0f, 0.0f, flachRadius, 5.5f, 5.5f, 360);
                    Basics.OPGLDrawCylinder(r, flachRadius, dSchneide / 2f, 5.5f, 5.5f, 360);
                    OpenGL.glTranslated((double)r, 0.0, 0.0);
                    Basics.OPGLDrawCylinder(schneidenlaenge - r, dSchneide / 2f, dSchneide / 2f, 5.5f, 5.5f, 360);
                    OpenGL.glTranslated((double)-r, 0.0, 0.0);
                }
                else
                {
                    // Reached when r is about the cutting radius or larger, as with a ball-nose
                    // cutter. No tip geometry is drawn here, only the straight flute starting at
                    // r.
                    OpenGL.glTranslated((double)r, 0.0, 0.0);
                    if ((schneidenlaenge - r) > 0f)
                    {
                        Basics.OPGLDrawCylinder(schneidenlaenge - r, dSchneide / 2f, dSchneide / 2f, 5.5f, 5.5f, 360);
                    }
                    OpenGL.glTranslated((double)-r, 0.0, 0.0);
                }
            }
            else if ((r <= 0f) && (s <= 0.0))
            {
                // Flat end mill: a zero-length face of full cutting radius closes the tip, then
                // the flute runs from 0 to schneidenlaenge.
                Basics.OPGLDrawCylinder(0.0f, 0.0f, dSchneide / 2f, 5.5f, 5.5f, 360);
                Basics.OPGLDrawCylinder(schneidenlaenge, dSchneide / 2f, dSchneide / 2f, 5.5f, 5.5f, 360);
            }
            else if ((r <= 0f) && (s > 0.0))
            {
                // Pointed tip: for s = 90, basisWinkel = 45, seite = dSchneide·sin45/sin90
                // ≈ 0.707·dSchneide, and kegelLaenge = seite·cos45 ≈ 0.5·dSchneide. kegelLaenge is
                // the cone length before the full cutting diameter.
                double basisWinkel = (180.0 - s) / 2.0;
                // Law of sines on the isosceles triangle with apex angle s (in degrees) and base
                // dSchneide; seite is its flank. The height that follows equals dSchneide /
                // (2·tan(s/2)).
                float seite = (float) ((((double) dSchneide) * Math.Sin(basisWinkel * 3.1415926535897931 / 180.0)) / Math.Sin(s * 3.1415926535897931 / 180.0));
                float kegelLaenge = (float) (seite * Math.Cos((s / 2.0) * 3.1415926535897931 / 180.0));
                Basics.OPGLDrawCylinder(kegelLaenge, 0.0f, dSchneide / 2f, 5.5f, 5.5f, 360);
                OpenGL.glTranslated((double)kegelLaenge, 0.0, 0.0);
                Basics.OPGLDrawCylinder(schneidenlaenge - kegelLaenge, dSchneide / 2f, dSchneide / 2f, 5.5f, 5.5f, 360);
                OpenGL.glTranslated((double)-kegelLaenge, 0.0, 0.0);
            }
            if ((schaftlaenge > 0f) && ((dSchaft > 0f) && (dSchaft < 500f)))
            {
                // For example, werkzeuglaenge 80, schaftlaenge 40, uebergangslaenge 5 and
                // schneidenlaenge 20 give halsLaenge 15. The neck then spans 20–35, the transition
                // 35–40 and the shank 40–80.
                float halsLaenge = ((werkzeuglaenge - schaftlaenge) - uebergangslaenge) - schneidenlaenge;
                OpenGL.glTranslated((double)schneidenlaenge, 0.0, 0.0);
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                Basics.OPGLDrawCylinder(halsLaenge, dSchneide / 2f, dSchneide / 2f, 5.5f, 5.5f, 360);
                // Each ring is given the segment's radius plus 0.02, slightly beyond the surface
                // it borders.
                Basics.OPGL_Kreisring_zeichnen((dSchneide / 2f) + 0.02);
                OpenGL.glTranslated((double)-schneidenlaenge, 0.0, 0.0);
                OpenGL.glTranslated((double)(schneidenlaenge + halsLaenge), 0.0, 0.0);
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                Basics.OPGLDrawCylinder(uebergangslaenge, dSchneide / 2f, dSchaft / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((dSchneide / 2f) + 0.02);
                OpenGL.glTranslated((double)(-schneidenlaenge - halsLaenge), 0.0, 0.0);
                OpenGL.glTranslated((double)((schneidenlaenge + halsLaenge) + uebergangslaenge), 0.0, 0.0);
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                Basics.OPGLDrawCylinder(schaftlaenge, dSchaft / 2f, dSchaft / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((dSchaft / 2f) + 0.02);
                OpenGL.glTranslated((double)-((schneidenlaenge + halsLaenge) + uebergangslaenge), 0.0, 0.0);
            }
            else
            {
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                // With no usable shank, one cylinder at the cutting diameter fills the rest of the
                // tool length.
                OpenGL.glTranslated((double)schneidenlaenge, 0.0, 0.0);
                Basics.OPGLDrawCylinder(werkzeuglaenge - schneidenlaenge, dSchneide / 2f, dSchneide / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((dSchneide / 2f) + 0.02);
                OpenGL.glTranslated((double)-schneidenlaenge, 0.0, 0.0);
            }
            OpenGL.glTranslated((double)werkzeuglaenge, 0.0, 0.0);
            if ((dSchaft > 0f) && (dSchaft < 500f))
            {
                // Zero-length segment at the tool's far end that closes the back face. It falls
                // back to the cutting radius when the shank diameter is outside 0–500.
                Basics.OPGLDrawCylinder(0.0f, dSchaft / 2f, 0.0f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((dSchaft / 2f) + 0.02);
            }
            else
            {
                Basics.OPGLDrawCylinder(0.0f, dSchneide / 2f, 0.0f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((dSchneide / 2f) + 0.02);
            }
            OpenGL.glTranslated((double)-werkzeuglaenge, 0.0, 0.0);
            // Undoes the rotation only after every translation has been reversed, so the inverse
            // steps run in the opposite order.
            OpenGL.glRotatef(90f, 0f, 1f, 0f);
            OpenGL.glTranslated((double)-versatzX, (double)-versatzY, (double)-versatzZ);
            OpenGL.glDisable(GL_BLEND);
        }
    }
}
