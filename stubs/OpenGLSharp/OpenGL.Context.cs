// Stand-in for the render context of the OpenGLSharp renderer binding (an OpenGL instance, one
// per OpenGLPanel): a GLX context made on the panel's X11 window. Under Mono's Windows Forms X11
// driver a control's Handle is its X window id and the X display is the driver's DisplayHandle
// (System.Windows.Forms.XplatUIX11, read by reflection). The context uses the window's own visual,
// so no extra window is needed (Xvfb's default visual is double-buffered with depth and stencil).
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OpenGLSharp.SceneGraph
{
    public partial class OpenGL
    {
        private IntPtr display;
        private IntPtr window;
        private IntPtr context;

        /// <summary>Makes the GL context on the control's window (once) and makes it current.</summary>
        public void Create(Control control)
        {
            IntPtr handle = control.Handle;
            if (context != IntPtr.Zero && handle == window)
            {
                MakeCurrent();
                return;
            }
            Destroy();
            display = X11.Display;
            if (display == IntPtr.Zero)
                return;
            lock (X11.Lock)
            {
                var attributes = new X11.XWindowAttributes();
                if (X11.XGetWindowAttributes(display, handle, ref attributes) == 0)
                    return;
                var template = new X11.XVisualInfo { visualid = X11.XVisualIDFromVisual(attributes.visual) };
                IntPtr info = X11.XGetVisualInfo(display, X11.VisualIDMask, ref template, out int count);
                if (info == IntPtr.Zero)
                    return;
                context = X11.glXCreateContext(display, info, IntPtr.Zero, 1);
                X11.XFree(info);
            }
            window = handle;
            MakeCurrent();
        }

        /// <summary>Makes this context current on its window; without a context it does nothing.</summary>
        public void MakeCurrent()
        {
            if (context == IntPtr.Zero)
                return;
            lock (X11.Lock)
                X11.glXMakeCurrent(display, window, context);
        }

        internal bool IsCreated => context != IntPtr.Zero;

        internal void SwapBuffers()
        {
            if (context == IntPtr.Zero)
                return;
            lock (X11.Lock)
                X11.glXSwapBuffers(display, window);
        }

        internal void Destroy()
        {
            if (context == IntPtr.Zero)
                return;
            lock (X11.Lock)
            {
                if (X11.glXGetCurrentContext() == context)
                    X11.glXMakeCurrent(display, IntPtr.Zero, IntPtr.Zero);
                X11.glXDestroyContext(display, context);
            }
            context = IntPtr.Zero;
            window = IntPtr.Zero;
        }
    }

    /// <summary>The Xlib/GLX calls behind the context, and Mono's X11 display.</summary>
    internal static class X11
    {
        private const string LibX11 = "libX11.so.6";
        internal static readonly IntPtr VisualIDMask = new IntPtr(0x1);

        private static readonly Type driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");

        /// <summary>The display connection of Mono's X11 driver (zero when it is not the driver in use).</summary>
        internal static IntPtr Display =>
            driver?.GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(null) is IntPtr d ? d : IntPtr.Zero;

        /// <summary>The lock Mono's driver holds around its Xlib calls.</summary>
        internal static readonly object Lock =
            driver?.GetField("XlibLock", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(null) ?? new object();

        [StructLayout(LayoutKind.Sequential)]
        internal struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int c_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct XVisualInfo
        {
            public IntPtr visual, visualid;
            public int screen, depth, c_class;
            public IntPtr red_mask, green_mask, blue_mask;
            public int colormap_size, bits_per_rgb;
        }

        [DllImport(LibX11)] internal static extern int XGetWindowAttributes(IntPtr display, IntPtr window, ref XWindowAttributes attributes);
        [DllImport(LibX11)] internal static extern IntPtr XVisualIDFromVisual(IntPtr visual);
        [DllImport(LibX11)] internal static extern IntPtr XGetVisualInfo(IntPtr display, IntPtr mask, ref XVisualInfo template, out int count);
        [DllImport(LibX11)] internal static extern int XFree(IntPtr data);

        [DllImport(OpenGL.LibGL)] internal static extern IntPtr glXCreateContext(IntPtr display, IntPtr visualInfo, IntPtr shareList, int direct);
        [DllImport(OpenGL.LibGL)] internal static extern int glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);
        [DllImport(OpenGL.LibGL)] internal static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);
        [DllImport(OpenGL.LibGL)] internal static extern void glXDestroyContext(IntPtr display, IntPtr context);
        [DllImport(OpenGL.LibGL)] internal static extern IntPtr glXGetCurrentContext();
        [DllImport(OpenGL.LibGL)] internal static extern IntPtr glXGetCurrentDisplay();
    }
}
