/*
 * Same signature as Combine, with an extra opaque native pointer as the final argument.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void CombineData(double[] coords, IntPtr vertexData, float[] weight, double[] outData, IntPtr userData);
}
