/*
 * Draws a three-jaw lathe chuck with OpenGL matrix calls, scaling a model built for a 150 mm chuck
 * to the requested diameter. The scene is first shifted by the offset and turned by the rotation
 * angle. The body and the three jaws are then each placed with translate, rotate and scale calls
 * that are undone in reverse order instead of pushing the matrix, so every step must stay
 * mirrored.
 */
using STRUDAT;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using CmodSTL;

namespace DRATAVAN
{
	public partial class Drehfutter
	{
		public static void OPGL_Drehfutter_150mm_zeichnen(
			float Futterdurchmesser,
			float Spanndurchmesser,
			Strukturen.PUNKT Offset,
			bool Aussenbacken,
			float Drehwinkel
		) {
			//Zeichne Grundkörper
			float Futterdurchmesser_Original = 150F; //Muss konstant bleiben !
			// Ratio to the 150 mm model, e.g. a 300 mm chuck gives 2.
			float factor = Futterdurchmesser/Futterdurchmesser_Original;
			// Divided so that, inside the scaled frame, each jaw lands at half the clamping
			// diameter plus 35 or 40 times factor: factor 2 and 100 mm give 25+35 = 60, drawn as
			// 120 = 50 + 70.
			Spanndurchmesser /= factor;

			OpenGL.glTranslated(0,-Offset.Y,-Offset.Z);
			// Reversed by the last two calls of the method.
			OpenGL.glRotatef((float)-Drehwinkel,1,0,0);

			Offset.X = Offset.X - 30.0;
			//Eigentliches Futter
			OpenGL.glColor4f(0.25f,0.25f,0.7f,1.0f);
			OpenGL.glTranslated((float)(Offset.X+5),0,0);
			OpenGL.glRotatef(90,0,1,0);
			OpenGL.glScalef(factor,factor,factor);//Skalierung auf umzurechnen
			OPGL_Drehfutter_150mm_Koerper_zeichnen();
			OpenGL.glScalef(1/factor,1/factor,1/factor);//Rueckskalierung
			OpenGL.glRotatef(-90,0,1,0);
			OpenGL.glTranslated(-(float)(Offset.X+5),0,0);

			//Zeichne die drei Backen
			float Bolzenlaenge = ((Futterdurchmesser-Futterdurchmesser_Original)/50.0F)*5;
			OpenGL.glColor4f(0.35f,0.35f,0.35f,1.0f);
			// Bolzenlaenge grows by 5 per 50 mm above 150 (250 mm gives 10) and is negative below
			// 150; the jaws sit that much plus 10 back along X.
			OpenGL.glTranslated(Offset.X-(10.0F+(float)Bolzenlaenge),0,0);
			OpenGL.glScalef(factor,factor,factor);
			// The jaws use 30, 150 and 270 degrees about X, placing them 120 degrees apart.
			OpenGL.glRotatef(30,1,0,0);
			if(Aussenbacken)
				OpenGL.glTranslated(0,0,(float)(Spanndurchmesser/2.0 + 35.0));//35 Aussenbacken
			else
				OpenGL.glTranslated(0,0,(float)(Spanndurchmesser/2.0 + 40.0));//40 Innenbacken

			// Shifted 8 down only while the jaw is drawn, then raised back before the radial shift
			// is undone.
			OpenGL.glTranslated(0,-8.0d,0);
			if(Aussenbacken)
				OPGL_Drehfutter_150mm_Spannbacke_aussen_zeichnen();
			else
				OPGL_Drehfutter_150mm_Spannbacke_innen_zeichnen();
			OpenGL.glTranslated(0,8.0d,0);

			if(Aussenbacken)
				OpenGL.glTranslated(0,0,(float)(-(Spanndurchmesser/2.0+35.0)));//35 Aussenbacken
			else
				OpenGL.glTranslated(0,0,(float)-(Spanndurchmesser/2.0+40.0));//40 Innenbacken

			OpenGL.glRotatef(-30,1,0,0);
			OpenGL.glScalef(1.0F/factor,1.0F/factor,1.0F/factor);
			OpenGL.glTranslated(-(Offset.X-(10.0F+(float)Bolzenlaenge)),0,0);
			// The second jaw starts from the same base frame as the first.
			OpenGL.glTranslated(Offset.X-(10.0F+(float)Bolzenlaenge),0,0);
			OpenGL.glScalef(factor,factor,factor);
			OpenGL.glRotatef(150,1,0,0);
			if(Aussenbacken)
				OpenGL.glTranslated(0,0,(float)(Spanndurchmesser/2.0+35.0));//35 Aussenbacken
			else
				OpenGL.glTranslated(0,0,(float)(Spanndurchmesser/2.0+40.0));//40 Innenbacken

			OpenGL.glTranslated(0,-8.0d,0);
			if(Aussenbacken)
				OPGL_Drehfutter_150mm_Spannbacke_aussen_zeichnen();
			else
				OPGL_Drehfutter_150mm_Spannbacke_innen_zeichnen();
			OpenGL.glTranslated(0,8.0d,0);

			if(Aussenbacken)
				OpenGL.glTranslated(0,0,(float)(-(Spanndurchmesser/2.0+35.0)));//35 Aussenbacken
			else
				OpenGL.glTranslated(0,0,(float)-(Spanndurchmesser/2.0+40.0));//40 Innenbacken

			OpenGL.glRotatef(-150,1,0,0);
			OpenGL.glScalef(1.0F/factor,1.0F/factor,1.0F/factor);
			OpenGL.glTranslated(-(Offset.X-(10.0F+(float)Bolzenlaenge)),0,0);
			OpenGL.glTranslated(Offset.X-(10.0F+(float)Bolzenlaenge),0,0);
			OpenGL.glScalef(factor,factor,factor);
			OpenGL.glRotatef(270,1,0,0);
			if(Aussenbacken)
				OpenGL.glTranslated(0,0,(float)(Spanndurchmesser/2.0+35.0));//35 Aussenbacken
			else
				OpenGL.glTranslated(0,0,(float)(Spanndurchmesser/2.0+40.0));//40 Innenbacken

			OpenGL.glTranslated(0,-8.0d,0);
			if(Aussenbacken)
				OPGL_Drehfutter_150mm_Spannbacke_aussen_zeichnen();
			else
				OPGL_Drehfutter_150mm_Spannbacke_innen_zeichnen();
			OpenGL.glTranslated(0,8.0d,0);

			if(Aussenbacken)
				OpenGL.glTranslated(0,0,(float)(-(Spanndurchmesser/2.0+35.0)));//35 Aussenbacken
			else
				OpenGL.glTranslated(0,0,(float)-(Spanndurchmesser/2.0+40.0));//40 Innenbacken

			OpenGL.glRotatef(-270,1,0,0);
			OpenGL.glScalef(1.0F/factor,1.0F/factor,1.0F/factor);
			// The matrix is now back to its state after the initial rotation.
			OpenGL.glTranslated(-(Offset.X-(10.0F+(float)Bolzenlaenge)),0,0);

			//Ruecktransformation
			OpenGL.glRotatef((float)Drehwinkel,1,0,0);
			OpenGL.glTranslated(0,Offset.Y,Offset.Z);
		}
	}
}
