namespace SteuerDaten
{
    /// <summary>
    /// Drive of the C axis, as DAT.A.CodeCAchse_ServoCAchse holds it (OutCOM.AchsenNullen sets it from the
    /// controller's C-axis type: 0 servo system, 1 code disc, 2 rotary axis).
    /// </summary>
    public enum CAXMODE
    {
        Servo = 0
    }
}
