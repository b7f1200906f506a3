/*
 * Handles bitmap objects and interpolated or approximated curves in the OpenGL view. It registers
 * snap points for a bitmap's rectangle, draws bitmap objects as textured quads, applies and undoes
 * a per-plane modelview transform, and draws curves built from a polyline. All of it works on the
 * shared pool DataPool (DAT.A) of the current file DataPool.FileNr and on the snap-point arrays
 * held by frmMaster. Every snap point is added the same way: IncFang_Punkte is called with the
 * current counter, that slot is filled, then the counter in File_Data is incremented.
 * TransformationBild_Setzen and TransformationBild_Zuruecksetzen must be called as a pair with the
 * same EbeneNr, because the second applies the inverse steps in reverse order.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using DataPool = DAT.A;
using MAGL;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;


namespace nccad
{
    public partial class OPGL_Draw
    {

        /// <summary>
        /// Adds snap points for a bitmap object: its four rectangle corners, plus its Origin when
        /// Rechteck.Flag_BP is 5. A positive Objektnummer writes to the persistent list Fang_Punkte
        /// with counter FangPunkteNr. Objektnummer 0 writes to Fang_PunkteTemp with counter
        /// FangPunkteNrTemp. A true TempFlag, or a negative Objektnummer, adds nothing.
        /// </summary>
        private void FangpunkteBitmap(int Objektnummer, bool TempFlag)
        {
            // For real objects, no points are added while any of the five trim or extend buttons
            // is checked. With all of them unchecked, a bitmap adds four or five points.
            if (Objektnummer > 0 && TempFlag == false)
            {        // Fangpunkte für Bitmaps
                     // Trimmen/Verlängern 
                if (myMaster.btnTrimmen.Checked == false && myMaster.btnTrimmen2Zeichnungsteile.Checked == false && myMaster.btnTrimmenVerlaengern.Checked == false && myMaster.btnVerlaengern.Checked == false && myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
                {        // nicht beim Trimmen/Verlängern
                         // linke-obere Ecke
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNr);
                    // Each slot gets the corner as KP, type 0, the owning object number and the
                    // object's own Visible flag, so snap points of hidden objects are stored but
                    // marked hidden.
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P1;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Visible;
                    // Advancing the counter only after the slot is filled makes it the index of
                    // the next free slot. A call that skips this step would leave the next point
                    // overwriting this one.
                    DataPool.File_Data[DataPool.FileNr].FangPunkteNr++;
                    // rechte-obere Ecke
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P2;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Visible;
                    DataPool.File_Data[DataPool.FileNr].FangPunkteNr++;
                    // rechte-untere Ecke
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P3;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Visible;
                    DataPool.File_Data[DataPool.FileNr].FangPunkteNr++;
                    // linke-untere Ecke
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P4;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Visible;
                    DataPool.File_Data[DataPool.FileNr].FangPunkteNr++;

                    // Mittelpunkt
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNr);
                    // The counter only advances inside this branch. With any other Flag_BP value
                    // the bitmap contributes four points, even though IncFang_Punkte has already
                    // been called for a fifth.
                    if ((DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.Flag_BP == 5))
                    {
                        frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Origin;
                        frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Typ_Punkt = 0;
                        frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                        frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Visible;
                        DataPool.File_Data[DataPool.FileNr].FangPunkteNr++;
                    }
                }
            }
            else if (Objektnummer == 0 && TempFlag == false)
            {
                // linke-obere Ecke
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp);
                // Uses entry 0 of CAD_Daten for the current file and the separate temporary
                // counter FangPunkteNrTemp, so these points never mix with the persistent list.
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P1;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                // Temporary snap points are always marked visible, whatever the Visible flag of
                // entry 0.
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Visible = true;
                DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp++;
                // rechte-obere Ecke
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P2;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Visible = true;
                DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp++;
                // rechte-untere Ecke
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P3;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Visible = true;
                DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp++;
                // linke-untere Ecke
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.P4;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Visible = true;
                DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp++;

                // Mittelpunkt
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp);
                // Same rule as the persistent branch: the Origin becomes a temporary snap point
                // only when Flag_BP is 5.
                if ((DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Rechteck.Flag_BP == 5))
                {
                    frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].KP = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Origin;
                    frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                    frmMaster.Fang_PunkteTemp[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp].Visible = true;
                    DataPool.File_Data[DataPool.FileNr].FangPunkteNrTemp++;
                }
            }
        }
        /// <summary>
        /// Draws every visible bitmap object (Typ 48) of the current file as a textured quad.
        /// Objects are read from index 1 up to and including CAD_Daten_Count, so entry 0 is never
        /// drawn here. Blatt_Z is the base Z of the sheet, and the quad is placed 0.05 away from it
        /// along Z.
        /// </summary>
        private void BildRendernCAD(float Blatt_Z)
        {
            for (int i = 1; i <= DataPool.File_Data[DataPool.FileNr].CAD_Daten_Count; i++)
            {
                // Objects of type 0 are skipped before any other test.
                if (DataPool.CAD_Daten[DataPool.FileNr][i].Typ == 0) // NC-Block
                    continue;

                if (DataPool.CAD_Daten[DataPool.FileNr][i].Visible == false)
                    continue;

                // Objects with Visible false have already been skipped above, so the Visible term
                // is true here and this test passes for every object that reaches it, whatever the
                // mode or technology group.
                if ((DataPool.File_Data[DataPool.FileNr].Betriebsmode == 11
                    || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 12
                    || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 13
                    || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 16)
                    || (DataPool.CAD_Daten[DataPool.FileNr][i].Technologie.Group < 0
                    || DataPool.CAD_Daten[DataPool.FileNr][i].Visible))
                {
                    if (DataPool.CAD_Daten[DataPool.FileNr][i].Typ == 48)                        // Bitmaps
                    {
                        // A texture name of 0 means no texture has been created, since
                        // glGenTextures never returns 0. Bitmap objects are then skipped without
                        // drawing. Every bitmap object binds the same DataPool.OPGL_Texture, so
                        // all of them show one image.
                        if (DataPool.OPGL_Texture.TextureName != 0)
                        {
                            // Textur-Mapping aktivieren
                            OpenGL.glEnable(OpenGL.GL_TEXTURE_2D);
                            // Textur laden und aktivieren
                            DataPool.OPGL_Texture.Bind(myMaster.OpenGLPanel.OpenGL);
                            // Vierseck mit Textur zeichnen
                            OpenGL.glBegin(OpenGL.GL_QUADS);
                            // Punkt links unten
                            OpenGL.glTexCoord2f(0.0f, 1.0f);
                            // The quad is built only from P1 and P2: x comes from P1.X or P2.X and
                            // y from P1.Y or P2.Y, so P3 and P4 are ignored and the quad is
                            // axis-aligned. Texture row t=0 is placed at P1.Y and t=1 at P2.Y. For
                            // example, P1=(10,50) and P2=(40,20) give vertices (10,20), (10,50),
                            // (40,50), (40,20), with the image's top edge along y=50.
                            OpenGL.glVertex3f(((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P1.X)), ((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P2.Y)), Blatt_Z + 0.05f);
                            // Punkt links oben
                            OpenGL.glTexCoord2f(0.0f, 0.0f);
                            OpenGL.glVertex3f(((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P1.X)), ((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P1.Y)), Blatt_Z + 0.05f);
                            // Punkt rechts oben
                            OpenGL.glTexCoord2f(1.0f, 0.0f);
                            OpenGL.glVertex3f(((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P2.X)), ((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P1.Y)), Blatt_Z + 0.05f);
                            // Punkt rechts unten
                            OpenGL.glTexCoord2f(1.0f, 1.0f);
                            OpenGL.glVertex3f(((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P2.X)), ((float)(DataPool.CAD_Daten[DataPool.FileNr][i].Rechteck.P2.Y)), Blatt_Z + 0.05f);
                            // glEnd must come before glDisable, because OpenGL does not allow
                            // state changes between glBegin and glEnd. Texturing is then switched
                            // off, so later geometry is drawn untextured.
                            OpenGL.glEnd();
                            // Textur-Mapping deaktivieren
                            OpenGL.glDisable(OpenGL.GL_TEXTURE_2D);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Undoes TransformationBild_Setzen by applying the inverse of each of its steps in reverse
        /// order, so the modelview matrix returns to its state before the pair. The offsets are
        /// recomputed from Werkstueckabmessungen and EasyRunSTL, so those values must not change
        /// between the two calls. Modes 3, 4 and 15, and any EbeneNr other than 1 to 6, leave the
        /// matrix unchanged.
        /// </summary>
        private void TransformationBild_Zuruecksetzen(int EbeneNr)
        {
            if (DataPool.File_Data[DataPool.FileNr].Betriebsmode != 3 && DataPool.File_Data[DataPool.FileNr].Betriebsmode != 4 && DataPool.File_Data[DataPool.FileNr].Betriebsmode != 15)
            {
                if (EbeneNr == 3)
                {
                    // Reverses plane 3: Setzen translated by X_max+0.5, then rotated 90 degrees
                    // about X, then 90 degrees about Y. This undoes the Y rotation first, then the
                    // X rotation, then the translation.
                    OpenGL.glRotatef(-90.0f, 0.0f, 1.0f, 0.0f);
                    OpenGL.glRotatef(-90.0f, 1.0f, 0.0f, 0.0f);
                    OpenGL.glTranslatef(-(float)(DataPool.Werkstueckabmessungen[DataPool.FileNr].X_max + 0.5), 0.0f, 0.0f);
                }
                else if (EbeneNr == 4)
                {
                    OpenGL.glRotatef(90.0f, 0.0f, 1.0f, 0.0f);
                    OpenGL.glRotatef(-90.0f, 1.0f, 0.0f, 0.0f);
                }
                else if (EbeneNr == 2)
                {
                    OpenGL.glRotatef(-90.0f, 1.0f, 0.0f, 0.0f);
                }
                else if (EbeneNr == 1)
                {
                    // The stock-based offset applies only in modes 11 and 16, and only when the
                    // stock height StockSize.Z is positive. Otherwise the fixed offset Z_max+0.5
                    // is removed.
                    if ((DataPool.File_Data[DataPool.FileNr].Betriebsmode == 11 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 16) && frmMaster.EasyRunSTL[DataPool.FileNr].StockSize.Z > 0)
                    {
                        // Bit 30 (value 1073741824) of Stege picks the offset. When the bit is
                        // clear, the part is centred in the stock: with Z_max 10, Z_min 0 and
                        // StockSize.Z 14, the offset is 10 + (14 - 10)/2 = 12. When the bit is
                        // set, the whole stock height is used.
                        if ((frmMaster.EasyRunSTL[DataPool.FileNr].Stege & 1073741824) == 0)
                        {
                            OpenGL.glTranslatef(0.0f, 0.0f, -((float)(DataPool.Werkstueckabmessungen[DataPool.FileNr].Z_max + (frmMaster.EasyRunSTL[DataPool.FileNr].StockSize.Z - (DataPool.Werkstueckabmessungen[DataPool.FileNr].Z_max - DataPool.Werkstueckabmessungen[DataPool.FileNr].Z_min)) / 2)));
                        }
                        else
                        {
                            OpenGL.glTranslatef(0.0f, 0.0f, -(float)(frmMaster.EasyRunSTL[DataPool.FileNr].StockSize.Z));
                        }
                    }
                    else
                    {
                        // Here the float conversion happens before 0.5 is added, while Setzen adds
                        // 0.5 in double first. Both give the same offset up to float rounding.
                        OpenGL.glTranslatef(0.0f, 0.0f, -((float)(DataPool.Werkstueckabmessungen[DataPool.FileNr].Z_max) + 0.5f));
                    }
                }
                else if (EbeneNr == 6)
                {
                    // A rotation of 180 degrees about X equals its own inverse, so this matches
                    // the -180 used in Setzen.
                    OpenGL.glRotatef(180.0f, 1.0f, 0.0f, 0.0f);
                }
                else if (EbeneNr == 5)
                {
                    // Reverses plane 5: Setzen translated by Y_max+0.5, rotated -180 degrees about
                    // Z, then 90 degrees about X. The X rotation is undone first and the
                    // translation last.
                    OpenGL.glRotatef(-90.0f, 1.0f, 0.0f, 0.0f);
                    OpenGL.glRotatef(180.0f, 0.0f, 0.0f, 1.0f);
                    OpenGL.glTranslatef(0.0f, -(float)(DataPool.Werkstueckabmessungen[DataPool.FileNr].Y_max + 0.5), 0.0f);
                }
            }
        }
        /// <summary>
        /// Sets the modelview transform for drawing in plane EbeneNr by multiplying rotations and
        /// translations onto the current OpenGL matrix. The offsets come from the part size
        /// Werkstueckabmessungen and, in modes 11 and 16, from the stock size. It must be followed
        /// by TransformationBild_Zuruecksetzen with the same EbeneNr, or the matrix stays changed
        /// for everything drawn afterwards.
        /// </summary>
        private void TransformationBild_Setzen(int EbeneNr)
        {
            // DAT.A is the same pool as the DataPool alias. Modes 3, 4 and 15 skip the transform
            // entirely, and the reset skips these same modes.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 3 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)
            {
                if (EbeneNr == 3)
                {
                    // For plane 3 the origin is moved to X_max+0.5 before rotating, so the plane
                    // sits half a unit beyond the part's largest X.
                    OpenGL.glTranslatef((float)(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max + 0.5), 0.0f, 0.0f);
                    OpenGL.glRotatef(90.0f, 1.0f, 0.0f, 0.0f);
                    OpenGL.glRotatef(90.0f, 0.0f, 1.0f, 0.0f);
                }
                else if (EbeneNr == 4)
                {
                    OpenGL.glRotatef(90.0f, 1.0f, 0.0f, 0.0f);
                    OpenGL.glRotatef(-90.0f, 0.0f, 1.0f, 0.0f);
                }
                else if (EbeneNr == 2)
                {
                    OpenGL.glRotatef(90.0f, 1.0f, 0.0f, 0.0f);
                }
                else if (EbeneNr == 1)
                {
                    // Picks the Z offset for plane 1 with the same rules as the reset, using a
                    // positive sign: centred in the stock, the full stock height, or Z_max+0.5.
                    if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z > 0)
                    {
                        if ((frmMaster.EasyRunSTL[DAT.A.FileNr].Stege & 1073741824) == 0)
                        {
                            OpenGL.glTranslatef(0.0f, 0.0f, (float)(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + (frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z - (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min)) / 2));
                        }
                        else
                        {
                            OpenGL.glTranslatef(0.0f, 0.0f, (float)(frmMaster.EasyRunSTL[DAT.A.FileNr].StockSize.Z));
                        }
                    }
                    else
                    {
                        OpenGL.glTranslatef(0.0f, 0.0f, (float)(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max + 0.5));
                    }
                }
                else if (EbeneNr == 6)
                {
                    OpenGL.glRotatef(-180.0f, 1.0f, 0.0f, 0.0f);
                }
                else if (EbeneNr == 5)
                {
                    // For plane 5 the origin is moved to Y_max+0.5, and the plane is turned 180
                    // degrees about Z before being tilted 90 degrees about X.
                    OpenGL.glTranslatef((float)0.0, (float)(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max + 0.5), (float)0.0);
                    OpenGL.glRotatef(-180.0f, 0.0f, 0.0f, 1.0f);
                    OpenGL.glRotatef(90.0f, 1.0f, 0.0f, 0.0f);
                }
            }
        }
        /// <summary>
        /// Draws a curve through the points of an object's polyline, by interpolation or by
        /// approximation, and registers the polyline's points as snap points. The polyline and the
        /// depth Technologie.Tiefe come from CAD_Daten, or from frmMaster.CAD_Daten_Temp when
        /// TempFlag is true. The drawing is bracketed by Transformation_Setzen and
        /// Transformation_Zuruecksetzen for the same EbeneNr.
        /// </summary>
        private void OPGL_KurveInterpolationApproximationDraw(int Objektnummer, int EbeneNr, float Alpha, bool TempFlag, bool Interpolation)
        {
            float Material_Z;
            // Starts with two elements and is resized once CalcCurvePoints has given a count. It
            // keeps size 2 when no curve is drawn.
            STRUDAT.Strukturen.PUNKTDouble[] KurvenPunkte = new STRUDAT.Strukturen.PUNKTDouble[2];
            // Only X and Y of these points are set in the loop, so their other fields keep their
            // default values for every segment.
            STRUDAT.Strukturen.PUNKT Start_P = default(STRUDAT.Strukturen.PUNKT);
            STRUDAT.Strukturen.PUNKT Ende_P = default(STRUDAT.Strukturen.PUNKT);
            STRUDAT.Strukturen.POLYLINE Polyline;
            int KurvenPktNr = 0;
            // Transformationsmatrix setzen
            Transformation_Setzen(EbeneNr);
            if (TempFlag == false)
            {
                Material_Z = (float)DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Technologie.Tiefe;
                Polyline = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Polygon;
            }
            else
            {
                Material_Z = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
                Polyline = frmMaster.CAD_Daten_Temp[Objektnummer].Polygon;
            }
            // CalcCurvePoints returns -1 for too few points and 0 for too many. In both cases no
            // curve is drawn, but the snap points below are still added.
            KurvenPktNr = TrigonometrieGeometrie.CalcCurvePoints(Polyline);
            // -1: zu wenige Punkte, 0: zu viele Punkte
            if (KurvenPktNr != -1 && KurvenPktNr != 0)
            {
                // The array gets twice the returned count. For example, a count of 20 gives 40
                // elements, and the curve routine then sets the real number of points through the
                // ref argument.
                KurvenPktNr *= 2;               // Doppelte Anzahl

                Array.Resize(ref KurvenPunkte, KurvenPktNr);

                // Interpolation picks the routine that fills KurvenPunkte. Both routines receive
                // the same polyline, array and count.
                if (Interpolation == true)
                    TrigonometrieGeometrie.CCalcInterpolation(Polyline, KurvenPunkte, ref KurvenPktNr);
                else // Approximation
                    TrigonometrieGeometrie.CCalcApproximation(Polyline, KurvenPunkte, ref KurvenPktNr);

                // zeichnen
                for (int i = 1; i <= KurvenPktNr; i++)
                {
                    // Each pass joins point i-1 to point i, so the loop reads indices 0 through
                    // KurvenPktNr. The count set by the curve routine is therefore the number of
                    // segments.
                    Start_P.X = KurvenPunkte[i - 1].X;
                    Start_P.Y = KurvenPunkte[i - 1].Y;
                    Ende_P.X = KurvenPunkte[i].X;
                    Ende_P.Y = KurvenPunkte[i].Y;
                    // Modes 1, 3, 4, 7 and 15 draw each segment as a milling line at the object's
                    // depth. Modes 2, 5 and 8 use the simulation line drawer. In any other mode no
                    // segment is drawn.
                    if (DataPool.File_Data[DataPool.FileNr].Betriebsmode == 1 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 4 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 3 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 7 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 15)           //Zeichenmodus
                    {
                        OPGL_GeradeDraw_Fraesen(Start_P, Ende_P, Material_Z);
                    }
                    else if (DataPool.File_Data[DataPool.FileNr].Betriebsmode == 2 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 5 || DataPool.File_Data[DataPool.FileNr].Betriebsmode == 8)          // Simulationmode
                    {
                        OPGL_GeradeDraw(Start_P, Ende_P, Material_Z, Objektnummer, false, true);
                    }
                }
            }
            // Punkte der Polylinie als Fangpunkte
            for (int i = 0; i <= Polyline.LastIndex; i++)
            {
                // Snap points for the polyline always go into the persistent list Fang_Punkte,
                // even when TempFlag is true, unlike bitmap snap points, which use the temporary
                // list. The loop runs from index 0 through LastIndex inclusive.
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DataPool.FileNr], DataPool.File_Data[DataPool.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].KP = Polyline.Points[i];
                frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                // Points of a real object take its Visible flag, while points from the temporary
                // data are always visible.
                if (TempFlag == false)
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = DataPool.CAD_Daten[DataPool.FileNr][Objektnummer].Visible;
                else
                    frmMaster.Fang_Punkte[DataPool.FileNr][DataPool.File_Data[DataPool.FileNr].FangPunkteNr].Visible = true;
                DataPool.File_Data[DataPool.FileNr].FangPunkteNr++;
            }
            // wieder zurücksetzen
            Transformation_Zuruecksetzen(EbeneNr);
        }
    }
}
