namespace nccad
{
    /// <summary>Customer settings (A.CustSet).</summary>
    internal static class CustomerSettings
    {
        /// <summary>
        /// Bits of A.CustSet.FeatureFlag that release the digital outputs (frmBezeichnungEinAusgaenge
        /// shows their names when either is set).
        /// </summary>
        internal enum FeatureFlagDef
        {
            RelaisboardDoutAkitv0_Rel1inv = 64,     // outputs of the relay board
            Dout_Achsfreigabe = 128                 // outputs of the axis enables
        }
    }
}
