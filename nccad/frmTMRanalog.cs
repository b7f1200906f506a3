/*
 * This form operates an analog sensor named TMRa through the shared device link taken from
 * frmMaster. The operator can read the sensor once or every 250 ms while the form tracks the
 * lowest and highest valid readings. The form can also send control parameters and start the
 * device's approach, release and drive-to-setpoint routines. It can record a curve by stepping one
 * axis and writing position and reading to kennlinie.csv. Device calls report through the shared
 * ErrorCode field, and the settings travel through the global DAT.A values filled from the text
 * boxes just before each call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace nccad
{
	/// <summary>
	/// Summary description for frmTMRanalog.
	/// </summary>
	public class frmTMRanalog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbxBedienung;
        private System.Windows.Forms.GroupBox gbxInformation;
        private System.Windows.Forms.Button btnKennlinie;
        private System.Windows.Forms.Button btnLoesen;
        private System.Windows.Forms.Button btnAntasten;
        private System.Windows.Forms.Button btnGetTMRaValue;
        private System.Windows.Forms.GroupBox gbxAllgemein;
        private System.Windows.Forms.GroupBox gbxTMRa;
        private System.Windows.Forms.TextBox tbxMaxRegelSchritte;
        private System.Windows.Forms.Label lblMaxRegelSchritte;
        private System.Windows.Forms.Label lblTMRaValue;
        private System.Windows.Forms.TextBox tbxStepsPerCycle;
        private System.Windows.Forms.TextBox tbxTMRaSoll;
        private System.Windows.Forms.Label lblStepsPerCycle;
        private System.Windows.Forms.Label lblTMRaSoll;
        private System.Windows.Forms.Label lblTMRaValueLabel;
        private System.Windows.Forms.GroupBox gbxKennlinie;
        private System.Windows.Forms.GroupBox gbxRichtung;
        private System.Windows.Forms.RadioButton rbtZumES;
        private System.Windows.Forms.RadioButton rbtVomES;
        private System.Windows.Forms.GroupBox gbxAchse;
        private System.Windows.Forms.RadioButton rbtZ;
        private System.Windows.Forms.RadioButton rbtY;
        private System.Windows.Forms.RadioButton rbtX;
        private System.Windows.Forms.Label lblStrecke;
        private System.Windows.Forms.TextBox tbxStrecke;
        private System.Windows.Forms.TextBox tbxAbstand;
        private System.Windows.Forms.Label lblAbstand;
        private System.Windows.Forms.Label lblVorschub;
        private System.Windows.Forms.TextBox tbxVorschub;
        private System.Windows.Forms.TextBox tbxTMRaMindAenderung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTMRaSollAnfahren;
        private System.Windows.Forms.Button btnTMRaParameterSetzen;
        private System.Windows.Forms.Button btnTimerTMRaValue;
        private System.Windows.Forms.Timer tmrTMRa;
        private System.Windows.Forms.Label lblTMRaValueMax;
        private System.Windows.Forms.Label lblTMRaValueMin;
        private System.Windows.Forms.Label lblTMRaMinValueLabel;
        private System.Windows.Forms.Label lblTMRaMaxValueLabel;
        private System.Windows.Forms.Button btnResetMinMax;
        private System.Windows.Forms.Label lblWegProTMRa;
        private System.Windows.Forms.TextBox tbxWegProTMRa;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The field initializer reads frmMaster.myOutCOM when the form is constructed, so the
        /// master form's instance must exist before this form is created.
        /// </summary>
        OUTM.OutCOM myOutCOM = frmMaster.myOutCOM;
        KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();
        /// <summary>
        /// Taken from frmMaster in the same way as myOutCOM and used only by the curve recording to
        /// move the axis.
        /// </summary>
        KOSY_MOVE.Move_Kosy myMoveKosy = frmMaster.myMoveKosy;

        /// <summary>
        /// Zero is treated as success by HoleTMRaWert and by the curve loop. Other values are only
        /// compared with zero.
        /// </summary>
        int ErrorCode = 0;

        /// <summary>
        /// Tracks whether tmrTMRa is running. Only btnTimerTMRaValue_Click changes it.
        /// </summary>
        bool timerruns = false;

        /// <summary>
        /// Holds the timer button's normal background so that it can be restored when polling
        /// stops. It is set on load and again each time polling starts.
        /// </summary>
        Color tmpColor = new Color();

        /// <summary>
        /// Starts at 0, the lowest possible reading, so the first valid reading becomes the
        /// maximum.
        /// </summary>
        int TMRaMaxValue = 0;
        /// <summary>
        /// 1024 is one above the largest accepted set value of 1023, so the first valid reading
        /// always becomes the new minimum.
        /// </summary>
        int TMRaMinValue = 1024;

        public frmTMRanalog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbxBedienung = new System.Windows.Forms.GroupBox();
            this.btnTimerTMRaValue = new System.Windows.Forms.Button();
            this.btnTMRaParameterSetzen = new System.Windows.Forms.Button();
            this.btnTMRaSollAnfahren = new System.Windows.Forms.Button();
            this.btnKennlinie = new System.Windows.Forms.Button();
            this.btnLoesen = new System.Windows.Forms.Button();
            this.btnAntasten = new System.Windows.Forms.Button();
            this.btnGetTMRaValue = new System.Windows.Forms.Button();
            this.gbxInformation = new System.Windows.Forms.GroupBox();
            this.gbxTMRa = new System.Windows.Forms.GroupBox();
            this.btnResetMinMax = new System.Windows.Forms.Button();
            this.lblTMRaMinValueLabel = new System.Windows.Forms.Label();
            this.lblTMRaMaxValueLabel = new System.Windows.Forms.Label();
            this.lblTMRaValueMin = new System.Windows.Forms.Label();
            this.lblTMRaValueMax = new System.Windows.Forms.Label();
            this.tbxTMRaMindAenderung = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxMaxRegelSchritte = new System.Windows.Forms.TextBox();
            this.lblMaxRegelSchritte = new System.Windows.Forms.Label();
            this.lblTMRaValue = new System.Windows.Forms.Label();
            this.tbxStepsPerCycle = new System.Windows.Forms.TextBox();
            this.tbxTMRaSoll = new System.Windows.Forms.TextBox();
            this.lblStepsPerCycle = new System.Windows.Forms.Label();
            this.lblTMRaSoll = new System.Windows.Forms.Label();
            this.lblTMRaValueLabel = new System.Windows.Forms.Label();
            this.gbxKennlinie = new System.Windows.Forms.GroupBox();
            this.lblWegProTMRa = new System.Windows.Forms.Label();
            this.tbxWegProTMRa = new System.Windows.Forms.TextBox();
            this.lblVorschub = new System.Windows.Forms.Label();
            this.tbxVorschub = new System.Windows.Forms.TextBox();
            this.gbxRichtung = new System.Windows.Forms.GroupBox();
            this.rbtZumES = new System.Windows.Forms.RadioButton();
            this.rbtVomES = new System.Windows.Forms.RadioButton();
            this.gbxAchse = new System.Windows.Forms.GroupBox();
            this.rbtZ = new System.Windows.Forms.RadioButton();
            this.rbtY = new System.Windows.Forms.RadioButton();
            this.rbtX = new System.Windows.Forms.RadioButton();
            this.lblStrecke = new System.Windows.Forms.Label();
            this.tbxStrecke = new System.Windows.Forms.TextBox();
            this.tbxAbstand = new System.Windows.Forms.TextBox();
            this.lblAbstand = new System.Windows.Forms.Label();
            this.gbxAllgemein = new System.Windows.Forms.GroupBox();
            this.tmrTMRa = new System.Windows.Forms.Timer(this.components);
            this.gbxBedienung.SuspendLayout();
            this.gbxInformation.SuspendLayout();
            this.gbxTMRa.SuspendLayout();
            this.gbxKennlinie.SuspendLayout();
            this.gbxRichtung.SuspendLayout();
            this.gbxAchse.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxBedienung
            // 
            this.gbxBedienung.Controls.Add(this.btnTimerTMRaValue);
            this.gbxBedienung.Controls.Add(this.btnTMRaParameterSetzen);
            this.gbxBedienung.Controls.Add(this.btnTMRaSollAnfahren);
            this.gbxBedienung.Controls.Add(this.btnKennlinie);
            this.gbxBedienung.Controls.Add(this.btnLoesen);
            this.gbxBedienung.Controls.Add(this.btnAntasten);
            this.gbxBedienung.Controls.Add(this.btnGetTMRaValue);
            this.gbxBedienung.Location = new System.Drawing.Point(591, 12);
            this.gbxBedienung.Name = "gbxBedienung";
            this.gbxBedienung.Size = new System.Drawing.Size(181, 547);
            this.gbxBedienung.TabIndex = 0;
            this.gbxBedienung.TabStop = false;
            this.gbxBedienung.Text = "BEDIENUNG";
            // 
            // btnTimerTMRaValue
            // 
            this.btnTimerTMRaValue.Location = new System.Drawing.Point(27, 96);
            this.btnTimerTMRaValue.Name = "btnTimerTMRaValue";
            this.btnTimerTMRaValue.Size = new System.Drawing.Size(129, 37);
            this.btnTimerTMRaValue.TabIndex = 6;
            this.btnTimerTMRaValue.Text = "TMRa-Wert lesen (timer)";
            this.btnTimerTMRaValue.UseVisualStyleBackColor = true;
            this.btnTimerTMRaValue.Click += new System.EventHandler(this.btnTimerTMRaValue_Click);
            // 
            // btnTMRaParameterSetzen
            // 
            this.btnTMRaParameterSetzen.Location = new System.Drawing.Point(27, 200);
            this.btnTMRaParameterSetzen.Name = "btnTMRaParameterSetzen";
            this.btnTMRaParameterSetzen.Size = new System.Drawing.Size(129, 37);
            this.btnTMRaParameterSetzen.TabIndex = 5;
            this.btnTMRaParameterSetzen.Text = "TMRa-Parameter setzen (M72)";
            this.btnTMRaParameterSetzen.UseVisualStyleBackColor = true;
            this.btnTMRaParameterSetzen.Click += new System.EventHandler(this.btnTMRaParameterSetzen_Click);
            // 
            // btnTMRaSollAnfahren
            // 
            this.btnTMRaSollAnfahren.Location = new System.Drawing.Point(27, 411);
            this.btnTMRaSollAnfahren.Name = "btnTMRaSollAnfahren";
            this.btnTMRaSollAnfahren.Size = new System.Drawing.Size(129, 37);
            this.btnTMRaSollAnfahren.TabIndex = 4;
            this.btnTMRaSollAnfahren.Text = "TMRa-Soll anfahren";
            this.btnTMRaSollAnfahren.UseVisualStyleBackColor = true;
            this.btnTMRaSollAnfahren.Click += new System.EventHandler(this.btnTMRaSollAnfahren_Click);
            // 
            // btnKennlinie
            // 
            this.btnKennlinie.Location = new System.Drawing.Point(27, 481);
            this.btnKennlinie.Name = "btnKennlinie";
            this.btnKennlinie.Size = new System.Drawing.Size(129, 37);
            this.btnKennlinie.TabIndex = 3;
            this.btnKennlinie.Text = "Kennlinie aufnehmen";
            this.btnKennlinie.UseVisualStyleBackColor = true;
            this.btnKennlinie.Click += new System.EventHandler(this.btnKennlinie_Click);
            // 
            // btnLoesen
            // 
            this.btnLoesen.Location = new System.Drawing.Point(27, 341);
            this.btnLoesen.Name = "btnLoesen";
            this.btnLoesen.Size = new System.Drawing.Size(129, 37);
            this.btnLoesen.TabIndex = 2;
            this.btnLoesen.Text = "Oberfläche lösen";
            this.btnLoesen.UseVisualStyleBackColor = true;
            this.btnLoesen.Click += new System.EventHandler(this.btnLoesen_Click);
            // 
            // btnAntasten
            // 
            this.btnAntasten.Location = new System.Drawing.Point(27, 275);
            this.btnAntasten.Name = "btnAntasten";
            this.btnAntasten.Size = new System.Drawing.Size(129, 37);
            this.btnAntasten.TabIndex = 1;
            this.btnAntasten.Text = "Oberfläche antasten";
            this.btnAntasten.UseVisualStyleBackColor = true;
            this.btnAntasten.Click += new System.EventHandler(this.btnAntasten_Click);
            // 
            // btnGetTMRaValue
            // 
            this.btnGetTMRaValue.Location = new System.Drawing.Point(27, 37);
            this.btnGetTMRaValue.Name = "btnGetTMRaValue";
            this.btnGetTMRaValue.Size = new System.Drawing.Size(129, 37);
            this.btnGetTMRaValue.TabIndex = 0;
            this.btnGetTMRaValue.Text = "TMRa-Wert lesen (1x)";
            this.btnGetTMRaValue.UseVisualStyleBackColor = true;
            this.btnGetTMRaValue.Click += new System.EventHandler(this.btnGetTMRaValue_Click);
            // 
            // gbxInformation
            // 
            this.gbxInformation.Controls.Add(this.gbxTMRa);
            this.gbxInformation.Controls.Add(this.gbxKennlinie);
            this.gbxInformation.Location = new System.Drawing.Point(12, 12);
            this.gbxInformation.Name = "gbxInformation";
            this.gbxInformation.Size = new System.Drawing.Size(573, 547);
            this.gbxInformation.TabIndex = 1;
            this.gbxInformation.TabStop = false;
            this.gbxInformation.Text = "INFORMATION";
            // 
            // gbxTMRa
            // 
            this.gbxTMRa.Controls.Add(this.btnResetMinMax);
            this.gbxTMRa.Controls.Add(this.lblTMRaMinValueLabel);
            this.gbxTMRa.Controls.Add(this.lblTMRaMaxValueLabel);
            this.gbxTMRa.Controls.Add(this.lblTMRaValueMin);
            this.gbxTMRa.Controls.Add(this.lblTMRaValueMax);
            this.gbxTMRa.Controls.Add(this.tbxTMRaMindAenderung);
            this.gbxTMRa.Controls.Add(this.label1);
            this.gbxTMRa.Controls.Add(this.tbxMaxRegelSchritte);
            this.gbxTMRa.Controls.Add(this.lblMaxRegelSchritte);
            this.gbxTMRa.Controls.Add(this.lblTMRaValue);
            this.gbxTMRa.Controls.Add(this.tbxStepsPerCycle);
            this.gbxTMRa.Controls.Add(this.tbxTMRaSoll);
            this.gbxTMRa.Controls.Add(this.lblStepsPerCycle);
            this.gbxTMRa.Controls.Add(this.lblTMRaSoll);
            this.gbxTMRa.Controls.Add(this.lblTMRaValueLabel);
            this.gbxTMRa.Location = new System.Drawing.Point(6, 24);
            this.gbxTMRa.Name = "gbxTMRa";
            this.gbxTMRa.Size = new System.Drawing.Size(552, 260);
            this.gbxTMRa.TabIndex = 17;
            this.gbxTMRa.TabStop = false;
            this.gbxTMRa.Text = "TMRanalog";
            // 
            // btnResetMinMax
            // 
            this.btnResetMinMax.Location = new System.Drawing.Point(394, 109);
            this.btnResetMinMax.Name = "btnResetMinMax";
            this.btnResetMinMax.Size = new System.Drawing.Size(151, 38);
            this.btnResetMinMax.TabIndex = 23;
            this.btnResetMinMax.Text = "RESET Min-Max";
            this.btnResetMinMax.UseVisualStyleBackColor = true;
            this.btnResetMinMax.Click += new System.EventHandler(this.btnResetMinMax_Click);
            // 
            // lblTMRaMinValueLabel
            // 
            this.lblTMRaMinValueLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaMinValueLabel.Location = new System.Drawing.Point(371, 75);
            this.lblTMRaMinValueLabel.Name = "lblTMRaMinValueLabel";
            this.lblTMRaMinValueLabel.Size = new System.Drawing.Size(112, 31);
            this.lblTMRaMinValueLabel.TabIndex = 22;
            this.lblTMRaMinValueLabel.Text = "TMRa-Min-Wert:";
            this.lblTMRaMinValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTMRaMaxValueLabel
            // 
            this.lblTMRaMaxValueLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaMaxValueLabel.Location = new System.Drawing.Point(373, 24);
            this.lblTMRaMaxValueLabel.Name = "lblTMRaMaxValueLabel";
            this.lblTMRaMaxValueLabel.Size = new System.Drawing.Size(112, 31);
            this.lblTMRaMaxValueLabel.TabIndex = 21;
            this.lblTMRaMaxValueLabel.Text = "TMRa-Max-Wert:";
            this.lblTMRaMaxValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTMRaValueMin
            // 
            this.lblTMRaValueMin.BackColor = System.Drawing.Color.Yellow;
            this.lblTMRaValueMin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaValueMin.ForeColor = System.Drawing.Color.Green;
            this.lblTMRaValueMin.Location = new System.Drawing.Point(486, 72);
            this.lblTMRaValueMin.Name = "lblTMRaValueMin";
            this.lblTMRaValueMin.Size = new System.Drawing.Size(60, 31);
            this.lblTMRaValueMin.TabIndex = 20;
            this.lblTMRaValueMin.Text = "----";
            this.lblTMRaValueMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTMRaValueMax
            // 
            this.lblTMRaValueMax.BackColor = System.Drawing.Color.Yellow;
            this.lblTMRaValueMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaValueMax.ForeColor = System.Drawing.Color.Green;
            this.lblTMRaValueMax.Location = new System.Drawing.Point(486, 19);
            this.lblTMRaValueMax.Name = "lblTMRaValueMax";
            this.lblTMRaValueMax.Size = new System.Drawing.Size(60, 31);
            this.lblTMRaValueMax.TabIndex = 19;
            this.lblTMRaValueMax.Text = "----";
            this.lblTMRaValueMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxTMRaMindAenderung
            // 
            this.tbxTMRaMindAenderung.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxTMRaMindAenderung.Location = new System.Drawing.Point(171, 122);
            this.tbxTMRaMindAenderung.Name = "tbxTMRaMindAenderung";
            this.tbxTMRaMindAenderung.Size = new System.Drawing.Size(170, 26);
            this.tbxTMRaMindAenderung.TabIndex = 18;
            this.tbxTMRaMindAenderung.Text = "2";
            this.tbxTMRaMindAenderung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 40);
            this.label1.TabIndex = 17;
            this.label1.Text = "mind. Änderung:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxMaxRegelSchritte
            // 
            this.tbxMaxRegelSchritte.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxMaxRegelSchritte.Location = new System.Drawing.Point(171, 224);
            this.tbxMaxRegelSchritte.Name = "tbxMaxRegelSchritte";
            this.tbxMaxRegelSchritte.Size = new System.Drawing.Size(170, 26);
            this.tbxMaxRegelSchritte.TabIndex = 16;
            this.tbxMaxRegelSchritte.Text = "8000";
            this.tbxMaxRegelSchritte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxRegelSchritte
            // 
            this.lblMaxRegelSchritte.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxRegelSchritte.Location = new System.Drawing.Point(16, 209);
            this.lblMaxRegelSchritte.Name = "lblMaxRegelSchritte";
            this.lblMaxRegelSchritte.Size = new System.Drawing.Size(150, 40);
            this.lblMaxRegelSchritte.TabIndex = 15;
            this.lblMaxRegelSchritte.Text = "max. Regelschritte:";
            this.lblMaxRegelSchritte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTMRaValue
            // 
            this.lblTMRaValue.BackColor = System.Drawing.Color.Yellow;
            this.lblTMRaValue.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaValue.ForeColor = System.Drawing.Color.Green;
            this.lblTMRaValue.Location = new System.Drawing.Point(171, 18);
            this.lblTMRaValue.Name = "lblTMRaValue";
            this.lblTMRaValue.Size = new System.Drawing.Size(170, 40);
            this.lblTMRaValue.TabIndex = 14;
            this.lblTMRaValue.Text = "----";
            this.lblTMRaValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxStepsPerCycle
            // 
            this.tbxStepsPerCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxStepsPerCycle.Location = new System.Drawing.Point(171, 176);
            this.tbxStepsPerCycle.Name = "tbxStepsPerCycle";
            this.tbxStepsPerCycle.Size = new System.Drawing.Size(170, 26);
            this.tbxStepsPerCycle.TabIndex = 13;
            this.tbxStepsPerCycle.Text = "4";
            this.tbxStepsPerCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxTMRaSoll
            // 
            this.tbxTMRaSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxTMRaSoll.Location = new System.Drawing.Point(171, 72);
            this.tbxTMRaSoll.Name = "tbxTMRaSoll";
            this.tbxTMRaSoll.Size = new System.Drawing.Size(170, 26);
            this.tbxTMRaSoll.TabIndex = 12;
            this.tbxTMRaSoll.Text = "511";
            this.tbxTMRaSoll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStepsPerCycle
            // 
            this.lblStepsPerCycle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepsPerCycle.Location = new System.Drawing.Point(15, 159);
            this.lblStepsPerCycle.Name = "lblStepsPerCycle";
            this.lblStepsPerCycle.Size = new System.Drawing.Size(150, 40);
            this.lblStepsPerCycle.TabIndex = 11;
            this.lblStepsPerCycle.Text = "Schritte pro Zyklus:";
            this.lblStepsPerCycle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTMRaSoll
            // 
            this.lblTMRaSoll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaSoll.Location = new System.Drawing.Point(15, 59);
            this.lblTMRaSoll.Name = "lblTMRaSoll";
            this.lblTMRaSoll.Size = new System.Drawing.Size(150, 40);
            this.lblTMRaSoll.TabIndex = 10;
            this.lblTMRaSoll.Text = "TMRa-Soll:";
            this.lblTMRaSoll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTMRaValueLabel
            // 
            this.lblTMRaValueLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMRaValueLabel.Location = new System.Drawing.Point(15, 19);
            this.lblTMRaValueLabel.Name = "lblTMRaValueLabel";
            this.lblTMRaValueLabel.Size = new System.Drawing.Size(150, 40);
            this.lblTMRaValueLabel.TabIndex = 9;
            this.lblTMRaValueLabel.Text = "TMRa-Wert:";
            this.lblTMRaValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbxKennlinie
            // 
            this.gbxKennlinie.Controls.Add(this.lblWegProTMRa);
            this.gbxKennlinie.Controls.Add(this.tbxWegProTMRa);
            this.gbxKennlinie.Controls.Add(this.lblVorschub);
            this.gbxKennlinie.Controls.Add(this.tbxVorschub);
            this.gbxKennlinie.Controls.Add(this.gbxRichtung);
            this.gbxKennlinie.Controls.Add(this.gbxAchse);
            this.gbxKennlinie.Controls.Add(this.lblStrecke);
            this.gbxKennlinie.Controls.Add(this.tbxStrecke);
            this.gbxKennlinie.Controls.Add(this.tbxAbstand);
            this.gbxKennlinie.Controls.Add(this.lblAbstand);
            this.gbxKennlinie.Location = new System.Drawing.Point(6, 290);
            this.gbxKennlinie.Name = "gbxKennlinie";
            this.gbxKennlinie.Size = new System.Drawing.Size(552, 247);
            this.gbxKennlinie.TabIndex = 16;
            this.gbxKennlinie.TabStop = false;
            this.gbxKennlinie.Text = "KENNLINIE";
            // 
            // lblWegProTMRa
            // 
            this.lblWegProTMRa.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWegProTMRa.Location = new System.Drawing.Point(8, 170);
            this.lblWegProTMRa.Name = "lblWegProTMRa";
            this.lblWegProTMRa.Size = new System.Drawing.Size(150, 50);
            this.lblWegProTMRa.TabIndex = 28;
            this.lblWegProTMRa.Text = "Weg pro TMRa-Inkrement";
            this.lblWegProTMRa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxWegProTMRa
            // 
            this.tbxWegProTMRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxWegProTMRa.Location = new System.Drawing.Point(164, 182);
            this.tbxWegProTMRa.Name = "tbxWegProTMRa";
            this.tbxWegProTMRa.Size = new System.Drawing.Size(170, 26);
            this.tbxWegProTMRa.TabIndex = 27;
            this.tbxWegProTMRa.Text = "0.01";
            this.tbxWegProTMRa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxWegProTMRa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxWegProTMRa_KeyDown);
            this.tbxWegProTMRa.Leave += new System.EventHandler(this.tbxTMRa_Leave);
            // 
            // lblVorschub
            // 
            this.lblVorschub.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVorschub.Location = new System.Drawing.Point(8, 120);
            this.lblVorschub.Name = "lblVorschub";
            this.lblVorschub.Size = new System.Drawing.Size(150, 50);
            this.lblVorschub.TabIndex = 26;
            this.lblVorschub.Text = "Vorschub [*0.1mm/s]:";
            this.lblVorschub.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxVorschub
            // 
            this.tbxVorschub.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxVorschub.Location = new System.Drawing.Point(164, 132);
            this.tbxVorschub.Name = "tbxVorschub";
            this.tbxVorschub.Size = new System.Drawing.Size(170, 26);
            this.tbxVorschub.TabIndex = 25;
            this.tbxVorschub.Text = "25";
            this.tbxVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbxRichtung
            // 
            this.gbxRichtung.Controls.Add(this.rbtZumES);
            this.gbxRichtung.Controls.Add(this.rbtVomES);
            this.gbxRichtung.Location = new System.Drawing.Point(399, 139);
            this.gbxRichtung.Name = "gbxRichtung";
            this.gbxRichtung.Size = new System.Drawing.Size(108, 89);
            this.gbxRichtung.TabIndex = 24;
            this.gbxRichtung.TabStop = false;
            this.gbxRichtung.Text = "RICHTUNG";
            // 
            // rbtZumES
            // 
            this.rbtZumES.AutoSize = true;
            this.rbtZumES.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtZumES.Location = new System.Drawing.Point(7, 51);
            this.rbtZumES.Name = "rbtZumES";
            this.rbtZumES.Size = new System.Drawing.Size(77, 20);
            this.rbtZumES.TabIndex = 1;
            this.rbtZumES.Text = "zum ES";
            this.rbtZumES.UseVisualStyleBackColor = true;
            // 
            // rbtVomES
            // 
            this.rbtVomES.AutoSize = true;
            this.rbtVomES.Checked = true;
            this.rbtVomES.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtVomES.Location = new System.Drawing.Point(7, 19);
            this.rbtVomES.Name = "rbtVomES";
            this.rbtVomES.Size = new System.Drawing.Size(79, 20);
            this.rbtVomES.TabIndex = 0;
            this.rbtVomES.TabStop = true;
            this.rbtVomES.Text = "vom ES";
            this.rbtVomES.UseVisualStyleBackColor = true;
            // 
            // gbxAchse
            // 
            this.gbxAchse.Controls.Add(this.rbtZ);
            this.gbxAchse.Controls.Add(this.rbtY);
            this.gbxAchse.Controls.Add(this.rbtX);
            this.gbxAchse.Location = new System.Drawing.Point(399, 19);
            this.gbxAchse.Name = "gbxAchse";
            this.gbxAchse.Size = new System.Drawing.Size(108, 114);
            this.gbxAchse.TabIndex = 23;
            this.gbxAchse.TabStop = false;
            this.gbxAchse.Text = "ACHSE";
            // 
            // rbtZ
            // 
            this.rbtZ.AutoSize = true;
            this.rbtZ.Checked = true;
            this.rbtZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtZ.Location = new System.Drawing.Point(7, 73);
            this.rbtZ.Name = "rbtZ";
            this.rbtZ.Size = new System.Drawing.Size(94, 24);
            this.rbtZ.TabIndex = 21;
            this.rbtZ.TabStop = true;
            this.rbtZ.Text = "Z-Achse";
            this.rbtZ.UseVisualStyleBackColor = true;
            // 
            // rbtY
            // 
            this.rbtY.AutoSize = true;
            this.rbtY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtY.Location = new System.Drawing.Point(7, 45);
            this.rbtY.Name = "rbtY";
            this.rbtY.Size = new System.Drawing.Size(95, 24);
            this.rbtY.TabIndex = 20;
            this.rbtY.Text = "Y-Achse";
            this.rbtY.UseVisualStyleBackColor = true;
            // 
            // rbtX
            // 
            this.rbtX.AutoSize = true;
            this.rbtX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtX.Location = new System.Drawing.Point(7, 17);
            this.rbtX.Name = "rbtX";
            this.rbtX.Size = new System.Drawing.Size(95, 24);
            this.rbtX.TabIndex = 19;
            this.rbtX.Text = "X-Achse";
            this.rbtX.UseVisualStyleBackColor = true;
            // 
            // lblStrecke
            // 
            this.lblStrecke.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrecke.Location = new System.Drawing.Point(8, 70);
            this.lblStrecke.Name = "lblStrecke";
            this.lblStrecke.Size = new System.Drawing.Size(150, 50);
            this.lblStrecke.TabIndex = 22;
            this.lblStrecke.Text = "Messstrecke [mm]:";
            this.lblStrecke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxStrecke
            // 
            this.tbxStrecke.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxStrecke.Location = new System.Drawing.Point(164, 82);
            this.tbxStrecke.Name = "tbxStrecke";
            this.tbxStrecke.Size = new System.Drawing.Size(170, 26);
            this.tbxStrecke.TabIndex = 21;
            this.tbxStrecke.Text = "10";
            this.tbxStrecke.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxAbstand
            // 
            this.tbxAbstand.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxAbstand.Location = new System.Drawing.Point(164, 26);
            this.tbxAbstand.Name = "tbxAbstand";
            this.tbxAbstand.Size = new System.Drawing.Size(170, 26);
            this.tbxAbstand.TabIndex = 20;
            this.tbxAbstand.Text = "1";
            this.tbxAbstand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAbstand
            // 
            this.lblAbstand.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbstand.Location = new System.Drawing.Point(8, 14);
            this.lblAbstand.Name = "lblAbstand";
            this.lblAbstand.Size = new System.Drawing.Size(150, 50);
            this.lblAbstand.TabIndex = 19;
            this.lblAbstand.Text = "Abstand \r\nMesspunkte [mm]:";
            this.lblAbstand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbxAllgemein
            // 
            this.gbxAllgemein.Location = new System.Drawing.Point(12, 565);
            this.gbxAllgemein.Name = "gbxAllgemein";
            this.gbxAllgemein.Size = new System.Drawing.Size(760, 92);
            this.gbxAllgemein.TabIndex = 2;
            this.gbxAllgemein.TabStop = false;
            this.gbxAllgemein.Text = "ALLGEMEIN";
            // 
            // tmrTMRa
            // 
            this.tmrTMRa.Interval = 250;
            this.tmrTMRa.Tick += new System.EventHandler(this.tmrTMRa_Tick);
            // 
            // frmTMRanalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 667);
            this.Controls.Add(this.gbxAllgemein);
            this.Controls.Add(this.gbxInformation);
            this.Controls.Add(this.gbxBedienung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTMRanalog";
            this.ShowIcon = false;
            this.Text = "TMRanalog";
            this.Load += new System.EventHandler(this.frmTMRanalog_Load);
            this.gbxBedienung.ResumeLayout(false);
            this.gbxInformation.ResumeLayout(false);
            this.gbxTMRa.ResumeLayout(false);
            this.gbxTMRa.PerformLayout();
            this.gbxKennlinie.ResumeLayout(false);
            this.gbxKennlinie.PerformLayout();
            this.gbxRichtung.ResumeLayout(false);
            this.gbxRichtung.PerformLayout();
            this.gbxAchse.ResumeLayout(false);
            this.gbxAchse.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void frmTMRanalog_Load(object sender, EventArgs e)
        {
            // Captured once so that tmpColor holds a real colour even before the timer is first
            // started.
            tmpColor = btnTimerTMRaValue.BackColor;
            // Invariant culture keeps the decimal point independent of the Windows regional
            // setting.
            tbxWegProTMRa.Text = DAT.A.TMRaWegProTMRaWert.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Reads the sensor once and shows the result in the large value label.
        /// </summary>
        private void btnGetTMRaValue_Click(object sender, EventArgs e)
        {
            // The groupboxes stay locked while the blocking device read runs, so no second command
            // can be started from this form during the read.
            EnableGroupboxes(false);

            string tmpString = "";

            tmpString += HoleTMRaWert();

            EnableGroupboxes(true);

            // The label shows either the number or the failure text, and SetzeMaxMin ignores the
            // failure text.
            lblTMRaValue.Text = tmpString;

            SetzeMaxMin(tmpString);
        }

        /// <summary>
        /// Parses the same string that the label shows, so min and max always match displayed
        /// readings. For example, readings 500, 480 and 520 give 500/500, then a minimum of 480,
        /// then a maximum of 520.
        /// </summary>
        private void SetzeMaxMin(string msg)
        {
            int tmpInt;

            // Text that is not an integer, such as "no value received" after a read error, leaves
            // min and max unchanged.
            if (!int.TryParse(msg, out tmpInt))
                return;

            // The comparisons use <= and >=, so the first valid reading sets both min and max. Min
            // starts at 1024, above any reading in the range 0 to 1023, and max starts at 0.
            if (tmpInt <= TMRaMinValue)
                TMRaMinValue = tmpInt;

            if (tmpInt >= TMRaMaxValue)
                TMRaMaxValue = tmpInt;

            // Both labels are rewritten only after a valid integer, so a failed read keeps the
            // previous min and max visible.
            lblTMRaValueMax.Text = TMRaMaxValue.ToString();
            lblTMRaValueMin.Text = TMRaMinValue.ToString();

            // Update repaints at once, because the click and timer handlers run on the UI thread
            // and the labels would otherwise wait for the next idle repaint.
            this.Update();
        }

        /// <summary>
        /// The three top-level groupboxes are set in one chained assignment. Disabling a GroupBox
        /// also disables all the controls inside it, including the timer button.
        /// </summary>
        private void EnableGroupboxes(bool enabled)
        {
            gbxBedienung.Enabled = gbxInformation.Enabled = gbxAllgemein.Enabled = enabled;		
        }

        /// <summary>
        /// Returns the reading as text, or "no value received" when ErrorCode is non-zero. The
        /// shared ErrorCode field is overwritten by every device call.
        /// </summary>
        private string HoleTMRaWert()
        {
            // This text is returned unchanged when the device call sets a non-zero ErrorCode.
            string TMRaValueAsString = "no value received";
            int tmpTMRaValue = -99;

            // TMRa-Wert holen
            tmpTMRaValue = myOutCOM.GetTMRaValue(ref ErrorCode);

            if(ErrorCode==0)
            {
                TMRaValueAsString = tmpTMRaValue.ToString();
            }

            return TMRaValueAsString;
        }

        /// <summary>
        /// Copies the step width and the maximum number of control steps into DAT.A, then calls the
        /// device's approach routine with those same values while the form is locked.
        /// </summary>
        private void btnAntasten_Click(object sender, EventArgs e)
        {
            EnableGroupboxes(false);

            // Steps, maximale Regelschritte holen
            DAT.A.TMRaSchrittWeiteProZyklus = mySU.StringToInt32(tbxStepsPerCycle.Text);
            DAT.A.TMRaMaxRegelSchritte = mySU.StringToInt32(tbxMaxRegelSchritte.Text);

            // Antasten
            myOutCOM.TMRaAntasten(DAT.A.TMRaSchrittWeiteProZyklus, 
                DAT.A.TMRaMaxRegelSchritte, out ErrorCode);

            EnableGroupboxes(true);
        }

        /// <summary>
        /// Passes the key event to IgnoriereAusserZahl with the same argument as
        /// tbxWegProTMRa_KeyDown.
        /// </summary>
        private void tbxTMRa_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// StringToInt32 converts the text first, so the range check applies to the converted
        /// number rather than to the raw text.
        /// </summary>
        private bool CheckValueTMRa(TextBox tbx, int min, int max)
        {
            // Converts the text with StringToInt32 and tests it against the inclusive bounds. With
            // min 1 and max 8, the value 8 passes and 9 fails.
            bool flag = false;
            int tmp;

            tmp = mySU.StringToInt32(tbx.Text);

            if(min <= tmp &&  tmp <= max)
            {
                flag = true;
            }
            else
            {
                MessageBox.Show("Eingabe ausserhalb zulässiger Bereich (" + min.ToString() + " - "
                    + max.ToString() + ")");
                // Returning focus and selecting the text lets the user type a replacement at once.
                tbx.Focus();
                tbx.SelectAll();
            }

            return flag;

        }

        /// <summary>
        /// Double version of the range check with inclusive bounds. For the increment box, 0.01
        /// passes the range 0.0000001 to 0.1 and 0.2 fails.
        /// </summary>
        private bool CheckValueTMRa(TextBox tbx, double min, double max)
        {
            bool flag = false;
            double tmp;

            tmp = mySU.StringToDouble(tbx.Text);

            if(min <= tmp &&  tmp <= max)
            {
                flag = true;
            }
            else
            {
                // DoubleInString7 formats both bounds for the message.
                MessageBox.Show("Eingabe ausserhalb des zulässigen Bereiches (" + KOSY_UTILS.StringUtils.DoubleInString7(min) + " - "
                    + KOSY_UTILS.StringUtils.DoubleInString7(max) + ")" );
                tbx.Focus();
                tbx.SelectAll();
            }

            return flag;
        }

        /// <summary>
        /// Chooses a range from the leaving box's Name and checks its text against that range.
        /// </summary>
        private void tbxTMRa_Leave(object sender, EventArgs e)
        {
            string senderName = "";
            double min = 0;
            // This default range applies to any text box whose name matches none of the cases
            // below.
            double max = 1010;

            // Senders that are not TextBoxes are ignored, and no check runs for them.
            if(sender is TextBox)
            {
                senderName = (sender as TextBox).Name;

                // The case labels are matched against the control's Name property, so renaming a
                // text box silently falls through to the default range 0 to 1010.
                switch (senderName)
                {
                    case "tbxTMRaSoll":
                        min = 0;
                        max = 1023;
                        break;

                    case "tbxMindAenderung":
                        min = 1;
                        max = 1023;
                        break;

                    case "tbxStepsPerCycle":
                        
                        min = 1;
                        max = 8;
                        break;

                    case "tbxMaxRegelSchritte":

                        min = 1;
                        max = 8000;
                        break;

                    // Both distances are limited by the Y travel, whichever axis is measured.
                    case "tbxAbstand":
                        min = 0.001;
                        max = DAT.A.PosMaxY;
                        break;

                    case "tbxStrecke":
                        min = 0.001;
                        max = DAT.A.PosMaxY;
                        break;
                   
                    // This range applies to the increment box, which is the box wired to this
                    // handler in InitializeComponent.
                    case "tbxWegProTMRa":
                        min = 0.0000001;
                        max = 0.1;
                        break;

                    default:
                        break;
                }

                // A value out of range only shows a message and returns focus to the box; the
                // value is not reset.
                CheckValueTMRa(sender as TextBox,min,max);
            
            }

        }

        /// <summary>
        /// Copies the same two control settings into DAT.A as btnAntasten_Click, then calls the
        /// device's release routine.
        /// </summary>
        private void btnLoesen_Click(object sender, EventArgs e)
        {
            // Steps, maximale Regelschritte holen
            DAT.A.TMRaSchrittWeiteProZyklus = mySU.StringToInt32(tbxStepsPerCycle.Text);
            DAT.A.TMRaMaxRegelSchritte = mySU.StringToInt32(tbxMaxRegelSchritte.Text);

            // Lösen
            myOutCOM.TMRaLoesen(DAT.A.TMRaSchrittWeiteProZyklus, DAT.A.TMRaMaxRegelSchritte, out ErrorCode);

            // HandleStep follows the move so that its result is processed with the same ErrorCode.
            myOutCOM.HandleStep(ref ErrorCode);

            EnableGroupboxes(true);
        }

        /// <summary>
        /// Records a curve. It reads the sensor at the start position, then moves one spacing at a
        /// time along the chosen axis. After each move it reads the position and the sensor value
        /// and rewrites kennlinie.csv in the application's start folder.
        /// </summary>
        private void btnKennlinie_Click(object sender, EventArgs e)
        {
            double abstand = 0;
            double strecke = 0;

            // Number of moves, derived from distance and spacing below.
            int counter = 0; // zählt Anzahl Messpunkte

            // Also gives the row numbers: the start row is 0 and each move adds one.
            int messpunkt = 0; // aktueller Messpunkt
            int tmRaWert = -1; // letzter TMRa-Wert
            // Set by UGerade. A non-zero value ends the loop.
            int fehlerFahrt = 0; // Fehler der letzten Fahrt

            string ausgabeString = "";
            string ueberschrift = "Messwert-Nr.;";

            // The axis codes 1, 2 and 4 are passed unchanged to UGerade; only the matching one of
            // x, y and z is non-zero.
            int Achse = 4; // Default: Z-Achse auswählen
            double x = 0; // X-Wert
            double y = 0;
            double z = 0;

            string position = "";

            // jetzt gehts los :) 
            // erstmal Information sperren
            EnableGroupboxes(false);

            abstand = mySU.StringToDouble(tbxAbstand.Text);
            strecke = mySU.StringToDouble(tbxStrecke.Text);

            // Both values must be positive. Otherwise the division has no meaning, so nothing is
            // moved or written and the form is only unlocked again.
            if (strecke > 0 && abstand > 0)
            {
                // Number of moves, rounded to the nearest whole step: for example, 10 mm at 1 mm
                // spacing gives 10 moves and 11 rows including the start row; 10 mm at 3 mm
                // spacing gives 3 moves.
                counter = Convert.ToInt32(strecke / abstand);

                // Writes the feed text straight into the shared DAT.A.LowSpeed before the first
                // move, and the value stays there after the curve ends.
                mySU.StringToDouble(tbxVorschub.Text, ref DAT.A.LowSpeed);

                // The first row is recorded at the start position before any move, numbered 0.
                tmRaWert = myOutCOM.GetTMRaValue(ref ErrorCode);

                if (rbtX.Checked)
                {
                    Achse = 1;
                    x = abstand;
                    ueberschrift += "X-Position (absolut)";
                    position = DAT.A.PosIstX.ToString();
                }
                else if (rbtY.Checked)
                {
                    Achse = 2;
                    y = abstand;
                    ueberschrift += "Y-Position (absolut)";
                    position = DAT.A.PosIstY.ToString();
                }
                else
                {
                    Achse = 4;
                    z = abstand;
                    ueberschrift += "Z-Position (absolut)";
                    position = DAT.A.PosIstZ.ToString();
                }

                // "zum ES" inverts the single non-zero offset, so every relative move steps the
                // same distance in the opposite direction.
                if (rbtZumES.Checked)
                {
                    x = -x;
                    y = -y;
                    z = -z;
                }

                // Columns are separated by semicolons: point number, absolute position of the
                // chosen axis, and sensor value. A row reads, for example, 3;12.5;511.
                ausgabeString = ueberschrift + ";TMRa-Wert\n\r";

                ausgabeString += messpunkt + ";" + position + ";" + tmRaWert + "\r\n";

                messpunkt = 0;

                // Each move is relative by one spacing along the chosen axis. The position and
                // sensor value are read after the move finishes.
                for (messpunkt = 0; messpunkt < counter; messpunkt++)
                {
                    // Passes the axis code and the signed offsets, and fehlerFahrt receives the
                    // result of the move.
                    myMoveKosy.UGerade(Achse, 1, 1, x, y, z, 0, out fehlerFahrt);

                    tmRaWert = myOutCOM.GetTMRaValue(ref ErrorCode);

                    if (rbtX.Checked)
                        position = DAT.A.PosIstX.ToString();
                    else if (rbtY.Checked)
                        position = DAT.A.PosIstY.ToString();
                    else
                        position = DAT.A.PosIstZ.ToString();

                    // The row number is messpunkt + 1 because the start row is 0. With 10 moves
                    // the rows run from 1 to 10.
                    ausgabeString += System.Convert.ToString(messpunkt + 1) + ";"
                                  + position + ";" + tmRaWert;

                    // The whole accumulated text is written again for every measuring point, so
                    // the file always holds a complete curve up to the last point taken, even if
                    // the loop stops early on an error.
                    StreamWriter sw = new StreamWriter(Path.Combine(Application.StartupPath, "kennlinie.csv"));

                    // The row terminator is appended before writing, so every rewrite ends with a
                    // complete line.
                    ausgabeString += "\r\n";

                    // Opening StreamWriter on a path replaces any existing file, so a previous
                    // kennlinie.csv is overwritten at the first measuring point.
                    sw.Write(ausgabeString);

                    // Close flushes the text and releases the file before the next move starts.
                    sw.Close();

                    // The check comes after the write, so the row of the failing step is still in
                    // the file. A failed move or sensor read ends the curve.
                    if (fehlerFahrt != 0 || ErrorCode != 0)
                        break;

                }

            } // if (strecke>0 && abstand>0)

            // Runs whether or not the curve was recorded, so the form is unlocked again even after
            // invalid input.
            EnableGroupboxes(true); // Information freigeben

        }

        /// <summary>
        /// Parses the setpoint and the two control settings into DAT.A, then has the device drive
        /// until the sensor reaches the setpoint.
        /// </summary>
        private void btnTMRaSollAnfahren_Click(object sender, EventArgs e)
        {
            DAT.A.TMRaSoll = mySU.StringToInt32(tbxTMRaSoll.Text);

            DAT.A.TMRaSchrittWeiteProZyklus = mySU.StringToInt32(tbxStepsPerCycle.Text);
            DAT.A.TMRaMaxRegelSchritte = mySU.StringToInt32(tbxMaxRegelSchritte.Text);

            myOutCOM.TMRaFahreBisSollWert(DAT.A.TMRaSoll, 
                                          DAT.A.TMRaSchrittWeiteProZyklus, DAT.A.TMRaMaxRegelSchritte, 
                                          out ErrorCode);

            // As with the release, HandleStep receives the ErrorCode that the move left behind.
            myOutCOM.HandleStep(ref ErrorCode);

            EnableGroupboxes(true);
        }

        private void btnTMRaParameterSetzen_Click(object sender, EventArgs e)
        {
            // Only stores the values in DAT.A; SendTMRaParameter takes them from there rather than
            // from arguments. The order of these assignments before the send is required.
            DAT.A.TMRaSoll = mySU.StringToInt32(tbxTMRaSoll.Text);

            DAT.A.TMRaSchrittWeiteProZyklus = mySU.StringToInt32(tbxStepsPerCycle.Text);
            DAT.A.TMRaMindAenderung = mySU.StringToInt32(tbxTMRaMindAenderung.Text);

            // Unlike the other device buttons, this handler does not change the groupboxes'
            // Enabled state.
            myOutCOM.SendTMRaParameter(out ErrorCode);
        }

        /// <summary>
        /// Runs every 250 ms on the UI thread. A slow device read delays the next tick instead of
        /// overlapping it.
        /// </summary>
        private void tmrTMRa_Tick(object sender, EventArgs e)
        {
            // Follows the same read path as the one-shot button but does not lock the groupboxes,
            // so the timer button stays usable to stop polling.
            string tmpString = "";

            tmpString += HoleTMRaWert();

            lblTMRaValue.Text = tmpString;

            SetzeMaxMin(tmpString);

            // SetzeMaxMin repaints only after a valid reading, so this call also shows the failure
            // text at once.
            this.Update();
        }

        /// <summary>
        /// Toggles polling on or off and switches the button's highlight to match.
        /// </summary>
        private void btnTimerTMRaValue_Click(object sender, EventArgs e)
        {
            // Stopping restores the colour saved when polling started.
            if (timerruns)
            {
                timerruns = false;
                this.tmrTMRa.Stop();
                btnTimerTMRaValue.BackColor = tmpColor;
                
            }
            else
            {
                // The current colour is saved before highlighting, so stopping the timer restores
                // the button's previous look.
                tmpColor = btnTimerTMRaValue.BackColor;

                timerruns = true;
                this.tmrTMRa.Start();
                btnTimerTMRaValue.BackColor = Color.Yellow;

            }

            // While the timer polls the sensor, every other device action and the curve settings
            // are locked, so no command overlaps a timer read.
            gbxKennlinie.Enabled = btnGetTMRaValue.Enabled = btnTMRaParameterSetzen.Enabled = btnAntasten.Enabled 
                                    = btnLoesen.Enabled = btnTMRaSollAnfahren.Enabled = btnKennlinie.Enabled = !timerruns; // Kennlinie auch einbeziehen ;)

        }

        private void btnResetMinMax_Click(object sender, EventArgs e)
        {
            // These are the same starting values as at form creation, so the next valid reading
            // sets both min and max again.
            TMRaMaxValue = 0;
            TMRaMinValue = 1024;

            // The labels return to the same placeholder they show at form creation.
            lblTMRaValueMax.Text = "----";
            lblTMRaValueMin.Text = "----";

            this.Update();
        }

        /// <summary>
        /// Filters keys for the increment box. The Leave handler on the same box then checks the
        /// range of the finished entry.
        /// </summary>
        private void tbxWegProTMRa_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

    }
}
