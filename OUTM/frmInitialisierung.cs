// ================================================================================================
// 
//   OBERFLACHEN UND KORPERMECHANIK
//
//   PROJEKT:       NCCAD3.0
// 
//   ANWENDUNG:     OUTM
//
//   BESCHREIBUNG:  Hauptprogramm
//                  
//
//   DATEINAME:     frmInitialisierung.cs
//
// ================================================================================================



#region USING DIRECTIVES

using System.Windows.Forms;
using Sprache_nccad;


#endregion

namespace OUTM
{
    public partial class frmInitialisierung : Form
    {
        //adjust the constructor of form
        public frmInitialisierung()
        {
           
            InitializeComponent();

            // Runs after InitializeComponent so it overrides the designer's TopMost = true; in
            // stealth mode the window does not stay above other windows.
            TopMost = !DAT.A.CustSet.StealthMode;
        }

        private void frmInitialisierung_Load(object sender, System.EventArgs e)
        {
            // Captions are fetched when the form loads rather than in the constructor;
            // LAB_InfoText, LAB_StatusText and the progress bar are not set here.
            SetzeTexte();
        }

        private void SetzeTexte()
        {
            // The window title and the group box share the same text, looked up by ID.
            Text = TexteNccad.GetText(TEXT_ID.KernelInitialisierung);
            GBO_InitKosy.Text = TexteNccad.GetText(TEXT_ID.KernelInitialisierung);
            LAB_Info.Text = TexteNccad.GetText("HHS11081102");
            LAB_Fortschritt.Text = TexteNccad.GetText("HHS11081103");
            LAB_Status.Text = TexteNccad.GetText("HHS11081104");
            
        }

        private void frmInitialisierung_Activated(object sender, System.EventArgs e)
        {
            // Activated fires each time the form becomes active, so in stealth mode the form is
            // hidden again whenever it is activated.
            if (DAT.A.CustSet.StealthMode == true)
            {
                Visible = false;
                Hide();
            }
        }
    }
}
