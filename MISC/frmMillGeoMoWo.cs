/*
 * Declares the controls of a Windows Forms dialog and releases them on disposal. Most inputs come
 * as a caption label, a text box and a unit label, along with a name box, combo boxes, a picture
 * box, and load, save and cancel buttons with open and save file dialogs. Two group boxes each
 * hold three panels with the same four-text-box layout, next to a matching set of three radio
 * buttons. A public static DAT.MillTool field is shared by every instance of the form. Dispose
 * releases the components container before handing over to the base form.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace MISC
{
    public partial class frmMillGeoMoWo : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Unit labels are numbered lblUnit1 to lblUnit16 rather than named after a field, and they
        /// are not declared in numeric order, so the number alone does not show which text box a
        /// unit label sits beside.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxDaten;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSchaftdurchmesser;
        private System.Windows.Forms.TextBox txtSchaftdurchmesser;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblUnit5;
        private System.Windows.Forms.TextBox txtSpitzenwinkel;
        private System.Windows.Forms.Label lblSpitzenwinkel;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.TextBox txtFlachbereichdurchmesser;
        private System.Windows.Forms.Label lblFlachbereichdurchmesser;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblDurchmesser;
        private System.Windows.Forms.Label lblUnit10;
        private System.Windows.Forms.TextBox txtSchneidenlaenge;
        private System.Windows.Forms.Label lblSchneidenlaenge;
        private System.Windows.Forms.Label lblUnit9;
        private System.Windows.Forms.TextBox txtAchsellaenge;
        private System.Windows.Forms.Label lblAchsellaenge;
        private System.Windows.Forms.Label lblUnit8;
        private System.Windows.Forms.TextBox txtKegelwinkel;
        private System.Windows.Forms.Label lblKegelwinkel;
        private System.Windows.Forms.Label lblUnit7;
        private System.Windows.Forms.Label lblSchaftlaenge;
        private System.Windows.Forms.Label lblUnit6;
        private System.Windows.Forms.TextBox txtGesamtlaenge;
        private System.Windows.Forms.Label lblGesamtlaenge;
        /// <summary>
        /// These three buttons are public, unlike most controls here, so code holding a form
        /// instance can read them or attach handlers to them; making them private would break any
        /// such outside access.
        /// </summary>
        public System.Windows.Forms.Button btnSpeichern;
        public System.Windows.Forms.Button btnAbbrechen;
        public System.Windows.Forms.Button btnLaden;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The dialogs are fields, so each form instance reuses the same dialog objects, and a
        /// FileDialog keeps its last FileName between calls to ShowDialog.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        /// <summary>
        /// These text boxes are public so their Text can be read or set through a form instance;
        /// txtSchulterlaenge further down is public in the same way.
        /// </summary>
        public System.Windows.Forms.TextBox txtDurchmesser;
        public System.Windows.Forms.TextBox txtSchaftlaenge;
        public System.Windows.Forms.TextBox txtMillToolName;


        /// <summary>
        /// gbxSchlichten and gbxSchruppen follow the same layout: three panels, each with four text
        /// boxes, and three radio buttons per group.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxSchlichten;

        /// <summary>
        /// Each panel repeats the same set: four text boxes (BAE_Drehzahl, ToolZustellung,
        /// ToolVorschubZ, ToolVorschub) and eight labels, three of them with plain numbered names
        /// such as label23. The six panels across both groups are parallel, so a field added to one
        /// usually needs the same change in the other five.
        /// </summary>
        private System.Windows.Forms.Panel panelSchlichtenHart;
        internal System.Windows.Forms.TextBox txtSchlichtHartBAE_Drehzahl;
        internal System.Windows.Forms.Label lblSchlichtHartSpindeldrehzahl;
        internal System.Windows.Forms.Label lblSchlichtHartUmin;
        internal System.Windows.Forms.Label lblSchlichtHartToolTiefe;
        internal System.Windows.Forms.TextBox txtSchlichtHartToolZustellung;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        internal System.Windows.Forms.Label lblSchlichtHartToolFz;
        internal System.Windows.Forms.TextBox txtSchlichtHartToolVorschubZ;
        internal System.Windows.Forms.Label lblSchlichtHartToolF;
        private System.Windows.Forms.Label label27;
        internal System.Windows.Forms.TextBox txtSchlichtHartToolVorschub;

        private System.Windows.Forms.Panel panelSchlichtenMittel;
        internal System.Windows.Forms.TextBox txtSchlichtMittelBAE_Drehzahl;
        internal System.Windows.Forms.Label lblSchlichtMittelSpindeldrehzahl;
        internal System.Windows.Forms.Label lblSchlichtMittelUmin;
        internal System.Windows.Forms.Label lblSchlichtMittelToolTiefe;
        internal System.Windows.Forms.TextBox txtSchlichtMittelToolZustellung;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        internal System.Windows.Forms.Label lblSchlichtMittelToolFz;
        internal System.Windows.Forms.TextBox txtSchlichtMittelToolVorschubZ;
        internal System.Windows.Forms.Label lblSchlichtMittelToolF;
        private System.Windows.Forms.Label label35;
        internal System.Windows.Forms.TextBox txtSchlichtMittelToolVorschub;

        private System.Windows.Forms.Panel panelSchlichtenWeich;
        internal System.Windows.Forms.TextBox txtSchlichtWeichBAE_Drehzahl;
        internal System.Windows.Forms.Label lblSchlichtWeichSpindeldrehzahl;
        internal System.Windows.Forms.Label lblSchlichtWeichUmin;
        internal System.Windows.Forms.Label lblSchlichtWeichToolTiefe;
        internal System.Windows.Forms.TextBox txtSchlichtWeichToolZustellung;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        internal System.Windows.Forms.Label lblSchlichtWeichToolFz;
        internal System.Windows.Forms.TextBox txtSchlichtWeichToolVorschubZ;
        internal System.Windows.Forms.Label lblSchlichtWeichToolF;
        private System.Windows.Forms.Label label44;
        internal System.Windows.Forms.TextBox txtSchlichtWeichToolVorschub;

        /// <summary>
        /// There is one radio button per panel of the group above; in Windows Forms, radio buttons
        /// that share a parent container are mutually exclusive, so only one of them can be checked
        /// at a time if they share a parent.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnSchlichtHart;
        private System.Windows.Forms.RadioButton rbtnSchlichtMittel;
        private System.Windows.Forms.RadioButton rbtnSchlichtWeich;

        /// <summary>
        /// This group mirrors gbxSchlichten field for field, with Schrupp in place of Schlicht in
        /// every name.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxSchruppen;

        private System.Windows.Forms.Panel panelSchruppenHart;
        internal System.Windows.Forms.TextBox txtSchruppHartBAE_Drehzahl;
        internal System.Windows.Forms.Label lblSchruppHartSpindeldrehzahl;
        internal System.Windows.Forms.Label lblSchruppHartUmin;
        internal System.Windows.Forms.Label lblSchruppHartToolTiefe;
        internal System.Windows.Forms.TextBox txtSchruppHartToolZustellung;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label lblSchruppHartToolFz;
        internal System.Windows.Forms.TextBox txtSchruppHartToolVorschubZ;
        internal System.Windows.Forms.Label lblSchruppHartToolF;
        private System.Windows.Forms.Label label19;
        internal System.Windows.Forms.TextBox txtSchruppHartToolVorschub;

        private System.Windows.Forms.Panel panelSchruppenMittel;
        internal System.Windows.Forms.TextBox txtSchruppMittelBAE_Drehzahl;
        internal System.Windows.Forms.Label lblSchruppMittelSpindeldrehzahl;
        internal System.Windows.Forms.Label lblSchruppMittelUmin;
        internal System.Windows.Forms.Label lblSchruppMittelToolTiefe;
        internal System.Windows.Forms.TextBox txtSchruppMittelToolZustellung;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label lblSchruppMittelToolFz;
        internal System.Windows.Forms.TextBox txtSchruppMittelToolVorschubZ;
        internal System.Windows.Forms.Label lblSchruppMittelToolF;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox txtSchruppMittelToolVorschub;

        private System.Windows.Forms.Panel panelSchruppenWeich;
        internal System.Windows.Forms.TextBox txtSchruppWeichBAE_Drehzahl;
        internal System.Windows.Forms.Label lblSchruppWeichSpindeldrehzahl;
        internal System.Windows.Forms.Label lblSchruppWeichUmin;
        internal System.Windows.Forms.Label lblSchruppWeichToolTiefe;
        internal System.Windows.Forms.TextBox txtSchruppWeichToolZustellung;
        /// <summary>
        /// This is the only label with a lab prefix; it takes the place the numbered labels hold in
        /// the other five panels.
        /// </summary>
        private System.Windows.Forms.Label labUnitTiefeZustellung;
        private System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label lblSchruppWeichToolFz;
        internal System.Windows.Forms.TextBox txtSchruppWeichToolVorschubZ;
        internal System.Windows.Forms.Label lblSchruppWeichToolF;
        private System.Windows.Forms.Label label43;
        internal System.Windows.Forms.TextBox txtSchruppWeichToolVorschub;

        /// <summary>
        /// These three radio buttons pair with the Schrupp panels the same way rbtnSchlicht pairs
        /// with the Schlicht panels.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnSchruppHart;
        private System.Windows.Forms.RadioButton rbtnSchruppMittel;
        private System.Windows.Forms.RadioButton rbtnSchruppWeich;
        /// <summary>
        /// These two combo boxes are private, so their selection can only be read or changed from
        /// within the form class.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSchaftart;
        private System.Windows.Forms.Label lblFraesertyp;
        private System.Windows.Forms.ComboBox cboFraesertyp;
        private System.Windows.Forms.Label lblSchaftart;
        private System.Windows.Forms.Label lblUnit4;
        private System.Windows.Forms.TextBox txtStirnseitenradius;
        private System.Windows.Forms.Label lblStirnseitenradius;
        private System.Windows.Forms.Label lblUnit11;
        public System.Windows.Forms.TextBox txtSchulterlaenge;
        private System.Windows.Forms.Label lblSchulterlaenge;
        private System.Windows.Forms.Label lblUnit12;
        private System.Windows.Forms.TextBox txtEckradius;
        private System.Windows.Forms.Label lblEckradius;
        private System.Windows.Forms.Label lblUnit13;
        private System.Windows.Forms.TextBox txtAeussererDurchmesser;
        private System.Windows.Forms.Label lblAeussererDurchmesser;
        /// <summary>
        /// Keeping these three radio buttons in their own group box makes them exclusive among
        /// themselves and independent of the Schlicht and Schrupp radio sets.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxEckradiusTyp;
        private System.Windows.Forms.RadioButton rbtnKugel;
        private System.Windows.Forms.RadioButton rbtnGerundet;
        private System.Windows.Forms.RadioButton rbtnFlach;
        private System.Windows.Forms.Label lblEckradiustyp;
        private System.Windows.Forms.Label lblUnit15;
        private System.Windows.Forms.TextBox txtMaximalerDurchmesser;
        private System.Windows.Forms.Label lblMaximalerDurchmesser;
        private System.Windows.Forms.Label lblUnit14;
        private System.Windows.Forms.TextBox txtObererDurchmesser;
        private System.Windows.Forms.Label lblObererDurchmesser;
        private System.Windows.Forms.Label lblUnit16;
        private System.Windows.Forms.TextBox txtProfilradius;
        private System.Windows.Forms.Label lblProfilradius;
        /// <summary>
        /// The picture box is the only image control declared on the form.
        /// </summary>
        private System.Windows.Forms.PictureBox picToolMill;

        
        /// <summary>
        /// As a static field, it holds one value for all instances of the form and outlives any
        /// single form; it stays null until something assigns it, and Dispose does not clear or
        /// release it.
        /// </summary>
        public static DAT.MillTool myMillTool;
        
        /// <summary>
        /// The container collects components that need disposal along with the form; nothing in
        /// this file assigns it, so it may still be null when Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This follows the standard disposal pattern: disposing is true for an explicit Dispose or
        /// Close, and false when called from the finalizer.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            // Managed components are released only on the explicit path, because during
            // finalization they may already have been finalized themselves.
            if( disposing)
            {
                // The null check covers a form whose container was never created; without it,
                // disposing such a form would throw a NullReferenceException.
                if( components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs on both paths and after the container is released, so the form's
            // own handle and child controls are still freed even when disposing is false.
            base.Dispose( disposing );
        }

    }
}
