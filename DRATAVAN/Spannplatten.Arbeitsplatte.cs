/*
 * Draws, in immediate-mode OpenGL, a slab made of Segmentanzahl equal segments laid side by side,
 * each with a T-shaped slot profile cut into its top and running through its full depth. The
 * single method moves the modelview matrix to the negated offsets, with an extra quarter turn when
 * Segment_drehen is set, and emits every face as triangles in a local frame. In that frame X runs
 * along the row of segments, Y is height, and depth runs from z=0 to z=-Segmenttiefe. It finishes
 * by applying the inverse transforms in reverse order, so the caller's matrix comes back through
 * those steps and not through a matrix stack.
 */
using OpenGLSharp;
using OpenGLSharp.SceneGraph;

using GL = OpenGLSharp.SceneGraph.OpenGL;

namespace DRATAVAN
{
	public partial class Spannplatten {

		/// <summary>
		/// Funktion    : Arbeitsplatte zeichnen
		/// </summary>
		public static void OPGL_Arbeitsplatte_parametrisch_zeichnen(
			int Segmentanzahl   ,
			bool Segment_drehen ,
			double Segmentbreite ,
			double Segmenthoehe ,
			double Segmenttiefe ,
			double T_Nut_Grundbreite ,
			double T_Nut_Kopfbreite ,
			double T_Nut_Grundhoehe ,
			double T_Nut_Kopfhoehe  ,
			double OPGL_X_Offset_Arbeitsplatte ,
			double OPGL_Y_Offset_Arbeitsplatte ,
			double OPGL_Z_Offset_Arbeitsplatte
			) {

			int i;
			// Scratch normal for the current quad, rewritten by Basics.OPGL_calcNormal before
			// every glNormal3fv that uses it.
			float[] normal=new float[3];
			// Four corner points shared by every quad face; each face writes all twelve
			// coordinates before deriving its normal, so no values leak from the previous face.
			float[][] points=new float[4][];
			for (i=0; i<4; i++)
				points[i]=new float[3];

			// Both branches rotate local Y (height) onto world +Z, so the slots always open
			// upward. With Segment_drehen, the extra turn about Y sends the segment row along
			// world +Y and the depth along world -X. Without it, the row runs along +X and the
			// depth along +Y.
			if (Segment_drehen) {
				// The X shift is reduced by Segmenttiefe because depth now points toward -X.
				// Example: offset X=100 and depth 40 put the local origin at x=-60, so the depth
				// reaches x=-100, the same start the unrotated slab has.
				GL.glTranslatef((float)(-(OPGL_X_Offset_Arbeitsplatte-Segmenttiefe)),(float)(-OPGL_Y_Offset_Arbeitsplatte),(float)(-OPGL_Z_Offset_Arbeitsplatte));
				GL.glRotatef(90.0f,1.0f,0.0f,0.0f);
				// GL multiplies each call onto the right, so this Y turn acts on vertices before
				// the X turn above; swapping the two calls would give a different orientation.
				GL.glRotatef(90.0f,0.0f,1.0f,0.0f);
			}
			else {
				// Unrotated case: one quarter turn about X maps local depth (negative z) onto
				// world +Y, starting at y=-OPGL_Y_Offset_Arbeitsplatte.
				GL.glTranslatef((float)(-OPGL_X_Offset_Arbeitsplatte),(float)(-OPGL_Y_Offset_Arbeitsplatte),(float)(-OPGL_Z_Offset_Arbeitsplatte));
				GL.glRotatef(90.0f,1.0f,0.0f,0.0f);
			}

			// Front Face winding is counter-clockwise
			GL.glFrontFace(GL.GL_CCW);

		
			// Bottom Face
			points[0][0] = 0.0f;
			points[0][1] = 0.0f;
			points[0][2] = 0.0f;
			// The bottom spans the whole row, Segmentanzahl*Segmentbreite long. With Segmentanzahl
			// 0 it collapses to a line and the right face falls onto the left one.
			points[1][0] = (float)(Segmentanzahl * Segmentbreite);
			points[1][1] = 0.0f;
			points[1][2] = 0.0f;
			points[2][0] = (float)(Segmentanzahl * Segmentbreite);
			points[2][1] = 0.0f;
			points[2][2] = (float)(-Segmenttiefe);
			points[3][0] = 0.0f;
			points[3][1] = 0.0f;
			points[3][2] = (float)(-Segmenttiefe);

			// The normal is derived from the corners just written and applies to both triangles of
			// this quad.
			Basics.OPGL_calcNormal(points, normal);
			// Each quad is split into triangles 0-1-2 and 2-3-0 along the diagonal from corner 0
			// to corner 2, so the corners must be given in order around the edge.
			GL.glBegin(GL.GL_TRIANGLES);
			GL.glNormal3fv(normal);
			GL.glVertex3fv(points[0]);
			GL.glVertex3fv(points[1]);
			GL.glVertex3fv(points[2]);
			GL.glVertex3fv(points[2]);
			GL.glVertex3fv(points[3]);
			GL.glVertex3fv(points[0]);
			GL.glEnd();

			// Left Face
			points[0][0] = 0.0f;
			points[0][1] = 0.0f;
			points[0][2] = 0.0f;
			points[1][0] = 0.0f;
			// The left end wall stands in the plane x=0 and covers the full height and depth, with
			// no slot cut in it.
			points[1][1] = (float)Segmenthoehe;
			points[1][2] = 0.0f;
			points[2][0] = 0.0f;
			points[2][1] = (float)Segmenthoehe;
			points[2][2] = (float)(-Segmenttiefe);
			points[3][0] = 0.0f;
			points[3][1] = 0.0f;
			points[3][2] = (float)(-Segmenttiefe);

			Basics.OPGL_calcNormal(points, normal);
			GL.glBegin(GL.GL_TRIANGLES);
			GL.glNormal3fv(normal);
			GL.glVertex3fv(points[0]);
			GL.glVertex3fv(points[1]);
			GL.glVertex3fv(points[2]);
			GL.glVertex3fv(points[2]);
			GL.glVertex3fv(points[3]);
			GL.glVertex3fv(points[0]);
			GL.glEnd();

			// Right Face
			points[0][0] = (float)(Segmentanzahl * Segmentbreite);
			points[0][1] = 0.0f;
			points[0][2] = 0.0f;
			// The right end wall uses the same corner order as the left wall, shifted to
			// x=Segmentanzahl*Segmentbreite.
			points[1][0] = (float)(Segmentanzahl * Segmentbreite);
			points[1][1] = (float)Segmenthoehe;
			points[1][2] = 0.0f;
			points[2][0] = (float)(Segmentanzahl * Segmentbreite);
			points[2][1] = (float)Segmenthoehe;
			points[2][2] = (float)(-Segmenttiefe);
			points[3][0] = (float)(Segmentanzahl * Segmentbreite);
			points[3][1] = 0.0f;
			points[3][2] = (float)(-Segmenttiefe);

			Basics.OPGL_calcNormal(points, normal);
			GL.glBegin(GL.GL_TRIANGLES);
			GL.glNormal3fv(normal);
			GL.glVertex3fv(points[0]);
			GL.glVertex3fv(points[1]);
			GL.glVertex3fv(points[2]);
			GL.glVertex3fv(points[2]);
			GL.glVertex3fv(points[3]);
			GL.glVertex3fv(points[0]);
			GL.glEnd();

			// Each pass draws one segment's front, back, top and slot surfaces; the end walls and
			// the bottom above are drawn once for the whole row.
			for (i=0; i<Segmentanzahl; i++) {

				// The shift of Segmentbreite*i is undone at the bottom of the loop, so shifts
				// never accumulate. Segment i therefore starts at x=i*Segmentbreite relative to
				// the slab origin.
				GL.glTranslatef((float)(Segmentbreite*i),0.0f,0.0f);

				// Top Face
				points[0][0] = 0.0f;
				points[0][1] = 0.0f;
				points[0][2] = 0.0f;
				points[1][0] = (float)Segmentbreite;
				points[1][1] = 0.0f;
				points[1][2] = 0.0f;
				points[2][0] = (float)Segmentbreite;
				// The solid front band reaches up to the slot floor at
				// Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe. Example: height 30, Kopfhoehe 8
				// and Grundhoehe 10 give 12.
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[2][2] = 0.0f;
				points[3][0] = 0.0f;
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[3][2] = 0.0f;

				Basics.OPGL_calcNormal(points, normal);
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 1
				GL.glBegin(GL.GL_TRIANGLES);
				// Faces 1 to 4 send no glNormal, so they use the GL current normal, which is still
				// the one just set for the front band. They fill the front between the slot edges,
				// band by band.
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				// The lower gap is centred: its left edge lies at
				// (Segmentbreite-T_Nut_Grundbreite)/2. Example: width 50 and Grundbreite 24 give
				// x=13, and the right edge at 50-13=37.
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glEnd();

				// Nut Face 2
				GL.glBegin(GL.GL_TRIANGLES);
				// This is the mirror of face 1, filling the lower band from the right gap edge out
				// to x=Segmentbreite.
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d),
					(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glEnd();

				// Nut Face 3
				GL.glBegin(GL.GL_TRIANGLES);
				// The upper band, from Segmenthoehe-T_Nut_Kopfhoehe to Segmenthoehe, has its own
				// centred gap of width T_Nut_Kopfbreite. Example: width 50 and Kopfbreite 14 leave
				// shoulders 0..18 and 32..50 at y 22..30.
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glEnd();

				// Nut Face 4
				GL.glBegin(GL.GL_TRIANGLES);
				// This is the left shoulder of the upper band, from x=0 to
				// (Segmentbreite-T_Nut_Kopfbreite)/2.
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)Segmenthoehe,0.0f);
				GL.glVertex3f(0.0f,(float)Segmenthoehe,0.0f);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glEnd();

				// Nut Face 5
				points[0][0] = 0.0f;
				// Faces 5 and 6 are the flat top strips at y=Segmenthoehe on both sides of the
				// slot opening, each spanning the full depth.
				points[0][1] = (float)Segmenthoehe;
				points[0][2] = 0.0f;
				points[1][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[1][1] = (float)Segmenthoehe;
				points[1][2] = 0.0f;
				points[2][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[2][1] = (float)Segmenthoehe;
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = 0.0f;
				points[3][1] = (float)Segmenthoehe;
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 6
				points[3][0] = (float)Segmentbreite;
				// Corners are assigned in reverse index order so that this mirrored strip is
				// traversed with the same turning sense as face 5 when viewed from +Y.
				points[3][1] = (float)Segmenthoehe;
				points[3][2] = 0.0f;
				points[2][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[2][1] = (float)Segmenthoehe;
				points[2][2] = 0.0f;
				points[1][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[1][1] = (float)Segmenthoehe;
				points[1][2] = (float)(-Segmenttiefe);
				points[0][0] = (float)Segmentbreite;
				points[0][1] = (float)Segmenthoehe;
				points[0][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);

				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 7
				points[0][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				// Faces 7 and 8 are the vertical walls of the upper slot opening, at
				// x=(Segmentbreite-T_Nut_Kopfbreite)/2 and its mirror, running from
				// Segmenthoehe-T_Nut_Kopfhoehe up to Segmenthoehe.
				points[0][1] = (float)Segmenthoehe;
				points[0][2] = 0.0f;
				points[1][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[3][1] = (float)Segmenthoehe;
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);

				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 8
				points[0][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				// This wall uses the same corner order as face 7, placed at
				// Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.
				points[0][1] = (float)Segmenthoehe;
				points[0][2] = 0.0f;
				points[1][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[3][1] = (float)Segmenthoehe;
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);

				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 9
				points[0][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				// Faces 9 and 10 are the walls of the lower slot part, at the T_Nut_Grundbreite
				// gap edges, spanning T_Nut_Grundhoehe below the upper band.
				points[0][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[0][2] = 0.0f;
				points[1][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);

				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 10
				points[0][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				// This is the mirror wall of face 9, at
				// Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.
				points[0][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[0][2] = 0.0f;
				points[1][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 11
				points[0][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				// Faces 11 and 12 close the horizontal ledge at y=Segmenthoehe-T_Nut_Kopfhoehe
				// between the lower and upper gap edges. With the numbers above, these are x
				// 13..18 and 32..37 at y=22. The ledges only have width when the two slot widths
				// differ.
				points[0][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[0][2] = 0.0f;
				points[1][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 12
				points[0][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				// This is the right ledge, between
				// Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2 and
				// Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.
				points[0][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[0][2] = 0.0f;
				points[1][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe);
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 13
				points[0][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				// The slot floor at Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe spans the full
				// lower gap. With the numbers above, it covers x 13..37 at y=12.
				points[0][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[0][2] = 0.0f;
				points[1][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[1][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[1][2] = 0.0f;
				points[2][0] = (float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[2][2] = (float)(-Segmenttiefe);
				points[3][0] = (float)((Segmentbreite-T_Nut_Grundbreite)/2.0d);
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[3][2] = (float)(-Segmenttiefe);
				Basics.OPGL_calcNormal(points, normal);
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Top Face
				GL.glTranslatef(0.0f,0.0f,(float)(-Segmenttiefe));
				points[0][0] = 0.0f;
				points[0][1] = 0.0f;
				points[0][2] = 0.0f;
				points[1][0] = (float)Segmentbreite;
				points[1][1] = 0.0f;
				points[1][2] = 0.0f;
				points[2][0] = (float)Segmentbreite;
				points[2][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[2][2] = 0.0f;
				points[3][0] = 0.0f;
				points[3][1] = (float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe);
				points[3][2] = 0.0f;

				Basics.OPGL_calcNormal(points, normal);

				GL.glBegin(GL.GL_TRIANGLES);
				GL.glNormal3fv(normal);
				GL.glVertex3fv(points[0]);
				GL.glVertex3fv(points[1]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[2]);
				GL.glVertex3fv(points[3]);
				GL.glVertex3fv(points[0]);
				GL.glEnd();

				// Nut Face 1
				GL.glBegin(GL.GL_TRIANGLES);
				// These are the back copies of faces 1 to 4. They again carry no normal of their
				// own and use the one just set for the back band.
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glEnd();

				// Nut Face 2
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d),
					(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Grundbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe-T_Nut_Grundhoehe),0.0f);
				GL.glEnd();

				// Nut Face 3
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)Segmentbreite,(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)(Segmentbreite-(Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glEnd();

				// Nut Face 4
				GL.glBegin(GL.GL_TRIANGLES);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)Segmenthoehe,0.0f);
				GL.glVertex3f((float)((Segmentbreite-T_Nut_Kopfbreite)/2.0d),(float)Segmenthoehe,0.0f);
				GL.glVertex3f(0.0f,(float)Segmenthoehe,0.0f);
				GL.glVertex3f(0.0f,(float)(Segmenthoehe-T_Nut_Kopfhoehe),0.0f);
				GL.glEnd();

				// This reverses the depth shift and must come before the next segment's shift, or
				// every later segment would be drawn one depth further back.
				GL.glTranslatef(0.0f,0.0f,(float)Segmenttiefe);
				// This cancels the shift of Segmentbreite*i from the top of the loop, leaving the
				// matrix at the slab origin for the next segment.
				GL.glTranslatef((float)(-Segmentbreite*i),0.0f,0.0f);
			}

			// The transforms are undone in the exact reverse of the opening order. Any change to
			// the opening translate or rotations must be mirrored here, or the caller's modelview
			// matrix stays altered. glFrontFace is not reset and remains GL_CCW after return.
			if (Segment_drehen) {
				// The Y turn was applied last, so it is removed first, before the X turn and the
				// translation.
				GL.glRotatef(-90.0f,0.0f,1.0f,0.0f);
				GL.glRotatef(-90.0f,1.0f,0.0f,0.0f);
				GL.glTranslatef((float)(OPGL_X_Offset_Arbeitsplatte-Segmenttiefe),(float)OPGL_Y_Offset_Arbeitsplatte,(float)OPGL_Z_Offset_Arbeitsplatte);
			}
			else {
				// Unrotated case: the single X turn is removed before the translation that
				// restores the original position.
				GL.glRotatef(-90.0f,1.0f,0.0f,0.0f);
				GL.glTranslatef((float)OPGL_X_Offset_Arbeitsplatte,(float)OPGL_Y_Offset_Arbeitsplatte,(float)OPGL_Z_Offset_Arbeitsplatte);
			}
		}
	}
}
