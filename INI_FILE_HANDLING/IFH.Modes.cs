namespace INI_FILE_HANDLING
{
    public partial class IFH
    {
        /// <summary>Drive mode of a rotary or extra axis (A.InitCAxisMode, InitAAxisMode, InitBAxisMode,
        /// InitVAxisMode, InitWAxisMode): 0, the open-loop stepper drive every default sets.</summary>
        public enum CAxisMode
        {
            OPEN_LOOP = 0,
        }

        /// <summary>Safety mode (A.SecurityMode: 0 emergency stop, 1 reduced speed, 2 service, as
        /// frmParameter numbers them). The default is the reduced mode, as in SetInitWerte_SAFETY.</summary>
        public enum eSecMode
        {
            DEFAULT = 1,
        }
    }
}
