/*
 * Adds to the partial form class an EventHandler-shaped method whose body holds no statements.
 */
using System;
using System.Windows.Forms;

namespace MISC
{
    public partial class frmParameter : Form
    {
        private void frmParameter_Activated(object sender, EventArgs e)
        {
        }
    }
}
