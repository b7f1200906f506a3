namespace nccad
{
    partial class frmSelectFolderDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectFolderDialog));
            this.gbx01 = new System.Windows.Forms.GroupBox();
            this.btn01 = new System.Windows.Forms.Button();
            this.lbl01 = new System.Windows.Forms.Label();
            this.gbx02 = new System.Windows.Forms.GroupBox();
            this.btn02 = new System.Windows.Forms.Button();
            this.lbl02 = new System.Windows.Forms.Label();
            this.gbx03 = new System.Windows.Forms.GroupBox();
            this.btn03 = new System.Windows.Forms.Button();
            this.lbl03 = new System.Windows.Forms.Label();
            this.btnSaveFolders = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdFilesFolders = new System.Windows.Forms.FolderBrowserDialog();
            this.gbx05 = new System.Windows.Forms.GroupBox();
            this.btn05 = new System.Windows.Forms.Button();
            this.lbl05 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbx04 = new System.Windows.Forms.GroupBox();
            this.btn04 = new System.Windows.Forms.Button();
            this.lbl04 = new System.Windows.Forms.Label();
            this.gbx06 = new System.Windows.Forms.GroupBox();
            this.btn06 = new System.Windows.Forms.Button();
            this.lbl06 = new System.Windows.Forms.Label();
            this.gbx07 = new System.Windows.Forms.GroupBox();
            this.btn07 = new System.Windows.Forms.Button();
            this.lbl07 = new System.Windows.Forms.Label();
            this.gbx08 = new System.Windows.Forms.GroupBox();
            this.btn08 = new System.Windows.Forms.Button();
            this.lbl08 = new System.Windows.Forms.Label();
            this.gbx09 = new System.Windows.Forms.GroupBox();
            this.btn09 = new System.Windows.Forms.Button();
            this.lbl09 = new System.Windows.Forms.Label();
            this.gbx10 = new System.Windows.Forms.GroupBox();
            this.btn10 = new System.Windows.Forms.Button();
            this.lbl10 = new System.Windows.Forms.Label();
            this.gbx11 = new System.Windows.Forms.GroupBox();
            this.btn11 = new System.Windows.Forms.Button();
            this.lbl11 = new System.Windows.Forms.Label();
            this.gbx12 = new System.Windows.Forms.GroupBox();
            this.btn12 = new System.Windows.Forms.Button();
            this.lbl12 = new System.Windows.Forms.Label();
            this.gbx13 = new System.Windows.Forms.GroupBox();
            this.btn13 = new System.Windows.Forms.Button();
            this.lbl13 = new System.Windows.Forms.Label();
            this.gbx14 = new System.Windows.Forms.GroupBox();
            this.btn14 = new System.Windows.Forms.Button();
            this.lbl14 = new System.Windows.Forms.Label();
            this.gbx15 = new System.Windows.Forms.GroupBox();
            this.btn15 = new System.Windows.Forms.Button();
            this.lbl15 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDefaultPfadeSetzen = new System.Windows.Forms.Button();
            this.gbxUserSettings = new System.Windows.Forms.GroupBox();
            this.cbxUseIndivPathes = new System.Windows.Forms.CheckBox();
            this.gbxPathSettings = new System.Windows.Forms.GroupBox();
            this.gbx01.SuspendLayout();
            this.gbx02.SuspendLayout();
            this.gbx03.SuspendLayout();
            this.gbx05.SuspendLayout();
            this.gbx04.SuspendLayout();
            this.gbx06.SuspendLayout();
            this.gbx07.SuspendLayout();
            this.gbx08.SuspendLayout();
            this.gbx09.SuspendLayout();
            this.gbx10.SuspendLayout();
            this.gbx11.SuspendLayout();
            this.gbx12.SuspendLayout();
            this.gbx13.SuspendLayout();
            this.gbx14.SuspendLayout();
            this.gbx15.SuspendLayout();
            this.gbxUserSettings.SuspendLayout();
            this.gbxPathSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbx01
            // 
            this.gbx01.Controls.Add(this.btn01);
            this.gbx01.Controls.Add(this.lbl01);
            this.gbx01.Location = new System.Drawing.Point(6, 19);
            this.gbx01.Name = "gbx01";
            this.gbx01.Size = new System.Drawing.Size(594, 40);
            this.gbx01.TabIndex = 0;
            this.gbx01.TabStop = false;
            this.gbx01.Text = "CAD-Zeichnungen";
            // 
            // btn01
            // 
            this.btn01.Location = new System.Drawing.Point(498, 12);
            this.btn01.Name = "btn01";
            this.btn01.Size = new System.Drawing.Size(88, 24);
            this.btn01.TabIndex = 1;
            this.btn01.Text = "Ändern...";
            this.btn01.UseVisualStyleBackColor = true;
            this.btn01.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl01
            // 
            this.lbl01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl01.Location = new System.Drawing.Point(8, 17);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(482, 16);
            this.lbl01.TabIndex = 0;
            this.lbl01.Text = "01";
            // 
            // gbx02
            // 
            this.gbx02.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx02.Controls.Add(this.btn02);
            this.gbx02.Controls.Add(this.lbl02);
            this.gbx02.Location = new System.Drawing.Point(6, 59);
            this.gbx02.Name = "gbx02";
            this.gbx02.Size = new System.Drawing.Size(594, 40);
            this.gbx02.TabIndex = 1;
            this.gbx02.TabStop = false;
            this.gbx02.Text = "CNC-Programme";
            // 
            // btn02
            // 
            this.btn02.Location = new System.Drawing.Point(498, 12);
            this.btn02.Name = "btn02";
            this.btn02.Size = new System.Drawing.Size(88, 24);
            this.btn02.TabIndex = 1;
            this.btn02.Text = "Ändern...";
            this.btn02.UseVisualStyleBackColor = true;
            this.btn02.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl02
            // 
            this.lbl02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl02.Location = new System.Drawing.Point(8, 17);
            this.lbl02.Name = "lbl02";
            this.lbl02.Size = new System.Drawing.Size(482, 16);
            this.lbl02.TabIndex = 0;
            this.lbl02.Text = "02";
            // 
            // gbx03
            // 
            this.gbx03.Controls.Add(this.btn03);
            this.gbx03.Controls.Add(this.lbl03);
            this.gbx03.Location = new System.Drawing.Point(6, 99);
            this.gbx03.Name = "gbx03";
            this.gbx03.Size = new System.Drawing.Size(594, 40);
            this.gbx03.TabIndex = 2;
            this.gbx03.TabStop = false;
            this.gbx03.Text = "DXF-Dateien";
            // 
            // btn03
            // 
            this.btn03.Location = new System.Drawing.Point(498, 12);
            this.btn03.Name = "btn03";
            this.btn03.Size = new System.Drawing.Size(88, 24);
            this.btn03.TabIndex = 1;
            this.btn03.Text = "Ändern...";
            this.btn03.UseVisualStyleBackColor = true;
            this.btn03.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl03
            // 
            this.lbl03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl03.Location = new System.Drawing.Point(8, 17);
            this.lbl03.Name = "lbl03";
            this.lbl03.Size = new System.Drawing.Size(482, 16);
            this.lbl03.TabIndex = 0;
            this.lbl03.Text = "03";
            // 
            // btnSaveFolders
            // 
            this.btnSaveFolders.Location = new System.Drawing.Point(114, 640);
            this.btnSaveFolders.Name = "btnSaveFolders";
            this.btnSaveFolders.Size = new System.Drawing.Size(87, 29);
            this.btnSaveFolders.TabIndex = 3;
            this.btnSaveFolders.Text = "Speichern";
            this.btnSaveFolders.UseVisualStyleBackColor = true;
            this.btnSaveFolders.Click += new System.EventHandler(this.btnSaveFolders_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 640);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbx05
            // 
            this.gbx05.Controls.Add(this.btn05);
            this.gbx05.Controls.Add(this.lbl05);
            this.gbx05.Location = new System.Drawing.Point(6, 179);
            this.gbx05.Name = "gbx05";
            this.gbx05.Size = new System.Drawing.Size(594, 40);
            this.gbx05.TabIndex = 5;
            this.gbx05.TabStop = false;
            this.gbx05.Text = "STL-Dateien";
            // 
            // btn05
            // 
            this.btn05.Location = new System.Drawing.Point(498, 12);
            this.btn05.Name = "btn05";
            this.btn05.Size = new System.Drawing.Size(88, 24);
            this.btn05.TabIndex = 1;
            this.btn05.Text = "Ändern...";
            this.btn05.UseVisualStyleBackColor = true;
            this.btn05.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl05
            // 
            this.lbl05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl05.Location = new System.Drawing.Point(8, 17);
            this.lbl05.Name = "lbl05";
            this.lbl05.Size = new System.Drawing.Size(482, 16);
            this.lbl05.TabIndex = 0;
            this.lbl05.Text = "05";
            // 
            // gbx04
            // 
            this.gbx04.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx04.Controls.Add(this.btn04);
            this.gbx04.Controls.Add(this.lbl04);
            this.gbx04.Location = new System.Drawing.Point(6, 139);
            this.gbx04.Name = "gbx04";
            this.gbx04.Size = new System.Drawing.Size(594, 40);
            this.gbx04.TabIndex = 7;
            this.gbx04.TabStop = false;
            this.gbx04.Text = "HPGL-Dateien";
            // 
            // btn04
            // 
            this.btn04.Location = new System.Drawing.Point(498, 12);
            this.btn04.Name = "btn04";
            this.btn04.Size = new System.Drawing.Size(88, 24);
            this.btn04.TabIndex = 1;
            this.btn04.Text = "Ändern...";
            this.btn04.UseVisualStyleBackColor = true;
            this.btn04.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl04
            // 
            this.lbl04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl04.Location = new System.Drawing.Point(8, 17);
            this.lbl04.Name = "lbl04";
            this.lbl04.Size = new System.Drawing.Size(482, 16);
            this.lbl04.TabIndex = 0;
            this.lbl04.Text = "04";
            // 
            // gbx06
            // 
            this.gbx06.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx06.Controls.Add(this.btn06);
            this.gbx06.Controls.Add(this.lbl06);
            this.gbx06.Location = new System.Drawing.Point(6, 219);
            this.gbx06.Name = "gbx06";
            this.gbx06.Size = new System.Drawing.Size(594, 40);
            this.gbx06.TabIndex = 8;
            this.gbx06.TabStop = false;
            this.gbx06.Text = "STL-Dateien";
            // 
            // btn06
            // 
            this.btn06.Location = new System.Drawing.Point(498, 12);
            this.btn06.Name = "btn06";
            this.btn06.Size = new System.Drawing.Size(88, 24);
            this.btn06.TabIndex = 1;
            this.btn06.Text = "Ändern...";
            this.btn06.UseVisualStyleBackColor = true;
            this.btn06.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl06
            // 
            this.lbl06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl06.Location = new System.Drawing.Point(8, 17);
            this.lbl06.Name = "lbl06";
            this.lbl06.Size = new System.Drawing.Size(482, 16);
            this.lbl06.TabIndex = 0;
            this.lbl06.Text = "06";
            // 
            // gbx07
            // 
            this.gbx07.Controls.Add(this.btn07);
            this.gbx07.Controls.Add(this.lbl07);
            this.gbx07.Location = new System.Drawing.Point(6, 259);
            this.gbx07.Name = "gbx07";
            this.gbx07.Size = new System.Drawing.Size(594, 40);
            this.gbx07.TabIndex = 9;
            this.gbx07.TabStop = false;
            this.gbx07.Text = "STL-Dateien";
            // 
            // btn07
            // 
            this.btn07.Location = new System.Drawing.Point(498, 12);
            this.btn07.Name = "btn07";
            this.btn07.Size = new System.Drawing.Size(88, 24);
            this.btn07.TabIndex = 1;
            this.btn07.Text = "Ändern...";
            this.btn07.UseVisualStyleBackColor = true;
            this.btn07.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl07
            // 
            this.lbl07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl07.Location = new System.Drawing.Point(8, 17);
            this.lbl07.Name = "lbl07";
            this.lbl07.Size = new System.Drawing.Size(482, 16);
            this.lbl07.TabIndex = 0;
            this.lbl07.Text = "07";
            // 
            // gbx08
            // 
            this.gbx08.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx08.Controls.Add(this.btn08);
            this.gbx08.Controls.Add(this.lbl08);
            this.gbx08.Location = new System.Drawing.Point(6, 299);
            this.gbx08.Name = "gbx08";
            this.gbx08.Size = new System.Drawing.Size(594, 40);
            this.gbx08.TabIndex = 10;
            this.gbx08.TabStop = false;
            this.gbx08.Text = "STL-Dateien";
            // 
            // btn08
            // 
            this.btn08.Location = new System.Drawing.Point(498, 12);
            this.btn08.Name = "btn08";
            this.btn08.Size = new System.Drawing.Size(88, 24);
            this.btn08.TabIndex = 1;
            this.btn08.Text = "Ändern...";
            this.btn08.UseVisualStyleBackColor = true;
            this.btn08.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl08
            // 
            this.lbl08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl08.Location = new System.Drawing.Point(8, 17);
            this.lbl08.Name = "lbl08";
            this.lbl08.Size = new System.Drawing.Size(482, 16);
            this.lbl08.TabIndex = 0;
            this.lbl08.Text = "08";
            // 
            // gbx09
            // 
            this.gbx09.Controls.Add(this.btn09);
            this.gbx09.Controls.Add(this.lbl09);
            this.gbx09.Location = new System.Drawing.Point(6, 339);
            this.gbx09.Name = "gbx09";
            this.gbx09.Size = new System.Drawing.Size(594, 40);
            this.gbx09.TabIndex = 11;
            this.gbx09.TabStop = false;
            this.gbx09.Text = "Hilfe-Dateien";
            // 
            // btn09
            // 
            this.btn09.Location = new System.Drawing.Point(498, 12);
            this.btn09.Name = "btn09";
            this.btn09.Size = new System.Drawing.Size(88, 24);
            this.btn09.TabIndex = 1;
            this.btn09.Text = "Ändern...";
            this.btn09.UseVisualStyleBackColor = true;
            this.btn09.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl09
            // 
            this.lbl09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl09.Location = new System.Drawing.Point(8, 17);
            this.lbl09.Name = "lbl09";
            this.lbl09.Size = new System.Drawing.Size(482, 16);
            this.lbl09.TabIndex = 0;
            this.lbl09.Text = "09";
            // 
            // gbx10
            // 
            this.gbx10.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx10.Controls.Add(this.btn10);
            this.gbx10.Controls.Add(this.lbl10);
            this.gbx10.Location = new System.Drawing.Point(6, 379);
            this.gbx10.Name = "gbx10";
            this.gbx10.Size = new System.Drawing.Size(594, 40);
            this.gbx10.TabIndex = 12;
            this.gbx10.TabStop = false;
            this.gbx10.Text = "Video";
            // 
            // btn10
            // 
            this.btn10.Location = new System.Drawing.Point(498, 12);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(88, 24);
            this.btn10.TabIndex = 1;
            this.btn10.Text = "Ändern...";
            this.btn10.UseVisualStyleBackColor = true;
            this.btn10.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl10
            // 
            this.lbl10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl10.Location = new System.Drawing.Point(8, 18);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(482, 16);
            this.lbl10.TabIndex = 0;
            this.lbl10.Text = "10";
            // 
            // gbx11
            // 
            this.gbx11.Controls.Add(this.btn11);
            this.gbx11.Controls.Add(this.lbl11);
            this.gbx11.Location = new System.Drawing.Point(6, 419);
            this.gbx11.Name = "gbx11";
            this.gbx11.Size = new System.Drawing.Size(594, 40);
            this.gbx11.TabIndex = 13;
            this.gbx11.TabStop = false;
            this.gbx11.Text = "Ablage Scan-Projekte";
            // 
            // btn11
            // 
            this.btn11.Location = new System.Drawing.Point(498, 12);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(88, 24);
            this.btn11.TabIndex = 1;
            this.btn11.Text = "Ändern...";
            this.btn11.UseVisualStyleBackColor = true;
            this.btn11.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl11
            // 
            this.lbl11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl11.Location = new System.Drawing.Point(8, 17);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(482, 16);
            this.lbl11.TabIndex = 0;
            this.lbl11.Text = "11";
            // 
            // gbx12
            // 
            this.gbx12.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx12.Controls.Add(this.btn12);
            this.gbx12.Controls.Add(this.lbl12);
            this.gbx12.Location = new System.Drawing.Point(6, 459);
            this.gbx12.Name = "gbx12";
            this.gbx12.Size = new System.Drawing.Size(594, 40);
            this.gbx12.TabIndex = 14;
            this.gbx12.TabStop = false;
            this.gbx12.Text = "Werkzeug-Dateien (*.tol)";
            // 
            // btn12
            // 
            this.btn12.Location = new System.Drawing.Point(498, 12);
            this.btn12.Name = "btn12";
            this.btn12.Size = new System.Drawing.Size(88, 24);
            this.btn12.TabIndex = 1;
            this.btn12.Text = "Ändern...";
            this.btn12.UseVisualStyleBackColor = true;
            this.btn12.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl12
            // 
            this.lbl12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl12.Location = new System.Drawing.Point(8, 17);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(482, 16);
            this.lbl12.TabIndex = 0;
            this.lbl12.Text = "12";
            // 
            // gbx13
            // 
            this.gbx13.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx13.Controls.Add(this.btn13);
            this.gbx13.Controls.Add(this.lbl13);
            this.gbx13.Location = new System.Drawing.Point(6, 499);
            this.gbx13.Name = "gbx13";
            this.gbx13.Size = new System.Drawing.Size(594, 40);
            this.gbx13.TabIndex = 16;
            this.gbx13.TabStop = false;
            this.gbx13.Text = "Makros Basic";
            // 
            // btn13
            // 
            this.btn13.Location = new System.Drawing.Point(498, 12);
            this.btn13.Name = "btn13";
            this.btn13.Size = new System.Drawing.Size(88, 24);
            this.btn13.TabIndex = 1;
            this.btn13.Text = "Ändern...";
            this.btn13.UseVisualStyleBackColor = true;
            this.btn13.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl13
            // 
            this.lbl13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl13.Location = new System.Drawing.Point(8, 16);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(482, 16);
            this.lbl13.TabIndex = 0;
            this.lbl13.Text = "13";
            // 
            // gbx14
            // 
            this.gbx14.Controls.Add(this.btn14);
            this.gbx14.Controls.Add(this.lbl14);
            this.gbx14.Location = new System.Drawing.Point(6, 539);
            this.gbx14.Name = "gbx14";
            this.gbx14.Size = new System.Drawing.Size(594, 40);
            this.gbx14.TabIndex = 17;
            this.gbx14.TabStop = false;
            this.gbx14.Text = "Makros Individual";
            // 
            // btn14
            // 
            this.btn14.Location = new System.Drawing.Point(498, 12);
            this.btn14.Name = "btn14";
            this.btn14.Size = new System.Drawing.Size(88, 24);
            this.btn14.TabIndex = 1;
            this.btn14.Text = "Ändern...";
            this.btn14.UseVisualStyleBackColor = true;
            this.btn14.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl14
            // 
            this.lbl14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl14.Location = new System.Drawing.Point(8, 17);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(482, 16);
            this.lbl14.TabIndex = 0;
            this.lbl14.Text = "14";
            // 
            // gbx15
            // 
            this.gbx15.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbx15.Controls.Add(this.btn15);
            this.gbx15.Controls.Add(this.lbl15);
            this.gbx15.Location = new System.Drawing.Point(6, 579);
            this.gbx15.Name = "gbx15";
            this.gbx15.Size = new System.Drawing.Size(594, 40);
            this.gbx15.TabIndex = 18;
            this.gbx15.TabStop = false;
            this.gbx15.Text = "Lizenz-Datei";
            // 
            // btn15
            // 
            this.btn15.Location = new System.Drawing.Point(498, 12);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(88, 24);
            this.btn15.TabIndex = 1;
            this.btn15.Text = "Ändern...";
            this.btn15.UseVisualStyleBackColor = true;
            this.btn15.Click += new System.EventHandler(this.btnArray_Click);
            // 
            // lbl15
            // 
            this.lbl15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl15.Location = new System.Drawing.Point(8, 17);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(482, 16);
            this.lbl15.TabIndex = 0;
            this.lbl15.Text = "15";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 640);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 29);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDefaultPfadeSetzen
            // 
            this.btnDefaultPfadeSetzen.Location = new System.Drawing.Point(170, 13);
            this.btnDefaultPfadeSetzen.Name = "btnDefaultPfadeSetzen";
            this.btnDefaultPfadeSetzen.Size = new System.Drawing.Size(102, 34);
            this.btnDefaultPfadeSetzen.TabIndex = 20;
            this.btnDefaultPfadeSetzen.Text = "Standard-Pfade setzen";
            this.btnDefaultPfadeSetzen.UseVisualStyleBackColor = true;
            this.btnDefaultPfadeSetzen.Click += new System.EventHandler(this.btnDefaultPfadeSetzen_Click);
            // 
            // gbxUserSettings
            // 
            this.gbxUserSettings.Controls.Add(this.cbxUseIndivPathes);
            this.gbxUserSettings.Controls.Add(this.btnDefaultPfadeSetzen);
            this.gbxUserSettings.Location = new System.Drawing.Point(330, 631);
            this.gbxUserSettings.Name = "gbxUserSettings";
            this.gbxUserSettings.Size = new System.Drawing.Size(290, 53);
            this.gbxUserSettings.TabIndex = 21;
            this.gbxUserSettings.TabStop = false;
            this.gbxUserSettings.Text = "Benutzer-Einstellungen";
            // 
            // cbxUseIndivPathes
            // 
            this.cbxUseIndivPathes.Location = new System.Drawing.Point(15, 13);
            this.cbxUseIndivPathes.Name = "cbxUseIndivPathes";
            this.cbxUseIndivPathes.Size = new System.Drawing.Size(124, 34);
            this.cbxUseIndivPathes.TabIndex = 21;
            this.cbxUseIndivPathes.Text = "eigene Pfade\r\nbenutzen";
            this.cbxUseIndivPathes.UseVisualStyleBackColor = true;
            this.cbxUseIndivPathes.CheckedChanged += new System.EventHandler(this.cbxUseIndivPathes_CheckedChanged);
            // 
            // gbxPathSettings
            // 
            this.gbxPathSettings.Controls.Add(this.gbx01);
            this.gbxPathSettings.Controls.Add(this.gbx02);
            this.gbxPathSettings.Controls.Add(this.gbx03);
            this.gbxPathSettings.Controls.Add(this.gbx05);
            this.gbxPathSettings.Controls.Add(this.gbx04);
            this.gbxPathSettings.Controls.Add(this.gbx06);
            this.gbxPathSettings.Controls.Add(this.gbx15);
            this.gbxPathSettings.Controls.Add(this.gbx07);
            this.gbxPathSettings.Controls.Add(this.gbx14);
            this.gbxPathSettings.Controls.Add(this.gbx08);
            this.gbxPathSettings.Controls.Add(this.gbx13);
            this.gbxPathSettings.Controls.Add(this.gbx09);
            this.gbxPathSettings.Controls.Add(this.gbx10);
            this.gbxPathSettings.Controls.Add(this.gbx12);
            this.gbxPathSettings.Controls.Add(this.gbx11);
            this.gbxPathSettings.Location = new System.Drawing.Point(5, 5);
            this.gbxPathSettings.Name = "gbxPathSettings";
            this.gbxPathSettings.Size = new System.Drawing.Size(615, 626);
            this.gbxPathSettings.TabIndex = 22;
            this.gbxPathSettings.TabStop = false;
            this.gbxPathSettings.Text = "Pfad-Einstellungen";
            // 
            // frmSelectFolderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 691);
            this.Controls.Add(this.gbxUserSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveFolders);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxPathSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectFolderDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectFolder";
            this.Load += new System.EventHandler(this.frmSelectFolderDialog_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSelectFolderDialog_Paint);
            this.gbx01.ResumeLayout(false);
            this.gbx02.ResumeLayout(false);
            this.gbx03.ResumeLayout(false);
            this.gbx05.ResumeLayout(false);
            this.gbx04.ResumeLayout(false);
            this.gbx06.ResumeLayout(false);
            this.gbx07.ResumeLayout(false);
            this.gbx08.ResumeLayout(false);
            this.gbx09.ResumeLayout(false);
            this.gbx10.ResumeLayout(false);
            this.gbx11.ResumeLayout(false);
            this.gbx12.ResumeLayout(false);
            this.gbx13.ResumeLayout(false);
            this.gbx14.ResumeLayout(false);
            this.gbx15.ResumeLayout(false);
            this.gbxUserSettings.ResumeLayout(false);
            this.gbxPathSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbx01;
        private System.Windows.Forms.Label lbl01;
        private System.Windows.Forms.Button btn01;
        private System.Windows.Forms.GroupBox gbx02;
        private System.Windows.Forms.Button btn02;
        private System.Windows.Forms.Label lbl02;
        private System.Windows.Forms.GroupBox gbx03;
        private System.Windows.Forms.Button btn03;
        private System.Windows.Forms.Label lbl03;
        private System.Windows.Forms.Button btnSaveFolders;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdFilesFolders;
        private System.Windows.Forms.GroupBox gbx05;
        private System.Windows.Forms.Button btn05;
        private System.Windows.Forms.Label lbl05;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbx04;
        private System.Windows.Forms.Button btn04;
        private System.Windows.Forms.Label lbl04;
        private System.Windows.Forms.GroupBox gbx06;
        private System.Windows.Forms.Button btn06;
        private System.Windows.Forms.Label lbl06;
        private System.Windows.Forms.GroupBox gbx07;
        private System.Windows.Forms.Button btn07;
        private System.Windows.Forms.Label lbl07;
        private System.Windows.Forms.GroupBox gbx08;
        private System.Windows.Forms.Button btn08;
        private System.Windows.Forms.Label lbl08;
        private System.Windows.Forms.GroupBox gbx09;
        private System.Windows.Forms.Button btn09;
        private System.Windows.Forms.Label lbl09;
        private System.Windows.Forms.GroupBox gbx10;
        private System.Windows.Forms.Button btn10;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.GroupBox gbx11;
        private System.Windows.Forms.Button btn11;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.GroupBox gbx12;
        private System.Windows.Forms.Button btn12;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.GroupBox gbx13;
        private System.Windows.Forms.Button btn13;
        private System.Windows.Forms.Label lbl13;
        private System.Windows.Forms.GroupBox gbx14;
        private System.Windows.Forms.Button btn14;
        private System.Windows.Forms.Label lbl14;
        private System.Windows.Forms.GroupBox gbx15;
        private System.Windows.Forms.Button btn15;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDefaultPfadeSetzen;
        private System.Windows.Forms.GroupBox gbxUserSettings;
        private System.Windows.Forms.CheckBox cbxUseIndivPathes;
        private System.Windows.Forms.GroupBox gbxPathSettings;
    }
}
