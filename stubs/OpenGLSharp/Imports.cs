// Stand-in for OpenGLSharp.Imports, the binding's native imports: SwapBuffers, which on Windows
// is gdi32's SwapBuffers(HDC). Here the "device context" is an X drawable of the current GLX
// display; like gdi32 with a null HDC, a zero handle swaps nothing and answers false. The panel
// presents its frame itself after its OpenGLDraw handlers have run (OpenGLPanel.OnPaint).
using System;
using OpenGLSharp.SceneGraph;

namespace OpenGLSharp
{
    public class Imports
    {
        public static bool SwapBuffers(IntPtr hdc)
        {
            if (hdc == IntPtr.Zero)
                return false;
            IntPtr display = X11.glXGetCurrentDisplay();
            if (display == IntPtr.Zero)
                return false;
            lock (X11.Lock)
                X11.glXSwapBuffers(display, hdc);
            return true;
        }
    }
}
