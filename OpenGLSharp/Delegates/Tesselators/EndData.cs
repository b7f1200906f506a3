/*
 * Callback whose only argument is an opaque native pointer.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void EndData(IntPtr userData);
}
