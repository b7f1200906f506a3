namespace DRATAVAN
{
    using OpenGLSharp.SceneGraph;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Draws one milling tool along its own axis from the tool tip, in the current matrix; the
    /// matrix and blend state are put back before returning.
    /// </summary>
    public class Fraeswerkzeuge
    {
        private const uint GL_SRC_ALPHA = 0x0302;
        private const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        private const uint GL_BLEND = 0x0BE2;

        public static void Fraeswerkzeug_parametrisch(STRUDAT.Strukturen.TOOL_MILL Werkzeugdaten, float[] OPGL_ToolColor)
        {
            float l = (float) Werkzeugdaten.DurchmesserSchneide;
            float num = (float) Werkzeugdaten.Schneidenlaenge;
            float num2 = (float) Werkzeugdaten.Werkzeuglaenge;
            float d = (float) Werkzeugdaten.DurchmesserSchaft;
            float num3 = (float) Werkzeugdaten.Schaftlaenge;
            float num4 = (float) Werkzeugdaten.Schaft_Uebergangslaenge;
            float r = (float) Werkzeugdaten.Spitzenradius;
            float s = (float) Werkzeugdaten.Spitzenwinkel;
            float num7 = 0f;
            float num8 = 0f;
            float num9 = 0f;
            float[] numArray = new float[4] { 0.25f, 0.25f, 0.35f, 0.9f };

            // The cutting part is drawn in this fixed semi-transparent colour; blending must be on
            // for the alpha of 0.9 to take effect.
            OpenGL.glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA); OpenGL.glColor4f(numArray[0], numArray[1], numArray[2], numArray[3]);

            OpenGL.glEnable(GL_BLEND);            

            // num7..num9 are always zero here, so this offset and its undo at the end have no
            // effect.
            OpenGL.glTranslated((double) num7, (double) num8, (double) num9);
            // Turns the frame so the tool axis lies along x; every x translation below follows the
            // tool axis. It is undone by the opposite rotation after drawing.
            OpenGL.glRotatef(-90f, 0f, 1f, 0f);
            if (r > 0f)
            {
                float num15 = (l / 2f) - r;
                // The tip has a flat centre only when the corner radius leaves at least 0.001 of
                // the cutting radius. Otherwise the tip is treated as a full radius and only the
                // straight part after r is drawn.
                if ((num15 < (l / 2f)) && (num15 >= 0.001))
                {
                    Basics.OPGLDrawCylinder(0.0f, 0.0f, num15, 5.5f, 5.5f, 360);
                    Basics.OPGLDrawCylinder(r, num15, l / 2f, 5.5f, 5.5f, 360);
                    // Each translate below is paired with an equal negative one, so every section
                    // is placed from the tip and the frame returns to it.
                    OpenGL.glTranslated((double)r, 0.0, 0.0);
                    Basics.OPGLDrawCylinder(num - r, l / 2f, l / 2f, 5.5f, 5.5f, 360);
                    OpenGL.glTranslated((double)-r, 0.0, 0.0);
                }
                else
                {
                    OpenGL.glTranslated((double)r, 0.0, 0.0);
                    if ((num - r) > 0f)
                    {
                        Basics.OPGLDrawCylinder(num - r, l / 2f, l / 2f, 5.5f, 5.5f, 360);
                    }
                    OpenGL.glTranslated((double)-r, 0.0, 0.0);
                }
            }
            else if ((r <= 0f) && (s <= 0.0))
            {
                Basics.OPGLDrawCylinder(0.0f, 0.0f, l / 2f, 5.5f, 5.5f, 360);
                Basics.OPGLDrawCylinder(num, l / 2f, l / 2f, 5.5f, 5.5f, 360);
            }
            else if ((r <= 0f) && (s > 0.0))
            {
                // Pointed tip: for s = 90, num16 = 45, num17 = l·sin45/sin90 ≈ 0.707l, and num18
                // = num17·cos45 ≈ 0.5l. num18 is the cone length before the full cutting diameter.
                double num16 = (180.0 - s) / 2.0;
                float num17 = (float) ((((double) l) * Math.Sin(num16 * 3.1415926535897931 / 180.0)) / Math.Sin(s * 3.1415926535897931 / 180.0));
                float num18 = (float) (num17 * Math.Cos((s / 2.0) * 3.1415926535897931 / 180.0));
                Basics.OPGLDrawCylinder(num18, 0.0f, l / 2f, 5.5f, 5.5f, 360);
                OpenGL.glTranslated((double)num18, 0.0, 0.0);
                Basics.OPGLDrawCylinder(num - num18, l / 2f, l / 2f, 5.5f, 5.5f, 360);
                OpenGL.glTranslated((double)-num18, 0.0, 0.0);
            }
            // A separate shank is drawn only for a positive shank length and a diameter between 0
            // and 500. Otherwise the cutting diameter runs on to the full tool length.
            if ((num3 > 0f) && ((d > 0f) && (d < 500f)))
            {
                // This is the neck between the cutting part and the transition. For example, tool
                // 100, shank 40, transition 10 and cutting length 30 give 20.
                float num19 = ((num2 - num3) - num4) - num;
                OpenGL.glTranslated((double)num, 0.0, 0.0);
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                Basics.OPGLDrawCylinder(num19, l / 2f, l / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((l / 2f) + 0.02);
                OpenGL.glTranslated((double)-num, 0.0, 0.0);
                OpenGL.glTranslated((double)(num + num19), 0.0, 0.0);
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                Basics.OPGLDrawCylinder(num4, l / 2f, d / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((l / 2f) + 0.02);
                OpenGL.glTranslated((double)(-num - num19), 0.0, 0.0);
                OpenGL.glTranslated((double)((num + num19) + num4), 0.0, 0.0);
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                Basics.OPGLDrawCylinder(num3, d / 2f, d / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((d / 2f) + 0.02);
                OpenGL.glTranslated((double)-((num + num19) + num4), 0.0, 0.0);
            }
            else
            {
                OpenGL.glColor4f(OPGL_ToolColor[0], OPGL_ToolColor[1], OPGL_ToolColor[2], OPGL_ToolColor[3]);
                OpenGL.glTranslated((double)num, 0.0, 0.0);
                Basics.OPGLDrawCylinder(((float) num2) - num, ((float) l) / 2f, ((float) l) / 2f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((l / 2f) + 0.02);
                OpenGL.glTranslated((double)-num, 0.0, 0.0);
            }
            // Closes the back end of the tool with a disc at the full tool length, sized to the
            // shank when its diameter is valid.
            OpenGL.glTranslated((double)num2, 0.0, 0.0);
            if ((d > 0f) && (d < 500f))
            {
                Basics.OPGLDrawCylinder(0.0f, d / 2f, 0.0f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((d / 2f) + 0.02);
            }
            else
            {
                Basics.OPGLDrawCylinder(0.0f, l / 2f, 0.0f, 5.5f, 5.5f, 360);
                Basics.OPGL_Kreisring_zeichnen((l / 2f) + 0.02);
            }
            OpenGL.glTranslated((double)-num2, 0.0, 0.0);
            OpenGL.glRotatef(90f, 0f, 1f, 0f);
            OpenGL.glTranslated((double)-num7, (double)-num8, (double)-num9);
            OpenGL.glDisable(GL_BLEND);
        }
    }
}
