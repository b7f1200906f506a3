/*
 * Draws the parts of a machining scene in immediate-mode OpenGL: coordinate crosses, axis markers,
 * boxes and lathe stock, arrows, grids, datum discs, a length probe, a two-link arm, and swept
 * solids that show a tool's path as slots, rounded rectangles and arcs. Every method is static and
 * sends vertices straight into the current glBegin/glEnd stream. Each one therefore needs a
 * current GL context and uses the colour, blend and matrix state the caller has set. Methods that
 * move the matrix undo their glTranslate and glRotate calls in reverse order rather than pushing
 * and popping. Larger shapes are built from smaller ones: OPGLDrawCylinder, the ring and disc
 * routines, CSGGeradeGedreht, NormalVektorDreieck and the half and quarter cylinders. Several
 * methods leave colour, blending, front-face, line-width or stipple state changed for later
 * drawing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using STRUDAT;
using DAT;



namespace DRATAVAN
{ 
/// <summary>
/// The class holds no fields, so the only state its methods share is the OpenGL context they all
/// draw into.
/// </summary>
public class Basics
{
    //Aufgabe: Koordinatenkreuz passend zurCNC-Maschine
    // Eingabedaten: Start: Position X, Y, Z; Kreuzlänge in den Achsen; Richtung: nur positiv oder negativ
    //Ausgabe: OpenGL-Tubus des KOordinatenkreuzes
    //Die Farbe muss vorher eingestellt worden sein
    //Beginnt im aktuellen Koordiantenkreuz
    //Ändert den aktuellen Transformationsstatus nicht

public static void Koordinatenkreuz_OPGL_zeichnen(double Koord_X_Start,double Koord_Y_Start,double Koord_Z_Start,double Kreuzlaenge_X,double Kreuzlaenge_Y,double Kreuzlaenge_Z,bool pos_u_neg_Richtung)
{ //Ich mache immer GL_LINES
    
    // With pos_u_neg_Richtung true, each axis gets one segment from start minus length to start
    // plus length, which forms a full cross through the start point. For example, start (0,0,0)
    // with Kreuzlaenge_X 10 gives an X segment from -10 to 10. Only glVertex calls are made here,
    // so the caller's colour and matrix stay as they were.
    if(pos_u_neg_Richtung == true)
        {  
          OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3f((float)Koord_X_Start - (float)Kreuzlaenge_X, (float)Koord_Y_Start, (float)Koord_Z_Start);
            OpenGL.glVertex3f((float)Koord_X_Start + (float)Kreuzlaenge_X, (float)Koord_Y_Start, (float)Koord_Z_Start);

            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start - (float)Kreuzlaenge_Y, (float)Koord_Z_Start);
            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start + (float)Kreuzlaenge_Y, (float)Koord_Z_Start);

            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start, (float)Koord_Z_Start - (float)Kreuzlaenge_Z);
            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start, (float)Koord_Z_Start + (float)Kreuzlaenge_Z);
          OpenGL.glEnd();

        }
   // With false, each axis runs only from the start toward positive values, so the same example
   // gives 0 to 10. The two conditions exclude each other, so exactly one set of three segments is
   // drawn.
   if(pos_u_neg_Richtung == false)
        {  
         OpenGL.glBegin(OpenGL.GL_LINES);
            OpenGL.glVertex3f((float)Koord_X_Start,(float) Koord_Y_Start, (float)Koord_Z_Start);
            OpenGL.glVertex3f((float)Koord_X_Start + (float)Kreuzlaenge_X, (float)Koord_Y_Start, (float)Koord_Z_Start);

            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start, (float)Koord_Z_Start);
            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start + (float)Kreuzlaenge_Y, (float)Koord_Z_Start);

            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start, (float)Koord_Z_Start);
            OpenGL.glVertex3f((float)Koord_X_Start, (float)Koord_Y_Start, (float)Koord_Z_Start + (float)Kreuzlaenge_Z);
          OpenGL.glEnd();
        }
}



/// <summary>
/// Draws three axis stubs of length Steglaenge from the given point: X in red, Y in green and Z in
/// blue. The last colour call in the method sets blue, and that colour stays current after return.
/// </summary>
public static void Origin_OPGL_zeichnen(double Werkstueck_X_Start,double Werkstueck_Y_Start,double Werkstueck_Z_Start,double Kugeldurchmesser,double Steglaenge)
//Aufgabe: Koordinatenkreuz mit Start im aktuellen nullpunkt
{
 STRUDAT.Strukturen.PUNKT P1;
 
 P1.X = Werkstueck_X_Start;
 P1.Y = Werkstueck_Y_Start;
 P1.Z = Werkstueck_Z_Start;
 
 OpenGL.glColor4f(1.0f, 0.0f, 0.0f, 1.0f);
   OpenGL.glBegin(OpenGL.GL_LINES);
      OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z);
      OpenGL.glVertex3f((float)P1.X + (float)Steglaenge, (float)P1.Y, (float)P1.Z);
   OpenGL.glEnd();

 OpenGL.glColor4f(0.0f, 1.0f, 0.0f, 1.0f);
   OpenGL.glBegin(OpenGL.GL_LINES);
      OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z);
      OpenGL.glVertex3f((float)P1.X, (float)P1.Y + (float)Steglaenge, (float)P1.Z);
   OpenGL.glEnd();
 
 OpenGL.glColor4f(0.0f, 0.0f, 1.0f, 1.0f);
   OpenGL.glBegin(OpenGL.GL_LINES);
      OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z);
      OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z + (float)Steglaenge);
   OpenGL.glEnd();

       
 OpenGL.glTranslatef((float)P1.X + (float)Steglaenge, (float)P1.Y, (float)P1.Z);
   
 OpenGL.glColor4f(1.0f, 0.0f, 0.0f, 1.0f);
 
 OpenGL.glTranslatef((float)-P1.X - (float)Steglaenge, (float)-P1.Y, (float)-P1.Z);

 OpenGL.glTranslatef((float)P1.X, (float)P1.Y + (float)Steglaenge, (float)P1.Z);
 
 OpenGL.glColor4f(0.0f, 1.0f, 0.0f, 1.0f);
 
 OpenGL.glTranslatef((float)-P1.X, (float)-P1.Y - (float)Steglaenge, (float)-P1.Z);
 
 OpenGL.glTranslatef((float)P1.X, (float)P1.Y, (float)P1.Z + (float)Steglaenge);
 
 OpenGL.glColor4f(0.0f, 0.0f, 1.0f, 1.0f);
 
 OpenGL.glTranslated((float)-P1.X, (float)-P1.Y, (float)-P1.Z - (float)Steglaenge);
 
 
}


/// <summary>
/// Draws an axis-aligned box from Ursprung, extended by the three lengths. It can draw the 12 edges
/// (Cube_Rahmen), six lit faces (Cube_Face) and a coordinate cross in the positive direction. The
/// lengths are expected to be positive, because the face corner orders and normals assume that Ende
/// lies above Ursprung on every axis.
/// </summary>
public static void OPGL_Cube_zeichnen(STRUDAT.Strukturen.PUNKT Ursprung,double X_Laenge ,double Y_Laenge,double Z_Laenge, bool Cube_Face,bool Cube_Rahmen,double R_Color,double G_Color,double B_Color,double Color_Alpha,bool Origin_zeichnen,bool Koordinatenkreuz_zeichnen)
//Aufgabe: Zeichnet Liniengrafik eines Quaders
{  float Ursprung_X,Ursprung_Y,Ursprung_Z;
   float Ende_X,Ende_Y,Ende_Z;
   
   // The corners are converted to float once, so every vertex below uses the same two values per
   // axis. Ende is Ursprung plus the length; for example, Ursprung.X 5 and X_Laenge 20 give Ende_X
   // 25.
   Ursprung_X = (float)(Ursprung.X);
   Ursprung_Y = (float)(Ursprung.Y);
   Ursprung_Z = (float)(Ursprung.Z);
   
   Ende_X = (float)(Ursprung.X) + (float)X_Laenge;
   Ende_Y = (float)(Ursprung.Y) + (float)Y_Laenge;
   Ende_Z = (float)(Ursprung.Z) + (float)Z_Laenge;

	
// The edges and any opaque faces use this RGB colour with blending off. Transparency only comes
// into play for the faces further down.
OpenGL.glColor3f((float)R_Color,(float)G_Color,(float)B_Color);
   OpenGL.glDisable(OpenGL.GL_BLEND);
// The cross starts at the box origin and reaches 10 units past each far side, in the positive
// direction only. Ende - Ursprung gives back the length, so X_Laenge 20 yields an X arm of 30.
if(Koordinatenkreuz_zeichnen == true)
{    Koordinatenkreuz_OPGL_zeichnen(Ursprung_X, Ursprung_Y, Ursprung_Z,Ende_X - Ursprung_X +10,Ende_Y - Ursprung_Y +10,Ende_Z - Ursprung_Z + 10,false);
}
  // GL_LINES pairs the vertices two by two, so the 24 vertices below form 12 separate edges. Each
  // face group actually holds two parallel edges along one axis. Bottom and top hold X edges at
  // the low and high Z, front and back hold Y edges, and left and right hold Z edges. Together
  // they cover every edge of the box exactly once.
  if(Cube_Rahmen == true)
  {
   // Draw A Outline
   OpenGL.glBegin(OpenGL.GL_LINES);
    // Bottom Face
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ursprung_Z);

    // Top Face
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ende_Z);
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ende_Z);
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ende_Z);
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ende_Z);

    // Front Face
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ursprung_Z); // Top Left
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ursprung_Z); // Top Right
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ende_Z); // Bottom Left
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ende_Z); // Bottom Right

    // Back Face
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ende_Z); // Top Left
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ende_Z); // Bottom Left
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ursprung_Z); // Top Right
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ursprung_Z); // Bottom Right
    
    // Left Face
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ende_Z);
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ende_Z);

    // Right Face
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ende_Z);
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ursprung_Z);
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ende_Z);
   OpenGL.glEnd(); 
  }
  
   
   if(Cube_Face == true)
   {
   OpenGL.glColor3f((float)R_Color,(float)G_Color,(float)B_Color);
   // An alpha below 1 switches to source-alpha blending with the RGBA colour. An alpha of 1 or
   // more keeps the opaque RGB colour set above, and blending stays off.
   if(Color_Alpha<1)
    
    {  OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA );
      OpenGL.glColor4f((float)R_Color, (float)G_Color, (float)B_Color, (float)Color_Alpha);
      OpenGL.glEnable(OpenGL.GL_BLEND);
    }
 
 
 // Every face below lists its corners counterclockwise as seen from outside the box, which matches
 // GL_CCW, and carries an outward unit normal. Front-face tests and lighting therefore see all six
 // faces as outward-facing. The front-face setting stays in effect after return.
 OpenGL.glFrontFace(OpenGL.GL_CCW);
	//Flächen
	OpenGL.glBegin(OpenGL.GL_POLYGON);

    // Front Face
    OpenGL.glNormal3f(0.0f,  0.0f,  1.0f);
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ende_Z); // Top Left
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ende_Z); // Bottom Left
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ende_Z); // Bottom Right
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ende_Z); // Top Right
   OpenGL.glEnd();
  
  
    // Left Face
  OpenGL.glBegin(OpenGL.GL_POLYGON);
    OpenGL.glNormal3f(-1.0f, 0.0f,  0.0f);
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ende_Z); // Bottom Right
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ende_Z); // Bottom Left
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ursprung_Z); // Top Left
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ursprung_Z); // Top Right
   OpenGL.glEnd();

    // Bottom Face
  OpenGL.glBegin(OpenGL.GL_POLYGON);
   OpenGL.glNormal3f( 0.0f, -1.0f,  0.0f);
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ursprung_Z); // Bottom Right
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ursprung_Z); // Bottom Left
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ende_Z); // Top Left
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ende_Z); // Top Right
   OpenGL.glEnd();
  

    // Back Face
  OpenGL.glBegin(OpenGL.GL_POLYGON);
    OpenGL.glNormal3f( 0.0f,  0.0f, -1.0f);
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ursprung_Z); // Bottom Left
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ursprung_Z); // Bottom Right
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ursprung_Z); // Top Right
    OpenGL.glVertex3f(Ursprung_X, Ursprung_Y, Ursprung_Z); // Top Left
   OpenGL.glEnd();

    // Right Face
 OpenGL.glBegin(OpenGL.GL_POLYGON);
    OpenGL.glNormal3f( 1.0f,  0.0f,  0.0f);
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ende_Z); // Top Left
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ende_Z); // Top Right
    OpenGL.glVertex3f(Ende_X, Ursprung_Y, Ursprung_Z); // Bottom Right
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ursprung_Z); // Bottom Left
   OpenGL.glEnd();

    // Top Face
  OpenGL.glBegin(OpenGL.GL_POLYGON);
    OpenGL.glNormal3f( 0.0f,  1.0f,  0.0f);
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ursprung_Z); // Bottom Left
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ursprung_Z); // Bottom Right
    OpenGL.glVertex3f(Ursprung_X, Ende_Y, Ende_Z); // Top Right
    OpenGL.glVertex3f(Ende_X, Ende_Y, Ende_Z); // Top Left
  OpenGL.glEnd();

  // Blending is turned off again whether or not it was turned on, so later drawing starts opaque.
  OpenGL.glDisable(OpenGL.GL_BLEND);
  
  }//cube_face  
  
  
}




/// <summary>
/// Draws a milling workpiece as a solid box with outlined edges, in the material colour, spanning
/// the min/max extents. Nothing is drawn if any extent is zero or negative.
/// </summary>
public static void OPGL_Werkstueck_Fraesen_zeichnen(STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen,bool Rahmen,bool Simulation)
//AUfgabe:_Quader mit definierten Abmessungen._
//Die Abmessungen werden hier nicht geändert, sondern bearbeitet bzw. für die Farben wird eine Alpha-BLending vorgenommen, das sich auf die Überlagerung von unterschiedlichen Quader bezieht.
{ float Laenge_X,Breite_Y,Hoehe_Z;
  float Farbe_R,Farbe_G,Farbe_B,Farbe_A;

  
  Farbe_A = 0;
  
  if(Werkstueckabmessungen.X_max - Werkstueckabmessungen.X_min <= 0) return;
  if(Werkstueckabmessungen.Y_max - Werkstueckabmessungen.Y_min <= 0) return;
  if(Werkstueckabmessungen.Z_max - Werkstueckabmessungen.Z_min <= 0) return;
  STRUDAT.Strukturen.PUNKT Ursprung;Ursprung = new STRUDAT.Strukturen.PUNKT();
    
  // The box starts 0.02 inside each minimum, and its length shrinks by the same amount, so the far
  // face still lands on the maximum. For example, X_min 0 and X_max 100 give origin 0.02, length
  // 99.98 and end 100.
  Ursprung.X = (float)Werkstueckabmessungen.X_min + 0.02f;
  Ursprung.Y = (float)Werkstueckabmessungen.Y_min + 0.02f;
  Ursprung.Z = (float)Werkstueckabmessungen.Z_min + 0.02f;
  
  Laenge_X = (float)Werkstueckabmessungen.X_max - (float)Werkstueckabmessungen.X_min - 0.02f;
  Breite_Y = (float)Werkstueckabmessungen.Y_max - (float)Werkstueckabmessungen.Y_min - 0.02f;
  Hoehe_Z = (float)Werkstueckabmessungen.Z_max - (float)Werkstueckabmessungen.Z_min - 0.02f;
  bool cubeface = true;
  bool cuberahmen = true;

  Farbe_R = Werkstueckabmessungen.Werkstoff.Farbe_R;
  Farbe_G = Werkstueckabmessungen.Werkstoff.Farbe_G;
  Farbe_B = Werkstueckabmessungen.Werkstoff.Farbe_B;
 //Blending  
 //Truecolor wird von der Alphafarbe überlagert
 if(Simulation == true)
 {
   // In simulation the fill alpha is fixed at 0.25, so the part is see-through whatever the
   // material says. Otherwise the material alpha decides, and a value below 1 turns blending on
   // inside OPGL_Cube_zeichnen.
   Farbe_A   = 0.25f;
 }
 else
  {
    Farbe_A   = Werkstueckabmessungen.Werkstoff.Farbe_A;
  }

   bool zero,origin;
   zero = false;
   origin = false;
   
   // Both faces and edges are requested. The last two flags are false, so no coordinate cross is
   // drawn.
   OPGL_Cube_zeichnen(Ursprung, Laenge_X, Breite_Y, Hoehe_Z, cubeface, cuberahmen, Farbe_R, Farbe_G, Farbe_B, Farbe_A, zero, origin);


}



/// <summary>
/// Draws the four sides as separate GL_LINES segments in the plane z = 0, in the caller's colour,
/// going round from (X_Min, Y_Min). The bounds are not sorted, but swapped bounds still describe
/// the same rectangle.
/// </summary>
public static void Rahmen_filed_zeichnen
                (float X_Min,float X_Max,float Y_Min,float Y_Max,bool filed) 
//Aufgabe: Zeichnet ein Rechteck mit vier Liniensegmenten in der Farbe die in der aufrufenden Funktion gesetzt wurde
//Der Rahmen hat die Enmensionen (X_Min/Y_min) (X_Max/Y_Min) (X_Max/Y_Max) (X_Min/Y_Max)
//Wobei der Rahmen in der Z-Ebene liegt
//Das Rechteck kann gefüllt werden, in der aufrufenden Funktion sollte dann aber Alpha-Blending ausgeschaltet werden
{
  
  
  
  			OpenGL.glBegin(OpenGL.GL_LINES);      //Begin drawing  the line
				OpenGL.glVertex3f(X_Min, Y_Min, 0.0f);    //Left vertice
				OpenGL.glVertex3f(X_Max, Y_Min, 0.0f);    //Right vertice
			OpenGL.glEnd();	
				
			OpenGL.glBegin(OpenGL.GL_LINES);      //Begin drawing  the line
				OpenGL.glVertex3f(X_Max, Y_Min, 0.0f);    //Left vertice
				OpenGL.glVertex3f(X_Max, Y_Max, 0.0f);    //Right vertice
			OpenGL.glEnd();


			OpenGL.glBegin(OpenGL.GL_LINES);      //Begin drawing  the line
				OpenGL.glVertex3f(X_Max, Y_Max, 0.0f);    //Left vertice
				OpenGL.glVertex3f(X_Min, Y_Max, 0.0f);    //Right vertice
			OpenGL.glEnd();

			OpenGL.glBegin(OpenGL.GL_LINES);      //Begin drawing  the line
				OpenGL.glVertex3f(X_Min, Y_Max, 0.0f);    //Left vertice
				OpenGL.glVertex3f(X_Min, Y_Min, 0.0f);    //Right vertice
			OpenGL.glEnd();


		// The fill sends the first corner again as a fifth vertex. After filling, blending is
		// switched off, so a caller that enabled it for a translucent fill finds it disabled.
		// Without a fill, the blend state is left untouched.
		if(filed==true)
		{ 		
				OpenGL.glBegin(OpenGL.GL_POLYGON);
					OpenGL.glVertex3f(X_Min, Y_Min, 0.0f);    //Left vertice
					OpenGL.glVertex3f(X_Max, Y_Min, 0.0f);    //Right vertice
					OpenGL.glVertex3f(X_Max, Y_Max, 0.0f);    //Right vertice
					OpenGL.glVertex3f(X_Min, Y_Max, 0.0f);    //Left vertice
					OpenGL.glVertex3f(X_Min, Y_Min, 0.0f);    //Left vertice
				OpenGL.glEnd();		
				OpenGL.glDisable(OpenGL.GL_BLEND);				
		}
  
}


// Calculates the normal between the points at v[0], v[1] and v[2], creating two vectors and calculates the cross product and then normalizes the vector.
public static void OPGL_calcNormal(float[][] v,float[] output)
	{
    	// Needs v to hold at least three points of three components each, and output to hold at
    	// least three slots; the result is written into output rather than returned. out1 = v0 -
    	// v1 and out2 = v1 - v2. For example, v0 (1,0,0), v1 (0,0,0) and v2 (0,1,0) give out1
    	// (1,0,0), out2 (0,-1,0) and the cross product (0,0,-1).
    	float[] out1 = new float[3];
    	float[] out2 = new float[3];

        out1[0] = v[0][0] - v[1][0];
        out1[1] = v[0][1] - v[1][1];
        out1[2] = v[0][2] - v[1][2];
        out2[0] = v[1][0] - v[2][0];
        out2[1] = v[1][1] - v[2][1];
        out2[2] = v[1][2] - v[2][2];
        output[0] = out1[1] * out2[2] - out1[2] * out2[1];
        output[1] = out1[2] * out2[0] - out1[0] * out2[2];
        output[2] = out1[0] * out2[1] - out1[1] * out2[0];
        
        // Normalises in place. A degenerate triangle gives a zero vector, and OPGL_ReduceToUnit
        // leaves that vector at zero.
        OPGL_ReduceToUnit(output);
    }

    // Reduce a vector to unit size
public static void OPGL_ReduceToUnit(float[] vector)
	{
        // The length is computed in double and cast back to float. For example, (3, 0, 4) has
        // length 5 and becomes (0.6, 0, 0.8).
        float length = (float)System.Math.Sqrt((double)((vector[0] * vector[0]) + (vector[1] * vector[1]) + (vector[2] * vector[2])));

        // Prevent divide by 0 error by providing
        // an acceptable values for vectors to close to 0.
        if(length == 0.0f)
            length = 1.0f;

        vector[0] /= length;
        vector[1] /= length;
        vector[2] /= length;
    }

// Draws a cylinder along the x axis
public static void OPGLDrawCylinder(float length, float radius1, float radius2, float startWeight, float endWeight, int Oeffnungswinkel)
	{
        // Builds a tube or cone around the X axis from x = 0 to x = length, with the radius
        // changing linearly from radius1 to radius2. The -90 degree turn about X here and the +90
        // degree turn at the end leave X unchanged, so the body still runs along local X. The
        // matrix is the same on return. Colour and blending come from the caller.
        OpenGL.glRotatef(-90.0f, 1f, 0f, 0f);

        double l_faktor = 1.00;
        double deg_max;
        double l_fase;
        int segmente = 60;
        int pasos;

        // Oeffnungswinkel is given in degrees and converted to radians. A value of 360 gives a
        // closed tube; smaller values give an open sector that starts at angle 0.
        deg_max = Oeffnungswinkel;
        deg_max = deg_max * 0.017453292519943295; //Winkel in Bogenmaß
        // The length is cut into one ring per started unit, with at least one ring. Length 12.3
        // gives pasos 13, and length 0 gives 1. With length 0 both ends share x = 0, which draws a
        // flat annulus from radius1 to radius2; OPGL_Pfeil uses this for discs and shoulders.
        l_fase = System.Math.Abs(length * l_faktor);
        pasos = (int)System.Math.Ceiling(l_fase);
        if(pasos == 0) pasos = 1;
        // There are always 60 angular strips. With 360 degrees, each strip covers 6 degrees.
        float value_deg_step = (float)deg_max / segmente;

        for (int n = 0; n < segmente; n++)
        {
            float value_deg = n * value_deg_step;
            float value_deg2 = (n + 1) * value_deg_step;

            //Kante am Anfang (radius1) und am Ende (radius2) des Segments
            float y1_start = (float)(System.Math.Sin((double)value_deg) * radius1);
            // Each vertex has y = sin(angle)·r and z = cos(angle)·r, so angle 0 points along +Z.
            // The _start values use radius1 at x = 0, and the _end values use radius2 at x =
            // length.
            float y1_end = (float)(System.Math.Sin((double)value_deg) * radius2);
            float z1_start = (float)(System.Math.Cos((double)value_deg) * radius1);
            float z1_end = (float)(System.Math.Cos((double)value_deg) * radius2);
            float y2_start = (float)(System.Math.Sin((double)value_deg2) * radius1);
            float y2_end = (float)(System.Math.Sin((double)value_deg2) * radius2);
            float z2_start = (float)(System.Math.Cos((double)value_deg2) * radius1);
            float z2_end = (float)(System.Math.Cos((double)value_deg2) * radius2);

            // Each strip begins with its two edge points at x = 0 and then adds two points per
            // ring, so the quads follow the radius linearly. For example, radius1 5, radius2 3 and
            // pasos 2 put the half-way ring at radius 4.
            OpenGL.glBegin(OpenGL.GL_QUAD_STRIP);
            // Every normal is the start-ring coordinate with no x part. It points radially and has
            // length radius1.
            OpenGL.glNormal3f(0f, y1_start, z1_start);
            OpenGL.glVertex3f(0f, y1_start, z1_start);
            OpenGL.glNormal3f(0f, y2_start, z2_start);
            OpenGL.glVertex3f(0f, y2_start, z2_start);

            for (int i = 0; i < pasos; i++)
            {
                // anteil runs 1/pasos, 2/pasos, … 1, so the last ring sits exactly at x = length
                // with radius2.
                float anteil = (float)(i + 1) / (float)pasos;
                float x = anteil * length;
                OpenGL.glNormal3f(0f, y1_start, z1_start);
                OpenGL.glVertex3f(x, y1_start + anteil * (y1_end - y1_start), z1_start + anteil * (z1_end - z1_start));
                OpenGL.glNormal3f(0f, y2_start, z2_start);
                OpenGL.glVertex3f(x, y2_start + anteil * (y2_end - y2_start), z2_start + anteil * (z2_end - z2_start));
            }
            OpenGL.glEnd();
        }

        OpenGL.glRotatef(90f, 1f, 0f, 0f);
 }




/// <summary>
/// Draws an arrow along local X from Position. It is turned by three angles in degrees, applied
/// about X, then Y, then Z. The parts are a base disc, a shaft of length Laenge - LaengeSpitze, a
/// flat shoulder, and a cone of length LaengeSpitze that narrows to radius 0.001. Thin black rings
/// outline the edges.
/// </summary>
public static void OPGL_Pfeil(STRUDAT.Strukturen.PUNKT Position,STRUDAT.Strukturen.PUNKT Richtungswinkel,
                             float Durchmesser,float DurchmesserSpitze,float Laenge,float LaengeSpitze,
                             float Transparenz,float Color_R,float Color_G,float Color_B)
{
//Aufgabe: Pfeilzylinder mit zwei durchmessern + Richtungswinkel!
   //Parameter: Position, Richtungswinkel,Zylinderdurchmesser, Zylinderlänge, Kegeldurchmesser, Kegellänge, Transparenz, Farbe (R,G,B)
   
   OpenGL.glBlendFunc( OpenGL.GL_SRC_ALPHA,OpenGL.GL_ONE_MINUS_SRC_ALPHA );
	OpenGL.glColor4f(Color_R, Color_G, Color_B, Transparenz);

// Blending is enabled only for a transparency strictly between 0 and 1. At 0 or 1 the RGBA colour
// is still set, but drawing happens without blending.
if(Transparenz > 0 && Transparenz<1) OpenGL.glEnable (OpenGL.GL_BLEND);
// The translation comes first and the rotations after it, so the arrow turns about its own start
// point. The inverse steps at the end run in reverse order.
OpenGL.glTranslated((float)Position.X,(float)Position.Y,(float)Position.Z);
 OpenGL.glRotatef( (float)Richtungswinkel.X, 1,0,0 );
 OpenGL.glRotatef( (float)Richtungswinkel.Y, 0,1,0 );
 OpenGL.glRotatef( (float)Richtungswinkel.Z, 0,0,1 );
 // A length of 0 makes OPGLDrawCylinder draw a flat disc from radius 0.001 out to the shaft
 // radius, which closes the base of the arrow.
 OPGLDrawCylinder( (float)0, (float)0.001,(float) Durchmesser/2 ,  1, 1, 360);
 OpenGL.glColor4f(0.0f, 0.0f, 0.0f, Transparenz);
 // The ring is 0.01 larger than the shaft radius, so the black outline sits just outside the
 // surface. A circle centred on the axis in the YZ plane is unchanged by the cylinder's internal
 // turn about X, so the ring lines up with the shaft.
 OPGL_Kreisring_zeichnen(Durchmesser/2 + 0.01);
 
 OpenGL.glColor4f(Color_R, Color_G, Color_B, Transparenz);

 OPGLDrawCylinder( (float)Laenge-LaengeSpitze , (float)Durchmesser/2, (float)Durchmesser/2 ,  1, 1, 360);
 OpenGL.glColor4f(0.0f, 0.0f, 0.0f, Transparenz);
 OPGL_Kreisring_zeichnen(Durchmesser/2 + 0.01);
 // Shifts to 0.01 short of the shaft end, draws the ring for the cone base there, and shifts
 // straight back.
 OpenGL.glTranslated((float)(Laenge-LaengeSpitze-0.01),(double)0,(double)0);
 OpenGL.glColor4f(0.0f, 0.0f, 0.0f, Transparenz);
OPGL_Kreisring_zeichnen(DurchmesserSpitze/2 + 0.01);
 OpenGL.glTranslated((float)(-(Laenge-LaengeSpitze-0.01)),(double)0,(double)0);

 OpenGL.glColor4f(Color_R, Color_G, Color_B, Transparenz);
// At the shaft end, a zero-length cylinder gives the shoulder from the shaft radius to the cone
// radius. The cone then narrows over LaengeSpitze. For example, Laenge 50 and LaengeSpitze 10 put
// the shoulder at x = 40 and the tip at 50.
OpenGL.glTranslated((float)(Laenge-LaengeSpitze),(double)0,(double)0);
 OPGLDrawCylinder( (float)0 ,  (float)Durchmesser/2, (float)DurchmesserSpitze/2 ,  1, 1, 360);
 OpenGL.glColor4f(Color_R, Color_G, Color_B, Transparenz);
 OPGLDrawCylinder( (float)LaengeSpitze ,  (float)DurchmesserSpitze/2, (float)0.001 ,  1, 1, 360);
 OpenGL.glTranslated((float)(-(Laenge-LaengeSpitze)),(double)0,(double)0);
 
 // The rotations are undone here in Z, Y, X order, the reverse of the order they were applied,
 // so the matrix is fully restored for any combination of the three angles.
 OpenGL.glRotatef((float)(-Richtungswinkel.Z), 0,0,1 );
 OpenGL.glRotatef((float)(-Richtungswinkel.Y), 0,1,0 );
 OpenGL.glRotatef((float)(-Richtungswinkel.X), 1,0,0 );

// The translation is undone last because it was applied first. Blending is then disabled
// unconditionally.
OpenGL.glTranslated((float)(-Position.X),(float)(-Position.Y),(float)(-Position.Z));
 OpenGL.glDisable( OpenGL.GL_BLEND );

}



/// <summary>
/// Draws turning stock as cylinders lying along X and ending at x = 0. They reach toward negative X
/// by the part length plus the clamped length. An Oeffnungswinkel under 360 draws only a sector, so
/// the part can be shown cut open.
/// </summary>
public static void OPGLWerkstueckDrehen(STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen,bool Kernbohrung,int Oeffnungswinkel,bool Simulation)
{ //Aufgabe: Zylinder mit definierten Dimensionen
  //Es wird eine Fallunterscheidung durchgeführt, um den Kern noch einfärben zu können
  //Der Kern liegt links vom Drehteil, Werkstück ist an 0,0 zentriert
  
  float Werkstueck_Durchmesser;
  float Werkstueck_Laenge;
  float Farbe_R,Farbe_G,Farbe_B,Farbe_A;
  bool Schaft;
  
  Schaft = true;
  
  Werkstueck_Durchmesser = (float)Werkstueckabmessungen.Da;
  // With Kernbohrung set, the inner diameter Di replaces Da. The value chosen here is used by both
  // drawing blocks below.
  if(Kernbohrung == true) Werkstueck_Durchmesser = (float)Werkstueckabmessungen.Di;

  // The total length includes the clamped part: Length 100 and Einspannlaenge 30 give 130.
  Werkstueck_Laenge = (float)Werkstueckabmessungen.Length + (float)Werkstueckabmessungen.Einspannlaenge; 
  float Werkstueck_Einspannlaenge;
  Werkstueck_Einspannlaenge = (float)Werkstueckabmessungen.Einspannlaenge;
  Farbe_R = Werkstueckabmessungen.Werkstoff.Farbe_R;
  Farbe_G = Werkstueckabmessungen.Werkstoff.Farbe_G;
  Farbe_B = Werkstueckabmessungen.Werkstoff.Farbe_B;
  // Simulation fixes alpha at 0.25; otherwise the material alpha is used. Both blocks below enable
  // blending either way.
  if(Simulation == true)  
           {
             Farbe_A   = 0.25f;
           }
 else
  {
    Farbe_A   = Werkstueckabmessungen.Werkstoff.Farbe_A;
  }
 //Höhe wird des Aussendurchmesser einschließlich Einspannung festgelegt          
 if(Kernbohrung == true)
   {
     // These checks come before any GL call, so an empty part returns without touching GL state.
     if(Werkstueck_Laenge <= 0) return;
     if(Werkstueck_Durchmesser <= 0) return;
  //Werkstück auf Drehmaschine üblicherweise ausrichten
     OpenGL.glBlendFunc( OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA );
     OpenGL.glColor4f((float)Farbe_R,(float)Farbe_G,(float)Farbe_B,(float)Farbe_A);
     OpenGL.glEnable(OpenGL.GL_BLEND);
     // Shifting by the full length makes a cylinder drawn from 0 to +length end at x = 0. The
     // shift is reversed right after the draw.
     OpenGL.glTranslated((float)-Werkstueck_Laenge,0,0); //Da das Werkstück aus der Mitte des Spannfutters kommt, verschieben
     OPGLDrawCylinder((float)Werkstueck_Laenge,(float)Werkstueck_Durchmesser / 2,(float)Werkstueck_Durchmesser / 2,5.5f,5.5f,Oeffnungswinkel);
     OpenGL.glTranslated((float)Werkstueck_Laenge,0,0); //Da das Werkstück aus der Mitte des Spannfutters kommt, verschieben
     OpenGL.glDisable(OpenGL.GL_BLEND);
   }
   
    // Schaft is always true, so this block always runs. It splits the part into a clamped section
    // and a free section.
    if(Schaft == true)   
  {
     if(Werkstueck_Laenge <= 0) return;
     if(Werkstueck_Durchmesser <= 0) return;
  //Werkstück auf Drehmaschine üblicherweise ausrichten
     OpenGL.glBlendFunc( OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA );
     OpenGL.glColor4f((float)Farbe_R,(float)Farbe_G,(float)Farbe_B,(float)Farbe_A);
     OpenGL.glEnable(OpenGL.GL_BLEND);
     // Zylinder_R1 and Zylinder_R2 hold lengths and Zyylinder_Da holds a radius. With 130 in total
     // and 30 clamped, R1 = 30 and R2 = 100.
     float Zylinder_R1 = Werkstueck_Einspannlaenge; 
     float Zylinder_R2 = Werkstueck_Laenge - Zylinder_R1;
     float Zyylinder_Da = Werkstueck_Durchmesser / 2; 
     // The clamped section is drawn 0.1 lighter in each channel. In the example it spans x = -130
     // to -100, which sets the clamping zone apart from the rest.
     OpenGL.glColor4f((float)Farbe_R+0.1f,(float)Farbe_G+0.1f,(float)Farbe_B+0.1f,Farbe_A); 
     OpenGL.glTranslated(-(float)Werkstueck_Laenge,0,0); //Da das Werkstück aus der Mitte des Spannfutters kommt, verschieben
     OPGLDrawCylinder((float)Zylinder_R1,(float)Zyylinder_Da,(float)Zyylinder_Da,5.5f,5.5f,Oeffnungswinkel);
     OpenGL.glTranslated((float)Werkstueck_Laenge,0,0); //Da das Werkstück aus der Mitte des Spannfutters kommt, verschieben
     OpenGL.glColor4f((float)Farbe_R,(float)Farbe_G,(float)Farbe_B,(float)Farbe_A);
     // The free section is placed using its own length, so in the example it spans -100 to 0 and
     // meets the clamped section end to end.
     OpenGL.glTranslated((float)-Zylinder_R2,0,0); //Da das Werkstück aus der Mitte des Spannfutters kommt, verschieben
     OPGLDrawCylinder((float)Zylinder_R2,(float)Zyylinder_Da,(float)Zyylinder_Da,5.5f,5.5f,Oeffnungswinkel);
     OpenGL.glTranslated((float)Zylinder_R2,0,0); //Da das Werkstück aus der Mitte des Spannfutters kommt, verschieben
     OpenGL.glDisable(OpenGL.GL_BLEND);
 }


}



/// <summary>
/// Draws a flat grid in the plane z = UrsprungZ, starting at the origin point and extending
/// Linienlaenge_X by Linienlaenge_Y. Lines are spaced by the Nebenlinien distance. Lines that fall
/// on a multiple of the Hauptlinien distance get the major colour.
/// </summary>
public static void OPGLGitter(double GitterabstandXHauptlinien, double GitterabstandXNebenlinien, double GitterabstandYHauptlinien, double GitterabstandYNebenlinien, double UrsprungX, double UrsprungY, double UrsprungZ, double Linienlaenge_X, double Linienlaenge_Y)
//Aufgabe: Netzdarstellung, einfacher GL_LINE Modus
{ float linewidth;
  // A transparency of 45/100 = 0.45 applies to every line. Blending is on for the whole grid and
  // off at the end.
  float linewidature = 45;
  float transparenz = linewidature / 100;
    OpenGL.glBlendFunc( OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA );
	OpenGL.glEnable(OpenGL.GL_BLEND);
			
	
	//Zuerst X
	double X_Länge,Y_Länge;
	float[] linia = new float[2];

	double X;               //Vertikale Linien
	double Y;               //Horizontale Linien
	
	X_Länge = Linienlaenge_X;
	Y_Länge = Linienlaenge_Y;
	double X_Step = GitterabstandXHauptlinien;
	double Y_Step = GitterabstandYHauptlinien; //Hauptlinien
	double X_Sub = GitterabstandXNebenlinien;
	double Y_Sub = GitterabstandYNebenlinien;    //sind die "kleinen"
    
	// The smallest width in GL_LINE_WIDTH_RANGE is used for every line, and that width stays set
	// after return.
	OpenGL.glGetFloatv(OpenGL.GL_LINE_WIDTH_RANGE, linia);
	linewidth = linia[0];
	

	//Zeichenschleife vertikale Linien
	X = UrsprungX;
	// X grows by X_Sub on each pass, so X_Sub must be positive for the loop to end. Because X is
	// built by repeated addition, the line at exactly the far edge is drawn only if the sums do
	// not run slightly past it.
	while(X <= UrsprungX + X_Länge)
	{
		OpenGL.glLineWidth((float)linewidth);
	    double value1,value2;
	    // A line is major when |X| / X_Step lies within DAT.A.Limit of a whole number, as judged
	    // by MAGL.Algebra.Ungefaehr_gleich. With step 10 and sub 2, X 20 gives 2.0 and is major,
	    // while X 22 gives 2.2 and is minor. Adding 0.0001 before truncating turns 2.99995 into 3,
	    // not 2. Using |X| measures multiples from world zero, not from UrsprungX.
	    value1 = System.Math.Abs(X)/X_Step;
	    value2 = System.Math.Truncate(value1 + 0.0001);
	    
    	double anzeige;
	    if(MAGL.Algebra.Ungefaehr_gleich(value2,value1,DAT.A.Limit) == true)
		anzeige = 0; else anzeige = -1;
		if(anzeige == 0)
        		  OpenGL.glColor4f(DAT.A.OPGL_ColorGitterHaupt[0], DAT.A.OPGL_ColorGitterHaupt[1], DAT.A.OPGL_ColorGitterHaupt[2], transparenz);
		else
			  OpenGL.glColor4f(DAT.A.OPGL_ColorGitterNeben[0], DAT.A.OPGL_ColorGitterNeben[1], DAT.A.OPGL_ColorGitterNeben[2], transparenz);         
		OpenGL.glBegin(OpenGL.GL_LINES);

			OpenGL.glVertex3f((float)X, (float)UrsprungY, (float)UrsprungZ);
			OpenGL.glVertex3f((float)X ,(float)(UrsprungY + Y_Länge), (float)UrsprungZ);
		OpenGL.glEnd();
		
	     // Major vertical lines also get a point at their far end in Y.
	     if(anzeige == 0)
		{	OpenGL.glBegin(OpenGL.GL_POINTS);

			OpenGL.glVertex3f((float)X, (float)(UrsprungY + Y_Länge), (float)UrsprungZ);
		OpenGL.glEnd();

		}		
		
		X += X_Sub;
	}//while

	//Zeichenschleife horizontale Linien
	Y = UrsprungY;
	// Horizontal lines follow the same major/minor rule along Y and the same rule for Y_Sub,
	// without the end points.
	while(Y <= UrsprungY + Y_Länge)
	{
	  OpenGL.glLineWidth((float)linewidth);

	    double value1,value2;
	    value1 = System.Math.Abs(Y)/Y_Step;
	    value2 = System.Math.Truncate(value1 + 0.0001);
    	double anzeige;
	    if(MAGL.Algebra.Ungefaehr_gleich(value2,value1,DAT.A.Limit) == true)
		anzeige = 0; else anzeige = -1;
	    
    	if(anzeige == 0)
	        OpenGL.glColor4f(DAT.A.OPGL_ColorGitterHaupt[0], DAT.A.OPGL_ColorGitterHaupt[1], DAT.A.OPGL_ColorGitterHaupt[2], transparenz);
	else
		OpenGL.glColor4f(DAT.A.OPGL_ColorGitterNeben[0], DAT.A.OPGL_ColorGitterNeben[1], DAT.A.OPGL_ColorGitterNeben[2], transparenz);         
		OpenGL.glBegin(OpenGL.GL_LINES);

			OpenGL.glVertex3f((float)UrsprungX,(float)Y, (float)UrsprungZ);
			OpenGL.glVertex3f((float)(UrsprungX + X_Länge),(float)Y , (float)UrsprungZ);		
		OpenGL.glEnd();		
	
		Y += Y_Sub;
	}
	
 OpenGL.glDisable(OpenGL.GL_BLEND);

}



/// <summary>
/// Draws a flat disc in the XY plane at the given position as one triangle fan made of four quarter
/// sectors. A quarter is black when its flag is set; otherwise it is white, or yellow when
/// gelb_schwarz is set. The position shift is undone at the end. Blending is not switched on here,
/// so Transparenz only matters if the caller enabled blending.
/// </summary>
public static void OPGL_Nullpunktscheibe_zeichnen(double X_Pos, double Y_Pos,double Z_Pos,double Radius_Kreisscheibe,float Transparenz,bool Quadrant_1_faerben,bool Quadrant_2_faerben,bool Quadrant_3_faerben,bool Quadrant_4_faerben,bool gelb_schwarz)
{
//Aufgabe: Zeichnet Kreisscheibe, 4 Quadranten, mit Dockungsstelle für X-Stab
//Zusätzlich die farbliche Kennzeichnung, Transparenz ist oftmals auf 0,3,jetzt Alphablending definiert
const double abschnitt = 10; //90/9
// r is never changed, so every rim vertex lies at z = 0 in the shifted frame.
double m = 0, r = 0, sx, sy; //Winkel etc
//Dockungsstelle

OpenGL.glColor4f(0.0f, 0.0f, 1.0f, 1.0f); //Blau

	
OpenGL.glTranslatef((float)X_Pos,(float)Y_Pos,(float)Z_Pos);

	
	OpenGL.glBegin(OpenGL.GL_TRIANGLE_FAN);
	
	// The centre vertex takes the blue set just before it. Each rim vertex takes the colour set
	// before its quarter.
	OpenGL.glVertex3f(0, 0,0);   
		
	// Each quarter loop runs m = start, start+10, … start+90 inclusive, which is 10 vertices. The
	// boundary angles 90, 180 and 270 are therefore sent twice, once in each colour. This starts
	// the next colour exactly on the sector edge and adds only a zero-area triangle.
	if(Quadrant_1_faerben == true) OpenGL.glColor4f(0.0f, 0.0f, 0.0f, (float)Transparenz);//Black / yellow
		else { if (!Quadrant_1_faerben && !gelb_schwarz) OpenGL.glColor4f(1,1, 1, (float)Transparenz); else OpenGL.glColor4f(1,1,0, (float)Transparenz);}
		for (m = 0; m <= 90; m += abschnitt)
		{	
			//Polardarstellung:
			// x= Radius * cos(Winkel)
			//y= Radius * sin(Winkel)
			sx = Radius_Kreisscheibe * System.Math.Cos((m) * 0.017453292519943295);
			sy = Radius_Kreisscheibe * System.Math.Sin((m) * 0.017453292519943295);
			OpenGL.glVertex3f((float)sx,(float)sy,(float)r);
	    }
	   if(Quadrant_2_faerben == true) OpenGL.glColor4f(0.0f, 0.0f, 0.0f, (float)Transparenz);//Black / yellow
		else { if (!Quadrant_2_faerben && !gelb_schwarz) OpenGL.glColor4f(1,1,1, (float)Transparenz); else OpenGL.glColor4f(1,1,0, (float)Transparenz);}
		for (m = 90; m <= 180; m += abschnitt)
		{
			//Polardarstellung:
			// x= Radius * cos(Winkel)
			//y= Radius * sin(Winkel)
			sx = Radius_Kreisscheibe * System.Math.Cos(((m) * 0.017453292519943295));
			sy = Radius_Kreisscheibe * System.Math.Sin(((m) * 0.017453292519943295));
			OpenGL.glVertex3f((float)sx,(float)sy,(float)r);
	   }
	   if(Quadrant_3_faerben == true) OpenGL.glColor4f(0.0f, 0.0f, 0.0f,(float)Transparenz);//Black / yellow
		else { if (!Quadrant_3_faerben && !gelb_schwarz) OpenGL.glColor4f(1,1,1, (float)Transparenz); else OpenGL.glColor4f(1,1,0, (float)Transparenz);}
		for (m = 180; m <= 270; m += abschnitt)
		{
			//Polardarstellung:
			// x= Radius * cos(Winkel)
			//y= Radius * sin(Winkel)
			sx = Radius_Kreisscheibe * System.Math.Cos((m) * 0.017453292519943295);
			sy = Radius_Kreisscheibe * System.Math.Sin((m) * 0.017453292519943295);
			OpenGL.glVertex3f((float)sx,(float)sy,(float)r);
	    }
	    if(Quadrant_4_faerben == true) OpenGL.glColor4f(0.0f, 0.0f, 0.0f,(float)Transparenz);//Black / yellow
		else { if (!Quadrant_4_faerben && !gelb_schwarz) OpenGL.glColor4f(1,1, 1, (float)Transparenz); else OpenGL.glColor4f(1,1,0, (float)Transparenz);}
		// The last quarter ends at 360, the same point as the first rim vertex, which closes the
		// fan.
		for (m = 270; m <= 360; m += abschnitt)
		{
			//Polardarstellung:
			// x= Radius * cos(Winkel)
			//y= Radius * sin(Winkel)
			sx = Radius_Kreisscheibe * System.Math.Cos((m) * 0.017453292519943295);
			sy = Radius_Kreisscheibe * System.Math.Sin((m) * 0.017453292519943295);
			OpenGL.glVertex3f((float)sx,(float)sy,(float)r);
        }
		
	OpenGL.glEnd();

OpenGL.glTranslatef(-(float)X_Pos,-(float)Y_Pos,-(float)Z_Pos);
}


/// <summary>
/// Draws a filled disc in the YZ plane at x = 0, centred on the origin, in the current colour.
/// Callers turn or shift the frame to place it.
/// </summary>
public static void OPGL_Kreisscheibe_zeichnen(double Radius_Kreisscheibe)
{
//Aufgabe: Schusseldarstellung/Frisbee-Darstellung
double x = 0; double q=0;
double sy,sz = 0;

OpenGL.glBegin(OpenGL.GL_TRIANGLE_FAN);

       //Startpunkt ist O-Punkt
       //Einzelne Winkelelement wird anschlißend mit der Ursprungsscheibe verbunden
     OpenGL.glVertex3f(0, 0, 0);
     
     
     // q steps 0, 6, … 360 in whole degrees, giving 61 rim vertices whose last equals the first,
     // so the fan closes. Each vertex is (0, r·cos q, r·sin q).
     for (q = 0; q <= 360; q += 6)
     {
             //Da hier nur von r ausgegangen wird und nicht abeschlossen, handelt es sich hier nicht
             //um eine Kreis- sondern um eine Kreisflächendarstellung
             //berechnen der y-und z-Achse
	 
            sy = Radius_Kreisscheibe * System.Math.Sin(q * 0.017453292519943295);
            sz = Radius_Kreisscheibe * System.Math.Cos(q * 0.017453292519943295);
            OpenGL.glVertex3f((float)x, (float)sz, (float)sy);
      }
OpenGL.glEnd();
}




/// <summary>
/// Outlines a circle of the given radius in the YZ plane at x = 0 with a line strip of 721 points,
/// from 0 to 360 degrees in half-degree steps. Half-degree sums are exact, so the last point
/// repeats the first and closes the ring.
/// </summary>
public static void OPGL_Kreisring_zeichnen(double Radius_Kreisring)
{
//Aufgabe: Zeichnet Kreisring
    double x = 0;
double  sy = 0;
double sz = 0;
double q = 0;

OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                    q = 0;
		while(q <= 360)
		{
			sy = Radius_Kreisring * System.Math.Sin(q * 0.017453292519943295);
			sz = Radius_Kreisring * System.Math.Cos(q * 0.017453292519943295);
			OpenGL.glVertex3f((float)x, (float)sz, (float)sy);
			q += 0.5;
		}
OpenGL.glEnd();
}


/// <summary>
/// Draws a length probe: a cylinder of diameter 10 and length 10 that ends at the given point and
/// is capped by discs at both ends. It then places a small black-and-yellow datum disc just above
/// that point. The matrix is restored before the datum disc is drawn.
/// </summary>
public static void OPGL_Laengentaster_zeichnen(float PosX, float PosY, float PosZ)
{
//Aufgabe: Zeichnet Längentaster für Nullpunktbestimmung
 OpenGL.glBlendFunc( OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA );
	
	OpenGL.glEnable(OpenGL.GL_BLEND);
	// An alpha of 1 with blending on still draws opaque.
	OpenGL.glColor4f(0.4f,0.4f,0.2f,1);
	
	float Halblength = 10;
	float Halbdiameter = 10;
	

	OpenGL.glTranslated(PosX,PosY,PosZ);

	// Moves down 10 in Z, then turns -90 degrees about Y, which maps local +X onto +Z. The
	// cylinder along local X therefore reaches from PosZ - 10 up to PosZ.
	OpenGL.glTranslated(0,0,-Halblength);
  OpenGL.glRotatef(-90,0,1,0);
	// One disc goes at local x = 0, and after the shift by Halblength another goes at the far end.
	// Both lie in the YZ plane, square to the cylinder axis.
	OPGL_Kreisscheibe_zeichnen(Halbdiameter/2);
	OPGLDrawCylinder((float)Halblength,(float)Halbdiameter/2,(float)Halbdiameter/2,5.5f,5.5f,360);
	OpenGL.glTranslated(Halblength,0,0);

	OPGL_Kreisscheibe_zeichnen(Halbdiameter/2);

	OpenGL.glTranslated(-Halblength,0,0);

	// The steps are undone in reverse order: the rotation, then the Z shift, then the position.
	OpenGL.glRotatef(90,0,1,0);
	OpenGL.glTranslated(0,0,Halblength);

	OpenGL.glTranslated(-PosX,-PosY,-PosZ);
 
	OpenGL.glDisable(OpenGL.GL_BLEND);


	
// Uses radius 2 and alpha 1, with quarters one and three black and quarters two and four yellow.
// The 0.02 lift puts the disc just above the end disc at PosZ, so the two surfaces do not
// coincide.
OPGL_Nullpunktscheibe_zeichnen(PosX, PosY,PosZ + 0.02,2,1f,true,false,true,false,true);

}



/// <summary>
/// Draws a textured sphere centred on the origin as Stacks bands, from the pole at +Z to the pole
/// at -Z. Each band is one triangle strip across Slices + 1 longitudes.
/// </summary>
public static void CSGDrawSphere (float Radius, int Slices, int Stacks)            // Sphere
{
	
// The polar step is π/Stacks and the azimuth step is 2π/Slices. For example, Stacks 2 makes the
// first band run from z = +Radius to the equator.
float Winkeleinheit  = (float)Math.PI / Stacks;
float Winkeleinheit2 = (float)(2 * Math.PI) / Slices;
float TeileXY        = (1f / Slices);
float TeileZ         =  1 /(float) Stacks;

// The texture t coordinate starts at 1 on top and falls by 1/Stacks per band. The s coordinate
// rises by 1/Slices per longitude, reaching 1 at the seam.
float Z1       = 1f;
float RelativPosX = 0f;
float fXY1,fXY2,fSinZ1,fCosZ1,fSinZ2,fCosZ2,fX,fY,fAhH,fAzH,fAcosH;

for (int i = 0; i < Stacks; i++)
		{
			fXY1   = i * Winkeleinheit;
			fSinZ1 = (float)Math.Sin(fXY1);
			fCosZ1 = (float)Math.Cos(fXY1);
			fSinZ2 = (float)Math.Sin(fXY1 + Winkeleinheit);
			fCosZ2 = (float)Math.Cos(fXY1 + Winkeleinheit);
			OpenGL.glBegin( OpenGL.GL_TRIANGLE_STRIP );

			RelativPosX   = 0f;
			for (int j = 0; j <= Slices; j++)
			{
				// At j == Slices the angle is forced back to 0 instead of 2π, so the seam vertices
				// exactly match the first ones and leave no crack.
				fXY2 = (j == Slices ? 0 : j * Winkeleinheit2);

				// The position is (-sin φ·sin θ, cos φ·sin θ, cos θ) times Radius. The unscaled
				// vector already has unit length, so it serves directly as the normal.
				fX = (float)-Math.Sin(fXY2);
				fY = (float)Math.Cos(fXY2);

				// Each longitude sends the upper ring point at θ and then the lower one at θ plus
				// one step, so the strip zig-zags down the band.
				fAhH   = fX * fSinZ1;
				fAzH   = fY * fSinZ1;
				fAcosH = fCosZ1;
				OpenGL.glTexCoord2f(RelativPosX, Z1     );
				OpenGL.glNormal3f(  fAhH, fAzH, fAcosH );
				OpenGL.glVertex3f(  fAhH * Radius, fAzH * Radius, fAcosH * Radius);

				fAhH   = fX * fSinZ2;
				fAzH   = fY * fSinZ2;
				fAcosH = fCosZ2;
				OpenGL.glTexCoord2f(RelativPosX, Z1 - TeileZ);
				RelativPosX+=TeileXY;
				OpenGL.glNormal3f(fAhH, fAzH, fAcosH);
				OpenGL.glVertex3f(fAhH * Radius, fAzH * Radius, fAcosH * Radius);
			}
			OpenGL.glEnd();
			Z1 -= TeileZ;
		}	
}

/// <summary>
/// Draws a closed cylinder centred on the origin along Z, from +Height/2 to -Height/2. It is built
/// from eight bands of triangle strips plus two end caps.
/// </summary>
public static void CSGdrawCylinder (float Radius,float Height)  //Zylinder 
{
	
// The number of steps in z direction.
   float ZSchritt   =  Height;
   float ZRadius  =  Radius;
   // Each band covers an eighth of the height: Height 16 gives bands 8 to 6, 6 to 4, … down to -6
   // to -8.
   float SchrittZ = ZSchritt / 8;
   float SchrittZ2 = 0.19634938f;

int n = 0;
while (n < 8)
	{
	float Z1 = 0.5f * ZSchritt - (float)n * SchrittZ;
	float Z2 = Z1 - SchrittZ ;
	
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_STRIP );

	int nn = 0;
	// nn runs 0 to 32 inclusive, which is 33 angle samples per band at multiples of SchrittZ2, one
	// more than the 32 used by each cap. The normals are unit radial vectors with no Z part.
	while (nn <= 32)
	{
		double fXY1 = nn * SchrittZ2;
		float CosXY1 =  (float)Math.Cos(fXY1);
		float SinXY1 =  (float)Math.Sin(fXY1);
		float X      = ZRadius * CosXY1;
		float Y      = ZRadius * SinXY1;		
		OpenGL.glNormal3f(CosXY1, SinXY1, 0 );
		OpenGL.glVertex3f(X, Y, Z1 );
		OpenGL.glNormal3f(CosXY1, SinXY1, 0 );
		OpenGL.glVertex3f(X, Y, Z2 );
		nn++;
	}
	OpenGL.glEnd();
	n++;
	}

	// The cap normal is set before glBegin and stays current for every vertex of the fan.
	OpenGL.glNormal3f(0, 0, 1);
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	int n3 = 0;
	while (n3 <32)
	{
		float fXY = n3 *SchrittZ2;
		float X   = ZRadius *  (float)Math.Cos(fXY);
		float Y      = ZRadius * (float)Math.Sin(fXY);
		OpenGL.glVertex3f(X, Y, 0.5f * ZSchritt );
		n3++;
	}
	OpenGL.glEnd();


	OpenGL.glNormal3f(0, 0, -1 );
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	int n4 = 0;
	while (n4<32)
	{
		float fXY = n4 * SchrittZ2;
		float X   = ZRadius * (float)Math.Cos(fXY);
		float Y   = ZRadius * (float)Math.Sin(fXY);
		// The bottom cap mirrors X, which reverses the order of its rim points. It therefore winds
		// the opposite way from the top cap and faces -Z under the same front-face rule.
		OpenGL.glVertex3f(-X, Y, -0.5f * ZSchritt );
		n4++;
	}
	OpenGL.glEnd();
}

/// <summary>
/// Draws a cube of edge length size, centred on the origin. It uses eight corners, six four-corner
/// index lists and one outward normal per face.
/// </summary>
public static void CSGDrawBox(float size)
	{
	float[][] n  = { new float[] {-1,  0,   0},
			       new float[] { 0,  1,   0},
			       new float[] { 1,  0,   0},
			       new float[] { 0, -1,   0},
			       new float[] { 0,  0,   1},
			       new float[] { 0,  0,  -1}};

	// fa stores corner indices as floats, which are cast to int when used. Row i matches normal
	// row i; for example, row 0 {0,1,2,3} is the X = -size/2 face with normal (-1,0,0).
	float[][] fa  = { new float[] {0, 1, 2, 3},
				  new float[] {3, 2, 6, 7},
			       new float[] {7, 6, 5, 4},
			       new float[] {4, 5, 1, 0},
			       new float[] {5, 6, 2, 1},
			       new float[] {7, 4, 0, 3}};

	float[][] v   = {new float[] {0f, 0f, 0f},
				   new float[] {0f, 0f, 0f},
			       new float[] {0f, 0f, 0f},
			       new float[] {0f, 0f, 0f},
			       new float[] {0f, 0f, 0f},
			       new float[] {0f, 0f, 0f},
			       new float[] {0f, 0f, 0f},
			       new float[] {0f, 0f, 0f}};
			       

	// Every coordinate is ±size/2. Corners 0 to 3 have negative X and 4 to 7 positive X; corners
	// 0,1,4,5 have negative Y; corners 0,3,4,7 have negative Z. With size 2 every coordinate is
	// ±1.
	v[0][0] = v[1][0] = v[2][0] = v[3][0] = -size / 2;
	v[4][0] = v[5][0] = v[6][0] = v[7][0] = size / 2;
	v[0][1] = v[1][1] = v[4][1] = v[5][1] = -size / 2;
	v[2][1] = v[3][1] = v[6][1] = v[7][1] = size / 2;
	v[0][2] = v[3][2] = v[4][2] = v[7][2] = -size / 2;
	v[1][2] = v[2][2] = v[5][2] = v[6][2] = size / 2;
		
    // Faces are drawn from 5 down to 0, each in its own GL_QUADS batch.
    for (int i = 5; i >= 0; i--) 
    {
      OpenGL.glBegin(OpenGL.GL_QUADS);
      OpenGL.glNormal3f(n[i][0], n[i][1], n[i][2]);
      OpenGL.glVertex3f(v[(int)fa[i][0]][0], v[(int)fa[i][0]][1],v[(int)fa[i][0]][2]);
      OpenGL.glVertex3f(v[(int)fa[i][1]][0], v[(int)fa[i][1]][1],v[(int)fa[i][1]][2]);
      OpenGL.glVertex3f(v[(int)fa[i][2]][0], v[(int)fa[i][2]][1],v[(int)fa[i][2]][2]);
      OpenGL.glVertex3f(v[(int)fa[i][3]][0], v[(int)fa[i][3]][1],v[(int)fa[i][3]][2]);
      OpenGL.glEnd();
    }
    }


/// <summary>
/// Draws two arm links. It turns the frame by Alpha about Z, draws link one of length l3 tilted by
/// Betha about Y, then moves to the end of that link and draws link two tilted by Betha + Gamma.
/// Every step is then undone in reverse.
/// </summary>
public static void OPGLRobbyDDD(float Alpha,float Betha,float Gamma,float l3,float l4,bool Arbeitsraum)
{
	OpenGL.glBlendFunc( OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA );
    OpenGL.glColor4f(0f, 0f, 0.4f, 0.25f);
	OpenGL.glEnable(OpenGL.GL_BLEND);
		


int steps = 360;
float height = 25;
// width is 12.5 because height is 25. Link one tapers in radius from 12.5 to 7.5, and link two
// from 4.5 to 7.5.
float width= height/2  ;

OpenGL.glColor4f(0, 0.6f, 0f,0.45f);

OpenGL.glRotatef(Alpha,0,0,1);

OpenGL.glColor4f(0.6f, 0f, 0f, 1.0f);

OpenGL.glRotatef(Betha,0,1,0);
// The value 360 goes to the opening-angle parameter, so both links are full tubes.
OPGLDrawCylinder((float)l3,(float)width,(float)width - 5,5.5f,5.5f,steps);

OpenGL.glRotatef(-Betha,0,1,0);

	OpenGL.glColor4f(0f, 0.6f, 0f, 1.0f);
	float x,y,z;
	
	// Turning by Betha about Y sends (l3, 0, 0) to (l3·cos, 0, -l3·sin), so translating by (x, -y,
	// -z) lands on the end of link one. For example, Betha 30 and l3 100 give (86.6, 0, -50).
	x = (float)(Math.Cos(Betha*0.017453292519943295)*l3);
	y = 0; 
	z = (float)(Math.Sin(Betha*0.017453292519943295)*l3);
	

	OpenGL.glTranslated(x,-y,-z);

	OpenGL.glRotatef((float)(Betha+Gamma),0,1,0);
	// Shifting back by l4 makes link two, drawn from 0 to l4, end at the joint instead of starting
	// there.
	OpenGL.glTranslated(-l4,0,0);
	OPGLDrawCylinder((float)l4,(float)width - 8,(float)width - 5,5.5f,5.5f,steps);
	OpenGL.glTranslated(l4,0,0);

	
	// Undoes in reverse: first the Betha + Gamma rotation, then the move to the joint, then the
	// Alpha turn.
	OpenGL.glRotatef(-(Betha+Gamma),0,1,0);
	OpenGL.glTranslated(-x,y,z);
	OpenGL.glRotatef(-Alpha,0,0,1);
	OpenGL.glDisable(OpenGL.GL_BLEND);

}


/// <summary>
/// Draws a cylinder hanging down along Z from z = 0 to z = -Height. A top cap, a bottom cap and rim
/// outlines are each optional.
/// </summary>
public static void CSGdrawCylinder (float Radius, float Height, bool Deckel, bool Boden, bool Rahmen)  //Zylinder 
{
   float ZSchritt   =  Height;
   float ZRadius  =  Radius;
  
   float SchrittZ2 = 0.09817469f;

	float Z1 = 0.0f;
	float Z2 =  -ZSchritt;
	
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_STRIP );

	int nn = 0;
	// nn runs 0 to 64 inclusive, giving 65 samples for the wall. Each cap and each outline uses
	// 64.
	while (nn <= 64)
	{
		double fXY1 = nn * SchrittZ2;
		float CosXY1 =  (float)Math.Cos(fXY1);
		float SinXY1 =  (float)Math.Sin(fXY1);
		float X      = ZRadius * CosXY1;
		float Y      = ZRadius * SinXY1;		
		OpenGL.glNormal3f(CosXY1, SinXY1, 0 );
		OpenGL.glVertex3f(X, Y, Z1 );
		OpenGL.glNormal3f(CosXY1, SinXY1, 0 );
		OpenGL.glVertex3f(X, Y, Z2 );
		nn++;
	}	
	OpenGL.glEnd();


	if(Deckel == true)
	{	OpenGL.glNormal3f(0, 0, 1);
		OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	
		int n3 = 0;
		while (n3 <64)
		{
			float fXY = n3 *SchrittZ2;
			float X   = ZRadius *  (float)Math.Cos(fXY);
			float Y      = ZRadius * (float)Math.Sin(fXY);
			OpenGL.glVertex3f(X, Y, Z1);
			n3++;
		}
	OpenGL.glEnd();
	}

	if(Boden == true)
	{
		// The bottom cap mirrors X, so its rim runs the other way round and faces -Z, as in the
		// centred overload.
		OpenGL.glNormal3f(0, 0, -1 );
		OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
		int n4 = 0;
		while (n4<64)
		{
			float fXY = n4 * SchrittZ2;
			float X   = ZRadius * (float)Math.Cos(fXY);
			float Y   = ZRadius * (float)Math.Sin(fXY);
			OpenGL.glVertex3f(-X, Y, Z2 );
			n4++;
		}
	OpenGL.glEnd();
	}

if(Rahmen == true)
 {
	// The outline colour set here stays current after return, so it replaces the caller's colour
	// for whatever is drawn next.
	OpenGL.glColor3f(0.4f,0,0.1f);
	OpenGL.glBegin(OpenGL.GL_LINE_LOOP);
  	int n5 = 0;
		while (n5<64)
		{
			float fXY = n5 * SchrittZ2;
			float X   = ZRadius * (float)Math.Cos(fXY);
			float Y   = ZRadius * (float)Math.Sin(fXY);
			OpenGL.glVertex3f(X, Y, Z1);
			n5++;
		}
		OpenGL.glEnd();
	OpenGL.glColor3f(0.4f,0,0.1f);
	OpenGL.glBegin(OpenGL.GL_LINE_LOOP);
  	int n6 = 0;
		while (n6<64)
		{
			float fXY = n6 * SchrittZ2;
			float X   = ZRadius * (float)Math.Cos(fXY);
			float Y   = ZRadius * (float)Math.Sin(fXY);
			OpenGL.glVertex3f(X, Y, Z2);
			n6++;
		}
		OpenGL.glEnd();
 }

}


/// <summary>
/// Draws a stepped bore going down from z = 0. The first section has Radius1, depth Height1 and a
/// top cap; the second has Radius2, depth Height2 and a bottom cap. A flat ring joins the two
/// sections at the step.
/// </summary>
public static void CSGdrawStufenBohrung(float Radius1,float Height1,float Radius2,float Height2)
{
CSGdrawCylinder (Radius1, Height1, true, false, false);  //Zylinder 
// For example, Radius1 5, Height1 3, Radius2 3 and Height2 10 give an upper section from 0 to -3
// and a lower one from -3 to -13. The shift is reversed at the end.
OpenGL.glTranslatef(0,0,-Height1);
CSGdrawCylinder(Radius2,Height2,false,true,false);
// The ring is drawn in the shifted frame, so it lies at z = -Height1 where the sections meet,
// spanning radii 3 to 5 in the example.
CSGdrawScheibe(Radius1,Radius2);
OpenGL.glTranslatef(0,0,Height1);
}



/// <summary>
/// Draws a flat ring at z = 0 between the two radii. It is a triangle strip that alternates inner
/// and outer points over 33 angle samples, and swapping the two arguments gives the same shape.
/// </summary>
public static void CSGdrawScheibe(float RadiusInnen,float RadiusAussen)
{
   float SchrittZ2 = 0.19634938f;
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_STRIP );

	int nn = 0;
	while (nn <= 32)
	{
		double fXY1 = nn * SchrittZ2;
		float CosXY1 =  (float)Math.Cos(fXY1);
		float SinXY1 =  (float)Math.Sin(fXY1);
		float X      = RadiusInnen * CosXY1;
		float Y      = RadiusInnen * SinXY1;		
		float X2      = RadiusAussen * CosXY1;
		float Y2      = RadiusAussen * SinXY1;		
		// The normals are the in-plane radial direction, as on the cylinder walls, with no Z part.
		OpenGL.glNormal3f(CosXY1, SinXY1, 0 );
		OpenGL.glVertex3f(X, Y, 0 );
		OpenGL.glNormal3f(CosXY1, SinXY1, 0 );
		OpenGL.glVertex3f(X2, Y2, 0 );
		nn++;
	}	
	OpenGL.glEnd();



}



/// <summary>
/// Draws a quarter cylinder around the current origin, from z = 0 down to -height. The wall steps
/// clockwise from the start angle Winkel, in radians, in 32nds of a quarter turn. Top and bottom
/// quarter discs cover the same arc.
/// </summary>
public static void CSGdrawViertelCylinder (float radius,float height,bool Deckel,bool Boden,bool Rahmen,double Winkel)  //Zylinder 
{
	double step = 32;
	double schritt1 = System.Math.PI / 2; //90 Grad
	double winkel = 0;
	double aktWinkel = Winkel;

	float x1,y1;
	float x2,y2;

	float Z1 = 0.0f;
	float Z2 =  -height;

	STRUDAT.Strukturen.PUNKT Normale;
	Normale = new STRUDAT.Strukturen.PUNKT();

// winkel only counts progress through the quarter. aktWinkel carries the real angle and falls by
// one step per quad.
while(winkel <= schritt1)
{
    x1 = (float)Math.Cos(aktWinkel)*radius;
    y1 = (float)Math.Sin(aktWinkel)*radius;
    winkel += schritt1 / step;
     // Repeatedly adding π/64 drifts. Any value within 1e-5 of π/2 is snapped to π/2 exactly, so
     // the final pass is not lost to rounding.
     if(System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..
    aktWinkel = aktWinkel - schritt1 / step;
    x2 = (float)Math.Cos(aktWinkel)*radius;
    y2 = (float)Math.Sin(aktWinkel)*radius;
	OpenGL.glBegin( OpenGL.GL_QUADS);
   
	//Da sich neue Normalen bilden, müssen hier die alten wieder bestimmt werden
	Normale = MAGL.Vector.NormalVektor((double)x2,(double)y2,(double)Z1,(double)x2,(double)y2,(double)Z2,(double)x1,(double)y1,(double)Z2);
	// Each facet gets its own flat normal, computed from three corners of the quad by
	// MAGL.Vector.NormalVektor.
	OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);

	OpenGL.glVertex3f(x2,y2,Z1);
	OpenGL.glVertex3f(x2,y2,Z2);
	OpenGL.glVertex3f(x1,y1,Z2);
	OpenGL.glVertex3f(x1,y1,Z1);

	OpenGL.glEnd();
}

	//Deckel
	winkel = 0;
	// The top fan, centred at (0,0,0), starts a quarter turn before Winkel and steps upward,
	// covering the wall's arc counterclockwise so that it faces +Z. The bottom fan covers the same
	// arc clockwise from Winkel, so it faces -Z. Both fans snap with a looser tolerance of 0.01.
	aktWinkel = Winkel - schritt1;
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	OpenGL.glNormal3f(0, 0, 1);
	OpenGL.glVertex3f(0,0,Z1);
	while(winkel <= schritt1)
	{
		x1 = (float)Math.Cos(aktWinkel)*radius;
		y1 = (float)Math.Sin(aktWinkel)*radius;
		winkel += schritt1 / step;
		if(System.Math.Abs(winkel - schritt1) <= 0.01) winkel = schritt1; //Winkel sind fürsollen..

		aktWinkel = aktWinkel + schritt1/step;
		OpenGL.glNormal3f(0, 0, 1);
		OpenGL.glVertex3f(x1,y1,Z1);
	}
	OpenGL.glEnd();

	//Boden
	winkel = 0;
	aktWinkel = Winkel;
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	OpenGL.glNormal3f(0, 0, -1);
	OpenGL.glVertex3f(0,0,Z2);
	while(winkel <= schritt1)
	{
		x1 = (float)Math.Cos(aktWinkel)*radius;
		y1 = (float)Math.Sin(aktWinkel)*radius;
		winkel += schritt1 / step;
		if(System.Math.Abs(winkel - schritt1) <= 0.01) winkel = schritt1; //Winkel sind fürsollen..

		aktWinkel = aktWinkel - schritt1/step;
		OpenGL.glNormal3f(0, 0, -1);
		OpenGL.glVertex3f(x1,y1,Z2);
	}
	OpenGL.glEnd();
}



/// <summary>
/// Draws the volume swept by a tool of diameter WerkzeugDurchmesser along a rectangle centred on
/// the origin and turned by R1.Winkel1, which is used directly as radians. Straight walls and caps
/// form the sides, and quarter cylinders fill the four rounded corners.
/// </summary>
public static void CSGDrawRechteck(STRUDAT.Strukturen.RECHTECK R1, double WerkzeugDurchmesser, float height, bool Deckel, bool Boden, bool Rahmen)
{
//Aufgabe: zeichnet Rechteckbahn mit Werkzeugradius, Ecken als Viertelzylinder
   float Z1 = 0.0f;
   float Z2 = -height;
   // Xa and Ya are the outer half-sizes, and Xi and Yi stop one tool radius short of them. For
   // example, Laenge 40, Breite 20 and diameter 10 give radius 5, Xa 20, Xi 15, Ya 10 and Yi 5, so
   // the corners are centred at (±15, ±5).
   double Radius = WerkzeugDurchmesser / 2;
   double Xa = R1.Laenge / 2;           //Außenkante in X
   double Xi = R1.Laenge / 2 - Radius;  //Beginn der Eckrundung in X
   double Ya = R1.Breite / 2;           //Außenkante in Y
   double Yi = R1.Breite / 2 - Radius;  //Beginn der Eckrundung in Y

   STRUDAT.Strukturen.PUNKT Normale = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P2 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P3 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P4 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT Bezug = new STRUDAT.Strukturen.PUNKT();
   Bezug.X = 0;
   Bezug.Y = 0;
   Bezug.Z = 0;

   //Deckel der Längsseiten
   if(Deckel)
   {
     // The long cap spans x from -Xi to Xi over the full width, y from -Ya to Ya. The end caps
     // further down span only y from -Yi to Yi, out to ±Xa, and the corner quarters fill the rest,
     // so the pieces meet without overlapping.
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = -Xi; P1.Y =  Ya; P1.Z = Z1;
     P2.X = -Xi; P2.Y = -Ya; P2.Z = Z1;
     P3.X =  Xi; P3.Y = -Ya; P3.Z = Z1;
     P4.X =  Xi; P4.Y =  Ya; P4.Z = Z1;
     // Every corner is turned about the origin, since Bezug is zero, before the normal is taken,
     // so the normal turns with the shape.
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
     Normale = NormalVektorDreieck(P1, P2, P3);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glEnd();
   }

   //Wand Längsseite -Y
   OpenGL.glBegin(OpenGL.GL_QUADS);
   P1.X = -Xi; P1.Y = -Ya; P1.Z = Z1;
   P2.X = -Xi; P2.Y = -Ya; P2.Z = Z2;
   P3.X =  Xi; P3.Y = -Ya; P3.Z = Z2;
   P4.X =  Xi; P4.Y = -Ya; P4.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
   P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
   P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
   // The normal from P1, P2, P3 points to -Y for this wall: the edges (0,0,-h) and (2·Xi,0,-h)
   // cross to (0,-2·Xi·h,0).
   Normale = NormalVektorDreieck(P1, P2, P3);
   OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
   OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
   OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
   OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
   OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
   OpenGL.glEnd();

   //Wand Längsseite +Y
   OpenGL.glBegin(OpenGL.GL_QUADS);
   P1.X = -Xi; P1.Y = Ya; P1.Z = Z1;
   P2.X = -Xi; P2.Y = Ya; P2.Z = Z2;
   P3.X =  Xi; P3.Y = Ya; P3.Z = Z2;
   P4.X =  Xi; P4.Y = Ya; P4.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
   P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
   P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
   // For the +Y wall and every bottom, the points are passed in and sent in reverse order. This
   // flips both the computed normal and the winding, so these faces also point outward.
   Normale = NormalVektorDreieck(P3, P2, P1);
   OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
   OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
   OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
   OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
   OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
   OpenGL.glEnd();

   //Boden der Längsseiten
   if(Boden)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = -Xi; P1.Y =  Ya; P1.Z = Z2;
     P2.X = -Xi; P2.Y = -Ya; P2.Z = Z2;
     P3.X =  Xi; P3.Y = -Ya; P3.Z = Z2;
     P4.X =  Xi; P4.Y =  Ya; P4.Z = Z2;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
     Normale = NormalVektorDreieck(P3, P2, P1);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glEnd();
   }

   //Deckel Stirnseite -X
   if(Deckel)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = -Xa; P1.Y =  Yi; P1.Z = Z1;
     P2.X = -Xa; P2.Y = -Yi; P2.Z = Z1;
     P3.X = -Xi; P3.Y = -Yi; P3.Z = Z1;
     P4.X = -Xi; P4.Y =  Yi; P4.Z = Z1;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
     Normale = NormalVektorDreieck(P1, P2, P3);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glEnd();
   }

   //Wand Stirnseite -X
   OpenGL.glBegin(OpenGL.GL_QUADS);
   P1.X = -Xa; P1.Y =  Yi; P1.Z = Z1;
   P2.X = -Xa; P2.Y =  Yi; P2.Z = Z2;
   P3.X = -Xa; P3.Y = -Yi; P3.Z = Z2;
   P4.X = -Xa; P4.Y = -Yi; P4.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
   P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
   P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
   Normale = NormalVektorDreieck(P1, P2, P3);
   OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
   OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
   OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
   OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
   OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
   OpenGL.glEnd();

   //Boden Stirnseite -X
   if(Boden)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = -Xa; P1.Y =  Yi; P1.Z = Z2;
     P2.X = -Xa; P2.Y = -Yi; P2.Z = Z2;
     P3.X = -Xi; P3.Y = -Yi; P3.Z = Z2;
     P4.X = -Xi; P4.Y =  Yi; P4.Z = Z2;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
     Normale = NormalVektorDreieck(P3, P2, P1);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glEnd();
   }

   //Deckel Stirnseite +X
   if(Deckel)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = Xi; P1.Y =  Yi; P1.Z = Z1;
     P2.X = Xi; P2.Y = -Yi; P2.Z = Z1;
     P3.X = Xa; P3.Y = -Yi; P3.Z = Z1;
     P4.X = Xa; P4.Y =  Yi; P4.Z = Z1;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
     Normale = NormalVektorDreieck(P1, P2, P3);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glEnd();
   }

   //Wand Stirnseite +X
   OpenGL.glBegin(OpenGL.GL_QUADS);
   P1.X = Xa; P1.Y = -Yi; P1.Z = Z1;
   P2.X = Xa; P2.Y = -Yi; P2.Z = Z2;
   P3.X = Xa; P3.Y =  Yi; P3.Z = Z2;
   P4.X = Xa; P4.Y =  Yi; P4.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
   P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
   P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
   Normale = NormalVektorDreieck(P1, P2, P3);
   OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
   OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
   OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
   OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
   OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
   OpenGL.glEnd();

   //Boden Stirnseite +X
   if(Boden)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = Xi; P1.Y =  Yi; P1.Z = Z2;
     P2.X = Xi; P2.Y = -Yi; P2.Z = Z2;
     P3.X = Xa; P3.Y = -Yi; P3.Z = Z2;
     P4.X = Xa; P4.Y =  Yi; P4.Z = Z2;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, R1.Winkel1, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, R1.Winkel1, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, R1.Winkel1, Bezug);
     Normale = NormalVektorDreieck(P3, P2, P1);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glEnd();
   }

   //Ecken als Viertelzylinder
   P1.X = -Xi; P1.Y = Yi; P1.Z = Z1;
   // Each corner is moved to its turned centre and given a start angle relative to Winkel1, from
   // which the quarter sweeps clockwise. The upper-left corner starts at Winkel1 + π and covers
   // the arc down to Winkel1 + π/2, the outer side of that corner. Every shift is undone right
   // after its corner.
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   OpenGL.glTranslatef((float)P1.X,(float)P1.Y,(float)P1.Z);
   CSGdrawViertelCylinder((float)Radius, height, Deckel, Boden, false, R1.Winkel1 + System.Math.PI);
   OpenGL.glTranslatef(-(float)P1.X,-(float)P1.Y,-(float)P1.Z);

   P1.X = -Xi; P1.Y = -Yi; P1.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   OpenGL.glTranslatef((float)P1.X,(float)P1.Y,(float)P1.Z);
   CSGdrawViertelCylinder((float)Radius, height, Deckel, Boden, false, R1.Winkel1 + 4.71238898038469);
   OpenGL.glTranslatef(-(float)P1.X,-(float)P1.Y,-(float)P1.Z);

   P1.X = Xi; P1.Y = Yi; P1.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   OpenGL.glTranslatef((float)P1.X,(float)P1.Y,(float)P1.Z);
   CSGdrawViertelCylinder((float)Radius, height, Deckel, Boden, false, R1.Winkel1 + System.Math.PI / 2);
   OpenGL.glTranslatef(-(float)P1.X,-(float)P1.Y,-(float)P1.Z);

   P1.X = Xi; P1.Y = -Yi; P1.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, R1.Winkel1, Bezug);
   OpenGL.glTranslatef((float)P1.X,(float)P1.Y,(float)P1.Z);
   CSGdrawViertelCylinder((float)Radius, height, Deckel, Boden, false, R1.Winkel1);
   OpenGL.glTranslatef(-(float)P1.X,-(float)P1.Y,-(float)P1.Z);
}



/// <summary>
/// Draws the volume swept by a tool of diameter WerkzeugDurchmesser along a straight line of length
/// G1.L, centred on the origin and turned by G1.GradWinkel degrees. Half cylinders round off both
/// ends.
/// </summary>
public static void CSGDrawGerade(STRUDAT.Strukturen.GERADE G1, double WerkzeugDurchmesser, float height, bool Deckel, bool Boden, bool Rahmen)
{
//Aufgabe: zeichnet Geradenbahn mit Werkzeugradius, Enden als Halbzylinder
   float Z1 = 0.0f;
   float Z2 = -height;
   double Radius = WerkzeugDurchmesser / 2;
   // Degrees are converted to radians here. For example, L 50 and diameter 8 give Xa 25 and radius
   // 4, so the body spans -25..25 by -4..4 and the rounded ends reach ±29.
   double Winkel = G1.GradWinkel * System.Math.PI / 180;
   double Xa = G1.L / 2;

   STRUDAT.Strukturen.PUNKT Normale = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P1 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P2 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P3 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT P4 = new STRUDAT.Strukturen.PUNKT();
   STRUDAT.Strukturen.PUNKT Bezug = new STRUDAT.Strukturen.PUNKT();
   Bezug.X = 0;
   Bezug.Y = 0;
   Bezug.Z = 0;

   //Deckel
   if(Deckel)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = -Xa; P1.Y =  Radius; P1.Z = Z1;
     P2.X = -Xa; P2.Y = -Radius; P2.Z = Z1;
     P3.X =  Xa; P3.Y = -Radius; P3.Z = Z1;
     P4.X =  Xa; P4.Y =  Radius; P4.Z = Z1;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, Winkel, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, Winkel, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, Winkel, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, Winkel, Bezug);
     Normale = NormalVektorDreieck(P1, P2, P3);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glEnd();
   }

   //Wand -Y
   OpenGL.glBegin(OpenGL.GL_QUADS);
   P1.X = -Xa; P1.Y = -Radius; P1.Z = Z1;
   P2.X = -Xa; P2.Y = -Radius; P2.Z = Z2;
   P3.X =  Xa; P3.Y = -Radius; P3.Z = Z2;
   P4.X =  Xa; P4.Y = -Radius; P4.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, Winkel, Bezug);
   P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, Winkel, Bezug);
   P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, Winkel, Bezug);
   P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, Winkel, Bezug);
   Normale = NormalVektorDreieck(P1, P2, P3);
   OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
   OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
   OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
   OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
   OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
   OpenGL.glEnd();

   //Wand +Y
   OpenGL.glBegin(OpenGL.GL_QUADS);
   P1.X = -Xa; P1.Y = Radius; P1.Z = Z1;
   P2.X = -Xa; P2.Y = Radius; P2.Z = Z2;
   P3.X =  Xa; P3.Y = Radius; P3.Z = Z2;
   P4.X =  Xa; P4.Y = Radius; P4.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, Winkel, Bezug);
   P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, Winkel, Bezug);
   P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, Winkel, Bezug);
   P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, Winkel, Bezug);
   // The reversed order, as in CSGDrawRechteck, turns this wall's normal to +Y.
   Normale = NormalVektorDreieck(P3, P2, P1);
   OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
   OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
   OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
   OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
   OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
   OpenGL.glEnd();

   //Boden
   if(Boden)
   {
     OpenGL.glBegin(OpenGL.GL_QUADS);
     P1.X = -Xa; P1.Y =  Radius; P1.Z = Z2;
     P2.X = -Xa; P2.Y = -Radius; P2.Z = Z2;
     P3.X =  Xa; P3.Y = -Radius; P3.Z = Z2;
     P4.X =  Xa; P4.Y =  Radius; P4.Z = Z2;
     P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, Winkel, Bezug);
     P2 = CSGGeradeGedreht(P2.X, P2.Y, P2.Z, Winkel, Bezug);
     P3 = CSGGeradeGedreht(P3.X, P3.Y, P3.Z, Winkel, Bezug);
     P4 = CSGGeradeGedreht(P4.X, P4.Y, P4.Z, Winkel, Bezug);
     Normale = NormalVektorDreieck(P3, P2, P1);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);
     OpenGL.glVertex3f((float)P4.X,(float)P4.Y,(float)P4.Z);
     OpenGL.glVertex3f((float)P3.X,(float)P3.Y,(float)P3.Z);
     OpenGL.glVertex3f((float)P2.X,(float)P2.Y,(float)P2.Z);
     OpenGL.glVertex3f((float)P1.X,(float)P1.Y,(float)P1.Z);
     OpenGL.glEnd();
   }

   //Enden als Halbzylinder
   P1.X = -Xa; P1.Y = 0; P1.Z = Z1;
   // The +Xa end below starts at Winkel + π/2 and sweeps clockwise through Winkel to Winkel - π/2,
   // the outward half. The start angle here puts the -Xa end's half on the opposite side. Each
   // shift is undone right after its cap.
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, Winkel, Bezug);
   OpenGL.glTranslatef((float)P1.X,(float)P1.Y,(float)P1.Z);
   CSGdrawHalbCylinderTest((float)Radius, height, Deckel, Boden, false, Winkel + 4.71238898038469);
   OpenGL.glTranslatef(-(float)P1.X,-(float)P1.Y,-(float)P1.Z);

   P1.X = Xa; P1.Y = 0; P1.Z = Z1;
   P1 = CSGGeradeGedreht(P1.X, P1.Y, P1.Z, Winkel, Bezug);
   OpenGL.glTranslatef((float)P1.X,(float)P1.Y,(float)P1.Z);
   CSGdrawHalbCylinderTest((float)Radius, height, Deckel, Boden, false, Winkel + System.Math.PI / 2);
   OpenGL.glTranslatef(-(float)P1.X,-(float)P1.Y,-(float)P1.Z);
}



/// <summary>
/// Draws the volume swept by a tool along an arc, in coordinates relative to the arc centre M. It
/// draws two walls, optional top and bottom bands, and half cylinders at the start and end points.
/// The two offset arcs come from MAGL.TrigonometrieGeometrie.ErmittelnBogen, called with the tool
/// radius and the selectors 0 and 1.
/// </summary>
public static void CSGDrawKreisbogen(STRUDAT.Strukturen.KREISUNDBOGEN Kreisbogen, double WerkzeugDurchmesser, float height, bool Deckel, bool Boden, bool Rahmen)
{
//Aufgabe: zeichnet Kreissegment
   double step = 32, winkel, winkel2;
   double radius;
   radius = WerkzeugDurchmesser / 2;
   float Z1 = 0.0f;
   float Z2 = -height;

   float cos1, sin1, cos2, sin2;
   float x1, y1;
   float x2, y2;
   
   double schritt1;
 
   double Winkel1, Winkel2;
   
   STRUDAT.Strukturen.KREISUNDBOGEN Kreisbogen1,Kreisbogen2;
   STRUDAT.Strukturen.PUNKT Normale;
   Kreisbogen1 = MAGL.TrigonometrieGeometrie.ErmittelnBogen(Kreisbogen, radius, 0);
   Kreisbogen2 = MAGL.TrigonometrieGeometrie.ErmittelnBogen(Kreisbogen, radius, 1);
      
   // Both walls use the start and end angles of Kreisbogen2; only their radius differs.
   Winkel2 = Kreisbogen2.Startwinkel;
   Winkel1 = Kreisbogen2.Endwinkel;
   
   // schritt1 is the clockwise sweep from start to end. Start 1.0 and end 0.5 give 0.5, while
   // start 0.5 and end 1.0 wrap round to 2π - 0.5 ≈ 5.78.
   if(Winkel2 > Winkel1)
    {
    schritt1 = Winkel2 - Winkel1;
    }
   else
    {
    schritt1 = 2 * System.Math.PI - Winkel1 + Winkel2;
    }

   //Außenwand
   winkel = schritt1 / step;
   winkel2 = Winkel2;
   while(winkel <= schritt1)
     {
     cos1 = (float)System.Math.Cos(winkel2);
     sin1 = (float)System.Math.Sin(winkel2);
     x1 = (float)(Kreisbogen2.Radius * cos1);
     y1 = (float)(Kreisbogen2.Radius * sin1);
     winkel += schritt1 / step;
     if( System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..

     winkel2 -= schritt1 / step;
     cos2 = (float)System.Math.Cos(winkel2);
     sin2 = (float)System.Math.Sin(winkel2);
     x2 = (float)(Kreisbogen2.Radius * cos2);
     y2 = (float)(Kreisbogen2.Radius * sin2);
     
     OpenGL.glBegin( OpenGL.GL_QUADS);
			//Da sich neue Normalen bilden, müssen hier die alten wieder bestimmt werden
     Normale = MAGL.Vector.NormalVektor((double)x2,(double)y2,(double)Z1,(double)x2,(double)y2,(double)Z2,(double)x1,(double)y1,(double)Z2);
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);

     OpenGL.glVertex3f(x2,y2,Z1);
     OpenGL.glVertex3f(x2,y2,Z2);
     OpenGL.glVertex3f(x1,y1,Z2);
     OpenGL.glVertex3f(x1,y1,Z1);
     OpenGL.glEnd();
     }

   //Innenwand
   winkel = schritt1 / step;
   winkel2 = Winkel2;
   while(winkel <= schritt1)
     {
     cos1 = (float)System.Math.Cos(winkel2);
     sin1 = (float)System.Math.Sin(winkel2);
     x1 = (float)(Kreisbogen1.Radius * cos1);
     y1 = (float)(Kreisbogen1.Radius * sin1);
     winkel += schritt1 / step;
     if( System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..

     winkel2 -= schritt1 / step;
     cos2 = (float)System.Math.Cos(winkel2);
     sin2 = (float)System.Math.Sin(winkel2);
     x2 = (float)(Kreisbogen1.Radius * cos2);
     y2 = (float)(Kreisbogen1.Radius * sin2);
     
     OpenGL.glBegin( OpenGL.GL_QUADS);
			//Da sich neue Normalen bilden, müssen hier die alten wieder bestimmt werden
     Normale = MAGL.Vector.NormalVektor((double)x1,(double)y1,(double)Z1,(double)x1,(double)y1,(double)Z2,(double)x2,(double)y2,(double)Z2);
     // The inner wall lists its corners in the opposite order from the outer wall, so its normal
     // and winding face the other way.
     OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);

     OpenGL.glVertex3f(x1,y1,Z1);
     OpenGL.glVertex3f(x1,y1,Z2);
     OpenGL.glVertex3f(x2,y2,Z2);
     OpenGL.glVertex3f(x2,y2,Z1);
     OpenGL.glEnd();
     }
//Deckel und Boden
 if(Deckel)
  {	
     winkel = schritt1 / step;
     winkel2 = Winkel2;
   while(winkel <= schritt1)
     {
     cos1 = (float)System.Math.Cos(winkel2);
     sin1 = (float)System.Math.Sin(winkel2);
     x1 = (float)(Kreisbogen2.Radius * cos1);
     y1 = (float)(Kreisbogen2.Radius * sin1);
     x2 = (float)(Kreisbogen1.Radius * cos1);
     y2 = (float)(Kreisbogen1.Radius * sin1);

     // Each step draws one quad between the two radii at z = 0 with normal +Z. The Boden loop
     // below does the same at -height with the angle pairs swapped, so it winds the other way.
     OpenGL.glBegin( OpenGL.GL_QUADS );
		OpenGL.glNormal3f(0, 0, 1);
		OpenGL.glVertex3f(x1,y1,Z1);
		OpenGL.glVertex3f(x2,y2,Z1);

     winkel += schritt1 / step;
     if( System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..

     winkel2 -= schritt1 / step;
     cos2 = (float)System.Math.Cos(winkel2);
     sin2 = (float)System.Math.Sin(winkel2);
     x1 = (float)(Kreisbogen2.Radius * cos2);
     y1 = (float)(Kreisbogen2.Radius * sin2);
     x2 = (float)(Kreisbogen1.Radius * cos2);
     y2 = (float)(Kreisbogen1.Radius * sin2);

		OpenGL.glVertex3f(x2,y2,Z1);
		OpenGL.glVertex3f(x1,y1,Z1);
     OpenGL.glEnd();
     }
  }
  if(Boden)
  {	
     winkel = schritt1 / step;
     winkel2 = Winkel2;
   while(winkel <= schritt1)
     {
     cos1 = (float)System.Math.Cos(winkel2);
     sin1 = (float)System.Math.Sin(winkel2);
     winkel += schritt1 / step;
     if( System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..

     winkel2 -= schritt1 / step;
     cos2 = (float)System.Math.Cos(winkel2);
     sin2 = (float)System.Math.Sin(winkel2);
     x1 = (float)(Kreisbogen2.Radius * cos2);
     y1 = (float)(Kreisbogen2.Radius * sin2);
     x2 = (float)(Kreisbogen1.Radius * cos2);
     y2 = (float)(Kreisbogen1.Radius * sin2);

     OpenGL.glBegin( OpenGL.GL_QUADS );
		OpenGL.glNormal3f(0, 0, -1);
		OpenGL.glVertex3f(x1,y1,Z2);
		OpenGL.glVertex3f(x2,y2,Z2);

     x1 = (float)(Kreisbogen2.Radius * cos1);
     y1 = (float)(Kreisbogen2.Radius * sin1);
     x2 = (float)(Kreisbogen1.Radius * cos1);
     y2 = (float)(Kreisbogen1.Radius * sin1);

		OpenGL.glVertex3f(x2,y2,Z2);
		OpenGL.glVertex3f(x1,y1,Z2);
     OpenGL.glEnd();
     }
 }//Boden

// Both shifts are taken relative to M, so the arc geometry assumes the current origin sits at M.
// The start cap uses Startwinkel + π and the end cap uses Endwinkel as their start angles, and
// each shift is undone after its cap.
OpenGL.glTranslatef((float)(Kreisbogen.Startpunkt.X - Kreisbogen.M.X),(float)(Kreisbogen.Startpunkt.Y - Kreisbogen.M.Y),Z1);
CSGDrawHalbzylinder(Kreisbogen.Startwinkel+Math.PI,WerkzeugDurchmesser/2,height,true,true,false,false);
OpenGL.glTranslatef(-(float)(Kreisbogen.Startpunkt.X - Kreisbogen.M.X),-(float)(Kreisbogen.Startpunkt.Y - Kreisbogen.M.Y),-Z1);
OpenGL.glTranslatef((float)(Kreisbogen.Endpunkt.X - Kreisbogen.M.X),(float)(Kreisbogen.Endpunkt.Y - Kreisbogen.M.Y),Z1);
CSGDrawHalbzylinder(Kreisbogen.Endwinkel,WerkzeugDurchmesser/2,height,true,true,false,false);
OpenGL.glTranslatef(-(float)(Kreisbogen.Endpunkt.X - Kreisbogen.M.X),-(float)(Kreisbogen.Endpunkt.Y - Kreisbogen.M.Y),-Z1);




}

/// <summary>
/// Draws a half cylinder around the current origin, from z = 0 down to -height. The wall is 32
/// quads sweeping π clockwise from Winkel, and half discs on the top and bottom are optional.
/// </summary>
public static void CSGDrawHalbzylinder(double Winkel, double Radius,float height, bool Deckel,bool Boden,bool Rahmen,bool DurchmesserSeite)
{
//Aufgabe: zeichnet 180 GRad Kreisbogen
	double step = 32;
	double schritt1 = System.Math.PI; //180 Grad
	double winkel, winkel2;

	float x1,y1;
	float x2,y2;

	float Z1 = 0.0f;
	float Z2 =  -height;

	STRUDAT.Strukturen.PUNKT Normale;

// Starting winkel at one step gives exactly 32 quads, ending at Winkel - π.
winkel = schritt1 / step;
winkel2 = Winkel;

while(winkel <= schritt1)
{
    x1 = (float)(Radius * (float)Math.Cos(winkel2));
    y1 = (float)(Radius * (float)Math.Sin(winkel2));
    winkel += schritt1 / step;
     if(System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..
    winkel2 = winkel2 - schritt1 / step;
    x2 = (float)(Radius * (float)Math.Cos(winkel2));
    y2 = (float)(Radius * (float)Math.Sin(winkel2));
	OpenGL.glBegin( OpenGL.GL_QUADS);
   
	//Da sich neue Normalen bilden, müssen hier die alten wieder bestimmt werden

	Normale = MAGL.Vector.NormalVektor((double)x2,(double)y2,(double)Z1,(double)x2,(double)y2,(double)Z2,(double)x1,(double)y1,(double)Z2);
	OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);

	OpenGL.glVertex3f(x2,y2,Z1);
	OpenGL.glVertex3f(x2,y2,Z2);
	OpenGL.glVertex3f(x1,y1,Z2);
	OpenGL.glVertex3f(x1,y1,Z1);

	OpenGL.glEnd();
}
    
	if(Deckel == true)
	{
	  winkel = 0;
	  winkel2 = Winkel - schritt1;
	
	OpenGL.glNormal3f(0, 0, 1);

	
		// The fans have no centre vertex. A half disc is convex, so fanning from its first rim
		// point still covers it. The top uses 33 rim points from Winkel - π up to Winkel, and the
		// bottom runs from Winkel downward, which gives the two opposite windings.
		OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
		while(winkel <= schritt1)
		{
	          x1 = (float)(Radius * Math.Cos(winkel2));
               y1 = (float)(Radius * Math.Sin(winkel2));
                winkel += schritt1 / step;
               if(System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..

               winkel2 = winkel2 + schritt1/step;
                	OpenGL.glNormal3f(0, 0, 1);	          
			     OpenGL.glVertex3f(x1,y1,Z1);
		}


	   OpenGL.glEnd();		
	   
	   }
	if(Boden == true)
	{      winkel = 0;
	    winkel2 = Winkel;
	   OpenGL.glNormal3f(0, 0, -1);

		OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
		while(winkel <= schritt1)
		{
	          x1 = (float)(Radius * Math.Cos(winkel2));
               y1 = (float)(Radius * Math.Sin(winkel2));
                winkel += schritt1 / step;
               if(System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..

               winkel2 = winkel2 - schritt1/step;
                	OpenGL.glNormal3f(0, 0, -1);	          
			     OpenGL.glVertex3f(x1,y1,Z2);
		}

	OpenGL.glEnd();
	}

}


/// <summary>
/// Turns (XPos, YPos) counterclockwise by Winkel radians about the origin and then adds
/// BezugsPunkt, so the input is relative to that point; Z passes through unchanged. For example,
/// (1, 0) with Winkel π/2 and a zero reference gives (0, 1).
/// </summary>
public static STRUDAT.Strukturen.PUNKT CSGGeradeGedreht(double XPos, double YPos,double ZPos,double Winkel,STRUDAT.Strukturen.PUNKT BezugsPunkt)
{
//Aufgabe: Rotation
  double cw,sw;
  double x2,y2;
  STRUDAT.Strukturen.PUNKT Punkt;Punkt = new STRUDAT.Strukturen.PUNKT();

cw = Math.Cos(Winkel);
sw = Math.Sin(Winkel);

x2 = XPos; //Nullpunkt auf Bezugspunkt
y2 = YPos;

Punkt.X = BezugsPunkt.X + ((double)x2 * (double)cw - (double)y2 * (double)sw); //M matrix   cos(wx)/-sin(wx)     cw/-sw
Punkt.Y = BezugsPunkt.Y + ((double)x2 * (double)sw + (double)y2 * (double)cw); //            sin(wx)/cos(wx)| x2   sw /cw/| y2
Punkt.Z = ZPos;

return Punkt;
	}


/// <summary>
/// Draws a half cylinder like CSGDrawHalbzylinder, but both fans have an explicit centre vertex.
/// The wall loop starts winkel at 0, so it sends 33 quads of π/32 each.
/// </summary>
public static void CSGdrawHalbCylinderTest (float radius,float height,bool Deckel,bool Boden,bool Rahmen,double Winkel)
{
//Aufgabe: zeichnet Halbzylinder mit Deckel und Boden
	double step = 32;
	double schritt1 = System.Math.PI; //180 Grad
	double winkel = 0;
	double aktWinkel = Winkel;

	float x1,y1;
	float x2,y2;

	float Z1 = 0.0f;
	float Z2 =  -height;

	STRUDAT.Strukturen.PUNKT Normale;
	Normale = new STRUDAT.Strukturen.PUNKT();

while(winkel <= schritt1)
{
    x1 = (float)Math.Cos(aktWinkel)*radius;
    y1 = (float)Math.Sin(aktWinkel)*radius;
    winkel += schritt1 / step;
     if(System.Math.Abs(winkel - schritt1) <= 0.00001) winkel = schritt1; //Winkel sind fürsollen..
    aktWinkel = aktWinkel - schritt1 / step;
    x2 = (float)Math.Cos(aktWinkel)*radius;
    y2 = (float)Math.Sin(aktWinkel)*radius;
	OpenGL.glBegin( OpenGL.GL_QUADS);
   
	//Da sich neue Normalen bilden, müssen hier die alten wieder bestimmt werden
	Normale = MAGL.Vector.NormalVektor((double)x2,(double)y2,(double)Z1,(double)x2,(double)y2,(double)Z2,(double)x1,(double)y1,(double)Z2);
	OpenGL.glNormal3f((float)Normale.X,(float)Normale.Y,(float)Normale.Z);

	OpenGL.glVertex3f(x2,y2,Z1);
	OpenGL.glVertex3f(x2,y2,Z2);
	OpenGL.glVertex3f(x1,y1,Z2);
	OpenGL.glVertex3f(x1,y1,Z1);

	OpenGL.glEnd();
}

	//Deckel
	winkel = 0;
	// The top fan runs upward from Winkel - π and the bottom fan runs downward from Winkel. They
	// cover the same half in opposite directions, so one faces +Z and the other -Z. Both snap with
	// the looser 0.01 tolerance.
	aktWinkel = Winkel - schritt1;
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	OpenGL.glNormal3f(0, 0, 1);
	OpenGL.glVertex3f(0,0,Z1);
	while(winkel <= schritt1)
	{
		x1 = (float)Math.Cos(aktWinkel)*radius;
		y1 = (float)Math.Sin(aktWinkel)*radius;
		winkel += schritt1 / step;
		if(System.Math.Abs(winkel - schritt1) <= 0.01) winkel = schritt1; //Winkel sind fürsollen..

		aktWinkel = aktWinkel + schritt1/step;
		OpenGL.glNormal3f(0, 0, 1);
		OpenGL.glVertex3f(x1,y1,Z1);
	}
	OpenGL.glEnd();

	//Boden
	winkel = 0;
	aktWinkel = Winkel;
	OpenGL.glBegin( OpenGL.GL_TRIANGLE_FAN );
	OpenGL.glNormal3f(0, 0, -1);
	OpenGL.glVertex3f(0,0,Z2);
	while(winkel <= schritt1)
	{
		x1 = (float)Math.Cos(aktWinkel)*radius;
		y1 = (float)Math.Sin(aktWinkel)*radius;
		winkel += schritt1 / step;
		if(System.Math.Abs(winkel - schritt1) <= 0.01) winkel = schritt1; //Winkel sind fürsollen..

		aktWinkel = aktWinkel - schritt1/step;
		OpenGL.glNormal3f(0, 0, -1);
		OpenGL.glVertex3f(x1,y1,Z2);
	}
	OpenGL.glEnd();
}


/// <summary>
/// Returns the unit normal (P2 - P1) × (P3 - P1), so points in counterclockwise order give a normal
/// toward the viewer. For example, (0,0,0), (1,0,0), (0,1,0) give (0,0,1). Coincident or collinear
/// points give length 0, and the divisions then yield NaN components.
/// </summary>
public static STRUDAT.Strukturen.PUNKT NormalVektorDreieck(STRUDAT.Strukturen.PUNKT P1, STRUDAT.Strukturen.PUNKT P2, STRUDAT.Strukturen.PUNKT P3)
{
//Aufgabe: Normale nach Verktorenberechnung: nach Kreuzprodukt 
   STRUDAT.Strukturen.PUNKT Vektor_a,Vektor_b,Normale;
   float Laenge = 0;
   
   Vektor_a = new STRUDAT.Strukturen.PUNKT();Vektor_b = new STRUDAT.Strukturen.PUNKT();Normale = new STRUDAT.Strukturen.PUNKT();
   
   //Vektoren berechnen
   Vektor_a.X = P2.X - P1.X;
   Vektor_a.Y = P2.Y - P1.Y;
   Vektor_a.Z = P2.Z - P1.Z;
   
   Vektor_b.X = P3.X - P1.X;
   Vektor_b.Y = P3.Y - P1.Y;
   Vektor_b.Z = P3.Z - P1.Z;
   
   //Kreuzprodukt bilden
   Normale.X = (Vektor_a.Y * Vektor_b.Z) - (Vektor_a.Z * Vektor_b.Y);
   Normale.Y = (Vektor_a.Z * Vektor_b.X) - (Vektor_a.X * Vektor_b.Z);
   Normale.Z = (Vektor_a.X * Vektor_b.Y) - (Vektor_a.Y * Vektor_b.X);
   
   //Normale normieren: Betragsbildung
   Laenge = (float)Math.Sqrt((double)(Normale.X*Normale.X+Normale.Y*Normale.Y+Normale.Z*Normale.Z));
   
   Normale.X = (Normale.X/Laenge);
   Normale.Y = (Normale.Y/Laenge);
   Normale.Z = (Normale.Z/Laenge);    
   
   return Normale;


}


    /// <summary>
    /// Maps a width code and a style code onto glLineWidth and a stipple pattern. A width over 3
    /// falls back to 1, not 3, and a style outside 1..8 also becomes 1.
    /// </summary>
    public static void Line_Set_Style(int Linienbreite, int Linienart)
	{
//Aufgabe: Setzt Linienbreite und Stil
		if(Linienbreite < 1) Linienbreite = 1; 
		if(Linienbreite > 3) Linienbreite = 1; 
		if(Linienart > 8) Linienart = 1; 
		if(Linienart < 1) Linienart = 1; 
		
		// Width code 3 means 4 pixels: 1 maps to 1, 2 to 2 and 3 to 4.
		if(Linienbreite == 1) OpenGL.glLineWidth(1); 
		if(Linienbreite == 2) OpenGL.glLineWidth(2); 
		if(Linienbreite == 3) OpenGL.glLineWidth(4); 
		
		if(Linienart == 1) 
		{
			// Style 1 is solid: stippling is switched off, and the pattern passed along is not
			// applied.
			int Stippling_faktor = 1;
			ushort pattern = 0xFFFF;		//=65535
			Line_Stippling(false, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 2) 
		{
			int Stippling_faktor = 1;
			ushort pattern = 0xFFF0;	//0xFFF0 = 65520
			Line_Stippling(true, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 3) 
		{
			int Stippling_faktor = 1;
			ushort pattern = 0xF0F0;	//0xF0F0 = 61680
			Line_Stippling(true, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 4) 
		{
			int Stippling_faktor = 1;
			ushort pattern = 0xFe38;	//0xFe38 = 65080
			Line_Stippling(true, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 5) 
		{
			int Stippling_faktor = 1;
			ushort pattern = 0x8888;	//0x8888 = 34952
			Line_Stippling(true, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 6) 
		{
			// Styles 6 to 8 use factor 2, which repeats each pattern bit over two pixels and so
			// stretches the pattern.
			int Stippling_faktor = 2;			
			ushort pattern = 0xE4E4;	//0xE4E4 = 58596
			Line_Stippling(true, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 7) 
		{
			int Stippling_faktor = 2;
			ushort pattern = 0xEBBA;	//0xEBBA = 60346
			Line_Stippling(true, pattern, Stippling_faktor);
		}
		else
		if(Linienart == 8) 
		{
			int Stippling_faktor = 2;
			ushort pattern = 0xF888;	//0xF888 = 63624
			Line_Stippling(true, pattern, Stippling_faktor);
		}


	}//SetLineStyle
	
	
	

//Muster oder Linienart
	public static void Line_Stippling(bool ON, ushort Stippling_Pattern, int Stippling_Faktor)
	{ //Linienmuster oder Art

		// Stippling is GL state, so it stays on with this pattern for every later line until it is
		// switched off, for example by Line_Set_Style with style 1.
		if(ON == true)
		{
			OpenGL.glEnable (OpenGL.GL_LINE_STIPPLE);
			OpenGL.glLineStipple (Stippling_Faktor, Stippling_Pattern);
		}
		else
		{
			OpenGL.glDisable(OpenGL.GL_LINE_STIPPLE );
		}
	}

}
}
