namespace DAT
{
    /// <summary>
    /// Properties of the master board as bits of COMD.ControlProps: USE_ZAXIS (conDrehen) means
    /// the coordinate record carries a fourth axis.
    /// </summary>
    public enum MASTERPROPS : uint
    {
        USE_ZAXIS = 0x00000001
    }
}
