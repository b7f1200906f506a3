namespace nccad
{
	public class frmSTLViewerAbtasten : System.Windows.Forms.Form
	{
        #region "Konstruktor"
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null) {
                components.Dispose();
            }
			base.Dispose(disposing);
        }
		private void InitializeComponent()
		{
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SplitSTLViewer = new System.Windows.Forms.SplitContainer();
            this.STLViewerOpenGLPanel = new OpenGLSharp.SceneGraph.OpenGLPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnSTLSpeichern = new System.Windows.Forms.Button();
            this.SplitSTLViewer.Panel1.SuspendLayout();
            this.SplitSTLViewer.Panel2.SuspendLayout();
            this.SplitSTLViewer.SuspendLayout();
            this.SuspendLayout();
            //
            //SplitSTLViewer
            //
            this.SplitSTLViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitSTLViewer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitSTLViewer.IsSplitterFixed = true;
            this.SplitSTLViewer.Location = new System.Drawing.Point(0, 0);
            this.SplitSTLViewer.Name = "SplitSTLViewer";
            this.SplitSTLViewer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //SplitSTLViewer.Panel1
            //
            this.SplitSTLViewer.Panel1.Controls.Add(this.STLViewerOpenGLPanel);
            //
            //SplitSTLViewer.Panel2
            //
            this.SplitSTLViewer.Panel2.Controls.Add(this.lblUnit);
            this.SplitSTLViewer.Panel2.Controls.Add(this.btnSTLSpeichern);
            this.SplitSTLViewer.Size = new System.Drawing.Size(414, 459);
            this.SplitSTLViewer.SplitterDistance = 416;
            this.SplitSTLViewer.TabIndex = 62;
            //
            //STLViewerOpenGLPanel
            //
            this.STLViewerOpenGLPanel.AutoSelect = true;
            this.STLViewerOpenGLPanel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.STLViewerOpenGLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STLViewerOpenGLPanel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.STLViewerOpenGLPanel.GDIEnabled = false;
            this.STLViewerOpenGLPanel.IsScene = true;
            this.STLViewerOpenGLPanel.Location = new System.Drawing.Point(0, 0);
            this.STLViewerOpenGLPanel.Name = "STLViewerOpenGLPanel";
            this.STLViewerOpenGLPanel.Size = new System.Drawing.Size(414, 416);
            this.STLViewerOpenGLPanel.TabIndex = 48;
            this.STLViewerOpenGLPanel.OpenGLDraw += new System.Windows.Forms.PaintEventHandler(this.STLViewerOpenGLPanel_OpenGLDraw);
            this.STLViewerOpenGLPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.STLViewerOpenGLPanel_MouseMove);
            this.STLViewerOpenGLPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.STLViewerOpenGLPanel_MouseDown);
            this.STLViewerOpenGLPanel.Resize += new System.EventHandler(this.STLViewerOpenGLPanel_Resize);
            this.STLViewerOpenGLPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.STLViewerOpenGLPanel_MouseUp);
            this.STLViewerOpenGLPanel.ClientSizeChanged += new System.EventHandler(this.STLViewerOpenGLPanel_Resize);
            //
            //lblUnit
            //
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblUnit.Location = new System.Drawing.Point(252, 13);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 13);
            this.lblUnit.TabIndex = 72;
            this.lblUnit.Text = "[mm]";
            //
            //btnSTLSpeichern
            //
            this.btnSTLSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSTLSpeichern.Location = new System.Drawing.Point(287, 5);
            this.btnSTLSpeichern.Name = "btnSTLSpeichern";
            this.btnSTLSpeichern.Size = new System.Drawing.Size(122, 29);
            this.btnSTLSpeichern.TabIndex = 69;
            this.btnSTLSpeichern.Text = "STL speichern";
            this.btnSTLSpeichern.UseVisualStyleBackColor = true;
            this.btnSTLSpeichern.Click += new System.EventHandler(this.btnSTLSpeichern_Click);
            //
            //frmSTLViewerAbtasten
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 459);
            this.ControlBox = false;
            this.Controls.Add(this.SplitSTLViewer);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(500, 200);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 663);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(430, 475);
            this.Name = "frmSTLViewerAbtasten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "STL Viewer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSTLViewerAbtasten_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSTLViewerAbtasten_KeyUp);
            this.Resize += new System.EventHandler(this.frmSTLViewerAbtasten_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSTLViewerAbtasten_KeyDown);
            this.SplitSTLViewer.Panel1.ResumeLayout(false);
            this.SplitSTLViewer.Panel2.ResumeLayout(false);
            this.SplitSTLViewer.ResumeLayout(false);
            this.ResumeLayout(false);
		}
        #endregion

        #region "Objekt Deklaration"
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.SplitContainer SplitSTLViewer;
        public OpenGLSharp.SceneGraph.OpenGLPanel STLViewerOpenGLPanel;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Button btnSTLSpeichern;
        #endregion

        #region "Constructor"
        public frmSTLViewerAbtasten()
		{
            this.InitializeComponent();
			//Diese Call is für den Windows Designer erforderlich.

            STLViewerOpenGLPanel.MouseWheel += STLViewerOPGL_MouseWheelHandler;
		}
		#endregion

        #region "Variable Deklaration"
        public float OPGL_Rotieren_X = 0;
        public float OPGL_Rotieren_Y = 0;
        public float OPGL_Rotieren_Z = 0;
        public float OPGL_Verschieben_X = 0;
        public float OPGL_Verschieben_Y = 0;
        public float OPGL_Verschieben_Z = 0;
        private double[][] modelMatrix = new double[6][];
        private float[] OPGL_ColorBackground = { 1, 1, 1, 1 };
        private float[] OPGL_ColorObject = { 1, 1, 1, 1 };
        private STRUDAT.Strukturen.MOUSEDATA MouseDataSTLViewer = new STRUDAT.Strukturen.MOUSEDATA();
        public static float[] OPGL_LightAmbient = { 0.5F, 0.5F, 0.5F, 1 };
        public static float[] OPGL_LightDiffuse = { 0.25F, 0.25F, 0.25F, 1 };
        public static float[] OPGL_LightSpecular = { 0.25F, 0.25F, 0.25F, 1 };
        public static float[] OPGL_Light_Low = { 0.15F, 0.15F, 0.15F, 1 };
        public static float[] OPGL_Light_Bright = { 0.5F, 0.5F, 0.5F, 1 };
        public static float[] OPGL_Light_SpecularRef = { 0.6F, 0.6F, 0.6F, 1 };
        public static float[] OPGL_LightPosition_0 = { 150, 350, 1000, 1 };
        public static float[] OPGL_LightPosition_1 = { -1000, 150, 1000, 1 };
        public static float[] OPGL_LightPosition_2 = { -200, -1000, 200, 1 };
        public static float[] OPGL_LightPosition_3 = { -50, -60, -50, 1 };
        public static float[] OPGL_LightPosition_4 = { -100, -500, 0, 1 };
        public static float OPGL_SkalierenSTLViewer = 1;
        public float Scalefactor = 1;
        public static bool OPGL_ZOOMFenster_setzen = false;
        public static float OPGL_Panel_X_min_sk_gr = 0;
        public float OPGL_Panel_X_min_EXT = 0;
        public static float OPGL_Panel_X_max_sk_gr = 0;
        public float OPGL_Panel_X_max_EXT = 0;
        public static float OPGL_Panel_Y_min_sk_gr = 0;
        public float OPGL_Panel_Y_min_EXT = 0;
        public static float OPGL_Panel_Y_max_sk_gr = 0;
        public float OPGL_Panel_Y_max_EXT = 0;
        public static float OPGL_Mouse_Pos_X_ABS_o_Pan = 0;
        public static float OPGL_Mouse_Pos_Y_ABS_o_Pan = 0;
        public static float OPGL_Mouse_Pos_Z_ABS_o_Pan = 0;
        public static STRUDAT.Strukturen.PUNKT_FLOAT OPGL_Mouseposition = new STRUDAT.Strukturen.PUNKT_FLOAT();
        private static bool OPGL_MouseDown;
        private static bool MouseRadDown;
        private static float OPGL_Mouse_LastDown_X;
        private static float OPGL_Mouse_LastDown_Y;
        private static int OPGL_Mouse_LastX = 0;
        private static int OPGL_Mouse_LastY = 0;
        private bool AnzahlTextGeaendert = false;
        private bool LaengeYTextGeaendert = false;
        private bool LaengeZTextGeaendert = false;
        private static bool ControlKeyOn;
        #endregion

        #region "OpenGL Panel"
        public void STLViewerOpenGLPanel_Load()
        {
            SetzeTexte();
            //OpenGL-Panel initalisieren
            if (this.STLViewerOpenGLPanel.ClientRectangle.Height == 0)
                this.STLViewerOpenGLPanel.Height = 1;
            OpenGLSharp.SceneGraph.OpenGL.glViewport(0, 0, this.STLViewerOpenGLPanel.ClientRectangle.Width, this.STLViewerOpenGLPanel.ClientRectangle.Height);
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION);
            OpenGLSharp.SceneGraph.OpenGL.glLoadIdentity();
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW);
            OpenGLSharp.SceneGraph.OpenGL.glLoadIdentity();

            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_DEPTH_TEST);
            // Lichtquellen
            OpenGLSharp.SceneGraph.OpenGL.glLightModelfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT_MODEL_AMBIENT, OPGL_Light_Low); //Farbige Umgebungsbeleuchtung im Raum - wird an anderen Stellen verrechnet
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT0, OpenGLSharp.SceneGraph.OpenGL.GL_AMBIENT, OPGL_LightAmbient); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT0, OpenGLSharp.SceneGraph.OpenGL.GL_DIFFUSE, OPGL_LightDiffuse); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT0, OpenGLSharp.SceneGraph.OpenGL.GL_SPECULAR, OPGL_LightSpecular); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT0, OpenGLSharp.SceneGraph.OpenGL.GL_POSITION, OPGL_LightPosition_0); // Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT0);

            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT1, OpenGLSharp.SceneGraph.OpenGL.GL_AMBIENT, OPGL_LightAmbient); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT1, OpenGLSharp.SceneGraph.OpenGL.GL_DIFFUSE, OPGL_LightDiffuse); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT1, OpenGLSharp.SceneGraph.OpenGL.GL_SPECULAR, OPGL_LightSpecular); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT1, OpenGLSharp.SceneGraph.OpenGL.GL_POSITION, OPGL_LightPosition_1); // Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT1);

            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT2, OpenGLSharp.SceneGraph.OpenGL.GL_AMBIENT, OPGL_LightAmbient); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT2, OpenGLSharp.SceneGraph.OpenGL.GL_DIFFUSE, OPGL_LightDiffuse); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT2, OpenGLSharp.SceneGraph.OpenGL.GL_SPECULAR, OPGL_LightSpecular); //Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glLightfv(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT2, OpenGLSharp.SceneGraph.OpenGL.GL_POSITION, OPGL_LightPosition_2); // Farbige Lichtquellen?
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHT2);

            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_LIGHTING);
            // Material
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_COLOR_MATERIAL);
            OpenGLSharp.SceneGraph.OpenGL.glColorMaterial(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT_AND_BACK, OpenGLSharp.SceneGraph.OpenGL.GL_AMBIENT_AND_DIFFUSE);
            OpenGLSharp.SceneGraph.OpenGL.glMaterialfv(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SPECULAR, OPGL_Light_SpecularRef); // weisses Specular
            OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 128);
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_NORMALIZE);
        }
        private void STLViewerOpenGLPanel_OpenGLDraw(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            OpenGLSharp.SceneGraph.OpenGL.glClear(OpenGLSharp.SceneGraph.OpenGL.GL_COLOR_BUFFER_BIT | OpenGLSharp.SceneGraph.OpenGL.GL_DEPTH_BUFFER_BIT);
            STLViewerScene_Draw();
        }
        public void STLViewerScene_Draw()
        {
            System.GC.Collect();
            OpenGLSharp.SceneGraph.OpenGL.glClearColor(OPGL_ColorBackground[0], OPGL_ColorBackground[1], OPGL_ColorBackground[2], OPGL_ColorBackground[3]);
            OpenGLSharp.SceneGraph.OpenGL.glClear(OpenGLSharp.SceneGraph.OpenGL.GL_COLOR_BUFFER_BIT | OpenGLSharp.SceneGraph.OpenGL.GL_DEPTH_BUFFER_BIT);
            float Scrollminimum = 0.05f;
            float Scrollmaximum = 20;
            if ((Scalefactor >= Scrollminimum | OPGL_SkalierenSTLViewer > 1) & (Scalefactor <= Scrollmaximum | OPGL_SkalierenSTLViewer < 1)) {
                Scalefactor *= OPGL_SkalierenSTLViewer;
            }
            //Skalieren
            if ((OPGL_SkalierenSTLViewer != 1) & (Scalefactor >= Scrollminimum & Scalefactor <= Scrollmaximum)) {
                //Skalieren in Bezug zur Mausposition
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(OPGL_Verschieben_X, OPGL_Verschieben_Y, OPGL_Verschieben_Z);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)MouseDataSTLViewer.Pos_X, (float)MouseDataSTLViewer.Pos_Y, 0f);
                OpenGLSharp.SceneGraph.OpenGL.glScalef(OPGL_SkalierenSTLViewer, OPGL_SkalierenSTLViewer, OPGL_SkalierenSTLViewer);
                OPGL_SkalierenSTLViewer = 1;
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-(float)MouseDataSTLViewer.Pos_X, -(float)MouseDataSTLViewer.Pos_Y, 0f);
                OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-OPGL_Verschieben_X, -OPGL_Verschieben_Y, -OPGL_Verschieben_Z);
            }

            // Hintergrund
            OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();
            ZeichneHintergrund();
            OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
            //Umgebung
            OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();
            OpenGLSharp.SceneGraph.OpenGL.glTranslatef(OPGL_Verschieben_X, OPGL_Verschieben_Y, OPGL_Verschieben_Z);
            OpenGLSharp.SceneGraph.OpenGL.glRotatef(OPGL_Rotieren_X, 0, 1, 0);
            OpenGLSharp.SceneGraph.OpenGL.glRotatef(OPGL_Rotieren_Y, 1, 0, 0);
            OpenGLSharp.SceneGraph.OpenGL.glRotatef(OPGL_Rotieren_Z, 0, 0, 1);
            //Hintergrund
            OpenGLSharp.SceneGraph.OpenGL.glColor3f(1, 1, 1);

            DRATAVAN.Basics.Koordinatenkreuz_OPGL_zeichnen(0, 0, 0, 1500, 1500, 1500, true);
            DRATAVAN.Basics.OPGL_Nullpunktscheibe_zeichnen(0, 0, 0, 3, 1f, true, false, true, false, false);

			OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA);
			OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND);
			OPGL_STLViewerZeichnen(0.4f, DAT.A.FileNr);
            OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND);
            OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
            OpenGLSharp.SceneGraph.OpenGL.glFlush();
            OpenGLSharp.Imports.SwapBuffers(System.IntPtr.Zero);
        }
        public void OPGL_STLViewerZeichnen(float Alpha, int FileNr)
        {
            if ((DAT.A.STLContourBody[FileNr].Length > 0) && DAT.A.STLContourBodyAnzeigen) {
                OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 80); // Glanzpunkt

                float[] OPGL_ColorSTL = { 0.45f, 0.45f, 0.45f, 1f };
                Alpha = 1;

                OPGL_ColorSTL[0] = DAT.A.OPGL_ColorSTL[0];
				OPGL_ColorSTL[1] = DAT.A.OPGL_ColorSTL[1];
				OPGL_ColorSTL[2] = DAT.A.OPGL_ColorSTL[2];
				OPGL_ColorSTL[3] = Alpha;

                OpenGLSharp.SceneGraph.OpenGL.glColor4f(OPGL_ColorSTL[0], OPGL_ColorSTL[1], OPGL_ColorSTL[2], OPGL_ColorSTL[3]);
                STL_Dreiecke_rendern(OPGL_ColorSTL, DAT.A.FileNr);
                OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 170); // Glanzpunkt
            }
        }
        public void STL_Dreiecke_rendern(float[] OPGL_ColorSTL, int FileNr)
        {
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_TRIANGLES);
            for (int Nr = 0; Nr < DAT.A.STLContourBody[FileNr].Length; Nr++) {
                OpenGLSharp.SceneGraph.OpenGL.glColor4f(OPGL_ColorSTL[0], OPGL_ColorSTL[1], OPGL_ColorSTL[2], OPGL_ColorSTL[3]);
                OpenGLSharp.SceneGraph.OpenGL.glNormal3f(DAT.A.STLContourBody[FileNr][Nr].NV.x, DAT.A.STLContourBody[FileNr][Nr].NV.y, DAT.A.STLContourBody[FileNr][Nr].NV.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STLContourBody[FileNr][Nr].P1.x, DAT.A.STLContourBody[FileNr][Nr].P1.y, DAT.A.STLContourBody[FileNr][Nr].P1.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STLContourBody[FileNr][Nr].P2.x, DAT.A.STLContourBody[FileNr][Nr].P2.y, DAT.A.STLContourBody[FileNr][Nr].P2.z);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(DAT.A.STLContourBody[FileNr][Nr].P3.x, DAT.A.STLContourBody[FileNr][Nr].P3.y, DAT.A.STLContourBody[FileNr][Nr].P3.z);
            }
            OpenGLSharp.SceneGraph.OpenGL.glEnd();
        }
        private void ZeichneHintergrund()
        {
            OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_DEPTH_TEST);
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION);
            OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();
            OpenGLSharp.SceneGraph.OpenGL.glLoadIdentity();
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW);
            OpenGLSharp.SceneGraph.OpenGL.glLoadIdentity();
            OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_QUADS);
            //Untere Linke Ecke
            OpenGLSharp.SceneGraph.OpenGL.glColor3f(0.75f, 0.75f, 0.75f);
            OpenGLSharp.SceneGraph.OpenGL.glVertex2f(-1f, -1f);
            //Untere rechte Ecke
            OpenGLSharp.SceneGraph.OpenGL.glColor3f(1f, 1f, 1f);
            OpenGLSharp.SceneGraph.OpenGL.glVertex2f(1f, -1f);
            //Obere rechte Ecke
            OpenGLSharp.SceneGraph.OpenGL.glColor3f(0.5f, 0.6f, 0.6f);
            OpenGLSharp.SceneGraph.OpenGL.glVertex2f(1f, 1f);
            //Obere linke Ecke
            OpenGLSharp.SceneGraph.OpenGL.glColor3f(1f, 1f, 1f);
            OpenGLSharp.SceneGraph.OpenGL.glVertex2f(-1f, 1f);

            OpenGLSharp.SceneGraph.OpenGL.glEnd();
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION);
            OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW);
            OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_DEPTH_TEST);
        }
        private void frmSTLViewerAbtasten_Load(object sender, System.EventArgs e)
        {
            SetzeTexte();
            //Hintergrundfarbe und Lichtquelle
            OPGL_ColorBackground[0] = 128f / 255f;
            OPGL_ColorBackground[1] = 128f / 255f;
            OPGL_ColorBackground[2] = 255f / 255f;
            OPGL_ColorBackground[3] = 255f / 255f;

            OPGL_LightAmbient[0] = 0.2509804f;
            OPGL_LightAmbient[1] = 0.2509804f;
            OPGL_LightAmbient[2] = 0.2509804f;
            OPGL_LightAmbient[3] = 255f / 255f;

            OPGL_ColorObject[0] = 1;
            OPGL_ColorObject[1] = 1;
            OPGL_ColorObject[2] = 1;
            OPGL_ColorObject[3] = 1;

			DAT.A.OPGL_ColorSelectObject[0] = 1;
			DAT.A.OPGL_ColorSelectObject[1] = 0;
			DAT.A.OPGL_ColorSelectObject[2] = 0;
			DAT.A.OPGL_ColorSelectObject[3] = 1;

            STLViewerOpenGLPanel_Load();
            STLViewerOpenGLPanel.OpenGL.MakeCurrent();
            STLViewerOpenGLPanelResize();
            STLViewerOpenGLPanel.Refresh();
        }
        public void OPGL_Ansicht_zuruecksetzen()
        {
            OPGL_Rotieren_X = 0;
            OPGL_Rotieren_Y = 0;
            OPGL_Rotieren_Z = 0;
            OPGL_Verschieben_X = 0;
            OPGL_Verschieben_Y = 0;
            OPGL_Verschieben_Z = 0;
            OPGL_SkalierenSTLViewer = 1;
        }
        private void STLViewerOpenGLPanel_Resize(object sender, System.EventArgs e)
        {
            STLViewerOpenGLPanelResize();
        }
        internal void STLViewerOpenGLPanelResize()
        {
            this.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
            if (this.STLViewerOpenGLPanel.ClientRectangle.Height == 0)
                this.STLViewerOpenGLPanel.Height = 1;
            OpenGLSharp.SceneGraph.OpenGL.glViewport(0, 0, this.STLViewerOpenGLPanel.ClientRectangle.Width, this.STLViewerOpenGLPanel.ClientRectangle.Height);
            OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION);
            OpenGLSharp.SceneGraph.OpenGL.glLoadIdentity();
            float Groesse = 0;
            float Panel_X_min = 0;
            float Panel_X_max = 0;
            float Panel_Y_min = 0;
            float Panel_Y_max = 0;
            if (!OPGL_ZOOMFenster_setzen) {
                Panel_X_min = 0;
                Panel_X_max = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Breite;
                Panel_Y_min = 0;
                Panel_Y_max = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Hoehe;
            } else {
                OPGL_ZOOMFenster_setzen = false;
                Panel_X_min = OPGL_Panel_X_min_EXT;
                Panel_X_max = OPGL_Panel_X_max_EXT;
                Panel_Y_min = OPGL_Panel_Y_min_EXT;
                Panel_Y_max = OPGL_Panel_Y_max_EXT;

            }
            if ((Panel_X_max - Panel_X_min) >= (Panel_Y_max - Panel_Y_min))
            {
                if (System.Math.Abs(Panel_X_max) >= System.Math.Abs(Panel_X_min)) {
                    Groesse = (Panel_X_max - Panel_X_min) / 2f;
                } else {
                    Groesse = (Panel_X_min - Panel_X_max) / 2f;
                }

            } else {
                if (System.Math.Abs(Panel_Y_max) >= System.Math.Abs(Panel_Y_min)) {
                    Groesse = (Panel_Y_max - Panel_Y_min) / 2f;
                } else {
                    Groesse = (Panel_Y_min - Panel_Y_max) / 2f;
                }
            }
            Groesse = System.Math.Abs(Groesse);
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) {
                Groesse = Groesse * 2f;
            }
            OpenGLSharp.SceneGraph.OpenGL.glOrtho(-Groesse * this.STLViewerOpenGLPanel.ClientRectangle.Width / this.STLViewerOpenGLPanel.ClientRectangle.Height, Groesse * this.STLViewerOpenGLPanel.ClientRectangle.Width / this.STLViewerOpenGLPanel.ClientRectangle.Height, -Groesse, Groesse, -300 * Groesse, 300 * Groesse);
            OpenGLSharp.SceneGraph.OpenGL.glMatrixMode(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW);
            OpenGLSharp.SceneGraph.OpenGL.glLoadIdentity();
            OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
            Panel_X_min = 0;
            Panel_X_max = 0;
            Panel_Y_min = 0;
            Panel_Y_max = 0;

            STLViewerOpenGLPanel.Refresh();
        }
        private void STLViewerOPGL_MouseWheelHandler(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int wheelMovement = e.Delta;
            if (wheelMovement > 0) {
                OPGL_SkalierenSTLViewer = 0.85f;
            } else if (wheelMovement < 0) {
                OPGL_SkalierenSTLViewer = 1.15f;
            }
            STLViewerOpenGLPanel.Refresh();
        }
        private void STLViewerOpenGLPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDataSTLViewer.Pos_X_Last = MouseDataSTLViewer.Pos_X;
            MouseDataSTLViewer.Pos_Y_Last = MouseDataSTLViewer.Pos_Y;
            OPGL_MouseFeedBack(e.X, STLViewerOpenGLPanel.Height - e.Y);
            //Wenn sich die Maus nicht bewegt
            if (MouseDataSTLViewer.Pos_X == MouseDataSTLViewer.Pos_X_Last && MouseDataSTLViewer.Pos_Y == MouseDataSTLViewer.Pos_Y_Last) {

                //wenn der mittlere Button gedrückt ist und zugleich die Taste "Strg"
            } else if (MouseRadDown & ControlKeyOn) {
                OPGL_Verschieben_X = OPGL_Mouse_Pos_X_ABS_o_Pan - OPGL_Mouse_LastDown_X;
                OPGL_Verschieben_Y = OPGL_Mouse_Pos_Y_ABS_o_Pan - OPGL_Mouse_LastDown_Y;
                STLViewerOpenGLPanel.Refresh();
                //Wenn der mittlere Mouse Button gedrückt ist: rotieren
            } else if (MouseRadDown) {
                OPGL_Rotieren_X += (float)(e.X - OPGL_Mouse_LastX) / 5;
                OPGL_Rotieren_Y += (float)(e.Y - OPGL_Mouse_LastY) / 5;
                OPGL_Mouse_LastX = e.X;
                OPGL_Mouse_LastY = e.Y;
                STLViewerOpenGLPanel.Refresh();
            } else {
                STLViewerOpenGLPanel.Refresh();
            }
        }
        public void OPGL_MouseFeedBack(int X, int Y)
        {
            double[] CallbackX = new double[1];
            double[] CallbackY = new double[1];
            double[] CallbackZ = new double[1];
            double[] CallbackX_Pan = new double[1];
            double[] CallbackY_Pan = new double[1];
            double[] CallbackZ_Pan = new double[1];

            this.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
            OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();
            double[] modelMatrix = new double[16];
            double[] projMatrix = new double[16];
            int[] viewPort = new int[4];
            //Holt die aktuellen Werte
            OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW_MATRIX, modelMatrix);
            OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION_MATRIX, projMatrix);
            OpenGLSharp.SceneGraph.OpenGL.glGetIntegerv(OpenGLSharp.SceneGraph.OpenGL.GL_VIEWPORT, viewPort);
            OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
            OpenGLSharp.SceneGraph.OpenGL.gluUnProject(X, Y, 0.5, modelMatrix, projMatrix, viewPort, CallbackX, CallbackY, CallbackZ);

            OPGL_Mouse_Pos_X_ABS_o_Pan = (float)CallbackX[0];
            OPGL_Mouse_Pos_Y_ABS_o_Pan = (float)CallbackY[0];
            OPGL_Mouse_Pos_Z_ABS_o_Pan = (float)CallbackZ[0];
            CallbackX[0] = CallbackX[0] - OPGL_Verschieben_X;
            CallbackY[0] = CallbackY[0] - OPGL_Verschieben_Y;
            CallbackZ[0] = CallbackZ[0] - OPGL_Verschieben_Z;

            CallbackX_Pan[0] = CallbackX_Pan[0] - OPGL_Verschieben_X;
            CallbackY_Pan[0] = CallbackY_Pan[0] - OPGL_Verschieben_Y;
            CallbackZ_Pan[0] = CallbackZ_Pan[0] - OPGL_Verschieben_Z;

            MouseDataSTLViewer.Pos_X = CallbackX[0];
            MouseDataSTLViewer.Pos_Y = CallbackY[0];
            OPGL_Mouseposition.x = (float)CallbackX[0];
            OPGL_Mouseposition.y = (float)CallbackY[0];
        }
        private void STLViewerOpenGLPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //linker Mausbutton
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                OPGL_MouseDown = true;
                OPGL_Mouse_LastX = e.X;
                OPGL_Mouse_LastY = e.Y;
                OPGL_Mouse_LastDown_X = (float)MouseDataSTLViewer.Pos_X;
                OPGL_Mouse_LastDown_Y = (float)MouseDataSTLViewer.Pos_Y;
                //mittlerer Mausbutton
            } else if (e.Button == System.Windows.Forms.MouseButtons.Middle) {
                OPGL_Mouse_LastX = e.X;
                OPGL_Mouse_LastY = e.Y;
                OPGL_Mouse_LastDown_X = (float)MouseDataSTLViewer.Pos_X;
                OPGL_Mouse_LastDown_Y = (float)MouseDataSTLViewer.Pos_Y;
                MouseRadDown = true;
            }
        }
        private void STLViewerOpenGLPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle) {
                MouseRadDown = false;
            } else if (e.Button != System.Windows.Forms.MouseButtons.Left) {
                return;
            }
            OPGL_MouseDown = false;
        }
        #endregion
        #region "Form Steuerung"
        private void frmSTLViewerAbtasten_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //Das Form wird nicht zerstört, es wird nur unsichtbar gemacht
            e.Cancel = true;
            this.Visible = false;
        }

        private void btnSTLSpeichern_Click(object sender, System.EventArgs e)
        {
            string STLPfadName = "";
            if ((DAT.A.STLContourBody[DAT.A.FileNr].Length > 0) && DAT.A.STLContourBodyAnzeigen) {
                SaveFileDialog.InitialDirectory = DAT.A.Pfade.pSTLpfad;
                SaveFileDialog.Filter = Sprache_nccad.TexteNccad.GetText("STL Datei (*.stl)|*.stl");
                SaveFileDialog.Title = Sprache_nccad.TexteNccad.GetText("STL Datei speichern");
                SaveFileDialog.FilterIndex = 1;
                SaveFileDialog.DefaultExt = "stl";
                SaveFileDialog.AddExtension = true;
                SaveFileDialog.OverwritePrompt = true;
                SaveFileDialog.FileName = Sprache_nccad.TexteNccad.GetText(8412);

                if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    STLPfadName = SaveFileDialog.FileName;
                    if (System.IO.File.Exists(STLPfadName))
                        System.IO.File.Delete(STLPfadName);
                    System.IO.FileStream Datei = new System.IO.FileStream(STLPfadName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(Datei);
                    frmMaster.mySTL_BE.STLSpeichern(DAT.A.STLContourBody[DAT.A.FileNr], writer);
                    writer.WriteLine("");
                    writer.Flush();
                    writer.Close();
                    Datei.Close();
                }
            } else {
                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10220), "STL", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

		#endregion

		#region "Bedienoberfläche"
        private void FelderSichtbar(bool sichtbarAnzahl, bool sichtbarLaengeY, bool sichtbarLaengeZ)
        {
            if (sichtbarLaengeZ || sichtbarLaengeY) {
                lblUnit.Visible = true;
            } else {
                lblUnit.Visible = false;
            }
        }
        private void frmSTLViewerAbtasten_Resize(object sender, System.EventArgs e)
        {
            STLViewerOpenGLPanelResize();
        }
        private void txtAnzahlKonturen_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            AnzahlTextGeaendert = true;
        }
        private void txtLaengeY_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            LaengeYTextGeaendert = true;
        }
        public void AnzeigeAktualisieren()
        {

            //Alle Felder anzeigen
            FelderSichtbar(true, true, true);
            //Anpassen der Bezeichnungen
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 && (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 1 || DAT.A.M3DCABprojekt[0].Projekttyp == 1)) {
                FelderSichtbar(true, false, false);
            } else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 && (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 3 || DAT.A.M3DCABprojekt[0].Projekttyp == 3)) {
                FelderSichtbar(true, false, false);
            } else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 && (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 2 || DAT.A.M3DCABprojekt[0].Projekttyp == 2)) {
                FelderSichtbar(true, true, false);
            } else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 && (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 4 || DAT.A.M3DCABprojekt[0].Projekttyp == 4)) {
                FelderSichtbar(false, true, false);
            } else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 && (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 6 || DAT.A.M3DCABprojekt[0].Projekttyp == 6)) {
                FelderSichtbar(false, false, true);
            }
        }
        public void VerschiebungSetzen()
        {
            float Papier_Panel_X_min, Papier_Panel_X_max, Papier_Panel_Y_min, Papier_Panel_Y_max;
            if (!OPGL_ZOOMFenster_setzen) {
                Papier_Panel_X_min = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min - 2;
                Papier_Panel_X_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max + 2;
                Papier_Panel_Y_min = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min - 2;
                Papier_Panel_Y_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + 2;
            } else {
                OPGL_ZOOMFenster_setzen = false;
                Papier_Panel_X_min = OPGL_Panel_X_min_EXT;
                Papier_Panel_X_max = OPGL_Panel_X_max_EXT;
                Papier_Panel_Y_min = OPGL_Panel_Y_min_EXT;
                Papier_Panel_Y_max = OPGL_Panel_Y_max_EXT;
            }
            STRUDAT.Strukturen.PUNKT MittePapier = new STRUDAT.Strukturen.PUNKT();
            double[] CallbackX = new double[1];
            double[] CallbackY = new double[1];
            double[] CallbackZ = new double[1];
            STLViewerOpenGLPanel.OpenGL.MakeCurrent();
            double[] modelMatrix = new double[16];
            double[] projMatrix = new double[16];
            int[] viewPort = new int[4];
            OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW_MATRIX, modelMatrix);
            OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION_MATRIX, projMatrix);
            OpenGLSharp.SceneGraph.OpenGL.glGetIntegerv(OpenGLSharp.SceneGraph.OpenGL.GL_VIEWPORT, viewPort);
            OpenGLSharp.SceneGraph.OpenGL.gluUnProject(viewPort[0], viewPort[1], 0.5, modelMatrix, projMatrix, viewPort, CallbackX, CallbackY, CallbackZ);

            MittePapier.X = System.Math.Abs(CallbackX[0]) + Papier_Panel_X_min;
            MittePapier.Y = System.Math.Abs(CallbackY[0]) + Papier_Panel_Y_min;
            OPGL_Verschieben_X = -(float)MittePapier.X;
            OPGL_Verschieben_Y = -(float)MittePapier.Y;

            STLViewerOpenGLPanel.Refresh();
        }

        private void frmSTLViewerAbtasten_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control) {
				ControlKeyOn = true;
			}
        }
		private void frmSTLViewerAbtasten_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyValue == 17) {
				ControlKeyOn = false;
			}
		}
        private void txtLaengeZ_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            LaengeZTextGeaendert = true;
        }
		private void SetzeTexte()
		{
			btnSTLSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4499);
		}
		#endregion
	}
}
