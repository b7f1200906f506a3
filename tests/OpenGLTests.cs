/*
 * Draws the slot plate into an OpenGLPanel's own context and checks that the draw succeeded: the
 * panel's draw handler sets a projection that covers the plate, draws it in white on black, and
 * records the GL error and the centre pixel. A loop keeps repainting until the handler has run or
 * ten seconds pass.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenGLSharp.SceneGraph;
using Xunit;

public class OpenGLTests
{
    [DllImport("libGL.so.1")] static extern uint glGetError();
    [DllImport("libGL.so.1")] static extern void glReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels);

    [Fact]
    public void PanelDrawsTheSlotPlateIntoItsOwnContext()
    {
        // uint.MaxValue means the handler has not run yet; glGetError replaces it with a real
        // code.
        uint error = uint.MaxValue;
        byte[] centre = new byte[4];
        using (var form = new Form { ClientSize = new Size(200, 200) })
        {
            var panel = new OpenGLPanel { Dock = DockStyle.Fill };
            panel.OpenGLDraw += (s, e) =>
            {
                OpenGL.glViewport(0, 0, 200, 200);
                OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
                OpenGL.glLoadIdentity();
                // The plate lies on x 0..504, y 0..1000, z 0..20 once the method has turned it.
                OpenGL.glOrtho(0, 504, 0, 1000, -100, 100);
                OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
                OpenGL.glLoadIdentity();
                OpenGL.glClearColor(0, 0, 0, 1);
                OpenGL.glClear(OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT);
                OpenGL.glColor3f(1, 1, 1);
                DRATAVAN.Spannplatten.OPGL_T_Nut_Platte_1_zeichnen();
                error = glGetError();
                // Pixel (100, 100) of the 200 x 200 viewport maps to x 252, y 500 of the ortho
                // box, the middle of the plate, so white there means the plate was drawn.
                glReadPixels(100, 100, 1, 1, 0x1908 /* GL_RGBA */, 0x1401 /* GL_UNSIGNED_BYTE */, centre);
            };
            form.Controls.Add(panel);
            form.Show();
            var clock = Stopwatch.StartNew();
            while (error == uint.MaxValue && clock.ElapsedMilliseconds < 10000)
            {
                panel.Refresh();
                Application.DoEvents();
            }
        }
        Assert.Equal(0u, error);
        Assert.Equal(new byte[] { 255, 255, 255, 255 }, centre);
    }
}
