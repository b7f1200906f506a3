// Stand-in for Texture of the OpenGLSharp renderer binding: one 2D texture made from a bitmap in
// the panel's context (Mesa, libGL.so.1). Create replaces the texture it held; TextureName is the
// GL texture name, 0 while none is loaded. The bitmap's top row is texture row t = 0.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenGLSharp.SceneGraph
{
    public class Texture
    {
        private const uint GL_TEXTURE_MAG_FILTER = 0x2800;
        private const uint GL_TEXTURE_MIN_FILTER = 0x2801;
        private const int GL_LINEAR = 0x2601;
        private const int GL_RGBA = 0x1908;
        private const uint GL_BGRA = 0x80E1;
        private const uint GL_UNSIGNED_BYTE = 0x1401;

        public uint TextureName { get; private set; }

        /// <summary>Loads the bitmap into a new texture of gl's context and binds it.</summary>
        public void Create(OpenGL gl, Bitmap image)
        {
            gl.MakeCurrent();
            if (TextureName != 0)
                glDeleteTextures(1, new[] { TextureName });
            var names = new uint[1];
            glGenTextures(1, names);
            TextureName = names[0];
            if (TextureName == 0)
                return;
            glBindTexture(OpenGL.GL_TEXTURE_2D, TextureName);
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                glTexImage2D(OpenGL.GL_TEXTURE_2D, 0, GL_RGBA, image.Width, image.Height, 0, GL_BGRA, GL_UNSIGNED_BYTE, data.Scan0);
            }
            finally
            {
                image.UnlockBits(data);
            }
            glTexParameteri(OpenGL.GL_TEXTURE_2D, GL_TEXTURE_MIN_FILTER, GL_LINEAR);
            glTexParameteri(OpenGL.GL_TEXTURE_2D, GL_TEXTURE_MAG_FILTER, GL_LINEAR);
        }

        /// <summary>Binds the texture for the following drawing.</summary>
        public void Bind(OpenGL gl)
        {
            glBindTexture(OpenGL.GL_TEXTURE_2D, TextureName);
        }

        [DllImport(OpenGL.LibGL)] private static extern void glGenTextures(int n, uint[] textures);
        [DllImport(OpenGL.LibGL)] private static extern void glDeleteTextures(int n, uint[] textures);
        [DllImport(OpenGL.LibGL)] private static extern void glBindTexture(uint target, uint texture);
        [DllImport(OpenGL.LibGL)] private static extern void glTexParameteri(uint target, uint pname, int param);
        [DllImport(OpenGL.LibGL)]
        private static extern void glTexImage2D(uint target, int level, int internalFormat, int width, int height, int border,
            uint format, uint type, System.IntPtr pixels);
    }
}
