using System;
using System.Text;
using System.Windows.Forms;
using MAGL;
using GL = OpenGLSharp.SceneGraph.OpenGL;
using GF = KOSY_UTILS.FontHandling;

namespace nccad
{
    /// <summary>
    /// All members are static, so the *_Outp, Last_Out_*, Temp* and text fields persist between
    /// calls and are shared by every helper. NC_rendern resets most of them at the start of each
    /// pass. The drawing helpers read whatever the current pass, or the last line, left in them.
    /// </summary>
    class NC_SIM
    {

        /// <summary>
        /// Set to a message text whenever a 205 or 206 line opens its dialog; nothing in this class
        /// reads it back.
        /// </summary>
        public static string ToolTip = "";
        /// <summary>
        /// X_Outp to J_Outp hold the resolved words of the NC line being drawn. NC_rendern fills
        /// them once per line. The helpers read them as their parameters and overwrite X_Outp,
        /// Y_Outp and Z_Outp as they step through intermediate points.
        /// </summary>
        public static double X_Outp;
        public static double Y_Outp;

        /// <summary>
        /// In the lathe branches this holds Z with its sign flipped, unless
        /// DAT.A.Maschine.Schraegbettmaschine is set, so it can be passed straight on as the GL y
        /// coordinate.
        /// </summary>
        public static double Z_Outp;
        public static double A_Outp;
        public static double B_Outp;
        public static double C_Outp;
        public static double F_Outp;
        /// <summary>
        /// D means different things depending on Befehl. It is the arc sweep in degrees for 2 and
        /// 3, the text rotation in degrees for 60, the thread depth for 31 (its sign picks the
        /// side) and the peck depth for 85.
        /// </summary>
        public static double D_Outp;
        /// <summary>
        /// For 31 this is the first infeed; the later infeeds are halves, quarters and eighths of
        /// it.
        /// </summary>
        public static double N_Outp;
        /// <summary>
        /// For 31 this is the number of repeat passes at final depth, and also the number of passes
        /// for each further thread start.
        /// </summary>
        public static double O_Outp;
        /// <summary>
        /// For 60 this is the 1-based font number, where 0 keeps the current font. For 31 it is the
        /// retract distance, a tenth of which becomes the clearance.
        /// </summary>
        public static double S_Outp;
        public static double T_Outp;
        /// <summary>
        /// For 31 this is the X offset of a further thread start. Its sign is flipped when the
        /// thread runs toward smaller X.
        /// </summary>
        public static double V_Outp;
        /// <summary>
        /// For 85 this is the peck retract. A positive value backs the tool off by this much
        /// between pecks; 0 or less retracts it fully to the start plane.
        /// </summary>
        public static double Q_Outp;
        /// <summary>
        /// For 60 this is the character spacing in percent of the font scale. For 85 it picks how
        /// the groove is stepped: 1, 2 or any other value.
        /// </summary>
        public static double L_Outp;
        /// <summary>
        /// For 60 this is the font height. For 85 it sets the clearance, which is max(H / 10, 0.1).
        /// </summary>
        public static double H_Outp;
        /// <summary>
        /// For arcs this is the Z centre offset, for 60 the depth per engraving pass, and for 85
        /// the tool width.
        /// </summary>
        public static double K_Outp;
        /// <summary>
        /// For arcs this is the X centre offset from the start point; for 60 it is the slant angle
        /// in degrees.
        /// </summary>
        public static double I_Outp;
        /// <summary>
        /// For 60 these are the mirror bits passed to the text routine. On other lines R only
        /// carries over as a value.
        /// </summary>
        public static double R_Outp;
        /// <summary>
        /// For arcs this is the Y centre offset; for 60 it is an extra gap added after every
        /// character.
        /// </summary>
        public static double J_Outp;
        /// <summary>
        /// TempX, TempY and TempZ are the zero offsets set by 54 lines. They are added to the X, Y
        /// and Z words of every later line, except the Z of a 60 line, and to the position words of
        /// a 79 line.
        /// </summary>
        public static double TempX = 0.0;
        public static double TempY = 0.0;
        public static double TempZ = 0.0;
        public static double TempXmerk = 0.0;
        public static double TempYmerk = 0.0;
        public static double TempZmerk = 0.0;
        /// <summary>
        /// On 0 and 1 lines with DAT.A.CheckUAchse set, U is drawn as a rotation in degrees of the
        /// whole scene. The rotation axis is parallel to X and passes through the A-axis offset.
        /// </summary>
        public static double U_Outp;
        /// <summary>
        /// This is the text of a 61 line. It is only drawn when that line carries its own text
        /// word.
        /// </summary>
        public static string Text_Outp;

        /// <summary>
        /// Last_Out_* hold the position reached after the previous drawn segment. Each new segment
        /// starts there, and absent words on the next line fall back to these values. Only the
        /// movement branches and the drawing helpers advance them.
        /// </summary>
        public static double Last_Out_X;
        public static double Last_Out_Y;
        /// <summary>
        /// Like Z_Outp, this is stored with a flipped sign in the lathe branches. That is why lathe
        /// Z words are negated before they are added to it or compared with it.
        /// </summary>
        public static double Last_Out_Z;
        public static double Last_Out_A;
        public static double Last_Out_B;
        public static double Last_Out_F;
        public static double Last_Out_D;
        public static double Last_Out_N;
        public static double Last_Out_O;
        public static double Last_Out_S;
        public static double Last_Out_T;
        public static double Last_Out_V;
        /// <summary>
        /// This is updated only by 0 and 1 lines, so the U delta of the next such line is always
        /// measured from the last rapid or linear move.
        /// </summary>
        public static double Last_Out_U;
        public static double Last_Out_Q;
        public static double Last_Out_L;
        public static double Last_Out_H;
        public static double Last_Out_K;
        public static double Last_Out_I;
        public static double Last_Out_R;
        public static double Last_Out_J;

        /// <summary>
        /// This is reset to a single space at the start of each pass and not written again in this
        /// class, so a line without a text word gets that space in Text_Outp.
        /// </summary>
        public static string Last_Out_Text;

        /// <summary>
        /// Holds the text settings collected by the most recent 60 line. A 61 line draws with
        /// whatever this holds, and it is not reset between passes.
        /// </summary>
        public static STRUDAT.Strukturen.KOSYTEXT kosytext = default(STRUDAT.Strukturen.KOSYTEXT);
        /// <summary>
        /// This is the text rotation in radians, taken from the D word of the last 60 line. The
        /// text routine uses its cosine and sine as the writing direction.
        /// </summary>
        public static double Winkel1 = 0;

        public static void NC_rendern(int NC_Zeilen_darstellen, frmMaster myMaster, int BefehlAkt)
        {
            // Any exception, such as an index outside TrackBarSim or NC_Daten, ends the pass with
            // nothing reported. GL state such as an enabled line stipple is then left as it was at
            // the throw.
            try
            {
                // This is created once per pass and reused by every 205 and 206 line in it. It is
                // shown modally only for the last displayed line.
                var frmMessage = new frmSimulationMessage();

                // myPunkt holds the arc centre, startPunkt and endPunkt the arc ends, and mitPunkt
                // the vertex being emitted. Their x, y and z fields stand for different axes in
                // each plane branch.
                STRUDAT.Strukturen.PUNKT_FLOAT myPunkt = default, mitPunkt = default, startPunkt = default, endPunkt = default;
                STRUDAT.Strukturen.TOOL_MILL myMillTool = default;
                STRUDAT.Strukturen.TOOL_LATHE myLatheTool = default;
                // This RGBA colour is handed to the mill and lathe tool models. The two checks of
                // ToolPos.z can replace it with a red value.
                float[] InColour = {
                    0.45f,
                    0.30f,
                    0.05f,
                    1
                };
                // Set and cleared by 210 lines. If it is still set at the end of the pass, two
                // rings are drawn around the mill tool's shank.
                bool bossMode = false;


                // Together with stippleImage, this gives rapid moves a dashed pattern of eight
                // pixels on, eight off.
                int drawStipple = 1;
                ushort stippleImage = 0xFF;
                // Holds the modal absolute or relative state, switched by 90 and 91 lines and
                // starting absolute on every pass. In relative mode the movement branches add the
                // previous position to each given X, Y or Z.
                bool bAbsolute = true;
                // This is the angle step per arc segment in radians; a 79 line reuses it for the
                // size of its D word.
                double dWinkel;
                // This is the start angle of the current arc. The vertex loops step it by dWinkel,
                // so after an arc has been drawn it no longer holds the start angle.
                double dWinkel1 = 0;
                // This is the end angle of the current arc. It is either measured from the end
                // words of the arc's plane or set from the D sweep.
                double dWinkel2 = 0;
                // This is the arc sweep in radians. When both angles lie within one turn it falls
                // in (0, 2π], and equal start and end angles give a full 2π.
                double dDeltaWinkel = 0;
                // This is the arc radius: the distance from the start point to the centre given by
                // the I, J or K offsets.
                float dRadiusSichtbahn = 0;
                int iAnzahlSegmente;

                int[] oldFontCount = new int[17];
                int[] help_OldFontCount = new int[17];
                int[] helpOldFontCount = new int[17];
                // The text routine fills this by reference and the cycle routine as an out
                // parameter. Only -1 stops the line loop.
                int ErrorCode = 0;
                // This counts every 54 line of the pass, including those whose offset is skipped,
                // so the first-G54 rule further down sees each one.
                int BefehlG54Count = 0;

                // With tool management active, no tool is preselected (0); otherwise tool 1 is
                // used.
                if ((DAT.A.CheckWzKorrErw_aktiv | DAT.A.CheckWzWechsel | DAT.A.CheckWzKorrEinf_aktiv))
                    frmMaster.Tool_Select = 0;
                else
                    frmMaster.Tool_Select = 1;

                // Backplots Ausgabe auf 0 setzen
                Last_Out_X = 0.0;
                Last_Out_Y = 0.0;
                Last_Out_Z = 0.0;
                Last_Out_A = 0.0;
                Last_Out_B = 0.0;
                Last_Out_F = 0.0;
                Last_Out_D = 0.0;
                Last_Out_H = 0.0;
                Last_Out_K = 0.0;
                Last_Out_L = 0.0;
                Last_Out_N = 0.0;
                Last_Out_O = 0.0;
                Last_Out_Q = 0.0;
                Last_Out_S = 0.0;
                Last_Out_T = 0.0;
                Last_Out_V = 0.0;
                Last_Out_U = 0.0;
                Last_Out_I = 0.0;
                Last_Out_R = 0.0;
                Last_Out_J = 0.0;
                Last_Out_Text = " ";

                // Resets the axis values to 0 so each pass starts from the origin.
                C_Outp = (B_Outp = (A_Outp = (Z_Outp = (Y_Outp = (X_Outp = 0.0)))));
                U_Outp = T_Outp = 0.0;
                // The 54 offsets are cleared here, so each pass draws without a zero offset until
                // a 54 line sets one again.
                TempZ = (TempY = (TempX = 0.0));

                // With no NC lines loaded the method draws nothing, not even the tool model, and
                // leaves the matrix untouched.
                if ((DAT.A.NC_Daten_Zaehler > 0))
                {
                    float globalUTranslation = 0f;

                    // Default mill tool shape for Betriebsmode 1, 3, 7, 11 and 16, used when the
                    // tool view is on and the view is not 2D. A 206 line can replace these values
                    // later in the pass.
                    if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && myMaster.mnuAnsichtWerkzeug.Checked && !myMaster.btnView2D.Checked)
                    {
                        // These values only shape the tool model drawn after the loop; the path
                        // drawing never reads them.
                        myMillTool.Werkzeuglaenge = 20;
                        myMillTool.DurchmesserSchneide = 1;
                        myMillTool.Schneidenlaenge = 8;
                        myMillTool.DurchmesserSchaft = 3;
                        myMillTool.Schaftlaenge = 5;
                        myMillTool.Schaft_Uebergangslaenge = 3;
                        myMillTool.Spitzenradius = 0;
                        myMillTool.Spitzenwinkel = 0;


                        // ToolPos still holds the position from the previous pass here. The same
                        // test is repeated after the loop with the position this pass ends at.
                        if ((frmMaster.ToolPos.z < 0.0f))
                        {
                            InColour[0] = 0.6f;
                            InColour[1] = 0.0f;
                            InColour[2] = 0.0f;
                            InColour[3] = 1.0f;
                        }

                    }
                    else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) && myMaster.mnuAnsichtWerkzeug.Checked && !myMaster.btnView2D.Checked)
                    {
                        // Betriebsmode 12 and 13 get a shorter tool, with a shank wider than the
                        // cutter and a corner radius of 0.25.
                        myMillTool.DurchmesserSchneide = 1;
                        myMillTool.DurchmesserSchaft = 6;
                        myMillTool.Schneidenlaenge = 1;
                        myMillTool.Werkzeuglaenge = 8;
                        myMillTool.Spitzenradius = 0.25;
                        myMillTool.Schaftlaenge = 3;
                        myMillTool.Schaft_Uebergangslaenge = 1;
                    }
                    else if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)) && myMaster.mnuAnsichtWerkzeug.Checked && !myMaster.btnView2D.Checked)
                    {
                        // Default lathe tool for Betriebsmode 2 and 8. Drill 0 makes the end of
                        // the pass draw the turning tool model rather than the drill.
                        myLatheTool.DurchmesserSchaft = 3.2;
                        myLatheTool.Schneidenlaenge = 8;
                        myLatheTool.Schaftlaenge = 5;
                        myLatheTool.Schneidenzahl = 2;
                        myLatheTool.Spitzenradius = 0;
                        myLatheTool.Schafthoehe = 10;
                        myLatheTool.Schaftbreite = 10;
                        myLatheTool.Schaftwinkel = 0;
                        myLatheTool.Schneidplattentype = 1;
                        myLatheTool.Schneidplattenbreite = 4;
                        myLatheTool.Schneidplattenhoehe = 3;
                        myLatheTool.Schneidplattenwinkel = 45;
                        myLatheTool.Schneidenwinkel = 60;
                        myLatheTool.Angle1 = 90;
                        myLatheTool.Angle2 = 60;
                        myLatheTool.Angle3 = 60;
                        myLatheTool.Angle4 = 90;
                        myLatheTool.Length1 = 2;
                        myLatheTool.Length2 = 0.5;
                        myLatheTool.Length3 = 0.5;
                        myLatheTool.Length4 = 2;
                        myLatheTool.Orientation = 0;
                        myLatheTool.Height = 0;
                        myLatheTool.Drill = 0;
                    }

                    // Lines are numbered from 1, and each one is mapped to a data index through
                    // TrackBarSim.
                    for (int zeile = 1; zeile <= NC_Zeilen_darstellen; zeile++)
                    {
                        // aktuelle Zeilennummer aus dem Trackbar holen
                        int index = myMaster.TrackBarSim[zeile];

                        // Only ErrorCode -1 ends the loop early.
                        if ((ErrorCode == -1))
                            break;
                        // For 54, 79, 81 and 87 the words are read straight from the block, so the
                        // *_Outp values keep the previous line's results.
                        if ((DAT.A.NC_Daten[index].Befehl != 54 && DAT.A.NC_Daten[index].Befehl != 79 && DAT.A.NC_Daten[index].Befehl != 81 && DAT.A.NC_Daten[index].Befehl != 87))
                        {
                            // Absent words keep the last written value. Only X, Y and Z get the
                            // G54 offsets TempX, TempY and TempZ.
                            if ((DAT.A.NC_Daten[index].X_gel))
                                X_Outp = ((float)(DAT.A.NC_Daten[index].X)) + ((float)(TempX));
                            else
                                X_Outp = Last_Out_X;
                            // Each word is cast to float before the add and stored back in a
                            // double field, so positions carry single precision from here on.
                            if ((DAT.A.NC_Daten[index].Y_gel))
                                Y_Outp = ((float)(DAT.A.NC_Daten[index].Y)) + ((float)(TempY));
                            else
                                Y_Outp = Last_Out_Y;
                            if ((DAT.A.NC_Daten[index].Z_gel))
                            {

                                if (DAT.A.NC_Daten[index].Befehl == 60)
                                {
                                    // Z on a text block (60) is an engraving depth, so the zero
                                    // offset is not added.
                                    Z_Outp = ((float)(DAT.A.NC_Daten[index].Z));
                                }
                                else
                                {
                                    Z_Outp = ((float)(DAT.A.NC_Daten[index].Z)) + ((float)(TempZ));
                                }
                            }
                            else
                                Z_Outp = Last_Out_Z;

                            if ((DAT.A.NC_Daten[index].A_gel))
                            {

                                // On command 280 a given A word is ignored, and A_Outp keeps
                                // whatever the previous line left in it.
                                if (DAT.A.NC_Daten[index].Befehl != 280)
                                    A_Outp = ((float)(DAT.A.NC_Daten[index].A));
                            }
                            else
                                A_Outp = Last_Out_A;

                            if ((DAT.A.NC_Daten[index].B_gel))
                                B_Outp = ((float)(DAT.A.NC_Daten[index].B));
                            else
                                B_Outp = Last_Out_B;

                            if ((DAT.A.NC_Daten[index].F_gel))
                                F_Outp = ((float)(DAT.A.NC_Daten[index].F));
                            else
                                F_Outp = Last_Out_F;

                            if ((DAT.A.NC_Daten[index].D_gel))
                                D_Outp = ((float)(DAT.A.NC_Daten[index].D));
                            else
                                D_Outp = Last_Out_D;

                            if ((DAT.A.NC_Daten[index].H_gel))
                                H_Outp = ((float)(DAT.A.NC_Daten[index].H));
                            else
                                H_Outp = Last_Out_H;

                            if ((DAT.A.NC_Daten[index].K_gel))
                                K_Outp = ((float)(DAT.A.NC_Daten[index].K));
                            else
                                K_Outp = Last_Out_K;

                            if ((DAT.A.NC_Daten[index].L_gel))
                                L_Outp = ((float)(DAT.A.NC_Daten[index].L));
                            else
                                L_Outp = Last_Out_L;

                            if ((DAT.A.NC_Daten[index].N_gel))
                                N_Outp = ((float)(DAT.A.NC_Daten[index].N));
                            else
                                N_Outp = Last_Out_N;

                            if ((DAT.A.NC_Daten[index].O_gel))
                                O_Outp = ((float)(DAT.A.NC_Daten[index].O));
                            else
                                O_Outp = Last_Out_O;

                            if ((DAT.A.NC_Daten[index].Q_gel))
                                Q_Outp = ((float)(DAT.A.NC_Daten[index].Q));
                            else
                                Q_Outp = Last_Out_Q;

                            if ((DAT.A.NC_Daten[index].S_gel))
                                S_Outp = ((float)(DAT.A.NC_Daten[index].S));
                            else
                                S_Outp = Last_Out_S;

                            if ((DAT.A.NC_Daten[index].T_gel))
                                T_Outp = ((float)(DAT.A.NC_Daten[index].T));
                            else
                                T_Outp = Last_Out_T;

                            if ((DAT.A.NC_Daten[index].U_gel))
                                U_Outp = ((float)(DAT.A.NC_Daten[index].U));
                            else
                                U_Outp = Last_Out_U;

                            if ((DAT.A.NC_Daten[index].V_gel))
                                V_Outp = ((float)(DAT.A.NC_Daten[index].V));
                            else
                                V_Outp = Last_Out_V;

                            if ((DAT.A.NC_Daten[index].I_gel))
                            {
                                I_Outp = (float)(DAT.A.NC_Daten[index].I);
                            }
                            else
                            {
                                // On a text block, missing I, J or R fall back to 0 (no slant, no
                                // offset, no mirroring) instead of the previous value.
                                if (DAT.A.NC_Daten[index].Befehl == 60)
                                {
                                    I_Outp = 0.0;
                                }
                                else
                                {
                                    I_Outp = Last_Out_I;
                                }
                            }

                            if ((DAT.A.NC_Daten[index].J_gel))
                            {
                                J_Outp = (float)(DAT.A.NC_Daten[index].J);
                            }
                            else
                            {
                                if (DAT.A.NC_Daten[index].Befehl == 60)
                                {
                                    J_Outp = 0.0;
                                }
                                else
                                {
                                    J_Outp = Last_Out_J;
                                }
                            }

                            // A missing text word falls back to Last_Out_Text, but a 61 line draws
                            // only when its own text word is present.
                            if ((DAT.A.NC_Daten[index].Text_gel))
                                Text_Outp = DAT.A.NC_Daten[index].Text;
                            else
                                Text_Outp = Last_Out_Text;

                            if ((DAT.A.NC_Daten[index].R_gel))
                            {
                                R_Outp = (float)(DAT.A.NC_Daten[index].R);
                            }
                            else
                            {
                                if (DAT.A.NC_Daten[index].Befehl == 60)
                                {
                                    R_Outp = 0.0;
                                }
                                else
                                {
                                    R_Outp = Last_Out_R;
                                }
                            }
                        }
                        // This is the U delta of the current line in degrees; rapid and linear
                        // lines rotate the scene by its negative.
                        float globalTranslation;
                        if ((DAT.A.NC_Daten[index].Befehl == 0))
                        {
                            // Stipple is switched on before the colour and U handling and off
                            // again after the write-back, so only this segment is dashed.
                            GL.glEnable(GL.GL_LINE_STIPPLE);
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            // The U word is drawn by rotating the whole modelview about the A axis
                            // offset. This applies only on rapid lines without X and Y.
                            // globalUTranslation sums the opposite angle so the rotation can be
                            // undone after the loop.
                            if (DAT.A.CheckUAchse && !DAT.A.NC_Daten[index].X_gel && !DAT.A.NC_Daten[index].Y_gel)
                            {
                                if ((DAT.A.NC_Daten[index].U_gel))
                                {
                                    // Worked numbers: Last_Out_U 10 and U 30 give 20. The scene
                                    // turns by -20° and globalUTranslation drops by 20, and the
                                    // rotation after the loop turns back by +20.
                                    globalTranslation = (float)(U_Outp - Last_Out_U);
                                    globalUTranslation -= globalTranslation;

                                    // The translate, rotate, translate-back sequence turns the
                                    // scene about an X-parallel axis through the A-axis offset
                                    // instead of through the origin. The order must stay as it is,
                                    // because each GL call multiplies onto the current matrix.
                                    GL.glTranslatef((float)DAT.A.Maschine.Drehachsen.DrehachseA_OffsetX, (float)DAT.A.Maschine.Drehachsen.DrehachseA_OffsetY, (float)DAT.A.Maschine.Drehachsen.DrehachseA_OffsetZ);
                                    GL.glRotatef(-globalTranslation, 1.0f, 0.0f, 0.0f);
                                    GL.glTranslatef((float)-DAT.A.Maschine.Drehachsen.DrehachseA_OffsetX, (float)-DAT.A.Maschine.Drehachsen.DrehachseA_OffsetY, (float)-DAT.A.Maschine.Drehachsen.DrehachseA_OffsetZ);
                                }
                            }

                            // Betriebsmode 1, 3, 4, 7, 11, 12, 13 and 16 draw in plain X/Y/Z,
                            // while 2, 5 and 8 use the lathe plane. Any other mode draws nothing
                            // here but still advances the position.
                            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
                            {
                                // The stipple pattern is set only inside these two mode branches.
                                // In any other mode the earlier glEnable keeps whatever pattern GL
                                // last had.
                                GL.glLineStipple(drawStipple, stippleImage);
                                // Only given words are made relative. An absent word already
                                // equals its Last_Out_ value, and adding that again would double
                                // it. Worked numbers: Last_Out_X 5 and X 2 with no offset give 7
                                // in relative mode.
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Y_gel))
                                        Y_Outp += Last_Out_Y;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                // X_Outp and the other targets are doubles, so this call resolves
                                // to the double overload of Gerade_Rendern, which narrows all six
                                // values back to float.
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, X_Outp, Y_Outp, Z_Outp);
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
                            {
                                GL.glLineStipple(drawStipple, stippleImage);
                                // With DAT.A.Maschine.Schraegbettmaschine set, Z keeps the
                                // program's sign and is drawn unflipped.
                                if (!DAT.A.Maschine.Schraegbettmaschine)
                                {
                                    // Z is negated only when given, because an absent Z already
                                    // comes from Last_Out_Z, which is stored negated.
                                    if ((DAT.A.NC_Daten[index].Z_gel)) Z_Outp *= -1;
                                }
                                // In the lathe plane only X and Z are made relative, since Y is
                                // not drawn there.
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                // Lathe moves are drawn in the X/Z plane: program Z goes to GL y,
                                // and the GL z is held at 0.05.
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            }
                            // Only X, Y, Z, A, B and U are written back. The other Last_Out_
                            // fields keep their reset values, so an absent F, D, S and so on falls
                            // back to 0.
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                            Last_Out_U = U_Outp;
                            // Turning the stipple off here keeps the following solid moves from
                            // being dashed.
                            GL.glDisable(GL.GL_LINE_STIPPLE);
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 1))
                        {
                            // A linear move follows the same plane rules as a rapid, drawn solid
                            // and in the feed colour.
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            // Unlike a rapid, a linear line turns the scene by its U delta even
                            // when it also carries X or Y.
                            if (DAT.A.CheckUAchse && DAT.A.NC_Daten[index].U_gel)
                            {
                                globalTranslation = (float)(U_Outp - Last_Out_U);
                                globalUTranslation -= globalTranslation;

                                GL.glTranslatef((float)DAT.A.Maschine.Drehachsen.DrehachseA_OffsetX, (float)DAT.A.Maschine.Drehachsen.DrehachseA_OffsetY, (float)DAT.A.Maschine.Drehachsen.DrehachseA_OffsetZ);
                                GL.glRotatef(-globalTranslation, 1.0f, 0.0f, 0.0f);
                                GL.glTranslatef((float)-DAT.A.Maschine.Drehachsen.DrehachseA_OffsetX, (float)-DAT.A.Maschine.Drehachsen.DrehachseA_OffsetY, (float)-DAT.A.Maschine.Drehachsen.DrehachseA_OffsetZ);
                            }

                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                            {
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Y_gel))
                                        Y_Outp += Last_Out_Y;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                // This is the same call as in the rapid case; it is drawn solid
                                // because the stipple is off.
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, X_Outp, Y_Outp, Z_Outp);
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
                            {
                                if (!DAT.A.Maschine.Schraegbettmaschine)
                                {
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp *= -1;
                                }
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            }
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                            // Last_Out_U is written only here and in the rapid branch, so arcs and
                            // cycles never change the base of the next U delta.
                            Last_Out_U = U_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 2))
                        {
                            GL.glColor4f(1.0f, 0.0f, 0.0f, 1.0f);
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].J_gel))
                            {

                                if ((DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].J_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Y_gel))
                                            Y_Outp += Last_Out_Y;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].J + Last_Out_Y);
                                    myPunkt.z = (float)Last_Out_Z;
                                    // The radius is taken from the start point's offset to the
                                    // centre, so the end point's own distance from the centre
                                    // plays no part in it.
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Y);

                                    // Angles are measured from the centre toward the point. The
                                    // sweep logic below relies on both angles lying within one
                                    // turn.
                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Y - myPunkt.y));
                                    // With D, the end point comes from a sweep angle in degrees
                                    // instead of X/Y. G2 subtracts the sweep and G3 adds it.
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 - D_Outp * Math.PI / 180d;
                                        // With D the end point is rebuilt from the centre, radius
                                        // and angle, so any X and Y words on the line are
                                        // overridden.
                                        X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Y_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        // Without D the end angle comes from the X and Y words.
                                        // The last vertex is still placed at those words, so if
                                        // they lie off the circle the strip ends with a short
                                        // straight piece.
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Y_Outp - myPunkt.y));
                                    }
                                    // The whole arc is drawn at the start height. A Z word on the
                                    // line only takes effect as the start of the next line.
                                    endPunkt.x = (float)X_Outp;
                                    endPunkt.y = (float)Y_Outp;
                                    endPunkt.z = (float)Last_Out_Z;

                                    startPunkt.x = (float)Last_Out_X;
                                    startPunkt.y = (float)Last_Out_Y;
                                    startPunkt.z = (float)Last_Out_Z;
                                    // mitPunkt starts at the exact start point, so the first
                                    // vertex is not recomputed from the angle.
                                    mitPunkt = startPunkt;

                                    // Clockwise sweep with wrap-around. Start at π/2 and end at 0
                                    // gives π/2. Start at 0 and end at 3π/2 gives (2π - 3π/2) + 0
                                    // = π/2. Equal start and end angles give a full circle.
                                    if ((dWinkel1 > dWinkel2))
                                    {
                                        dDeltaWinkel = dWinkel1 - dWinkel2;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel2) + dWinkel1;
                                    }
                                    // On a full circle the end is set back to the start, so the
                                    // closing vertex matches the first vertex exactly.
                                    if ((dDeltaWinkel == 2 * Math.PI))
                                        endPunkt = startPunkt;
                                    // AnzahlKreisSegmenteBerechnen picks the segment count from
                                    // radius and sweep, and the step angle splits the sweep evenly
                                    // among the segments.
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    // The loop emits only intermediate points. The exact end point
                                    // is sent separately, so rounding in the stepped angle never
                                    // moves the arc end.
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    // The first vertex is the exact start point, so this arc joins
                                    // the previous segment without a gap.
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    // The loop emits the segment count minus one intermediate
                                    // points. With 4 segments over π/2 it places points at the
                                    // start angle minus π/8, π/4 and 3π/8, and the exact end point
                                    // follows.
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        // Subtracting the step turns the vertices clockwise, which
                                        // matches the clockwise sweep measured above.
                                        dWinkel1 -= dWinkel;

                                        // Each vertex is the centre plus the radius times the
                                        // cosine and sine of the running angle.
                                        mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                        mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                        mitPunkt.z = (float)myPunkt.z;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.y, endPunkt.z);
                                    GL.glEnd();
                                }
                                else if ((DAT.A.NC_Daten[index].K_gel && DAT.A.NC_Daten[index].J_gel))
                                {
                                    // This is a Y/Z-plane arc. J and K give the centre, X stays at
                                    // the start value, and the cosine drives Y while the sine
                                    // drives Z.
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Y_gel))
                                            Y_Outp += Last_Out_Y;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    // J is added to the start Y and K to the start Z, and the
                                    // centre's X is the start X.
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].J + Last_Out_Y);
                                    myPunkt.z = (float)(DAT.A.NC_Daten[index].K + Last_Out_Z);
                                    myPunkt.x = (float)Last_Out_X;
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.y - Last_Out_Y, myPunkt.z - Last_Out_Z);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_Y - myPunkt.y), (Last_Out_Z - myPunkt.z));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 - D_Outp * Math.PI / 180d;
                                        Y_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Z_Outp = (float)(myPunkt.z + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        // Without D the end angle comes from the Y and Z words.
                                        // The final vertex goes to those words whether or not they
                                        // lie on the circle.
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((Y_Outp - myPunkt.y), (Z_Outp - myPunkt.z));
                                    }
                                    endPunkt.y = (float)Y_Outp;
                                    endPunkt.z = (float)Z_Outp;
                                    // X of both ends stays at the start X, so an X word on this
                                    // line only shows up as the start of the next line.
                                    endPunkt.x = (float)Last_Out_X;

                                    startPunkt.y = (float)Last_Out_Y;
                                    startPunkt.z = (float)Last_Out_Z;
                                    startPunkt.x = (float)Last_Out_X;
                                    mitPunkt = startPunkt;

                                    if ((dWinkel1 > dWinkel2))
                                    {
                                        dDeltaWinkel = dWinkel1 - dWinkel2;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel2) + dWinkel1;
                                    }
                                    if ((dDeltaWinkel == 2 * Math.PI))
                                        endPunkt = startPunkt;
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;
                                        mitPunkt.z = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.z;
                                        mitPunkt.y = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.y;

                                        mitPunkt.x = (float)myPunkt.x;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.y, endPunkt.z);
                                    GL.glEnd();
                                }
                                else if ((DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].K_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].K + Last_Out_Z);
                                    myPunkt.z = (float)Last_Out_Y;
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Z);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Z - myPunkt.y));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 - D_Outp * Math.PI / 180d;
                                        X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Z_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Z_Outp - myPunkt.y));
                                    }
                                    endPunkt.x = (float)X_Outp;
                                    endPunkt.y = (float)Z_Outp;
                                    endPunkt.z = (float)Last_Out_Y;

                                    startPunkt.x = (float)Last_Out_X;
                                    startPunkt.y = (float)Last_Out_Z;
                                    startPunkt.z = (float)Last_Out_Y;
                                    mitPunkt = startPunkt;

                                    if ((dWinkel1 > dWinkel2))
                                    {
                                        dDeltaWinkel = dWinkel1 - dWinkel2;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel2) + dWinkel1;
                                    }
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    // XZ-plane arcs keep the plane's coordinates in x and y of the
                                    // point and Y in z. The vertex call swaps the last two so the
                                    // arc lands in GL x/z.
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;
                                        mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                        mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                        mitPunkt.z = (float)myPunkt.z;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.z, endPunkt.y);
                                    GL.glEnd();
                                }
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
                            {
                                if (!DAT.A.Maschine.Schraegbettmaschine && DAT.A.NC_Daten[index].Z_gel)
                                    Z_Outp *= -1;
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                // On the lathe the centre's Z is taken as Last_Out_Z - K, matching
                                // the negated Z drawing direction.
                                myPunkt.y = (float)(-(DAT.A.NC_Daten[index].K - Last_Out_Z));
                                myPunkt.z = (float)Last_Out_Y;
                                // Worked numbers: start X 10, stored Z -5 (program Z 5), I -2 and
                                // K 0 give the centre (8, -5) and a radius of 2.
                                dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Z);

                                dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Z - myPunkt.y));
                                if ((DAT.A.NC_Daten[index].D_gel))
                                {
                                    dWinkel2 = dWinkel1 - D_Outp * Math.PI / 180d;
                                    // With D the lathe end point is rebuilt in the drawn plane, so
                                    // Z_Outp receives the already flipped value directly.
                                    X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                    Z_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                }
                                else
                                {
                                    dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Z_Outp - myPunkt.y));
                                }
                                endPunkt.x = (float)X_Outp;
                                endPunkt.y = (float)Z_Outp;
                                endPunkt.z = (float)Last_Out_Y;

                                startPunkt.x = (float)Last_Out_X;
                                startPunkt.y = (float)Last_Out_Z;
                                startPunkt.z = (float)Last_Out_Y;
                                mitPunkt = startPunkt;

                                // In the lathe plane the flipped Z mirrors the turning sense. G2
                                // therefore measures the sweep the other way and negates the step,
                                // so the points still run from start to end.
                                if ((dWinkel2 > dWinkel1))
                                {
                                    dDeltaWinkel = dWinkel2 - dWinkel1;
                                }
                                else
                                {
                                    dDeltaWinkel = (2 * Math.PI - dWinkel1) + dWinkel2;
                                }
                                if ((dDeltaWinkel == 2 * Math.PI))
                                    endPunkt = startPunkt;
                                iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                dWinkel = -dWinkel;
                                GL.glBegin(GL.GL_LINE_STRIP);
                                GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                for (int i = 1; i < iAnzahlSegmente; i++)
                                {
                                    dWinkel1 -= dWinkel;

                                    mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                    mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                    mitPunkt.z = (float)myPunkt.z;
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                }
                                GL.glVertex3f(endPunkt.x, endPunkt.y, endPunkt.z);
                                GL.glEnd();
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].K_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel)) X_Outp += Last_Out_X;

                                        if ((DAT.A.NC_Daten[index].Z_gel)) Z_Outp += Last_Out_Z;
                                    }

                                    myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].K + Last_Out_Z);
                                    myPunkt.z = (float)Last_Out_Y;

                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Z);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Z - myPunkt.y));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 - D_Outp * Math.PI / 180d;
                                        X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Z_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Z_Outp - myPunkt.y));
                                    }
                                    endPunkt.x = (float)X_Outp;
                                    endPunkt.y = (float)Z_Outp;
                                    endPunkt.z = (float)Last_Out_Y;

                                    startPunkt.x = (float)Last_Out_X;
                                    startPunkt.y = (float)Last_Out_Z;
                                    startPunkt.z = (float)Last_Out_Y;
                                    mitPunkt = startPunkt;

                                    if ((dWinkel1 > dWinkel2))
                                    {
                                        dDeltaWinkel = dWinkel1 - dWinkel2;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel2) + dWinkel1;
                                    }
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;
                                        mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                        mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                        mitPunkt.z = (float)myPunkt.z;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.z, endPunkt.y);
                                    GL.glEnd();
                                }
                            }
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 3))
                        {
                            GL.glColor4f(1.0f, 0.0f, 0.0f, 1.0f);
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].J_gel) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
                            {

                                if ((DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].J_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Y_gel))
                                            Y_Outp += Last_Out_Y;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].J + Last_Out_Y);
                                    myPunkt.z = (float)Last_Out_Z;
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Y);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Y - myPunkt.y));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        // G3 adds the D sweep, so the end point lies
                                        // counterclockwise from the start.
                                        dWinkel2 = dWinkel1 + D_Outp * Math.PI / 180d;
                                        X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Y_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Y_Outp - myPunkt.y));
                                    }
                                    endPunkt.x = (float)X_Outp;
                                    endPunkt.y = (float)Y_Outp;
                                    endPunkt.z = (float)Last_Out_Z;

                                    startPunkt.x = (float)Last_Out_X;
                                    startPunkt.y = (float)Last_Out_Y;
                                    startPunkt.z = (float)Last_Out_Z;
                                    mitPunkt = startPunkt;

                                    // This measures a counterclockwise sweep with wrap-around.
                                    // Start 0 and end π/2 give π/2; start 3π/2 and end 0 give (2π
                                    // - 3π/2) + 0 = π/2.
                                    if ((dWinkel2 > dWinkel1))
                                    {
                                        dDeltaWinkel = dWinkel2 - dWinkel1;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel1) + dWinkel2;
                                    }
                                    if ((dDeltaWinkel == 2 * Math.PI))
                                        endPunkt = startPunkt;
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    // The step is negated so that the shared dWinkel1 -= dWinkel
                                    // update raises the angle and the vertices walk
                                    // counterclockwise.
                                    dWinkel = -dWinkel;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;

                                        mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                        mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                        mitPunkt.z = (float)myPunkt.z;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.y, endPunkt.z);
                                    GL.glEnd();
                                }
                                else if ((DAT.A.NC_Daten[index].K_gel && DAT.A.NC_Daten[index].J_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Y_gel))
                                            Y_Outp += Last_Out_Y;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].J + Last_Out_Y);
                                    myPunkt.z = (float)(DAT.A.NC_Daten[index].K + Last_Out_Z);
                                    myPunkt.x = (float)Last_Out_X;
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.y - Last_Out_Y, myPunkt.z - Last_Out_Z);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_Y - myPunkt.y), (Last_Out_Z - myPunkt.z));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 + D_Outp * Math.PI / 180d;
                                        Y_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Z_Outp = (float)(myPunkt.z + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((Y_Outp - myPunkt.y), (Z_Outp - myPunkt.z));
                                    }
                                    endPunkt.y = (float)Y_Outp;
                                    endPunkt.z = (float)Z_Outp;
                                    endPunkt.x = (float)Last_Out_X;

                                    startPunkt.y = (float)Last_Out_Y;
                                    startPunkt.z = (float)Last_Out_Z;
                                    startPunkt.x = (float)Last_Out_X;
                                    mitPunkt = startPunkt;

                                    if ((dWinkel2 > dWinkel1))
                                    {
                                        dDeltaWinkel = dWinkel2 - dWinkel1;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel1) + dWinkel2;
                                    }
                                    if ((dDeltaWinkel == 2 * Math.PI))
                                        endPunkt = startPunkt;
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    dWinkel = -dWinkel;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;
                                        mitPunkt.z = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.z;
                                        mitPunkt.y = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.y;

                                        mitPunkt.x = (float)myPunkt.x;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.y, endPunkt.z);
                                    GL.glEnd();
                                }
                                else if ((DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].K_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].K + Last_Out_Z);
                                    myPunkt.z = (float)Last_Out_Y;
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Z);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Z - myPunkt.y));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 + D_Outp * Math.PI / 180d;
                                        X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Z_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Z_Outp - myPunkt.y));
                                    }
                                    endPunkt.x = (float)X_Outp;
                                    endPunkt.y = (float)Z_Outp;
                                    endPunkt.z = (float)Last_Out_Y;

                                    startPunkt.x = (float)Last_Out_X;
                                    startPunkt.y = (float)Last_Out_Z;
                                    startPunkt.z = (float)Last_Out_Y;
                                    mitPunkt = startPunkt;

                                    if ((dWinkel2 > dWinkel1))
                                    {
                                        dDeltaWinkel = dWinkel2 - dWinkel1;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel1) + dWinkel2;
                                    }
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    dWinkel = -dWinkel;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;
                                        mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                        mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                        mitPunkt.z = (float)myPunkt.z;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.z, endPunkt.y);
                                    GL.glEnd();
                                }
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
                            {
                                // In the lathe plane G3 uses the clockwise sweep and positive step
                                // that milling G2 uses, because the drawn Z is flipped; the points
                                // still run from start to end.
                                if (!DAT.A.Maschine.Schraegbettmaschine && DAT.A.NC_Daten[index].Z_gel)
                                    Z_Outp *= -1;
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                myPunkt.y = (float)(-(DAT.A.NC_Daten[index].K - Last_Out_Z));
                                myPunkt.z = (float)Last_Out_Y;
                                dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Z);

                                dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Z - myPunkt.y));
                                if ((DAT.A.NC_Daten[index].D_gel))
                                {
                                    dWinkel2 = dWinkel1 + D_Outp * Math.PI / 180d;
                                    X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                    Z_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                }
                                else
                                {
                                    dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Z_Outp - myPunkt.y));
                                }
                                endPunkt.x = (float)X_Outp;
                                endPunkt.y = (float)Z_Outp;
                                endPunkt.z = (float)Last_Out_Y;

                                startPunkt.x = (float)Last_Out_X;
                                startPunkt.y = (float)Last_Out_Z;
                                startPunkt.z = (float)Last_Out_Y;
                                mitPunkt = startPunkt;

                                if ((dWinkel1 > dWinkel2))
                                {
                                    dDeltaWinkel = dWinkel1 - dWinkel2;
                                }
                                else
                                {
                                    dDeltaWinkel = (2 * Math.PI - dWinkel2) + dWinkel1;
                                }
                                if ((dDeltaWinkel == 2 * Math.PI))
                                    endPunkt = startPunkt;
                                iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                GL.glBegin(GL.GL_LINE_STRIP);
                                GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                for (int i = 1; i < iAnzahlSegmente; i++)
                                {
                                    dWinkel1 -= dWinkel;

                                    mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                    mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                    mitPunkt.z = (float)myPunkt.z;
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.y, mitPunkt.z);
                                }
                                GL.glVertex3f(endPunkt.x, endPunkt.y, endPunkt.z);
                                GL.glEnd();
                            }
                            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
                            {
                                if ((DAT.A.NC_Daten[index].I_gel && DAT.A.NC_Daten[index].K_gel))
                                {
                                    if (!bAbsolute)
                                    {
                                        if ((DAT.A.NC_Daten[index].X_gel))
                                            X_Outp += Last_Out_X;
                                        if ((DAT.A.NC_Daten[index].Z_gel))
                                            Z_Outp += Last_Out_Z;
                                    }
                                    myPunkt.x = (float)(DAT.A.NC_Daten[index].I + Last_Out_X);
                                    myPunkt.y = (float)(DAT.A.NC_Daten[index].K + Last_Out_Z);
                                    myPunkt.z = (float)Last_Out_Y;
                                    dRadiusSichtbahn = (float)TrigonometrieGeometrie.Pythagora(myPunkt.x - Last_Out_X, myPunkt.y - Last_Out_Z);

                                    dWinkel1 = TrigonometrieGeometrie.DrehWink((Last_Out_X - myPunkt.x), (Last_Out_Z - myPunkt.y));
                                    if ((DAT.A.NC_Daten[index].D_gel))
                                    {
                                        dWinkel2 = dWinkel1 + D_Outp * Math.PI / 180d;
                                        X_Outp = (float)(myPunkt.x + (dRadiusSichtbahn * Math.Cos(dWinkel2)));
                                        Z_Outp = (float)(myPunkt.y + (dRadiusSichtbahn * Math.Sin(dWinkel2)));
                                    }
                                    else
                                    {
                                        dWinkel2 = TrigonometrieGeometrie.DrehWink((X_Outp - myPunkt.x), (Z_Outp - myPunkt.y));
                                    }
                                    endPunkt.x = (float)X_Outp;
                                    endPunkt.y = (float)Z_Outp;
                                    endPunkt.z = (float)Last_Out_Y;

                                    startPunkt.x = (float)Last_Out_X;
                                    startPunkt.y = (float)Last_Out_Z;
                                    startPunkt.z = (float)Last_Out_Y;
                                    mitPunkt = startPunkt;

                                    if ((dWinkel2 > dWinkel1))
                                    {
                                        dDeltaWinkel = dWinkel2 - dWinkel1;
                                    }
                                    else
                                    {
                                        dDeltaWinkel = (2 * Math.PI - dWinkel1) + dWinkel2;
                                    }
                                    iAnzahlSegmente = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(dRadiusSichtbahn, dDeltaWinkel);
                                    dWinkel = dDeltaWinkel / iAnzahlSegmente;
                                    dWinkel = -dWinkel;
                                    GL.glBegin(GL.GL_LINE_STRIP);
                                    GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    for (int i = 1; i < iAnzahlSegmente; i++)
                                    {
                                        dWinkel1 -= dWinkel;
                                        mitPunkt.y = (float)Math.Sin(dWinkel1) * dRadiusSichtbahn + myPunkt.y;
                                        mitPunkt.x = (float)Math.Cos(dWinkel1) * dRadiusSichtbahn + myPunkt.x;
                                        mitPunkt.z = (float)myPunkt.z;
                                        GL.glVertex3f(mitPunkt.x, mitPunkt.z, mitPunkt.y);
                                    }
                                    GL.glVertex3f(endPunkt.x, endPunkt.z, endPunkt.y);
                                    GL.glEnd();
                                }
                            }
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 5))
                        {
                            // Befehl 5 is drawn as a dashed straight line in the mill-type modes
                            // only. In any other mode the position advances with no visible
                            // segment.
                            GL.glEnable(GL.GL_LINE_STIPPLE);
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                            {
                                GL.glLineStipple(drawStipple, stippleImage);
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Y_gel))
                                        Y_Outp += Last_Out_Y;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, X_Outp, Y_Outp, Z_Outp);
                            }
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 7))
                        {
                            // Befehl 7 is a solid straight line in the same modes as 5, with no U
                            // handling and no lathe branch.
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16)
                            {
                                if (!bAbsolute)
                                {
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        X_Outp += Last_Out_X;
                                    if ((DAT.A.NC_Daten[index].Y_gel))
                                        Y_Outp += Last_Out_Y;
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        Z_Outp += Last_Out_Z;
                                }
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, X_Outp, Y_Outp, Z_Outp);
                            }
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 20 || DAT.A.NC_Daten[index].Befehl == 22 || DAT.A.NC_Daten[index].Befehl == 24))
                        {
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 31))
                        {
                            // This is a threading line. The words were resolved as usual above,
                            // and Gewinde_Sim draws every pass from the current position.
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);
                            if (!DAT.A.Maschine.Schraegbettmaschine)
                                Z_Outp *= -1;
                            if (!bAbsolute)
                            {
                                if ((DAT.A.NC_Daten[index].X_gel))
                                    X_Outp += Last_Out_X;
                                if ((DAT.A.NC_Daten[index].Z_gel))
                                    Z_Outp += Last_Out_Z;
                            }
                            // Gewinde_Sim leaves X_Outp and Z_Outp equal to the final Last_Out_
                            // values, so the writes below only change Y, A and B.
                            Gewinde_Sim();
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 54))
                        {
                            BefehlG54Count++;
                            // The offset is applied when neither multi-side mode nor NEbene is
                            // set, or when both are set and this is not the first G54 of the pass.
                            if (!DAT.A.File_Data[DAT.A.FileNr].AutomMehrseitenbetrieb && !DAT.A.File_Data[DAT.A.FileNr].NEbene || DAT.A.File_Data[DAT.A.FileNr].AutomMehrseitenbetrieb && DAT.A.File_Data[DAT.A.FileNr].NEbene && BefehlG54Count != 1)
                            {
                                // die TempX, TempY und TempZ Werte  welche beim ersten Mal G54 gelesen werden müssen für
                                // alle absotelegeteilen erhalten bleiben bis ein neues G54 gelesen wird
                                // die Temp Werte werden erst zu X, Y, Z addiert wenn die NE_Ebene im M30 bearbeitet wurde

                                // zurückgesetzt werden sie mit neuen G53 Befehl
                                if((DAT.A.DevFlagG54korr))
                                { 
                                    // With DevFlagG54korr, a coordinate of 0 takes the current
                                    // position as the new origin. Any other value is added to the
                                    // existing offset.
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                    {
                                        // Worked numbers with DevFlagG54korr set: Last_Out_X 25
                                        // and X 0 set TempX to 25, and a later 54 with X 5 raises
                                        // it to 30.
                                        if (DAT.A.NC_Daten[index].X == 0)
                                            TempX = Last_Out_X;
                                        else
                                            TempX += DAT.A.NC_Daten[index].X;
                                    }
                                    if ((DAT.A.NC_Daten[index].Y_gel))
                                    {
                                        if (DAT.A.NC_Daten[index].Y == 0)
                                            TempY = Last_Out_Y;
                                        else
                                            TempY += DAT.A.NC_Daten[index].Y;
                                    }
                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                    {
                                        if (DAT.A.NC_Daten[index].Z == 0)
                                            TempZ = Last_Out_Z;
                                        else
                                            TempZ += DAT.A.NC_Daten[index].Z;
                                    }
                                }
                                else
                                {
                                    // X_Outp still holds the previous line's result here, because
                                    // 54 lines skip the word reading at the top. The current
                                    // position therefore becomes the offset, whatever value the X
                                    // word holds.
                                    if ((DAT.A.NC_Daten[index].X_gel))
                                        TempX = X_Outp;
                                    if ((DAT.A.NC_Daten[index].Y_gel))
                                        TempY = Y_Outp;

                                    if ((DAT.A.NC_Daten[index].Z_gel))
                                        TempZ = Z_Outp;
                                }
                                // Falls keine XYZ Koordinaten mitgegeben werden, soll auf der Stelle eine G92 bzw G54 verarbeitet werden.
                                if ((!DAT.A.NC_Daten[index].X_gel && !DAT.A.NC_Daten[index].Y_gel && !DAT.A.NC_Daten[index].Z_gel))
                                {
                                    TempX = Last_Out_X;
                                    TempY = Last_Out_Y;
                                    TempZ = Last_Out_Z;
                                }
                            }
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 60))
                        {
                            // A 60 line only stores text settings; nothing is drawn until a 61
                            // line. Absent words keep their earlier values, except I, J and R,
                            // which fall back to 0 on this line.
                            kosytext.FontHeight = H_Outp;
                            kosytext.SchriftSichAbstand = B_Outp;
                            // Z was read here without the zero offset and becomes the full
                            // engraving depth, measured down from Z 0.
                            kosytext.SchriftTiefe = Z_Outp;
                            Winkel1 = D_Outp / 180.0 * Math.PI;
                            // S is a 1-based font number, and 0 means the font already selected.
                            // FontNo is stored 0-based.
                            if (S_Outp == 0)
                            {
                                S_Outp = GF.OldKosyFontNo + 1;
                            }
                            kosytext.FontNo = ((short)(S_Outp - 1));
                            // The short casts drop any fraction, so L 10.7 gives a spacing of 10
                            // and R 1.9 gives mirror bits 1.
                            kosytext.HSpacing = ((short)(L_Outp));
                            // Worked numbers: I 15 gives a slant of 15 / 180 · π ≈ 0.2618 rad.
                            kosytext.FontAngle = I_Outp / 180.0 * Math.PI;
                            kosytext.XOffset = J_Outp;
                            kosytext.MirrorFlag = ((short)(R_Outp));
                            kosytext.TeilSchriftTiefe = K_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 61))
                        {
                            // A 61 line draws with the settings of the most recent 60 line,
                            // starting at the current X/Y.
                            if ((DAT.A.NC_Daten[index].Text_gel))
                            {
                                // An empty text word draws nothing and leaves the position
                                // unchanged.
                                if (Text_Outp.Length > 0)
                                {
                                    // Text is drawn only when at least one KOSY font is loaded.
                                    if ((GF.OldFontCount > 0))
                                        TextGravieren_Sim(Text_Outp, Winkel1, kosytext, kosytext.XOffset, ref ErrorCode);
                                }
                            }
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 79))
                        {
                            // A 79 line places and runs the stored cycle. The approach moves in
                            // the cycle routine set no colour of their own, so they are drawn in
                            // the rapid colour set here.
                            WerkzeugbahnFarben(0);
                            if ((DAT.A.NC_Daten[index].X_gel))
                            {
                                // X, Y and Z are read straight from the line with the zero offsets
                                // added. In relative mode they are added to the previous cycle
                                // centre. Worked numbers: Mitte_X 10, X 5 and TempX 2 give 17.
                                if ((bAbsolute))
                                    DAT.A.ZyklusDatenSim.Mitte_X = ((DAT.A.NC_Daten[index].X) + ((float)(TempX)));
                                else
                                    DAT.A.ZyklusDatenSim.Mitte_X += ((DAT.A.NC_Daten[index].X) + ((float)(TempX)));
                            }
                            if ((DAT.A.NC_Daten[index].Y_gel))
                            {
                                if ((bAbsolute))
                                    DAT.A.ZyklusDatenSim.Mitte_Y = ((DAT.A.NC_Daten[index].Y) + ((float)(TempY)));
                                else
                                    DAT.A.ZyklusDatenSim.Mitte_Y += ((DAT.A.NC_Daten[index].Y) + ((float)(TempY)));
                            }
                            if ((DAT.A.NC_Daten[index].Z_gel))
                            {
                                if ((bAbsolute))
                                    DAT.A.ZyklusDatenSim.Mitte_Z = ((DAT.A.NC_Daten[index].Z) + ((float)(TempZ)));
                                else
                                    DAT.A.ZyklusDatenSim.Mitte_Z += ((DAT.A.NC_Daten[index].Z) + ((float)(TempZ)));
                            }
                            if ((DAT.A.NC_Daten[index].D_gel))
                            {
                                dWinkel = Math.Abs(DAT.A.NC_Daten[index].D);
                                // Angles outside ±360 are ignored, and the previous rotation is
                                // kept.
                                if ((0 <= dWinkel && dWinkel <= 360))
                                    DAT.A.ZyklusDatenSim.D_Drehwinkel = DAT.A.NC_Daten[index].D;
                            }

                            // The cycle approach height is the current safety distance, but at
                            // least 5.
                            DAT.A.ZyklusDatenSim.Sicherheitsabstand_Z = Math.Max(DAT.A.AktSichAbstand, 5d);

                            // The cycle writes ErrorCode. Only -1 stops the line loop; error codes
                            // such as 18, 77 or 130 do not.
                            FraesZyklen8x_Sim(DAT.A.ZyklusDatenSim, bAbsolute, out ErrorCode);
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 81))
                        {
                            // Without DevFlagZyklusG81 an 81 line changes nothing, and a later 79
                            // runs whatever cycle data is still stored.
                            if ((DAT.A.DevFlagZyklusG81))
                            {
                                // 81 and 87 only store cycle parameters after clearing any earlier
                                // ones. Nothing is drawn until a 79 line supplies the position.
                                DAT.A.ZyklusDatenSim = default(STRUDAT.Strukturen.ZYKLUS_DATEN);
                                DAT.A.ZyklusDatenSim.ZyklusNummer = 81;
                                DAT.A.ZyklusDatenSim.RunWithSpooler = false;
                                // The drill routine takes Z as the hole depth below the centre Z
                                // and B as the retract height above it.
                                if ((DAT.A.NC_Daten[index].Z_gel))
                                    DAT.A.ZyklusDatenSim.Z_GesamttiefeTasche = ((DAT.A.NC_Daten[index].Z));
                                if ((DAT.A.NC_Daten[index].B_gel))
                                    DAT.A.ZyklusDatenSim.B_Rueckzugsabstand = ((DAT.A.NC_Daten[index].B));
                            }
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 85))
                        {
                            // This is a grooving line. AbstechenEinstechen_Sim reads K, Z, L, X,
                            // D, Q and H and moves the position itself.
                            WerkzeugbahnFarben(DAT.A.NC_Daten[index].Befehl);

                            AbstechenEinstechen_Sim();
                            // The helper leaves X_Outp and Z_Outp at its final point, so these
                            // writes only bring Y, A and B in from the line.
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                            Last_Out_Z = Z_Outp;
                            Last_Out_A = A_Outp;
                            Last_Out_B = B_Outp;
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 87))
                        {
                            // Rechteck-Taschenfräszyklus
                            if ((DAT.A.DevFlagZyklusG87))
                            {
                                DAT.A.ZyklusDatenSim = default(STRUDAT.Strukturen.ZYKLUS_DATEN);
                                DAT.A.ZyklusDatenSim.ZyklusNummer = 87;
                                DAT.A.ZyklusDatenSim.RunWithSpooler = false;

                                // X and Y give the pocket's size, not a position; a 79 line
                                // supplies the centre. Every field that is not set below keeps the
                                // 0 from the reset, so without tool management and without a T
                                // word the diameter stays 0 and the pocket later stops with 77.
                                if ((DAT.A.NC_Daten[index].X_gel))
                                    DAT.A.ZyklusDatenSim.X_Taschenbreite = ((DAT.A.NC_Daten[index].X));
                                if ((DAT.A.NC_Daten[index].Y_gel))
                                    DAT.A.ZyklusDatenSim.Y_Taschenhoehe = ((DAT.A.NC_Daten[index].Y));
                                if ((DAT.A.NC_Daten[index].Z_gel))
                                    DAT.A.ZyklusDatenSim.Z_GesamttiefeTasche = ((DAT.A.NC_Daten[index].Z));
                                if ((DAT.A.NC_Daten[index].B_gel))
                                    DAT.A.ZyklusDatenSim.B_Rueckzugsabstand = ((DAT.A.NC_Daten[index].B));
                                // D is the pocket rotation in degrees; a 79 line with a D word
                                // between -360 and 360 replaces it.
                                if ((DAT.A.NC_Daten[index].D_gel))
                                    DAT.A.ZyklusDatenSim.D_Drehwinkel = ((DAT.A.NC_Daten[index].D));
                                // Convert.ToInt32 rounds to the nearest integer, with halves going
                                // to even, so J 0.5 gives 0 and J 1.5 gives 2. Any non-zero result
                                // picks the other lap direction in the pocket routine.
                                if ((DAT.A.NC_Daten[index].J_gel))
                                    DAT.A.ZyklusDatenSim.J_Fraesrichtung = Convert.ToInt32(((DAT.A.NC_Daten[index].J)));
                                // K is the depth per layer; a K of 0, or no K at all, cuts the
                                // full depth in one layer.
                                if ((DAT.A.NC_Daten[index].K_gel))
                                    DAT.A.ZyklusDatenSim.K_Teilzustellung = ((DAT.A.NC_Daten[index].K));
                                // With tool management active, the pocket uses the active tool
                                // size, and a T word on the line is ignored.
                                if ((DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv))
                                    DAT.A.ZyklusDatenSim.T_Werkzeugdurchmesser = DAT.A.ActiveToolSize;
                                else if ((DAT.A.NC_Daten[index].T_gel))
                                    DAT.A.ZyklusDatenSim.T_Werkzeugdurchmesser = ((DAT.A.NC_Daten[index].T));
                            }
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 90))
                        {
                            // 90 and 91 only switch the modal flag; the stored positions are not
                            // touched.
                            bAbsolute = true;

                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 91))
                        {
                            bAbsolute = false;

                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 98 || DAT.A.NC_Daten[index].Befehl == 99))
                        {
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 205))
                        {
                            // The message is shown only for the last displayed line and only when
                            // BefehlAkt is neither 205 nor -1. The timer is paused during the
                            // modal dialog so the simulation does not advance behind it.
                            if ((BefehlAkt != 205 && BefehlAkt != -1))
                            {
                                if ((zeile == NC_Zeilen_darstellen))
                                {
                                    frmMessage.Text = Sprache_nccad.TexteNccad.GetText("WH413");
                                    ToolTip = Sprache_nccad.TexteNccad.GetText(3775);
                                    // Rendern_GUI_sperren is held true only while the dialog is
                                    // open.
                                    nccad.frmMaster.Rendern_GUI_sperren = true;
                                    if ((myMaster.tmrSimulation.Enabled))
                                    {
                                        myMaster.tmrSimulation.Enabled = false;
                                        // With DAT.A.CustSet.LoadStartFile set no dialog appears,
                                        // but the timer is still stopped and restarted.
                                        if (!DAT.A.CustSet.LoadStartFile)
                                            frmMessage.ShowDialog(myMaster);
                                        myMaster.tmrSimulation.Enabled = true;
                                    }
                                    else
                                    {
                                        if (!DAT.A.CustSet.LoadStartFile)
                                            frmMessage.ShowDialog(myMaster);
                                    }
                                    nccad.frmMaster.Rendern_GUI_sperren = false;
                                }
                            }
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 206))
                        {
                            // Tool_Select is 1-based for ToolsFileName (index - 1) and used
                            // directly as the index into myMillTool and myLatheTool.
                            frmMaster.Tool_Select = (int)DAT.A.NC_Daten[index].T;

                            // ActiveTool is updated and the dialog shown only when BefehlAkt is
                            // neither 206 nor -1 and the tool number differs from ActiveTool. The
                            // geometry below is loaded in every case.
                            if ((BefehlAkt != 206 && BefehlAkt != -1))
                            {
                                if ((frmMaster.Tool_Select != frmMaster.ActiveTool))
                                {
                                    frmMaster.ActiveTool = frmMaster.Tool_Select;
                                    // The message appears only when DAT.A.CheckWzWechsel is off,
                                    // one of the two correction flags is on, and this is the last
                                    // displayed line.
                                    if ((!DAT.A.CheckWzWechsel && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv) && zeile == NC_Zeilen_darstellen))
                                    {
                                        frmMessage.Text = Sprache_nccad.TexteNccad.GetText(5521);
                                        ToolTip = Sprache_nccad.TexteNccad.GetText(3775);
                                        nccad.frmMaster.Rendern_GUI_sperren = true;

                                        if ((myMaster.tmrSimulation.Enabled))
                                        {
                                            myMaster.tmrSimulation.Enabled = false;
                                            frmMessage.ShowDialog(myMaster);
                                            myMaster.tmrSimulation.Enabled = true;
                                        }
                                        else
                                        {
                                            frmMessage.ShowDialog(myMaster);
                                        }
                                        nccad.frmMaster.Rendern_GUI_sperren = false;
                                    }
                                    // A T below 1 ends up as 0, after ActiveTool has already taken
                                    // the raw value.
                                    if (frmMaster.Tool_Select < 1)
                                    {
                                        frmMaster.Tool_Select = 0 ;
                                    }
                                }
                            }

                            if ((!DAT.A.IsDrehBank))
                            {
                                if ((DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv))
                                {
                                    // Tool 0, and tools whose file does not exist, keep the
                                    // previous geometry. ToolsFileName is indexed one below
                                    // Tool_Select.
                                    if (frmMaster.Tool_Select >= 1 && System.IO.File.Exists(DAT.A.ToolsFileName[frmMaster.Tool_Select - 1])==true)
                                    {
                                        // The cutting and shank diameters, cutting length, total
                                        // length and corner radius are copied as stored; the shank
                                        // and transition lengths are derived below.
                                        myMillTool.DurchmesserSchneide = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Durchmesser;
                                        myMillTool.DurchmesserSchaft = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Schaftdurchmesser;
                                        myMillTool.Schneidenlaenge = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Schneidenlaenge;
                                        myMillTool.Werkzeuglaenge = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Gesamtlaenge;
                                        myMillTool.Spitzenradius = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Eckradius;
                                        // Worked numbers: Gesamtlaenge 50, Schulterlaenge 30 and
                                        // Achsellaenge 20 give a shank of 20 and a transition of
                                        // 10.
                                        myMillTool.Schaftlaenge = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Gesamtlaenge - DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Schulterlaenge;
                                        myMillTool.Schaft_Uebergangslaenge = DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Schulterlaenge - DAT.A.myMillTool[frmMaster.Tool_Select].myMillToolGeo.Achsellaenge;
                                    }                                 
                                }
                                else
                                {
                                    // ToolsPos holds a radius, hence the factor 2. The shank is
                                    // drawn 2 larger than the cutter.
                                    myMillTool.DurchmesserSchneide = DAT.A.ToolsPos[frmMaster.Tool_Select].Size * 2;
                                    myMillTool.DurchmesserSchaft = (myMillTool.DurchmesserSchneide + 2);
                                }
                            }
                            else
                            {
                                // Werkzeuge für Drehwerkzeuge aus den Tooldateien laden
                                if ((DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel || DAT.A.CheckWzKorrEinf_aktiv))
                                {
                                    // Lathe geometry is copied only with tool management on and a
                                    // tool file present; otherwise the defaults from the top of
                                    // the pass stay.
                                    if (frmMaster.Tool_Select >= 1 && System.IO.File.Exists(DAT.A.ToolsFileName[frmMaster.Tool_Select - 1]))
                                    {
                                        myLatheTool.Angle1 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Angle1;
                                        myLatheTool.Angle2 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Angle2;
                                        myLatheTool.Angle3 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Angle3;
                                        myLatheTool.Angle4 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Angle4;
                                        myLatheTool.Length1 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Length1;
                                        myLatheTool.Length2 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Length2;
                                        myLatheTool.Length3 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Length3;
                                        myLatheTool.Length4 = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Length4;
                                        myLatheTool.Orientation = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Orientation;
                                        myLatheTool.Height = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Height;
                                        myLatheTool.Drill = DAT.A.myLatheTool[frmMaster.Tool_Select].myLatheToolGeo.Drill;
                                    }
                                }
                            }

                            // A zero diameter is replaced by 0.5 so the tool model is still
                            // visible.
                            if ((myMillTool.DurchmesserSchneide == 0))
                            {
                                myMillTool.DurchmesserSchneide = 0.5;
                            }
                        }
                        else if ((DAT.A.NC_Daten[index].Befehl == 210))
                        {
                            // Boss mode switches on with O 6.1 or 2.1 and off with 6 or 2. These
                            // are exact double comparisons.
                            if ((DAT.A.NC_Daten[index].O == 6.1 || DAT.A.NC_Daten[index].O == 2.1))
                            {
                                bossMode = true;
                            }
                            else if ((DAT.A.NC_Daten[index].O == 6d || DAT.A.NC_Daten[index].O == 2d))
                            {
                                bossMode = false;
                            }
                        }
                    }
                    // The tool model is drawn once, after all lines, for the modes listed here,
                    // with the tool view on and the view not 2D. Betriebsmode 4 and 5 get no tool
                    // model.
                    if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) && myMaster.mnuAnsichtWerkzeug.Checked && !myMaster.btnView2D.Checked))
                    {
                        // The tool is drawn at the final position of the displayed lines, and
                        // turns dark red below Z 0.
                        frmMaster.ToolPos.x = (float)Last_Out_X;
                        frmMaster.ToolPos.y = (float)Last_Out_Y;
                        frmMaster.ToolPos.z = (float)Last_Out_Z;

                        if ((frmMaster.ToolPos.z < 0.0f))
                        {
                            InColour[0] = 0.6f;
                            InColour[1] = 0.0f;
                            InColour[2] = 0.0f;
                            InColour[3] = 1.0f;
                        }

                        // Each translate is paired with its inverse, so the modelview matrix is
                        // unchanged after the tool is drawn.
                        GL.glTranslated(frmMaster.ToolPos.x, frmMaster.ToolPos.y, frmMaster.ToolPos.z);
                        DRATAVAN.Fraeswerkzeuge.Fraeswerkzeug_parametrisch(myMillTool, InColour);
                        GL.glTranslated(-frmMaster.ToolPos.x, -frmMaster.ToolPos.y, -frmMaster.ToolPos.z);
                        if ((bossMode))
                        {
                            GL.glColor3f(1, 0, 0);
                            GL.glTranslated(frmMaster.ToolPos.x, frmMaster.ToolPos.y, frmMaster.ToolPos.z);
                            // The two rings are drawn around the shank axis, 2 units apart,
                            // centred near half the shank length below the tool top.
                            GL.glRotatef(-90, 0, 1, 0);
                            // After the -90° turn about Y, a translation along local x runs along
                            // world +z. Worked numbers: Werkzeuglaenge 20 and Schaftlaenge 5 put
                            // the rings 17.5 and 19.5 above the tool position.
                            GL.glTranslated((myMillTool.Werkzeuglaenge - (myMillTool.Schaftlaenge / 2d)), 0d, 0d);
                            
                            DRATAVAN.Basics.OPGL_Kreisring_zeichnen(myMillTool.DurchmesserSchaft);
                            // Each translation and rotation is undone before the next ring is
                            // placed, so both rings are measured from the tool position.
                            GL.glTranslated((-(myMillTool.Werkzeuglaenge - (myMillTool.Schaftlaenge / 2d))), 0d, 0d);
                            GL.glRotatef(90, 0, 1, 0);
                            GL.glRotatef(-90, 0, 1, 0);
                            GL.glTranslated(((2d + (myMillTool.Werkzeuglaenge - (myMillTool.Schaftlaenge / 2d)))), 0d, 0d);
                            DRATAVAN.Basics.OPGL_Kreisring_zeichnen(myMillTool.DurchmesserSchaft);
                            GL.glTranslated(((-2d - (myMillTool.Werkzeuglaenge - (myMillTool.Schaftlaenge / 2d)))), 0d, 0d);
                            GL.glRotatef(90, 0, 1, 0);
                            GL.glTranslated(-frmMaster.ToolPos.x, -frmMaster.ToolPos.y, -frmMaster.ToolPos.z);
                        }
                    }
                    else if (((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8) && myMaster.mnuAnsichtWerkzeug.Checked && !myMaster.btnView2D.Checked))
                    {
                        // The lathe tool sits in the X/Z drawing plane: program Z goes to GL y.
                        frmMaster.ToolPos.x = (float)Last_Out_X;
                        frmMaster.ToolPos.y = (float)Last_Out_Z;
                        frmMaster.ToolPos.z = 0.0f;

                        GL.glColor3f(0.7f, 0, 0);
                        GL.glTranslated(frmMaster.ToolPos.x, frmMaster.ToolPos.y, frmMaster.ToolPos.z);
                        // A Drill value of 0 draws the turning tool; any other value draws the
                        // drill.
                        if ((myLatheTool.Drill == 0))
                        {
                            DRATAVAN.Drehwerkzeuge.Drehmeisel(myLatheTool, InColour);
                        }
                        else
                        {
                            DRATAVAN.Drehwerkzeuge.Bohrer(myLatheTool, InColour);
                        }
                        GL.glTranslated(-frmMaster.ToolPos.x, -frmMaster.ToolPos.y, -frmMaster.ToolPos.z);
                    }
                    // Undoes all U rotations of this pass, so the modelview matrix leaves this
                    // method as it came in. Note that this is skipped if an exception ends the
                    // pass early.
                    GL.glRotatef(-globalUTranslation, 1.0f, 0.0f, 0.0f);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Draws one line segment with the current colour and stipple.
        /// </summary>
        private static void Gerade_Rendern(float Last_X, float Last_Y, float Last_Z, float X, float Y, float Z)
        {
            GL.glBegin(GL.GL_LINES);
            GL.glVertex3f(Last_X, Last_Y, Last_Z);
            GL.glVertex3f(X, Y, Z);
            GL.glEnd();
        }
        /// <summary>
        /// This double overload narrows the coordinates to float. Calls whose last three arguments
        /// are the double *_Outp fields resolve here.
        /// </summary>
        private static void Gerade_Rendern(double Last_X, double Last_Y, double Last_Z, double X, double Y, double Z)
        {
            GL.glBegin(GL.GL_LINES);
            GL.glVertex3f((float)Last_X, (float)Last_Y, (float)Last_Z);
            GL.glVertex3f((float)X, (float)Y, (float)Z);
            GL.glEnd();
        }

        /// <summary>
        /// Rapid moves (0) and the cycle approach (79) are drawn green; every other command is
        /// drawn red.
        /// </summary>
        private static void WerkzeugbahnFarben(int Befehl)
        {
            if ((Befehl == 0))
            {
                GL.glColor4f(0.0f, 0.5f, 0.0f, 1.0f);
            }
            else if ((Befehl == 1 || Befehl == 2 || Befehl == 3 || Befehl == 5 || Befehl == 7))
            {
                GL.glColor4f(1.0f, 0.0f, 0.0f, 1.0f);
            }
            else if ((Befehl == 79))
            {
                GL.glColor4f(0.0f, 0.5f, 0.0f, 1.0f);
            }
            else
            {
                GL.glColor4f(1.0f, 0.0f, 0.0f, 1.0f);
            }
        }


        /// <summary>
        /// Draws a lathe threading cycle in the X/Z drawing plane at z = 0.05. It starts from the
        /// last position and leaves Last_Out_X and Last_Out_Z at the final retract point.
        /// </summary>
        private static void Gewinde_Sim()
        {
            float ZEx, SKw, Zustellung, abx;
            float Z0 = 0;
            // abg is the lower limit for the clearance h.
            float abg = 0.1f;
            float h = 0.1f;
            // dGesWinkel holds the O word, dTmpZPos the S word, CutTime the depth reached so far
            // and dAktWinkel the depth of the previous pass.
            float dGesWinkel, CutTime, dTmpZPos, dAktWinkel, dz, dz2, dz4, dz8, dz16;

            // Word mapping for the threading cycle: X is the thread end, |D| the total depth, N
            // the first infeed, O the number of repeat passes, S the retract distance, and V the
            // offset for further thread starts.
            ZEx = (float)X_Outp;
            // Only the size of D is used as depth. Its sign picks the side the passes are drawn
            // on, in every Z formula below.
            if ((0 > D_Outp))
                SKw = (float)-D_Outp;
            else
                SKw = (float)D_Outp;
            Zustellung = (float)N_Outp;
            dGesWinkel = (float)O_Outp;
            dTmpZPos = (float)S_Outp;
            abx = (float)V_Outp;

            // ToolPos holen
            float X = (float)Last_Out_X;
            float Z = (float)Last_Out_Z;

            // Drawn Z coordinates are negated on the lathe, so Z0 holds the start Z in program
            // orientation. Every target is flipped back by the leading minus.
            Z0 = -Z;        // Z Startkoordinaten merken

            // Starting X_Outp and Z_Outp at the current position makes the first approach move
            // change only Z.
            X_Outp = Last_Out_X;
            Z_Outp = Last_Out_Z;

            // The start-offset sign follows the cut direction, so further starts are shifted to
            // the same side whether the thread runs toward larger or smaller X.
            if ((X >= ZEx))
            {
                abx = -abx;
            }

            CutTime = 0;
            dAktWinkel = 0;

            // The clearance h is a tenth of the retract distance but never below 0.1.
            h = Math.Max(dTmpZPos / 10, abg);
            // Each infeed is at least DAT.A.AchsFaktorZ, and dz16 picks one of these four for
            // every pass.
            dz = Math.Max((float)DAT.A.AchsFaktorZ, Zustellung);
            dz2 = Math.Max((float)DAT.A.AchsFaktorZ, Zustellung / 2f);
            dz4 = Math.Max((float)DAT.A.AchsFaktorZ, Zustellung / 4f);
            dz8 = Math.Max((float)DAT.A.AchsFaktorZ, Zustellung / 8f);
            dz16 = dz;

            // The infeed is picked from the depth reached before this pass: the full N below 0.5,
            // N / 2 below 1, N / 4 below 2, and N / 8 from then on.
            while (true)
            {
                // Erster Gewindedurchgang
                if ((CutTime < 0.5))
                    dz16 = dz;
                else if ((CutTime < 1))
                    dz16 = dz2;
                else if ((CutTime < 2))
                    dz16 = dz4;
                else
                    dz16 = dz8;
                // The infeed shrinks as the thread gets deeper, and CutTime is clamped to the
                // total depth SKw. With N = 0.4 and D = 1.2 (and AchsFaktorZ below 0.05), the
                // depths are 0.4, 0.8, 1.0, 1.1 and 1.2. The loop needs a positive step from N or
                // AchsFaktorZ; otherwise it never reaches SKw.
                CutTime = Math.Min(SKw, CutTime + dz16);
                // Worked numbers with program start Z0 5, D positive and h 0.1: the first approach
                // goes to program Z 5.1 (drawn -5.1) and the cut position to 5 - 0.4 = 4.6. With D
                // negative the depth terms change sign, so the passes lie on the other side of the
                // start.
                WerkzeugbahnFarben(0);

                // ins Material fahren
                if ((D_Outp < 0))
                    Z_Outp = -Z0 - dAktWinkel + h; // Z Position
                else
                    Z_Outp = -(Z0 - dAktWinkel + h); // Z Position

                // Every threading move is drawn in the X/Z plane at GL z 0.05, like the lathe
                // moves in NC_rendern.
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                Last_Out_X = X_Outp;
                Last_Out_Z = Z_Outp;
                // dAktWinkel trails CutTime by one pass, so the next approach stops h short of the
                // depth just cut.
                dAktWinkel = CutTime;

                // vor die Schneide fahren
                WerkzeugbahnFarben(1);
                if ((D_Outp < 0))
                    Z_Outp = -Z0 - CutTime; // Z Position
                else
                    Z_Outp = -(Z0 - CutTime); // Z Position

                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                Last_Out_X = X_Outp;
                Last_Out_Z = Z_Outp;

                // Gewinde Schneiden
                WerkzeugbahnFarben(1);
                // The cutting move runs along X to the thread end ZEx at constant Z.
                X_Outp = ZEx;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                Last_Out_X = X_Outp;
                Last_Out_Z = Z_Outp;

                // aus dem Material wieder aussteigen
                WerkzeugbahnFarben(0);
                if ((D_Outp < 0))
                    Z_Outp = (h - Z0); // Z Position
                else
                    Z_Outp = -(dTmpZPos + Z0); // Z Position

                // With D positive the retract goes the full S past the start Z, away from the cut
                // side. With D negative it only goes h past the start.
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                Last_Out_X = X_Outp;
                Last_Out_Z = Z_Outp;

                // in die Startposition zurückkehren
                if ((CutTime < SKw))
                {
                    // While the depth is still below SKw, the tool returns to the start X at the
                    // retract Z, and the next, deeper pass follows.
                    WerkzeugbahnFarben(0);
                    X_Outp = X; // X Position
                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_X = X_Outp;
                    Last_Out_Z = Z_Outp;
                }
                else
                {
                    // After the final depth, O extra passes are drawn at that same depth. The loop
                    // compares an int with a float, so O = 2.5 gives three passes.
                    for (int i = 0; i < dGesWinkel; i++)
                    {

                        // in die Startposition der zweiten Umdrehung zurück
                        WerkzeugbahnFarben(0);
                        // Each repeat pass returns to the start X, moves to the clearance,
                        // re-enters at dAktWinkel (now equal to SKw) and cuts to ZEx again.
                        X_Outp = X; // X Position
                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;

                        // das gleich Spiel noch einmal 
                        WerkzeugbahnFarben(0);
                        if ((D_Outp < 0))
                            Z_Outp = h - Z0; // Z Position
                        else
                            Z_Outp = -(h + Z0); // Z Position

                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;


                        // ins Material fahren
                        WerkzeugbahnFarben(1);

                        if ((D_Outp < 0))
                            Z_Outp = -Z0 - dAktWinkel; // Z Position
                        else
                            Z_Outp = -(Z0 - dAktWinkel); // Z Position

                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;

                        // vor die Schneide fahren
                        WerkzeugbahnFarben(1);
                        X_Outp = ZEx; //X Position
                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;

                        // aus dem Material wieder aussteigen
                        WerkzeugbahnFarben(0);
                        if ((D_Outp < 0))
                            Z_Outp = (h - Z0); // Z Position
                        else
                            Z_Outp = -(dTmpZPos + Z0); // Z Position

                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;

                    }
                    break;
                }

            }
            // wird ein mehrgängiges Gewinde geschnitten, dann hier die weiteren Gänge schneiden
            if ((abx != 0))
            {
                // Each further start repeats the full-depth pass O times, shifted by abx in X at
                // both ends. With O at 0 nothing is drawn here, even when V is set.
                for (int i = 0; i < dGesWinkel; i++)
                {

                    // in die Startposition der zweiten Umdrehung zurück
                    WerkzeugbahnFarben(0);
                    X_Outp = X + abx; // X Position
                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_X = X_Outp;
                    Last_Out_Z = Z_Outp;

                    // das gleich Spiel noch einmal 
                    WerkzeugbahnFarben(0);
                    if ((D_Outp < 0))
                        Z_Outp = h - Z0; // Z Position
                    else
                        Z_Outp = -(h + Z0); // Z Position

                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_X = X_Outp;
                    Last_Out_Z = Z_Outp;


                    // ins Material fahren
                    WerkzeugbahnFarben(1);

                    if ((D_Outp < 0))
                        Z_Outp = -Z0 - dAktWinkel; // Z Position
                    else
                        Z_Outp = -(Z0 - dAktWinkel); // Z Position

                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_X = X_Outp;
                    Last_Out_Z = Z_Outp;

                    // vor die Schneide fahren
                    WerkzeugbahnFarben(1);
                    X_Outp = ZEx + abx; //X Position
                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_X = X_Outp;
                    Last_Out_Z = Z_Outp;

                    // aus dem Material wieder aussteigen
                    WerkzeugbahnFarben(0);
                    if ((D_Outp < 0))
                        Z_Outp = (h - Z0); // Z Position
                    else
                        Z_Outp = -(dTmpZPos + Z0); // Z Position

                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_X = X_Outp;
                    Last_Out_Z = Z_Outp;

                }
            }
        }



        /// <summary>
        /// Draws a lathe parting or grooving cycle, either as a single plunge or as stepped plunges
        /// across a wide groove, with optional pecking. It starts from Last_Out_X and Last_Out_Z
        /// and moves them along.
        /// </summary>
        private static void AbstechenEinstechen_Sim()
        {
            float X, Z;
            float Xn = 0;
            float Xe = 0;
            float Xakt;
            float Z1;
            float Z2;
            float Z3;
            float Schritt = 0;
            float abg;
            bool Flag;
            float h;
            float Ex;
            float dw;
            float Aw;
            float Ab;
            float Anteil = 50;
            float dz;
            float abxs;
            float abx;

            Ex = 0.1f;  // Einfahrabstand für Positionierbewegung


            // alle Argumente in lokale Variablen setzen
            X = (float)Last_Out_X;
            // Z holds the start Z in program sign, and every drawn Z below is negated back.
            Z = (float)-Last_Out_Z;
            // abg is the clearance above the start plane: a tenth of H, but at least Ex.
            abg = (float)Math.Max(H_Outp / 10, Ex);
            Flag = true;
            // Word mapping for the groove cycle: K is the tool width (halved into Ab), Z the
            // groove width, L the side it starts from (1 from one side, 2 back and forth), X the
            // final diameter (halved to a radius), D the peck depth and Q the peck retract.
            Ab = (float)K_Outp / 2f;
            Aw = (float)Z_Outp;
            dw = (float)L_Outp;
            abx = (float)X_Outp / 2f;
            dz = (float)D_Outp;
            abxs = (float)Q_Outp;
            X_Outp = Last_Out_X;

            // Endradius wird benötigt
            if ((Ab > 0))
            {
                // If Ab or Aw is 0 or below, or the groove is no wider than the tool, Flag stays
                // true and a single plunge is drawn at the current X.
                Z1 = Ab + Ab;

                // muss der Rücksprung verwendet werden
                if ((Aw > 0))
                {
                    // A wide groove is only stepped when it is wider than two half-widths, that is
                    // the tool width. Otherwise Flag stays true and a single plunge is drawn.
                    if ((Aw > Z1))
                    {
                        Flag = false;

                        // von einer Seite anfahren
                        if ((dw == 1))
                        {
                            // Worked numbers: K = 4 (Ab = 2), Z = 10, L = 1 and X = 50 give Xn =
                            // 47 and Xe = 53. With the 50 % step of Z1 = 4, the plunges land at
                            // 47, 49, 51 and 53.
                            Xn = X - Aw / 2 + Ab;
                            Xe = Xn + Aw - Z1;
                        }
                        else
                        {
                            // Any L other than 1 starts from the far side and steps back. With the
                            // numbers above, Xn is 53 and Xe is 47.
                            Xn = X + Aw / 2 - Ab;
                            Xe = Xn - Aw + Z1;
                        }

                        // Anteil is fixed at 50 here, so Schritt always equals Z1 / 2, which is
                        // Ab.
                        if ((Anteil <= 0 || Anteil >= 100))
                        {
                            Schritt = Ab;
                        }
                        else
                        {
                            Schritt = Z1 * Anteil / 100;
                        }
                        // Before stepping, the tool leaves to the start plane plus abg and moves
                        // to the first plunge X.
                        WerkzeugbahnFarben(0);
                        Z_Outp = -(Z + abg); //Z Position
                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;

                        WerkzeugbahnFarben(0);
                        X_Outp = Xn; //X Position
                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_X = X_Outp;
                        Last_Out_Z = Z_Outp;
                    }
                }
            }

            // erster Einstechvorgang
            if ((Flag))
            {

                // kein Spanbruch notwendig
                if ((dz == 0))
                {
                    // A single plunge without D is one cut straight to the final radius abx.
                    WerkzeugbahnFarben(1);
                    // Only Last_Out_Z is updated, since X does not change in a straight plunge.
                    Z_Outp = -abx; // Z Position
                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                    Last_Out_Z = Z_Outp;
                }
                else
                {
                    // Worked numbers: start Z 20, abx 10 and D 4 plunge to 16, 12 and 10, with a
                    // retract after the first two only.
                    Z2 = Z;
                    h = abg;
                    do
                    {
                        // Clamping with Max makes Z2 land exactly on abx, which is what lets the
                        // exact == test at the loop end terminate.
                        Z2 = Math.Max(Z2 - dz, abx);
                        WerkzeugbahnFarben(1);
                        Z_Outp = -Z2; // Z Position
                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                        Last_Out_Z = Z_Outp;

                        if ((Z2 > abx))
                        {
                            // With a positive Q the tool only backs off by h (the first clearance,
                            // then Q) for chip breaking. Otherwise it retracts fully to the start
                            // plane plus abg.
                            if ((abxs > 0))
                            {
                                WerkzeugbahnFarben(0);
                                Z_Outp = -(Z2 + h); // Z Position
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                Last_Out_Z = Z_Outp;
                                h = abxs;
                            }
                            else
                            {
                                WerkzeugbahnFarben(0);
                                Z_Outp = -(Z + abg); // Z Position
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                Last_Out_Z = Z_Outp;
                            }
                        }
                    } while (!(Z2 == abx));
                }

                X_Outp = Last_Out_X; //Daten bleiben gleich

            }
            else
            {
                // Stepped plunges start at Xn and move by Schritt toward Xe. The step is clamped
                // so the last plunge lands exactly on Xe.
                Xakt = Xn;

                // Without D each plunge goes straight to abx, and the tool retracts fully between
                // plunges.
                if ((dz == 0))
                {

                    // L 1 steps toward larger X, clamped with Min; any other L steps toward
                    // smaller X, clamped with Max.
                    if ((dw == 1))
                    {
                        while (true)
                        {
                            WerkzeugbahnFarben(1);
                            Z_Outp = -abx; // Z Position
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            Last_Out_X = X_Outp;
                            Last_Out_Z = Z_Outp;

                            // Xakt is clamped to Xe by Min/Max, so the approximate comparison
                            // always becomes true after the last step.
                            if ((Algebra.Ungefaehr_gleich(Xakt, Xe, DAT.A.Limit)))
                                break;

                            // aussteigen
                            WerkzeugbahnFarben(0);
                            // Between plunges the tool retracts fully to the start plane plus abg
                            // before it steps sideways.
                            Z_Outp = -(Z + abg); //Z Position
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            Last_Out_X = X_Outp;
                            Last_Out_Z = Z_Outp;

                            // in die neue X Position fahren
                            Xakt = Math.Min(Xakt + Schritt, Xe);
                            WerkzeugbahnFarben(0);
                            X_Outp = Xakt; // X Position
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            Last_Out_X = X_Outp;
                            Last_Out_Z = Z_Outp;
                        }
                    }
                    else
                    {
                        while (true)
                        {
                            WerkzeugbahnFarben(1);
                            Z_Outp = -abx; // Z Position
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            Last_Out_X = X_Outp;
                            Last_Out_Z = Z_Outp;

                            if ((Algebra.Ungefaehr_gleich(Xakt, Xe, DAT.A.Limit)))
                                break;

                            // aussteigen
                            WerkzeugbahnFarben(0);
                            Z_Outp = -(Z + abg); //Z Position
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            Last_Out_X = X_Outp;
                            Last_Out_Z = Z_Outp;

                            Xakt = Math.Max(Xakt - Schritt, Xe);
                            WerkzeugbahnFarben(0);
                            X_Outp = Xakt; // X Position
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                            Last_Out_X = X_Outp;
                            Last_Out_Z = Z_Outp;
                        }
                    }
                }
                else
                {

                    // Z2 is the depth of the current layer and Z3 the depth of the layer before;
                    // the peck retracts return above Z3.
                    Z2 = Z;
                    Z3 = Z;
                    h = abg;

                    // Mode 2 cuts back and forth: one depth layer steps toward Xe, the next layer
                    // returns toward Xn. Each sweep ends at its clamped limit.
                    if ((dw == 2))
                    {
                        // The outer loop ends after whichever sweep reached abx, so the tool
                        // finishes at Xe or at Xn depending on the layer count.
                        do
                        {

                            Z2 = Math.Max(Z2 - dz, abx);
                            while (true)
                            {
                                WerkzeugbahnFarben(1);
                                Z_Outp = -Z2; // Z Position
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                Last_Out_X = X_Outp;
                                Last_Out_Z = Z_Outp;

                                if ((Algebra.Ungefaehr_gleich(Xakt, Xe, DAT.A.Limit)))
                                    break;

                                if ((abxs > 0))
                                {
                                    WerkzeugbahnFarben(0);
                                    // With Q positive the tool backs off to h above the previous
                                    // layer, not the current one, before each sideways step.
                                    Z_Outp = -(Z3 + h); // Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                                else
                                {
                                    WerkzeugbahnFarben(0);
                                    Z_Outp = -(Z + abg); //Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }

                                // On this forward sweep Xakt moves down toward Xe.
                                Xakt = Math.Max(Xakt - Schritt, Xe);
                                WerkzeugbahnFarben(0);
                                X_Outp = Xakt; // X Position
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                Last_Out_X = X_Outp;
                                Last_Out_Z = Z_Outp;
                            }

                            // hier die Steigung
                            Z3 = Z2;
                            // If the final depth is not yet reached, the tool retracts, takes the
                            // next layer and sweeps back toward Xn.
                            if ((Z2 > abx))
                            {
                                if ((abxs > 0))
                                {
                                    h = abxs;
                                    WerkzeugbahnFarben(0);
                                    Z_Outp = -(Z3 + h); // Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                                else
                                {
                                    WerkzeugbahnFarben(0);
                                    Z_Outp = -(Z + abg); //Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }

                                Z2 = Math.Max(Z2 - dz, abx);
                                while (true)
                                {
                                    WerkzeugbahnFarben(1);
                                    Z_Outp = -Z2; // Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;

                                    // The exact comparison holds because Min clamps Xakt to
                                    // exactly Xn.
                                    if ((Xakt == Xn))
                                        break;

                                    if ((abxs > 0))
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z3 + h); // Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    else
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z + abg); //Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    // The return sweep moves up toward Xn, clamped by Min.
                                    Xakt = Math.Min(Xakt + Schritt, Xn);
                                    WerkzeugbahnFarben(0);
                                    X_Outp = Xakt; // X Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                                Z3 = Z2;
                                if ((Z2 > abx))
                                {
                                    if ((abxs > 0))
                                    {
                                        h = abxs;
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z3 + h); // Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    else
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z + abg); //Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                }
                            }
                        } while (!(Z2 == abx));
                    }
                    else
                    {
                        // For L 1 and for other values except 2, each layer sweeps in one
                        // direction only, and the tool returns to Xn before the next layer.
                        do
                        {
                            Z2 = Math.Max(Z2 - dz, abx);
                            if ((dw == 1))
                            {
                                while (true)
                                {
                                    WerkzeugbahnFarben(1);
                                    Z_Outp = -Z2; // Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;

                                    if ((Algebra.Ungefaehr_gleich(Xakt, Xe, DAT.A.Limit)))
                                        break;

                                    if ((abxs > 0))
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z3 + h); // Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    else
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z + abg); //Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    Xakt = Math.Min(Xakt + Schritt, Xe);
                                    WerkzeugbahnFarben(0);
                                    X_Outp = Xakt; // X Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                            }
                            else
                            {
                                while (true)
                                {
                                    WerkzeugbahnFarben(1);
                                    Z_Outp = -Z2; // Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;

                                    if ((Algebra.Ungefaehr_gleich(Xakt, Xe, DAT.A.Limit)))
                                        break;

                                    if ((abxs > 0))
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z3 + h); // Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    else
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z + abg); //Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                    Xakt = Math.Max(Xakt - Schritt, Xe);
                                    WerkzeugbahnFarben(0);
                                    X_Outp = Xakt; // X Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                            }

                            // den letzten Einstich fahren
                            Z3 = Z2;
                            // Only when another layer follows does the tool retract and go back to
                            // Xn; after the last layer it stays at the last plunge X.
                            if ((Z2 > abx))
                            {

                                if ((abxs > 0))
                                {
                                    h = abxs;
                                    WerkzeugbahnFarben(0);
                                    Z_Outp = -(Z3 + h); // Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                                else
                                {
                                    WerkzeugbahnFarben(0);
                                    Z_Outp = -(Z + abg); //Z Position
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Z = Z_Outp;
                                }
                                WerkzeugbahnFarben(0);
                                // In one-sided mode the tool returns to Xn before each deeper
                                // layer, so every layer starts from the same side.
                                X_Outp = Xn; // X Position
                                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                Last_Out_X = X_Outp;
                                Last_Out_Z = Z_Outp;
                                // Xakt is reset together with the position, so the next sweep
                                // counts its steps from Xn.
                                Xakt = Xn; // Werkzeugposition um X Wert korrigieren

                                if ((Z2 > abx))
                                {

                                    if ((abxs > 0))
                                    {
                                        WerkzeugbahnFarben(0);
                                        Z_Outp = -(Z3 + h); // Z Position
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
                                        Last_Out_X = X_Outp;
                                        Last_Out_Z = Z_Outp;
                                    }
                                }
                            }
                        } while (!(Z2 == abx));
                    }
                }
            }

            // The cycle always ends back at the start plane -Z, with X left at the last plunge
            // position.
            WerkzeugbahnFarben(0);
            Z_Outp = -Z; //Z Position
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Z, 0.05f, X_Outp, Z_Outp, 0.05f);
            Last_Out_X = X_Outp;
            Last_Out_Z = Z_Outp;
        }


        /// <summary>
        /// Draws a text string in a KOSY stroke font at the current XY position. Each character is
        /// cut in one or more depth passes, and the tool retracts to the safety height after each
        /// character. Last_Out_X, Last_Out_Y and Last_Out_Z are moved along with the drawing.
        /// </summary>
        private static void TextGravieren_Sim(string Text, double Winkel1, STRUDAT.Strukturen.KOSYTEXT KosyText, double XOffset, ref int ErrorCode)
        {

            // Text in einem KOSY-Font aufgeschrieben
            // Text [string]        : Text der aufgeschrieben werden soll
            // Winkel [Rad]         : Winkel, mit dem der Text ausgerichtet wird
            // KosyText [Struktur]  : Daten zum Font und der Schriftgröße
            // XOffset [mm]         : zusätzlicher Abstand zwischen den Buchstaben
            // ErrorCode            : Fehlerübergabe

            byte[] ASCHEX;
            short X1;
            short Y1;
            short Index;
            short Char_P = default;
            short Char_E = default;
            double wLength;
            double hLength;
            double Wo;
            double Laenge;
            double dy;
            double Eintauchabstand;
            double h;
            double ZOfs;
            double XOfs;
            double PosY;
            double Winkel1_neu;
            double minTiefe;
            bool bErster;
            STRUDAT.Strukturen.PUNKT PunktAlt;
            PunktAlt.A = 0;
            PunktAlt.B = 0;
            PunktAlt.C = 0;
            PunktAlt.X = -2000;
            PunktAlt.Y = -2000;
            PunktAlt.Z = 0;
            PunktAlt.U = 0;
            PunktAlt.V = 0;
            PunktAlt.W = 0;
            STRUDAT.Strukturen.PUNKT Punkt = PunktAlt;

            // XS and YS are the text origin; every character point is an offset from them along
            // the rotated writing direction.
            double XS = 0;
            double YS = 0;
            // Daten aus der Struktur holen
            short KOSYFontNo = KosyText.FontNo;
            double Phi = KosyText.FontAngle;
            double Hoehe = KosyText.FontHeight;                 // Schrifthöhe Ist
            short ZeichenAbstand = KosyText.HSpacing;
            short Mirror = KosyText.MirrorFlag;        // Ausrichtung des Textes  0-normal, 1->um die X-Achse gespiegelt  ; 2->um die Y-Achse gespiegelt, 3->um X und Y gespiegelt

            // Text in einen Bytearray umkonvertieren
            int CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;  // für HTML-Seiten muss 1252 verwendet werden
            // Each character becomes one or more bytes in the current OEM code page, and the loop
            // below draws one glyph per byte, so a character that encodes to two bytes draws two
            // glyphs.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(CodePage);
            ASCHEX = encoding.GetBytes(Text);

            // Startpunkt für den Text holen
            XS = Last_Out_X;
            YS = Last_Out_Y;
            // Last_Out_Z is forced to 0 here, so PosY is 0 and all text depths and safety heights
            // are measured from Z 0, not from the current tool height.
            Last_Out_Z = 0;
            PosY = -Last_Out_Z;

            // Wo is the running advance along the writing direction; it grows after every byte.
            Wo = 0;

            // Laenge scales font units. Glyph coordinates are percentages of it, and it is chosen
            // so that a font Y of 0 lies Hoehe away from the baseline.
            Laenge = Hoehe / (GF.OldFont[KOSYFontNo].BaseLine / 100d);
            // XOfs and ZOfs are the cosine and sine of the rotation, a unit vector along the
            // writing direction. A glyph's height offset is applied along the perpendicular,
            // (-ZOfs, XOfs).
            XOfs = Math.Cos(Winkel1);
            ZOfs = Math.Sin(Winkel1);
            dy = Math.Tan(Phi); // Winkel um die der Schriftzug geneigt ist
            // h is the safety height above Z 0, and Eintauchabstand, a tenth of it, is where the
            // plunge switches from rapid to cutting. Worked numbers: B 5 gives 5 and 0.5.
            h = KosyText.SchriftSichAbstand;
            Eintauchabstand = KosyText.SchriftSichAbstand / 10.0;
            // minTiefe is the final depth, a negative value since PosY is 0. Worked numbers: Z 1
            // gives -1.
            minTiefe = -(PosY + KosyText.SchriftTiefe);
            // A partial depth of 0 means a single pass to the full depth.
            if ((KosyText.TeilSchriftTiefe == 0))
                KosyText.TeilSchriftTiefe = KosyText.SchriftTiefe;

            // The outer loop makes one pass per byte, and each byte's glyph is cut in as many
            // depth passes as it needs.
            for (int j = 0; j <= ASCHEX.GetLength(0) - 1; j++)
            {
                // The sentinel -2000 makes the first point of each character count as a new
                // position, so the tool retracts, moves and plunges before the first cut.
                PunktAlt.X = -2000;
                PunktAlt.Y = -2000;
                // Winkel1_neu holds the Z of the current depth pass, starting at 0.
                Winkel1_neu = -PosY;

                // Worked numbers: full depth 1 and partial depth 0.4 give passes at -0.4, -0.8 and
                // -1.0.
                do
                {

                    // Eintauchtiefe festlegen
                    Winkel1_neu = Math.Max(minTiefe, Winkel1_neu - KosyText.TeilSchriftTiefe);

                    // Umkodieren des entsprechenden Zeichens in der Text-Zeile
                    Char_P = (short)(ASCHEX[j] - 32);
                    // Bytes are shifted by 32 and clamped to 0..223, so every byte from 0 to 255
                    // picks a glyph slot and never indexes outside the font table.
                    if ((Char_P < 0))
                    {
                        Char_P = 0;
                    }
                    if ((Char_P > 223))
                    {
                        Char_P = 223;
                    }

                    // Glyph entries shorter than 3 bytes draw nothing, but the character still
                    // advances by its Size after the depth loop.
                    if ((GF.OldFontInfo[KOSYFontNo, Char_P].Length >= 3))
                    {
                        // Startwert laden
                        X1 = 0;
                        // The first two bytes of a glyph entry are skipped. Char_E leaves out the
                        // trailing part, so only Length - 3 bytes are read as coordinate pairs.
                        Index = (short)(GF.OldFontInfo[KOSYFontNo, Char_P].Offset + 2);
                        Char_E = (short)(Index + GF.OldFontInfo[KOSYFontNo, Char_P].Length - 3);
                        // bErster marks the first coordinate pair of a depth pass, which is the
                        // only place where a repeated start point needs just the plunge.
                        bErster = true;
                        // Precedence matters in this condition: & binds tighter than |, and &&
                        // binds loosest. It reads as (X1 < 64 | (X1 > 127 & X1 < 192)) && Index <
                        // Char_E. A byte pair whose X lies in 64..127 or at 192 and above ends the
                        // character. Reaching Char_E also ends it.
                        while (X1 < 64 | X1 > 127 & X1 < 192 && Index < Char_E)
                        {

                            X1 = GF.OldFontData[KOSYFontNo, Index]; // X-Wert
                            Index++;
                            Y1 = GF.OldFontData[KOSYFontNo, Index]; // Y-Wert
                            Index++;

                            // In the font data an X of 128..191 marks a cutting move. Both
                            // coordinates carry an offset of 128, which is removed before scaling.
                            if (X1 > 127 & X1 < 192) // Fahrt mit der Frästiefe ---> Fräsen
                            {
                                X1 -= 128;
                                Y1 -= 128;

                                // Font coordinates are percentages of the baseline height. With
                                // Hoehe 10 and BaseLine 50, Laenge is 20, so X1 = 50 becomes 50 /
                                // 100 * 20 = 10 along the writing direction. The hLength * dy term
                                // shears the glyph by the slant angle Phi.
                                hLength = (GF.OldFont[KOSYFontNo].BaseLine - Y1) / 100d * Laenge;
                                wLength = Wo + X1 / 100d * Laenge + hLength * dy;

                                // Mirror bit 1 flips the X result and bit 2 flips the Y result. A
                                // value of 3 flips both.
                                if ((Mirror & 1) == 1)
                                    Punkt.X = XS - (wLength * XOfs - hLength * ZOfs);
                                else
                                    Punkt.X = XS + (wLength * XOfs - hLength * ZOfs);
                                if ((Mirror & 2) == 2)
                                    Punkt.Y = YS - (wLength * ZOfs + hLength * XOfs);
                                else
                                    Punkt.Y = YS + (wLength * ZOfs + hLength * XOfs);

                                // Eintauchvorgang durchführen ********************************************************
                                if ((Punkt.X != PunktAlt.X) | (Punkt.Y != PunktAlt.Y))
                                {
                                    // raus auf die Sicherheitsebene fahren
                                    WerkzeugbahnFarben(0);
                                    // A cutting point away from the last position starts a new
                                    // stroke: retract, rapid over, approach to Eintauchabstand,
                                    // then plunge to the pass depth. The safety plane is h above Z
                                    // 0, since PosY is 0.
                                    Z_Outp = ((float)-PosY) + (float)h;
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                                    Last_Out_Z = Z_Outp;

                                    // in X,Y fahren auf Sicherheitsebene   
                                    WerkzeugbahnFarben(0);
                                    X_Outp = (float)Punkt.X;
                                    Y_Outp = (float)Punkt.Y;
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Y = Y_Outp;

                                    // rein nach unten folgen
                                    WerkzeugbahnFarben(0);
                                    // The approach stops Eintauchabstand above Z 0, and the plunge
                                    // below it is drawn in the cutting colour.
                                    Z_Outp = ((float)-PosY) + (float)Eintauchabstand;
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                                    Last_Out_Z = Z_Outp;

                                    // Zeichnen des Zeichens bis zu einer bestimmten Tiefe ***************************
                                    WerkzeugbahnFarben(1);
                                    Z_Outp = ((float)Winkel1_neu);
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                                    Last_Out_Z = Z_Outp;

                                    // zuletzt ausgegebene Position speichern **************************
                                    PunktAlt = Punkt;
                                }
                                else
                                {
                                    // On a later depth pass the first cut point usually equals the
                                    // stored position. Then only the plunge to the new depth is
                                    // drawn, without a retract.
                                    if ((bErster))
                                    {
                                        WerkzeugbahnFarben(1);
                                        Z_Outp = ((float)Winkel1_neu);
                                        Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                                        Last_Out_Z = Z_Outp;
                                    }
                                }
                            }
                            else if (X1 < 64) // Eilgang auf Text-Start-Position  ---> zum Start gehen
                            {
                                // Points with X below 64 move to the next stroke start. They keep
                                // the current Z and are drawn in the cutting colour.
                                hLength = (GF.OldFont[KOSYFontNo].BaseLine - Y1) / 100d * Laenge;
                                wLength = Wo + X1 / 100d * Laenge + hLength * dy;

                                if ((Mirror & 1) == 1)
                                    Punkt.X = XS - (wLength * XOfs - hLength * ZOfs);
                                else
                                    Punkt.X = XS + (wLength * XOfs - hLength * ZOfs);
                                if ((Mirror & 2) == 2)
                                    Punkt.Y = YS - (wLength * ZOfs + hLength * XOfs);
                                else
                                    Punkt.Y = YS + (wLength * ZOfs + hLength * XOfs);

                                // sollte er bereits über der Position stehen, braucht er nicht mehr hinfahren
                                if ((Punkt.X != PunktAlt.X) | (Punkt.Y != PunktAlt.Y))
                                {
                                    // Verfahrbewegung, einfach bis zur Startposition interpoliert fahren
                                    WerkzeugbahnFarben(1);
                                    X_Outp = (float)Punkt.X;
                                    Y_Outp = (float)Punkt.Y;
                                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                                    Last_Out_X = X_Outp;
                                    Last_Out_Y = Y_Outp;
                                }

                                // zuletzt ausgegebene Position speichern **************************
                                PunktAlt = Punkt;
                            }
                            bErster = false;
                        }
                    }
                } while (Winkel1_neu > minTiefe); // solange tiefer eintauchen bis die endgültige Position erreicht wurde

                // raus auf die Sicherheitsebene fahren
                WerkzeugbahnFarben(0);
                Z_Outp = ((float)-PosY) + (float)h;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                // After this retract, Wo advances by (Size + spacing) / 100 · Laenge + XOffset.
                // Worked numbers: Size 60, spacing 10, Laenge 20 and XOffset 1 give 15. Char_P is
                // the byte's clamped slot, so a glyph that draws nothing still advances.
                Last_Out_Z = Z_Outp;

                // kommende Verschiebung  wird zu der entsprechenden verrechneten Breite hinzugefügt
                Wo = Wo + (GF.OldFontInfo[KOSYFontNo, Char_P].Size + ZeichenAbstand) / 100d * Laenge + XOffset;

                // globale Position setzen        (API-Referenz: CNC/NC-Funktionen/Text/Text im KOSY-Font schreiben)
                wLength = Wo;
                if ((Mirror & 1) == 1)
                    Punkt.X = XS - wLength * XOfs;
                else
                    Punkt.X = XS + wLength * XOfs;
                if ((Mirror & 2) == 2)
                    Punkt.Y = YS - wLength * ZOfs;
                else
                    Punkt.Y = YS + wLength * ZOfs;

            }
        }

        // nur "gedreht" Koordinaten zurückgeben
        public static void GeradeGedreht_Sim(double XPos, double YPos, double Winkel, STRUDAT.Strukturen.PUNKT BezugsPunkt, out int ErrorCode)
        {
            // Rotates the point about BezugsPunkt by Winkel and draws a line from the last
            // position to it. The offsets are taken from the reference to the point, the same as
            // in GetGeradeGedrehtPos_Sim, so both produce matching positions.
            ErrorCode = 0;
            double cosinus;
            double sinus;
            double xgi;
            double ygi;
            cosinus = Math.Cos(Winkel);
            sinus = Math.Sin(Winkel);
            // Worked numbers: reference (0, 0), point (10, 0) and Winkel π/2 give (0, 10).
            xgi = XPos - BezugsPunkt.X;
            ygi = YPos - BezugsPunkt.Y;
            X_Outp = ((float)BezugsPunkt.X) + (xgi * cosinus - ygi * sinus);
            Y_Outp = ((float)BezugsPunkt.Y) + (xgi * sinus + ygi * cosinus);
            // Z_Outp is not changed, so the segment stays at the current height.
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_X = X_Outp;
            Last_Out_Y = Y_Outp;
        }


        /// <summary>
        /// Descends along the circle polyline from CalcCircleToPolyLine, lowering Z evenly from ZS,
        /// then closes with a move to (XS, YS) at ZE.
        /// </summary>
        private static void HelixEintauchen_Sim(double XS, double YS, double XC, double YC, double ZS, double ZE, int HelixDir, out int ErrorCode)
        {
            double dStepZ;
            double dZ;
            int iNumLines;
            bool bCircleDir;

            // A one-element array is passed by ref and may be replaced by CalcCircleToPolyLine;
            // its length then sets the number of Z steps.
            STRUDAT.Strukturen.PUNKT[] myPointArray = new STRUDAT.Strukturen.PUNKT[1];


            ErrorCode = 0;
            // A non-zero direction selects the opposite turning sense of the circle polyline.
            if ((HelixDir != 0))
                bCircleDir = false;
            else
                bCircleDir = true;

            // berechnung der Polylinie
            TrigonometrieGeometrie.CalcCircleToPolyLine(XS, YS, XC, YC, bCircleDir, ref myPointArray);
            iNumLines = myPointArray.Length;

            // berechnung der vergabe
            dStepZ = (ZS - ZE) / Convert.ToDouble(iNumLines);
            // Worked numbers: ZS 0, ZE -3 and 4 points give a step of 0.75. The loop visits points
            // 1 to 3 at -0.75, -1.5 and -2.25, and the closing move reaches -3. Point 0 is never
            // visited.
            dZ = 0;

            // abfahren der Polylinie
            for (int i = 1; (i < iNumLines); i++)
            {
                // setzen der Z Tiefe
                dZ = dZ + dStepZ;

                var newZ = ZS - dZ;
                X_Outp = myPointArray[i].X;
                Y_Outp = myPointArray[i].Y;
                Z_Outp = newZ;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_X = X_Outp;
                Last_Out_Y = Y_Outp;
                Last_Out_Z = Z_Outp;
                if ((ErrorCode != 0))
                {
                    break;
                }
            }
            if ((ErrorCode != 0))
                return;

            // start punkt s
            X_Outp = XS;
            Y_Outp = YS;
            Z_Outp = ZE;
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_X = X_Outp;
            Last_Out_Y = Y_Outp;
            Last_Out_Z = Z_Outp;
        }

        /// <summary>
        /// Applies the same rotation as GeradeGedreht_Sim but only returns the point, without
        /// drawing or touching the shared fields; the pocket uses it for the helix centre.
        /// </summary>
        public static void GetGeradeGedrehtPos_Sim(double XPos, double YPos, double Winkel, STRUDAT.Strukturen.PUNKT BezugsPunkt, out double newX, out double newY)
        {
            double cosinus;
            double sinus;
            double xgi;
            double ygi;

            cosinus = Math.Cos(Winkel);
            sinus = Math.Sin(Winkel);
            xgi = XPos - BezugsPunkt.X;
            ygi = YPos - BezugsPunkt.Y;
            newX = BezugsPunkt.X + (xgi * cosinus - ygi * sinus);
            newY = BezugsPunkt.Y + (xgi * sinus + ygi * cosinus);
        }

        private static double GetHelixRadius_Sim(double WZRad, double HelixPercent)
        {
            // The helix radius is a percentage of the tool radius, at least 0.2. A radius of 3 at
            // 50 % gives 1.5.
            return Math.Max(0.2, WZRad / 100 * HelixPercent);
        }

        /// <summary>
        /// Moves to the stored cycle centre and runs the cycle named by ZyklusNummer. absolut only
        /// changes how the approach order is chosen.
        /// </summary>
        private static void FraesZyklen8x_Sim(STRUDAT.Strukturen.ZYKLUS_DATEN zykdat, bool absolut, out int ErrorCode)
        {

            //
            // Input:
            // zykdat ....... Zyklus- Daten
            // absolut....... aktuelle Verbfahrbedingung (TRUE = absolut, sonst relativ) !!!
            //
            // Output:
            // ErrorCode..... Fehlernummer
            double newZ;
            ErrorCode = 0;

            // hochfahren auf Sicherheitsabstand bzw. Startebene des Bohrers !!!
            if ((!absolut))
                newZ = zykdat.Mitte_Z - zykdat.B_Rueckzugsabstand;
            else
            {
                newZ = Last_Out_Z - zykdat.Mitte_Z;
                newZ = newZ - zykdat.B_Rueckzugsabstand;
            }

            // newZ tells whether the tool is already above the retract plane. Worked numbers in
            // absolute mode: Last_Out_Z 10, Mitte_Z 0 and B 2 give 8, so the tool moves over in
            // X/Y first and then down to 2. Last_Out_Z 1 gives -1, so it rises to 2 first and then
            // moves over.
            if (newZ >= 0)
            {
                X_Outp = zykdat.Mitte_X;
                Y_Outp = zykdat.Mitte_Y;
                Z_Outp = Last_Out_Z;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_X = X_Outp;
                Last_Out_Y = Y_Outp;
                Last_Out_Z = Z_Outp;
                // Mitte_Z + B is the retract plane from which the cycle starts.
                Z_Outp = zykdat.Mitte_Z + zykdat.B_Rueckzugsabstand;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_Z = Z_Outp;
            }
            else
            {
                Z_Outp = zykdat.Mitte_Z + zykdat.B_Rueckzugsabstand;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_Z = Z_Outp;
                X_Outp = zykdat.Mitte_X;
                Y_Outp = zykdat.Mitte_Y;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_X = X_Outp;
                Last_Out_Y = Y_Outp;
            }

            // je nach zyklusnummer entsprechende Routine aufrufen !!!
            switch (zykdat.ZyklusNummer)
            {
                case 81:
                    BohrzyklusEinfach_Sim(zykdat, out ErrorCode);
                    break;

                case 87:
                    RechtEckTasche_Sim(zykdat, out ErrorCode);
                    break;

                case 88:
                    ErrorCode = 18;
                    break;

                case 89:
                    ErrorCode = 18;
                    break;

                // Only 81 and 87 are drawn. Every other cycle number returns 18.
                default:
                    ErrorCode = 18;
                    break;
            }
        }



        /// <summary>
        /// Mills a rectangular pocket around the cycle centre, rotated by D, in depth layers. Each
        /// layer starts on the centre line and laps outward until it reaches the walls, inset by
        /// the tool radius.
        /// </summary>
        private static void RechtEckTasche_Sim(STRUDAT.Strukturen.ZYKLUS_DATEN zykdat, out int ErrorCode)
        {

            //
            // Input:
            // Drehwinkel, Fräszyklus-Nummer, Breite, Länge, ...
            //
            // Output:
            // ErrorCode..... Fehlernummer ...

            ErrorCode = 0;
            double WSRadius;                // Radius des entsprechenden werkzeuges
            double Radius;
            double Radius1;        // aktuell berechneter Radius für die Kreisbahnbewegung
            double dBreite;
            double dHoehe;
            double newXS;
            double newYS;
            double XS = 0;
            double YS = 0;
            double XC = 0;
            double YC = 0;
            double HelpZ = 0;
            double stepZ, stepXY, minTiefe;
            double XL;
            double XR;
            double YO;
            double YU;
            double XLakt = 0;
            double XRakt = 0;
            double YUakt = 0;
            double YOakt = 0;
            double YStart = 0;
            bool ZyklusSim3D;
            double dWinkel, dWinkel1;
            double helixRadiusPercent;
            STRUDAT.Strukturen.PUNKT Mit_Punkt;
            Mit_Punkt = default(STRUDAT.Strukturen.PUNKT);

            // minTiefe is the final depth relative to Mitte_Z and distZ the per-layer step; both
            // are negative.
            minTiefe = -zykdat.Z_GesamttiefeTasche;    // Taschentiefe
            double distZ = -zykdat.K_Teilzustellung;
            // WSRadius ist der Radius vom Werkzeug
            WSRadius = zykdat.T_Werkzeugdurchmesser / 2d;

            // nur bei positiven Werkzeug-Durchmessern !!!
            if ((WSRadius <= 0))
            {
                // With 77 no pocket is drawn, but the approach in FraesZyklen8x_Sim has already
                // been drawn.
                ErrorCode = 77;
                return;
            }

            // Ausrichtung der Tasche ermitteln ( = neue Länge und Breite der Tasche)
            dWinkel = zykdat.D_Drehwinkel;
            dBreite = zykdat.X_Taschenbreite;
            dHoehe = zykdat.Y_Taschenhoehe;
            // The longer side is always treated as the width. A tall pocket is turned by 90°
            // instead.
            if ((zykdat.X_Taschenbreite <= zykdat.Y_Taschenhoehe))
            {
                // berechnung des neuen Winkel für die Sichtbahn im Ergebnisbildschirm
                dWinkel = TrigonometrieGeometrie.AddWinkelDeg(zykdat.D_Drehwinkel, 90);
                dBreite = zykdat.Y_Taschenhoehe;
                dHoehe = zykdat.X_Taschenbreite;
            }
            else
            {
                dWinkel = zykdat.D_Drehwinkel;
                dBreite = zykdat.X_Taschenbreite;
                dHoehe = zykdat.Y_Taschenhoehe;
            }

            // Drehwinkel im Bogenmaß
            dWinkel1 = (dWinkel / 180d) * Math.PI;

            // Mittelposition für nachfolgenden Koor.-Dreh.
            Mit_Punkt.X = zykdat.Mitte_X;
            Mit_Punkt.Y = zykdat.Mitte_Y;

            // Eilgang auf die Position
            Z_Outp = zykdat.Mitte_Z + zykdat.Sicherheitsabstand_Z;
            // The tool first rises to the safety height at its current X/Y.
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_Z = Z_Outp;
            if ((ErrorCode != 0))
                return;

            // An Werkstück zustellen bzw. von diesem abfahren, die Zustellstrategie !
            double distXY = dHoehe;

            // A pocket narrower than the tool diameter stops with 77 for a bad tool, or 130 here.
            if ((distXY < (2 * WSRadius)))
            {
                // 130 also returns before any pocket move, after the rise to safety height.
                ErrorCode = 130;
                return;
            }
            // distXY becomes half the short side, and Radius is that minus the tool radius: the
            // start offset from the corners of the centre path.
            distXY = distXY / 4.0d * 2;

            // berechnung der Z Positionen
            stepZ = Math.Max(zykdat.Sicherheitsabstand_Z / 10d, 0.1 * DAT.A.Steigung);
            // stepZ is how far above the surface the approach stops, and stepXY is the sideways
            // step between laps. Worked numbers with DAT.A.Steigung 0.01: a tool radius of 3 is
            // not below 1.5, so stepXY is 8 · 3 / 5 = 4.8.
            if ((WSRadius < (150 * (DAT.A.Steigung))))
                stepXY = Math.Max((2 * (WSRadius - (30 * (DAT.A.Steigung)))), WSRadius);
            else
                stepXY = 8 * (WSRadius / 5.0d);

            // Koordinaten und Radius  - Berechnung
            XL = zykdat.Mitte_X - dBreite / 2;     // XL --> x - Koordinate der linken senkrechten Taschenwand
            // Worked numbers: centre (0, 0), width 40, height 20 and tool radius 3 give
            // centre-path limits XL -17, XR 17, YU -7 and YO 7. With Radius 7 the start point is
            // (-10, 0) on the long centre line.
            XR = XL + dBreite;        // XR --> x - Koordinate der rechten senkrechten Taschenwand
            YU = zykdat.Mitte_Y - dHoehe / 2;      // YU --> y - Koordinate der unteren waagerechten Taschenwand
            YO = YU + dHoehe;        // YO --> y - Koordinate der oberen waagerechten Taschenwand

            XL = XL + WSRadius;         // Anzufahrende Mitten
            XR = XR - WSRadius;         // Anzufahrende Mitten
            YU = YU + WSRadius;         // Anzufahrende Mitten
            YO = YO - WSRadius;         // Anzufahrende Mitten

            // Worked numbers: short side 20 and tool radius 3 give distXY 10 and Radius 7.
            Radius = distXY - WSRadius;

            // die Anfahrposition der Kontur
            newXS = XL + Radius;
            newYS = YU + Radius;

            // Gültigkeit von Helixbewegung ermitteln
            helixRadiusPercent = GetHelixRadius_Sim(WSRadius, DAT.A.HelixRadiusPercent);
            ZyklusSim3D = true;
            // Helix entry is used only when the helix radius fits inside the start offset.
            // Otherwise the tool plunges straight.
            if ((Radius - helixRadiusPercent) < 0)
                ZyklusSim3D = false;

            if ((ZyklusSim3D))
            {
                // berechnen neue Kordinate und setzen Fräser auf diese Position
                GetGeradeGedrehtPos_Sim(newXS, newYS, dWinkel1, Mit_Punkt, out XC, out YC);
                // The helix circles the rotated start point XC, YC and begins one helix radius to
                // its +X side; that offset is not rotated.
                XS = XC + helixRadiusPercent;
                YS = YC;
                // HelpZ tracks the Z at which the next helix begins: the surface at first, then
                // each finished layer.
                HelpZ = zykdat.Mitte_Z;
                X_Outp = XS;
                Y_Outp = YS;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_X = X_Outp;
                Last_Out_Y = Y_Outp;
                if ((ErrorCode != 0))
                    return;

                // hier wird auf die erste Position runter gelassen
                Z_Outp = zykdat.Mitte_Z + stepZ;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_Z = Z_Outp;
                if ((ErrorCode != 0))
                    return;

                Z_Outp = HelpZ;
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_Z = Z_Outp;
            }
            else // nein, dann direkt eintauchen
            {
                // berechnen neue Kordinate und setzen Fräser auf diese Position
                GeradeGedreht_Sim(newXS, newYS, dWinkel1, Mit_Punkt, out ErrorCode);
                if ((ErrorCode != 0))
                    return;

                // hier wird auf die erste Position runter gelassen
                Z_Outp = zykdat.Mitte_Z + stepZ;
                // Without a helix the tool has moved over at safety height and now stops stepZ
                // above the surface; the plunge itself happens in the layer loop.
                Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                Last_Out_Z = Z_Outp;
            }
            if ((ErrorCode != 0))
                return;

            // Abfahren der Konturen auf entsprechender Tiefe
            double dActDepth = 0.0;
            double dZPar;

            // With KlebFlag the full depth is taken in one step; otherwise the depth advances by K
            // per layer.
            if ((DAT.A.KlebFlag))
            {
                dZPar = minTiefe;
            }
            else
            {
                dZPar = distZ;
                // Without an infeed (zero or negative) the full depth is taken in one step.
                if ((dZPar >= 0))
                    dZPar = minTiefe;
            }

            WerkzeugbahnFarben(1);
            do
            {
                // Each layer restarts with the full start offset, so every layer laps outward from
                // the centre line again.
                Radius1 = Radius;
                // Worked numbers: K 2 and depth 5 give layers at -2, -4 and -5 below Mitte_Z.
                dActDepth = Math.Max(minTiefe, dActDepth + dZPar);


                // Eintauchen entweder mit Helix oder direkt
                if ((ZyklusSim3D))
                {
                    // The helix descends from HelpZ to the layer depth, and the tool then moves to
                    // the helix centre, where the laps start.
                    HelixEintauchen_Sim(XS, YS, XC, YC, HelpZ, zykdat.Mitte_Z + dActDepth, zykdat.J_Fraesrichtung, out ErrorCode);
                    if ((ErrorCode != 0))
                        break;

                    X_Outp = XC;
                    Y_Outp = YC;
                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                    Last_Out_X = X_Outp;
                    Last_Out_Y = Y_Outp;
                    HelpZ = zykdat.Mitte_Z + dActDepth;
                }
                else
                {
                    // berechnung des Z Punktes
                    Z_Outp = zykdat.Mitte_Z + dActDepth;
                    Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                    Last_Out_Z = Z_Outp;
                }
                if ((ErrorCode != 0))
                    break;

                // Die Kontur wird Im Uhrzeigersinn bzw gegen den Uhrzeigersinn abgefahren
                // und dabei immer weiter nach außen gefahren

                if ((zykdat.J_Fraesrichtung != 0))
                {
                    // A non-zero J runs each lap from the right side downward, and J 0 runs it
                    // upward. Worked numbers with Radius 7 and stepXY 4.8: the laps use Radius1
                    // 2.2 and then 0, and the last lap runs on the walls.
                    do
                    {
                        YStart = YO - Radius1;
                        // Radius1 shrinks toward 0, so the rectangle grows outward each lap until
                        // it reaches the walls offset by the tool radius.
                        Radius1 = Math.Max(0, Radius1 - stepXY);

                        XLakt = XL + Radius1;
                        XRakt = XR - Radius1;
                        YUakt = YU + Radius1;
                        YOakt = YO - Radius1;

                        GeradeGedreht_Sim(XRakt, YStart, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;
                        GeradeGedreht_Sim(XRakt, YUakt, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;
                        GeradeGedreht_Sim(XLakt, YUakt, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;
                        GeradeGedreht_Sim(XLakt, YOakt, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;


                    } while (Radius1 > 0);
                    if ((ErrorCode != 0))
                        break;

                    // This closes the last lap at the top right corner, and the following move
                    // returns along the right wall.
                    GeradeGedreht_Sim(XRakt, YOakt, dWinkel1, Mit_Punkt, out ErrorCode);
                }
                else
                {
                    do
                    {
                        YStart = YU + Radius1;
                        Radius1 = Math.Max(0, Radius1 - stepXY);

                        XLakt = XL + Radius1;
                        XRakt = XR - Radius1;
                        YUakt = YU + Radius1;
                        YOakt = YO - Radius1;

                        GeradeGedreht_Sim(XRakt, YStart, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;
                        GeradeGedreht_Sim(XRakt, YOakt, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;
                        GeradeGedreht_Sim(XLakt, YOakt, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;
                        GeradeGedreht_Sim(XLakt, YUakt, dWinkel1, Mit_Punkt, out ErrorCode);
                        if ((ErrorCode != 0))
                            break;


                    } while (Radius1 > 0);
                    if ((ErrorCode != 0))
                        break;

                    GeradeGedreht_Sim(XRakt, YUakt, dWinkel1, Mit_Punkt, out ErrorCode);
                }
                if ((ErrorCode != 0))
                    break;
                // Ending at (XR, YStart) brings the tool back onto the right wall at the height
                // where the last lap began.
                GeradeGedreht_Sim(XRakt, YStart, dWinkel1, Mit_Punkt, out ErrorCode);
                if ((ErrorCode != 0))
                    break;

                if ((!DAT.A.KlebFlag))
                {
                    // When LowSpeed is 1000 and bit value 4 of ControlProps is clear, the tool
                    // returns to the rotated start. Otherwise it returns to XS, YS when a helix is
                    // used, or to the rotated start when it is not.
                    if ((DAT.A.LowSpeed == 1000 && (DAT.COMD.ControlProps & 4u) == 0))
                    {
                        // zurück auf die Startposition
                        GeradeGedreht_Sim(newXS, newYS, dWinkel1, Mit_Punkt, out ErrorCode);
                    }
                    else
                    {
                        // backup lowspeed
                        double tmpLowSpeed = DAT.A.LowSpeed;
                        // LowSpeed is raised to four times its value, capped by VG01Max1Achs, for
                        // the return move only, and restored right after it.
                        DAT.A.LowSpeed = Math.Min((double)DAT.A.VG01Max1Achs, 4 * tmpLowSpeed);
                        if ((ZyklusSim3D))
                        {
                            X_Outp = XS;
                            Y_Outp = YS;
                            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
                            Last_Out_X = X_Outp;
                            Last_Out_Y = Y_Outp;
                        }
                        else
                        {
                            // zurück auf die Startposition
                            GeradeGedreht_Sim(newXS, newYS, dWinkel1, Mit_Punkt, out ErrorCode);
                        }
                        // restore lowspeed
                        DAT.A.LowSpeed = tmpLowSpeed;
                    }
                    if ((ErrorCode != 0))
                        break;
                }
                if ((ErrorCode != 0))
                    break;
            } while (dActDepth > minTiefe); // solange tiefer eintauchen bis die End-tiefe erreicht wurde
            // After the last layer the tool rises to the safety height above Mitte_Z.
            WerkzeugbahnFarben(0);
            Z_Outp = zykdat.Mitte_Z + zykdat.Sicherheitsabstand_Z;
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_Z = Z_Outp;

        }

        /// <summary>
        /// Drills one hole at the current X/Y: a rapid to a quarter of B above Mitte_Z, a feed to
        /// the full depth and back, then a rapid to the retract height B above Mitte_Z.
        /// </summary>
        private static void BohrzyklusEinfach_Sim(STRUDAT.Strukturen.ZYKLUS_DATEN zykdat, out int ErrorCode)
        {
            double xPosTemp;
            double YPosTemp;
            double deltaZ;
            double newZ;

            ErrorCode = 0;

            // hochfahren auf Sicherheitsabstand bzw. Startebene des Bohrers !!!
            // Berechnung der Hochfahrdistanz
            newZ = zykdat.Mitte_Z + zykdat.B_Rueckzugsabstand;       // Sicherheitsabstand
            // Worked numbers: Mitte_Z 0, B 4 and depth 10 give 1, -10, 1 and then 4.
            deltaZ = zykdat.B_Rueckzugsabstand / 4d;
            // xPosTemp holds the approach Z and YPosTemp the Z of the hole bottom.
            xPosTemp = zykdat.Mitte_Z + deltaZ;
            YPosTemp = zykdat.Mitte_Z - zykdat.Z_GesamttiefeTasche;




            // X and Y are not changed here, so every segment is a vertical move at the position
            // that FraesZyklen8x_Sim moved to.
            WerkzeugbahnFarben(0);
            Z_Outp = xPosTemp;
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_Z = Z_Outp;

            WerkzeugbahnFarben(1);

            Z_Outp = YPosTemp;
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_Z = Z_Outp;

            WerkzeugbahnFarben(1);
            Z_Outp = xPosTemp;
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_Z = Z_Outp;

            WerkzeugbahnFarben(0);
            Z_Outp = newZ;
            Gerade_Rendern((float)Last_Out_X, (float)Last_Out_Y, (float)Last_Out_Z, (float)X_Outp, (float)Y_Outp, (float)Z_Outp);
            Last_Out_Z = Z_Outp;

        }
    }
}
