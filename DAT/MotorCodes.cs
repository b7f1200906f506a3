namespace DAT
{
    /// <summary>
    /// Axis mask of a move (MotorSave in KOSY_MOVE.Move_Kosy): one bit per axis, the same bits as the
    /// moves with literal masks use (X 1, Y 2, Z 4, U 8, with-Z flag 16), V as 32 in the extruder
    /// moves, and two flag bits of the mask byte sent to the controller.
    /// </summary>
    public static class MotorCodes
    {
        public const int GenSchrittX = 1;
        public const int GenSchrittY = 2;
        public const int GenSchrittZ = 4;
        public const int GenSchrittU = 8;
        public const int MitZ = 16;
        public const int GenSchrittV = 32;
        public const int Kinemat1 = 64;
        public const int Rampe5 = 128;

        public const int GenSchrittXY = GenSchrittX | GenSchrittY;
        public const int GenSchrittXZ = GenSchrittX | GenSchrittZ;
        public const int GenSchrittYZ = GenSchrittY | GenSchrittZ;
        public const int GenSchrittXYZ = GenSchrittX | GenSchrittY | GenSchrittZ;
    }
}
