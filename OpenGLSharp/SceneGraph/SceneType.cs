/*
 * Defines three scene options; HighQuality comes first, so it has value zero and is the enum's
 * default.
 */
namespace OpenGLSharp.SceneGraph
{
    public enum SceneType
    {
        HighQuality,
        HighSpeed,
        Application
    }
}
