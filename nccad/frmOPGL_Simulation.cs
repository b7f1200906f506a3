/*
 * A window that hosts and steers a native 3D milling simulation through DllMillSim calls on the
 * shared handle and view options kept in OPGL_Simulation. Every view change is routed through one
 * key handler: the buttons and the mouse-mode radio buttons build a synthetic key press and pass
 * it in, so keyboard and mouse give the same result. A toggle flips one view option and then
 * resends the complete option set, because MillSimSettings takes all options in one call. Start
 * runs the simulation synchronously. Stop and closing set a shared stop flag and pump messages so
 * the running loop can see it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DllImport;
using INTERPRETER;
using KOSY_UTILS;
using MISC;
using Microsoft.Win32;
using DRATAVAN;
using STRUDAT;

using Captions = Sprache_nccad.TexteNccad;

namespace nccad
{
	public partial class frmOPGL_Simulation : Form
	{
		/// <summary>
		/// True only while OPGL_Sim_Ausfuehren is running inside the Start click;
		/// Stop_OPGL_Simulation checks it to decide whether the native update and stop calls are
		/// needed.
		/// </summary>
		bool simIsRunning = false;
		/// <summary>
		/// Set before code changes a radio button itself, so the CheckedChanged handler skips
		/// sending a key and only clears the flag.
		/// </summary>
		bool changedinternaly = false;
        KeyboardUtils myKU = new KeyboardUtils();
        StringUtils myStrUtls = new StringUtils();

        public frmOPGL_Simulation()
		{
			InitializeComponent();
          Debug.WriteLine("Konstruktor");

            // Marks the simulation window as open for the Resize handler;
            // OPGL_Simulation_FormClosing clears it again. The stop flag is reset so the new
            // window does not start out stopped.
            DAT.A.OPGLsimIsOpen = true;
            OPGL_Simulation.StopFlag = false;
		}
		private void frmOPGL_Simulation_Load(object sender, System.EventArgs e)
		{
            // Keeps the Rotation preselection below from being sent as an R key to the native
            // viewer.
            changedinternaly = true;

			rbtnRotation.Checked = true;
			// Assigning Checked can raise chkAnzeigen_CheckedChanged, which only writes this same
			// value back to the setting.
			chkAnzeigen.Checked = DAT.A.OpenGLAnzeigen;
			SetzeTexte();
		}
		/// <summary>
		/// Builds the title as "OpenGL - &lt;path&gt; - &lt;product&gt;" and leaves out the path
		/// part when the current file has no path name.
		/// </summary>
		private void SetzeTexte()
		{
			string Tx = "";
            Tx = "OpenGL - ";
            if ((object)DAT.A.File_Data[DAT.A.FileNr].PathFileName != null)
            {
                // The path is shortened to fit the current client width in the form's font, which
                // is why Resize calls this method again.
                Tx += myStrUtls.PathShorten(DAT.A.File_Data[DAT.A.FileNr].PathFileName,
                                                        this.ClientSize.Width, Font);
                Tx += " - ";
            }
            Tx += Application.ProductName;
			Text = Tx;
			// Captions are looked up by key, so the designer texts are only defaults.
			this.gbxSimAnzeige.Text = Captions.GetText("HHS130507_4");
			this.gbxMausbewegung.Text = Captions.GetText("HHS130507_5");
			this.rbtnPosition.Text = Captions.GetText("HHS130507_6");
			this.rbtnRotation.Text = Captions.GetText("HHS130507_7");
			this.rbtnZoom.Text = Captions.GetText("HHS130507_8");
			this.gbxDarstellung.Text = Captions.GetText("HHS130507_9");
			this.btnWerkzeug.Text = Captions.GetText("HHS130507_10");
			this.btnPfad.Text = Captions.GetText("HHS130507_11");
			this.gbxOPGLAblauf.Text = Captions.GetText("HHS130507_12");
			this.chkAnzeigen.Text = Captions.GetText(10339);
		}
		/// <summary>
		/// Each call processes pending window messages. If the simulation calls these while it
		/// runs, clicks such as Stop are handled before it returns.
		/// </summary>
		public static void MillSimIdleProc()	
		{
			System.Windows.Forms.Application.DoEvents();
		}
		public static void MillSimProgressProc(int State, int Value)
		{
			System.Windows.Forms.Application.DoEvents();
		}
		private void frmOPGLSimulation_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Handle_OPGLSimulation_KeyDown(e);
		}

		/// <summary>
		/// Central dispatcher for view changes; the buttons and radio buttons reach it through
		/// synthetic keys. The flag stays set for the whole switch, so the radio buttons set here
		/// do not come back in, and finally clears it even after an error.
		/// </summary>
		private void Handle_OPGLSimulation_KeyDown(KeyEventArgs e)
		{
		    changedinternaly = true;
		    try
		    {
		        switch (e.KeyCode)
		        {
		            case Keys.B:
		                {
		                    // Any value other than 0 counts as on and becomes 0, so the option
		                    // always ends as 0 or 1.
		                    if (OPGL_Simulation.ViewOptions.BoxMode == 0) OPGL_Simulation.ViewOptions.BoxMode = 1;
		                    else OPGL_Simulation.ViewOptions.BoxMode = 0;
		                    DllMillSim.MillSimSettings(OPGL_Simulation.hMillSim, OPGL_Simulation.ViewOptions.Perspective,
		                        OPGL_Simulation.ViewOptions.TRANSPARENT, OPGL_Simulation.ViewOptions.BoxMode,
		                        OPGL_Simulation.ViewOptions.ShowPart, OPGL_Simulation.ViewOptions.ShowTool,
		                        OPGL_Simulation.ViewOptions.ShowSpindle, OPGL_Simulation.ViewOptions.ShowPath,
		                        OPGL_Simulation.ViewOptions.ShowCutAway, OPGL_Simulation.ViewOptions.ShowAxes,
		                        OPGL_Simulation.ViewOptions.CheckCollisions);
		                    break;
		                }
		            case Keys.R:
		                {
		                    // Viewer modes as passed to the native viewer: R sends 0, P sends 1
		                    // and Z sends 2. Each key also checks the matching radio button so the
		                    // panel matches the keyboard.
		                    DllMillSim.MillSimSetViewerMode(OPGL_Simulation.hMillSim, 0);
		                    rbtnRotation.Checked = true;
		                    break;
		                }
		            case Keys.P:
		                {
		                    DllMillSim.MillSimSetViewerMode(OPGL_Simulation.hMillSim, 1);
		                    rbtnPosition.Checked = true;
		                    break;
		                }
		            case Keys.Z:
		                {
		                    DllMillSim.MillSimSetViewerMode(OPGL_Simulation.hMillSim, 2);
		                    rbtnZoom.Checked = true;
		                    break;
		                }
		            case Keys.T:
		                {
		                    if (OPGL_Simulation.ViewOptions.ShowPath == 0) OPGL_Simulation.ViewOptions.ShowPath = 1;
		                    else OPGL_Simulation.ViewOptions.ShowPath = 0;
		                    DllMillSim.MillSimSettings(OPGL_Simulation.hMillSim, OPGL_Simulation.ViewOptions.Perspective,
		                        OPGL_Simulation.ViewOptions.TRANSPARENT, OPGL_Simulation.ViewOptions.BoxMode,
		                        OPGL_Simulation.ViewOptions.ShowPart, OPGL_Simulation.ViewOptions.ShowTool,
		                        OPGL_Simulation.ViewOptions.ShowSpindle, OPGL_Simulation.ViewOptions.ShowPath,
		                        OPGL_Simulation.ViewOptions.ShowCutAway, OPGL_Simulation.ViewOptions.ShowAxes,
		                        OPGL_Simulation.ViewOptions.CheckCollisions);
		                    break;
		                }
		            case Keys.A:
		                {
		                    if (OPGL_Simulation.ViewOptions.ShowAxes == 0) OPGL_Simulation.ViewOptions.ShowAxes = 1;
		                    else OPGL_Simulation.ViewOptions.ShowAxes = 0;
		                    DllMillSim.MillSimSettings(OPGL_Simulation.hMillSim, OPGL_Simulation.ViewOptions.Perspective,
		                        OPGL_Simulation.ViewOptions.TRANSPARENT, OPGL_Simulation.ViewOptions.BoxMode,
		                        OPGL_Simulation.ViewOptions.ShowPart, OPGL_Simulation.ViewOptions.ShowTool,
		                        OPGL_Simulation.ViewOptions.ShowSpindle, OPGL_Simulation.ViewOptions.ShowPath,
		                        OPGL_Simulation.ViewOptions.ShowCutAway, OPGL_Simulation.ViewOptions.ShowAxes,
		                        OPGL_Simulation.ViewOptions.CheckCollisions);
		                    break;
		                }
		            case Keys.N:
		                {
		                    // N calls MillSimZoomAll and changes no option.
		                    DllMillSim.MillSimZoomAll(OPGL_Simulation.hMillSim);
		                    break;
		                }
		            case Keys.O:
		                {
		                    // O shows or hides spindle and tool together. Hiding saves the current
		                    // axes and path flags in LastViewOptions before zeroing them, and
		                    // showing restores them. Example: axes 1 and path 0 become 0 and 0 on
		                    // hide, with LastViewOptions holding 1 and 0, and they are back to 1
		                    // and 0 on show.
		                    if (OPGL_Simulation.ViewOptions.ShowSpindle == 0)
		                    {
		                        DllMillSim.MillSimSetUpdate(OPGL_Simulation.hMillSim, 1);
		                        OPGL_Simulation.ViewOptions.ShowSpindle = 1;
		                        OPGL_Simulation.ViewOptions.ShowTool = 1;
		                        OPGL_Simulation.ViewOptions.ShowAxes = OPGL_Simulation.LastViewOptions.ShowAxes;
		                        OPGL_Simulation.ViewOptions.ShowPath = OPGL_Simulation.LastViewOptions.ShowPath;
		                    }
		                    else
		                    {
		                        DllMillSim.MillSimSetUpdate(OPGL_Simulation.hMillSim, 0);
		                        OPGL_Simulation.ViewOptions.ShowSpindle = 0;
		                        OPGL_Simulation.ViewOptions.ShowTool = 0;
		                        OPGL_Simulation.LastViewOptions.ShowAxes = OPGL_Simulation.ViewOptions.ShowAxes;
		                        OPGL_Simulation.LastViewOptions.ShowPath = OPGL_Simulation.ViewOptions.ShowPath;
		                        OPGL_Simulation.ViewOptions.ShowAxes = 0;
		                        OPGL_Simulation.ViewOptions.ShowPath = 0;
		                    }
		                    DllMillSim.MillSimSettings(OPGL_Simulation.hMillSim, OPGL_Simulation.ViewOptions.Perspective,
		                        OPGL_Simulation.ViewOptions.TRANSPARENT, OPGL_Simulation.ViewOptions.BoxMode,
		                        OPGL_Simulation.ViewOptions.ShowPart, OPGL_Simulation.ViewOptions.ShowTool,
		                        OPGL_Simulation.ViewOptions.ShowSpindle, OPGL_Simulation.ViewOptions.ShowPath,
		                        OPGL_Simulation.ViewOptions.ShowCutAway, OPGL_Simulation.ViewOptions.ShowAxes,
		                        OPGL_Simulation.ViewOptions.CheckCollisions);
		                    // Runs after the new settings are sent, so the view is redrawn with
		                    // them.
		                    DllMillSim.MillSimUpdate(OPGL_Simulation.hMillSim, 0);
		                    break;
		                }
		        }
		    }
		    catch (Exception ex)
		    {
		        // Any failure from a native call is reported together with the key that caused it,
		        // and the handler does not rethrow it.
		        MessageBox.Show("Fehler bei Auswertung Taste " + e.KeyCode.ToString() + "\n" + ex.Message);
		    }
		    finally
		    {
		        changedinternaly = false;
		    }
		}

		private void frmOPGLSimulation_Resize(System.Object sender, System.EventArgs e)
		{
			// A resize also needs a new title, because the file path is shortened to fit the
			// current client width. Autoscaling resizes the form already inside InitializeComponent,
			// before it is the open simulation window that AktualisiereAnzeige shows again.
			if (DAT.A.OPGLsimIsOpen)
				OPGL_Simulation.AktualisiereAnzeige();
			SetzeTexte();
		}
		/// <summary>
		/// Runs the whole simulation synchronously inside the click. The buttons are only restored
		/// once OPGL_Sim_Ausfuehren returns, so during the run only Stop is enabled.
		/// </summary>
		private void btnSimStart_Click(object sender, System.EventArgs e)
		{
            Debug.WriteLine("Start");

            OPGL_Simulation.StopFlag = false;

			// Moves to WNP with MillSimMoveSkip before the run starts.
			OPGL_Simulation.MillSimMoveSkip(OPGL_Simulation.WNP);
			// Spindle, tool and path are forced visible for the run, even if O or T had hidden
			// them.
			OPGL_Simulation.ViewOptions.ShowSpindle = 1;
			OPGL_Simulation.ViewOptions.ShowTool = 1;
			OPGL_Simulation.ViewOptions.ShowPath = 1;
			OPGL_Simulation.MillSimSettings(OPGL_Simulation.ViewOptions.Perspective, OPGL_Simulation.ViewOptions.TRANSPARENT,
							OPGL_Simulation.ViewOptions.BoxMode, OPGL_Simulation.ViewOptions.ShowPart,
							OPGL_Simulation.ViewOptions.ShowTool, OPGL_Simulation.ViewOptions.ShowSpindle,
							OPGL_Simulation.ViewOptions.ShowPath, OPGL_Simulation.ViewOptions.ShowCutAway,
							OPGL_Simulation.ViewOptions.ShowAxes, OPGL_Simulation.ViewOptions.CheckCollisions);

			btnSimStart.Enabled = false;
			btnSimStop.Enabled = true;

			simIsRunning = true;
            
            // Moves keyboard focus to the drawing panel before the run.
            pnlOPGLAnzeige.Focus();

			frmMaster.myOPGL_Sim.OPGL_Sim_Ausfuehren();

		    btnSimStart.Enabled = true;
			btnSimStop.Enabled = false;
			simIsRunning = false;

		}
		private void frmOPGL_Simulation_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			OPGL_Simulation_FormClosing();
		}

		/// <summary>
		/// Public so the close sequence can also be started outside the FormClosing event. The
		/// inner try makes sure a failure while stopping still reaches the handle close, and
		/// finally always clears the open flag and disposes the form. Error messages are shown only
		/// when DAT.A.Develop is set.
		/// </summary>
		public  void OPGL_Simulation_FormClosing()
		{
			try
			{
				Stop_OPGL_Simulation();
				simIsRunning = false;

                Debug.WriteLine("Datei: frmOPGLSimulationFormClosing");

                try
                {
                    // The open flag is cleared before MillSimClose, so it reads false even if that
                    // call throws.
                    OPGL_Simulation.MillSimIsOpen = false;
                    DllMillSim.MillSimClose(OPGL_Simulation.hMillSim);
                }
                catch (Exception ex)
                {
                    if (DAT.A.Develop)
                        MessageBox.Show(ex.Message, "Sorry! - Entwicklermeldung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
				}
			catch (Exception ex)
			{
                if (DAT.A.Develop)
                    MessageBox.Show(ex.Message, "Sorry! - Entwicklermeldung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
                DAT.A.OPGLsimIsOpen = false;
                Debug.WriteLine("Datei: frmOPGLSimulationFormClosing, Ende");
				this.Dispose();     //=de-install (Ressourcen werden freigegeben)
			}
		}

		private void Stop_OPGL_Simulation()
		{
            // The flag is raised first and messages are pumped for 250 ms, so the running loop can
            // notice it before the native calls below.
            OPGL_Simulation.StopFlag = true; // simulation stoppen
			delay(250);
			if (simIsRunning)  //wenn simulation
			{
				// Each native call has its own try, so a failure in MillSimSetUpdate does not skip
				// MillSimStop.
				try
				{
                    DllMillSim.MillSimSetUpdate(OPGL_Simulation.hMillSim, 0);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				try
				{
                    DllMillSim.MillSimStop(OPGL_Simulation.hMillSim);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void btnSimStop_Click(object sender, System.EventArgs e)
		{
			// The running flag and the buttons are reset here as well, because the Start click
			// that restores them may still be waiting for OPGL_Sim_Ausfuehren to return.
			Stop_OPGL_Simulation();
			simIsRunning = false;
			btnSimStart.Enabled = true;
			btnSimStop.Enabled = false;
		}

        private void rbtnMausbewegung_CheckedChanged(object sender, System.EventArgs e)
        {
          Debug.WriteLine("rbtnMausbewegung_CheckedChanged");
            // Clicks from the user are turned into the P, R or Z key. Changes made by code only
            // clear the flag. It beeps when no mode is checked.
            if (!changedinternaly)
            {
                if (rbtnPosition.Checked)
                {
                    Handle_OPGLSimulation_KeyDown(myKU.CreateKey(Keys.P));

                }
                else if (rbtnRotation.Checked)
                {
                    Handle_OPGLSimulation_KeyDown(myKU.CreateKey(Keys.R));


                }

                else if (rbtnZoom.Checked)
                {
                    Handle_OPGLSimulation_KeyDown(myKU.CreateKey(Keys.Z));

                }

                else Console.Beep();



            }
            changedinternaly = false;
        }

		private void btnWerkzeug_Click(object sender, System.EventArgs e)
		{
           Debug.WriteLine("btnWerkzeug_Click");

           // The Werkzeug button works like the O key and the Pfad button like the T key.
           Handle_OPGLSimulation_KeyDown(myKU.CreateKey(Keys.O));
        }

        private void btnPfad_Click(object sender, System.EventArgs e)
		{
           Debug.WriteLine("btnPfad_Click");

           Handle_OPGLSimulation_KeyDown(myKU.CreateKey(Keys.T));
        }
		/// <summary>
		/// Waits about zeit milliseconds by polling Environment.TickCount and processes window
		/// messages in each pass, so the form stays responsive during the wait.
		/// </summary>
		private void delay (int zeit)
		{
			int StartZeit;
			StartZeit = System.Environment.TickCount; 
			while ((System.Environment.TickCount) - StartZeit < zeit)
				System.Windows.Forms.Application.DoEvents();
		}

        private void chkAnzeigen_CheckedChanged(object sender, System.EventArgs e)
        {
            // Copies the checkbox into the shared DAT.A.OpenGLAnzeigen setting.
            if (chkAnzeigen.Checked) {
                DAT.A.OpenGLAnzeigen = true;
            }
            else
            {
                DAT.A.OpenGLAnzeigen = false;
            }
            
        }
	}
}
