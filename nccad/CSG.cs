#region Using Directives


using System.Windows.Forms;
using OpenGLSharp.SceneGraph;
using DRATAVAN;

#endregion

namespace nccad
{
    public class CSG
    {
        private struct PRODUKT
        {
            public int targetPrim;
            public bool frontFace;
            public int whichSurface;
            public int numTrimPrims;
        }

        public enum Nachricht { CONTINUE, STOP }

        private struct CAD_DATEN
        {
            public int Typ;
            public float Color_R;
            public float Color_G;
            public float Color_B;
            public float Translate_X;
            public float Translate_Y;
            public float Translate_Z;

        }

        // Defines
        public enum progressEnum { CONTINUE, STOP };

        private static int stenSize;

        private static bool showOnlyCurrent = false;

        private static int curPrim = 0;
        // currently selected primitive
        private static bool showSurfaces = false;
        // control surface display
        public static bool magicTranspHack = false;
        // transparency hack


        private static PRODUKT[] CSG_Tree = new PRODUKT[200];

        private static CAD_DATEN[] CAD_Daten = new CAD_DATEN[200];
        private static int CAD_Count = 0;

        private static int numProducts = 5;

        private static uint sCountMask = 0x1;

        private static int sCountShift = 0;

        private static uint sPMask = 0x1;

        private static int sPShift = 0;



        public static void CSG_rendern()
        {

            // The array is refilled from index 0 on each call, so CAD_Count ends as the index of
            // the last part, here 1.
            CAD_Count = 0;
            CAD_Daten[CAD_Count].Typ = 0;
            CAD_Daten[CAD_Count].Color_R = 0.6f;
            CAD_Daten[CAD_Count].Color_G = 0.1f;
            CAD_Daten[CAD_Count].Color_B = 0.1f;
            CAD_Daten[CAD_Count].Translate_X = 0.0f;
            CAD_Daten[CAD_Count].Translate_Y = 0.0f;
            CAD_Daten[CAD_Count].Translate_Z = 0.0f;


            CAD_Count++;
            CAD_Daten[CAD_Count].Typ = 3;
            CAD_Daten[CAD_Count].Color_R = 0.1f;
            CAD_Daten[CAD_Count].Color_G = 0.7f;
            CAD_Daten[CAD_Count].Color_B = 0.1f;
            CAD_Daten[CAD_Count].Translate_X = 0.0f;
            CAD_Daten[CAD_Count].Translate_Y = 0.0f;
            CAD_Daten[CAD_Count].Translate_Z = -1.5f;





            // init Opengl default general states
            OpenGL.glFrontFace(OpenGL.GL_CCW);					// front face has counter-clockwise vertex ordering

            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);				// enable depth buffering 
            OpenGL.glEnable(OpenGL.GL_CULL_FACE);				// only one visible polygon per pixel, so cull

            // stenSize is the number of stencil bits the set loop in redrawCSG may use.
            stenSize = 8;
            CSG_Tree_calculate();

            redrawCSG();
        }



        public static void drawFace()
        {
        }

        public static void drawBox(int Objektnummer) { }

        public static void drawCylinder(int Objektnummer) { }


        public static void drawCone(int Objektnummer) { }


        public static void drawSphere(int Objektnummer) { }

        public static void drawPrim(int i)
        {
            OpenGL.glPushMatrix();
            OpenGL.glTranslatef(CAD_Daten[i].Translate_X, CAD_Daten[i].Translate_Y, CAD_Daten[i].Translate_Z);
            OpenGL.glColor3f(CAD_Daten[i].Color_R, CAD_Daten[i].Color_G, CAD_Daten[i].Color_B);

            if (CAD_Daten[i].Typ == 0)
                DRATAVAN.Basics.CSGDrawBox(5.0f);
            if (CAD_Daten[i].Typ == 1)
                DRATAVAN.Basics.CSGdrawCylinder(2.0f, 20.0f);
            if (CAD_Daten[i].Typ == 2)
                DRATAVAN.Basics.CSGdrawCylinder(1.0f, 3.0f);
            if (CAD_Daten[i].Typ == 3)
                DRATAVAN.Basics.CSGdrawCylinder(2.0f, 8.0f);



            OpenGL.glPopMatrix();


        }


        /// <summary>
        /// The modelview matrix is pushed first and the projection second; popView undoes them in
        /// reverse order and leaves GL_MODELVIEW as the current mode.
        /// </summary>
        public static void pushOrthoView(float left, float right, float bottom, float top,
                              float znear, float zfar)
        {

            OpenGL.glPushMatrix();
            OpenGL.glLoadIdentity();
            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);
            OpenGL.glPushMatrix();
            OpenGL.glLoadIdentity();
            OpenGL.glOrtho(left, right, bottom, top, znear, zfar);
        }



        public static void popView()
        {
            OpenGL.glPopMatrix();
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            OpenGL.glPopMatrix();
        }


        public static void saveDepth()
        {
        }

        public static void restoreDepth()
        {
        }


        public static void drawFarRect()
        {
            // A unit orthographic view with the quad at z = -1 puts it on the far plane, covering
            // every pixel at the greatest depth.
            pushOrthoView(0.0f, 1.0f, 0.0f, 1.0f, 0.0f, 1.0f);
            OpenGL.glBegin(OpenGL.GL_QUADS);
            OpenGL.glVertex3f(0.0f, 0.0f, -1.0f);
            OpenGL.glVertex3f(1.0f, 0.0f, -1.0f);
            OpenGL.glVertex3f(1.0f, 1.0f, -1.0f);
            OpenGL.glVertex3f(0.0f, 1.0f, -1.0f);
            OpenGL.glEnd();
            popView();
        }


        public static progressEnum renderPrimDepths(int targetPrim, bool frontFace, int whichSurface)
        {
            OpenGL.glClear(OpenGL.GL_DEPTH_BUFFER_BIT);                // clear depth buffer

            // render primitive's depth values only;
            // use stencil to only render into pixels claimed by current
            // product, while logically ANDing with whichSurface;
            // combined with depth test, this writes depth values
            // for either the front or the back surface of the
            // intersection of the product and the primitive

            // need to save and restore depth buffer before and
            // after this call
            OpenGL.glDepthFunc(OpenGL.GL_ALWAYS);
            OpenGL.glColorMask(OpenGL.GL_FALSE, OpenGL.GL_FALSE, OpenGL.GL_FALSE, OpenGL.GL_FALSE);
            OpenGL.glStencilMask(sCountMask);

            OpenGL.glDisable(OpenGL.GL_CULL_FACE);
            OpenGL.glDisable(OpenGL.GL_DEPTH_TEST);
            OpenGL.glDepthMask(OpenGL.GL_FALSE);


            OpenGL.glStencilFunc(OpenGL.GL_ALWAYS, 0x0, 0);
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_REPLACE);

            // With depth test and depth writes off, this quad resets the count bits to 0 in every
            // pixel before the primitive is counted.
            drawFarRect();                                             // render all pixels

            OpenGL.glEnable(OpenGL.GL_CULL_FACE);

            if (frontFace)                                               // render front faces
            OpenGL.glCullFace(OpenGL.GL_BACK);
            else                                                        // render back faces
            OpenGL.glCullFace(OpenGL.GL_FRONT);
            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);
            OpenGL.glDepthMask(OpenGL.GL_TRUE);
            // Only pixels whose count bits equal whichSurface take depth; GL_INCR then moves them
            // past that value, so each pixel keeps the depth of exactly one surface layer (layer 0
            // when whichSurface is 0).
            OpenGL.glStencilFunc(OpenGL.GL_EQUAL, whichSurface, sCountMask);             // render only pixels marked with accumulation and stencil bit

            OpenGL.glStencilOp(OpenGL.GL_INCR, OpenGL.GL_INCR, OpenGL.GL_INCR);

            drawPrim(targetPrim);

            return progressEnum.CONTINUE;
        }



        public static progressEnum trimWithPrimitive(int trimPrim, int isComplemented)
        {

            OpenGL.glDepthFunc(OpenGL.GL_LESS);                        // assumes target objects drawn first

            // mark all pixels of product that are inside the primitive
            OpenGL.glEnable(OpenGL.GL_STENCIL_TEST);

            OpenGL.glDepthMask(OpenGL.GL_FALSE);
            OpenGL.glColorMask(OpenGL.GL_FALSE, OpenGL.GL_FALSE, OpenGL.GL_FALSE, OpenGL.GL_FALSE); // only mark pixels
            OpenGL.glStencilMask(sPMask);  // manipulate only primitive bit

            OpenGL.glDisable(OpenGL.GL_CULL_FACE);
            OpenGL.glDisable(OpenGL.GL_DEPTH_TEST);
            // The stencil reference is isComplemented << sPShift, so zero requests an intersection
            // trim and one a subtraction; markProductPixels passes the primitive index.
            OpenGL.glStencilFunc(OpenGL.GL_ALWAYS, isComplemented << sPShift, 0); /* programmable complement control */
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_REPLACE);
            drawFarRect();                                             // mark all pixels, 
                                                                       // because complement

            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);

            // With GL_INVERT, each surface of the trim primitive that passes the depth test flips
            // the primitive bit; an odd count of flips means the stored product depth lies inside
            // the primitive.
            OpenGL.glStencilFunc(OpenGL.GL_ALWAYS, 0x0, 0);
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_INVERT);

            drawPrim(trimPrim);
            // Only pixels whose primitive bit ended at 0 are rewritten below, so their depth is
            // replaced by the far rectangle and they drop out of the product.
            OpenGL.glStencilFunc(OpenGL.GL_EQUAL, 0,
                      sPMask);
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_KEEP);

            OpenGL.glDepthMask(OpenGL.GL_TRUE);
            // GL_ALWAYS is required so the far rectangle overwrites nearer depth values; with
            // GL_LESS the trimmed pixels would keep their old depth.
            OpenGL.glDepthFunc(OpenGL.GL_ALWAYS);                      // must overwrite depth values of removed pixels
            OpenGL.glDisable(OpenGL.GL_LIGHTING);
            drawFarRect();
            OpenGL.glEnable(OpenGL.GL_LIGHTING);

            return progressEnum.CONTINUE;
        }



        public static progressEnum markProductPixels(int product, int accumBit)
        {
            int i,
                 product_mask;

            if (renderPrimDepths(CSG_Tree[product].targetPrim,
                          CSG_Tree[product].frontFace,
                          CSG_Tree[product].whichSurface) == progressEnum.STOP)
                return progressEnum.STOP;

            // The bound is inclusive because CAD_Count is the last used index, not a count.
            for (i = 0; i <= CAD_Count; i++)
            {
                if (i != CSG_Tree[product].targetPrim)
                {
                    if (trimWithPrimitive(i, i) == progressEnum.STOP)
                        return progressEnum.STOP;
                }

            }

            // Each product in a set gets its own stencil bit: with accumBit starting at 1, the
            // first product uses 0x2, the second 0x4, and so on.
            product_mask = (int)1 << accumBit;/* select current product accumulation bit */
            OpenGL.glStencilFunc(OpenGL.GL_ALWAYS, product_mask, 0x0);

            // The depth func is GL_GREATER against the far rectangle, so only pixels that still
            // hold a product depth pass and get the product bit set; trimmed pixels fail and get
            // that bit cleared to zero.
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_ZERO, OpenGL.GL_REPLACE);
            /*starting clean for each product with same bit*/
            OpenGL.glStencilMask((uint)product_mask);
            OpenGL.glDepthMask(OpenGL.GL_FALSE);
            OpenGL.glDepthFunc(OpenGL.GL_GREATER);

            OpenGL.glDisable(OpenGL.GL_LIGHTING);
            drawFarRect();
            OpenGL.glEnable(OpenGL.GL_LIGHTING);
            return progressEnum.CONTINUE;
        }



        public static progressEnum drawProduct(int product, int accumBit)
        {

            OpenGL.glEnable(OpenGL.GL_CULL_FACE);
            // The culled side must match the one used by renderPrimDepths for this product, or the
            // drawn surface would not match the marked pixels.
            if (CSG_Tree[product].frontFace)
                OpenGL.glCullFace(OpenGL.GL_BACK);
            else
                OpenGL.glCullFace(OpenGL.GL_FRONT);
            OpenGL.glDepthMask(OpenGL.GL_TRUE);
            OpenGL.glColorMask(OpenGL.GL_TRUE, OpenGL.GL_TRUE, OpenGL.GL_TRUE, OpenGL.GL_TRUE);
            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);
            OpenGL.glDepthFunc(OpenGL.GL_LESS);

            OpenGL.glEnable(OpenGL.GL_STENCIL_TEST);

            int product_mask = 0x1 << accumBit;

            /* select current product accumulation bit */

            uint triv_acpt_mask = (uint)1 << accumBit;
            /* accept if only product bit set */



            OpenGL.glStencilFunc(OpenGL.GL_EQUAL, product_mask, triv_acpt_mask);
            OpenGL.glStencilOp(OpenGL.GL_KEEP, OpenGL.GL_KEEP, OpenGL.GL_KEEP);

            drawPrim(CSG_Tree[product].targetPrim);

            return progressEnum.CONTINUE;
        }



        public static void redrawCSG()
        {
            OpenGL.glDepthMask(OpenGL.GL_TRUE);
            OpenGL.glColorMask(OpenGL.GL_TRUE, OpenGL.GL_TRUE, OpenGL.GL_TRUE, OpenGL.GL_TRUE);
            OpenGL.glClear(OpenGL.GL_COLOR_BUFFER_BIT);      // cheesy clear
            OpenGL.glPushMatrix();


            int start_product,
                last_product_in_this_accum_set;
            // first product in this accumulation "set" (iteration of core loop)

            int accum_bit;
            // current accumulation bit

            for (start_product = 0; start_product != numProducts; )
            {     // start counting accum bits at 0 for this product

                // One stencil bit is kept for trimming, so with stenSize 8 a set covers at most 7
                // products; for example start 0 gives last 6, then it is clamped to numProducts -
                // 1.
                last_product_in_this_accum_set = start_product + (stenSize - 1) - 1;
                // reserve 1 accumulator bit for trimming bit
                if (last_product_in_this_accum_set >= numProducts)
                    last_product_in_this_accum_set = numProducts - 1;
                // note: if first product is processed successfully here,
                // we must by induction be starting with a clean slate
                // in the depth & stencil buffers.  Thus, if we
                // need to restore depth & stencil buffers, we actually
                // have "memory" to store them in one level down
                // (i.e., the caller of redrawCSG)

                if (start_product > 0)
                {               // so that, if not first product, must restore buffers
                    saveDepth();

                }


                // Accumulation bits restart at 1 for every set, so they must match the numbering
                // used in the drawProduct loop below.
                accum_bit = 1;
                for (int i = start_product; i <= last_product_in_this_accum_set; i++)
                {
                    if (markProductPixels(i, accum_bit++)
                      == progressEnum.STOP)
                    {
                        OpenGL.glPopMatrix();
                        return;
                    }
                }

                if (start_product > 0)
                {               // restore buffers
                    restoreDepth();

                }
                else
                {                     // otherwise need to clear depth
                    // On the first set the depth left by marking is trimmed-surface depth, not the
                    // final picture, so it is cleared before the products are drawn with GL_LESS.
                    OpenGL.glDepthMask(OpenGL.GL_TRUE);
                    OpenGL.glClear(OpenGL.GL_DEPTH_BUFFER_BIT);      // cheesy clear
                }

                accum_bit = 1;
                for (int i = start_product; i <= last_product_in_this_accum_set; i++)
                {               // re-render products now
                    if (drawProduct(i, accum_bit++)
                      == progressEnum.STOP)
                    {
                        OpenGL.glPopMatrix();
                        return;
                    }
                }

                start_product = last_product_in_this_accum_set + 1;
            }




            if (showSurfaces)
            {
                // draw "wires"
                OpenGL.glDisable(OpenGL.GL_STENCIL_TEST);
                OpenGL.glDepthMask(OpenGL.GL_FALSE);
                OpenGL.glEnable(OpenGL.GL_CULL_FACE);
                OpenGL.glCullFace(OpenGL.GL_BACK);
                OpenGL.glEnable(OpenGL.GL_BLEND);

                // The flag is raised only while the outline pass draws and is reset right after,
                // so drawPrim calls outside this block see it false.
                magicTranspHack = true;

                // The outlines are drawn with depth writes off and blending on, so they overlay
                // the finished solid without changing its depth.
                for (int i = 0; i < numProducts; i++)
                    if (i == curPrim || showOnlyCurrent == false)
                        drawPrim(CSG_Tree[i].targetPrim);

                magicTranspHack = false;

                OpenGL.glDisable(OpenGL.GL_BLEND);
            }

            OpenGL.glPopMatrix();

        }



        public static void CSG_Tree_calculate()
        {


            // One product per primitive: CAD_Count is the highest used index, so two primitives
            // give numProducts 2.
            numProducts = CAD_Count + 1;


            for (int w = 0; w <= CAD_Count; w++)
            {
                CSG_Tree[w].targetPrim = w;
                // Primitive 0 is drawn by its front faces and the others by their back faces,
                // which gives the box with the cylinders subtracted.
                if (w == 0)
                    CSG_Tree[w].frontFace = true;
                else
                    CSG_Tree[w].frontFace = false;
                CSG_Tree[w].whichSurface = 0;
                CSG_Tree[w].numTrimPrims = CAD_Count;

            }


        }
    }






}
