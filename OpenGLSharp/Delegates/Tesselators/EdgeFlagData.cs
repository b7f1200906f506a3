/*
 * Same signature as EdgeFlag, with an added opaque native pointer parameter.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void EdgeFlagData(bool flag, IntPtr userData);
}
