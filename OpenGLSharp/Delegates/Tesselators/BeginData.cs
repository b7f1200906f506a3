/*
 * Same shape as Begin, with an added opaque native pointer passed alongside the mode.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void BeginData(uint mode, IntPtr userData);
}
