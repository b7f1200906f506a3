namespace nccad
{
    // Codes the manual-control helper passes to the controller and to its own display.
    public partial class HSF
    {
        /// <summary>Stop command to the controller (ESC): HandleStepError ends the motion and switches the relays off.</summary>
        private const byte ASCII_ESC = 0x1B;

        /// <summary>Sections of ShowCurrentValues (bit 0 message with its number in bits 8-15, 3 info, 4 spindle and C axis).</summary>
        private enum Disps
        {
            DispAlarm = 0x101,  // message 1, as WarteAufTemperature_Typ2 shows it after its wait (257)
            DispT = 8,          // info section: active tool and tool sequence
            DispC = 16          // spindle and C axis values
        }

        /// <summary>Message numbers of MeldungAn.</summary>
        private enum Meld
        {
            WarteAufReturn = 13,    // program stop, to be acknowledged with [RETURN]
            FuehreAus = 15          // probe is read (tool length measurement)
        }

        /// <summary>Request bits of A.DosierFlag (the two low bits, cleared by mask 252 when used up).</summary>
        private static class Measure
        {
            internal static class MeasFlg
            {
                internal const int DOSE_DO = 0x01;  // dosing off requested
                internal const int DOSE_AN = 0x02;  // dosing on requested
            }
        }
    }
}
