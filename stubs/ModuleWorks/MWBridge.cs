// Stand-in for the ModuleWorks bridge library (MWBridge), through which the program hands
// roughing and finishing jobs to the ModuleWorks CAM kernel. Only the type the program names.
namespace MWBridge
{
    /// <summary>Toolpath calculation of one job.</summary>
    public class ToolPathCalculator
    {
    }
}
