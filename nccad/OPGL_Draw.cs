/*
 * Part of a class that stores the frmMaster passed to its constructor, an integer bnr starting at
 * 1, and two double constants.
 */
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace nccad
{
    public partial class OPGL_Draw
    {
        private frmMaster myMaster;
        private int bnr = 1;
        private const double LaengePfeil = 2.5;
        private const double PfeilWinkel = 7.5;

        public OPGL_Draw(frmMaster meinMaster)
        {
            myMaster = meinMaster;
        }
    }
}
