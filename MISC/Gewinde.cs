namespace MISC
{
    /// <summary>
    /// Standard threads. A thread's Normgewinde is its position in the thread list of the
    /// drawing dialog: 0 is the through hole ("NO"), then M1 to M42 in ascending order.
    /// </summary>
    public class Gewinde
    {
        public enum ThreadType
        {
            NO = 0,
            M1,
            M1P2,
            M1P6,
            M2,
            M2P5,
            M3,
            M4,
            M5,
            M6,
            M8,
            M10,
            M12,
            M16,
            M20,
            M24,
            M30,
            M36,
            M42,
        }
    }
}
