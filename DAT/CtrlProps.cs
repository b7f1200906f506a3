namespace DAT
{
    /// <summary>
    /// Capabilities of the controller in COMD.ControlProps beyond the COMD.con* bits 0 to 19;
    /// the two heater bits are COMD.conHeizung1 and conHeizung2.
    /// </summary>
    public enum CtrlProps : uint
    {
        CtrlPropHeizung = COMD.conHeizung1,
        CtrlPropHeizung2vorhanden = COMD.conHeizung2,
        CtrlPropKOSY_CTRL = 1u << 20,
        CtrlPropMSM = 1u << 21,
        CtrlPropMSMcut = 1u << 22,
        CtrlPropMotEncoderParameterSetzen = 1u << 23,
        CtrlPropRamDamage = 1u << 24,
        CtrlPropRamDamageRepaired = 1u << 25,
        CtrlPropTMRa = 1u << 26,
    }
}
