// Stand-in for OpenGLPanel of the OpenGLSharp renderer binding: the 3D view control. It makes a
// GL context on its own window when its handle is made (OpenGL.Context.cs), and on each paint
// makes it current, raises OpenGLDraw for the program's drawing, then flushes and shows the
// frame (swaps the buffers). The background is never painted by Windows Forms, so nothing draws
// over the GL frame.
using System;
using System.Windows.Forms;

namespace OpenGLSharp.SceneGraph
{
    public class OpenGLPanel : Control
    {
        public OpenGLPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer, false);
        }

        /// <summary>The panel's render context.</summary>
        public OpenGL OpenGL { get; } = new OpenGL();

        /// <summary>Designer settings of the original control; they do not change how this one draws.</summary>
        public bool AutoSelect { get; set; }
        public bool GDIEnabled { get; set; }
        public bool IsScene { get; set; }

        /// <summary>Raised on each paint with the panel's context current; the frame is shown afterwards.</summary>
        public event PaintEventHandler OpenGLDraw;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OpenGL.Create(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            OpenGL.Destroy();
            base.OnHandleDestroyed(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (OpenGL.IsCreated)
            {
                OpenGL.MakeCurrent();
                OpenGLDraw?.Invoke(this, e);
                OpenGL.glFlush();
                OpenGL.SwapBuffers();
            }
            base.OnPaint(e);
        }
    }
}
