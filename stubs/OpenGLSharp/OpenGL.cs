// Stand-in for the OpenGL class of the OpenGLSharp renderer binding: the static gl*/glu*
// functions the program calls, handed straight to the machine's Mesa (libGL.so.1, libGLU.so.1;
// Debian packages libgl1, libglx-mesa0, libgl1-mesa-dri, libglu1-mesa). They act on the context
// made current by an OpenGLPanel (OpenGL.Context.cs); with no current context they do nothing.
using System.Runtime.InteropServices;

namespace OpenGLSharp.SceneGraph
{
    public partial class OpenGL : OpenGLConstants
    {
        internal const string LibGL = "libGL.so.1";
        internal const string LibGLU = "libGLU.so.1";

        // Primitives
        [DllImport(LibGL)] public static extern void glBegin(uint mode);
        [DllImport(LibGL)] public static extern void glEnd();
        [DllImport(LibGL)] public static extern void glVertex2f(float x, float y);
        [DllImport(LibGL)] public static extern void glVertex3f(float x, float y, float z);
        [DllImport(LibGL)] public static extern void glVertex3fv(float[] v);
        [DllImport(LibGL)] public static extern void glNormal3f(float nx, float ny, float nz);
        [DllImport(LibGL)] public static extern void glNormal3fv(float[] v);
        [DllImport(LibGL)] public static extern void glColor3f(float red, float green, float blue);
        [DllImport(LibGL)] public static extern void glColor4f(float red, float green, float blue, float alpha);
        [DllImport(LibGL)] public static extern void glTexCoord2f(float s, float t);

        // Matrices
        [DllImport(LibGL)] public static extern void glMatrixMode(uint mode);
        [DllImport(LibGL)] public static extern void glLoadIdentity();
        [DllImport(LibGL)] public static extern void glLoadMatrixd(double[] m);
        [DllImport(LibGL)] public static extern void glPushMatrix();
        [DllImport(LibGL)] public static extern void glPopMatrix();
        [DllImport(LibGL)] public static extern void glTranslatef(float x, float y, float z);
        [DllImport(LibGL)] public static extern void glTranslated(double x, double y, double z);
        [DllImport(LibGL)] public static extern void glRotatef(float angle, float x, float y, float z);
        [DllImport(LibGL)] public static extern void glScalef(float x, float y, float z);
        [DllImport(LibGL)] public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport(LibGL)] public static extern void glViewport(int x, int y, int width, int height);

        // State
        [DllImport(LibGL)] public static extern void glEnable(uint cap);
        [DllImport(LibGL)] public static extern void glDisable(uint cap);
        [DllImport(LibGL)] public static extern void glBlendFunc(uint sfactor, uint dfactor);
        [DllImport(LibGL)] public static extern void glLineWidth(float width);
        [DllImport(LibGL)] public static extern void glPointSize(float size);
        [DllImport(LibGL)] public static extern void glLineStipple(int factor, ushort pattern);
        [DllImport(LibGL)] public static extern void glCullFace(uint mode);
        [DllImport(LibGL)] public static extern void glFrontFace(uint mode);
        [DllImport(LibGL)] public static extern void glDepthFunc(uint func);
        [DllImport(LibGL)] public static extern void glDepthMask(byte flag);
        [DllImport(LibGL)] public static extern void glColorMask(byte red, byte green, byte blue, byte alpha);
        [DllImport(LibGL)] public static extern void glStencilFunc(uint func, int reference, uint mask);
        [DllImport(LibGL)] public static extern void glStencilOp(uint fail, uint zfail, uint zpass);
        [DllImport(LibGL)] public static extern void glStencilMask(uint mask);
        [DllImport(LibGL)] public static extern void glClear(uint mask);
        [DllImport(LibGL)] public static extern void glClearColor(float red, float green, float blue, float alpha);
        [DllImport(LibGL)] public static extern void glFlush();

        // Lights and materials
        [DllImport(LibGL)] public static extern void glLightfv(uint light, uint pname, float[] parameters);
        [DllImport(LibGL)] public static extern void glLightModelfv(uint pname, float[] parameters);
        [DllImport(LibGL)] public static extern void glMaterialfv(uint face, uint pname, float[] parameters);
        [DllImport(LibGL)] public static extern void glMateriali(uint face, uint pname, int param);
        [DllImport(LibGL)] public static extern void glColorMaterial(uint face, uint mode);

        // Queries (the arrays are filled in place)
        [DllImport(LibGL)] public static extern void glGetDoublev(uint pname, double[] parameters);
        [DllImport(LibGL)] public static extern void glGetFloatv(uint pname, float[] parameters);
        [DllImport(LibGL)] public static extern void glGetIntegerv(uint pname, int[] parameters);

        // Display lists
        [DllImport(LibGL)] public static extern void glNewList(uint list, uint mode);
        [DllImport(LibGL)] public static extern void glEndList();

        // GLU: window <-> object coordinates; the results land in element 0 of the three arrays.
        [DllImport(LibGLU)]
        public static extern int gluProject(double objX, double objY, double objZ, double[] model, double[] proj, int[] view,
            double[] winX, double[] winY, double[] winZ);
        [DllImport(LibGLU)]
        public static extern int gluUnProject(double winX, double winY, double winZ, double[] model, double[] proj, int[] view,
            double[] objX, double[] objY, double[] objZ);
    }
}
