/*
 * Callback that receives one unsigned code value and returns nothing.
 */
namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void Error(uint error);
}
