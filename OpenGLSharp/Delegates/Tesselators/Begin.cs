/*
 * Callback signature that takes one unsigned mode value and returns nothing.
 */
namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void Begin(uint mode);
}
