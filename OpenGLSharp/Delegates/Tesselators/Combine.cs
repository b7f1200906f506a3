/*
 * Callback that receives coordinates, a native vertex pointer, weights and an array the callee can
 * write into.
 */
using System;

namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void Combine(double[] coords, IntPtr vertexData, float[] weight, double[] outData);
}
