/*
 * Renders one frame of the CAD/CAM view with fixed-function OpenGL. It reads the current file's
 * operating mode, NC records and geometry from the global DAT.A data, and the view, tab and tool
 * state from the master form. After clearing, a pending zoom step is applied to the current matrix
 * about the mouse point. One pushed scene matrix then carries pan and rotation for everything
 * else, from axes and paper through tool paths, CAD objects and stock to the selection boxes.
 * Plane-specific drawing sits between Transformation_Setzen and Transformation_Zuruecksetzen calls
 * for the same plane.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenGLSharp.SceneGraph;
using STRUDAT;
using DAT;
using DRATAVAN;

namespace nccad
    {
    public partial class OPGL_Draw
        {
		//***********************************************************************
		// Zeichnung mit OpenGL durchführen.
		//***********************************************************************
		public void Scene_Draw(frmMaster myMaster)
		{
			// Loop index, also used as the NC record index derived from the simulation slider and
			// as the plane counter in the grid section.
			int i;
			// Alle and Aktuell first hold the simulation slider's Maximum and Value. The
			// construction-point section later reuses both as loop counters; no slider value is
			// read from them after that point.
			int Alle = 0;
			int Aktuell = 0;
			// -2 means no command type was found this frame. It stays -2 when the slider moved
			// since the last render, when a guard condition fails or when the lookup throws, and
			// becomes -1 at the first record. The value is passed on to NC_rendern.
			int NowNCBefehlstyp = -2;
			// In the paper section x_min_vorher holds the paper width, y_max_vorher its height and
			// z_max_vorher the depth of the second outline.
			float x_min_vorher;
			float y_max_vorher;
			float z_max_vorher;
			// Depth just below z = 0 used for the paper outline and for the CAD background image.
			float Boden = -0.1f;

            // Scratch point allocated once per frame and overwritten for every ellipse whose
            // second construction point is drawn.
            Strukturen.PUNKT Hilfspunkt = new Strukturen.PUNKT();

            // Returns before any GL call, so while rendering is blocked nothing is cleared, drawn
            // or swapped for this frame.
            if (frmMaster.Rendern_GUI_sperren) return;

            // Forces a full garbage collection on every frame that gets past the lock check,
            // before any drawing starts.
            System.GC.Collect();

			// The three nested ifs act as one condition: NC data exists, tool paths are shown, the
			// simulation or output tab is open, and the slider still stands where NC_rendern last
			// stored it.
			if(DAT.A.NC_Daten_Zaehler > 0)
			if(myMaster.mnuAnsichtWerkzeugwege.Checked && ( myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION || myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE))
			if(frmMaster.LastSIMULATIONPosition == myMaster.trbSIMULATIONPosition.Value)
			{
				// The slider counts backwards, so the record index is Maximum − Value. With
				// Maximum 100 and Value 97, TrackBarSim[3] is read; Value equal to Maximum maps to
				// index 0, the first record.
				Alle = myMaster.trbSIMULATIONPosition.Maximum;
				Aktuell = myMaster.trbSIMULATIONPosition.Value;
				if(Alle-Aktuell == 0) // Am ersten Datensatz
				NowNCBefehlstyp = -1;
				else
				{
					try
					{
						// TrackBarSim turns the slider step into an NC_Daten index. If either
						// lookup throws, the empty catch leaves the command type at -2.
						NowNCBefehlstyp = A.NC_Daten[myMaster.TrackBarSim[Alle-Aktuell]].Befehl;
					}
					catch{};
                }
			}
			// Clears colour and depth to the RGBA background held in the four-element
			// OPGL_ColorBackground array; the matrix is left as it is.
			OpenGLSharp.SceneGraph.OpenGL.glClearColor(frmMaster.OPGL_ColorBackground[0], frmMaster.OPGL_ColorBackground[1], frmMaster.OPGL_ColorBackground[2], frmMaster.OPGL_ColorBackground[3]);
			OpenGLSharp.SceneGraph.OpenGL.glClear(OpenGLSharp.SceneGraph.OpenGL.GL_COLOR_BUFFER_BIT | OpenGLSharp.SceneGraph.OpenGL.GL_DEPTH_BUFFER_BIT);

			// 2003-09-24 Wenn der Skalierfaktor kleiner 0.14 ist und weiter verkleinert werden soll wird nicht !
			const float ScaleStop = 0.14f;
            // A zoom step is taken only while the stored factor lies in [0.14, 117.39]. Zooming in
            // (OPGL_Skalieren > 1) is still allowed below the lower bound, and zooming out (< 1)
            // above the upper bound, so the factor can always be brought back into the band.
            const float ScaleStart = 117.39F;


			// Example: factor 1.0 with a step of 1.1 passes both tests and is stored as 1.1.
			// Factor 0.10 with a step of 0.5 fails the first test and is left as it is, while a
			// step of 2 raises it to 0.20.
			if((DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor >= ScaleStop || frmMaster.OPGL_Skalieren > 1) &&
				(DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor <= ScaleStart || frmMaster.OPGL_Skalieren < 1))
			{
				// OPGL_Skalieren acts as a one-shot multiplier; both branches below reset it to 1,
				// so each step is applied in one frame only.
				DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor *= frmMaster.OPGL_Skalieren;

				// The push/pop pair keeps any matrix change made inside Fangdistanz_Setzen out of
				// the scene. Snap distances are not set in operating modes 11, 12 and 16.
				OpenGLSharp.SceneGraph.OpenGL.glPushMatrix(); // Matirx auf Stack merken 
				// Fangpunkte sichern
				if(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 &&
					DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 12 &&
					DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16) // EasyLife nie einrasten lassen!
					myMaster.Fangdistanz_Setzen();
				OpenGLSharp.SceneGraph.OpenGL.glPopMatrix(); // Matix wider von Stack holen
			}
			// The GL scale is applied only when a step is pending and the already updated factor
			// lies in the band. Example: 0.15 × 0.5 = 0.075 is stored above, but because it is
			// below 0.14 no glScalef is issued here.
			if(frmMaster.OPGL_Skalieren != 1 &&
				(DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor >= ScaleStop && 
				DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor <= ScaleStart))
			{
				// Translating by pan offset plus mouse position, scaling, then translating back by
				// the same amounts scales about the point under the mouse rather than about the
				// origin. These calls lie outside any push/pop, so the scale stays on the current
				// matrix after this frame ends.
				OpenGLSharp.SceneGraph.OpenGL.glTranslatef(frmMaster.OPGL_Verschieben_X,frmMaster.OPGL_Verschieben_Y,frmMaster.OPGL_Verschieben_Z);

				OpenGLSharp.SceneGraph.OpenGL.glTranslatef((float)frmMaster.MouseData.Pos_X, (float)frmMaster.MouseData.Pos_Y, 0);

				OpenGLSharp.SceneGraph.OpenGL.glScalef(frmMaster.OPGL_Skalieren, frmMaster.OPGL_Skalieren, frmMaster.OPGL_Skalieren);

				frmMaster.OPGL_Skalieren = 1;

				OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-(float)frmMaster.MouseData.Pos_X, -(float)frmMaster.MouseData.Pos_Y, 0);
				OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-frmMaster.OPGL_Verschieben_X,-frmMaster.OPGL_Verschieben_Y,-frmMaster.OPGL_Verschieben_Z);
			}
			else
			{
				// A step that is not applied is discarded, not kept for the next frame.
				frmMaster.OPGL_Skalieren = 1;
			}

            ////////////////////////////////////////////////////////
            // Hintergrund wird gerendert
            ////////////////////////////////////////////////////////
            if(!myMaster.btnView2D.Checked && !myMaster.mnuBildschirm1024x768.Checked)
            {
                // The background is drawn only in 3D view and when the 1024x768 screen option is
                // off. Its own push/pop keeps its transforms out of the scene matrix pushed next.
                OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();

                // Drawn before the scene matrix is pushed, so pan and rotation do not affect it.
                ZeichneHintergrund();
                OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
            }



			// Scene matrix: everything up to the final pop is drawn under this pan and rotation.
			// All pushes, pops and paired translations in between must balance, so that the final
			// pop restores the matrix that existed before the scene.
			OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();

			// Pan comes before the rotations in the call order, so vertices are rotated about the
			// scene origin first and then shifted.
			OpenGLSharp.SceneGraph.OpenGL.glTranslatef(frmMaster.OPGL_Verschieben_X,frmMaster.OPGL_Verschieben_Y,frmMaster.OPGL_Verschieben_Z);

			// Ebenenumdrehen
			OpenGLSharp.SceneGraph.OpenGL.glRotatef(frmMaster.OPGL_Rotieren_X, 0, 1, 0);
			// OPGL_Rotieren_X turns about the Y axis and OPGL_Rotieren_Y about the X axis. In the
			// fixed pipeline the last call acts first on vertices, so the Z rotation is applied
			// before the other two.
			OpenGLSharp.SceneGraph.OpenGL.glRotatef(frmMaster.OPGL_Rotieren_Y, 1, 0, 0);
			OpenGLSharp.SceneGraph.OpenGL.glRotatef(frmMaster.OPGL_Rotieren_Z, 0, 0, 1);
			OpenGLSharp.SceneGraph.OpenGL.glColor3f(1, 1, 1);
			// White axis cross from the origin, 1500 units long on each axis.
			Basics.Koordinatenkreuz_OPGL_zeichnen(0, 0, 0, 1500, 1500, 1500, true);
			// Papier anzeigen bzw. Teil sichtbarmachen
			if(A.File_Data[A.FileNr].Betriebsmode ==  (int)Modi.CAD_Lathe ||
				A.File_Data[A.FileNr].Betriebsmode ==  (int)Modi.CAD_Part ||
                A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part)
			{
				// The outline spans the paper from (0,0) to (width, height) in the paper modes
				// CAD_Lathe, CAD_Part and CAD3D_Part.
				x_min_vorher = A.Paper_Data[A.FileNr].Papier_Breite;
				y_max_vorher = A.Paper_Data[A.FileNr].Papier_Hoehe;

                // First outline: a line strip closed by repeating the first vertex, drawn in paper
                // colour at depth Boden.
                OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_LINE_STRIP);
				OpenGLSharp.SceneGraph.OpenGL.glColor3f(A.Paper_Data[A.FileNr].Papierfarbe.R,A.Paper_Data[A.FileNr].Papierfarbe.G,A.Paper_Data[A.FileNr].Papierfarbe.B);
				OpenGLSharp.SceneGraph.OpenGL.glVertex3f(0,0,Boden);
				OpenGLSharp.SceneGraph.OpenGL.glVertex3f(x_min_vorher,0,Boden);
				OpenGLSharp.SceneGraph.OpenGL.glVertex3f(x_min_vorher,y_max_vorher, Boden);
				OpenGLSharp.SceneGraph.OpenGL.glVertex3f(0,y_max_vorher,Boden);
				OpenGLSharp.SceneGraph.OpenGL.glVertex3f(0,0,Boden);
				OpenGLSharp.SceneGraph.OpenGL.glEnd();

                // Second outline in black at z = 0.001. Together with the first one at -0.1, the
                // paper has one frame just behind and one just in front of geometry drawn at z =
                // 0.
                z_max_vorher = 0.001F;
				OpenGLSharp.SceneGraph.OpenGL.glBegin(OpenGLSharp.SceneGraph.OpenGL.GL_LINE_LOOP);
				OpenGLSharp.SceneGraph.OpenGL.glColor3f(0,0,0);
				OpenGLSharp.SceneGraph.OpenGL.glLineWidth(10f);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(0, 0, z_max_vorher);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(x_min_vorher, 0, z_max_vorher);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(x_min_vorher, y_max_vorher, z_max_vorher);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(0, y_max_vorher, z_max_vorher);
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(0, 0, z_max_vorher);
				OpenGLSharp.SceneGraph.OpenGL.glEnd();
			}// Papier ende

			// Nullpunktscheibe anzeigen?
			// 2003-09-25 
			if(myMaster.mnuAnsichtWNP.Checked)
			if(A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CNC_Lathe &&
				A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CAD_Lathe &&
				A.File_Data[A.FileNr].Betriebsmode != (int)Modi.Reserved_Lathe)
				Basics.OPGL_Nullpunktscheibe_zeichnen(0, 0, 0, 3, 1, true,false, true, false, false);
			else
				Basics.OPGL_Nullpunktscheibe_zeichnen(0, 0, -0.02, 3, 1, true,false, true, false, false);

            ////////////////////////////////////////////////////////
			// 2005-08-10 Arbeitsplatte Ebene Fräsen aufzeichnen
			////////////////////////////////////////////////////////
			if((A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part 
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Part 
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Part
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part)
				&& myMaster.mnuAnsichtArbeitsplatte.Checked
				&& !myMaster.btnView2D.Checked) 
            {
				// Plate colour set before the plate routine is called; with alpha 1 it blends as
				// opaque. Only the four part modes show the plate, with the work-table view on and
				// not in 2D.
				const float arb_r = 0.75F;
				const float arb_g = 0.75F;
				const float arb_b = 0.89F;
				const float arb_a = 1.0F;

				OpenGLSharp.SceneGraph.OpenGL.glColor4f(arb_r,arb_g,arb_b,arb_a);
				OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA); // Blending Funktion für Transparenz
				OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus aktivieren

				// The machine's table and T-slot dimensions are copied into locals and passed
				// unchanged, in this order, to the parametric plate routine.
				int H_Segmentanzahl = A.Maschine.Arbeitsplatte.Segmentanzahl;
				bool H_Segment_drehen = A.Maschine.Arbeitsplatte.Segment_drehen;
				double H_Segmentbreite = A.Maschine.Arbeitsplatte.Segmentbreite;
				double H_Segmenthoehe = A.Maschine.Arbeitsplatte.Segmenthoehe;
				double H_Segmenttiefe = A.Maschine.Arbeitsplatte.Segmenttiefe;
				double H_T_Nut_Grundbreite = A.Maschine.Arbeitsplatte.T_Nut_Grundbreite;
				double H_T_Nut_Kopfbreite = A.Maschine.Arbeitsplatte.T_Nut_Kopfbreite;
				double H_T_Nut_Grundhoehe = A.Maschine.Arbeitsplatte.T_Nut_Grundhoehe;
				double H_T_Nut_Kopfhoehe = A.Maschine.Arbeitsplatte.T_Nut_Kopfhoehe;
				double Offset_Arbeitsplatte_X = A.Maschine.Arbeitsplatte.Offset_Arbeitsplatte_X;
				double Offset_Arbeitsplatte_Y = A.Maschine.Arbeitsplatte.Offset_Arbeitsplatte_Y;
				// Z position passed to the routine is the segment height plus 0.05; for example,
				// height 20 gives 20.05.
				double Z_Position_Arbeitsplatte_Tischrueckseite = A.Maschine.Arbeitsplatte.Segmenthoehe + 0.05;

                Spannplatten.OPGL_Arbeitsplatte_parametrisch_zeichnen(
					H_Segmentanzahl,
					H_Segment_drehen,
					H_Segmentbreite,
					H_Segmenthoehe,
					H_Segmenttiefe,
					H_T_Nut_Grundbreite,
					H_T_Nut_Kopfbreite,
					H_T_Nut_Grundhoehe,
					H_T_Nut_Kopfhoehe,
					Offset_Arbeitsplatte_X,
					Offset_Arbeitsplatte_Y,
					Z_Position_Arbeitsplatte_Tischrueckseite);

				// Blending is switched off again so that later parts which do not enable it draw
				// opaque.
				OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus deaktivieren

            }
			////////////////////////////////////////////////////////
			// 2005-08-10 Arbeitsplatte Drehen
            // Das Drehteil zwingt zur rechten 3D-Seite ...
			if(A.FileNrCount > 0)
			if((A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.Reserved_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe) 
				&& (myMaster.mnuAnsichtWerkstueck.Checked
				&& !myMaster.mnuAnsichtWerkstueckBearbeitet.Checked)
				&& !myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked)
			{
				// 2006-12-30 Wenn 2D-Aktiv dann nichts zeichnen
				if(!myMaster.btnView2D.Checked)
				if(A.Werkstueckabmessungen[A.FileNr].Di > 0)
				{
					// 360 is the component count passed to the revolve routine.
					const int Comps = 360;
					const bool START_WITH_ZERO = true;

                    Basics.OPGLWerkstueckDrehen(A.Werkstueckabmessungen[A.FileNr],
						START_WITH_ZERO,
						Comps,
						true);
				}// if HOHLWELLE
			}///

			////////////////////////////////////////////////////////
			// 2005-08-12 Drehfutter
            // Das Drehteil zwingt zur rechten 3D-Seite ...
			if((A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.Reserved_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe) 
				&& myMaster.mnuAnsichtDrehfutter.Checked
				&& !myMaster.btnView2D.Checked)
			{
				// Chuck for lathe modes: its offset is −Length along X, for example −120 for a 120
				// mm part. The angle is fixed at 0 and the maximum outer diameter at 60.
				const float aktivierterWinkel = 0;
				float DF_Aussendurchmesser = (float)A.Werkstueckabmessungen[A.FileNr].Da;
				Strukturen.PUNKT DF_Offsets = new Strukturen.PUNKT();
				DF_Offsets.X = -A.Werkstueckabmessungen[A.FileNr].Length;
				DF_Offsets.Y =0;
				DF_Offsets.Z =0;
				bool DF_Spannung = A.Werkstueckabmessungen[A.FileNr].Aussenspannung;
				float DF_Max_AussenDM = 60;

                DRATAVAN.Drehfutter.OPGL_Drehfutter_150mm_zeichnen(
					DF_Max_AussenDM, //Maximaler Außendruchmesser in mm
					DF_Aussendurchmesser, //Außendurchmesser in mm
					DF_Offsets,
					DF_Spannung, // Außenspannung = true; Innenspannung = false
					aktivierterWinkel);
			}///
			////////////////////////////////////////////////////////

			////////////////////////////////////////////////////////
			// 2005-12-26 Drhefutter der Maschine - NCSIMU
            Strukturen.PUNKT _OPGL_Drehfutter_Machine_Offset = new Strukturen.PUNKT();
			// A second chuck is drawn for part modes when the machine has an A rotary axis, turned
			// by the A value of the current NC record. The offset point is reset to zero on every
			// frame outside 2D view.
			if(!myMaster.btnView2D.Checked)
			{
				_OPGL_Drehfutter_Machine_Offset.X = 0;
				_OPGL_Drehfutter_Machine_Offset.Y = 0;
				_OPGL_Drehfutter_Machine_Offset.Z = 0;

				if((A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part
					|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Part
					|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Part
                    || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part)
					&& myMaster.mnuAnsichtDrehfutter.Checked
					&& A.Maschine.Drehachsen.A_vorhanden)
				{
					// The angle stays 0 outside the simulation and output tabs, for DEZENTRAL
					// records and when the lookup throws, so in those cases the chuck is drawn
					// unturned.
					float _Aktueller_Winkel__A_ = 0;



					// Wichtig Drehfutter am Anfang immer gerade einspannen
					if(myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION
						|| myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
					{
						// Same reverse slider mapping as at the top: record index = Maximum −
						// Value.
						Alle = myMaster.trbSIMULATIONPosition.Maximum;
						Aktuell = myMaster.trbSIMULATIONPosition.Value;
						i = Alle-Aktuell;

						// 2008-01-26 immerdrehfutter wieder gerade ha ha ha
						try
						{
							if(A.NC_Daten[myMaster.TrackBarSim[i]].Befehl != (int)Def_Befehle.DEZENTRAL)
							_Aktueller_Winkel__A_ =(float) A.NC_Daten[myMaster.TrackBarSim[i]].A; // In rad
						}
						catch(Exception) {};
					}


					// Nominal diameter against which the configured chuck diameter is compared in
					// the shift below.
					const int DF_Futterdruchmesser = 150;// in Z-Richtung
					float DF_Aussendurchmesser = 20;
					float DF_Max_AussenDM = (float)A.Maschine.Drehachsen.Futterdurchmesser;
					bool DF_Spannung = A.Werkstueckabmessungen[A.FileNr].Aussenspannung; // Außenspannung = true; Innenspannung = false


					// 2008-01-10 Offsets aufgenommen
					_OPGL_Drehfutter_Machine_Offset.X = -1* A.Maschine.Drehachsen.DrehachseA_OffsetX;
					_OPGL_Drehfutter_Machine_Offset.Y = -1* A.Maschine.Drehachsen.DrehachseA_OffsetY;
					_OPGL_Drehfutter_Machine_Offset.Z = -1* A.Maschine.Drehachsen.DrehachseA_OffsetZ;


					// Shift along X that grows with the configured chuck diameter: (200 − 150) /
					// 150 × 25 ≈ 8.33 for a 200 mm chuck, and 0 for 150 mm. Because
					// DF_Max_AussenDM is a float, the division is not integer division.
					float _Korrekturfaktor = (DF_Max_AussenDM - DF_Futterdruchmesser) / DF_Futterdruchmesser * 25;
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(-_Korrekturfaktor, 0, 0);

					DRATAVAN.Drehfutter.OPGL_Drehfutter_150mm_zeichnen(
						DF_Max_AussenDM, //Maximaler Außendruchmesser in mm
						DF_Aussendurchmesser, //Außendurchmesser in mm
						_OPGL_Drehfutter_Machine_Offset,
						DF_Spannung, // Außenspannung = true; Innenspannung = false
						_Aktueller_Winkel__A_); // NCSIMU

					// An opposite translation undoes the shift, instead of a push/pop, so the two
					// translations must stay equal and opposite.
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(_Korrekturfaktor, 0, 0);
				}//
			}//
			////////////////////////////////////////////////////////

            if (A.File_Data[A.FileNr].Betriebsmode != (int)Modi.EasyLiteFraesen && 
                A.File_Data[A.FileNr].Betriebsmode != (int)Modi.NCSIM_RRUN_Fraesen &&
                A.File_Data[A.FileNr].Betriebsmode != (int)Modi.EasyRunFraesen &&
                A.File_Data[A.FileNr].Betriebsmode != (int)Modi.EasyLiteDrehen)
            {
                // The same mode tests guard Transformation_Zuruecksetzen after NC_rendern, which
                // keeps set and reset paired. Of the four excluded modes, only EasyLiteFraesen
                // gets the transform, and only with Arbeitsmodus 0; change both places together.
                Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);
            }
            else if (A.File_Data[A.FileNr].Betriebsmode == (int)Modi.EasyLiteFraesen)
			{
				if(frmMaster.EasyRunSTL[A.FileNr].Arbeitsmodus == 0)//Translation
				{
					Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);
				}
			}

			// Tool paths are rendered from record Maximum − Value. Storing the slider position
			// afterwards lets the next frame see an unmoved slider and look up the command type at
			// the top.
			if(A.NC_Daten_Zaehler > 0)
			if(( myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION || myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE))
			if(myMaster.mnuAnsichtWerkzeugwege.Checked)
			{
				NC_SIM.NC_rendern(myMaster.trbSIMULATIONPosition.Maximum-myMaster.trbSIMULATIONPosition.Value, myMaster, NowNCBefehlstyp);
				frmMaster.LastSIMULATIONPosition = myMaster.trbSIMULATIONPosition.Value;
			}

			////////////////////////////////////////////////////////
			// CAD Bild der NC-Simulation wird gerendert
			////////////////////////////////////////////////////////

            if (A.File_Data[A.FileNr].Betriebsmode != (int)Modi.EasyLiteFraesen &&
                A.File_Data[A.FileNr].Betriebsmode != (int)Modi.NCSIM_RRUN_Fraesen &&
                A.File_Data[A.FileNr].Betriebsmode != (int)Modi.EasyRunFraesen &&
                A.File_Data[A.FileNr].Betriebsmode != (int)Modi.EasyLiteDrehen)
            {
                // Uses the same conditions as the matching set call, so exactly the transforms
                // opened there are closed here.
                Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);
            }
            else if (A.File_Data[A.FileNr].Betriebsmode == (int)Modi.EasyLiteFraesen)
				if(frmMaster.EasyRunSTL[A.FileNr].Arbeitsmodus == 0)//Translation
					Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);


			////////////////////////////////////////////////////////
			// Hintergrundbild im CAD-Modus (Alpha Transparent PNG)
			////////////////////////////////////////////////////////
			if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe)
                {
                // The current colour is reset to opaque white before the plane image for CNC_Part
                // and CNC_Lathe, so the colour left by earlier drawing is not in effect for it.
                OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 1, 1, 1);
                BildRendern(A.File_Data[A.FileNr].ActivePlane);
                }

            ////////////////////////////////////////////////////////
            // Hintergrundbild im 3D modus
            ////////////////////////////////////////////////////////
            if (A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Part
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part && A.M3DCABprojekt[A.FileNr].Projekttyp == 6
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part && A.M3DCABprojekt[A.FileNr].Projekttyp == 5)
                {
                // && binds tighter than ||, so CAD_Part always gets the 3D background image and
                // CAD3D_Part only for Projekttyp 6 or 5. The image lies at depth Boden.
                OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 1, 1, 1);
                BildRendernCAD(Boden);
                }


			////////////////////////////////////////////////////////
			// CSG-Modell Strahlbereich wird gerendert
			////////////////////////////////////////////////////////
            if ((A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CAD_Part) 
				&& (myMaster.mnuAnsichtWerkstueck.Checked
				&& (myMaster.mnuAnsichtWerkstueckBearbeitet.Checked	// Eventuell mit dem Farbverlauf
				|| myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked) 
				&& !myMaster.btnView2D.Checked)) 
			{
				// The CSG model is rendered for every mode except CAD_Part when the workpiece view
				// is on with the machined or finished option, and never in 2D view.
				myMaster.CSG_Scene_rendern();
			}

			////////////////////////////////////////////////////////
			// Gitter für CAD-Teil rendern
			////////////////////////////////////////////////////////
			if(myMaster.btnCADGitterAnzeigen.Checked && ( myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageCAD))
			{
				// The grid is drawn inside the active plane's transform, which is reset once at
				// the end of this block whichever branch ran.
				Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);

				if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe
					|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Part
					|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Paper
                    || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part)
				{
					// In the CAD modes the grid covers the whole paper from the origin, at 0.01
					// below z = 0.
					double Hauptgitter_X = A.File_Data[A.FileNr].Raster.Hauptgitterabstand_X;
					double Nebengitter_X = A.File_Data[A.FileNr].Raster.Nebengitterabstand_X;
					double Hauptgitter_Y = A.File_Data[A.FileNr].Raster.Hauptgitterabstand_Y;
					double Nebengitter_Y = A.File_Data[A.FileNr].Raster.Nebengitterabstand_Y;
					double OriginX = 0;
					double OriginY = 0;
					double Z_Achsenhoehe = -0.01;
					double Breite = A.Paper_Data[A.FileNr].Papier_Breite;
					double Hoehe = A.Paper_Data[A.FileNr].Papier_Hoehe;

                    Basics.OPGLGitter(
						Hauptgitter_X,
						Nebengitter_X,
						Hauptgitter_Y,
						Nebengitter_Y,
						OriginX,
						OriginY,
						Z_Achsenhoehe,
						Breite,
						Hoehe);
				}
				else if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part
                    || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Part)
				{
					double Hauptgitter_X = A.File_Data[A.FileNr].Raster.Hauptgitterabstand_X;
					double Nebengitter_X = A.File_Data[A.FileNr].Raster.Nebengitterabstand_X;
					double Hauptgitter_Y = A.File_Data[A.FileNr].Raster.Hauptgitterabstand_Y;
					double Nebengitter_Y = A.File_Data[A.FileNr].Raster.Nebengitterabstand_Y;
					double OriginX = 0;
					double OriginY = 0;
					double OriginZ = 0;
					double Breite = 0;
					double Hoehe = 0;

					// Origin and size come from the stock bounds for the active plane. For
					// example, plane 1 with X 10..110 and Y 0..50 gives origin (10, 0) and a 100 ×
					// 50 grid. A plane number outside 1..6 leaves origin and size at 0.
					if(A.File_Data[A.FileNr].ActivePlane == 1) // XY
					{
						OriginX = A.Werkstueckabmessungen[A.FileNr].X_min;
						OriginY = A.Werkstueckabmessungen[A.FileNr].Y_min;
						OriginZ = 0.01;

						Breite = A.Werkstueckabmessungen[A.FileNr].X_max - A.Werkstueckabmessungen[A.FileNr].X_min;
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Y_max - A.Werkstueckabmessungen[A.FileNr].Y_min;
					}
					else if(A.File_Data[A.FileNr].ActivePlane == 2) // XZ
					{
						OriginX = A.Werkstueckabmessungen[A.FileNr].X_min;
						OriginY = A.Werkstueckabmessungen[A.FileNr].Z_min;
						OriginZ = -A.Werkstueckabmessungen[A.FileNr].Y_min;

						Breite = A.Werkstueckabmessungen[A.FileNr].X_max - A.Werkstueckabmessungen[A.FileNr].X_min;
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Z_max - A.Werkstueckabmessungen[A.FileNr].Z_min;
					}
					else if(A.File_Data[A.FileNr].ActivePlane == 3) // YZ
					{
						OriginX = A.Werkstueckabmessungen[A.FileNr].Y_min;
						OriginY = A.Werkstueckabmessungen[A.FileNr].Z_min;
						OriginZ = 0;

						Breite = A.Werkstueckabmessungen[A.FileNr].Y_max - A.Werkstueckabmessungen[A.FileNr].Y_min;
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Z_max - A.Werkstueckabmessungen[A.FileNr].Z_min;
					}
					else if(A.File_Data[A.FileNr].ActivePlane == 4) // YZ
					{
						OriginX = -A.Werkstueckabmessungen[A.FileNr].Y_max;
						OriginY = A.Werkstueckabmessungen[A.FileNr].Z_min;
						OriginZ = -A.Werkstueckabmessungen[A.FileNr].X_min;

						Breite = A.Werkstueckabmessungen[A.FileNr].Y_max - A.Werkstueckabmessungen[A.FileNr].Y_min;
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Z_max - A.Werkstueckabmessungen[A.FileNr].Z_min;
					}
					else if(A.File_Data[A.FileNr].ActivePlane == 5) // XZ
					{
						OriginX = -A.Werkstueckabmessungen[A.FileNr].X_max;
						OriginY = A.Werkstueckabmessungen[A.FileNr].Z_min;
						OriginZ = 0;

						Breite = A.Werkstueckabmessungen[A.FileNr].X_max - A.Werkstueckabmessungen[A.FileNr].X_min;
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Z_max - A.Werkstueckabmessungen[A.FileNr].Z_min;
					}
					else if(A.File_Data[A.FileNr].ActivePlane == 6) // XY
					{
						OriginX = A.Werkstueckabmessungen[A.FileNr].X_min;
						OriginY = -A.Werkstueckabmessungen[A.FileNr].Y_max;
						OriginZ = -A.Werkstueckabmessungen[A.FileNr].Z_min;

						Breite = A.Werkstueckabmessungen[A.FileNr].X_max - A.Werkstueckabmessungen[A.FileNr].X_min;
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Y_max - A.Werkstueckabmessungen[A.FileNr].Y_min;
					}


					Basics.OPGLGitter(
						Hauptgitter_X,
						Nebengitter_X,
						Hauptgitter_Y,
						Nebengitter_Y,
						OriginX,
						OriginY,
						OriginZ,
						Breite,
						Hoehe);
				}
				else if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe
					|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.Reserved_Lathe 
					|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe)
				{
					double Hauptgitter_X = A.File_Data[A.FileNr].Raster.Hauptgitterabstand_X;
					double Nebengitter_X = A.File_Data[A.FileNr].Raster.Nebengitterabstand_X;
					double Hauptgitter_Y = A.File_Data[A.FileNr].Raster.Hauptgitterabstand_Y;
					double Nebengitter_Y = A.File_Data[A.FileNr].Raster.Nebengitterabstand_Y;
					// The lathe grid width is the stock length, and with OriginX = −Length the
					// grid runs from −Length to 0 along X.
					double Breite = A.Werkstueckabmessungen[A.FileNr].Length;
					double Hoehe = 0;
					// For CAM_Lathe the height adds the largest helper-line Y over all planes: a
					// maximum of 10 with Da 40 gives 10 + 40/2 + 5 = 35. The other lathe modes
					// with Da 40 get 40/2 + 5 = 25.
					if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe) // 2005-10-08 Darstellung fehlerhaft
					{
						// Plane 1 seeds the maximum and the loop covers planes 2 to
						// CAD_Planes_Count, so the plane list is 1-based and is read at index 1
						// even when the count is 0.
						double MAX_Linke_Seitehoehe = A.CAD_Planes[A.FileNr][1].HilfsliniePosY;
						for(i=2; i <= A.CAD_Planes_Count[A.FileNr]; i++)
						{
							MAX_Linke_Seitehoehe = System.Math.Max(MAX_Linke_Seitehoehe, A.CAD_Planes[A.FileNr][i].HilfsliniePosY);
						}

						Hoehe = MAX_Linke_Seitehoehe + (A.Werkstueckabmessungen[A.FileNr].Da / 2 + 5);
					}
					else
					{
						Hoehe = A.Werkstueckabmessungen[A.FileNr].Da / 2 + 5;
					}
					double OriginX = -Breite;
					double OriginY = 0;
					double Z_Achsenhoehe = -0.01;

                    Basics.OPGLGitter(
						Hauptgitter_X,
						Nebengitter_X,
						Hauptgitter_Y,
						Nebengitter_Y,
						OriginX,
						OriginY,
						Z_Achsenhoehe,
						Breite,
						Hoehe);
				}

				Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);
			}

			////////////////////////////////////////////////////////
			// Temporäre Objekte anzeigen
			/////////////////////////////////////////////////////////
            if (A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part)
            {
				// For CNC_Part, temporary objects are drawn here, before the CAD objects, only
				// when the workpiece view is on. The block after the CAD objects draws them when
				// it is off, so each frame draws them once for this mode.
				if(myMaster.mnuAnsichtWerkstueck.Checked)
					OPGL_TempObjektZeichnen();
			}
			else if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe)
			{
				// CAM_Lathe draws them here when the workpiece view is on, and also in the block
				// after the CAD objects without that test.
				if(myMaster.mnuAnsichtWerkstueck.Checked)
					OPGL_TempObjektZeichnen();
			}

            // For CAD3D_Part, temporary objects are drawn only here.
            if (A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part)
                OPGL_TempObjektZeichnen();

            // CAD temporary objects are drawn for every mode, with argument 1.
            OPGL_CADTempObjekteZeichnen(1);

			////////////////////////////////////////////////////////
			// CAD-Objekte anzeigen
			////////////////////////////////////////////////////////
			if(!myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked)
			{
				// Blending is on for the CAD objects so that the 0.4 alpha chosen below can show
				// what lies behind them.
				OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA); // Blending Funktion für Transparenz
				OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus aktivieren

				// A value of the current NC record. It stays 0 outside the simulation and output
				// tabs, for DEZENTRAL records and when the lookup throws.
				float NC_Ist_A = 0;

				if(myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION
					|| myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
				{
					try
					{
						Alle = myMaster.trbSIMULATIONPosition.Maximum;
						Aktuell = myMaster.trbSIMULATIONPosition.Value;
						i = Alle-Aktuell;
						if(A.NC_Daten[myMaster.TrackBarSim[i]].Befehl != (int)Def_Befehle.DEZENTRAL)
						NC_Ist_A =(float) A.NC_Daten[myMaster.TrackBarSim[i]].A; // In rad

					}
					catch(Exception) {};
				}

				// The CAD objects are rotated about X by this value, and the opposite rotation
				// after drawing returns the matrix to its previous state.
				OpenGLSharp.SceneGraph.OpenGL.glRotatef(NC_Ist_A, 1, 0, 0);

				////////////////////////////////////////////////////////
				//2005-10-19 CAD-Objekte werden im SIMULA-Modus transparent
				////////////////////////////////////////////////////////
				if( (myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION
					|| myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
					&& (A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CNC_Lathe &&
					A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CAD_Lathe &&
					A.File_Data[A.FileNr].Betriebsmode != (int)Modi.Reserved_Lathe))
				{
					// In the simulation and output tabs, CAD objects draw at alpha 0.4 except in
					// CNC_Lathe, CAD_Lathe and Reserved_Lathe; everywhere else they draw with
					// alpha 1.
					OPGL_CADObjekteZeichnen(0.4F);
				}
				else
					OPGL_CADObjekteZeichnen(1.0F);


				OpenGLSharp.SceneGraph.OpenGL.glRotatef(-NC_Ist_A, 1, 0, 0);
				OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus deaktivieren
			}

			////////////////////////////////////////////////////////
			// Temporäre Objekte anzeigen
			/////////////////////////////////////////////////////////
			if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Part
                || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part
                && !myMaster.mnuAnsichtWerkstueck.Checked)
                {
                // && binds tighter than ||, so CAD_Part always reaches this call and CNC_Part only
                // when the workpiece view is off.
                OPGL_TempObjektZeichnen();
                }
			else if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe)
                {
                OPGL_TempObjektZeichnen();
                }
			else if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe)
                {
                // CAD_Lathe and CNC_Lathe draw their temporary objects only here, after the CAD
                // objects.
                OPGL_TempObjektZeichnen();
                }

			////////////////////////////////////////////////////////
			// Hilfslinien für Drehteil anzeigen
			////////////////////////////////////////////////////////
			if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe)
				if(myMaster.btnView2D.Checked)
					Draw_Drehhilfslinien(A.Werkstueckabmessungen[A.FileNr]);

			////////////////////////////////////////////////////////
			// Konstruktionspunkte
			////////////////////////////////////////////////////////
			Strukturen.PUNKT OPGL_Alterpunkt = new Strukturen.PUNKT();
			OPGL_Alterpunkt.X = 0;
			OPGL_Alterpunkt.Y = 0;
			OPGL_Alterpunkt.Z = 0;

			// Construction points appear only in the CAD tab, with point snapping on, markers
			// enabled and the finished view off.
			if(myMaster.btnCADKonstruktionspunktFangen.Checked 
				&& myMaster.MarkierungspunkteAnzeigen 
				&& ( myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageCAD)
				&& !myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked)
			{
				// Each plane gets its own transform, and objects on other planes are skipped, so
				// each visible object is marked once, in its own plane. Plane and object indices
				// start at 1 here.
				for(Aktuell = 1; Aktuell <= A.CAD_Planes_Count[A.FileNr]; Aktuell++)
				{
					Transformation_Setzen(Aktuell);
					for(Alle = 1; Alle <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; Alle++)
					{
						if(A.CAD_Daten[A.FileNr][Alle].EbeneNr != Aktuell)continue;
						if(A.CAD_Daten[A.FileNr][Alle].Visible)
						{
							// Points, tool entry and exit points, lines and the parquet line types
							// mark only their origin.
							if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.PUNKT ||
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.WERKZEUGENTRY_PUNKT || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.WERKZEUGEXIT_PUNKT)
							{
								OPGL_Alterpunkt = A.CAD_Daten[A.FileNr][Alle].Origin;
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.LINIE || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.PARKETAXIALLINIE || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.PARKETRADIALLINIE)
							{
								OPGL_Alterpunkt = A.CAD_Daten[A.FileNr][Alle].Origin;
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.KREIS)
							{
                                // Circles mark origin and start point; arcs also add their end
                                // point.
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].KreisBogen.Startpunkt);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.KREISBOGEN)
							{
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].KreisBogen.Startpunkt);
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].KreisBogen.Endpunkt);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.FRAESERBAHN || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.POLYLINE || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.PARKETINNENRAHMEN || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.FONTTEXT)
							{
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.WERKSTUECKRECHTECK || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.WERKSTUECKKREIS || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.ABSPANVOLUMEN || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.KASTEN || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.ZYLINDER)
							{
								OPGL_Alterpunkt = A.CAD_Daten[A.FileNr][Alle].Origin;
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.OVAL || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.TASCHENSTARTPUNKT)
							{
                                // Ovals and pocket start points mark origin, KreisBogen.M and the
                                // arc end point.
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].KreisBogen.M);
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].KreisBogen.Endpunkt);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.VERZAHNUNGINNENRADIAL || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.VERZAHNUNGAUSSENRADIAL || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.VERZAHNUNGINNENAXIAL || 
								A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.VERZAHNUNGAUSSENAXIAL
								// 2012-11-29
								|| A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.NCFUNKTION
								)
							{
								OPGL_Alterpunkt = A.CAD_Daten[A.FileNr][Alle].Origin;
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
							}
							else if(A.CAD_Daten[A.FileNr][Alle].Typ == (int)CAD_Typ.ELLIPSE)
							{
                                // The ellipse's second marker combines Ellipse.P.X with
                                // Ellipse.M.Y in the shared Hilfspunkt.
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][Alle].Origin);
								Hilfspunkt.X = A.CAD_Daten[A.FileNr][Alle].Ellipse.P.X;
								Hilfspunkt.Y = A.CAD_Daten[A.FileNr][Alle].Ellipse.M.Y;
                                myMaster.OPGL_Konstruktionspunkt_zeichnen(Hilfspunkt);
							}
						}// Konstruktionspunkt von Objekte sichtbar
					}// for(alle)
					Transformation_Zuruecksetzen(Aktuell);
				}// for(ebene)

				// Element 0 of CAD_Daten, which the loops above never visit, decides which extra
				// points are drawn in the active plane.
				Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);
				if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.PUNKT){
					// TempKonstruktionsPunkte is 0-based while the counter starts at 1. With
					// TempKonstruktionsPunkteNr 3, elements 0, 1 and 2 are drawn.
					for(Aktuell = 1;Aktuell <= frmMaster.TempKonstruktionsPunkteNr;Aktuell++){
						OPGL_Alterpunkt = frmMaster.TempKonstruktionsPunkte[Aktuell-1];
                        myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
					}
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.LINIE || A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.PARKETAXIALLINIE){
					for(Aktuell = 1;Aktuell <= frmMaster.TempKonstruktionsPunkteNr;Aktuell++){
						OPGL_Alterpunkt = frmMaster.TempKonstruktionsPunkte[Aktuell-1];
                        myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
					}
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.KREIS)
				{
					for(Aktuell = 1;Aktuell <= frmMaster.TempKonstruktionsPunkteNr;Aktuell++){
						OPGL_Alterpunkt = frmMaster.TempKonstruktionsPunkte[Aktuell-1];
                        myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
					}				
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.KREISBOGEN){
					for(Aktuell = 1;Aktuell <= frmMaster.TempKonstruktionsPunkteNr;Aktuell++){
						OPGL_Alterpunkt = frmMaster.TempKonstruktionsPunkte[Aktuell-1];
                        myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
					}
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.FRAESERBAHN || A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.POLYLINE ||
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.PARKETINNENRAHMEN || A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.FONTTEXT){
					// When Zeichnungsteil_geladen_f_Bearbeitung is above 0, only the first support
					// point is marked; otherwise all AnzahlStuetzpunkte points from index 0 are
					// marked.
					if(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
					{
						OPGL_Alterpunkt = frmMaster.Stuetzpunkte_Polygon[0];
                        myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
					}
					else
					{
						for(Aktuell = 0; Aktuell < frmMaster.AnzahlStuetzpunkte; Aktuell++)
						{
							OPGL_Alterpunkt = frmMaster.Stuetzpunkte_Polygon[Aktuell];
                            myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
						}
					}
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.WERKSTUECKRECHTECK || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.WERKSTUECKKREIS || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.ABSPANVOLUMEN || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.KASTEN || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.ZYLINDER || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.OVAL || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.TASCHENSTARTPUNKT)
				{
					// Stock, volume, box, cylinder, oval and pocket-start types mark only element
					// 0's origin; they do not use the temporary point list.
					OPGL_Alterpunkt = A.CAD_Daten[A.FileNr][0].Origin;
                    myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][0].Origin);
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.VERZAHNUNGINNENRADIAL || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.VERZAHNUNGAUSSENRADIAL || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.VERZAHNUNGINNENAXIAL || 
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.VERZAHNUNGAUSSENAXIAL ||
					A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.NCFUNKTION)
				{
					OPGL_Alterpunkt = A.CAD_Daten[A.FileNr][0].Origin;
                    myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][0].Origin);
				}
				else if(A.CAD_Daten[A.FileNr][0].Typ == (int)CAD_Typ.ELLIPSE)
				{
					for(Aktuell = 1;Aktuell <= frmMaster.TempKonstruktionsPunkteNr;Aktuell++){
						OPGL_Alterpunkt = frmMaster.TempKonstruktionsPunkte[Aktuell-1];
                        myMaster.OPGL_Konstruktionspunkt_zeichnen(OPGL_Alterpunkt);
					}
				}

				// Closes the active-plane transform opened before the element 0 checks.
				Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);
			}

			////////////////////////////////////////////////////////
			// SZENE rendern (Werkstueck oder CSG-Objekt)
			////////////////////////////////////////////////////////
			if(A.FileNrCount > 0)
			if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Part
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Part
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Part
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD3D_Part)
			if(myMaster.mnuAnsichtWerkstueck.Checked
				&& !myMaster.mnuAnsichtWerkstueckBearbeitet.Checked 
				&& !myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked
				&& !myMaster.btnView2D.Checked)
			{
				// 2008-05-22 Portalfrässystem angefügt
				if(myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION ||
                   myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
                    {
                    // Milled stock is drawn for part modes in the plain workpiece view, in 3D
                    // only. The last argument is true only in the simulation and output tabs.
                    Basics.OPGL_Werkstueck_Fraesen_zeichnen(A.Werkstueckabmessungen[A.FileNr],  
						true,// NCSIMU?
						true);// Aktuelle Werte rot darstellen?
					}
                else
                {
					Basics.OPGL_Werkstueck_Fraesen_zeichnen(A.Werkstueckabmessungen[A.FileNr],  
						true,// NCSIMU?
						false);// Aktuelle Werte rot darstellen?
                }
			}

			// Lathe stock in the plain workpiece view: revolved in 3D with START_WITH_ZERO false,
			// or drawn flat by OPGLWerkstueckDrehenZweiD in 2D view.
			if(A.FileNrCount > 0 && (A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe // 2006-01-03 von elseif auf if gesetzt da sonst das Drehteil falsch rendert
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.Reserved_Lathe
				|| A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAM_Lathe) 
				&& (myMaster.mnuAnsichtWerkstueck.Checked
				&& !myMaster.mnuAnsichtWerkstueckBearbeitet.Checked)
				&& !myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked)
			{
				if(!myMaster.btnView2D.Checked)
				{
					const int Comps = 360;
					const bool START_WITH_ZERO = false;

                    Basics.OPGLWerkstueckDrehen(A.Werkstueckabmessungen[A.FileNr],
						START_WITH_ZERO,
						Comps,
						true);
				}
				else
				{
					OPGLWerkstueckDrehenZweiD(A.Werkstueckabmessungen[A.FileNr]);
				}
			}

			////////////////////////////////////////////////////////
			// Aktive Ebene Markieren (Siehe FrmMaster->DefaultToZero) CAD2D
            ////////////////////////////////////////////////////////
            if (A.File_Data[A.FileNr].NEbene)
                {
                // The active plane is marked when NEbene is set, except in CAD_Lathe and CAD_Part
                // and except in the simulation and output tabs.
                if (A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CAD_Lathe && A.File_Data[A.FileNr].Betriebsmode != (int)Modi.CAD_Part
                    && (myMaster.tabctrlProzesskette.SelectedTab != myMaster.tabpageSIMULATION)
                    && (myMaster.tabctrlProzesskette.SelectedTab != myMaster.tabpageAUSGABE))
                    {
                    OPGL_MarkierenAktiveEbene();
                    }
                }



			////////////////////////////////////////////////////////
			// Markierungsbox wird gezeichnet
			// MOUSE DOWN!!!!
			////////////////////////////////////////////////////////
			if(frmMaster.OPGL_MouseBoxP1 && myMaster.SB_OPGL_Zoom.Checked)
			{
				// White box at 25 % alpha while OPGL_MouseBoxP1 is set and the zoom button is
				// checked, spanning the _EXT panel bounds in the active plane.
				OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 1, 1, 0.25F);
				OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA); // Blending Funktion für Transparenz
				OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus aktivieren

				Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);
				// For CNC_Lathe and CAD_Lathe the box is moved forward by half the outer diameter
				// and back afterwards; Da 40 shifts it 20 along Z.
				if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe){
					float vorverschiebung = (float)(A.Werkstueckabmessungen[A.FileNr].Da/2);
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0, 0, vorverschiebung);
					Basics.Rahmen_filed_zeichnen(
						frmMaster.OPGL_Panel_X_min_EXT,
						frmMaster.OPGL_Panel_X_max_EXT,
						frmMaster.OPGL_Panel_Y_min_EXT,
						frmMaster.OPGL_Panel_Y_max_EXT,
						true);
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0, 0, -vorverschiebung);
				}
				else
				{
					Basics.Rahmen_filed_zeichnen(
						frmMaster.OPGL_Panel_X_min_EXT,
						frmMaster.OPGL_Panel_X_max_EXT,
						frmMaster.OPGL_Panel_Y_min_EXT,
						frmMaster.OPGL_Panel_Y_max_EXT,
						true);
				}

				Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);

				OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus deaktivieren
			}

			////////////////////////////////////////////////////////
			// Markierungsbox wird gezeichnet ROT (Andere Operationen)
            ////////////////////////////////////////////////////////
            if (frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADRotieren.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnSpiegelnHoriz.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnSpiegelnVerti.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnSpiegelnHorizKopie.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnSpiegelnVertiKopie.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnDelete.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADSkalieren.Checked && !frmMaster.sk_sy_gr.Anzeigen
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADVerschieben.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADKopieren.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnKreisfoermigAnordnen.Checked
				|| frmMaster.OPGL_MouseBoxP1 && frmMaster.Konvertierung == 1
				|| frmMaster.OPGL_MouseBoxP1 && frmMaster.Konvertierung == 2
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADSymbolSpeichern.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADSymbolAufloesen.Checked
				|| frmMaster.OPGL_MouseBoxP1 && frmMaster.DateiDrucken
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADKonturVerfolgen.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADVerduennen.Checked
				|| frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADStauchenStrecken.Checked)
			{
				// Same box as the zoom box, but red. Every condition above requires
				// OPGL_MouseBoxP1, and scaling counts here only while sk_sy_gr.Anzeigen is false;
				// the next block covers it when true.
				OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 0.25f);
				OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA ); // Blending Funktion für Transparenz
				OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus aktivieren

				Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);

				if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe)
				{
					float Vorverschiebung =(float) (A.Werkstueckabmessungen[A.FileNr].Da/2);
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0, 0, Vorverschiebung);
					Basics.Rahmen_filed_zeichnen(
						frmMaster.OPGL_Panel_X_min_EXT,
						frmMaster.OPGL_Panel_X_max_EXT,
						frmMaster.OPGL_Panel_Y_min_EXT,
						frmMaster.OPGL_Panel_Y_max_EXT,
						true);
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0, 0, -Vorverschiebung);
				}
				else{
					Basics.Rahmen_filed_zeichnen(
						frmMaster.OPGL_Panel_X_min_EXT,
						frmMaster.OPGL_Panel_X_max_EXT,
						frmMaster.OPGL_Panel_Y_min_EXT,
						frmMaster.OPGL_Panel_Y_max_EXT,
						true);
				}
				Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);

				OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus deaktivieren
			}

			////////////////////////////////////////////////////////
			// Markierungsbox wird gezeichnet ROT (Skalieren, SKALIEREN)
            ////////////////////////////////////////////////////////
            if ((frmMaster.OPGL_MouseBoxP1 && myMaster.btnCADSkalieren.Checked
				|| myMaster.btnCADSymbolLaden.Checked
				|| frmMaster.BildLaden) 
				&& frmMaster.sk_sy_gr.Anzeigen)
			{
				// The condition groups as (OPGL_MouseBoxP1 and scale tool) or symbol loading or
				// image loading, each only while sk_sy_gr.Anzeigen is set. Symbol and image
				// loading therefore show the box without OPGL_MouseBoxP1.
				OpenGLSharp.SceneGraph.OpenGL.glColor4f(1, 0, 0, 0.25f);
				OpenGLSharp.SceneGraph.OpenGL.glBlendFunc(OpenGLSharp.SceneGraph.OpenGL.GL_SRC_ALPHA, OpenGLSharp.SceneGraph.OpenGL.GL_ONE_MINUS_SRC_ALPHA); // Blending Funktion für Transparenz
				OpenGLSharp.SceneGraph.OpenGL.glEnable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus aktivieren

				Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);

				if(A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CNC_Lathe || A.File_Data[A.FileNr].Betriebsmode == (int)Modi.CAD_Lathe)
				{
					float Vorverschiebung =(float) (A.Werkstueckabmessungen[A.FileNr].Da/2);
					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0, 0, Vorverschiebung);

					// Uses the _sk_gr bounds in place of the _EXT bounds; the lathe offset works
					// as in the other boxes.
					Basics.Rahmen_filed_zeichnen(
						frmMaster.OPGL_Panel_X_min_sk_gr,
						frmMaster.OPGL_Panel_X_max_sk_gr,
						frmMaster.OPGL_Panel_Y_min_sk_gr,
						frmMaster.OPGL_Panel_Y_max_sk_gr,
						true);

					OpenGLSharp.SceneGraph.OpenGL.glTranslatef(0, 0, -Vorverschiebung);
				}
				else
				{
					Basics.Rahmen_filed_zeichnen(
						frmMaster.OPGL_Panel_X_min_sk_gr,
						frmMaster.OPGL_Panel_X_max_sk_gr,
						frmMaster.OPGL_Panel_Y_min_sk_gr,
						frmMaster.OPGL_Panel_Y_max_sk_gr,
						true);
				}

				Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);

				OpenGLSharp.SceneGraph.OpenGL.glDisable(OpenGLSharp.SceneGraph.OpenGL.GL_BLEND); // BLEND Modus deaktivieren
			}




			////////////////////////////////////////////////////////
			// Mauszeiger wird gerendert (EXT!!!!)
            ////////////////////////////////////////////////////////
            if (DAT.A.DevFlagCAD2D)
                myMaster.OpenGLPanel.OpenGL.Create(myMaster.OpenGLPanel);




			////////////////////////////////////////////////////////
			// SZENE beenden und freigeben
			////////////////////////////////////////////////////////
			OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();
			// The pop before this line removes the scene matrix pushed before pan and rotation,
			// while the zoom scale applied before that push remains. Pending commands are then
			// flushed and the buffers swapped to present the frame.
			OpenGLSharp.SceneGraph.OpenGL.glFlush();
			OpenGLSharp.Imports.SwapBuffers(System.IntPtr.Zero);
            }
        }
    }
