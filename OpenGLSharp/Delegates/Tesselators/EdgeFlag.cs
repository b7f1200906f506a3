/*
 * Callback that receives a single boolean flag and returns nothing.
 */
namespace OpenGLSharp.Delegates.Tesselators
{
    public delegate void EdgeFlag(bool flag);
}
