/*
 * Same signature as Vertex, with a second opaque native pointer argument.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void VertexData(IntPtr data, IntPtr userData);
}
