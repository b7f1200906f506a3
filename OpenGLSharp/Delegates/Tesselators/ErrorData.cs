/*
 * Same signature as Error, with an extra opaque native pointer parameter.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void ErrorData(uint error, IntPtr userData);
}
