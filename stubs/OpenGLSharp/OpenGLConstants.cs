// Stand-in for the OpenGL constants of the OpenGLSharp renderer binding: the GL_* values the
// program passes to the gl* functions (values from the OpenGL 1.x headers). OpenGL derives from
// this class, so the program reaches them as OpenGL.GL_x and OpenGLConstants.GL_x alike.
namespace OpenGLSharp.SceneGraph
{
    public class OpenGLConstants
    {
        // Primitives (glBegin)
        public const uint GL_POINTS = 0x0000;
        public const uint GL_LINES = 0x0001;
        public const uint GL_LINE_LOOP = 0x0002;
        public const uint GL_LINE_STRIP = 0x0003;
        public const uint GL_TRIANGLES = 0x0004;
        public const uint GL_TRIANGLE_STRIP = 0x0005;
        public const uint GL_TRIANGLE_FAN = 0x0006;
        public const uint GL_QUADS = 0x0007;
        public const uint GL_QUAD_STRIP = 0x0008;
        public const uint GL_POLYGON = 0x0009;

        // Booleans (glColorMask, glDepthMask take GLboolean)
        public const byte GL_FALSE = 0;
        public const byte GL_TRUE = 1;

        // glClear
        public const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        public const uint GL_COLOR_BUFFER_BIT = 0x00004000;

        // glEnable / glDisable
        public const uint GL_POINT_SMOOTH = 0x0B10;
        public const uint GL_LINE_STIPPLE = 0x0B24;
        public const uint GL_CULL_FACE = 0x0B44;
        public const uint GL_LIGHTING = 0x0B50;
        public const uint GL_COLOR_MATERIAL = 0x0B57;
        public const uint GL_DEPTH_TEST = 0x0B71;
        public const uint GL_STENCIL_TEST = 0x0B90;
        public const uint GL_NORMALIZE = 0x0BA1;
        public const uint GL_BLEND = 0x0BE2;
        public const uint GL_TEXTURE_2D = 0x0DE1;
        public const uint GL_LIGHT0 = 0x4000;
        public const uint GL_LIGHT1 = 0x4001;
        public const uint GL_LIGHT2 = 0x4002;

        // Blending
        public const uint GL_ZERO = 0;
        public const uint GL_SRC_ALPHA = 0x0302;
        public const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;

        // Faces and winding
        public const uint GL_FRONT = 0x0404;
        public const uint GL_BACK = 0x0405;
        public const uint GL_FRONT_AND_BACK = 0x0408;
        public const uint GL_CW = 0x0900;
        public const uint GL_CCW = 0x0901;

        // Lights and materials
        public const uint GL_LIGHT_MODEL_AMBIENT = 0x0B53;
        public const uint GL_AMBIENT = 0x1200;
        public const uint GL_DIFFUSE = 0x1201;
        public const uint GL_SPECULAR = 0x1202;
        public const uint GL_POSITION = 0x1203;
        public const uint GL_SHININESS = 0x1601;
        public const uint GL_AMBIENT_AND_DIFFUSE = 0x1602;

        // Matrices and queries
        public const uint GL_LINE_WIDTH_RANGE = 0x0B22;
        public const uint GL_VIEWPORT = 0x0BA2;
        public const uint GL_MODELVIEW_MATRIX = 0x0BA6;
        public const uint GL_PROJECTION_MATRIX = 0x0BA7;
        public const uint GL_MODELVIEW = 0x1700;
        public const uint GL_PROJECTION = 0x1701;

        // Depth and stencil tests
        public const uint GL_LESS = 0x0201;
        public const uint GL_EQUAL = 0x0202;
        public const uint GL_GREATER = 0x0204;
        public const uint GL_ALWAYS = 0x0207;
        public const uint GL_INVERT = 0x150A;
        public const uint GL_KEEP = 0x1E00;
        public const uint GL_REPLACE = 0x1E01;
        public const uint GL_INCR = 0x1E02;
        public const uint GL_DECR = 0x1E03;

        // Display lists
        public const uint GL_COMPILE = 0x1300;
    }
}
