// Stands for the Windows taskbar helper of the program (hiding and showing the Windows taskbar
// around the full-screen NC wizard and the touch-screen manual control). Linux under Xvfb has
// no Windows taskbar: Hide and Show leave the desktop as it is.
namespace nccad
{
    public static class Taskbar
    {
        public static void Hide() { }
        public static void Show() { }
    }
}
