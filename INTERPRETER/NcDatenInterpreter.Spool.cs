/*
 * Adds an overload that forwards a range of NC data to the fuller spool method, with that method's
 * extra boolean argument fixed to false.
 */
namespace INTERPRETER
{
    using KOSY_MOVE;
    using MAGL;
    using MISC;
    using OUTM;
    using STRUDAT;
    using STRUDAT.Strukturen;
    using INI_FILE_HANDLING;
    using Sprache_nccad;

    public partial class NcDatenInterpreter
    {
        public void SpoolNcDatenAusfuehren(NC_DATEN[] locNcDat, int Startindex, int Endindex, bool RunsAsIndividualMacro, bool RunsAsBasicMacro, bool DirektEingabe, out int ErrorCode)
        {
            ErrorCode = 0;
            // The reported error code is whatever the called overload writes.
            this.SpoolNcDatenAusfuehren(locNcDat, Startindex, Endindex, RunsAsIndividualMacro, RunsAsBasicMacro, DirektEingabe, false, out ErrorCode);
        }
    }
}
