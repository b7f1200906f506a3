namespace KOSY_MOVE
{
    /// <summary>
    /// Controller generations as bits of DAT.COMD.ControlProps (UGerade picks its variant by
    /// them): SIGMA_CONTROL is the bus controller of interface 5/6 (conIF5), STEPPER_CONTROL the
    /// step-only board (conKosy1). V_CHANNEL_REVERSED is a setting of the host, above the bits any
    /// controller version sets.
    /// </summary>
    public enum ControlSettings : uint
    {
        STEPPER_CONTROL = 0x00000020,
        SIGMA_CONTROL = 0x00002000,
        V_CHANNEL_REVERSED = 0x00100000
    }
}
