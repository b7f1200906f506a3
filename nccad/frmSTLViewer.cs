/*
 * Shows the triangle mesh in DAT.A.STLContourBody for the current file DAT.A.FileNr in an OpenGL
 * panel, lets the user turn, shift and zoom it with the mouse, and rebuilds or saves that mesh
 * from a contour count and two lengths typed below the view. Load sets colours, lights and an
 * orthographic projection, and each panel repaint then runs STLViewerScene_Draw. That method reads
 * the rotation, shift and pending-zoom fields, which the mouse handlers set before calling
 * Refresh. The three text boxes only flag an edit; the edit is applied when the pointer leaves the
 * box or Enter is pressed, by writing into DAT.A.M3DCABprojekt and calling generators on
 * frmMaster.mySTL_BE or ContourAndBody. Much of the state is static or lives in DAT.A and
 * frmMaster, so it is shared beyond this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using nccad;
using INTERPRETER;
using OpenGLSharp.SceneGraph;
using OpenGLSharp;
using DAT;
using DEV_UTILS;
using System.IO;
using System.Security.Policy;


namespace nccad
{
    public partial class frmSTLViewer : Form
    {
        public frmSTLViewer()
        {
            InitializeComponent();

            // The wheel handler is attached here because the designer code wires the panel's other
            // mouse events but not MouseWheel.
            STLViewerOpenGLPanel.MouseWheel += STLViewerOPGL_MouseWheelHandler;
        }



        //OPGL--------------------------------------------------------------------------------------
        public static float[] OPGL_LightAmbient=new float[]{0.5f, 0.5f, 0.5f, 1.0f};		// Ambient Light Values
        /// <summary>
        /// The light colours are static, so every viewer instance shares them; the Load handler
        /// overwrites OPGL_LightAmbient before STLViewerOpenGLPanel_Load hands it to the lights.
        /// </summary>
        public static float[] OPGL_LightDiffuse =new float[]{0.25f, 0.25f, 0.25f, 1.0f};		// Diffuse Light Values
        public static float[] OPGL_LightSpecular =new float[]{0.25f, 0.25f, 0.25f, 1.0f};		// Specular Light Values
        public static float[] OPGL_Light_Low       =new float[]{0.15f, 0.15f, 0.15f, 1.0f};
        public static float[] OPGL_Light_Bright     =new float[]{0.5f, 0.5f, 0.5f, 1.0f};
        public static float[] OPGL_Light_SpecularRef=new float[]{0.6f, 0.6f, 0.6f, 1.0f};

        /// <summary>
        /// A fourth component of 1 makes these positional lights. STLViewerOpenGLPanel_Load passes
        /// positions 0, 1 and 2 to GL_LIGHT0 to GL_LIGHT2.
        /// </summary>
        public static float[] OPGL_LightPosition_0=new float[]{150.0f, 350.0f, 1000.0f, 1.0f};
        public static float[] OPGL_LightPosition_1=new float[]{-1000.0f, 150.0f, 1000.0f, 1.0f};
        public static float[] OPGL_LightPosition_2=new float[]{-200.0f, -1000.0f, 200.0f, 1.0f};
        public static float[] OPGL_LightPosition_3=new float[]{-50.0f, -60.0f, -50.0f, 1.0f	};
        public static float[] OPGL_LightPosition_4=new float[]{-100.0f, -500.0f, 0.0f, 1.0f	};

        /// <summary>
        /// These are rotation angles in degrees. STLViewerScene_Draw turns by Rotieren_X about the
        /// vertical y axis and by Rotieren_Y about the x axis, so a horizontal mouse drag spins the
        /// model sideways. Middle-button drags change both values.
        /// </summary>
        public float OPGL_Rotieren_X          =0.0f;
        public float OPGL_Rotieren_Y          =0.0f;
        public float OPGL_Rotieren_Z          =0.0f;
        /// <summary>
        /// This model shift is applied before the rotations in every frame. It is set by Ctrl plus
        /// middle-button drags or by VerschiebungSetzen, and OPGL_MouseFeedBack subtracts it from
        /// unprojected mouse points.
        /// </summary>
        public float OPGL_Verschieben_X       =0.0f;
        public float OPGL_Verschieben_Y       =0.0f;
        public float OPGL_Verschieben_Z       =0.0f;
        /// <summary>
        /// This is a one-shot zoom step for the next frame. The wheel sets it to 0.85 or 1.15, and
        /// STLViewerScene_Draw multiplies it into the modelview matrix and then puts it back to 1.
        /// </summary>
        public static float OPGL_SkalierenSTLViewer       =1.0f;
        /// <summary>
        /// While this is true, the next STLViewerOpenGLPanelResize or VerschiebungSetzen call uses
        /// the OPGL_Panel_*_EXT extents instead of paper or workpiece size. That call then clears
        /// the flag, so it acts only once.
        /// </summary>
        public static bool          OPGL_ZOOMFenster_setzen=false;
        public float         OPGL_Panel_X_min_EXT=0.0f;
        public float         OPGL_Panel_X_max_EXT=0.0f;
        public float         OPGL_Panel_Y_min_EXT=0.0f;
        public float         OPGL_Panel_Y_max_EXT=0.0f;
        public static float       OPGL_Panel_X_min_sk_gr=0.0f;
        public static float       OPGL_Panel_X_max_sk_gr=0.0f;
        public static float       OPGL_Panel_Y_min_sk_gr=0.0f;
        public static float       OPGL_Panel_Y_max_sk_gr=0.0f;

        private double[][] modelMatrix=new double[6][];
        /// <summary>
        /// This holds the last mouse point unprojected with the current matrices, before the model
        /// shift is subtracted; panning compares against it.
        /// </summary>
        public static float OPGL_Mouse_Pos_X_ABS_o_Pan=0.0f;
        public static float OPGL_Mouse_Pos_Y_ABS_o_Pan=0.0f;
        public static float OPGL_Mouse_Pos_Z_ABS_o_Pan=0.0f;
        public static STRUDAT.Strukturen.PUNKT_FLOAT OPGL_Mouseposition= new STRUDAT.Strukturen.PUNKT_FLOAT();
        private float[] OPGL_ColorBackground=new float[]{1.0f,1.0f,1.0f,1.0f};
        private float[] OPGL_ColorObject=new float[]{1.0f,1.0f,1.0f,1.0f};
        /// <summary>
        /// This holds the same mouse point with the model shift subtracted, plus the previous
        /// point, so MouseMove can tell real movement from a repeated event.
        /// </summary>
        private STRUDAT.Strukturen.MOUSEDATA MouseDataSTLViewer=new STRUDAT.Strukturen.MOUSEDATA();

        private static bool OPGL_MouseDown= false;
        /// <summary>
        /// This is true while the middle button is held; MouseMove uses it for rotating or, with
        /// Ctrl held, for panning.
        /// </summary>
        private static bool      MouseRadDown        =false;
        /// <summary>
        /// This is the shifted world point at the moment a button was pressed. Panning measures
        /// from it, so a new drag carries on from the shift already present.
        /// </summary>
        private static float OPGL_Mouse_LastDown_X=0.0f;
        private static float OPGL_Mouse_LastDown_Y=0.0f;
        /// <summary>
        /// This is the pixel position of the last rotation step; each MouseMove turns by the
        /// difference and then updates it.
        /// </summary>
        private static int OPGL_Mouse_LastX=0;
        private static int OPGL_Mouse_LastY=0;
        /// <summary>
        /// The form's KeyDown and KeyUp handlers set this flag. Because KeyPreview is on, they see
        /// the keys even while a text box has focus.
        /// </summary>
        private static bool  ControlKeyOn=false;

        /// <summary>
        /// This is the running product of all applied zoom steps. STLViewerScene_Draw uses it to
        /// keep zooming between 0.05 and 20.
        /// </summary>
        public float Scalefactor = 1.0f;
        /// <summary>
        /// Each flag is set by TextChanged and cleared only after a valid value has been applied,
        /// so leaving an unchanged box does nothing.
        /// </summary>
        private bool AnzahlTextGeaendert = false;
        private bool LaengeYTextGeaendert = false;
        private bool LaengeZTextGeaendert = false;

        /// <summary>
        /// Sets the fixed GL state once: a viewport for the whole panel, identity matrices, depth
        /// testing, three white-grey lights, colour-driven materials and normal rescaling.
        /// STLViewerOpenGLPanelResize later replaces the projection.
        /// </summary>
        public void STLViewerOpenGLPanel_Load()
        {
            SetzeTexte();
            // A zero-height panel is grown to 1 pixel, because the resize code divides by the
            // client height for the aspect ratio.
            if (STLViewerOpenGLPanel.ClientRectangle.Height == 0) STLViewerOpenGLPanel.Height = 1;

            OpenGL.glViewport(0, 0, STLViewerOpenGLPanel.ClientRectangle.Width, STLViewerOpenGLPanel.ClientRectangle.Height);
            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
            OpenGL.glLoadIdentity();
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glLoadIdentity();

            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);


            // The global ambient term stays low so that faces turned away from all three lights
            // are dim but not black.
            OpenGL.glLightModelfv(OpenGL.GL_LIGHT_MODEL_AMBIENT, OPGL_Light_Low);//LightModelAmbient

            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_AMBIENT, OPGL_LightAmbient);		// Setup The Ambient Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_DIFFUSE, OPGL_LightDiffuse);		// Setup The Diffuse Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_SPECULAR, OPGL_LightSpecular);		// Setup The Specular Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT0, OpenGL.GL_POSITION, OPGL_LightPosition_0);	// Position The Light
            OpenGL.glEnable(OpenGL.GL_LIGHT0);							// Enable Light Zero
            //poslight 1
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_AMBIENT, OPGL_LightAmbient);// Setup The Ambient Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_DIFFUSE, OPGL_LightDiffuse);// Setup The Diffuse Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_SPECULAR, OPGL_LightSpecular);// Setup The Specular Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_POSITION, OPGL_LightPosition_1);// Position The Light
            OpenGL.glEnable(OpenGL.GL_LIGHT1);// Enable Light One
            //poslight 2
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_AMBIENT, OPGL_LightAmbient);// Setup The Ambient Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_DIFFUSE, OPGL_LightDiffuse);// Setup The Diffuse Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_SPECULAR, OPGL_LightSpecular);// Setup The Specular Light
            OpenGL.glLightfv(OpenGL.GL_LIGHT2, OpenGL.GL_POSITION, OPGL_LightPosition_2);// Position The Light
            OpenGL.glEnable(OpenGL.GL_LIGHT2);// Enable Light Two

            OpenGL.glEnable(OpenGL.GL_LIGHTING);

            // With GL_COLOR_MATERIAL on, each glColor call sets the ambient and diffuse material
            // of both faces, which is how the mesh colour takes effect under lighting.
            OpenGL.glEnable(OpenGL.GL_COLOR_MATERIAL);
            OpenGL.glColorMaterial(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_AMBIENT_AND_DIFFUSE);
            OpenGL.glMaterialfv(OpenGL.GL_FRONT, OpenGL.GL_SPECULAR, OPGL_Light_SpecularRef);
            OpenGL.glMateriali(OpenGL.GL_FRONT, OpenGL.GL_SHININESS, 128);

            // Zooming uses glScalef, which changes the length of normals; GL_NORMALIZE rescales
            // them so that lighting does not brighten or darken with zoom.
            OpenGL.glEnable(OpenGL.GL_NORMALIZE);
        }

        //draw function
        private void STLViewerOpenGLPanel_OpenGLDraw(object sender, PaintEventArgs e)
        {
            OpenGL.glClear(OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT);
            STLViewerScene_Draw();
        }

        public void STLViewerScene_Draw()
        {
            System.GC.Collect();
            OpenGL.glClearColor(OPGL_ColorBackground[0], OPGL_ColorBackground[1], OPGL_ColorBackground[2], OPGL_ColorBackground[3]);
            OpenGL.glClear(OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT);

            float ScaleLimit1 = 0.05f;
            float ScaleLimit2 = 20;

            // This keeps the zoom product within 0.05 to 20 but always allows a step back toward
            // the range. For example, Scalefactor 0.0523 × 0.85 gives 0.0444. The next test then
            // fails, so no scaling is applied and later 0.85 steps are refused, while a 1.15 step
            // gives 0.0511 and is applied.
            if ((Scalefactor >= ScaleLimit1 || OPGL_SkalierenSTLViewer > 1) && (Scalefactor <= ScaleLimit2 || OPGL_SkalierenSTLViewer < 1))
            {
                Scalefactor *= OPGL_SkalierenSTLViewer;
            }

            // The scale goes onto the current modelview matrix outside any push, so it builds up
            // across frames, and that built-up matrix is the zoom. Shifting by Verschieben plus
            // the mouse point, scaling and shifting back pivots about the point under the cursor,
            // because MouseFeedBack stored that point with the shift removed.
            if (OPGL_SkalierenSTLViewer != 1.0f && (Scalefactor >= ScaleLimit1 && Scalefactor <= ScaleLimit2))
            {
                OpenGL.glTranslatef(OPGL_Verschieben_X, OPGL_Verschieben_Y, OPGL_Verschieben_Z);
                OpenGL.glTranslatef((float)MouseDataSTLViewer.Pos_X, (float)MouseDataSTLViewer.Pos_Y, 0.0f);
                OpenGL.glScalef(OPGL_SkalierenSTLViewer, OPGL_SkalierenSTLViewer, OPGL_SkalierenSTLViewer);
                // The reset happens only inside this branch, so a step that was refused by the
                // limits stays pending until the next wheel event replaces it.
                OPGL_SkalierenSTLViewer = 1.0f;
                OpenGL.glTranslatef(-(float)MouseDataSTLViewer.Pos_X, -(float)MouseDataSTLViewer.Pos_Y, 0.0f);
                OpenGL.glTranslatef(-OPGL_Verschieben_X, -OPGL_Verschieben_Y, -OPGL_Verschieben_Z);

            }

            // ZeichneHintergrund loads identity into the modelview matrix. This push and pop
            // restores the built-up zoom afterwards.
            OpenGL.glPushMatrix();
            ZeichneHintergrund();
            OpenGL.glPopMatrix();

            OpenGL.glPushMatrix();

            // The shift is applied first and the rotations after it, so the model turns about its
            // own origin and the shift then moves the turned result across the view.
            OpenGL.glTranslatef(OPGL_Verschieben_X, OPGL_Verschieben_Y, OPGL_Verschieben_Z);
            OpenGL.glRotatef(OPGL_Rotieren_X, 0.0f, 1.0f, 0.0f);
            OpenGL.glRotatef(OPGL_Rotieren_Y, 1.0f, 0.0f, 0.0f);
            OpenGL.glRotatef(OPGL_Rotieren_Z, 0.0f, 0.0f, 1.0f); // rotation über z-Achse

            OpenGL.glColor3f(1.0f,1.0f,1.0f);
           
            // The axis cross and origin disc are drawn in the same shifted and rotated frame as
            // the mesh, so they move with it.
            DRATAVAN.Basics.Koordinatenkreuz_OPGL_zeichnen(0.0f,0.0f,0.0f,1500, 1500, 1500,true);
            DRATAVAN.Basics.OPGL_Nullpunktscheibe_zeichnen(0f,0f,0f,3f,   1.0f,true,false,true,false,false);
 
            // Blending is enabled only around the mesh; the triangles are sent with the alpha set
            // in OPGL_STLViewerZeichnen.
            OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
            OpenGL.glEnable(OpenGL.GL_BLEND);
            OPGL_STLViewerZeichnen(0.4f, DAT.A.FileNr);
            OpenGL.glDisable(OpenGL.GL_BLEND);

            OpenGL.glPopMatrix();

            OpenGL.glFlush();
            Imports.SwapBuffers(IntPtr.Zero);
        }


        /// <summary>
        /// Draws the mesh only when it has facets and the display flag DAT.A.STLContourBodyAnzeigen
        /// is set. The colour comes from DAT.A.OPGL_ColorSTL with alpha set to 1. Shininess is 80
        /// while the mesh is drawn and 170 afterwards.
        /// </summary>
        public void OPGL_STLViewerZeichnen(float Alpha, int FileNr)
        {
            if (DAT.A.STLContourBody[FileNr].Length > 0 && DAT.A.STLContourBodyAnzeigen)
            {
                OpenGL.glMateriali(OpenGL.GL_FRONT, OpenGL.GL_SHININESS, 80);
                float[] OPGL_ColorSTL = { 0.45f, 0.0f, 0.0f, 1.0f };
                Alpha = 1f;

                OPGL_ColorSTL[0] = DAT.A.OPGL_ColorSTL[0];
                OPGL_ColorSTL[1] = DAT.A.OPGL_ColorSTL[1];
                OPGL_ColorSTL[2] = DAT.A.OPGL_ColorSTL[2];
                OPGL_ColorSTL[3] = Alpha;

                OpenGL.glColor4f(OPGL_ColorSTL[0], OPGL_ColorSTL[1], OPGL_ColorSTL[2], OPGL_ColorSTL[3]);

                STL_Dreiecke_rendern(OPGL_ColorSTL, DAT.A.FileNr);

                OpenGL.glMateriali(OpenGL.GL_FRONT, OpenGL.GL_SHININESS, 170);
            }
        }

        /// <summary>
        /// Sends every facet as one GL_TRIANGLES entry. The normal is set before the three
        /// vertices, so the whole facet shares one facet normal and is shaded flat. The colour is
        /// repeated per facet because colour material reads it for lighting.
        /// </summary>
        public void STL_Dreiecke_rendern(float[] OPGL_ColorSTL, int FileNr)
        {
            OpenGL.glBegin(OpenGL.GL_TRIANGLES);

            for (int i = 0; i < DAT.A.STLContourBody[FileNr].Length; i++)
            {
                OpenGL.glColor4f(OPGL_ColorSTL[0], OPGL_ColorSTL[1], OPGL_ColorSTL[2], OPGL_ColorSTL[3]);
                OpenGL.glNormal3f(DAT.A.STLContourBody[FileNr][i].NV.x, DAT.A.STLContourBody[FileNr][i].NV.y, DAT.A.STLContourBody[FileNr][i].NV.z);
                OpenGL.glVertex3f(DAT.A.STLContourBody[FileNr][i].P1.x, DAT.A.STLContourBody[FileNr][i].P1.y, DAT.A.STLContourBody[FileNr][i].P1.z);
                OpenGL.glVertex3f(DAT.A.STLContourBody[FileNr][i].P2.x, DAT.A.STLContourBody[FileNr][i].P2.y, DAT.A.STLContourBody[FileNr][i].P2.z);
                OpenGL.glVertex3f(DAT.A.STLContourBody[FileNr][i].P3.x, DAT.A.STLContourBody[FileNr][i].P3.y, DAT.A.STLContourBody[FileNr][i].P3.z);
            }
            OpenGL.glEnd();

        }

        /// <summary>
        /// Draws a full-view gradient behind everything. With identity projection and modelview,
        /// the corners −1 and 1 span the whole viewport. With depth testing off, the quad neither
        /// tests nor writes depth, so the model drawn later is never hidden by it.
        /// </summary>
        private void ZeichneHintergrund()
        {
            OpenGL.glDisable(OpenGL.GL_DEPTH_TEST);
            // The projection matrix is pushed and popped here. The modelview matrix is only set to
            // identity and left that way, so callers must save it themselves, as
            // STLViewerScene_Draw does.
            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
            OpenGL.glPushMatrix();
            OpenGL.glLoadIdentity();
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glLoadIdentity();

            OpenGL.glBegin(OpenGL.GL_QUADS);
            OpenGL.glColor3f(0.75f, 0.75f, 0.75f);
            OpenGL.glVertex2f(-1.0f, -1.0f);
            OpenGL.glColor3f(1.0f, 1.0f, 1.0f);
            OpenGL.glVertex2f(1.0f, -1.0f);
            OpenGL.glColor3f(0.5f, 0.6f, 0.6f);
            OpenGL.glVertex2f(1.0f, 1.0f);
            OpenGL.glColor3f(1.0f, 1.0f, 1.0f);
            OpenGL.glVertex2f(-1.0f, 1.0f);

            OpenGL.glEnd();

            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
            OpenGL.glPopMatrix();
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);
        }

        /// <summary>
        /// The order matters: colours and the shared ambient value are set first,
        /// STLViewerOpenGLPanel_Load then passes them to GL, and the resize builds the projection
        /// before the first repaint.
        /// </summary>
        private void frmSTLViewer_Load(object sender, EventArgs e)
        {
            SetzeTexte();

            OPGL_ColorBackground[0] = 128f / 255;
            OPGL_ColorBackground[1] = 128f / 255;
            OPGL_ColorBackground[2] = 1f;
            OPGL_ColorBackground[3] = 1f;

            // OPGL_LightAmbient is static, so this value also changes the array for every other
            // viewer instance.
            OPGL_LightAmbient[0] = 64f / 255;
            OPGL_LightAmbient[1] = 64f / 255;
            OPGL_LightAmbient[2] = 64f / 255;
            OPGL_LightAmbient[3] = 1f;

            OPGL_ColorObject[0] = 1f;
            OPGL_ColorObject[1] = 1f;
            OPGL_ColorObject[2] = 1f;
            OPGL_ColorObject[3] = 1f;

            // The selection colour is stored in DAT.A, where other code reads it.
            DAT.A.OPGL_ColorSelectObject[0] = 1f;
            DAT.A.OPGL_ColorSelectObject[1] = 0f;
            DAT.A.OPGL_ColorSelectObject[2] = 0f;
            DAT.A.OPGL_ColorSelectObject[3] = 1f;

            STLViewerOpenGLPanel_Load();
            STLViewerOpenGLPanel.OpenGL.MakeCurrent();
            STLViewerOpenGLPanelResize();
            STLViewerOpenGLPanel.Refresh();
        }

        private void STLViewerOpenGLPanel_Resize(object sender, EventArgs e)
        {
            STLViewerOpenGLPanelResize();
        }

        /// <summary>
        /// Rebuilds the orthographic projection from the panel size and either the paper size or a
        /// one-time zoom window. It then repaints. Both the panel's Resize and ClientSizeChanged
        /// events and the form's Resize event lead here.
        /// </summary>
        internal void STLViewerOpenGLPanelResize()
        {
            STLViewerOpenGLPanel.OpenGL.MakeCurrent();

            // Without this, a minimised or collapsed panel would give a height of zero and the
            // aspect ratio below would divide by zero.
            if (STLViewerOpenGLPanel.ClientRectangle.Height == 0) STLViewerOpenGLPanel.Height = 1;
            OpenGL.glViewport(0, 0, STLViewerOpenGLPanel.ClientRectangle.Width, STLViewerOpenGLPanel.ClientRectangle.Height);

            // If the modelview matrix is current, as it is when drawing ends, this push and the
            // pop below keep the built-up zoom, even though the code resets the modelview to
            // identity in between.
            OpenGL.glPushMatrix();

            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
            OpenGL.glLoadIdentity();

            float winkel;
            float x_min = 0.0f;
            float y_min = 0.0f;
            float x_max = 0.0f;
            float y_max = 0.0f;

            if (!OPGL_ZOOMFenster_setzen)
            {
                x_min = 0;
                x_max = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Breite;
                y_min = 0;
                y_max = (float)DAT.A.Paper_Data[DAT.A.FileNr].Papier_Hoehe;
            }
            else
            {
                OPGL_ZOOMFenster_setzen = false;
                x_min = OPGL_Panel_X_min_EXT;
                x_max = OPGL_Panel_X_max_EXT;
                y_min = OPGL_Panel_Y_min_EXT;
                y_max = OPGL_Panel_Y_max_EXT;
            }


            // The half-size of the view comes from the larger of the two extents. Both branches
            // give the same absolute half-difference once Math.Abs is applied. For example, paper
            // 200 × 100 gives 100.
            if ((x_max - x_min >= y_max - y_min))
            {
                if (Math.Abs(x_max) >= Math.Abs(x_min))
                {
                    winkel = (x_max - x_min) / 2f;
                }
                else
                {
                    winkel = (x_min - x_max) / 2f;
                }
            }
            else
            {
                if (Math.Abs(y_max) >= Math.Abs(y_min))
                {
                    winkel = (y_max - y_min) / 2f;
                }
                else
                {
                    winkel = (y_min - y_max) / 2f;
                }
            }
            winkel = Math.Abs(winkel);
            // In these operating modes the view is twice as large, so the same paper fills only
            // half of it.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
            {
                winkel *= 2;
            }
            // The x range is scaled by width over height so that a unit keeps the same screen
            // length on both axes. For example, a half-size of 100 on a 400 × 200 panel gives x
            // ±200, y ±100 and depth ±30000.
            OpenGL.glOrtho(-winkel * STLViewerOpenGLPanel.ClientRectangle.Width / STLViewerOpenGLPanel.ClientRectangle.Height,
                                winkel * STLViewerOpenGLPanel.ClientRectangle.Width / STLViewerOpenGLPanel.ClientRectangle.Height,
                                -winkel,
                                 winkel,
                                -300 * winkel,
                                300 * winkel
                                );

            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glLoadIdentity();

            OpenGL.glPopMatrix();

            x_min = 0.0f;
            x_max = 0.0f;
            y_min = 0.0f;
            y_max = 0.0f;
            STLViewerOpenGLPanel.Refresh();
        }


        /// <summary>
        /// Each wheel event sets one step, whatever the size of Delta. Rolling forward gives 0.85,
        /// which shrinks the model, rolling back gives 1.15, and a Delta of zero keeps any pending
        /// step.
        /// </summary>
        private void STLViewerOPGL_MouseWheelHandler(object sender, MouseEventArgs e)
        {
            int nRotationAngle = e.Delta;
            if (nRotationAngle > 0)
            {
                OPGL_SkalierenSTLViewer = 0.85f;
            }
            else if (nRotationAngle < 0)
            {
                OPGL_SkalierenSTLViewer = 1.15f;
            }
            STLViewerOpenGLPanel.Refresh();
        }


        private void STLViewerOpenGLPanel_MouseMove(object sender, MouseEventArgs e)
        {
            MouseDataSTLViewer.Pos_X_Last = MouseDataSTLViewer.Pos_X;
            MouseDataSTLViewer.Pos_Y_Last = MouseDataSTLViewer.Pos_Y;

            // Windows puts y = 0 at the top and OpenGL at the bottom, so the y value is flipped
            // before unprojecting.
            OPGL_MouseFeedBack(e.X, STLViewerOpenGLPanel.Height - e.Y);
            // The view is repainted only when the unprojected point has really changed.
            if (MouseDataSTLViewer.Pos_X == MouseDataSTLViewer.Pos_X_Last && MouseDataSTLViewer.Pos_Y == MouseDataSTLViewer.Pos_Y_Last)
            {

            }
            else
            {
                if (MouseRadDown && ControlKeyOn)
                {
                    // The shift is the current raw point minus the shifted point stored at press
                    // time. For example, with an old shift of 5 and a press at raw 20, LastDown is
                    // 15; moving to raw 23 gives a shift of 8, so the grabbed point follows the
                    // cursor.
                    OPGL_Verschieben_X = OPGL_Mouse_Pos_X_ABS_o_Pan - OPGL_Mouse_LastDown_X;
                    OPGL_Verschieben_Y = OPGL_Mouse_Pos_Y_ABS_o_Pan - OPGL_Mouse_LastDown_Y;
                    STLViewerOpenGLPanel.Refresh();
                }
                else if (MouseRadDown)
                {

                    // Five pixels of drag turn the view by one degree; a 50-pixel drag to the
                    // right adds 10 degrees to Rotieren_X.
                    OPGL_Rotieren_X += (float)((double)(e.X - OPGL_Mouse_LastX) / 5.0);
                    OPGL_Rotieren_Y += (float)((double)(e.Y - OPGL_Mouse_LastY) / 5.0);
                    OPGL_Mouse_LastX = e.X;
                    OPGL_Mouse_LastY = e.Y;
                    STLViewerOpenGLPanel.Refresh();
                }
                else STLViewerOpenGLPanel.Refresh();
            }

        }

        /// <summary>
        /// Converts a window pixel into model coordinates with the projection, modelview and
        /// viewport in effect at this moment. Because the draw code pushes and pops the shift and
        /// rotations, the modelview read here contains only the built-up zoom.
        /// </summary>
        public void OPGL_MouseFeedBack(int X, int Y)
        {

            double[] World_X_f = new double[1];
            double[] World_Y_f = new double[1];
            double[] World_Z_f = new double[1];
            double[] World_xD_f = new double[1];
            double[] World_yD_f = new double[1];
            double[] World_zD_f = new double[1];
            STLViewerOpenGLPanel.OpenGL.MakeCurrent();
            OpenGL.glPushMatrix();
            double[] pjctn = new double[16];
            double[] modelview = new double[16];
            int[] viewport = new int[4];
            OpenGL.glGetDoublev(OpenGL.GL_PROJECTION_MATRIX, pjctn);
            OpenGL.glGetDoublev(OpenGL.GL_MODELVIEW_MATRIX, modelview);
            OpenGL.glGetIntegerv(OpenGL.GL_VIEWPORT, viewport);
            OpenGL.glPopMatrix();
            // A window depth of 0.5 takes the point halfway through the depth range, which is
            // enough in an orthographic view, where x and y do not depend on depth.
            OpenGL.gluUnProject(X, Y, 0.5, modelview, pjctn, viewport, World_X_f, World_Y_f, World_Z_f);
            OPGL_Mouse_Pos_X_ABS_o_Pan = (float)World_X_f[0];
            OPGL_Mouse_Pos_Y_ABS_o_Pan = (float)World_Y_f[0];
            OPGL_Mouse_Pos_Z_ABS_o_Pan = (float)World_Z_f[0];

            // Removing the current shift gives model-relative coordinates. The draw code adds the
            // shift back when it pivots zoom around the cursor.
            World_X_f[0] -= OPGL_Verschieben_X;
            World_Y_f[0] -= OPGL_Verschieben_Y;
            World_Z_f[0] -= OPGL_Verschieben_Z;
            World_xD_f[0] -= OPGL_Verschieben_X;
            World_yD_f[0] -= OPGL_Verschieben_Y;
            World_zD_f[0] -= OPGL_Verschieben_Z;
            MouseDataSTLViewer.Pos_X = World_X_f[0];
            MouseDataSTLViewer.Pos_Y = World_Y_f[0];
            OPGL_Mouseposition.x = (float)World_X_f[0];
            OPGL_Mouseposition.y = (float)World_Y_f[0];
        }

        /// <summary>
        /// Left and middle presses both record the pixel and the shifted world point. Only the
        /// middle button starts the rotating or panning that MouseMove carries out.
        /// </summary>
        private void STLViewerOpenGLPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                OPGL_MouseDown = true;
                OPGL_Mouse_LastX = e.X;
                OPGL_Mouse_LastY = e.Y;
                OPGL_Mouse_LastDown_X = (float)MouseDataSTLViewer.Pos_X;
                OPGL_Mouse_LastDown_Y = (float)MouseDataSTLViewer.Pos_Y;
            }
            else if (e.Button == MouseButtons.Middle)
            {
                OPGL_Mouse_LastX = e.X;
                OPGL_Mouse_LastY = e.Y;
                OPGL_Mouse_LastDown_X = (float)MouseDataSTLViewer.Pos_X;
                OPGL_Mouse_LastDown_Y = (float)MouseDataSTLViewer.Pos_Y;
                MouseRadDown = true;
            }
        }

        /// <summary>
        /// Releasing the middle button ends dragging and then also falls through to clear
        /// OPGL_MouseDown. Any button other than left or middle leaves both flags as they are.
        /// </summary>
        private void STLViewerOpenGLPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                MouseRadDown = false;
            }
            else if (e.Button != MouseButtons.Left)
            {
                return;
            }
            OPGL_MouseDown = false;
        }

        /// <summary>
        /// Closing is turned into hiding, so the form instance and its GL context stay available to
        /// be shown again.
        /// </summary>
        private void frmSTLViewer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Visible = false;
        }

        /// <summary>
        /// Pressing Enter applies the value in the same way as moving the pointer out of the box.
        /// </summary>
        private void txtAnzahlKonturen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtAnzahlKonturenMouseLeave();
            }
        }

        /// <summary>
        /// Saves the current mesh, under the same condition as drawing it, to a file the user
        /// picks. Otherwise a warning box is shown.
        /// </summary>
        private void btnSTLSpeichern_Click(object sender, EventArgs e)
        {
            var Datei = "";
            if (DAT.A.STLContourBody[DAT.A.FileNr].Length > 0 && DAT.A.STLContourBodyAnzeigen)
            {
                SaveFileDialog.InitialDirectory = DAT.A.Pfade.pSTLpfad;
                SaveFileDialog.Filter = Sprache_nccad.TexteNccad.GetText("STL Datei (*.stl)|*.stl");
                SaveFileDialog.Title = Sprache_nccad.TexteNccad.GetText("STL Datei speichern");
                SaveFileDialog.FilterIndex = 1;
                SaveFileDialog.DefaultExt = "stl";
                SaveFileDialog.AddExtension = true;
                SaveFileDialog.OverwritePrompt = true;
                SaveFileDialog.FileName = Sprache_nccad.TexteNccad.GetText(8412); //neue Datei
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Datei = SaveFileDialog.FileName;
                    // The old file is deleted first because FileMode.OpenOrCreate does not
                    // truncate; shorter new content would otherwise leave the tail of the old file
                    // behind.
                    if (File.Exists(Datei))
                    {
                        File.Delete(Datei);
                    }
                    FileStream Fs = new FileStream(Datei, FileMode.OpenOrCreate, FileAccess.Write);
                    StreamWriter Sw = new StreamWriter(Fs);
                    // frmMaster.mySTL_BE writes the facets into the writer. Then one empty line is
                    // added, and the writer and stream are flushed and closed.
                    frmMaster.mySTL_BE.STLSpeichern(DAT.A.STLContourBody[DAT.A.FileNr], Sw);
                    Sw.WriteLine("");

                    Sw.Flush();
                    Sw.Close();
                    Fs.Close();
                }
            }
            else
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10220), "STL", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shows or hides each input box together with its label. The unit label is shown whenever
        /// either length box is visible.
        /// </summary>
        private void FelderSichtbar(bool sichtbarAnzahl, bool sichtbarLaengeY, bool sichtbarLaengeZ)
        {
            if (sichtbarAnzahl)
            {
                txtAnzahlKonturen.Visible = true;
                lblAnzahlKonturen.Visible = true;
            }
            else
            {
                txtAnzahlKonturen.Visible = false;
                lblAnzahlKonturen.Visible = false;
            }

            if (sichtbarLaengeY)
            {
                txtLaengeY.Visible = true;
                lblLaengeY.Visible = true;
            }
            else
            {
                txtLaengeY.Visible = false;
                lblLaengeY.Visible = false;
            }

            if (sichtbarLaengeZ)
            {
                txtLaengeZ.Visible = true;
                lblLaengeZ.Visible = true;
            }
            else
            {
                txtLaengeZ.Visible = false;
                lblLaengeZ.Visible = false;
            }

            if (sichtbarLaengeZ || sichtbarLaengeY)
            {
                lblUnit.Visible = true;
            }
            else
            {
                lblUnit.Visible = false;
            }

        }

        /// <summary>
        /// Applies the contour count only after the text changed, on leaving the field or pressing
        /// Enter. The flag stays set if the value is not positive, so the next leave tries again.
        /// Empty or non-numeric text is ignored.
        /// </summary>
        private void txtAnzahlKonturenMouseLeave()
        {
            // The edit is applied only if the text changed since the last successful apply.
            if (AnzahlTextGeaendert)
            {
                int anzahl;
                if (int.TryParse(txtAnzahlKonturen.Text, out anzahl) && anzahl > 0)
                {
                    DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen = Convert.ToInt32(txtAnzahlKonturen.Text);

                    // In versions 0 and 2 the count is capped at DAT.A.MaxAnzahlKonturen. Writing
                    // the cap back into the box raises TextChanged, but the flag is cleared at the
                    // end of this method anyway.
                    if (DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen > DAT.A.MaxAnzahlKonturen && (DAT.A.NCCADVERSION == 0 || DAT.A.NCCADVERSION == 2))
                    {
                        DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen = DAT.A.MaxAnzahlKonturen;
                        txtAnzahlKonturen.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen.ToString();

                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText(10460), Sprache_nccad.TexteNccad.GetText(4562), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Which branch runs depends on the Typ of the first CAD element of the current
                    // file; type 6 rebuilds the mesh here from frmMaster's polygon points.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 6)//3D Objekte
                    {

                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 3)// Rotationssymetrischer Körper
                        {
                            // DAT.A.Konturen is resized to one row per contour, and each row holds
                            // frmMaster.AnzahlStuetzpunkte points.
                            Array.Resize(ref DAT.A.Konturen, DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen);
                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                Array.Resize(ref DAT.A.Konturen[i], frmMaster.AnzahlStuetzpunkte);
                            }
                            // Each contour is a copy of the polygon at an equal angle step. For
                            // example, 360 contours give steps of 1°, and 4 contours give 0°, 90°,
                            // 180° and 270°.
                            frmMaster.Winkel = 360f / DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen;
                            frmMaster.Winkel1 = 0;
                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                for (int j = 0; j < frmMaster.AnzahlStuetzpunkte; j++)
                                {
                                    DAT.A.Konturen[i][j].x = (float)frmMaster.Stuetzpunkte_Polygon[j].X;
                                    DAT.A.Konturen[i][j].y = (float)frmMaster.Stuetzpunkte_Polygon[j].Y;
                                    DAT.A.Konturen[i][j].Winkel = frmMaster.Winkel1;
                                    DAT.A.Konturen[i][j].gefunden = true;

                                }
                                frmMaster.Winkel1 += frmMaster.Winkel;
                            }

                            frmMaster.mySTL_BE.STL_erstellen(DAT.A.Konturen, DAT.A.FileNr);
                            STLViewerOpenGLPanel.Refresh();
                        }
                    }
                    else//STL Objekte
                    {
                        // For other CAD types, ContourAndBody rebuilds the rotational body.
                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 3)
                        {
                            ContourAndBody.RotSymKoerperGen();
                        }
                    }


                    AnzahlTextGeaendert = false;
                }
            }
        }

        private void txtAnzahlKonturen_MouseLeave(object sender, EventArgs e)
        {
            txtAnzahlKonturenMouseLeave();
        }

        private void frmSTLViewer_Resize(object sender, EventArgs e)
        {
            STLViewerOpenGLPanelResize();
        }

        private void txtAnzahlKonturen_TextChanged(object sender, EventArgs e)
        {
            AnzahlTextGeaendert = true;
        }

        private void txtLaengeY_TextChanged(object sender, EventArgs e)
        {
            LaengeYTextGeaendert = true;
        }

        private void txtLaengeY_MouseLeave(object sender, EventArgs e)
        {
            txtLaengeYMouseLeave();
        }

        /// <summary>
        /// Same pattern as the contour count, for the Y length. The parse uses the invariant
        /// culture, so the decimal point must be '.'. Text that cannot be parsed is ignored.
        /// </summary>
        private void txtLaengeYMouseLeave()
        {
            // The edit is applied only if the text changed and parses as a positive number;
            // otherwise the flag stays set and the next leave or Enter tries again.
            if (LaengeYTextGeaendert)
            {
                float laengeY;
                if (float.TryParse(txtLaengeY.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out laengeY) && laengeY > 0.0f)
                {
                    // The length is stored before any rebuild, so the generators called below see
                    // the new value.
                    DAT.A.M3DCABprojekt[DAT.A.FileNr].LaengeY = Convert.ToSingle(txtLaengeY.Text, System.Globalization.CultureInfo.InvariantCulture);

                    if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 6)//3D Objekte
                    {
                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 4)//Linearer Ausgangskörper
                        {
                            // A linear body uses a single copy of the polygon at angle 0, so the
                            // contour count is forced to 1 before the mesh is built.
                            DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen = 1;
                            Array.Resize(ref DAT.A.Konturen, DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen);
                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                Array.Resize(ref DAT.A.Konturen[i], frmMaster.AnzahlStuetzpunkte);
                            }

                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                for (int j = 0; j < frmMaster.AnzahlStuetzpunkte; j++)
                                {
                                    DAT.A.Konturen[i][j].x = (float)frmMaster.Stuetzpunkte_Polygon[j].X;
                                    DAT.A.Konturen[i][j].y = (float)frmMaster.Stuetzpunkte_Polygon[j].Y;
                                    DAT.A.Konturen[i][j].Winkel = 0;
                                    DAT.A.Konturen[i][j].gefunden = true;

                                }
                            }

                            frmMaster.mySTL_BE.STL_erstellen_LinearAusgKoerper(DAT.A.Konturen, DAT.A.FileNr);

                            // The display flag is set so that drawing and saving both accept the
                            // new mesh.
                            DAT.A.STLContourBodyAnzeigen = true;
                            frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
                        }
                        else if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 2 && frmMaster.KonturVerfielfachen)
                        {
                            // For Projekttyp 2 with KonturVerfielfachen set, the current contour
                            // count is kept, and every copy gets angle 0 before
                            // STL_erstellen_Oberflaeche builds the surface.
                            Array.Resize(ref DAT.A.Konturen, DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen);
                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                Array.Resize(ref DAT.A.Konturen[i], frmMaster.AnzahlStuetzpunkte);
                            }

                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                for (int j = 0; j < frmMaster.AnzahlStuetzpunkte; j++)
                                {
                                    DAT.A.Konturen[i][j].x = (float)frmMaster.Stuetzpunkte_Polygon[j].X;
                                    DAT.A.Konturen[i][j].y = (float)frmMaster.Stuetzpunkte_Polygon[j].Y;
                                    DAT.A.Konturen[i][j].Winkel = 0;
                                    DAT.A.Konturen[i][j].gefunden = true;

                                }
                            }

                            frmMaster.mySTL_BE.STL_erstellen_Oberflaeche(DAT.A.Konturen, DAT.A.FileNr);

                            DAT.A.STLContourBodyAnzeigen = true;
                            frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
                        }

                    }
                    else//STL Objekte
                    {
                        // For other CAD types, ContourAndBody rebuilds the surface or the linear
                        // body according to Projekttyp.
                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 2)
                        {
                            ContourAndBody.OberflaecheGen();
                        }
                        else if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 4)
                        {
                            ContourAndBody.LinearAusgKoerperGen();
                        }
                    }


                    LaengeYTextGeaendert = false;
                }
            }
        }

        private void txtLaengeY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtLaengeYMouseLeave();
            }
        }

        private void frmSTLViewer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                ControlKeyOn = true;
            }
        }

        private void frmSTLViewer_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyValue 17 is the Control key code in Windows Forms; releasing it ends
            // Ctrl-panning, which KeyDown starts whenever the Control modifier is held.
            if (e.KeyValue == 17)
            {
                ControlKeyOn = false;
            }
        }

        private void txtLaengeZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtLaengeZMouseLeave();
            }
        }

        private void txtLaengeZ_MouseLeave(object sender, EventArgs e)
        {
            txtLaengeZMouseLeave();
        }

        private void txtLaengeZ_TextChanged(object sender, EventArgs e)
        {
            LaengeZTextGeaendert = true;
        }

        /// <summary>
        /// This follows the same flag-and-parse pattern for the Z length. Only Projekttyp 6
        /// triggers a rebuild.
        /// </summary>
        private void txtLaengeZMouseLeave()
        {
            if (LaengeZTextGeaendert)
            {
                float laengeZ;
                if (float.TryParse(txtLaengeZ.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out laengeZ) && laengeZ > 0.0f)
                {
                    DAT.A.M3DCABprojekt[DAT.A.FileNr].LaengeZ = Convert.ToSingle(txtLaengeZ.Text, System.Globalization.CultureInfo.InvariantCulture);

                    if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 6)//3D Objekte
                    {
                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 6)//Randkontur
                        {
                            DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen = 1;
                            Array.Resize(ref DAT.A.Konturen, DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen);
                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                Array.Resize(ref DAT.A.Konturen[i], frmMaster.AnzahlStuetzpunkte);
                            }

                            //Bezugspunkt für Kontur
                            DAT.A.BezugsPunktAktiv = true;
                            // The flag was set just before, so the contour reference point is
                            // always taken from frmMaster.ZeichBezugX and ZeichBezugY here.
                            if (DAT.A.BezugsPunktAktiv)
                            {
                                DAT.A.KonturBezugsPunktX = (float)frmMaster.ZeichBezugX;
                                DAT.A.KonturBezugsPunktY = (float)frmMaster.ZeichBezugY;
                            }
                            else
                            {
                                DAT.A.KonturBezugsPunktX = 0;
                                DAT.A.KonturBezugsPunktY = 0;
                            }

                            for (int i = 0; i < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; i++)
                            {
                                for (int j = 0; j < frmMaster.AnzahlStuetzpunkte; j++)
                                {
                                    DAT.A.Konturen[i][j].x = (float)frmMaster.Stuetzpunkte_Polygon[j].X;
                                    DAT.A.Konturen[i][j].y = (float)frmMaster.Stuetzpunkte_Polygon[j].Y;
                                    DAT.A.Konturen[i][j].gefunden = true;
                                    DAT.A.Konturen[i][j].Winkel = 0;
                                }
                            }

                            // This builds the mesh from one copy of the polygon at angle 0,
                            // together with the stored Z length and reference point.
                            frmMaster.mySTL_BE.STL_erstellen_Randkontur(DAT.A.Konturen, DAT.A.FileNr);


                            DAT.A.STLContourBodyAnzeigen = true;
                            frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();

                        }
                    }
                    else//STL Objekte
                    {
                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 6)
                        {
                            ContourAndBody.RandkonturGen();
                        }
                    }

                    LaengeZTextGeaendert = false;
                }
            }
        }

        /// <summary>
        /// Label and button texts come from the language table by numeric id, replacing the German
        /// designer defaults.
        /// </summary>
        private void SetzeTexte()
        {
            lblAnzahlKonturen.Text = Sprache_nccad.TexteNccad.GetText(10325);
            lblLaengeY.Text = Sprache_nccad.TexteNccad.GetText(8960);
            lblLaengeZ.Text = Sprache_nccad.TexteNccad.GetText(8959);
            btnSTLSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4499);
        }

        /// <summary>
        /// Clears rotation, shift and any pending zoom step. Scalefactor and the zoom already built
        /// into the modelview matrix are left as they are.
        /// </summary>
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

        /// <summary>
        /// Loads the current project's values into the boxes, and then narrows which boxes are
        /// visible and editable by project type. Setting Text raises TextChanged whenever the text
        /// differs, so the next leave or Enter reapplies the value even without an edit.
        /// </summary>
        public void AnzeigeAktualisieren()
        {
            FelderSichtbar(true, true, true);
            txtAnzahlKonturen.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen.ToString();
            txtLaengeY.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].LaengeY.ToString(System.Globalization.CultureInfo.InvariantCulture);
            txtLaengeZ.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].LaengeZ.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The checks run in order and the first match wins; each one looks at the current
            // file's project type or file 0's. Outside operating mode 15, all three boxes stay
            // visible with their earlier Enabled state.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 &&
                (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 1 || DAT.A.M3DCABprojekt[0].Projekttyp == 1))
            {
                FelderSichtbar(true, false, false);

                txtAnzahlKonturen.Enabled = false;
                txtLaengeY.Enabled = false;

            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 &&
                (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 3 || DAT.A.M3DCABprojekt[0].Projekttyp == 3))
            {
                FelderSichtbar(true, false, false);
                txtAnzahlKonturen.Enabled = true;
                txtLaengeY.Enabled = false;

            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 &&
                (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 2 || DAT.A.M3DCABprojekt[0].Projekttyp == 2))
            {
                FelderSichtbar(true, true, false);
                txtAnzahlKonturen.Enabled = false;
                txtLaengeY.Enabled = true;
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 &&
                (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 4 || DAT.A.M3DCABprojekt[0].Projekttyp == 4))
            {
                FelderSichtbar(false, true, false);
                txtAnzahlKonturen.Enabled = false;
                txtLaengeY.Enabled = true;
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15 &&
                (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 6 || DAT.A.M3DCABprojekt[0].Projekttyp == 6))
            {
                FelderSichtbar(false, false, true);
                txtAnzahlKonturen.Enabled = false;
                txtLaengeY.Enabled = false;
                txtLaengeZ.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the shift so that the workpiece's lower-left corner, widened by a 2-unit margin,
        /// lines up with the lower-left corner of the view. A pending zoom window is used instead
        /// of the workpiece extents, once.
        /// </summary>
        public void VerschiebungSetzen()
        {
            float x_min = 0.0f;
            float y_min = 0.0f;
            float x_max = 0.0f;
            float y_max = 0.0f;

            if (!OPGL_ZOOMFenster_setzen)
            {
                x_min = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min - 2;
                x_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max + 2;
                y_min = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min - 2;
                y_max = (float)DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + 2;
            }
            else
            {
                OPGL_ZOOMFenster_setzen = false;
                x_min = OPGL_Panel_X_min_EXT;
                x_max = OPGL_Panel_X_max_EXT;
                y_min = OPGL_Panel_Y_min_EXT;
                y_max = OPGL_Panel_Y_max_EXT;
            }

            STRUDAT.Strukturen.PUNKT Nullpunkt = new STRUDAT.Strukturen.PUNKT();

            double[] World_X_f = new double[1];
            double[] World_Y_f = new double[1];
            double[] World_Z_f = new double[1];

            STLViewerOpenGLPanel.OpenGL.MakeCurrent();

            double[] pjctn = new double[16];
            double[] modelview = new double[16];
            int[] viewport = new int[4];
            OpenGL.glGetDoublev(OpenGL.GL_PROJECTION_MATRIX, pjctn);
            OpenGL.glGetDoublev(OpenGL.GL_MODELVIEW_MATRIX, modelview);
            OpenGL.glGetIntegerv(OpenGL.GL_VIEWPORT, viewport);
            // This unprojects the viewport's lower-left pixel to find the model coordinates
            // currently at that corner.
            OpenGL.gluUnProject((int)(viewport[0]), (int)(viewport[1]), 0.5, modelview, pjctn, viewport, World_X_f, World_Y_f, World_Z_f);

            // Example: the corner unprojects to x = −150 and X_min is 10, so x_min is 8,
            // Nullpunkt.X is 158 and the shift becomes −158.
            Nullpunkt.X = Math.Abs(World_X_f[0]) + x_min;
            Nullpunkt.Y = Math.Abs(World_Y_f[0]) + y_min;

            OPGL_Verschieben_X = -(float)Nullpunkt.X;
            OPGL_Verschieben_Y = -(float)Nullpunkt.Y;

            STLViewerOpenGLPanel.Refresh();
        }
    }
}
