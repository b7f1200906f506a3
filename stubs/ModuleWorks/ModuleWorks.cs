// Stand-in for the ModuleWorks CAM kernel's .NET types the program names (3D roughing and
// finishing of STL parts): the unit enum, the machine kinematics object and the rotary-axis
// style of a 4-axis toolpath. No CAM kernel computes anything behind them here.
namespace ModuleWorks
{
    public enum Unit { Millimeter }

    /// <summary>Axis of a 4-axis rotary toolpath (StrukturenMW.MW_TRIANGLEMESH_ROTARY.Style).</summary>
    public enum Axis4RotaryStyles { ROTATE_AROUND_A153_AXIS, ROTATE_AROUND_B153_AXIS }

    /// <summary>Machine kinematics in the given unit.</summary>
    public class InverseKinematics
    {
        public InverseKinematics(Unit unit) { }
    }
}
