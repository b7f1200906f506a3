/*
 * Callback that receives one native pointer and returns nothing.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void Vertex(IntPtr data);
}
