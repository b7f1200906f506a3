/*
 * Callback that takes no arguments and returns no value.
 */
namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void End();
}
