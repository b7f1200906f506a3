namespace nccad
{
    /// <summary>Commands with which the master ends a state of the controller (OutCOM.HandleStepError).</summary>
    internal enum MasterError : byte
    {
        /// <summary>ESC: a new manual command while relays are still set stops the controller and switches them off.</summary>
        MasterRelaisHandbedBefehl = 0x1B
    }
}
