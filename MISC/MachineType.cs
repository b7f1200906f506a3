namespace MISC
{
    /// <summary>
    /// Indexes of the spindle and motor units in DAT.A.BaeValuesInit. They are the slots the
    /// INI loader fills from the keys "Osada" (3), "HighSpeedSpindles" (4) and "3PhaseSpindle"
    /// (5), and the slot of the user BAE, the BLDC motor (10).
    /// </summary>
    public enum MachineType
    {
        OsadaSpindle = 3,
        HighSpeedSpindle = 4,
        property_4kWSpindle = 5,
        BLDCmotor = 10,
    }
}
