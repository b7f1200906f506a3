// Stand-in for the mesh types of the ModuleWorks bridge (ModuleWorksBridge): the triangles of an
// STL part handed to the CAM kernel.
using STRUDAT;

namespace ModuleWorksBridge
{
    /// <summary>One mesh triangle by its three corners.</summary>
    public class Triangle
    {
        public Strukturen.PUNKT3D Vertex1 { get; set; }
        public Strukturen.PUNKT3D Vertex2 { get; set; }
        public Strukturen.PUNKT3D Vertex3 { get; set; }
    }
}
